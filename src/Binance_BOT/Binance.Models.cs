/*
 * Newtonsoft.Json data models for the exchange's REST responses, nested in the partial Binance
 * class. Each JsonProperty attribute ties a JSON key to a property whose C# name often differs, so
 * deserialization matches on the attribute string and not on the property name. Info and InfoX
 * both read the same "timezone" and "symbols" keys; InfoX fills SymbolDetailsX, which adds
 * precision and filter lists. Quote and Depth carry no attributes and hold order-book levels as
 * named price and quantity pairs.
 */
using Newtonsoft.Json;

using System.Collections.Generic;

namespace Binance_BOT
{
    public partial class Binance
    {
        public partial class Symbols
        {
            /// <summary>
            /// The JSON key "price" fills the backing field price through this setter.
            /// </summary>
            [JsonProperty("price")]
            public double Price
            {
                get { return price; }
                set { price = value; }
            }
        }

        /// <summary>
        /// The four price and volume properties are nullable, so a key that is missing or null in
        /// the JSON leaves them null instead of 0.
        /// </summary>
        public class Quotes
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("bidPrice")]
            public double? BidPrice { get; set; }

            [JsonProperty("askPrice")]
            public double? AskPrice { get; set; }

            [JsonProperty("bidQty")]
            public double? BidVolume { get; set; }

            [JsonProperty("askQty")]
            public double? AskVolume { get; set; }
        }

        /// <summary>
        /// Each entry in "symbols" becomes a SymbolDetails holding only the pair name and its two
        /// assets.
        /// </summary>
        public class Info
        {
            [JsonProperty("timezone")]
            public string TZ { get; set; }

            [JsonProperty("symbols")]
            public List<SymbolDetails> Symbols { get; set; }
        }

        public class SymbolDetails
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            /// <summary>
            /// Depo holds the quote asset and Base holds the base asset, so the pair is Base priced
            /// in Depo.
            /// </summary>
            [JsonProperty("quoteAsset")]
            public string Depo { get; set; }

            [JsonProperty("baseAsset")]
            public string Base { get; set; }
        }

        /// <summary>
        /// Free and Locked are two separate amounts of one asset; the code adds no total.
        /// </summary>
        public class Balances
        {
            [JsonProperty("asset")]
            public string Symbol { get; set; }

            [JsonProperty("free")]
            public double Free { get; set; }

            [JsonProperty("locked")]
            public double Locked { get; set; }
        }

        public class AccountInfo
        {
            [JsonProperty("makerCommission")]
            public double Maker { get; set; }

            [JsonProperty("takerCommission")]
            public double Taker { get; set; }

            [JsonProperty("balances")]
            public List<Balances> Balance { get; set; }
        }

        /// <summary>
        /// Holds the same three keys as SymbolDetails, plus precision and filters.
        /// </summary>
        public class SymbolDetailsX
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("quoteAsset")]
            public string Depo { get; set; }

            [JsonProperty("baseAsset")]
            public string Base { get; set; }

            /// <summary>
            /// Pricission is read from "baseAssetPrecision" and QuotePrecision from
            /// "quotePrecision".
            /// </summary>
            [JsonProperty("baseAssetPrecision")]
            public int Pricission { get; set; }

            [JsonProperty("quotePrecision")]
            public int QuotePrecision { get; set; }

            [JsonProperty("filters")]
            public List<Filter> Filter { get; set; }
        }

        /// <summary>
        /// One class covers every filter type, so a key that a given filterType lacks keeps its
        /// default of 0. For example, an entry whose filterType only has "stepSize" and "minQty"
        /// leaves Tick, MinPrice and MinNotional at 0.
        /// </summary>
        public class Filter
        {
            [JsonProperty("filterType")]
            public string Type { get; set; }

            [JsonProperty("stepSize")]
            public double Step { get; set; }

            [JsonProperty("tickSize")]
            public double Tick { get; set; }

            [JsonProperty("minPrice")]
            public double MinPrice { get; set; }

            [JsonProperty("minQty")]
            public double Min { get; set; }

            [JsonProperty("minNotional")]
            public double MinNotional { get; set; }
        }

        public class InfoX
        {
            [JsonProperty("timezone")]
            public string TZ { get; set; }

            [JsonProperty("symbols")]
            public List<SymbolDetailsX> Symbols { get; set; }
        }

        public class TradeResult
        {
            [JsonProperty("symbol")]
            public string Symbol { get; set; }

            [JsonProperty("clientOrderId")]
            public string ClientID { get; set; }

            [JsonProperty("orderId")]
            public long ID { get; set; }

            [JsonProperty("transactTime")]
            public long Time { get; set; }

            [JsonProperty("price")]
            public double Price { get; set; }

            [JsonProperty("executedQty")]
            public double Quantity { get; set; }
        }

        /// <summary>
        /// Each level in bids and asks is a JSON array, read here as a double[] and not as a named
        /// object.
        /// </summary>
        public class LevelII
        {
            [JsonProperty("lastUpdateId")]
            public long Update { get; set; }

            /// <summary>
            /// Each double[] is read by position, so element order must match the JSON array.
            /// </summary>
            [JsonProperty("bids")]
            public List<double[]> Bids { get; set; }

            [JsonProperty("asks")]
            public List<double[]> Asks { get; set; }
        }

        /// <summary>
        /// Quote and Depth have no JsonProperty attributes, so any JSON binding for them goes by
        /// property name.
        /// </summary>
        public class Quote
        {
            public double Price { get; set; }
            public double Quantity { get; set; }
        }

        public class Depth
        {
            public List<Quote> Bids { get; set; }
            public List<Quote> Asks { get; set; }
        }

        /// <summary>
        /// Tag maps "addressTag" and is kept apart from Address.
        /// </summary>
        public class Wallet
        {
            [JsonProperty("address")]
            public string Address { get; set; }

            [JsonProperty("success")]
            public bool Success { get; set; }

            [JsonProperty("addressTag")]
            public string Tag { get; set; }

            [JsonProperty("asset")]
            public string Asset { get; set; }
        }

        public partial class OpenOrders
        {
            private string symbol;
            private string clientOrderId;
            private double price;
            /// <summary>
            /// quantity, orderType and orderSide have no JSON mapping in this part, so deserialization
            /// alone never fills them.
            /// </summary>
            private long orderId;
            private double quantity;
            private string orderType;
            private string orderSide;

            /// <summary>
            /// Symbol, ClientID and Price each read and write one backing field, so a value set
            /// through the property is the value the field holds.
            /// </summary>
            [JsonProperty("symbol")]
            public string Symbol
            {
                get { return symbol; }
                set { symbol = value; }
            }

            [JsonProperty("clientOrderId")]
            public string ClientID
            {
                get { return clientOrderId; }
                set { clientOrderId = value; }
            }

            [JsonProperty("price")]
            public double Price
            {
                get { return price; }
                set { price = value; }
            }
        }
    }
}
