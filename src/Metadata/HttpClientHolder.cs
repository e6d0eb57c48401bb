/*
 * Shares one static HttpClient across all callers; it stays null until assigned.
 */
namespace Metadata
{
    internal sealed class HttpClientHolder
    {
        internal static System.Net.Http.HttpClient Client;
    }
}
