/*
 * Four sealed classes each hold one static field, giving shared state across the program; every
 * field starts as null.
 */
namespace Metadata
{
    internal sealed class LabelHolder
    {
        internal static string Label;
    }
    internal sealed class PriceTableHolder
    {
        /// <summary>
        /// Lookups throw NullReferenceException until a dictionary is assigned.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<string, double> PriceTable;
    }
    internal sealed class PendingOrdersHolder
    {
        internal static System.Collections.Generic.List<Binance_BOT.Binance.OpenOrders> PendingOrders;
    }
    internal sealed class SymbolsHolder
    {
        internal static string[] Symbols;
    }
}
