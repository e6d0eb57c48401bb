using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Binance_BOT
{
    public partial class Form1 : Form
    {
        private bool enableLogging = false;
        private bool autoTrade = false;

        private Dictionary<string, double> prices = new Dictionary<string, double>();

        private ListBox symbolList = new ListBox();

        /// <summary>
        /// Rebuilds symbolList from prices, keeping only entries whose value is above 0.5, shown as
        /// "key - value". An empty dictionary leaves the list empty.
        /// </summary>
        private void FilterPrices(object sender, EventArgs e)
        {
            // autoTrade works as a reentry guard here: a call made while a rebuild is running
            // returns at once.
            if (autoTrade)
            {
                return;
            }

            autoTrade = true;

            // BeginUpdate/EndUpdate keep the ListBox from repainting after every Add during the
            // rebuild.
            symbolList.BeginUpdate();
            symbolList.Items.Clear();

            //Add all coins that are above 0.5 to the list
            foreach (var pair in prices)
            {
                if (pair.Value > 0.5)
                {
                    symbolList.Items.Add(string.Format("{0} - {1}", pair.Key, pair.Value));
                }
            }

            symbolList.EndUpdate();

            autoTrade = false;
        }

        private void StartQuoteThread(object sender, EventArgs e)
        {
            // enableLogging makes this start the quote thread only once; later calls do nothing.
            if (enableLogging == false)
            {
                enableLogging = true;

                var quoteThread = new System.Threading.Thread(ViewQuotes);
                quoteThread.Start();
            }
        }

        public async void ViewQuotes()
        {
        }

        private async void OnSymbolChangedAsync(object sender, EventArgs e)
        {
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

        }
    }
}
