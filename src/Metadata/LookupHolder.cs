/*
 * Shares one static map from string keys to integers, null until assigned.
 */
namespace Metadata
{
    internal sealed class LookupHolder
    {
        internal static System.Collections.Generic.Dictionary<string, int> Lookup;
    }
}
