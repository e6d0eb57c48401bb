using System.Drawing;

namespace Metadata
{
    /// <summary>
    /// Fixed opaque colours; FromArgb with three components sets alpha to 255.
    /// </summary>
    internal sealed class PanelColor
    {
        internal static Color Get() { return Color.FromArgb(33, 37, 43); }
    }
    internal sealed class FieldColor
    {
        internal static Color Get() { return Color.FromArgb(236, 239, 241); }
    }
    internal sealed class CaptionColor
    {
        internal static Color Get() { return Color.FromArgb(46, 184, 92); }
    }
    internal sealed class TradeCaptionColor
    {
        internal static Color Get() { return Color.FromArgb(178, 186, 190); }
    }
}
