/*
 * Wraps Binance REST calls and turns their JSON replies into the bot's models. Private calls build
 * a query with recvWindow and a timestamp from TimeStamp(), sign that exact string with
 * HMAC-SHA256 using the secret key, append the signature last, and send it through
 * SendSignedRequest. Several methods rename JSON keys by plain text replacement before
 * deserializing. Short replies, or replies starting with the -1003 code, become null or an empty
 * string in some methods.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;

namespace Binance_BOT
{
    public partial class Binance
    {
        public async Task<Depth> GetDepth(String symbol)
        {
            // Asks for up to 500 price levels per side. The request is unsigned, so no API key is
            // passed.
            string query = "symbol=" + symbol + "&limit=500";
            string queryString = apiPath + "v1/depth?" + query;
            string answer = await SendSignedRequest("", queryString);

            // Any reply under 4 characters is treated as a failed request.
            if (answer.Length < 4)
            {
                // return null on error
                return null;
            }

            if (answer.StartsWith("{\"code\":-1003,", StringComparison.Ordinal))
            {
                // ban, return null
                return null;
            }

            // This is a plain substring replacement, so every occurrence of "bids" in the text
            // changes, not only the key.
            answer = answer.Replace("bids", "Bids");
            LevelII levelII = JsonConvert.DeserializeObject<LevelII>(answer);
            // The book is rejected if either side is missing or empty, so callers never get a
            // one-sided Depth.
            if (levelII == null || levelII.Bids == null || levelII.Bids.Count == 0 || levelII.Asks == null || levelII.Asks.Count == 0) return null;
            // Запишем биды в модель Depth
            List<Quote> bids = new List<Quote>();
            for (int i = 0; i < levelII.Bids.Count; i++)
            {
                Quote s = new Quote();
                // Each level is a two-element array: index 0 is the price and index 1 is the
                // quantity.
                s.Price = levelII.Bids[i][0];
                s.Quantity = levelII.Bids[i][1];
                bids.Add(s);
            }
            // Запишем аски
            List<Quote> asks = new List<Quote>();
            for (int i = 0; i < levelII.Asks.Count; i++)
            {
                Quote s = new Quote();
                s.Price = levelII.Asks[i][0];
                s.Quantity = levelII.Asks[i][1];
                asks.Add(s);
            }
            Depth depth = new Depth();
            depth.Bids = bids;
            depth.Asks = asks;
            return depth;
        }



        /// <summary>
        /// Returns the hash as uppercase hex with no separators. For example, the bytes 0xAB 0x01
        /// become "AB-01" and then "AB01". A 32-byte hash gives 64 characters.
        /// </summary>
        private string HmacSignature(string message, string secret)
        {
            using System.Security.Cryptography.HMACSHA256 hmac = new System.Security.Cryptography.HMACSHA256(System.Text.Encoding.UTF8.GetBytes(secret));
            return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(message))).Replace("-", "");
        }

        // Отмена ордера
        public async Task<string> CancelOrder(string Symbol, Int64 OrderId, string API_KEY, string SECRET_KEY)
        {
            return await Task.Run(async () =>
            {
                string query = "v3/order";
                // The signature covers this exact string, so the parameter order and values must
                // match what is sent.
                string queryString = "symbol=" + Symbol +
                    "&orderId=" + OrderId +
                    "&recvWindow=" + "5000" +
                    "&timestamp=" + await TimeStamp();
                String signature = HmacSignature(queryString, SECRET_KEY);
                // The signature is added after signing and is not part of the signed text.
                queryString += "&signature=" + signature;
                string answer = await SendSignedRequest(API_KEY, apiPath + query + "?" + queryString, "DELETE");
                return answer;
            });
        }

        // Получение списока открытых ордеров
        public async Task<List<OpenOrders>> GetOpenOrders(string API_KEY, string SECRET_KEY)
        {
            return await Task.Run(async () =>
            {
                string query = "v3/openOrders";
                string queryString = "recvWindow=" + "5000" +
                                   "&timestamp=" + await TimeStamp();
                String signature = HmacSignature(queryString, SECRET_KEY);
                queryString += "&signature=" + signature;
                string answer = await SendSignedRequest(API_KEY, apiPath + query + "?" + queryString);
                List<OpenOrders> list = JsonConvert.DeserializeObject<List<OpenOrders>>(answer);
                // An empty list and a null result both give null. Callers see the same value for
                // no open orders and for a reply that does not parse.
                if (list != null && list.Count > 0)
                {
                    return list;
                }
                return null;
            });
        }

        // Запрос на создание/продление ListenKey
        public async Task<string> GetListenKey()
        {
            string queryString = apiPath + "v1/userDataStream";
            string answer = await SendSignedRequestWithExtra(queryString, "", "POST");
            // A reply under 2 characters, the -1003 prefix, a null object or a parse exception all
            // give an empty string rather than an error.
            if (answer.Length < 2) return "";
            if (answer.StartsWith("{\"code\":-1003,", StringComparison.Ordinal)) return "";
            try
            {
                ListenKey listenKey = JsonConvert.DeserializeObject<ListenKey>(answer);
                if (listenKey == null) return "";
                return listenKey.listenKey;
            }
            catch
            {
                return "";
            }
        }

        // Delete Listen Key (USER_STREAM)
        public async Task<string> DeleteListenKey(string API_KEY, string ListenKey)
        {
            return await Task.Run(async () =>
            {
                // Only the listen key is sent, with no timestamp or signature.
                string queryString = "listenKey=" + ListenKey;
                string answer = await SendSignedRequest(API_KEY, apiPath + "v1/userDataStream?" + queryString, "DELETE");
                return answer;
            });
        }

        public async Task<Wallet> GetWallet(string API_KEY, string SECRET_KEY)
        {
            return await Task.Run(async () =>
            {
                string query = "v3/account";
                string queryString = "recvWindow=" + "5000" +
                    "&timestamp=" + await TimeStamp();
                String signature = HmacSignature(queryString, SECRET_KEY);
                queryString += "&signature=" + signature;
                string answer = await SendSignedRequest(API_KEY, apiPath + query + "?" + queryString);

                // Text replacement changes the reply's length. Each "updateTime" grows by two
                // characters, while "balances" to "Balances" keeps the length the same.
                answer = answer.Replace("updateTime", "isCoinUpdate");
                answer = answer.Replace("balances", "Balances");
                // This length check runs after the replacements, so it measures the changed text.
                if (answer.Length < 40) return null;

                Wallet wallet = JsonConvert.DeserializeObject<Wallet>(answer);
                return wallet;
            });
        }

    }
}
