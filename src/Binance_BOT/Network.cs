using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Binance_BOT
{
    /// <summary>
    /// Synchronous transport of class Binance. Both calls send X-MBX-APIKEY when Binance.ApiKey is
    /// set and return the body; a 4xx or 5xx answer throws a WebException that names the status.
    /// </summary>
    public static class Network
    {
        public static string Get(string url, string query)
        {
            using (var client = NewClient())
            {
                return client.DownloadString(query == "" ? url : url + "?" + query);
            }
        }

        /// <summary>
        /// Sends data with the given HTTP method (POST when empty) as a form body; for GET the
        /// data goes into the query string.
        /// </summary>
        public static string Post(string url, string data, string method)
        {
            if (method == "GET")
            {
                return Get(url, data);
            }
            using (var client = NewClient())
            {
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                return client.UploadString(url, method == "" ? "POST" : method, data);
            }
        }

        private static WebClient NewClient()
        {
            var client = new WebClient { Encoding = Encoding.UTF8 };
            if (!string.IsNullOrEmpty(Binance.ApiKey))
            {
                client.Headers["X-MBX-APIKEY"] = Binance.ApiKey;
            }
            return client;
        }
    }

    public static class WebRequestHelper
    {
        /// <summary>
        /// Sends a DELETE with a JSON body and the API key header; timeoutMs 0 keeps the default
        /// timeout.
        /// </summary>
        public static async Task<string> Delete(string url, string body, int timeoutMs)
        {
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(HttpMethod.Delete, url))
            {
                if (timeoutMs > 0)
                {
                    client.Timeout = TimeSpan.FromMilliseconds(timeoutMs);
                }
                request.Content = new StringContent(body, Encoding.UTF8, "application/json");
                request.Headers.Add("X-MBX-APIKEY", Binance.ApiKey);
                using (var response = await client.SendAsync(request))
                {
                    return await response.Content.ReadAsStringAsync();
                }
            }
        }
    }
}
