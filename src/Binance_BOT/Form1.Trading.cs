using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Binance_BOT
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Rebuilds quotesListBox from prices, keeping only entries whose value is above 0.5, shown as
        /// "key - value". An empty dictionary leaves the list empty.
        /// </summary>
        private void FilterPrices(object sender, EventArgs e)
        {
            // filteringPrices works as a reentry guard here: a call made while a rebuild is running
            // returns at once.
            if (filteringPrices)
            {
                return;
            }

            filteringPrices = true;

            // BeginUpdate/EndUpdate keep the ListBox from repainting after every Add during the
            // rebuild.
            quotesListBox.BeginUpdate();
            quotesListBox.Items.Clear();

            //Add all coins that are above 0.5 to the list
            foreach (var pair in prices)
            {
                if (pair.Value > 0.5)
                {
                    quotesListBox.Items.Add(string.Format("{0} - {1}", pair.Key, pair.Value));
                }
            }

            quotesListBox.EndUpdate();

            filteringPrices = false;
        }

        private void StartQuoteThread(object sender, EventArgs e)
        {
            // quoteThreadStarted makes this start the quote thread only once; later calls do nothing.
            if (quoteThreadStarted == false)
            {
                quoteThreadStarted = true;

                var quoteThread = new System.Threading.Thread(ViewQuotes);
                quoteThread.Start();
            }
        }

        /// <summary>
        /// Polls the quotes until the form is gone, swapping in a whole new prices dictionary of
        /// each pair's bid every pollTimer interval.
        /// </summary>
        public async void ViewQuotes()
        {
            while (!IsDisposed)
            {
                try
                {
                    var bids = new Dictionary<string, double>();
                    foreach (var quote in await Binance.GetQoutes())
                    {
                        bids[quote.Symbol] = quote.BidPrice ?? 0.0;
                    }
                    prices = bids;
                }
                catch (Exception ex)
                {
                    addLog("Quotes failed: " + ex.Message, Color.Red);
                }
                await Task.Delay(pollTimer.Interval);
            }
        }

        /// <summary>
        /// Places the active rows' orders, loads every row's book and opens the stream with a
        /// subscription per pair.
        /// </summary>
        private async void OnStartClickAsync(object sender, EventArgs e)
        {
            try
            {
                var pairs = new List<string>();
                foreach (DataGridViewRow row in tradeGrid.Rows)
                {
                    string pair = Convert.ToString(row.Cells[pairColumn.Index].Value);
                    if (row.IsNewRow || pair == "")
                    {
                        continue;
                    }
                    if (!pairs.Contains(pair))
                    {
                        pairs.Add(pair);
                    }
                    if (Convert.ToBoolean(row.Cells[isActiveColumn.Index].Value))
                    {
                        string reply = await Binance.SendOrder(pair, Convert.ToBoolean(row.Cells[isBuyColumn.Index].Value) ? "BUY" : "SELL", "LIMIT",
                            Convert.ToDouble(row.Cells[quantityColumn.Index].Value, CultureInfo.InvariantCulture),
                            Convert.ToDouble(row.Cells[priceColumn.Index].Value, CultureInfo.InvariantCulture));
                        addLog(reply, reply == "error" ? Color.Red : Color.Green);
                    }
                }
                await RefreshOpenOrders();
                foreach (string pair in pairs)
                {
                    depthBooks[pair] = await new Binance().GetDepth(pair);
                    levelCounts[pair] = 20;
                }
                listenKey = JsonConvert.DeserializeObject<Binance.ListenKey>(await Binance.CreateListenKey()).listenKey;
                streamName = streamUrl + listenKey;
                await Task.Run(() => start());
                foreach (string pair in pairs)
                {
                    string channel = "{\"method\":\"SUBSCRIBE\",\"params\":[\"" + pair.ToLower() + "@depth20\"],\"id\":1}";
                    send(channel);
                    subscribedChannels.Add(channel);
                }
                reconnectTimer.Start();
            }
            catch (Exception ex)
            {
                addLog("Start failed: " + ex.Message, Color.Red);
            }
        }

        /// <summary>
        /// New rows get defaults: the first two cells false, the next three 0.0. The grid needs at
        /// least five columns.
        /// </summary>
        private void FormatGridRow(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells[0].Value = false;
            e.Row.Cells[1].Value = false;
            e.Row.Cells[2].Value = 0.0;
            e.Row.Cells[3].Value = 0.0;
            e.Row.Cells[4].Value = 0.0;
        }

        private void HandleGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && tradeGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                tradeGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
