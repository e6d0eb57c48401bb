/*
 * Shares one static ResourceManager, which stays null until code assigns it.
 */
namespace Metadata
{
    internal sealed class ResourceHolder
    {
        internal static System.Resources.ResourceManager Resources;
    }
}
