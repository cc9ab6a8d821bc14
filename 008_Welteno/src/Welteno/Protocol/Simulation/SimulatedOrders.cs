namespace Welteno.Protocol.Simulation;

using System.Globalization;
using System.Text.Json;
using Google.Protobuf;
using Welteno.Protocol;
using Renlarex;

// An order desk behind the order plant and the PnL plant.
// This is the simulator's behaviour with none of its
// transport: the WebSocket simulator and in-process tests
// serve one.
// Every entry point takes the gate before it touches
// state. Positions track the net, the average price and
// the P&L since the session began, marked against the
// last traded price; fills are taken at the last price,
// or from the best bid and offer and the depth when
// realistic, where resting orders join the queue at their
// level. One account is traded.
public sealed class SimulatedOrders
{
    public string Account { get; set; } = AccountId;

    public const string AccountId = "SIM-ACCOUNT";
    public const string Fcm = "SIM";
    public const string Ib = "SIM";
    public const string Route = "simulator";

    // The balance an account starts at, the way a paper account does.
    public const double StartingBalance = 50000;

    // The exchanges a trade route is listed for.
    public static readonly string[] Exchanges = ["CME", "CBOT", "NYMEX", "COMEX"];

    static readonly JsonSerializerOptions StateJson = new() { IncludeFields = true };

    readonly object _gate = new();
    readonly Dictionary<string, Order> _orders = [];
    readonly Dictionary<string, Position> _positions = [];
    readonly Dictionary<string, double> _last = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, string> _exchanges = new(StringComparer.OrdinalIgnoreCase);
    readonly HashSet<SimulatedTransport> _orderClients = [];
    readonly HashSet<SimulatedTransport> _pnlClients = [];
    readonly Dictionary<string, long> _marketMicros = [];
    readonly List<FillRecord> _fills = [];
    readonly Dictionary<string, SortedDictionary<double, long>> _bids = new(StringComparer.OrdinalIgnoreCase), _asks = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, (double Bid, double Ask)> _bbo = new(StringComparer.OrdinalIgnoreCase);

    readonly HashSet<string> _deep = new(StringComparer.OrdinalIgnoreCase); // symbols whose full depth has been seen

    // Fee per contract of a symbol, charged at each fill.
    public Func<string, double> FeeOf { get; set; } = _ => 0;

    // Dollars per point of price.
    public Func<string, double> PointValueOf { get; set; } = _ => 20;

    // Tick size per symbol; stops and bracket legs are set in ticks.
    public Func<string, double> TickSizeOf { get; set; } = _ => 0.25;

    // Fills walk the book and limits wait in the queue, rather than
    // filling at the last price.
    public bool Realistic { get; set; }

    // The day's P&L is reported net of the day's fees.
    public bool PnlNetOfFees { get; set; }

    // Risk details are answered for the account.
    public bool SendsRisk { get; set; }

    public event Action? StateChanged;    // the visible state changed — a desk or a host refreshes its view

    public string? RejectWith { get; set; }    // refuse every order with this text while set
    public bool IgnoreNewOrders { get; set; }
    public bool IgnoreHistoryDates { get; set; }       // leaves a date list request unanswered
    public bool IgnoreFillHistory { get; set; }        // leaves a fill history request unanswered
    public bool NoAccounts { get; set; }               // answers a list without any account

    // Lots that don't add up to the net are replaced by one lot
    // at the average price.
    static void EnsureLots(Position p)
    {
        // The lots are rebuilt only when their total differs from |Net|. A flat position is left
        // alone.
        if (p.Net != 0 && p.Lots.Sum(l => l.Quantity) != Math.Abs(p.Net))
            p.Lots = [new Lot { Quantity = Math.Abs(p.Net), Price = p.Avg }];
    }

    // The position in a symbol, or zero.
    public long NetOf(string symbol)
    {
        lock (_gate) return _positions.GetValueOrDefault(symbol)?.Net ?? 0;
    }

    // Orders awaiting a fill or a trigger.
    public int WorkingCount { get { lock (_gate) return _orders.Count; } }

    // Drops every order plant connection, as a router hanging up would.
    public void DropOrderPlant()
    {
        SimulatedTransport[] clients;
        // The clients are copied under the lock and dropped outside it, so a Drop that reaches
        // back into the desk cannot deadlock on the gate.
        lock (_gate) clients = [.. _orderClients];
        foreach (var client in clients) client.Drop();
    }

    // The price a working order triggers or rests at, by its
    // place in the working order list — so a test can read
    // back what the third stop is set at without hard-coding
    // basket numbers.
    public double LevelOf(int index)
    {
        lock (_gate)
        {
            // The index follows the order in which the dictionary enumerates, which is insertion
            // order only as long as nothing has been removed.
            var order = _orders.Values.ElementAtOrDefault(index);
            // Price wins over Trigger, so a stop-limit reports its limit price, not its trigger.
            return order == null ? 0 : order.Price != 0 ? order.Price : order.Trigger;
        }
    }

    // The quantity a working order trades, by its place in the list.
    public long QuantityOf(int index)
    {
        lock (_gate) return _orders.Values.ElementAtOrDefault(index)?.Quantity ?? 0;
    }
    // The desk as JSON that Import reads back whole: a simulator
    // restart finds the accounts as they were left.
    public string Export()
    {
        lock (_gate) return JsonSerializer.Serialize(
            new SavedState
            {
                Positions = _positions,
                Orders = [.. _orders.Values],
                Fills = _fills,
                NextBasket = _nextBasket,
                Session = _session
            }, StateJson);
    }

    // Restores Export's output, wholly: the fills the account has shown
    // are history either side of a restart, and the basket ids stay fresh.
    public void Import(string json)
    {
        var state = JsonSerializer.Deserialize<SavedState>(json, StateJson);
        if (state == null) return;

        lock (_gate)
        {
            _positions.Clear();
            // Imported positions replace the current ones wholesale. The depth and last prices are
            // kept.
            foreach (var (symbol, position) in state.Positions) _positions[symbol] = position;
            _orders.Clear();
            foreach (var order in state.Orders) _orders[order.Basket] = order;
            _fills.Clear();
            _fills.AddRange(state.Fills);
            // Restoring the counter keeps later basket and fill ids from colliding with the
            // restored ones.
            _nextBasket = state.NextBasket;
            _session = state.Session;
        }
    }

    // Adds a fill dated in the past, for history requests to find.
    public void AddPastFill(string symbol, bool buy, long quantity, double price, DateTimeOffset at)
    {
        lock (_gate)
        {
            // Past fills draw from the shared counter, so their PAST and PF ids stay unique
            // alongside SIM and F ids.
            var number = Interlocked.Increment(ref _nextBasket);
            _fills.Add(new FillRecord
            {
                Basket = $"PAST{number}",
                Symbol = symbol,
                Id = $"PF{number}",
                Buy = buy,
                Quantity = quantity,
                Price = price,
                At = UnixMicros.From(at)
            });
        }
    }

    long _nextBasket;
    string? _session;             // the session the day figures belong to

    // A new session clears the day figures of every position;
    // positions and orders stand.
    public void RollSession(string session)
    {
        lock (_gate)
        {
            // Rolling to the same session again does nothing.
            if (_session == session) return;
            var started = _session == null;
            _session = session;
            // The first session only records its name: there are no earlier day figures to clear.
            if (started) return;  // the first roll is opening on a host, before any trading

            foreach (var position in _positions.Values)
            {
                position.DayClosed = 0;
                position.DayFees = 0;
                position.Buys = position.Sells = 0;
            }

            foreach (var symbol in _positions.Keys) PushPnl(symbol, false);
            PushAccount();
        }
        StateChanged?.Invoke();
    }

    // Forgets the orders, the positions and the fills. The orders still
    // standing are cancelled, so a client watching them sees them go, and
    // the positions are reported cleared. Configuration carries on.
    public void Reset()
    {
        lock (_gate)
        {
            // Cancelling each order first sends a completion to watching clients before the
            // positions are dropped.
            foreach (var order in _orders.Values.ToList()) Cancel(order);
            var symbols = _positions.Keys.ToList();
            _positions.Clear();
            _fills.Clear();
            foreach (var symbol in symbols) PushPnl(symbol, false);
            PushAccount();
        }
        StateChanged?.Invoke();
    }

    // Forgets the last traded prices, the best bid and offer and the depth.
    public void ForgetMarket()
    {
        lock (_gate)
        {
            _last.Clear();
            _bbo.Clear();
            _bids.Clear();
            _asks.Clear();
            _deep.Clear();
        }
    }

    // Forgets a symbol's depth.
    public void ClearDepth(string symbol)
    {
        lock (_gate) { _bids.Remove(symbol); _asks.Remove(symbol); _deep.Remove(symbol); }
    }


    // The best bid and offer. Until full depth has been seen for a
    // symbol, each side of its book is just this level.
    public void OnBbo(string symbol, double? bid, double? ask, long bidSize, long askSize)
    {
        lock (_gate)
        {
            var have = _bbo.GetValueOrDefault(symbol);
            _bbo[symbol] = (bid ?? have.Bid, ask ?? have.Ask);
            var book = _deep.Contains(symbol);
            // Without full depth, each side is just its top level: the stale level is dropped
            // before the new top is set.
            if (bid != null) { if (!book) _bids.Remove(symbol); SetDepth(symbol, true, bid.Value, bidSize); }
            if (ask != null) { if (!book) _asks.Remove(symbol); SetDepth(symbol, false, ask.Value, askSize); }
            // In realistic mode a book change can fill a resting order on its own. A size of 0
            // means no trade happened at the level.
            if (Realistic && _last.TryGetValue(symbol, out var last)) Match(symbol, last, 0);
        }
    }
    // One level of the full depth feed.
    public void OnDepth(string symbol, bool bid, double price, long size)
    {
        lock (_gate) { _deep.Add(symbol); SetDepth(symbol, bid, price, size); }
    }

    void SetDepth(string symbol, bool bid, double price, long size)
    {
        var side = bid ? _bids : _asks;
        if (!side.TryGetValue(symbol, out var levels)) side[symbol] = levels = [];
        if (size <= 0) levels.Remove(price);
        else levels[price] = size;

        // The queue ahead of an order can't be larger than what
        // rests at its level, so only a shrink changes where it stands.
        foreach (var order in _orders.Values)
            if (order.Symbol == symbol && order.Buy == bid
                && order.Type == WeltenoOrderNotification.Types.PriceType.Limit
                && order.Price == price && order.Queue > size)
                order.Queue = size;
    }

    long DepthAt(string symbol, bool bid, double price) =>
        (bid ? _bids : _asks).TryGetValue(symbol, out var levels)
            ? levels.GetValueOrDefault(price) : 0;

    // What a sweep of `quantity` contracts pays, level by level
    // from the best, with what is left at the deepest price shown.
    double Sweep(string symbol, bool buy, long quantity, double fallback)
    {
        if (!(buy ? _asks : _bids).TryGetValue(symbol, out var levels)
            || levels.Count == 0)
        {
            var bbo = _bbo.GetValueOrDefault(symbol);
            // With no depth for the side, the fill takes the best price for that side, or the
            // fallback when that side has never been quoted.
            return (buy ? bbo.Ask : bbo.Bid) > 0 ? buy ? bbo.Ask : bbo.Bid : fallback;
        }

        var left = quantity;
        double cost = 0, worst = fallback;
        var bb = _bbo.GetValueOrDefault(symbol);
        _last.TryGetValue(symbol, out var last);

        // Levels better than the best offer (or bid), or the last price
        // where there is none, are stale and skipped.
        var offer = buy ? bb.Ask > 0 ? bb.Ask : last : bb.Bid > 0 ? bb.Bid : last;
        // The buy side walks the asks from the lowest price upward, and the sell side walks the
        // bids from the highest price down, since a SortedDictionary enumerates ascending.
        foreach (var (price, size) in buy ? levels : levels.Reverse())
        {
            // For a buy, an ask below the best offer is left over from an earlier book; the
            // comparison skips it instead of filling at a price no longer quoted.
            if (offer > 0 && (buy ? price < offer : price > offer)) continue;
            worst = price;
            var take = Math.Min(left, size);
            cost += take * price;
            left -= take;
            if (left == 0) break;
        }
        // Fills past the shown depth are priced at the deepest level taken, so the average is an
        // estimate. With asks 100x2 and 101x1, a buy of 5 costs 200+101 then 2×101 more: 503/5 =
        // 100.6. If every level was skipped as stale, worst is still the fallback price.
        return (cost + left * worst) / quantity;
    }

    public void OnTrade(string symbol, double price, long size = 1, long timeMicros = 0)
    {
        lock (_gate)
        {
            if (timeMicros > 0) _marketMicros[symbol] = timeMicros;
            _last[symbol] = price;
            Match(symbol, price, size);
            var now = Environment.TickCount64;
            // P&L pushes on trades are limited to one a second across all symbols. A fill still
            // pushes right away through Fill.
            if (now - _lastPnlPush >= 1000)
            {
                _lastPnlPush = now;
                PushPnl(symbol, false);
            }
        }
    }

    long _lastPnlPush;

    // Routes a connection into the plant it connected to.
    internal void Connected(SimulatedTransport t, RequestLogin.Types.SysInfraType plant)
    {
        lock (_gate)
        {
            if (plant == RequestLogin.Types.SysInfraType.OrderPlant) _orderClients.Add(t);
            else if (plant == RequestLogin.Types.SysInfraType.PnlPlant) _pnlClients.Add(t);
        }
    }

    // Answers one request; false leaves the message to the caller.
    internal bool Handle(SimulatedTransport t, IMessage message)
    {
        lock (_gate) switch (message)
        {
            case RequestLoginInfo r:
                t.Push(new ResponseLoginInfo
                {
                    TemplateId = 301,
                    FcmId = Fcm, IbId = Ib, UserType = ResponseLoginInfo.Types.UserType.Trader,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestAccountList r:
                var account = new ResponseAccountList
                {
                    TemplateId = 303,
                    FcmId = Fcm, IbId = Ib, AccountId = Account, AccountName = "Compte simulé",
                    UserMsg = { r.UserMsg }, RqHandlerRpCode = { "0" }
                };
                // The closing response is always sent, so a client waiting for the end of the list
                // completes even when no account is given.
                if (!NoAccounts) t.Push(account);
                t.Push(new ResponseAccountList
                {
                    TemplateId = 303,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;
            case RequestAccountRmsInfo rr:
                // Without risk data only the end of the answer is sent.
                if (!SendsRisk)
                {
                    t.Push(new ResponseAccountRmsInfo
                    {
                        TemplateId = 305,
                        UserMsg = { rr.UserMsg },
                        RpCode = { "0" }
                    });
                    return true;
                }
                t.Push(new ResponseAccountRmsInfo
                {
                    TemplateId = 305,
                    FcmId = Fcm, IbId = Ib, AccountId = Account, Currency = "USD", Status = "active",
                    AutoLiquidate = ResponseAccountRmsInfo.Types.AutoLiquidateFlag.Enabled,
                    AutoLiquidateThreshold = 2500, LossLimit = 1000, MinAccountBalance = 47500,
                    MaxOrderQuantity = 10,
                    UserMsg = { rr.UserMsg },
                    RqHandlerRpCode = { "0" }
                });
                t.Push(new ResponseAccountRmsInfo
                {
                    TemplateId = 305,
                    UserMsg = { rr.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestAccountRmsUpdates rr:
                t.Push(new ResponseAccountRmsUpdates
                {
                    TemplateId = 3509,
                    UserMsg = { rr.UserMsg },
                    RpCode = { "0" }
                });
                if (SendsRisk)
                    t.Push(new AccountRmsUpdates
                    {
                        TemplateId = 356,
                        FcmId = Fcm, IbId = Ib, AccountId = Account, UpdateBits = 1,
                        AutoLiqThresholdCurrentValue = 48000.0.ToString(CultureInfo.InvariantCulture),
                        AutoLiqPeakAccountBalance = 50500.0.ToString(CultureInfo.InvariantCulture)
                    });
                return true;
            case RequestTradeRoutes r:
                foreach (var exchange in Exchanges)
                    t.Push(new ResponseTradeRoutes
                    {
                        TemplateId = 311,
                        FcmId = Fcm, IbId = Ib,
                        Exchange = exchange,
                        TradeRoute = Route,
                        Status = "UP",
                        IsDefault = true,
                        UserMsg = { r.UserMsg },
                        RqHandlerRpCode = { "0" }
                    });
                t.Push(new ResponseTradeRoutes
                {
                    TemplateId = 311,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestSubscribeForOrderUpdates r:
                t.Push(new ResponseSubscribeForOrderUpdates
                {
                    TemplateId = 309,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            // Bracket updates — the simulated desk reports bracket legs
            // through the order notifications, so the subscription just
            // confirms.
            case RequestSubscribeToBracketUpdates r:
                t.Push(new ResponseSubscribeToBracketUpdates
                {
                    TemplateId = 337,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestShowOrders r:
                foreach (var resting in _orders.Values)
                    t.Push(Notification(resting, WeltenoOrderNotification.Types.NotifyType.Open, "open", snapshot: true));
                t.Push(new ResponseShowOrders
                {
                    TemplateId = 321,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestShowFillHistory r:
                if (IgnoreFillHistory) return true;
                // With the ssboe format, or any start index up to 99991231, every fill is
                // returned. A larger start index returns none, and the closing response is still
                // sent.
                foreach (var fill in r.IndexFormat == "ssboe" || r.StartIndex <= 99991231 ? _fills : new List<FillRecord>())
                    t.Push(new ResponseShowFillHistory
                    {
                        TemplateId = 3513,
                        FcmId = Fcm, IbId = Ib, AccountId = Account,
                        BasketId = fill.Basket,
                        Symbol = fill.Symbol,
                        Exchange = "CME",
                        FillId = fill.Id,
                        FillPrice = fill.Price,
                        FillSize = (ulong)fill.Quantity,
                        TransactionType = fill.Buy ? "BUY" : "SELL",
                        Ssboe = (int)(fill.At / 1_000_000),
                        Usecs = (int)(fill.At % 1_000_000),
                        UserMsg = { r.UserMsg },
                        RqHandlerRpCode = { "0" }
                    });
                t.Push(new ResponseShowFillHistory
                {
                    TemplateId = 3513,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestShowOrderHistoryDates r:
                if (IgnoreHistoryDates) return true;
                var dated = new ResponseShowOrderHistoryDates
                {
                    TemplateId = 319,
                    UserMsg = { r.UserMsg }
                };
                // The days the account has history for — every day
                // a fill falls on, and always today.
                foreach (var date in _fills.Select(f => DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeMilliseconds(f.At / 1000).UtcDateTime))
                             .Append(DateOnly.FromDateTime(DateTime.UtcNow)).Distinct().Order())
                    dated.Date.Add(date.ToString("yyyyMMdd", CultureInfo.InvariantCulture));
                dated.RpCode.Add("0");
                t.Push(dated);
                return true;

            case RequestShowOrderHistorySummary r:
                // One notification per fill of the day asked for.
                foreach (var fill in _fills)
                {
                    var at = DateTimeOffset.FromUnixTimeMilliseconds(fill.At / 1000);
                    if (DateOnly.FromDateTime(at.UtcDateTime).ToString("yyyyMMdd", CultureInfo.InvariantCulture) != r.Date) continue;
                    t.Push(new ExchangeOrderNotification
                    {
                        TemplateId = 352,
                        NotifyType = ExchangeOrderNotification.Types.NotifyType.Fill,
                        IsSnapshot = true,
                        AccountId = Account, FcmId = Fcm, IbId = Ib,
                        BasketId = fill.Basket,
                        Symbol = fill.Symbol, Exchange = "CME",
                        FillPrice = fill.Price,
                        FillSize64 = (ulong)fill.Quantity,
                        AvgFillPrice = fill.Price,
                        TransactionType = fill.Buy
                            ? ExchangeOrderNotification.Types.TransactionType.Buy
                            : ExchangeOrderNotification.Types.TransactionType.Sell,
                        TotalFillSize64 = (ulong)fill.Quantity,
                        Status = "complete",
                        FillId = fill.Id,
                        Ssboe = (int)(fill.At / 1_000_000),
                        Usecs = (int)(fill.At % 1_000_000),
                        FillDate = at.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                        FillTime = at.ToString("HH:mm:ss", CultureInfo.InvariantCulture)
                    });
                }
                t.Push(new ResponseShowOrderHistorySummary
                {
                    TemplateId = 325,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestLinkOrders r:
                // One-cancels-other: acknowledge the link and keep
                // the cross references, so the pair cancels as one
                // pair afterwards.
                t.Push(new ResponseLinkOrders
                {
                    TemplateId = 345,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                // The link is kept only when exactly two baskets are given and both are still
                // working. Otherwise the acknowledgement is sent anyway.
                if (r.BasketId.Count == 2
                    && _orders.TryGetValue(r.BasketId[0], out var first)
                    && _orders.TryGetValue(r.BasketId[1], out var second))
                {
                    first.Oco = second.Basket;
                    second.Oco = first.Basket;
                }
                return true;

            case RequestPnLPositionUpdates r:
                t.Push(new ResponsePnLPositionUpdates
                {
                    TemplateId = 401,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestPnLPositionSnapshot r:
                foreach (var symbol in _positions.Keys) t.Push(Instrument(symbol, snapshot: true));
                t.Push(AccountPnl(snapshot: true));
                t.Push(new ResponsePnLPositionSnapshot
                {
                    TemplateId = 403,
                    UserMsg = { r.UserMsg },
                    RpCode = { "0" }
                });
                return true;

            case RequestNewOrder r:
                Interlocked.Increment(ref OrdersReceived);
                if (IgnoreNewOrders) return true;
                var response = new ResponseNewOrder
                {
                    TemplateId = 313,
                    UserMsg = { r.UserMsg },
                };
                var refused = RejectWith;
                if (refused != null)
                {
                    Refuse(response.RpCode, refused);
                    t.Push(response);
                    return true;
                }
                var entry = new Order
                {
                    Basket = NewBasket(),
                    Symbol = r.Symbol,
                    Exchange = r.Exchange,
                    Buy = r.TransactionType == RequestNewOrder.Types.TransactionType.Buy,
                    Type = (WeltenoOrderNotification.Types.PriceType)r.PriceType,
                    Quantity = (long)r.Quantity64,
                    // Zero rides unset, so a market order carries neither.
                    Price = r.Price,
                    Trigger = r.TriggerPrice,
                    TrailBy = r.TrailingStop ? r.TrailByTicks : 0
                };
                response.RpCode.Add("0");
                response.BasketId = entry.Basket;
                t.Push(response);
                Accept(entry);
                return true;

            // An entry that leaves a stop and a target behind once it
            // fills, with their break-even and trailing moves.
            case RequestBracketOrder r:
                Interlocked.Increment(ref OrdersReceived);
                if (IgnoreNewOrders) return true;
                var bracket = new ResponseBracketOrder
                {
                    TemplateId = 331,
                    UserMsg = { r.UserMsg },
                };
                var refuseBracket = RejectWith;
                if (refuseBracket != null)
                {
                    Refuse(bracket.RpCode, refuseBracket);
                    t.Push(bracket);
                    return true;
                }
                var placed = new Order
                {
                    Basket = NewBasket(),
                    Symbol = r.Symbol,
                    Exchange = r.Exchange,
                    Buy = r.TransactionType == RequestBracketOrder.Types.TransactionType.Buy,
                    Type = (WeltenoOrderNotification.Types.PriceType)r.PriceType,
                    Quantity = (long)r.Quantity64,
                    Price = r.Price,
                    Trigger = r.TriggerPrice,
                    StopTicks = r.StopTicks.Count > 0 ? r.StopTicks[0] : 0,
                    TargetTicks = r.TargetTicks.Count > 0 ? r.TargetTicks[0] : 0,
                    TrailTrigger = r.TrailingStopTriggerTicks,
                    BreakEvenTrigger = r.BreakEvenTriggerTicks,
                    BreakEvenOffset = r.BreakEvenTicks
                };
                bracket.RpCode.Add("0");
                bracket.BasketId = placed.Basket;
                t.Push(bracket);
                Accept(placed);
                return true;

            // Changes what the request carries of a working order.
            case RequestModifyOrder r:
                var mod = new ResponseModifyOrder
                {
                    TemplateId = 315,
                    UserMsg = { r.UserMsg },
                };
                if (!_orders.TryGetValue(r.BasketId, out var changed))
                {
                    Refuse(mod.RpCode, "order not found");
                    t.Push(mod);
                    return true;
                }
                mod.RpCode.Add("0");
                t.Push(mod);
                // Taking a price changes its queue: a fresh level rests
                // at the depth already resting there, and the same price
                // again is a change of size, which keeps the queue.
                if (r.HasPrice && r.Price != changed.Price) changed.Queue = DepthAt(changed.Symbol, changed.Buy, r.Price);
                if (r.HasPrice) changed.Price = r.Price;
                if (r.HasTriggerPrice) changed.Trigger = r.TriggerPrice;
                if (r.HasQuantity64) changed.Quantity = (long)r.Quantity64;

                // Only a top-level order has its trail set from the request. A bracket leg keeps
                // its own trailing terms.
                if (changed.Parent == null)
                    changed.TrailBy = r.TrailingStop ? r.TrailByTicks : 0;
                PushOrder(Notification(changed, WeltenoOrderNotification.Types.NotifyType.Modified, "open"));

                // A price that already sits across the market
                // takes the order at once.
                if (_last.TryGetValue(changed.Symbol, out var last)) Match(changed.Symbol, last, 0);
                return true;

            case RequestUpdateStopBracketLevel r:
                var stopMove = new ResponseUpdateStopBracketLevel
                {
                    TemplateId = 335,
                    UserMsg = { r.UserMsg },
                };
                if (!_orders.TryGetValue(r.BasketId, out var stopLeg))
                {
                    Refuse(stopMove.RpCode, "order not found");
                    t.Push(stopMove);
                    return true;
                }
                stopMove.RpCode.Add("0");
                t.Push(stopMove);
                // The ack was already sent, so a refusal comes as a later modification-failed
                // notification. Only a move whose level equals the current ticks is applied.
                if (RefusedBracketMove(t, stopLeg, r.Level, stopLeg.StopTicks)) return true;
                // Negative tick counts are clamped to zero.
                stopLeg.StopTicks = Math.Max(0, r.StopTicks);
                if (stopLeg.Parent != null && stopLeg.Type == WeltenoOrderNotification.Types.PriceType.StopMarket)
                {
                    stopLeg.Trigger = stopLeg.Entry + (stopLeg.Buy ? 1 : -1) * stopLeg.StopTicks * TickSizeOf(stopLeg.Symbol);
                    PushOrder(Notification(stopLeg, WeltenoOrderNotification.Types.NotifyType.Modified, "trigger pending"));
                }
                return true;

            case RequestUpdateTargetBracketLevel r:
                var targetMove = new ResponseUpdateTargetBracketLevel
                {
                    TemplateId = 333,
                    UserMsg = { r.UserMsg },
                };
                if (!_orders.TryGetValue(r.BasketId, out var targetLeg))
                {
                    Refuse(targetMove.RpCode, "order not found");
                    t.Push(targetMove);
                    return true;
                }
                targetMove.RpCode.Add("0");
                t.Push(targetMove);
                if (RefusedBracketMove(t, targetLeg, r.Level, targetLeg.TargetTicks)) return true;
                targetLeg.TargetTicks = Math.Max(0, r.TargetTicks);
                return true;

            case RequestCancelOrder r:
                var cancel = new ResponseCancelOrder
                {
                    TemplateId = 317,
                    UserMsg = { r.UserMsg },
                };
                if (!_orders.TryGetValue(r.BasketId, out var victim))
                {
                    Refuse(cancel.RpCode, "order not found");
                    t.Push(cancel);
                    return true;
                }
                cancel.RpCode.Add("0");
                t.Push(cancel);
                Cancel(victim);
                return true;

            case RequestCancelAllOrders r:
                var all = new ResponseCancelAllOrders
                {
                    TemplateId = 347,
                    UserMsg = { r.UserMsg },
                };
                all.RpCode.Add("0");
                t.Push(all);
                foreach (var open in _orders.Values.ToList()) Cancel(open);
                return true;

            // Exit a position: cancel its working orders, then
            // send one order for the net.
            case RequestExitPosition r:
                var exit = new ResponseExitPosition
                {
                    TemplateId = 3505,
                    UserMsg = { r.UserMsg }
                };
                // An exit is refused only when the symbol was first seen on a different exchange.
                // A symbol never seen passes.
                if (_exchanges.TryGetValue(r.Symbol, out var known)
                    && !string.Equals(known, r.Exchange, StringComparison.OrdinalIgnoreCase))
                {
                    Refuse(exit.RpCode, $"{r.Symbol} is not listed on {r.Exchange}");
                    t.Push(exit);
                    return true;
                }
                exit.RpCode.Add("0");
                t.Push(exit);
                foreach (var standing in _orders.Values.Where(x => x.Symbol == r.Symbol).ToList())
                    Cancel(standing);
                var position = _positions.GetValueOrDefault(r.Symbol);
                if (position is { Net: not 0 })
                    Accept(new Order()
                    {
                        Basket = NewBasket(), Symbol = r.Symbol, Exchange = r.Exchange,
                        Buy = position.Net < 0, Type = WeltenoOrderNotification.Types.PriceType.Market,
                        Quantity = Math.Abs(position.Net)
                    });
                return true;
            default:
                return false;
        }
    }


    /// <summary>
    /// A refusal carries code "7" followed by the reason text, in place of the "0" an accepted
    /// request carries.
    /// </summary>
    static void Refuse(Google.Protobuf.Collections.RepeatedField<string> code, string text) { code.Add("7"); code.Add(text); }

    string NewBasket() => "SIM" + Interlocked.Increment(ref _nextBasket);

    void Accept(Order o)
    {
        _orders[o.Basket] = o;
        if (o.Exchange.Length > 0) _exchanges.TryAdd(o.Symbol, o.Exchange);
        // At the level, behind whatever rests there already.
        if (o.Type == WeltenoOrderNotification.Types.PriceType.Limit) o.Queue = DepthAt(o.Symbol, o.Buy, o.Price);

        var pending = o.Type is WeltenoOrderNotification.Types.PriceType.StopMarket
            or WeltenoOrderNotification.Types.PriceType.StopLimit;
        PushOrder(Notification(o, pending ? WeltenoOrderNotification.Types.NotifyType.TriggerPending : WeltenoOrderNotification.Types.NotifyType.Open,
            pending ? "trigger pending" : "open"));
        StateChanged?.Invoke();

        // An order that crosses the last price fills at once. Without
        // a last price, a realistic desk matches it against the book.
        if (_last.TryGetValue(o.Symbol, out var mark)) Match(o.Symbol, mark, 0);
        else if (Realistic && _bbo.ContainsKey(o.Symbol)) Match(o.Symbol, 0, 0);
    }

    void Cancel(Order o)
    {
        _orders.Remove(o.Basket);
        PushOrder(Notification(o, WeltenoOrderNotification.Types.NotifyType.Complete, "complete", reason: "cancel"));
        StateChanged?.Invoke();
    }

    void Match(string symbol, double price, long size)
    {
        // A copy of the list is taken because Fill and Cancel remove entries from _orders during
        // the pass.
        foreach (var order in _orders.Values.Where(x => x.Symbol == symbol).ToList())
        {
            // A fill earlier in this pass may have cancelled its partner.
            if (!_orders.ContainsKey(order.Basket)) continue;
            // The trail is moved before matching, so a stop is tested against the level this same
            // price has just moved it to.
            Follow(order, price);

            if (Realistic) MatchRealistic(order, price, size);
            else
            {
                var fires = order.Type switch
                {
                    WeltenoOrderNotification.Types.PriceType.Limit => order.Buy ? price <= order.Price : price >= order.Price,
                    WeltenoOrderNotification.Types.PriceType.Market => true,
                    _ => order.Buy ? price >= order.Trigger : price <= order.Trigger
                };
                // A limit fills at its own price even when the trade went through it. A stop or a
                // market order fills at the trade price.
                if (fires) Fill(order, order.Type == WeltenoOrderNotification.Types.PriceType.Limit ? order.Price : price);
            }
        }
    }

    // Realistic matching: depth walks, queued fills and triggered
    // stops, all from the depth the feed carries.
    void MatchRealistic(Order o, double price, long size)
    {
        var bbo = _bbo.GetValueOrDefault(o.Symbol);
        switch (o.Type)
        {
            case WeltenoOrderNotification.Types.PriceType.Limit:
                // A limit crossed by the book is gone already.
                if (o.Buy ? bbo.Ask > 0 && bbo.Ask <= o.Price : bbo.Bid > 0 && bbo.Bid >= o.Price)
                { Fill(o, o.Buy ? bbo.Ask : bbo.Bid); return; }
                // A trade through the price fills it; a trade at the price
                // eats the queue ahead of it first.
                if (size > 0 && (o.Buy ? price < o.Price : price > o.Price))
                { Fill(o, o.Price); return; }
                if (size > 0 && price == o.Price)
                {
                    // Queue may go negative here. The part below zero counts against the order's
                    // own quantity.
                    o.Queue -= size;
                    // The order fills once the trades at its level have used up the queue ahead of
                    // it and its own quantity. With Queue 10 and Quantity 2, trades of 12 at the
                    // price bring it to -2 and fill it.
                    if (o.Queue + o.Quantity <= 0) Fill(o, o.Price);
                }
                return;
            case WeltenoOrderNotification.Types.PriceType.Market:
                // A market order sweeps the book as soon as there is a price.
                if (price > 0 || (o.Buy ? bbo.Ask : bbo.Bid) != 0
                    || (o.Buy ? _asks : _bids).TryGetValue(o.Symbol, out var side) && side.Count > 0)
                    Fill(o, Sweep(o.Symbol, o.Buy, o.Quantity, price));
                return;
            default:
            {
                // A buy stop triggers only once a trade reaches its trigger, and a sell stop only
                // once a trade falls to it. A zero price, as from a book-only match, never
                // triggers a stop.
                if ((o.Buy ? price < o.Trigger : price > o.Trigger) || price <= 0) return;
                Fill(o, Sweep(o.Symbol, o.Buy, o.Quantity, price));
                return;
            }
        }
    }

    // Trails a stop with the price it is protecting: a sell stop
    // follows the best price seen upwards and a buy stop the best
    // downwards, at the entry's distance from there, and a
    // break-even moves it to the entry price, offset by ticks.
    // The entry's parameters ride on the bracket's stop.
    void Follow(Order stop, double price)
    {
        // A trailing stop on a plain order only tightens: a buy stop moves down and a sell stop
        // moves up. With TrailBy 4, tick 0.25, and a sell stop, a trade at 100 gives a candidate
        // of 99, which is taken only if it is above the current trigger.
        if (stop.Parent == null && stop.TrailBy > 0 && price > 0 && stop.Type is WeltenoOrderNotification.Types.PriceType.StopMarket
            or WeltenoOrderNotification.Types.PriceType.StopLimit)
        {
            var candidate = price + (stop.Buy ? 1 : -1) * stop.TrailBy * TickSizeOf(stop.Symbol);
            if (stop.Buy ? candidate < stop.Trigger : candidate > stop.Trigger)
            {
                stop.Trigger = candidate;
                PushOrder(Notification(stop, WeltenoOrderNotification.Types.NotifyType.Modified, "trigger pending"));
            }
        }
        else if (stop.Parent != null && stop.Type == WeltenoOrderNotification.Types.PriceType.StopMarket && price > 0)
        {
            // A bracket stop opposite a long entry is a sell, so its profit lies above the entry.
            // Best tracks the extreme price reached in the position's favour.
            var profit = !stop.Buy;
            stop.Best = profit ? Math.Max(stop.Best, price) : Math.Min(stop.Best, price);
            var tick = TickSizeOf(stop.Symbol);
            // Run is the favourable excursion in ticks. With entry 100, best 101 and tick 0.25,
            // run = 4.
            var run = (profit ? stop.Best - stop.Entry : stop.Entry - stop.Best) / tick;

            var trigger = stop.Trigger;
            if (stop.BreakEvenTrigger > 0 && !stop.BreakEvenDone && run >= stop.BreakEvenTrigger)
            {
                stop.BreakEvenDone = true;
                // Break-even fires at most once. For a long entry at 100 with offset 2, the
                // trigger goes to 100.5.
                trigger = stop.Entry + (profit ? 1 : -1) * stop.BreakEvenOffset * tick;
            }
            if (stop.TrailTrigger > 0 && run >= stop.TrailTrigger)
            {
                var level = stop.Best + (profit ? -1 : 1) * stop.StopTicks * tick;
                // Trailing keeps StopTicks behind the best price, and it never loosens the stop
                // below the break-even level already chosen.
                trigger = profit ? Math.Max(trigger, level) : Math.Min(trigger, level);
            }
            // The trigger only ever moves in the position's favour, and a notification goes out
            // only when it moves.
            if (profit ? trigger > stop.Trigger : trigger < stop.Trigger)
            {
                stop.Trigger = trigger;
                PushOrder(Notification(stop, WeltenoOrderNotification.Types.NotifyType.Modified, "trigger pending"));
            }
        }
    }

    // How many orders this desk has been given, accepted or not.
    public int OrdersReceived;

    void Fill(Order o, double price)
    {
        _orders.Remove(o.Basket);
        if (!_positions.TryGetValue(o.Symbol, out var position)) _positions[o.Symbol] = position = new();
        long signed = o.Buy ? o.Quantity : -o.Quantity;
        // Lots are rebuilt when they disagree with Net, as can happen with a state imported from
        // elsewhere, so the FIFO loop below works on consistent quantities.
        EnsureLots(position);
        if (position.Net == 0) position.Lots.Clear();

        // Lots close first in, first out; what is left of a
        // reversal opens a fresh lot at the fill price.
        if (position.Net == 0 || Math.Sign(position.Net) == Math.Sign(signed))
            position.Lots.Add(new() { Quantity = o.Quantity, Price = price });
        else
        {
            var left = o.Quantity;
            double closed = 0;
            while (left > 0 && position.Lots.Count > 0)
            {
                var lot = position.Lots[0];
                var take = Math.Min(lot.Quantity, left);
                // Realised P&L per contract is (fill − lot price) times the sign of the position
                // being closed. Closing a long lot bought at 100 by selling 2 at 101, with 20 per
                // point, gives +40.
                closed += take * (price - lot.Price) * Math.Sign(position.Net) * PointValueOf(o.Symbol);
                lot.Quantity -= take;
                left -= take;
                if (lot.Quantity == 0) position.Lots.RemoveAt(0);
            }
            position.Closed += closed;
            position.DayClosed += closed;
            // The quantity that goes beyond the position being closed reverses it, opening a new
            // lot at this fill's price.
            if (left > 0) position.Lots.Add(new() { Quantity = left, Price = price });
        }

        position.Net += signed;
        var net = position.Lots.Sum(l => l.Quantity);
        // The average is weighted by the lots still open, so a partial close leaves the average of
        // the remaining lots, not the average of the whole history.
        position.Avg = net == 0 ? 0 : position.Lots.Sum(l => l.Price * l.Quantity) / net;
        if (o.Buy) position.Buys += o.Quantity; else position.Sells += o.Quantity;

        var fee = FeeOf(o.Symbol);
        position.Fees += fee * o.Quantity;
        position.DayFees += fee * o.Quantity;

        // The fill is stamped with the market's clock where trades carry one.
        var fillMicros = _marketMicros.TryGetValue(o.Symbol, out var market) && market > 0
            ? market : UnixMicros.From(DateTimeOffset.UtcNow);
        // Fill ids draw from the same counter as basket ids, so no two are ever equal and the
        // counter saved by Export covers both.
        var id = "F" + Interlocked.Increment(ref _nextBasket);
        _fills.Add(new FillRecord
        {
            Basket = o.Basket,
            Symbol = o.Symbol, Id = id,
            Buy = o.Buy,
            Quantity = o.Quantity, Price = price,
            At = fillMicros
        });

        if (position.Net == 0)
        {
            position.Avg = 0;
            position.Lots.Clear();
        }

        // The fee goes out as the fill's commission rate.
        PushOrder(new ExchangeOrderNotification
        {
            TemplateId = 352,
            NotifyType = ExchangeOrderNotification.Types.NotifyType.Fill,
            AccountId = Account, FcmId = Fcm, IbId = Ib,
            BasketId = o.Basket,
            Symbol = o.Symbol, Exchange = o.Exchange,
            FillPrice = price,
            FillSize64 = (ulong)o.Quantity,
            AvgFillPrice = price,
            TransactionType = o.Buy
                ? ExchangeOrderNotification.Types.TransactionType.Buy
                : ExchangeOrderNotification.Types.TransactionType.Sell,
            TotalFillSize64 = (ulong)o.Quantity,
            Status = "complete",
            FillId = id,
            Ssboe = (int)(fillMicros / 1_000_000),
            Usecs = (int)(fillMicros % 1_000_000),
            CommissionFillRate = fee.ToString(CultureInfo.InvariantCulture)
        });

        // The fill first, then the order's completion, the way the
        // real desk reports it.
        var notification = Notification(o, WeltenoOrderNotification.Types.NotifyType.Complete, "complete", reason: "fill");
        notification.TotalFillSize64 = (ulong)o.Quantity;
        notification.AvgFillPrice = price;
        PushOrder(notification);

        // The partner is cancelled only after this order is gone from _orders, so a cancel never
        // reaches back to this order.
        if (o.Oco is { } partner && _orders.TryGetValue(partner, out var other)) Cancel(other);

        // A protected entry leaves its stop and target behind, on
        // the far side.
        if (o.Parent == null && (o.StopTicks > 0 || o.TargetTicks > 0)) OpenBracket(o, price);

        PushPnl(o.Symbol, false);
        StateChanged?.Invoke();
    }

    // Places the stop and the target a filled entry asks for.
    void OpenBracket(Order entry, double price)
    {
        var sign = entry.Buy ? 1 : -1;
        var tick = TickSizeOf(entry.Symbol);
        Order? stop = null, target = null;
        if (entry.StopTicks > 0)
            stop = new()
            {
                Basket = NewBasket(), Symbol = entry.Symbol, Exchange = entry.Exchange,
                Buy = !entry.Buy, Quantity = entry.Quantity, Parent = entry.Basket,
                Type = WeltenoOrderNotification.Types.PriceType.StopMarket,
                Trigger = price - sign * entry.StopTicks * tick,
                StopTicks = entry.StopTicks, TrailTrigger = entry.TrailTrigger,
                BreakEvenTrigger = entry.BreakEvenTrigger, BreakEvenOffset = entry.BreakEvenOffset,
                Best = price, Entry = price
            };
        if (entry.TargetTicks > 0)
            target = new()
            {
                Basket = NewBasket(), Symbol = entry.Symbol, Exchange = entry.Exchange,
                Buy = !entry.Buy, Quantity = entry.Quantity, Parent = entry.Basket,
                Type = WeltenoOrderNotification.Types.PriceType.Limit,
                Price = price + sign * entry.TargetTicks * tick
            };
        // Each one-cancels-other: the pair belongs to the protected
        // entry alone and is separate from every other.
        if (stop != null && target != null)
        {
            stop.Oco = target.Basket;
            target.Oco = stop.Basket;
        }
        if (stop != null)
        {
            var leg = stop;
            // Legs go straight into _orders, bypassing Accept, so they are not matched on this
            // same price and do not take a queue position.
            _orders[leg.Basket] = leg;
            PushOrder(Notification(leg, WeltenoOrderNotification.Types.NotifyType.TriggerPending, "trigger pending"));
            // The stop is given a zero TargetTicks so that it is not read as an order asking for a
            // target.
            Clear(leg);
        }
        if (target != null)
        {
            _orders[target.Basket] = target;
            PushOrder(Notification(target, WeltenoOrderNotification.Types.NotifyType.Open, "open"));
        }
    }

    // A stop leg carries no target of its own.
    static void Clear(Order stop) => stop.TargetTicks = 0;

    public bool RefuseBracketMoves { get; set; }

    bool RefusedBracketMove(SimulatedTransport t, Order o, int level, int currentTicks)
    {
        // A move to the level already set is taken, unless moves are refused.
        if (!RefuseBracketMoves && level == currentTicks) return false;
        var refused = Notification(o, WeltenoOrderNotification.Types.NotifyType.ModificationFailed, "modification failed");
        refused.Text = "The bracket order management system rejected request";
        t.Push(refused);
        return true;
    }

    WeltenoOrderNotification Notification(Order o, WeltenoOrderNotification.Types.NotifyType type, string status, bool snapshot = false, string? reason = null)
    {
        var n = new WeltenoOrderNotification
        {
            TemplateId = 351,
            NotifyType = type, Status = status,
            IsSnapshot = snapshot,
            AccountId = Account, FcmId = Fcm, IbId = Ib,
            BasketId = o.Basket,
            Symbol = o.Symbol, Exchange = o.Exchange,
            Quantity64 = (ulong)o.Quantity,
            PriceType = o.Type,
            TransactionType = o.Buy
                ? WeltenoOrderNotification.Types.TransactionType.Buy
                : WeltenoOrderNotification.Types.TransactionType.Sell,
            TotalUnfilledSize64 = (ulong)o.Quantity
        };
        // A zero price or trigger is left unset rather than sent as 0.
        if (o.Price != 0) n.Price = o.Price;
        if (o.Trigger != 0) n.TriggerPrice = o.Trigger;
        if (o.Parent is { } parent) n.OriginalBasketId = parent;
        if (o.TrailBy > 0) n.TrailByTicks = o.TrailBy;
        if (reason != null) n.CompletionReason = reason;
        return n;
    }

    // One symbol's position, in its own message.
    InstrumentPnLPositionUpdate Instrument(string symbol, bool snapshot)
    {
        var p = _positions.GetValueOrDefault(symbol) ?? new Position();
        // The open P&L marks the net against the last trade, or against the average (making it
        // zero) when there is no last trade. With long 2 at avg 100, last 101 and 20 per point, it
        // is 40.
        var open = p.Net == 0 ? 0 : (_last.GetValueOrDefault(symbol, p.Avg) - p.Avg) * p.Net
                                    * PointValueOf(symbol);
        return new InstrumentPnLPositionUpdate
        {
            TemplateId = 450,
            IsSnapshot = snapshot,
            AccountId = Account, FcmId = Fcm, IbId = Ib,
            Symbol = symbol,
            Exchange = _exchanges.GetValueOrDefault(symbol, "CME"),
            NetQuantity = (int)p.Net,
            AvgOpenFillPrice = p.Avg,
            DayOpenPnl = open,
            DayClosedPnl = p.DayClosed,
            DayPnl = open + p.DayClosed,
            FillBuyQty = (int)p.Buys,
            FillSellQty = (int)p.Sells
        };
    }

    // The account's balance and PnL is the sum over
    // positions; starts at a known balance rather than
    // zero, the way a paper account does.
    AccountPnLPositionUpdate AccountPnl(bool snapshot)
    {
        var open = _positions.Sum(kv => kv.Value.Net == 0 ? 0 : (_last.GetValueOrDefault(kv.Key, kv.Value.Avg) - kv.Value.Avg)
                                                                * kv.Value.Net * PointValueOf(kv.Key));
        var day = _positions.Values.Sum(p => p.DayClosed);
        // Fees are taken off only the day's total P&L. The closed figure stays gross.
        var fees = PnlNetOfFees ? _positions.Values.Sum(p => p.DayFees) : 0;
        // The balance uses the lifetime Closed and Fees, so it carries across sessions, while the
        // day figures reset on each roll.
        var balance = StartingBalance + _positions.Values.Sum(p => p.Closed - p.Fees);
        return new AccountPnLPositionUpdate
        {
            TemplateId = 451,
            IsSnapshot = snapshot,
            AccountId = Account, FcmId = Fcm, IbId = Ib,
            DayOpenPnl = open.ToString(CultureInfo.InvariantCulture),
            DayClosedPnl = day.ToString(CultureInfo.InvariantCulture),
            DayPnl = (open + day - fees).ToString(CultureInfo.InvariantCulture),
            AccountBalance = balance.ToString(CultureInfo.InvariantCulture),
            RmsAccountCommission = _positions.Values.Sum(p => p.DayFees).ToString(CultureInfo.InvariantCulture)
        };
    }

    void PushPnl(string symbol, bool snapshot)
    {
        foreach (var client in _pnlClients.Where(c => !c.IsClosed))
        {
            client.Push(Instrument(symbol, snapshot));
            client.Push(AccountPnl(snapshot));
        }
    }

    // A change that moves the account line without moving any one
    // position's: a new session's day figures clearing.
    void PushAccount()
    {
        foreach (var client in _pnlClients.Where(c => !c.IsClosed))
            client.Push(AccountPnl(snapshot: false));
    }

    void PushOrder(IMessage message)
    {
        // A client that dropped without closing its stream is
        // not pumped any more — pushing to it fills a queue
        // that nothing drains.
        foreach (var client in _orderClients.Where(c => !c.IsClosed)) client.Push(message);
    }

    // ------ internals

    sealed class Order
    {
        public string Basket = "", Symbol = "", Exchange = "";
        public bool Buy;
        public WeltenoOrderNotification.Types.PriceType Type;
        public long Quantity;
        public double Price, Trigger;
        public string? Parent, Oco;
        public int TrailBy, StopTicks, TargetTicks, TrailTrigger, BreakEvenTrigger, BreakEvenOffset;
        public double Best, Entry;
        public bool BreakEvenDone;
        public long Queue; // depth still resting at this order's price, ahead of it
    }

    sealed class Position
    {
        public long Net, Buys, Sells;
        public double Avg, Closed, DayClosed, Fees, DayFees;
        public List<Lot> Lots = [];
    }

    sealed class Lot { public long Quantity; public double Price; }

    sealed class FillRecord { public string Basket = "", Symbol = "", Id = ""; public bool Buy; public long Quantity; public double Price; public long At; }

    sealed class SavedState { public long NextBasket; public string? Session; public Dictionary<string, Position> Positions = []; public List<Order> Orders = []; public List<FillRecord> Fills = []; }
}
