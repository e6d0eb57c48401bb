// Stand-in: the program's own strings are hidden behind this lookup and stay hidden. Lookup returns a
// placeholder made from the id alone; it holds no texts and decodes nothing.
namespace Metadata
{
    internal sealed class StringTable
    {
        internal static string Lookup(int id)
        {
            return "#" + id;
        }
    }
}
