using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Binance_BOT
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// One book update of the stream: each level is a price and a quantity.
        /// </summary>
        public class LevelII
        {
            public string symbol { get; set; }
            public List<double[]> bids { get; set; }
            public List<double[]> asks { get; set; }
        }

        private class DataBind
        {
            /// <summary>
            /// Puts "Bid price" (side 0) or "Ask price" (side 1) on top of the book tape and keeps at
            /// most count lines.
            /// </summary>
            public static void BIDS_Listbox(Form1 form, int side, int count, double price)
            {
                // BeginInvoke posts the update to the UI thread and returns without waiting, so
                // this can be called from the stream's thread. Posted updates run in the order
                // they were sent.
                form.BeginInvoke(new Action(() =>
                {
                    form.bookListBox.Items.Insert(0, (side == 0 ? "Bid " : "Ask ") + price.ToString(CultureInfo.InvariantCulture));
                    while (form.bookListBox.Items.Count > count)
                    {
                        // Newest lines sit at index 0, so removing at count drops the oldest. A
                        // count of 0 leaves the tape empty.
                        form.bookListBox.Items.RemoveAt(count);
                    }
                }));
            }
        }

        /// <summary>
        /// Appends a line in the given colour to the log; callable from any thread.
        /// </summary>
        private void addLog(string text, Color color)
        {
            if (logBox.InvokeRequired)
            {
                logBox.BeginInvoke(new Action(() => addLog(text, color)));
                return;
            }
            // Collapsing the selection at the end makes SelectionColor apply to the appended text
            // rather than to any text the user has selected.
            logBox.SelectionStart = logBox.TextLength;
            logBox.SelectionLength = 0;
            logBox.SelectionColor = color;
            logBox.AppendText(text + Environment.NewLine);
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            desktopDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            configFilePath = Path.Combine(desktopDirectory, "bot.cfg");
            if (File.Exists(configFilePath))
            {
                // This call is not awaited, so the timers start while the load still runs; its
                // errors are caught and logged inside.
                OnLoadDataAsync(sender, e);
            }
            pollTimer.Start();
            refreshTimer.Start();
        }

        /// <summary>
        /// Reads the data file: API key and secret (into the connection group's two boxes), REST base,
        /// stream base, then one trade-grid row a line, its cells in column order separated by ';'.
        /// </summary>
        private async void OnLoadDataAsync(object sender, EventArgs e)
        {
            if (!File.Exists(configFilePath))
            {
                addLog("No data file at " + configFilePath, Color.Red);
                return;
            }
            try
            {
                // A file with fewer than four lines throws here. The catch logs it, and fields set
                // before the failing line keep their new values.
                string[] lines = File.ReadAllLines(configFilePath);
                apiKeyTextBox.Text = lines[0];
                secretTextBox.Text = lines[1];
                Binance.apiPath = lines[2];
                streamUrl = lines[3];
                tradeGrid.Rows.Clear();
                foreach (string line in lines.Skip(4).Where(l => l.Trim() != ""))
                {
                    string[] cells = line.Split(';');
                    var row = tradeGrid.Rows[tradeGrid.Rows.Add()];
                    for (int i = 0; i < cells.Length && i < row.Cells.Count; i++)
                    {
                        // Checkbox cells must hold text that bool.Parse accepts, such as "True".
                        // Anything else throws and stops the load with the grid half filled. Cells
                        // past the last column are ignored.
                        row.Cells[i].Value = tradeGrid.Columns[i] is DataGridViewCheckBoxColumn ? (object)bool.Parse(cells[i]) : cells[i];
                    }
                }
                Binance.Init(apiKeyTextBox.Text, secretTextBox.Text);
                // A null address means the key check failed, so balances and orders are then not
                // read.
                if (await Binance.GetAddress() == null)
                {
                    addLog(Binance.ErrorString, Color.Red);
                    return;
                }
                await Binance.GetBalancesAll();
                foreach (var balance in Binance.balFull.Where(b => b.Value > 0))
                {
                    addLog(balance.Key + " " + balance.Value.ToString(CultureInfo.InvariantCulture), Color.Green);
                }
                await RefreshOpenOrders();
            }
            catch (Exception ex)
            {
                addLog("Load failed: " + ex.Message, Color.Red);
            }
        }

        private void OnSaveData(object sender, EventArgs e)
        {
            var lines = new List<string> { apiKeyTextBox.Text, secretTextBox.Text, Binance.apiPath, streamUrl };
            foreach (DataGridViewRow row in tradeGrid.Rows)
            {
                if (!row.IsNewRow)
                {
                    // Cells are joined in column order, so each line reloads into the same
                    // columns. A null value is written as an empty cell.
                    lines.Add(string.Join(";", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture))));
                }
            }
            File.WriteAllLines(configFilePath, lines);
            addLog("Saved " + configFilePath, Color.Green);
        }

        private async void OnCancelClick(object sender, EventArgs e)
        {
            await RefreshOpenOrders();
            // A copy of the list is walked, one cancel at a time. A failed cancel is logged in red
            // and the rest still run.
            foreach (var order in openOrders.ToList())
            {
                string reply = await Binance.CancelOrder(order.Symbol, order.ID);
                addLog(reply, reply == "error" ? Color.Red : Color.Green);
            }
            await RefreshOpenOrders();
        }

        /// <summary>
        /// Keeps the last list of open orders and shows a row per order: symbol, id, price.
        /// </summary>
        private async Task RefreshOpenOrders()
        {
            var orders = await Binance.GetOpenOrders();
            // On failure the previous list and grid stay as they were.
            if (orders == null)
            {
                addLog("Open orders could not be read", Color.Red);
                return;
            }
            openOrders = orders;
            openOrdersGrid.Rows.Clear();
            foreach (var order in openOrders)
            {
                openOrdersGrid.Rows.Add(order.Symbol, order.ID, order.Price);
            }
        }

        private void OnReconnectTimerTick(object sender, EventArgs e)
        {
            // Repeats every stored subscription on the reconnected socket.
            if (isReconnect() && socket.IsAlive)
            {
                foreach (string channel in subscribedChannels)
                {
                    send(channel);
                }
            }
        }
    }
}
