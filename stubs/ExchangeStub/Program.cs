// Stand-in for the crypto exchange's REST and WebSocket API, which can't be reached here. It serves
// only the paths the bot calls, on 127.0.0.1, and computes every reply from its own state: a few
// markets with books that move once a second, balances, orders and listen keys.
// Usage: dotnet ExchangeStub.dll <port> <apiKey> <secret>
using System.Globalization;
using System.Net.WebSockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Microsoft.AspNetCore.WebUtilities;

string port = args[0], apiKey = args[1], secret = args[2];
var exchange = new Exchange();
var builder = WebApplication.CreateBuilder();
builder.Logging.ClearProviders();
var app = builder.Build();
app.Urls.Add("http://127.0.0.1:" + port);
app.UseWebSockets();

IResult Error(int status, int code, string msg) => Results.Json(new { code, msg }, statusCode: status);

// Reads the parameters from the query string and the form body alike; signed is the text that
// precedes "&signature=".
async Task<(Dictionary<string, string> values, string signed, string signature)> Read(HttpRequest request)
{
    string query = request.QueryString.HasValue ? request.QueryString.Value.Substring(1) : "";
    string body = await new StreamReader(request.Body).ReadToEndAsync();
    var values = new Dictionary<string, string>();
    foreach (var part in new[] { query, body })
        foreach (var pair in QueryHelpers.ParseQuery(part))
            values[pair.Key] = pair.Value.ToString();
    string raw = query.Contains("&signature=") ? query : body;
    int at = raw.IndexOf("&signature=", StringComparison.Ordinal);
    return (values, at < 0 ? null : raw.Substring(0, at), values.GetValueOrDefault("signature"));
}

// An error reply when the API key header is wrong, else null.
IResult KeyError(HttpRequest request) =>
    request.Headers["X-MBX-APIKEY"] == apiKey ? null : Error(401, -2015, "Invalid API-key, IP, or permissions for action.");

async Task<IResult> Signed(HttpRequest request, Func<Dictionary<string, string>, IResult> handle)
{
    var (values, signed, signature) = await Read(request);
    if (KeyError(request) is IResult keyError) return keyError;
    // The timestamp parameter is never checked here, whereas Binance rejects a signed request
    // whose timestamp is missing or outside the receive window.
    string expected = signed == null ? null
        : Convert.ToHexString(HMACSHA256.HashData(Encoding.UTF8.GetBytes(secret), Encoding.UTF8.GetBytes(signed)));
    if (expected == null || !string.Equals(expected, signature, StringComparison.OrdinalIgnoreCase)) return Error(401, -1022, "Signature for this request is not valid.");
    lock (exchange) return handle(values);
}

app.MapGet("/api/v1/ping", () => Results.Json(new { }));
app.MapGet("/api/v1/time", () => Results.Json(new { serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() }));
app.MapGet("/api/v1/exchangeInfo", () => { lock (exchange) return Results.Json(exchange.Info()); });
app.MapGet("/api/v1/ticker/allBookTickers", () => { lock (exchange) return Results.Json(exchange.BookTickers()); });
// Any limit is accepted here, whereas Binance accepts only a fixed set of values such as 5, 10,
// 20, 100 and 500.
app.MapGet("/api/v1/depth", (string symbol, int? limit) =>
{
    lock (exchange)
        return exchange.Markets.TryGetValue(symbol ?? "", out var market)
            ? Results.Json(market.Snapshot(limit ?? 100))
            : Error(400, -1121, "Invalid symbol.");
});
app.MapGet("/api/v3/account", (HttpRequest request) => Signed(request, _ => Results.Json(exchange.Account())));
app.MapGet("/api/v3/openOrders", (HttpRequest request) => Signed(request, values =>
    Results.Json(exchange.Orders.Values.Where(o => !values.ContainsKey("symbol") || o.Symbol == values["symbol"]).Select(o => o.Reply("NEW")))));
app.MapPost("/api/v3/order", (HttpRequest request) => Signed(request, values =>
{
    var (order, error) = exchange.Place(values);
    return order == null ? Error(400, error.code, error.msg) : Results.Json(order);
}));
app.MapDelete("/api/v3/order", (HttpRequest request) => Signed(request, values =>
{
    var order = exchange.Cancel(values.GetValueOrDefault("symbol"), values.GetValueOrDefault("orderId"));
    return order == null ? Error(400, -2011, "Unknown order sent.") : Results.Json(order.Reply("CANCELED"));
}));

var listenKeys = new HashSet<string>();
app.MapMethods("/api/v1/userDataStream", new[] { "POST", "PUT", "DELETE" }, async (HttpRequest request) =>
{
    var (values, _, _) = await Read(request);
    if (KeyError(request) is IResult keyError) return keyError;
    lock (listenKeys)
    {
        if (request.Method == "POST")
        {
            string created = Convert.ToHexString(RandomNumberGenerator.GetBytes(30)).ToLowerInvariant();
            listenKeys.Add(created);
            return Results.Json(new { listenKey = created });
        }
        string key = values.GetValueOrDefault("listenKey") ?? "";
        if (!listenKeys.Contains(key)) return Error(400, -1125, "This listenKey does not exist.");
        if (request.Method == "DELETE") listenKeys.Remove(key);
        return Results.Json(new { });
    }
});

// The stream: takes SUBSCRIBE messages ("btcusdt@depth20") and about once a second sends each
// subscribed book.
app.Map("/ws/{listenKey}", async (HttpContext context, string listenKey) =>
{
    bool known;
    lock (listenKeys) known = listenKeys.Contains(listenKey);
    if (!context.WebSockets.IsWebSocketRequest || !known)
    {
        context.Response.StatusCode = 400;
        return;
    }
    using var socket = await context.WebSockets.AcceptWebSocketAsync();
    var subscribed = new HashSet<string>();
    var receiving = Task.Run(async () =>
    {
        var buffer = new byte[4096];
        while (socket.State == WebSocketState.Open)
        {
            var received = await socket.ReceiveAsync(buffer, CancellationToken.None);
            if (received.MessageType == WebSocketMessageType.Close) break;
            using var message = JsonDocument.Parse(Encoding.UTF8.GetString(buffer, 0, received.Count));
            // No reply is sent to SUBSCRIBE, whereas Binance answers it with a result message
            // carrying the request id.
            if (message.RootElement.GetProperty("method").GetString() != "SUBSCRIBE") continue;
            lock (subscribed)
                foreach (var stream in message.RootElement.GetProperty("params").EnumerateArray())
                    subscribed.Add(stream.GetString().Split('@')[0].ToUpperInvariant());
        }
    });
    try
    {
        while (socket.State == WebSocketState.Open && !receiving.IsCompleted)
        {
            string[] symbols;
            lock (subscribed) symbols = subscribed.ToArray();
            foreach (string symbol in symbols)
            {
                string book;
                lock (exchange)
                {
                    if (!exchange.Markets.TryGetValue(symbol, out var market)) continue;
                    var snapshot = market.Snapshot(20);
                    // Adds a symbol field that Binance's partial book stream payload does not
                    // carry.
                    snapshot["symbol"] = symbol;
                    book = JsonSerializer.Serialize(snapshot);
                }
                await socket.SendAsync(Encoding.UTF8.GetBytes(book), WebSocketMessageType.Text, true, CancellationToken.None);
            }
            await Task.Delay(1000);
        }
    }
    catch (WebSocketException) { }
});

var mover = new Timer(_ => { lock (exchange) exchange.Move(); }, null, 1000, 1000);
app.Run();

class Market
{
    public string Symbol, Base, Quote;
    public decimal Tick, Step, MinNotional;
    public long UpdateId = 1;
    public SortedDictionary<decimal, decimal> Bids = new(Comparer<decimal>.Create((a, b) => b.CompareTo(a)));
    public SortedDictionary<decimal, decimal> Asks = new();

    public Market(string symbol, string baseAsset, string quote, decimal mid, decimal tick, decimal step, decimal size, decimal minNotional)
    {
        (Symbol, Base, Quote, Tick, Step, MinNotional) = (symbol, baseAsset, quote, tick, step, minNotional);
        for (int i = 1; i <= 20; i++)
        {
            Bids[mid - i * tick * 100] = size * i;
            Asks[mid + i * tick * 100] = size * i;
        }
    }

    public SortedDictionary<decimal, decimal> Side(string side) => side == "BUY" ? Bids : Asks;

    public Dictionary<string, object> Snapshot(int limit) => new()
    {
        ["lastUpdateId"] = UpdateId,
        ["bids"] = Bids.Take(limit).Select(Level).ToArray(),
        ["asks"] = Asks.Take(limit).Select(Level).ToArray(),
    };

    static string[] Level(KeyValuePair<decimal, decimal> level) => new[] { Exchange.Text(level.Key), Exchange.Text(level.Value) };
}

class Order
{
    public long Id, Time;
    public string Symbol, Side, Type, ClientId;
    public decimal Price, Quantity, Executed;

    public object Reply(string status) => new
    {
        symbol = Symbol, orderId = Id, clientOrderId = ClientId, transactTime = Time, time = Time,
        price = Exchange.Text(Price), origQty = Exchange.Text(Quantity), executedQty = Exchange.Text(Executed),
        status, type = Type, side = Side, timeInForce = "GTC",
    };
}

class Exchange
{
    public Dictionary<string, Market> Markets = new[]
    {
        new Market("BTCUSDT", "BTC", "USDT", 60000m, 0.01m, 0.000001m, 0.05m, 10m),
        new Market("ETHUSDT", "ETH", "USDT", 3000m, 0.01m, 0.0001m, 0.5m, 10m),
        new Market("ETHBTC", "ETH", "BTC", 0.05m, 0.000001m, 0.001m, 0.5m, 0.0001m),
    }.ToDictionary(m => m.Symbol);
    public Dictionary<string, decimal[]> Balances = new() { ["USDT"] = new[] { 100000m, 0m }, ["BTC"] = new[] { 2m, 0m }, ["ETH"] = new[] { 20m, 0m } };
    public Dictionary<long, Order> Orders = new();
    long nextId = 5000000001; // as on a busy market, past the 32-bit range
    readonly Random random = new();

    public static string Text(decimal value) => value.ToString(CultureInfo.InvariantCulture);

    static decimal Number(Dictionary<string, string> values, string name) =>
        decimal.TryParse(values.GetValueOrDefault(name), NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : 0m;

    public object Info() => new
    {
        timezone = "UTC",
        serverTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(),
        symbols = Markets.Values.Select(m => new
        {
            symbol = m.Symbol, status = "TRADING", baseAsset = m.Base, quoteAsset = m.Quote, baseAssetPrecision = 8, quotePrecision = 8,
            filters = new object[]
            {
                new { filterType = "PRICE_FILTER", minPrice = Text(m.Tick), maxPrice = "1000000", tickSize = Text(m.Tick) },
                new { filterType = "PERCENT_PRICE", multiplierUp = "5", multiplierDown = "0.2", avgPriceMins = 5 },
                new { filterType = "LOT_SIZE", minQty = Text(m.Step), maxQty = "9000", stepSize = Text(m.Step) },
                new { filterType = "MIN_NOTIONAL", minNotional = Text(m.MinNotional) },
            },
        }),
    };

    public object BookTickers() => Markets.Values.Select(m => new
    {
        symbol = m.Symbol,
        bidPrice = Text(m.Bids.First().Key), bidQty = Text(m.Bids.First().Value),
        askPrice = Text(m.Asks.First().Key), askQty = Text(m.Asks.First().Value),
    });

    public object Account() => new
    {
        makerCommission = 10, takerCommission = 10, canTrade = true,
        balances = Balances.Select(b => new { asset = b.Key, free = Text(b.Value[0]), locked = Text(b.Value[1]) }),
    };

    // The user's own resting quantity at a price; the book's other liquidity is what lies above it.
    decimal Own(Market market, string side, decimal price) =>
        Orders.Values.Where(o => o.Symbol == market.Symbol && o.Side == side && o.Price == price).Sum(o => o.Quantity);

    public (object order, (int code, string msg) error) Place(Dictionary<string, string> values)
    {
        if (!Markets.TryGetValue(values.GetValueOrDefault("symbol") ?? "", out var market)) return (null, (-1121, "Invalid symbol."));
        string side = values.GetValueOrDefault("side"), type = values.GetValueOrDefault("type");
        decimal quantity = Number(values, "quantity"), price = Number(values, "price");
        if (side != "BUY" && side != "SELL") return (null, (-1102, "Mandatory parameter 'side' was not sent or was invalid."));
        if (quantity <= 0 || (type == "LIMIT" && price <= 0)) return (null, (-1013, "Invalid quantity or price."));
        var order = new Order { Id = nextId++, Time = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), Symbol = market.Symbol, Side = side, Type = type,
            ClientId = values.GetValueOrDefault("newClientOrderId") ?? "stub" + nextId, Price = price, Quantity = quantity };
        var quote = Balances[market.Quote];
        var baseAsset = Balances[market.Base];
        // A LIMIT order always rests at its price, even across the other side, whereas on Binance
        // a crossing limit order trades at once.
        if (type == "LIMIT")
        {
            var (asset, amount) = side == "BUY" ? (quote, quantity * price) : (baseAsset, quantity);
            if (asset[0] < amount) return (null, (-2010, "Account has insufficient balance for requested action."));
            asset[0] -= amount;
            asset[1] += amount;
            var book = market.Side(side);
            book[price] = book.GetValueOrDefault(price) + quantity;
            Orders[order.Id] = order;
            return (order.Reply("NEW"), default);
        }
        if (type != "MARKET") return (null, (-1116, "Invalid orderType."));
        var against = market.Side(side == "BUY" ? "SELL" : "BUY");
        string ownSide = side == "BUY" ? "SELL" : "BUY";
        decimal cost = 0m;
        foreach (var level in against.ToList())
        {
            decimal take = Math.Min(quantity - order.Executed, level.Value - Own(market, ownSide, level.Key));
            if (take <= 0) continue;
            if (side == "BUY" ? quote[0] < cost + take * level.Key : baseAsset[0] < order.Executed + take) break;
            against[level.Key] = level.Value - take;
            if (against[level.Key] == 0) against.Remove(level.Key);
            order.Executed += take;
            cost += take * level.Key;
        }
        if (order.Executed == 0) return (null, (-2010, "Account has insufficient balance for requested action."));
        // No commission is taken from a fill, though Account reports one; Binance deducts the fee
        // from the received asset.
        quote[0] += side == "BUY" ? -cost : cost;
        baseAsset[0] += side == "BUY" ? order.Executed : -order.Executed;
        market.UpdateId++;
        order.Price = cost / order.Executed;
        return (order.Reply(order.Executed == quantity ? "FILLED" : "PARTIALLY_FILLED"), default);
    }

    public Order Cancel(string symbol, string id)
    {
        if (!long.TryParse(id, out long orderId) || !Orders.TryGetValue(orderId, out var order) || order.Symbol != symbol) return null;
        Orders.Remove(orderId);
        var market = Markets[symbol];
        var (asset, amount) = order.Side == "BUY" ? (Balances[market.Quote], order.Quantity * order.Price) : (Balances[market.Base], order.Quantity);
        asset[0] += amount;
        asset[1] -= amount;
        var book = market.Side(order.Side);
        book[order.Price] -= order.Quantity;
        if (book[order.Price] <= 0) book.Remove(order.Price);
        return order;
    }

    // Once a second each book changes the quantity of one level a side, above the user's own orders.
    public void Move()
    {
        foreach (var market in Markets.Values)
        {
            foreach (var side in new[] { "BUY", "SELL" })
            {
                var book = market.Side(side);
                if (book.Count == 0) continue;
                decimal price = book.Keys.ElementAt(random.Next(Math.Min(book.Count, 10)));
                book[price] = Own(market, side, price) + market.Step * random.Next(1, 100000);
            }
            market.UpdateId++;
        }
    }
}
