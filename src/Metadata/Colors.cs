using System.Drawing;

namespace Metadata
{
    internal sealed class Onyx
    {
        internal static Color Get() { return Color.FromArgb(33, 37, 43); }
    }
    internal sealed class Quartz
    {
        internal static Color Get() { return Color.FromArgb(236, 239, 241); }
    }
    internal sealed class Juniper
    {
        internal static Color Get() { return Color.FromArgb(46, 184, 92); }
    }
    internal sealed class Cinder
    {
        internal static Color Get() { return Color.FromArgb(178, 186, 190); }
    }
}
