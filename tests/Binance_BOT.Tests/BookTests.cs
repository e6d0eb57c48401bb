/*
 * Feeds onReceive hand-built depth messages for LTCBTC and checks how it merges them into the book
 * held in the form's depthBooks field. The constructor plants a six-level book with bids from 100
 * down to 95 and asks from 101 up to 106, each of quantity 1, so every test starts from known
 * levels. Update builds messages in the stream's shape, with each level a [price, quantity] pair
 * of strings.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Binance_BOT.Tests
{
    /// <summary>onReceive's merge of stream updates into the books, and the tape it feeds.</summary>
    [Collection("app")]
    public class BookTests
    {
        private readonly App app;
        private readonly Binance.Depth book;

        public BookTests(App app)
        {
            this.app = app;
            book = new Binance.Depth
            {
                Bids = new[] { 100.0, 99, 98, 97, 96, 95 }.Select(p => new Binance.Quote { Price = p, Quantity = 1 }).ToList(),
                Asks = new[] { 101.0, 102, 103, 104, 105, 106 }.Select(p => new Binance.Quote { Price = p, Quantity = 1 }).ToList(),
            };
            app.Field<Dictionary<string, Binance.Depth>>("depthBooks")["LTCBTC"] = book;
            app.Field<Dictionary<string, int>>("levelCounts")["LTCBTC"] = 200;
        }

        private static string Update(string symbol, string bids, string asks) =>
            "{\"symbol\":\"" + symbol + "\",\"lastUpdateId\":7,\"bids\":[" + bids + "],\"asks\":[" + asks + "]}";

        [Fact]
        public void MergeChangesAddsDropsAndSortsBestFirst()
        {
            // Bids: 100 becomes 5, 100.5 is new, 99 at 0 is removed, and 95 is untouched and
            // stays. Asks: 101 at 0 is removed, 100.8 is new, 102 becomes 4, and 106 stays.
            app.Form.onReceive(Update("LTCBTC",
                "[\"100\",\"5\"],[\"100.5\",\"2\"],[\"99\",\"0\"],[\"98\",\"1\"],[\"97\",\"1\"],[\"96\",\"1\"]",
                "[\"101\",\"0\"],[\"100.8\",\"3\"],[\"102\",\"4\"],[\"103\",\"1\"],[\"104\",\"1\"],[\"105\",\"1\"]"));
            Assert.Equal(new[] { 100.5, 100, 98, 97, 96, 95 }, book.Bids.Select(q => q.Price));
            Assert.Equal(5, book.Bids[1].Quantity);
            Assert.Equal(new[] { 100.8, 102, 103, 104, 105, 106 }, book.Asks.Select(q => q.Price));
            Assert.Equal(4, book.Asks[1].Quantity);
            // The book list is redrawn on the window's thread, so the test polls until its first
            // lines show the best ask and then the best bid.
            App.Until(() => app.Ui(() => app.Field<ListBox>("bookListBox").Items.Cast<string>().Take(2).SequenceEqual(new[] { "Ask 100.8", "Bid 100.5" })));
        }

        [Fact]
        public void FiveLevelsOrFewerAreIgnored()
        {
            // Five bid levels and no asks: the message is dropped and every quantity stays 1.
            app.Form.onReceive(Update("LTCBTC", "[\"100\",\"9\"],[\"99\",\"9\"],[\"98\",\"9\"],[\"97\",\"9\"],[\"96\",\"9\"]", ""));
            Assert.All(book.Bids, q => Assert.Equal(1, q.Quantity));
        }

        [Fact]
        public void UnknownSymbolIsLogged()
        {
            // Six levels, five repeated plus one, get past the size check, so the failure comes
            // from the unknown symbol and the whole message is logged between onReceive and
            // Exception.
            string message = Update("NOSUCH", string.Concat(Enumerable.Repeat("[\"1\",\"1\"],", 5)) + "[\"1\",\"1\"]", "");
            app.Form.onReceive(message);
            App.Until(() => app.Log.Contains("onReceive" + message + "Exception"));
        }
    }
}
