using System.Collections.Generic;
using System.Drawing;
using Binance_BOT;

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
        internal static void Assign(Binance.SymbolDetails details, string value) { details.Symbol = value; }
    }
    internal sealed class Holder066
    {
        internal static void Assign(Binance.SymbolDetails details, string value) { details.Depo = value; }
    }
    internal sealed class Corbel
    {
        internal static void Assign(Binance.SymbolDetails details, string value) { details.Base = value; }
    }
    internal sealed class Lintel
    {
        internal static string Read(Binance.SymbolDetails details) { return details.Symbol; }
    }
    internal sealed class Nave
    {
        internal static string Read(Binance.SymbolDetails details) { return details.Depo; }
    }
    internal sealed class Girder
    {
        internal static string Read(Binance.SymbolDetails details) { return details.Base; }
    }
    internal sealed class Holder059
    {
        internal static List<Binance.SymbolDetails> Read(Binance.Info info) { return info.Symbols; }
    }
    internal sealed class Sluice
    {
        internal static int Count(List<Binance.SymbolDetails> list) { return list.Count; }
    }
    internal sealed class Rafter
    {
        internal static bool Test(string a, string b) { return a == b; }
    }
    internal sealed class Cairn
    {
        internal static string Cut(string s, int start, int length) { return s.Substring(start, length); }
    }
    internal sealed class Gable
    {
        internal static string Apply(string s) { return s.Trim(); }
    }
    internal sealed class Hollow
    {
        internal static bool Test(string a, string b) { return a.StartsWith(b); }
    }
    internal sealed class Holder144
    {
        internal static string Get() { return Binance.ApiKey; }
    }
}
