/*
 * Shares one static map from string keys to Depth objects, null until assigned.
 */
namespace Metadata
{
    internal sealed class DepthHolder
    {
        internal static System.Collections.Generic.Dictionary<string, Binance_BOT.Binance.Depth> Depths;
    }
}
