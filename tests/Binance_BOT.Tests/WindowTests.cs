/*
 * Drives the main window through its private controls and handlers, reached by name through the
 * App fixture, against the server the constructor connects to. Most tests load the secret and
 * trade rows through app.Load. They then wait on the log or a list box before checking, because
 * loading, streaming and logging finish on other threads. Anything that touches controls runs
 * through app.Ui on the window's thread. Trade rows are semicolon lines whose fields map to the
 * trade grid's columns. Saving writes them back after the key, secret, API URL and stream URL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebSocketSharp;
using Xunit;

namespace Binance_BOT.Tests
{
    /// <summary>The window's jobs, through its controls and handlers.</summary>
    [Collection("app")]
    public class WindowTests
    {
        /// <summary>
        /// Field 0 shows as a true checkbox after loading, field 2 is the price edited in
        /// SaveWritesSettingsAndRows and field 5 is the symbol. On Start, ActiveBuy places an order
        /// and Idle does not.
        /// </summary>
        private const string ActiveBuy = "True;True;41000;0.001;mine;BTCUSDT", Idle = "False;False;3500;0.5;;ETHUSDT";
        private readonly App app;

        public WindowTests(App app)
        {
            this.app = app;
            app.Connect();
        }

        [Fact]
        public void WindowOpensWithEveryPanelVisible()
        {
            app.Ui(() =>
            {
                // The client area is fixed at 1024 by 700, and each group box must be visible, at
                // least 200 by 150, and lie wholly inside it.
                Assert.Equal(new Size(1024, 700), app.Form.ClientSize);
                Assert.NotNull(app.Form.Icon);
                foreach (string name in new[] { "connectionGroupBox", "logGroupBox", "tradeGroupBox", "bookGroupBox", "openOrdersGroupBox", "quotesGroupBox" })
                {
                    var box = app.Field<GroupBox>(name);
                    // Maps the box's client area to screen coordinates and back into the form's,
                    // so nested boxes are measured in one frame.
                    var bounds = app.Form.RectangleToClient(box.RectangleToScreen(box.ClientRectangle));
                    Assert.True(box.Visible && bounds.Width >= 200 && bounds.Height >= 150 && app.Form.ClientRectangle.Contains(bounds), name + " " + bounds);
                }
                foreach (string name in new[] { "loadButton", "saveButton", "startButton", "cancelButton" })
                {
                    var button = app.Field<Button>(name);
                    // A button's bounds are in its parent's coordinates, so they are checked
                    // against the parent's client area.
                    Assert.True(button.Visible && button.Enabled && button.Parent.ClientRectangle.Contains(button.Bounds), name);
                }
            });
        }

        [Fact]
        public async Task LoadShowsGridBalancesAndOpenOrders()
        {
            // An extra resting sell at 90000 is placed first, so the open-orders grid holds an
            // order that the loaded rows did not create.
            await Binance.SendOrder("BTCUSDT", "SELL", "LIMIT", 0.01, 90000);
            app.Load(App.Secret, ActiveBuy, Idle);
            // Balance lines are logged as asset, space and amount, as the last check shows;
            // waiting for one means loading has got that far.
            App.Until(() => app.Log.Contains("BTC "));
            var open = (await Binance.GetOpenOrders());
            app.Ui(() =>
            {
                Assert.Equal(new[] { App.Key, App.Secret }, new[] { app.Field<TextBox>("apiKeyTextBox").Text, app.Field<TextBox>("secretTextBox").Text });
                var grid = app.Field<DataGridView>("tradeGrid");
                Assert.Equal(true, grid.Rows[0].Cells[0].Value);
                Assert.Equal("BTCUSDT", grid.Rows[0].Cells[5].Value);
                Assert.Equal("ETHUSDT", grid.Rows[1].Cells[5].Value);
                // Column 1 of the open-orders grid holds the order ID, and the rows must follow
                // the order in which the server lists them.
                var orders = app.Field<DataGridView>("openOrdersGrid").Rows.Cast<DataGridViewRow>().Select(r => (long)r.Cells[1].Value).ToList();
                Assert.Equal(open.Select(o => o.ID), orders);
            });
            Assert.Contains("USDT " + Binance.balFull["USDT"].ToString(System.Globalization.CultureInfo.InvariantCulture), app.Log);
        }

        [Fact]
        public void LoadWithWrongKeyLogsError()
        {
            app.Load(App.Secret, ActiveBuy);
            // Loads correctly first, then saves a wrong secret and loads again after clearing the
            // log.
            App.Until(() => app.Log.Contains("BTC "));
            app.Ui(() => { app.Field<TextBox>("secretTextBox").Text = "wrong-secret"; app.Field<RichTextBox>("logBox").Clear(); });
            app.Click("saveButton");
            app.Click("loadButton");
            App.Until(() => app.Log.Contains("wrong Signature or API key"));
            // With the bad key, no balance lines appear.
            Assert.DoesNotContain("BTC ", app.Log);
        }

        [Fact]
        public void LoadWithoutDataFileLogsAndKeepsGrid()
        {
            app.Load(App.Secret, ActiveBuy, Idle);
            // With the data file gone, Load only logs the path and leaves the three rows the
            // earlier load produced.
            File.Delete(app.Config);
            app.Ui(() => app.Field<RichTextBox>("logBox").Clear());
            app.Click("loadButton");
            Assert.Contains("No data file at " + app.Config, app.Log);
            Assert.Equal(3, app.Ui(() => app.Field<DataGridView>("tradeGrid").Rows.Count));
        }

        [Fact]
        public void SaveWritesSettingsAndRows()
        {
            app.Load(App.Secret, ActiveBuy);
            App.Until(() => app.Log.Contains("BTC "));
            app.Ui(() =>
            {
                // The price edited in cell 2 replaces 41000 in the saved row.
                app.Field<DataGridView>("tradeGrid").Rows[0].Cells[2].Value = "42000";
                app.Field<TextBox>("apiKeyTextBox").Text = "other-key";
                app.Field<TextBox>("secretTextBox").Text = "other-secret";
            });
            File.Delete(app.Config);
            app.Click("saveButton");
            // The file holds the key, the secret, the API URL and the stream URL, then one line
            // per trade row.
            Assert.Equal(new[] { "other-key", "other-secret", app.Url, app.Stream, "True;True;42000;0.001;mine;BTCUSDT" }, File.ReadAllLines(app.Config));
        }

        [Fact]
        public async Task StartPlacesActiveOrdersAndStreamsBooks()
        {
            app.Load(App.Secret, ActiveBuy, Idle);
            // Counted before Start, so the check below can require exactly one new order, the one
            // from the active row.
            int before = (await Binance.GetOpenOrders()).Count;
            app.Ui(() => app.Field<ListBox>("bookListBox").Items.Clear());
            app.Click("startButton");
            // The book list fills only once the stream delivers depth, which waits on the socket
            // opening and subscribing.
            App.Until(() => app.Ui(() => app.Field<ListBox>("bookListBox").Items.Count) > 0);
            Assert.Contains("Stream open", app.Log);
            var open = (await Binance.GetOpenOrders());
            Assert.Equal(before + 1, open.Count);
            Assert.Contains(open, o => o.Symbol == "BTCUSDT" && o.Price == 41000 && o.Side == "BUY");
            Assert.Equal(open.Count, app.Ui(() => app.Field<DataGridView>("openOrdersGrid").Rows.Count));
            var books = app.Field<Dictionary<string, Binance.Depth>>("depthBooks");
            Assert.True(books["BTCUSDT"].Bids.Count > 0 && books["ETHUSDT"].Asks.Count > 0);
            // Subscriptions are recorded as the exact SUBSCRIBE JSON sent over the socket.
            Assert.Contains("{\"method\":\"SUBSCRIBE\",\"params\":[\"btcusdt@depth20\"],\"id\":1}", app.Field<List<string>>("subscribedChannels"));

            // Keeps the working socket, then restarts against a loopback port with no server so
            // that Start fails. It runs the reconnect tick once and puts the working socket back
            // for later stream tests.
            var live = app.Field<WebSocket>("socket");
            app.Ui(() => app.Field<RichTextBox>("logBox").Clear());
            app.SetField("streamUrl", "ws://127.0.0.1:" + App.FreePort() + "/ws/");
            app.Click("startButton");
            App.Until(() => app.Log.Contains("Start failed"));
            app.Call("OnReconnectTimerTick", null, EventArgs.Empty);
            app.SetField("socket", live);
        }

        [Fact]
        public async Task CancelCancelsEveryOpenOrder()
        {
            // An order placed outside the window must be cancelled too, since Cancel acts on the
            // open orders the server reports.
            await Binance.SendOrder("ETHUSDT", "BUY", "LIMIT", 0.1, 1000);
            app.Load(App.Secret, Idle);
            app.Click("cancelButton");
            App.Until(() => app.Log.Contains("CANCELED"));
            Assert.Empty((await Binance.GetOpenOrders()));
            Assert.Equal(0, app.Ui(() => app.Field<DataGridView>("openOrdersGrid").Rows.Count));
        }

        [Fact]
        public void QuotesShowEachPairsBid()
        {
            // Quotes appear as the symbol, a dash and the bid; the server's BTCUSDT bid starts
            // with 59.
            App.Until(() => app.Ui(() => app.Field<ListBox>("quotesListBox").Items.Cast<string>().Any(i => i.StartsWith("BTCUSDT - 59"))));
        }

        [Fact]
        public void ReconnectResubscribes()
        {
            // Starts a stream only when no earlier test left a socket in place.
            if (app.Field<WebSocket>("socket") == null)
            {
                app.Load(App.Secret, Idle);
                app.Ui(() => app.Field<ListBox>("bookListBox").Items.Clear());
                app.Click("startButton");
                App.Until(() => app.Ui(() => app.Field<ListBox>("bookListBox").Items.Count) > 0);
            }
            // Closing the socket must lead the window to reconnect and subscribe again, which
            // shows when the cleared book list fills once more.
            app.Field<WebSocket>("socket").Close();
            app.Ui(() => app.Field<ListBox>("bookListBox").Items.Clear());
            App.Until(() => app.Ui(() => app.Field<ListBox>("bookListBox").Items.Count) > 0);
        }

        [Fact]
        public async Task KeepAliveLogsOnlyFailures()
        {
            app.Ui(() => app.Field<RichTextBox>("logBox").Clear());
            app.SetField("listenKey", Newtonsoft.Json.JsonConvert.DeserializeObject<Binance.ListenKey>(await Binance.CreateListenKey()).listenKey);
            // With a valid listen key, keep-alive logs nothing; only a failure is logged, naming
            // the key.
            app.Call("onKeepAliveElapsed", null, null);
            Assert.DoesNotContain("Keep-alive", app.Log);
            app.SetField("listenKey", "unknown");
            app.Call("onKeepAliveElapsed", null, null);
            Assert.Contains("Keep-alive of listen key unknown failed", app.Log);
        }

        [Fact]
        public async Task LogTakesColouredLinesFromAnyThread()
        {
            // Task.Run calls addLog from a thread-pool thread, so the log has to reach the
            // window's thread on its own.
            await Task.Run(() => app.Call("addLog", "from a worker", Color.Red));
            App.Until(() => app.Log.Contains("from a worker"));
            app.Ui(() =>
            {
                var log = app.Field<RichTextBox>("logBox");
                // The first four characters of the line carry the colour that was passed in.
                log.Select(log.Text.IndexOf("from a worker"), 4);
                Assert.Equal(Color.Red.ToArgb(), log.SelectionColor.ToArgb());
            });
        }

        [Fact]
        public void NewRowDefaultsAndCheckBoxCommitsOnClick()
        {
            app.Ui(() =>
            {
                var grid = app.Field<DataGridView>("tradeGrid");
                grid.Rows.Clear();
                var row = grid.Rows[grid.Rows.Add()];
                // FormatGridRow fills a new row's first five cells with two unchecked boxes and
                // three zeros.
                app.Call("FormatGridRow", grid, new DataGridViewRowEventArgs(row));
                Assert.Equal(new object[] { false, false, 0.0, 0.0, 0.0 }, row.Cells.Cast<DataGridViewCell>().Take(5).Select(c => c.Value));

                grid.CurrentCell = row.Cells[1];
                grid.BeginEdit(false);
                ((IDataGridViewEditingCell)row.Cells[1]).EditingCellFormattedValue = true;
                grid.NotifyCurrentCellDirty(true);
                app.Call("HandleGridCellClick", grid, new DataGridViewCellEventArgs(1, row.Index));
                Assert.Equal(true, row.Cells[1].Value);
            });
        }

        [Fact]
        public void FilterPricesKeepsPairsAboveHalfAndSkipsReentry()
        {
            app.Ui(() =>
            {
                var list = app.Field<ListBox>("quotesListBox");
                // Only pairs priced above 0.5 are listed, so 0.51 stays while 0.5 and 0.2 are
                // dropped. Commas are replaced so the check holds where the decimal separator is a
                // comma.
                app.SetField("prices", new Dictionary<string, double> { ["AAA"] = 0.51, ["BBB"] = 0.5, ["CCC"] = 0.2 });
                app.Call("FilterPrices", null, EventArgs.Empty);
                Assert.Equal(new[] { "AAA - 0.51" }, list.Items.Cast<string>().Select(i => i.Replace(',', '.')));

                // While filteringPrices is set, FilterPrices leaves the list as it was, so DDD
                // never appears; the flag is cleared afterwards.
                app.SetField("filteringPrices", true);
                app.SetField("prices", new Dictionary<string, double> { ["DDD"] = 2 });
                app.Call("FilterPrices", null, EventArgs.Empty);
                app.SetField("filteringPrices", false);
                Assert.Equal(new[] { "AAA - 0.51" }, list.Items.Cast<string>().Select(i => i.Replace(',', '.')));
            });
        }
    }
}
