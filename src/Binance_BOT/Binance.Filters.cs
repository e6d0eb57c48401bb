/*
 * Downloads the exchange's trading rules with a signed request and turns them into six static
 * per-symbol lookups: two precision strings, price tick, minimum price, lot-size minimum and
 * minimum notional. The maps are built in locals and assigned to the static fields only after the
 * whole response parses. An empty response, a clock-skew error or any parse exception sets all six
 * fields to null instead.
 */
using Binance_BOT;
using Metadata;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebSocketSharp;

namespace Binance_BOT
{
    public partial class Binance
    {
        /// <summary>
        /// Returns true on every path, so callers must check the static maps for null to learn
        /// whether the load worked.
        /// </summary>
        public async static Task<bool> isFilter()
        {
            // The endpoint suffix comes from a string-table entry.
            string str_uri = apiPath + StringTable.Lookup(2784);
            string exchangeInfoFilters = await SendSignedRequest("", str_uri);
            // An empty reply clears every map rather than keeping the previous ones.
            if (exchangeInfoFilters.Length < 1)
            {
                Binance.precision = null;
                Binance.details = null;
                Binance.details2 = null;
                Binance.price_precision = null;
                Binance.min = null;
                Binance.minNotional = null;
                return true;
            }

            // The server rejects requests whose timestamp is ahead of its clock; this is found by
            // searching the response text.
            if (exchangeInfoFilters.IndexOf("timestamp is ahead") >= 0)
            {
                Binance.precision = null;
                Binance.details = null;
                Binance.details2 = null;
                Binance.price_precision = null;
                Binance.min = null;
                Binance.minNotional = null;
                return true;
            }

            // Filling fresh dictionaries means partially built maps are never published.
            Dictionary<string, string> newDetails = new Dictionary<string, string>();
            Dictionary<string, string> newDetails2 = new Dictionary<string, string>();
            Dictionary<string, double> newPrecision = new Dictionary<string, double>();
            Dictionary<string, double> newPricePrecision = new Dictionary<string, double>();
            Dictionary<string, double> newMin = new Dictionary<string, double>();
            Dictionary<string, double> newMinNotional = new Dictionary<string, double>();
            try
            {
                // Malformed JSON, or a missing Symbols or Filter list, throws and ends in the
                // catch block below.
                InfoX infoX = JsonConvert.DeserializeObject<InfoX>(exchangeInfoFilters);
                if (infoX.Symbols.Count <= 0)
                {
                    Binance.details = null;
                    Binance.precision = null;
                    Binance.price_precision = null;
                    Binance.details2 = null;
                    Binance.min = null;
                    Binance.minNotional = null;
                    return true;
                }

                // Add throws on a repeated symbol, or a repeated filter type within one symbol, so
                // one duplicate nulls all six maps.
                for (int i = 0; i < infoX.Symbols.Count; i++)
                {
                    newDetails.Add(infoX.Symbols[i].Symbol, System.Convert.ToString(infoX.Symbols[i].Pricission));
                    newDetails2.Add(infoX.Symbols[i].Symbol, System.Convert.ToString(infoX.Symbols[i].QuotePrecision));
                    for (int j = 0; j < infoX.Symbols[i].Filter.Count; j++)
                    {
                        // A symbol with no LOT_SIZE or MIN_NOTIONAL filter gets no key in that
                        // map, so lookups for it must expect a missing key.
                        if (infoX.Symbols[i].Filter[j].Type == "LOT_SIZE")
                        {
                            newMin.Add(infoX.Symbols[i].Symbol, infoX.Symbols[i].Filter[j].Min);
                        }

                        if (infoX.Symbols[i].Filter[j].Type == "MIN_NOTIONAL")
                        {
                            newMinNotional.Add(infoX.Symbols[i].Symbol, infoX.Symbols[i].Filter[j].MinNotional);
                        }

                        // One PRICE_FILTER feeds two maps: its tick size goes to precision and its
                        // minimum price to price_precision.
                        if (infoX.Symbols[i].Filter[j].Type == "PRICE_FILTER")
                        {
                            newPrecision.Add(infoX.Symbols[i].Symbol, infoX.Symbols[i].Filter[j].Tick);
                            newPricePrecision.Add(infoX.Symbols[i].Symbol, infoX.Symbols[i].Filter[j].MinPrice);
                        }
                    }
                }

                Binance.details = newDetails;
                Binance.precision = newPrecision;
                Binance.price_precision = newPricePrecision;
                Binance.details2 = newDetails2;
                Binance.min = newMin;
                Binance.minNotional = newMinNotional;
                return true;
            }
            catch
            {
                // Any exception clears all six maps, matching the empty-response path.
                Binance.details = null;
                Binance.precision = null;
                Binance.price_precision = null;
                Binance.details2 = null;
                Binance.min = null;
                Binance.minNotional = null;
                return true;
            }
        }
    }
}
