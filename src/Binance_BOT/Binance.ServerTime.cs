/*
 * Produces the millisecond timestamp string for exchange requests, preferring the server's clock
 * and falling back to the local UTC clock. TimeStamp calls GetServerTime, which fetches the time
 * endpoint through SendSignedRequest without a key. Any failure there (error text, a too-short
 * reply or unparsable JSON) comes back as an empty string, which tells TimeStamp to fall back.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Net.Http;
using System.Net;
using WebSocketSharp;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace Binance_BOT
{
    public partial class Binance
    {
        public partial class OpenOrders
        {
            [JsonProperty("orderId")]
            public long ID { get => orderId; set => orderId = value; }
            [JsonProperty("origQty")]
            public double Quantity { get => quantity; set => quantity = value; }
            [JsonProperty("type")]
            public string Type { get => orderType; set => orderType = value; }
            [JsonProperty("side")]
            public string Side { get => orderSide; set => orderSide = value; }
        }


        public class ListenKey
        {
            [JsonProperty("listenKey")]
            public string listenKey { get; set; }
        }


        private static async Task<string> TimeStamp()
        {
            string timestamp = await GetServerTime();

            // An empty string is GetServerTime's only failure signal.
            if (timestamp != "")
            {
                return timestamp;
            }

            DateTime currentTime = DateTime.UtcNow;
            TimeSpan timeSpan = currentTime - new DateTime(1970, 1, 1, 0, 0, 0);
            int secondsSinceEpoc = (int)timeSpan.TotalSeconds;
            // Appending "999" pads whole seconds to millisecond length, e.g. 1700000000 becomes
            // "1700000000999".
            return (secondsSinceEpoc.ToString() + "999");
        }


        private static async Task<string> GetServerTime()
        {
            string address = apiPath + "v1/time";
            string timeJson = await SendSignedRequest("", address);

            // Substring(0, 5) would throw on replies shorter than five characters, so those count
            // as failures first.
            if (timeJson.Length < 5)
            {
                return "";
            }

            // "There" matches the prefix SendSignedRequest puts on caught exceptions.
            if (timeJson.Substring(0, 5) == "There")
            {
                return "";
            }

            try
            {
                Connect connect = JsonConvert.DeserializeObject<Connect>(timeJson);
                double serverTime = connect.ServerTime;
                return serverTime.ToString();
            }
            catch
            {
                return "";
            }
        }


        private static async Task<string> SendSignedRequest(string apiKey, string address, string method = "GET")
        {
            string returnValue = "";
            // This sets the process-wide protocol before every request, not just for this client.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    // GetServerTime passes an empty key, so the time request goes out without this
                    // header.
                    if (apiKey != "") client.DefaultRequestHeaders.Add("X-MBX-APIKEY", apiKey);
                    using (HttpResponseMessage clientResponse = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), new Uri(address))))
                    {
                        // The body is returned whatever the status code, so error JSON reaches the
                        // caller as-is.
                        returnValue = await clientResponse.Content.ReadAsStringAsync();
                    }
                }
            }
            catch (Exception ex) { returnValue = "There was an error: " + ex.Message; }

            return returnValue;
        }
    }
}
