using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using WebSocketSharp;

namespace Binance_BOT
{
    public partial class Binance
    {
        public static string ErrorString = "";

        private static string baseUrl = "";

        public static string ApiKey { get; set; }
        public static string Secret { get; set; }

        public class Connect
        {
            [JsonProperty("serverTime")]
            public Double ServerTime { get; set; } = 0;
        }

        public partial class Symbols
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }
        }

        /// <summary>
        /// Returns the HMAC-SHA256 of the UTF-8 message as 64 lowercase hex characters, with the
        /// dashes from BitConverter removed.
        /// </summary>
        public static string GenerateSignature(string apiSecret, string message)
        {
            byte[] messageBytes = Encoding.UTF8.GetBytes(message);
            byte[] keyBytes = Encoding.UTF8.GetBytes(apiSecret);
            var hmacsha256 = new HMACSHA256(keyBytes);
            var mSignature = hmacsha256.ComputeHash(messageBytes);
            return BitConverter.ToString(mSignature).Replace("-", "").ToLower();
        }

        /// <summary>
        /// The timestamp comes from the exchange clock rather than the local clock, so every caller
        /// costs one extra HTTP round trip.
        /// </summary>
        public static async Task<string> GenerateTimeStamp()
        {
            var tetl = Network.Get("https://api.binance.com/api/v1/time", "");
            var tetl2 = (Connect)JsonConvert.DeserializeObject<Connect>(tetl);
            // "F0" writes the millisecond value as a plain integer with no exponent or decimals,
            // so 1.5e12 becomes "1500000000000".
            return tetl2.ServerTime.ToString("F0");
        }

        public static async Task<string> TestConnection()
        {
            var url = "https://api.binance.com/api/v1/ping";

            try
            {
                return await SendSignedRequest(url);
            }
            catch (Exception ex)
            {
                return "error";
            }
        }

        /// <summary>
        /// Sets the credentials shared by every static call in this class. They are process-wide,
        /// so only one account is active at a time.
        /// </summary>
        public static void Init(string key, string token)
        {
            ApiKey = key;
            Secret = token;
        }

        /// <summary>
        /// Any exception is turned into the literal string "error". Callers that parse the result
        /// as JSON will then throw while parsing.
        /// </summary>
        private static async Task<string> SendSignedRequest(string url, string url2 = "")
        {
            try
            {
                return Network.Get(url, url2);
            }
            catch (Exception ex)
            {
                return "error";
            }
        }

        /// <summary>
        /// Both branches return "error", so a caller cannot tell a 400 response from any other
        /// failure.
        /// </summary>
        private static async Task<string> SendSignedRequestWithExtra(string url, string data, string url2 = "")
        {
            try
            {
                return Network.Post(url, data, url2);
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("400") > 1)
                    return "error";
                return "error";
            }
        }

        private static string apiPath = "NEWY";

        #region Sellorders

        public static async Task<List<Quotes>> GetQoutes()
        {
            // There is no try here, so an "error" result makes DeserializeObject throw out to the
            // caller.
            var quotes = await Binance.SendSignedRequest("https://api.binance.com/api/v1/ticker/allBookTickers");
            List<Quotes> l = JsonConvert.DeserializeObject<List<Quotes>>(quotes);
            return (l);
        }

        #endregion

        #region info

        /// <summary>
        /// These are shared static state filled by the loaders below and read elsewhere by symbol
        /// name.
        /// </summary>
        public static Dictionary<string, string> details = new Dictionary<string, string>();
        public static Dictionary<string, string> details2 = new Dictionary<string, string>();
        public static Dictionary<string, double> precision = new Dictionary<string, double>();
        public static Dictionary<string, double> price_precision = new Dictionary<string, double>();
        public static Dictionary<string, double> min = new Dictionary<string, double>();
        public static Dictionary<string, double> minNotional = new Dictionary<string, double>();

        public static async Task<List<SymbolDetails>> GetSymbolDetails()
        {
            var symbol_details = await Binance.SendSignedRequest("https://api.binance.com/api/v1/exchangeInfo");
            JObject json = JObject.Parse(symbol_details);
            // Only the "symbols" array of the response is mapped. If the key is missing, the
            // indexer returns null and ToString throws.
            List<SymbolDetails> l = JsonConvert.DeserializeObject<List<SymbolDetails>>(json["symbols"].ToString());

            return (l);
        }

        #endregion

        #region balances

        public static Dictionary<string, double> balFree = new Dictionary<string, double>();
        public static Dictionary<string, double> balFull = new Dictionary<string, double>();

        public static async Task<Dictionary<string, double>> GetBalancesFree()
        {
            Dictionary<string, double> l = new Dictionary<string, double>();
            string timestamp = await GenerateTimeStamp();

            string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/account",
                "", "");
            try
            {
                Account account = JsonConvert.DeserializeObject<Account>(url2);

                foreach (var symbol in account.balances)
                {
                    // AllowDecimalPoint without a culture parses with the current culture. A
                    // duplicate asset makes Add throw, and the catch then keeps the entries added
                    // so far.
                    l.Add(symbol.asset, (double.Parse(symbol.free, System.Globalization.NumberStyles.AllowDecimalPoint)));
                }
            }
            catch (Exception ex)
            {
                // The raw response is kept so the caller can show what the server returned instead
                // of an account.
                ErrorString = url2;
            }
            return (l);
        }

        public static async Task<Dictionary<string, double>> GetBalancesFull()
        {
            Dictionary<string, double> l = new Dictionary<string, double>();
            string timestamp = await GenerateTimeStamp();
            
            string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/account",
               "", "");
            try
            {
                Account account = JsonConvert.DeserializeObject<Account>(url2);

                foreach (var symbol in account.balances)
                {
                    // The total counts both free and locked funds: free 1.5 plus locked 0.5 gives
                    // 2.
                    l.Add(symbol.asset, (double.Parse(symbol.free) + double.Parse(symbol.locked)));
                }
            }
            catch (Exception ex)
            {
                ErrorString = url2;
            }

            return (l);
        }

        public static async Task<bool> GetSymbolDetailsFull()
        {
            var symbol_details = await Binance.SendSignedRequest("https://api.binance.com/api/v1/exchangeInfo");
            JObject json = JObject.Parse(symbol_details);

            var precisions = JsonConvert.DeserializeObject<List<Filters>>(json["symbols"].ToString());
            foreach (var pre in precisions)
            {
                // These dictionaries are never cleared, so a second call hits Add with existing
                // symbols and throws ArgumentException.
                precision.Add(pre.symbol, Math.Round(
                    Math.Log10(double.Parse(pre.filters[2].stepSize.ToString(), CultureInfo.InvariantCulture)), MidpointRounding.AwayFromZero));
                price_precision.Add(pre.symbol, Math.Round(
                    Math.Log10(double.Parse(pre.filters[0].tickSize.ToString(), CultureInfo.InvariantCulture)), MidpointRounding.AwayFromZero));
                min.Add(pre.symbol, double.Parse(pre.filters[2].minQty, CultureInfo.InvariantCulture));
                minNotional.Add(pre.symbol, double.Parse(pre.filters[3].minNotional, CultureInfo.InvariantCulture));
            }
            return (true);
        }

        #endregion

        #region orders
        public static async Task<string> SendOrder(string symbol, string side, string type, double quantity, double price)
        {
            string timestamp = await GenerateTimeStamp();
            string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/order",                 
                "", "");
            return (url2);
        }
        public static async Task<string> SendOrderMKT(string symbol, string side, double quantity)
        {
            string timestamp = await GenerateTimeStamp();
            string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/order",
               "", "");
            return (url2);
        }
        #endregion

        public static async Task<Depth> GetLevel2Data(string symbol)
        {
            try
            {
                var qq = await SendSignedRequest("https://api.binance.com/api/v1/depth?symbol=" + symbol);

                // The response may hold any JSON, and a failure yields null rather than an
                // exception.
                Depth dep = JsonConvert.DeserializeObject<Depth>(qq);

                return dep;
            }
            catch (Exception ex)
            {
                return (null);
            }
        }


        public static async Task<Wallet> GetAddress()
        {
            string timestamp = await GenerateTimeStamp();

            try
            {
                string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/account",                    
                   "", "");
                return (JsonConvert.DeserializeObject<Wallet>(url2));
            }
            catch (Exception ex)
            {
                // Every failure, including a network error or bad JSON, reports this same message.
                ErrorString = "wrong Signature or API key";
                return (null);
            }
        }

        public static async Task<List<OpenOrders>> GetOpenOrders()
        {
            string timestamp = await GenerateTimeStamp();
            try
            {
                string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/openOrders",
                   "", "");
                // The result is expected to be a JSON array, and an object-shaped error body makes
                // this line throw.
                List<OpenOrders> op = JsonConvert.DeserializeObject<List<OpenOrders>>(url2);
                return (op);
            }
            catch (Exception ex)
            {
                // A null result means the request or the parse failed. An empty list means there
                // are no open orders.
                return (null);
            }
        }

        public static async Task<string> CancelOrder(string symbol, long ordID)
        {
            string timestamp = await GenerateTimeStamp();
            string url2 = await SendSignedRequestWithExtra("https://api.binance.com/api/v3/order",
                    "", "");
            return (url2);
        }

        public static async Task<string> CreateListenKey()
        {
            var data = await SendSignedRequestWithExtra("https://api.binance.com/api/v1/userDataStream", "");
            return (data);
        }
        public static async Task<string> KeepListenKey(string key)
        {
            // The listen key is sent as form data in the body.
            var data = await SendSignedRequestWithExtra("https://api.binance.com/api/v1/userDataStream", "listenKey=" + key);
            return (data);
        }
        public static async Task<string> DeleteListenKey(string key)
        {
            // The listen key goes in the query string, and the API key is sent as a JSON body. The
            // final argument is passed through to WebRequestHelper.Delete unchanged.
            var data = await WebRequestHelper.Delete("https://api.binance.com/api/v1/userDataStream?listenKey=" + key, "{\"apiKey\":\"" + ApiKey + "\"}", 0);
            return (data);
        }

        public static async Task<bool> GetBalancesAll()
        {
            // Balances are loaded before the symbol rules. If GetSymbolDetailsFull throws on a
            // repeated call, the balances have already been refreshed.
            await GetBalancesFull();
            await GetSymbolDetailsFull();
            return (true);
        }
    }
}
