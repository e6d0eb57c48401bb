/*
 * Exercises the static and instance calls of Binance against the server that the App fixture
 * connects to, and uses loopback servers for the failure cases. Each test starts from the
 * connection made in the constructor. Several tests repoint the shared static Binance.apiPath. The
 * order tests place real limit and market orders and compare balances read before and after. The
 * nested Fake server answers every request with one fixed body, so tests can feed GetServerTime
 * and GetDepth empty or malformed replies.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;

namespace Binance_BOT.Tests
{
    /// <summary>The public calls of class Binance by purpose, against the stand-in.</summary>
    [Collection("app")]
    public class BinanceTests
    {
        private readonly App app;

        /// <summary>
        /// xUnit builds a new instance for every test, so Connect runs before each one, using the
        /// App shared by the "app" collection.
        /// </summary>
        public BinanceTests(App app)
        {
            this.app = app;
            app.Connect();
        }

        [Fact]
        public async Task PingAndServerTime()
        {
            // TestConnection hands back the raw ping body, which is an empty JSON object on
            // success.
            Assert.Equal("{}", await Binance.TestConnection());
            // The server time arrives as a string of milliseconds since the Unix epoch. Parsing
            // with the invariant culture keeps it independent of the machine's decimal settings,
            // and the range allows 10000 ms of skew either way.
            double serverTime = double.Parse(await Binance.GenerateTimeStamp(), CultureInfo.InvariantCulture);
            Assert.InRange(serverTime, Now() - 10000, Now() + 10000);
        }

        [Fact]
        public void SignatureIsLowercaseHexHmac()
        {
            // A fixed expected digest for this secret and query string; any change to key
            // encoding, hash or hex casing alters it.
            Assert.Equal("21c24303cc1bb37447f65bb987cffdcc24c07d31ced1d8567ec9d6cc9a74aab3",
                Binance.GenerateSignature("test-secret", "symbol=BTCUSDT&timestamp=1"));
        }

        [Fact]
        public async Task QuotesAndSymbols()
        {
            var quotes = await Binance.GetQoutes();
            // Single fails if BTCUSDT is missing or listed twice, and a live quote must have its
            // bid below its ask.
            var btc = quotes.Single(q => q.Symbol == "BTCUSDT");
            Assert.True(btc.BidPrice < btc.AskPrice);
            var symbol = (await Binance.GetSymbolDetails()).Single(s => s.Symbol == "ETHBTC");
            // GetSymbolDetails splits ETHBTC into the base asset in Base and the quote asset in
            // Depo.
            Assert.Equal(("ETH", "BTC"), (symbol.Base, symbol.Depo));
        }

        [Fact]
        public async Task FiltersLoadTwice()
        {
            // Loading twice checks that a second load completes and leaves the per-symbol
            // dictionaries holding the same values.
            await Binance.GetSymbolDetailsFull();
            await Binance.GetSymbolDetailsFull();
            Assert.Equal(-6, Binance.precision["BTCUSDT"]);
            Assert.Equal(-2, Binance.price_precision["BTCUSDT"]);
            Assert.Equal(0.000001, Binance.min["BTCUSDT"]);
            Assert.Equal(10, Binance.minNotional["BTCUSDT"]);
        }

        [Fact]
        public async Task LimitOrderLocksFundsUntilCancelled()
        {
            var before = await Binance.GetBalancesFree();
            var full = await Binance.GetBalancesFull();
            // SendOrder returns the raw JSON body, which is parsed here into TradeResult for the
            // order ID and price.
            var reply = JsonConvert.DeserializeObject<Binance.TradeResult>(await Binance.SendOrder("BTCUSDT", "BUY", "LIMIT", 0.002, 40000));
            Assert.Equal(40000, reply.Price);
            Assert.Contains(await Binance.GetOpenOrders(), o => o.ID == reply.ID && o.Side == "BUY" && o.Quantity == 0.002);
            // The instance overload takes the key and secret as arguments instead of the connected
            // ones, and must see the same order.
            Assert.Contains(await new Binance().GetOpenOrders(App.Key, App.Secret), o => o.ID == reply.ID);
            // Buying 0.002 BTC at 40000 locks 0.002 × 40000 = 80 USDT. Free USDT drops by 80 while
            // the full balance stays the same, compared to six decimal places.
            Assert.Equal(before["USDT"] - 80, (await Binance.GetBalancesFree())["USDT"], 6);
            Assert.Equal(full["USDT"], (await Binance.GetBalancesFull())["USDT"], 6);

            Assert.NotEqual("error", await Binance.CancelOrder("BTCUSDT", reply.ID));
            Assert.DoesNotContain(await Binance.GetOpenOrders(), o => o.ID == reply.ID);
            // After the cancel, the 80 USDT is free again.
            Assert.Equal(before["USDT"], (await Binance.GetBalancesFree())["USDT"], 6);
            // A second cancel of the same ID comes back as the string error rather than throwing.
            Assert.Equal("error", await Binance.CancelOrder("BTCUSDT", reply.ID));

            long second = JsonConvert.DeserializeObject<Binance.TradeResult>(await Binance.SendOrder("BTCUSDT", "BUY", "LIMIT", 0.002, 40000)).ID;
            // The instance CancelOrder returns the reply body, whose status text contains
            // CANCELED.
            Assert.Contains("CANCELED", await new Binance().CancelOrder("BTCUSDT", second, App.Key, App.Secret));
            Assert.DoesNotContain(await Binance.GetOpenOrders(), o => o.ID == second);
        }

        [Fact]
        public async Task MarketOrderMovesBalances()
        {
            double eth = (await Binance.GetBalancesFree())["ETH"];
            // SendOrderMKT takes no price; the filled quantity and the free ETH both move by 0.1.
            var reply = JsonConvert.DeserializeObject<Binance.TradeResult>(await Binance.SendOrderMKT("ETHUSDT", "BUY", 0.1));
            Assert.Equal(0.1, reply.Quantity, 6);
            Assert.Equal(eth + 0.1, (await Binance.GetBalancesFree())["ETH"], 6);
        }

        [Fact]
        public async Task DepthIsBestFirst()
        {
            var depth = await new Binance().GetDepth("BTCUSDT");
            // Best first means bids fall and asks rise from index 0, with the best bid under the
            // best ask.
            Assert.True(depth.Bids[0].Price > depth.Bids[1].Price && depth.Bids[0].Price < depth.Asks[0].Price);
            Assert.True(depth.Asks[0].Price < depth.Asks[1].Price && depth.Asks[0].Quantity > 0);
        }

        [Fact]
        public async Task KeyCheck()
        {
            Assert.NotNull(await Binance.GetAddress());
            Assert.NotNull(await new Binance().GetWallet(App.Key, App.Secret));
            // Reconnects with a wrong secret, so the signed calls after this fail.
            app.Connect("wrong-secret");
            // GetAddress gives null on failure and leaves the server's message in the static
            // ErrorString, while SendOrder gives the string error.
            Assert.Null(await Binance.GetAddress());
            Assert.Equal("wrong Signature or API key", Binance.ErrorString);
            Assert.Equal("error", await Binance.SendOrder("BTCUSDT", "BUY", "LIMIT", 0.001, 40000));
        }

        [Fact]
        public async Task ListenKeyCreateKeepDelete()
        {
            // CreateListenKey returns raw JSON from which the key is read; keep-alive and delete
            // both answer with an empty object.
            string key = JsonConvert.DeserializeObject<Binance.ListenKey>(await Binance.CreateListenKey()).listenKey;
            Assert.Equal("{}", await Binance.KeepListenKey(key));
            Assert.Equal("{}", await Binance.DeleteListenKey(key));
            // Once deleted, the key can no longer be kept alive.
            Assert.Equal("error", await Binance.KeepListenKey(key));

            // The instance GetListenKey returns the key itself, and the instance DeleteListenKey
            // takes the API key explicitly.
            key = await new Binance().GetListenKey();
            Assert.Equal("{}", await Binance.KeepListenKey(key));
            Assert.Equal("{}", await new Binance().DeleteListenKey(App.Key, key));
            Assert.Equal("error", await Binance.KeepListenKey(key));
        }

        [Fact]
        public async Task TimeStampFallsBackToLocalClock()
        {
            // Points the API at a loopback port with nothing listening, so the server-time request
            // fails.
            Binance.apiPath = "http://127.0.0.1:" + App.FreePort() + "/api/";
            // App.Private calls the private TimeStamp member. Its fallback stamp comes from the
            // local clock, ends in 999 and lies within 5000 ms of now.
            string stamp = await App.Private<string>("TimeStamp");
            Assert.EndsWith("999", stamp);
            Assert.InRange(double.Parse(stamp), Now() - 5000, Now() + 5000);
        }

        [Fact]
        public async Task ServerTimeShortErrorAndBadBodies()
        {
            Binance.apiPath = "http://127.0.0.1:" + App.FreePort() + "/api/";
            // GetServerTime gives an empty string when the connection fails. The loop checks the
            // same result for an empty JSON object and for a body that is not JSON.
            Assert.Equal("", await App.Private<string>("GetServerTime"));
            foreach (string body in new[] { "{}", "<html>not json</html>" })
            {
                // Disposing each Fake closes its listener before the next body is served on a new
                // port.
                using (var fake = new Fake(body))
                {
                    Binance.apiPath = fake.Url;
                    Assert.Equal("", await App.Private<string>("GetServerTime"));
                }
            }
        }

        [Fact]
        public async Task DepthShortAndBannedAnswers()
        {
            // GetDepth gives null both for a reply without bids or asks and for an error reply
            // with code -1003.
            foreach (string body in new[] { "{}", "{\"code\":-1003,\"msg\":\"Way too many requests; IP banned.\"}" })
            {
                using (var fake = new Fake(body))
                {
                    Binance.apiPath = fake.Url;
                    Assert.Null(await new Binance().GetDepth("BTCUSDT"));
                }
            }
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, the unit the server-time checks compare
        /// against.
        /// </summary>
        private static double Now() => (DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;

        /// <summary>An HTTP server on loopback that answers every request with one body.</summary>
        private sealed class Fake : IDisposable
        {
            /// <summary>
            /// Base URL on a free loopback port; HttpListener prefixes must end with a slash.
            /// </summary>
            public readonly string Url;
            private readonly HttpListener listener = new HttpListener();

            public Fake(string body)
            {
                Url = "http://127.0.0.1:" + App.FreePort() + "/api/";
                listener.Prefixes.Add(Url);
                listener.Start();
                // Requests are served on a separate thread so the test can await the client call,
                // and as a background thread it never keeps the test process alive.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            // Blocks until a request arrives. Once Dispose closes the listener
                            // this call throws, the empty catch swallows the exception and the
                            // thread ends.
                            var context = listener.GetContext();
                            // Every request, whatever its path, gets the same body with the
                            // default 200 status.
                            byte[] bytes = Encoding.UTF8.GetBytes(body);
                            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                            context.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }

            public void Dispose() => listener.Close();
        }
    }
}
