/*
 * Merges order-book depth messages into per-symbol bid and ask books held in depthBooks, then has
 * DataBind refresh the display for that side. Messages containing "executionReport" are dropped,
 * and messages containing "lastUpdateId" are deserialized as LevelII. Each side that has more than
 * five levels is merged into the book: known prices take the new quantity, unknown prices are
 * appended, zero-quantity levels are removed, and the side is re-sorted and trimmed. Any exception
 * is logged in red and not rethrown.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Binance_BOT
{
  public partial class Form1 : Form
  {
    public void onReceive(string msg)
    {
      try
      {
        if (msg.Contains("executionReport"))
        {
          // Execution reports leave the books unchanged.
          return;
        }

        if (msg.Contains("lastUpdateId"))
        {
          msg = msg.Replace("biki.market_wss_", "");
          Form1.LevelII levelII = JsonConvert.DeserializeObject<Form1.LevelII>(msg);
          // A side with five or fewer levels is skipped entirely, so small updates never reach the
          // book.
          if (levelII.bids != null && levelII.bids.Count > 5)
          {
            for (int index = 0; index < levelII.bids.Count; index += 1)
            {
              bool flag = false;
              // Each incoming level scans the whole stored side, so the cost is the book size
              // times the update size.
              for (int i = 0; i < depthBooks[levelII.symbol].Bids.Count; i += 1)
              {
                // Example: the book holds 100.5 with quantity 2 and the update brings [100.5, 0];
                // the quantity becomes 0 and the filter below deletes the level.
                if (depthBooks[levelII.symbol].Bids[i].Price == levelII.bids[index][0] && depthBooks[levelII.symbol].Bids[i].Quantity != levelII.bids[index][1])
                  depthBooks[levelII.symbol].Bids[i].Quantity = levelII.bids[index][1];
                if (depthBooks[levelII.symbol].Bids[i].Price == levelII.bids[index][0])
                  flag = true;
              }
              // New prices are appended unsorted; the sort below restores price order.
              if (!flag)
              {
                Binance.Quote quote = new Binance.Quote();
                quote.Price = levelII.bids[index][0];
                quote.Quantity = levelII.bids[index][1];
                depthBooks[levelII.symbol].Bids.Add(quote);
              }
            }
            // A zero quantity means the level is removed, including zero-quantity levels that were
            // just appended.
            depthBooks[levelII.symbol].Bids = depthBooks[levelII.symbol].Bids.Where<Binance.Quote>(a => a.Quantity > 0.0).ToList<Binance.Quote>();
            depthBooks[levelII.symbol].Bids = depthBooks[levelII.symbol].Bids.OrderByDescending(a => a.Price).ToList<Binance.Quote>();
            // Keeps the 200 best levels, highest bids and lowest asks first, and drops the rest.
            if (depthBooks[levelII.symbol].Bids.Count > 200)
              depthBooks[levelII.symbol].Bids.RemoveRange(200, depthBooks[levelII.symbol].Bids.Count - 200);
            // After the sort, Bids[0] is the highest bid; if filtering emptied the list, this
            // index throws and the catch logs it.
            DataBind.BIDS_Listbox(this, 0, levelCounts[levelII.symbol], depthBooks[levelII.symbol].Bids[0].Price);
          }
          if (levelII.asks != null && levelII.asks.Count > 5)
          {
            for (int index = 0; index < levelII.asks.Count; index += 1)
            {
              bool flag = false;
              for (int i = 0; i < depthBooks[levelII.symbol].Asks.Count; i += 1)
              {
                if (depthBooks[levelII.symbol].Asks[i].Price == levelII.asks[index][0] && depthBooks[levelII.symbol].Asks[i].Quantity != levelII.asks[index][1])
                  depthBooks[levelII.symbol].Asks[i].Quantity = levelII.asks[index][1];
                if (depthBooks[levelII.symbol].Asks[i].Price == levelII.asks[index][0])
                  flag = true;
              }
              if (!flag)
              {
                Binance.Quote quote = new Binance.Quote();
                quote.Price = levelII.asks[index][0];
                quote.Quantity = levelII.asks[index][1];
                depthBooks[levelII.symbol].Asks.Add(quote);
              }
            }
            depthBooks[levelII.symbol].Asks = depthBooks[levelII.symbol].Asks.Where<Binance.Quote>(a => a.Quantity > 0.0).ToList<Binance.Quote>();
            depthBooks[levelII.symbol].Asks = depthBooks[levelII.symbol].Asks.OrderBy(a => a.Price).ToList<Binance.Quote>();
            if (depthBooks[levelII.symbol].Asks.Count > 200)
              depthBooks[levelII.symbol].Asks.RemoveRange(200, depthBooks[levelII.symbol].Asks.Count - 200);
            // Side 1 marks asks, and Asks[0] is the lowest ask.
            DataBind.BIDS_Listbox(this, 1, levelCounts[levelII.symbol], depthBooks[levelII.symbol].Asks[0].Price);
          }
          return;
        }
      }
      catch (Exception ex)
      {
        // Nothing is rolled back, so a failure partway can leave one side merged and the other
        // not.
        this.addLog("onReceive" + msg + "Exception" + ex.Message + "Exception", Color.Red);
      }
    }
  }
}
