/*
 * Wraps the exchange's REST API as static async calls that return raw reply strings or
 * deserialized models. Account calls first fetch server time through GenerateTimeStamp, build a
 * query string ending in that timestamp, and pass it to SendSignedRequestWithExtra, which appends
 * an HMAC-SHA256 signature made from Secret by GenerateSignature. Public endpoints go through
 * SendSignedRequest with no signature. Init must set ApiKey and Secret before any signed call.
 * Results are shared through static fields: GetBalancesAll fills balFull, GetSymbolDetailsFull
 * fills the per-symbol rule dictionaries, and parse failures leave text in ErrorString.
 */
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
        /// <summary>
        /// Gets the raw reply when a balance parse fails, or a fixed message when GetAddress fails.
        /// It is never reset on success, so it can still hold an earlier failure.
        /// </summary>
        public static string ErrorString = "";

        private static string baseUrl = "";

        /// <summary>
        /// Set by Init and read by DeleteListenKey, which puts it in the request body.
        /// </summary>
        public static string ApiKey { get; set; }
        /// <summary>
        /// Used as the HMAC key for every signed request. If it is null, GetBytes throws inside
        /// SendSignedRequestWithExtra and the call returns "error".
        /// </summary>
        public static string Secret { get; set; }

        public class Connect
        {
            /// <summary>
            /// GenerateTimeStamp formats this value with no decimals and sends it as the timestamp
            /// parameter.
            /// </summary>
            [JsonProperty("serverTime")]
            public Double ServerTime { get; set; } = 0;
        }

        public partial class Symbols
        {
            private double price;

            [JsonProperty("symbol")]
            public string Symbol { get; set; }
        }

        /// <summary>
        /// Hashes the UTF-8 message with the UTF-8 key and returns the 32-byte result as 64
        /// lowercase hex characters. For example, the bytes AB 0F become "AB-0F" from BitConverter,
        /// and then "ab0f".
        /// </summary>
        public static string GenerateSignature(string apiSecret, string message)
        {
            byte[] messageBytes = Encoding.UTF8.GetBytes(message);
            byte[] keyBytes = Encoding.UTF8.GetBytes(apiSecret);
            using var hmacsha256 = new HMACSHA256(keyBytes);
            var mSignature = hmacsha256.ComputeHash(messageBytes);
            return BitConverter.ToString(mSignature).Replace("-", "").ToLower();
        }

        /// <summary>
        /// Costs one extra GET before each signed call. Format "F0" rounds away the fraction, so a
        /// ServerTime of 1234.6 becomes "1235". If the time reply is not valid JSON,
        /// DeserializeObject throws to the caller.
        /// </summary>
        public static async Task<string> GenerateTimeStamp()
        {
            var timeJson = Network.Get(apiPath + "v1/time", "");
            var timeReply = JsonConvert.DeserializeObject<Connect>(timeJson);
            return timeReply.ServerTime.ToString("F0");
        }

        /// <summary>
        /// Returns the ping reply text, or "error" if the request fails.
        /// </summary>
        public static async Task<string> TestConnection()
        {
            var url = apiPath + "v1/ping";

            try
            {
                return await SendSignedRequest(url);
            }
            catch (Exception ex)
            {
                return "error";
            }
        }

        public static void Init(string key, string token)
        {
            ApiKey = key;
            Secret = token;
        }

        /// <summary>
        /// Sends a GET with empty data and no signature. Any exception becomes "error", and callers
        /// that parse JSON then throw on that text.
        /// </summary>
        private static async Task<string> SendSignedRequest(string url)
        {
            try
            {
                return Network.Get(url, "");
            }
            catch (Exception ex)
            {
                return "error";
            }
        }

        /// <summary>
        /// Non-empty data goes out signed with Secret; method is the HTTP method. Both branches
        /// return "error", so a caller cannot tell a 400 response from any other failure.
        /// </summary>
        private static async Task<string> SendSignedRequestWithExtra(string url, string data, string method = "")
        {
            try
            {
                // The signature covers the data string exactly as sent, so parameter order here
                // must match the body. Empty data, as from CreateListenKey, goes out unsigned. For
                // "timestamp=123", the body becomes "timestamp=123&signature=" followed by 64 hex
                // characters.
                return Network.Post(url, data == "" ? data : data + "&signature=" + GenerateSignature(Secret, data), method);
            }
            catch (Exception ex)
            {
                if (ex.Message.IndexOf("400") > 1)
                    return "error";
                return "error";
            }
        }

        /// <summary>
        /// Each call appends its own version and endpoint to this base, for example "v3/order".
        /// </summary>
        public static string apiPath = "https://api.binance.com/api/";

        #region Sellorders

        /// <summary>
        /// There is no try here. An "error" reply is not JSON, so DeserializeObject throws to the
        /// caller.
        /// </summary>
        public static async Task<List<Quotes>> GetQoutes()
        {
            var quotes = await Binance.SendSignedRequest(apiPath + "v1/ticker/allBookTickers");
            List<Quotes> l = JsonConvert.DeserializeObject<List<Quotes>>(quotes);
            return (l);
        }

        #endregion

        #region info

        public static Dictionary<string, string> details = new Dictionary<string, string>();
        public static Dictionary<string, string> details2 = new Dictionary<string, string>();
        /// <summary>
        /// These four dictionaries are keyed by symbol and filled by GetSymbolDetailsFull. The two
        /// precision maps hold base-10 exponents, which are negative for fractional steps.
        /// </summary>
        public static Dictionary<string, double> precision = new Dictionary<string, double>();
        public static Dictionary<string, double> price_precision = new Dictionary<string, double>();
        public static Dictionary<string, double> min = new Dictionary<string, double>();
        public static Dictionary<string, double> minNotional = new Dictionary<string, double>();

        /// <summary>
        /// Deserializes only the "symbols" array of the reply. JObject.Parse throws on an "error"
        /// reply, and a reply without "symbols" throws a null reference.
        /// </summary>
        public static async Task<List<SymbolDetails>> GetSymbolDetails()
        {
            var symbol_details = await Binance.SendSignedRequest(apiPath + "v1/exchangeInfo");
            JObject json = JObject.Parse(symbol_details);
            List<SymbolDetails> l = JsonConvert.DeserializeObject<List<SymbolDetails>>(json["symbols"].ToString());

            return (l);
        }

        #endregion

        #region balances

        public static Dictionary<string, double> balFree = new Dictionary<string, double>();
        /// <summary>
        /// GetBalancesAll replaces this dictionary as a whole rather than merging into it.
        /// </summary>
        public static Dictionary<string, double> balFull = new Dictionary<string, double>();

        /// <summary>
        /// Returns the free amount per asset. When parsing fails, the result is empty or partial
        /// and the raw reply is kept in ErrorString.
        /// </summary>
        public static async Task<Dictionary<string, double>> GetBalancesFree()
        {
            Dictionary<string, double> l = new Dictionary<string, double>();
            string timestamp = await GenerateTimeStamp();

            string replyText = await SendSignedRequestWithExtra(apiPath + "v3/account",
                "timestamp=" + timestamp, "GET");
            try
            {
                AccountInfo account = JsonConvert.DeserializeObject<AccountInfo>(replyText);

                foreach (var symbol in account.Balance)
                {
                    // A duplicate asset makes Add throw, and the catch then keeps the entries added
                    // so far.
                    l.Add(symbol.Symbol, symbol.Free);
                }
            }
            catch (Exception ex)
            {
                ErrorString = replyText;
            }
            return (l);
        }

        public static async Task<Dictionary<string, double>> GetBalancesFull()
        {
            Dictionary<string, double> l = new Dictionary<string, double>();
            string timestamp = await GenerateTimeStamp();
            
            string replyText = await SendSignedRequestWithExtra(apiPath + "v3/account",
               "timestamp=" + timestamp, "GET");
            try
            {
                AccountInfo account = JsonConvert.DeserializeObject<AccountInfo>(replyText);

                foreach (var symbol in account.Balance)
                {
                    // Stores the total held per asset, locked included. For example, free 1.5 plus
                    // locked 0.5 stores 2.0.
                    l.Add(symbol.Symbol, symbol.Free + symbol.Locked);
                }
            }
            catch (Exception ex)
            {
                ErrorString = replyText;
            }

            return (l);
        }

        /// <summary>
        /// Returns true whenever it finishes. Failures only surface as exceptions, from Parse, from
        /// a missing "symbols" entry or from filter indexing.
        /// </summary>
        public static async Task<bool> GetSymbolDetailsFull()
        {
            var symbol_details = await Binance.SendSignedRequest(apiPath + "v1/exchangeInfo");
            JObject json = JObject.Parse(symbol_details);

            var precisions = JsonConvert.DeserializeObject<List<SymbolDetailsX>>(json["symbols"].ToString());
            // Filters are read by position: [0] gives the tick, [2] gives the step and min, and
            // [3] gives minNotional. A symbol with fewer than four filters throws, which ends the
            // loop after the earlier symbols are stored. A step of 0.001 gives Log10 -3, so
            // precision is -3; a tick of 0.01 gives price_precision -2.
            foreach (var pre in precisions)
            {
                // These dictionaries are never cleared; a second call overwrites each symbol's
                // entries by key.
                precision[pre.Symbol] = Math.Round(
                    Math.Log10(pre.Filter[2].Step), MidpointRounding.AwayFromZero);
                price_precision[pre.Symbol] = Math.Round(
                    Math.Log10(pre.Filter[0].Tick), MidpointRounding.AwayFromZero);
                min[pre.Symbol] = pre.Filter[2].Min;
                minNotional[pre.Symbol] = pre.Filter[3].MinNotional;
            }
            return (true);
        }

        #endregion

        #region orders
        /// <summary>
        /// Places a limit order with timeInForce fixed to GTC. Invariant culture makes 0.5 go out
        /// as "0.5" even on locales that use a comma. Returns the raw reply, or "error".
        /// </summary>
        public static async Task<string> SendOrder(string symbol, string side, string type, double quantity, double price)
        {
            string timestamp = await GenerateTimeStamp();
            string replyText = await SendSignedRequestWithExtra(apiPath + "v3/order",
                "symbol=" + symbol + "&side=" + side + "&type=" + type + "&timeInForce=GTC&quantity=" + quantity.ToString(CultureInfo.InvariantCulture)
                + "&price=" + price.ToString(CultureInfo.InvariantCulture) + "&timestamp=" + timestamp, "POST");
            return (replyText);
        }
        /// <summary>
        /// Same as SendOrder but with type MARKET, no price and no timeInForce.
        /// </summary>
        public static async Task<string> SendOrderMKT(string symbol, string side, double quantity)
        {
            string timestamp = await GenerateTimeStamp();
            string replyText = await SendSignedRequestWithExtra(apiPath + "v3/order",
               "symbol=" + symbol + "&side=" + side + "&type=MARKET&quantity=" + quantity.ToString(CultureInfo.InvariantCulture) + "&timestamp=" + timestamp, "POST");
            return (replyText);
        }
        #endregion

        /// <summary>
        /// Returns null when the reply cannot be deserialized, including the "error" text.
        /// </summary>
        public static async Task<Depth> GetLevel2Data(string symbol)
        {
            try
            {
                var depthJson = await SendSignedRequest(apiPath + "v1/depth?symbol=" + symbol);

                Depth dep = JsonConvert.DeserializeObject<Depth>(depthJson);

                return dep;
            }
            catch (Exception ex)
            {
                return (null);
            }
        }


        /// <summary>
        /// Deserializes the signed account reply as a Wallet. A failed request yields "error",
        /// which throws in DeserializeObject, so the method sets ErrorString and returns null.
        /// </summary>
        public static async Task<Wallet> GetAddress()
        {
            string timestamp = await GenerateTimeStamp();

            try
            {
                string replyText = await SendSignedRequestWithExtra(apiPath + "v3/account",
                   "timestamp=" + timestamp, "GET");
                return (JsonConvert.DeserializeObject<Wallet>(replyText));
            }
            catch (Exception ex)
            {
                ErrorString = "wrong Signature or API key";
                return (null);
            }
        }

        /// <summary>
        /// Returns null instead of an empty list when the request or parsing fails.
        /// </summary>
        public static async Task<List<OpenOrders>> GetOpenOrders()
        {
            string timestamp = await GenerateTimeStamp();
            try
            {
                string replyText = await SendSignedRequestWithExtra(apiPath + "v3/openOrders",
                   "timestamp=" + timestamp, "GET");
                List<OpenOrders> op = JsonConvert.DeserializeObject<List<OpenOrders>>(replyText);
                return (op);
            }
            catch (Exception ex)
            {
                return (null);
            }
        }

        /// <summary>
        /// Sends a signed DELETE for one order id on the symbol and returns the raw reply.
        /// </summary>
        public static async Task<string> CancelOrder(string symbol, long ordID)
        {
            string timestamp = await GenerateTimeStamp();
            string replyText = await SendSignedRequestWithExtra(apiPath + "v3/order",
                    "symbol=" + symbol + "&orderId=" + ordID + "&timestamp=" + timestamp, "DELETE");
            return (replyText);
        }

        /// <summary>
        /// The data is empty, so the request carries no timestamp and no signature.
        /// </summary>
        public static async Task<string> CreateListenKey()
        {
            var data = await SendSignedRequestWithExtra(apiPath + "v1/userDataStream", "", "POST");
            return (data);
        }
        /// <summary>
        /// The data is non-empty, so a signature is appended even though no timestamp is sent.
        /// </summary>
        public static async Task<string> KeepListenKey(string key)
        {
            var data = await SendSignedRequestWithExtra(apiPath + "v1/userDataStream", "listenKey=" + key, "PUT");
            return (data);
        }
        /// <summary>
        /// Goes through WebRequestHelper instead of Network and is not signed. The key travels in
        /// the query string, and ApiKey goes in a JSON body.
        /// </summary>
        public static async Task<string> DeleteListenKey(string key)
        {
            var data = await WebRequestHelper.Delete(apiPath + "v1/userDataStream?listenKey=" + key, "{\"apiKey\":\"" + ApiKey + "\"}", 0);
            return (data);
        }

        /// <summary>
        /// Always returns true, because exceptions from the inner calls propagate instead of
        /// turning into false.
        /// </summary>
        public static async Task<bool> GetBalancesAll()
        {
            // Balances are loaded into balFull before the symbol rules. If GetSymbolDetailsFull
            // throws, the balances have already been refreshed.
            balFull = await GetBalancesFull();
            await GetSymbolDetailsFull();
            return (true);
        }
    }
}
