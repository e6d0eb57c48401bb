/*
 * Holds the state of a Binance trading form and runs one WebSocketSharp stream connection for it.
 * start opens the socket at the lowercased streamName, wires the error, open, close and message
 * handlers, waits a bounded time for the link, then starts a keep-alive timer that refreshes
 * listenKey. Incoming frames go to onReceive, and a close can reconnect the same socket.
 * onSocketClosed sets the reconnecting flag, which isReconnect reports and clears. socket stays
 * null until start runs, so send and isReconnect depend on start having been called first.
 */
using static Binance_BOT.Binance;
using Metadata;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using WebSocketSharp;

namespace Binance_BOT
{
	public partial class Form1 : Form
	{
		private string desktopDirectory;

		private string lastPrice;

		private string configFilePath;

		private int maxRetries;

		private bool quoteThreadStarted;

		private bool filteringPrices;

		private bool useTestnet;

		private char separator;

		private bool reconnectOnClose;

		private WebSocket socket;

		private bool reconnecting;

		private System.Timers.Timer keepAliveTimer;

		private string streamUrl;

		private string streamName;

		/// <summary>
		/// Public so other code can set it; the keep-alive timer sends whatever value it holds when
		/// it fires.
		/// </summary>
		public string listenKey;

		private List<string> subscribedChannels;

		private Dictionary<string, double> bidQuantities;

		private Dictionary<string, double> askQuantities;

		private Dictionary<string, double> lastPrices;

		private Dictionary<string, double> volumes;

		private Dictionary<string, Depth> depthBooks;

		private Dictionary<string, int> levelCounts;

		private Dictionary<string, double> minQuantities;

		private Dictionary<string, double> prices;

		private List<OpenOrders> openOrders;

		private IContainer components;

		private SplitContainer mainSplitContainer;

		private SplitContainer bottomSplitContainer;

		private GroupBox connectionGroupBox;

		private TextBox secretTextBox;

		private Label apiKeyLabel;

		private Label secretLabel;

		private Button startButton;

		private Button saveButton;

		private Button loadButton;

		private TextBox apiKeyTextBox;

		private Button cancelButton;

		private GroupBox logGroupBox;

		private RichTextBox logBox;

		private SplitContainer leftSplitContainer;

		private SplitContainer rightSplitContainer;

		private GroupBox tradeGroupBox;

		private GroupBox bookGroupBox;

		private SplitContainer ordersSplitContainer;

		private DataGridView tradeGrid;

		private GroupBox openOrdersGroupBox;

		private DataGridView openOrdersGrid;

		private GroupBox quotesGroupBox;

		private DataGridViewTextBoxColumn pairColumn;

		private DataGridViewCheckBoxColumn isBuyColumn;

		private DataGridViewCheckBoxColumn isActiveColumn;

		private DataGridViewTextBoxColumn priceColumn;

		private DataGridViewTextBoxColumn quantityColumn;

		private DataGridViewTextBoxColumn noteColumn;

		private DataGridViewTextBoxColumn orderSymbolColumn;

		private DataGridViewTextBoxColumn orderIdColumn;

		private DataGridViewTextBoxColumn orderPriceColumn;

		private System.Windows.Forms.Timer refreshTimer;

		private ListBox quotesListBox;

		private System.Windows.Forms.Timer pollTimer;

		private System.Windows.Forms.Timer reconnectTimer;

		private ListBox bookListBox;

		public Form1()
		{
			desktopDirectory = "";
			lastPrice = "";
			configFilePath = "";
			maxRetries = AppConfig.Get(1844);
			quoteThreadStarted = (AppConfig.Get(1848) != 0);
			filteringPrices = (AppConfig.Get(1852) != 0);
			useTestnet = (AppConfig.Get(1856) != 0);
			// Takes one character from the culture's decimal-separator string at a configured
			// index, and an index past the string's end throws here.
			separator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[AppConfig.Get(1860)];
			reconnectOnClose = (AppConfig.Get(1864) != 0);
			socket = null;
			reconnecting = (AppConfig.Get(1868) != 0);
			// The interval is read from configuration; as a System.Timers.Timer it raises Elapsed
			// on a pool thread, not the UI thread.
			keepAliveTimer = new System.Timers.Timer(AppConfig.GetDouble(1872));
			streamUrl = StringTable.Lookup(2399);
			// start uses this lowercased as the socket URL, so it must be set before start is
			// called.
			streamName = "";
			listenKey = "";
			subscribedChannels = new List<string>();
			bidQuantities = new Dictionary<string, double>();
			askQuantities = new Dictionary<string, double>();
			lastPrices = new Dictionary<string, double>();
			volumes = new Dictionary<string, double>();
			depthBooks = new Dictionary<string, Depth>();
			levelCounts = new Dictionary<string, int>();
			minQuantities = new Dictionary<string, double>();
			prices = new Dictionary<string, double>();
			openOrders = new List<OpenOrders>();
			components = null;
			// Runs after every field is set, so control setup can already use the dictionaries and
			// lists.
			InitializeComponent();
		}

		public void start()
		{
			// A new socket replaces any earlier one, and only this new socket gets the four
			// handlers.
			socket = new WebSocket(streamName.ToLower(), new string[AppConfig.Get(76)]);
			socket.OnError += onSocketError;
			socket.OnOpen += onSocketOpened;
			socket.OnClose += onSocketClosed;
			socket.OnMessage += onMessageReceived;
			socket.Connect();
			// Blocks the calling thread, retrying the liveness check after a configured sleep, for
			// as long as IsAlive matches the configured value, at most maxRetries times.
			int retries = 0;
			while ((socket.IsAlive ? 1 : 0) == AppConfig.Get(84) && retries++ < maxRetries)
			{
				addLog(StringTable.Lookup(253), Color.Red);
				Thread.Sleep(AppConfig.Get(80));
			}
			// The timer starts even when the wait loop ran out of retries without a live socket.
			keepAliveTimer.Elapsed += onKeepAliveElapsed;
			keepAliveTimer.Start();
		}

		/// <summary>
		/// Only the exact string "error" counts as a failure, and any other result is taken as a
		/// successful refresh.
		/// </summary>
		private async void onKeepAliveElapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			if (await KeepListenKey(listenKey) == "error")
			{
				addLog("Keep-alive of listen key " + listenKey + " failed", Color.Red);
			}
		}

		private void onSocketError(object sender, ErrorEventArgs e)
		{
			// Logs in red with a fixed text looked up from the string table appended to the
			// library's message.
			addLog(e.Message + StringTable.Lookup(362), Color.Red);
		}

		private void onMessageReceived(object sender, MessageEventArgs e)
		{
			// Hands the frame's text payload to onReceive, on the socket's event thread.
			onReceive(e.Data);
		}

		/// <summary>
		/// WebSocketSharp raises this event off the UI thread. Connect here reuses the same socket
		/// and its existing handlers, so a successful reconnect keeps routing messages to
		/// onReceive.
		/// </summary>
		private void onSocketClosed(object sender, CloseEventArgs e)
		{
			// Acts only when the socket's alive state matches the configured value. The flag is
			// set before the reconnect attempt, so isReconnect can see it even if Connect fails or
			// reconnectOnClose is off.
			if ((socket.IsAlive ? 1 : 0) == AppConfig.Get(88))
			{
				reconnecting = (AppConfig.Get(92) != 0);
				if (reconnectOnClose)
				{
					socket.Connect();
				}
			}
		}

		private void onSocketOpened(object sender, EventArgs e)
		{
			addLog("Stream open: " + streamName, Color.Green);
		}

		/// <summary>
		/// Checks the flag the close handler sets and clears it only once the socket is alive
		/// again. Until then, repeated calls keep logging and keep returning the same configured
		/// result.
		/// </summary>
		public bool isReconnect()
		{
			if (reconnecting)
			{
				addLog(StringTable.Lookup(365), Color.Green);
				if (socket.IsAlive)
				{
					reconnecting = (AppConfig.Get(96) != 0);
				}
				return (AppConfig.Get(100) != 0);
			}
			return (AppConfig.Get(104) != 0);
		}

		public void send(string channel)
		{
			// Throws NullReferenceException if start has not yet created the socket.
			socket.Send(channel);
		}
	}
}
