/*
 * Stands in for the QUAREVIA WebAPI host inside the process: each transport created here hands
 * every frame it sends to Handle on the caller's own thread, and Handle queues protobuf replies
 * for that session's ReceiveAsync. Handle serves logons, pongs, account and symbol requests, time
 * and sales replays and market data subscriptions. It passes trade subscriptions and order
 * requests to HandleTrading, which runs a small venue of SimOrders, signed positions and P&L.
 * Tests shape the answers through the public properties and drive the server with Push,
 * PushQuotes, Ping, Fill, PushPnl and DropAll. Shared state sits behind the single lock _gate, and
 * unsolicited fills and P&L go only to the session that made the latest trade subscription.
 */
using Quarevia.WebApi;
using Google.Protobuf;
using Welteno.Protocol;
using WebAPI2;

namespace Quarevia.WebApi;

/// <summary>
/// An in-process QUAREVIA WebAPI endpoint. It answers the logon, the accounts and
/// the symbol resolutions, and it keeps subscriptions, snapshots and live
/// quotes flowing. It also replays historical time &amp; sales and simulates a
/// trading venue. All of this runs over the client's own transport, protobuf
/// included, with no network. What it serves is whatever the test scripts into it.
/// </summary>
public sealed class SimulatedQuareviaServer
{
    /// <summary>
    /// Guards the sessions, contracts, venue state and the recorded request lists;
    /// Transport.DisposeAsync takes it too when it removes itself.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Every transport created and not yet dropped or disposed; Push and DropAll work on a copy
    /// taken under the lock.
    /// </summary>
    private readonly List<Transport> _sessions = [];
    /// <summary>
    /// Keyed by the exact symbol string a resolution request carries, not by contract id, so
    /// lookups by id have to scan the values.
    /// </summary>
    private readonly Dictionary<string, Contract> _contracts = [];

    // --- the simulated venue ------------------------------------------------
    private readonly Dictionary<(int Account, uint Contract), (long Qty, double AvgPriceCorrect)> _positions = [];
    /// <summary>
    /// Contract ids whose metadata has already gone out under the current trade subscription; each
    /// new subscription clears it.
    /// </summary>
    private readonly HashSet<uint> _describedContracts = [];
    /// <summary>
    /// One counter feeds both the chain id and the order id, so they share a number.
    /// </summary>
    private int _nextOrder;
    /// <summary>
    /// One counter for both transaction ids and trade ids, so a fill's transaction and its trade
    /// take consecutive numbers, such as 5 and t6.
    /// </summary>
    private int _nextTrade;
    /// <summary>
    /// The session of the latest trade subscription; Fill and PushPnl deliver only here, so before
    /// any subscription their reports reach no one.
    /// </summary>
    private Transport? _tradingSession;
    private uint _tradeSubscriptionId;

    /// <summary>The trades the venue serves time &amp; sales from.</summary>
    public List<PastTrade> PastTrades { get; } = [];

    /// <summary>The price a market order fills at.</summary>
    public long MarketPrice { get; set; } = 1_740_000;

    /// <summary>Answer the next order request with a reject (and clear it).</summary>
    public string? RejectNextRequest { get; set; }

    /// <summary>Reject the next order instead of acknowledging it (and clear it).</summary>
    public string? RejectNextOrder { get; set; }

    /// <summary>Swallow order requests without answering them.</summary>
    public bool SilentOrders { get; set; }

    /// <summary>Every order request a client sent.</summary>
    public List<Order2.OrderRequest> ReceivedOrderRequests { get; } = [];

    /// <summary>Every compound order a client placed.</summary>
    public List<Order2.CompoundOrder> ReceivedCompoundOrders { get; } = [];

    /// <summary>Every trade subscription a client made.</summary>
    public List<TradeRouting2.TradeSubscription> ReceivedTradeSubscriptions { get; } = [];

    /// <summary>The accounts the venue knows.</summary>
    public List<SimAccount> TradingAccounts { get; } = [];

    /// <summary>Set the balance/P&amp;L the simulated venue reports for an account.</summary>
    public void PushPnl(int account, double realized, double unrealized)
    {
        // The stored values also feed the next subscription snapshot. The update is built under
        // the lock but delivered after it is released, and with no trade subscription yet it is
        // only stored.
        ServerMsg message;
        lock (_gate)
        {
            Pnl[account] = (realized, unrealized);
            message = new() { AccountSummaryStatuses = { SummaryOf(account, snapshot: false) } };
        }
        _tradingSession?.Deliver(message);
    }

    /// <summary>Fill a chain's order at its limit, its stop or the market price.</summary>
    public void Fill(string chainId)
    {
        ServerMsg message;
        lock (_gate)
        {
            // Throws KeyNotFoundException for an unknown chain id. The order's whole remaining
            // quantity is filled, whatever its current status.
            var order = SimOrders[chainId];
            // Limit first, then stop, then MarketPrice, so a stop-limit order fills at its limit.
            message = Execute(order, order.Limit ?? order.Stop ?? MarketPrice);
        }
        _tradingSession?.Deliver(message);
    }

    /// <summary>A simulated venue order and its state.</summary>
    public sealed class SimOrder
    {
        /// <summary>
        /// The chain id never changes; modify and cancel requests find orders by OrderId instead.
        /// </summary>
        public required string ChainId { get; init; }
        public required string OrderId { get; init; }
        public required int AccountId { get; init; }
        public required uint ContractId { get; init; }
        /// <summary>
        /// Side and Type hold the protocol's numeric enum values as sent by the client.
        /// </summary>
        public required uint Side { get; init; }
        public required uint Type { get; init; }
        /// <summary>
        /// Remaining quantity is Qty minus Filled; only Execute sets Filled, and always to the full
        /// Qty.
        /// </summary>
        public long Qty { get; set; }
        public long Filled { get; set; }
        public long? Limit { get; set; }
        public long? Stop { get; set; }
        /// <summary>
        /// Numeric states as used in this class: 3 working, 9 pending, 8 complete, 7 canceled and 2
        /// rejected.
        /// </summary>
        public uint Status { get; set; }
        public string ClOrderId { get; set; } = "";
        /// <summary>
        /// For bracket legs, Parent is the entry's chain id and Sibling another leg's chain id.
        /// Entries and single orders leave both null.
        /// </summary>
        public string? Parent { get; set; }
        public string? Sibling { get; set; }
        /// <summary>
        /// Signed distance in ticks from the entry's fill price; PlaceCompound sets it and Execute
        /// turns it into a price.
        /// </summary>
        public int OffsetTicks { get; set; }
    }

    /// <summary>The simulated venue's orders, keyed by chain id.</summary>
    public Dictionary<string, SimOrder> SimOrders { get; } = [];

    /// <summary>The simulated balances: realized and unrealized P&amp;L per account.</summary>
    public Dictionary<int, (double Realized, double Unrealized)> Pnl { get; } = [];

    /// <summary>
    /// Id is the AccountId used by orders, positions and summaries; Number and Name only appear in
    /// the accounts report.
    /// </summary>
    public sealed record SimAccount(int Id, string Number, string Name);

    public SimulatedQuareviaServer()
    {
        // Each server starts with account 1, so a subscription snapshot carries at least one
        // balance unless a test empties the list.
        TradingAccounts.Add(new(1, "DEMO-1", "Demo account"));
    }

    /// <summary>
    /// Answers an accounts request with one brokerage, id 1, holding one sales series that lists
    /// every TradingAccounts entry. The single report echoes the request id and is marked complete.
    /// </summary>
    private ServerMsg AccountsReportFor(uint id)
    {
        var series = new TradingAccount2.SalesSeries { Number = "S1", Name = "Série démo" };
        lock (_gate)
            series.Accounts.AddRange(TradingAccounts.Select(a => new TradingAccount2.Account
            {
                AccountId = a.Id,
                BrokerageAccountNumber = a.Number,
                Name = a.Name,
                LastStatementDate = 0,
            }));
        var brokerage = new TradingAccount2.Brokerage { Id = 1, Name = "QUAREVIA Demo", SalesSeries = { series } };
        return new()
        {
            InformationReports =
            {
                new WebAPI2.InformationReport
                {
                    Id = id,
                    IsReportComplete = true,
                    StatusCode = 0,
                    AccountsReport = new() { Brokerages = { brokerage } },
                },
            },
        };
    }

    /// <summary>One contract the server resolves: QUAREVIA's symbol, month and tick data.</summary>
    public sealed record Contract(
        uint Id,
        string QuareviaSymbol,
        string MaturityMonthYear,
        double TickSize,
        double TickValue,
        double PriceScale);

    /// <summary>One trade the venue remembers: its contract, when, and what traded.</summary>
    public sealed record PastTrade(uint ContractId, long Time, long ScaledPrice, long Size, MarketData2.Quote.Types.SalesCondition Condition);

    /// <summary>Resolve this contract under <paramref name="request"/>, QUAREVIA's way.</summary>
    public void AddContract(string request, Contract contract)
    {
        // A later call with the same request string replaces the earlier contract. If two strings
        // map to contracts with the same id, id lookups take whichever the scan meets first.
        lock (_gate)
            _contracts[request] = contract;
    }

    /// <summary>Every logon a client sent.</summary>
    public List<UserSession2.Logon> ReceivedLogons { get; } = [];

    /// <summary>Every keepalive answer a client sent.</summary>
    public List<UserSession2.Pong> ReceivedPongs { get; } = [];

    /// <summary>Every time &amp; sales request the client made.</summary>
    public List<Historical2.TimeAndSalesRequest> TimeAndSalesRequests { get; } = [];

    /// <summary>How many trades each time &amp; sales report carries.</summary>
    public int TradesPerReport { get; set; }

    /// <summary>When set, every time &amp; sales request is answered with this result code alone.</summary>
    public uint? TimeAndSalesResult { get; set; }

    /// <summary>When set, every logon is refused with this text and the connection closed.</summary>
    public string? LoginFailure { get; set; }

    /// <summary>The base time the logon result reports.</summary>
    public DateTimeOffset BaseTime { get; set; }

    /// <summary>The bid levels (price, size) a depth subscription's snapshot carries.</summary>
    public List<(long Price, long Size)> SnapshotBids { get; } = [];

    /// <summary>The ask levels (price, size) a depth subscription's snapshot carries.</summary>
    public List<(long Price, long Size)> SnapshotAsks { get; } = [];

    /// <summary>How many logons the server has answered.</summary>
    public int Logons { get; private set; }

    /// <summary>The last subscription level requested, keyed by contract.</summary>
    public Dictionary<uint, uint> Levels { get; } = [];

    /// <summary>A fresh, unconnected client transport bound to this server.</summary>
    public IFrameTransport CreateTransport()
    {
        // Registered at once, so Push reaches the transport even before ConnectAsync or a logon.
        var session = new Transport(this);
        lock (_gate)
            _sessions.Add(session);
        return session;
    }

    /// <summary>Send an unsolicited message to every connected client.</summary>
    public void Push(ServerMsg message)
    {
        Transport[] sessions;
        // The copy is taken under the lock and delivered outside it, so delivery never runs while
        // _gate is held; each session serializes the message on its own.
        lock (_gate)
            sessions = [.. _sessions];
        foreach (var session in sessions)
            session.Deliver(message);
    }

    /// <summary>Publish quotes on a contract to every subscriber.</summary>
    public void PushQuotes(uint contractId, params MarketData2.Quote[] quotes) =>
        Push(new() { RealTimeMarketData = { new MarketData2.RealTimeMarketData { ContractId = contractId, Quotes = { quotes } } } });

    /// <summary>Send a keepalive ping to every connected client.</summary>
    public void Ping(string token = "t") =>
        Push(new() { Ping = new() { Token = token, PingUtcTime = 1234 } });

    /// <summary>Drop every connection, as if the host went away.</summary>
    public void DropAll()
    {
        Transport[] sessions;
        lock (_gate)
        {
            sessions = [.. _sessions];
            // Clearing the list first means later pushes skip these sessions. Closing completes
            // each channel, so a pending ReceiveAsync returns null once the queued frames are
            // read.
            _sessions.Clear();
        }
        foreach (var session in sessions)
            session.Close();
    }

    /// <summary>An executed trade, stamped with <paramref name="time"/> when one is given.</summary>
    public static MarketData2.Quote Trade(
        long scaledPrice, long size, MarketData2.Quote.Types.SalesCondition condition, long? time = null) =>
        Stamp(new()
        {
            Type = (uint)MarketData2.Quote.Types.Type.Trade,
            ScaledPrice = scaledPrice,
            Volume = new Decimal { Significand = size },
            SalesCondition = (uint)condition,
        }, time);

    /// <summary>A depth level — a bid when <paramref name="bid"/>, otherwise an ask.</summary>
    public static MarketData2.Quote Level(bool bid, long scaledPrice, long size, long? time = null) =>
        Stamp(new()
        {
            Type = (uint)(bid ? MarketData2.Quote.Types.Type.Bid : MarketData2.Quote.Types.Type.Ask),
            ScaledPrice = scaledPrice,
            Volume = new Decimal { Significand = size },
        }, time);

    /// <summary>A best bid or ask — the top of book.</summary>
    public static MarketData2.Quote Best(bool bid, long scaledPrice, long size, long? time = null) =>
        Stamp(new()
        {
            Type = (uint)(bid ? MarketData2.Quote.Types.Type.Bestbid : MarketData2.Quote.Types.Type.Bestask),
            ScaledPrice = scaledPrice,
            Volume = new Decimal { Significand = size },
        }, time);

    // Sets the quote's own time when one is given.
    private static MarketData2.Quote Stamp(MarketData2.Quote quote, long? time)
    {
        // With no time, QuoteUtcTime stays unset; time and sales relies on this to mark a trade
        // that shares the previous trade's time.
        if (time is { } at)
            quote.QuoteUtcTime = at;
        return quote;
    }

    /// <summary>
    /// Handles one decoded client message in a fixed order: logon, pong, information requests, time
    /// and sales, trading, market data subscriptions and finally logoff. A logoff sent together
    /// with other requests is therefore answered after them. Every reply is queued before SendAsync
    /// returns.
    /// </summary>
    private void Handle(Transport session, ClientMsg message)
    {
        if (message.Logon is { } logon)
        {
            lock (_gate)
            {
                // Counted and recorded even when the logon is then refused.
                Logons++;
                ReceivedLogons.Add(logon);
            }
            // Read once, so the result code, the text and whether the session is closed all come
            // from the same value.
            string? failure = LoginFailure;
            session.Deliver(new()
            {
                LogonResult = new()
                {
                    ResultCode = failure is null ? 0u : 101u,
                    BaseTime = BaseTime.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                    TextMessage = failure ?? "",
                    ProtocolVersionMajor = 2,
                    ProtocolVersionMinor = 298,
                    ServerTime = 0,
                },
            });
            // The refusal is queued before the channel is completed, so the client still reads it
            // before ReceiveAsync returns null.
            if (failure is not null)
                session.Close();
        }
        if (message.Pong is { } pong)
            lock (_gate)
                ReceivedPongs.Add(pong);
        // Each information request gets a report message of its own that echoes its id.
        foreach (var request in message.InformationRequests)
        {
            // An accounts request is answered with the accounts report, whatever else the request
            // carries.
            if (request.AccountsRequest is not null)
            {
                session.Deliver(AccountsReportFor(request.Id));
                continue;
            }

            var report = new WebAPI2.InformationReport { Id = request.Id, IsReportComplete = true };
            Contract? contract = null;
            // Only a symbol resolution can find a contract; any other request kind falls through
            // to the not-found report.
            if (request.SymbolResolutionRequest is { } resolve)
                lock (_gate)
                    _contracts.TryGetValue(resolve.Symbol, out contract);
            // An unresolved symbol gets status 104. A resolved one carries Describe's metadata but
            // does not mark _describedContracts, so trade reports still send that metadata again.
            if (contract is null)
            {
                report.StatusCode = 104;
                report.TextMessage = "symbol not found";
            }
            else
            {
                report.StatusCode = 0;
                report.SymbolResolutionReport = new()
                {
                    ContractMetadata = Describe(contract),
                };
            }
            session.Deliver(new() { InformationReports = { report } });
        }
        foreach (var request in message.TimeAndSalesRequests)
        {
            // Every request is recorded, including drops and those answered with a forced result.
            lock (_gate)
                TimeAndSalesRequests.Add(request);
            // A drop request gets no answer at all.
            if (request.RequestType == (uint)Historical2.TimeAndSalesRequest.Types.RequestType.Drop)
                continue;
            if (request.TimeAndSalesParameters is not { } query)
                continue;

            // A forced result code goes out alone, with no trades and IsReportComplete left unset.
            if (TimeAndSalesResult is { } result)
            {
                session.Deliver(new()
                {
                    TimeAndSalesReports = { new Historical2.TimeAndSalesReport { RequestId = request.RequestId, ResultCode = result } },
                });
                continue;
            }
            List<PastTrade> trades;
            // Keeps trades of the requested contract from FromUtcTime inclusive up to ToUtcTime
            // exclusive, with no upper bound when no end was given. Sorting by time is stable, so
            // trades with the same time keep their PastTrades order.
            lock (_gate)
                trades = [.. PastTrades
                    .Where(t => t.ContractId == query.ContractId && t.Time >= query.FromUtcTime && (!query.HasToUtcTime || t.Time < query.ToUtcTime))
                    .OrderBy(t => t.Time)];

            // Split the tape into reports of TradesPerReport trades; the last one completes the request.
            var chunks = trades.Chunk(Math.Max(1, TradesPerReport)).ToList();
            // A TradesPerReport of zero or less still gives one trade per report. With no matching
            // trades, one empty report is added so the request is still completed. Example: 5
            // trades at 2 per report give reports of 2, 2 and 1, and only the last is complete.
            if (chunks.Count == 0)
                chunks.Add([]);
            for (var chunk = 0; chunk < chunks.Count; chunk++)
            {
                var report = new Historical2.TimeAndSalesReport
                {
                    RequestId = request.RequestId,
                    ResultCode = 0,
                    IsReportComplete = chunk == chunks.Count - 1,
                };
                // Reset for each report, so the first trade of every report carries its time.
                // Inside a report, a trade with the same time as the one before goes out
                // unstamped: times 10, 10, 12 are sent as 10, none, 12.
                long? lastTime = null;
                foreach (var trade in chunks[chunk])
                {
                    report.Quotes.Add(Trade(
                        trade.ScaledPrice,
                        trade.Size,
                        trade.Condition,
                        lastTime == trade.Time ? null : trade.Time));
                    lastTime = trade.Time;
                }
                session.Deliver(new() { TimeAndSalesReports = { report } });
            }
        }
        HandleTrading(session, message);
        foreach (var sub in message.MarketDataSubscriptions)
        {
            bool known;
            lock (_gate)
            {
                // The level is recorded even for an unknown contract.
                Levels[sub.ContractId] = sub.Level;
                // Known means some added contract has this id, under whatever request string it
                // was added; unknown contracts get status 103.
                known = _contracts.Values.Any(c => c.Id == sub.ContractId);
            }
            session.Deliver(new()
            {
                MarketDataSubscriptionStatuses =
                {
                    new MarketData2.MarketDataSubscriptionStatus
                    {
                        ContractId = sub.ContractId,
                        Level = sub.Level,
                        StatusCode = known ? 0u : 103u,
                    },
                },
            });
            // Level 0 and unknown contracts get only the status. Otherwise a snapshot follows it
            // with every configured bid, then every ask.
            if (known && sub.Level != 0)
            {
                // Only the first bid is stamped; the other levels carry no time.
                var snapshot = new MarketData2.RealTimeMarketData { ContractId = sub.ContractId, IsSnapshot = true };
                // With no bids configured, no quote in the snapshot carries a time.
                snapshot.Quotes.AddRange(SnapshotBids.Select((l, i) => Level(true, l.Price, l.Size, i == 0 ? 1000 : null)));
                snapshot.Quotes.AddRange(SnapshotAsks.Select(l => Level(false, l.Price, l.Size)));
                session.Deliver(new() { RealTimeMarketData = { snapshot } });
            }
        }
        if (message.Logoff is not null)
        {
            // Reason 1 is sent, then the channel completes; the session stays in the list until it
            // is dropped or disposed.
            session.Deliver(new() { LoggedOff = new() { LogoffReason = 1 } });
            session.Close();
        }
    }

    // --- trading ------------------------------------------------------------

    // The contract metadata sent with a symbol resolution or a contract's first report.
    private static Metadata2.ContractMetadata Describe(Contract c) => new()
    {
        ContractId = c.Id,
        ContractSymbol = c.QuareviaSymbol,
        DialectContractSymbol = c.QuareviaSymbol,
        CorrectPriceScale = c.PriceScale,
        DisplayPriceScale = 2,
        DialectDescription = c.QuareviaSymbol,
        DialectTitle = c.QuareviaSymbol,
        Title = c.QuareviaSymbol,
        TickSize = c.TickSize,
        TickValue = c.TickValue,
        Currency = "USD",
        CfiCode = "FXXXXX",
        InstrumentGroupName = c.QuareviaSymbol[..^3],
        SessionInfoId = 1,
        ShortInstrumentGroupName = c.QuareviaSymbol[..^3],
        InstrumentGroupDescription = c.QuareviaSymbol,
        CountryCode = "US",
        MaturityMonthYear = c.MaturityMonthYear,
    };

    // Order and position reports name the contract once per subscription;
    // its metadata rides along with that first report.

    private Contract? ContractById(uint id)
    {
        // Scans the added contracts and returns null when none has this id.
        lock (_gate)
            return _contracts.Values.FirstOrDefault(c => c.Id == id);
    }

    /// <summary>
    /// Wall-clock time, so timestamps in order reports differ from run to run.
    /// </summary>
    private Google.Protobuf.WellKnownTypes.Timestamp Now() =>
        Google.Protobuf.WellKnownTypes.Timestamp.FromDateTimeOffset(DateTimeOffset.UtcNow);

    /// <summary>
    /// Whole units only: with exponent 0 the significand is the quantity itself.
    /// </summary>
    private static Decimal Qty(long q) => new() { Significand = q, Exponent = 0 };

    /// <summary>
    /// Builds an order report from the SimOrder's current fields, attaches the given transactions
    /// and tags it with the current trade subscription id. Every caller holds _gate, which covers
    /// its update of _describedContracts.
    /// </summary>
    private Order2.OrderStatus StatusOf(SimOrder o, bool snapshot, params Order2.TransactionStatus[] transactions)
    {
        var order = new Order2.Order
        {
            AccountId = o.AccountId,
            ContractId = o.ContractId,
            ClOrderId = o.ClOrderId,
            OrderType = o.Type,
            Duration = 1,
            Side = o.Side,
            Qty = Qty(o.Qty),
        };
        if (o.Limit is { } lim)
            order.ScaledLimitPrice = lim;
        if (o.Stop is { } stp)
            order.ScaledStopPrice = stp;
        // Duration is always 1 and both average fill prices stay 0 even after a fill. FillCnt is 1
        // once anything is filled, since fills happen in one go. Status and submission times come
        // from two separate Now calls.
        var status = new Order2.OrderStatus
        {
            IsSnapshot = snapshot,
            Status = o.Status,
            OrderId = o.OrderId,
            ChainOrderId = o.ChainId,
            StatusUtcTimestamp = Now(),
            SubmissionUtcTimestamp = Now(),
            FillQty = Qty(o.Filled),
            FillCnt = o.Filled > 0 ? 1u : 0u,
            ScaledAvgFillPrice = 0,
            AvgFillPriceCorrect = 0,
            RemainingQty = Qty(o.Qty - o.Filled),
            Order = order,
            EnteredByUser = "sim",
            FirstStatementDate = 0,
            AccountId = o.AccountId,
        };
        status.TransactionStatuses.AddRange(transactions);
        status.SubscriptionIds.Add(_tradeSubscriptionId);
        // Set.Add is true only the first time, so the metadata rides on the first report for a
        // contract under this subscription. The id is marked even when no added contract has it,
        // and then its metadata is never sent.
        if (_describedContracts.Add(o.ContractId) && ContractById(o.ContractId) is { } c)
            status.ContractMetadata.Add(Describe(c));
        return status;
    }

    /// <summary>
    /// Each call draws the next number from the counter it shares with trade ids.
    /// </summary>
    private Order2.TransactionStatus Transaction(
        Shared1.TransactionStatus.Types.Status kind, string clOrderId) =>
        new()
        {
            Status = (uint)kind,
            TransId = (ulong)Interlocked.Increment(ref _nextTrade),
            TransUtcTimestamp = Now(),
            ClOrderId = clOrderId,
        };

    /// <summary>
    /// Reports one aggregated open position with the absolute quantity, and IsShort set for a
    /// negative net. A flat pair, or one never traded, has no open positions.
    /// </summary>
    private TradeRouting2.PositionStatus PositionOf(int account, uint contract, bool snapshot)
    {
        var (qty, avg) = _positions.GetValueOrDefault((account, contract));
        var position = new TradeRouting2.PositionStatus
        {
            IsSnapshot = snapshot,
            AccountId = account,
            ContractId = contract,
            IsShortOpenPosition = qty < 0,
        };
        position.SubscriptionIds.Add(_tradeSubscriptionId);
        if (qty != 0)
            position.OpenPositions.Add(new TradeRouting2.OpenPosition
            {
                Id = 1,
                Qty = Qty(Math.Abs(qty)),
                PriceCorrect = avg,
                TradeDate = 0,
                StatementDate = 0,
                IsAggregated = true,
                IsShort = qty < 0,
            });
        // Same once-per-subscription rule and set as StatusOf, so whichever report first names a
        // contract carries its metadata.
        if (_describedContracts.Add(contract) && ContractById(contract) is { } c)
            position.ContractMetadata = Describe(c);
        return position;
    }

    /// <summary>
    /// Balance is a fixed 50,000 plus realized P&amp;L, and purchasing power a fixed 40,000. An
    /// account with no Pnl entry reports zeros; realized 250 gives a balance of 50,250.
    /// </summary>
    private TradeRouting2.AccountSummaryStatus SummaryOf(int account, bool snapshot)
    {
        var (realized, unrealized) = Pnl.GetValueOrDefault(account);
        return new TradeRouting2.AccountSummaryStatus
        {
            IsSnapshot = snapshot,
            AccountId = account,
            CurrentBalance = 50_000 + realized,
            PurchasingPower = 40_000,
            ProfitLoss = realized,
            UnrealizedProfitLoss = unrealized,
            SubscriptionIds = { _tradeSubscriptionId },
        };
    }

    /// <summary>Fill an order at the given price, bringing its bracket children live.</summary>
    private ServerMsg Execute(SimOrder o, long price)
    {
        // The order's contract must have been added, because the price conversion and tick offsets
        // read it. Every caller holds _gate.
        var contract = ContractById(o.ContractId)!;
        // Fills the whole remaining quantity at once; an order already fully filled yields a fill
        // of 0.
        var qty = o.Qty - o.Filled;
        o.Filled = o.Qty;
        o.Status = 8u; // complete
        var fill = Transaction(Shared1.TransactionStatus.Types.Status.Fill, o.ClOrderId);
        fill.FillQty = Qty(qty);
        fill.ScaledFillPrice = price;
        // PriceCorrect converts with PriceScale: 1,740,000 at a scale of 0.01 is 17,400.
        fill.Trades.Add(new Order2.Trade
        {
            TradeId = "t" + Interlocked.Increment(ref _nextTrade),
            ContractId = o.ContractId,
            StatementDate = 0,
            TradeUtcTimestamp = Now(),
            TradeDate = 0,
            ScaledPrice = price,
            PriceCorrect = price * contract.PriceScale,
            Side = o.Side,
            Qty = Qty(qty),
        });

        // Into the book: a buy adds, a sell takes.
        var signed = o.Side == (uint)OrderSide2.OrderSide.Buy ? qty : -qty;
        var (current, avg) = _positions.GetValueOrDefault((o.AccountId, o.ContractId));
        var net = current + signed;
        var avgCorrect = price * contract.PriceScale;
        // Flat gives 0. Opening from flat or flipping sides resets to this fill's price. Adding to
        // the same side weights old and new by quantity, and reducing keeps the old average.
        // Example: long 2 at 100 plus a buy of 2 at 110 gives net 4 at (100·2 + 110·2)/4 = 105; a
        // sell of 1 leaves 3 at 105; a sell of 5 gives -2 at that fill's price.
        avg = net == 0
            ? 0
            : Math.Sign(net) != Math.Sign(current) || current == 0
                ? avgCorrect
                : Math.Abs(net) > Math.Abs(current)
                    ? (avg * Math.Abs(current) + avgCorrect * qty) / Math.Abs(net)
                    : avg;
        _positions[(o.AccountId, o.ContractId)] = (net, avg);

        // One message holds the fill status and the position update, followed by any legs brought
        // live and a cancelled sibling.
        var message = new ServerMsg();
        message.OrderStatuses.Add(StatusOf(o, false, fill));
        message.PositionStatuses.Add(PositionOf(o.AccountId, o.ContractId, false));

        // Attached exits go live at their offsets from the entry price.
        foreach (var leg in SimOrders.Values.Where(l => l.Parent == o.ChainId && l.Status == 9u /* pending */))
        {
            // Ticks times TickSize gives a price distance, and dividing by PriceScale gives scaled
            // units. Example: 8 ticks of 0.25 at scale 0.01 is 200, so that leg of a buy filled at
            // 10,000 works at 10,200.
            var offset = (long)Math.Round(leg.OffsetTicks * contract.TickSize / contract.PriceScale);
            var stop = price + offset;
            // A limit leg takes the result as its limit; any other leg type takes it as its stop.
            if (leg.Type == (uint)Order2.Order.Types.OrderType.Lmt)
                leg.Limit = stop;
            else
                leg.Stop = stop;
            leg.Status = 3u; // working
            message.OrderStatuses.Add(StatusOf(leg, false, Transaction(Shared1.TransactionStatus.Types.Status.AckPlace, leg.ClOrderId)));
        }

        // And the sibling (OCO) is cancelled with it.
        if (o.Sibling is { } sib && SimOrders.TryGetValue(sib, out var sibling) && sibling.Status == 3u)
        {
            // Only a working sibling is cancelled, so when one exit leg fills its partner goes
            // with it. Entries have no Sibling and skip this.
            sibling.Status = 7u; // canceled
            message.OrderStatuses.Add(StatusOf(sibling, false, Transaction(Shared1.TransactionStatus.Types.Status.AckCancel, sibling.ClOrderId)));
        }
        return message;
    }

    // An order the venue assigns an id to and stores.
    private SimOrder NewSimOrder(Order2.Order order, uint status)
    {
        // Same fields and id scheme as the single-order path in HandleTrading, for example c4 and
        // o4. Quantity comes from the significand alone, with any exponent ignored.
        var so = new SimOrder
        {
            ChainId = "c" + Interlocked.Increment(ref _nextOrder),
            OrderId = "o" + _nextOrder,
            AccountId = order.AccountId,
            ContractId = order.ContractId,
            Side = order.Side,
            Type = order.OrderType,
            ClOrderId = order.ClOrderId,
            Qty = order.Qty.Significand,
            Limit = order.HasScaledLimitPrice ? order.ScaledLimitPrice : null,
            Stop = order.HasScaledStopPrice ? order.ScaledStopPrice : null,
            Status = status,
        };
        // Stored under its chain id, which Fill and the Parent and Sibling links use.
        SimOrders[so.ChainId] = so;
        return so;
    }

    /// <summary>Place a bracket: the entry now, its children parked until it fills.</summary>
    private ServerMsg PlaceCompound(Order2.CompoundOrder compound)
    {
        // Expects the first entry to be the entry order. The second holds either one exit order or
        // a nested compound order whose entries are the exits.
        ReceivedCompoundOrders.Add(compound);
        var entry = NewSimOrder(compound.CompoundOrderEntries[0].Order, 3u);
        var children = compound.CompoundOrderEntries[1].Order is { } single
            ? new List<Order2.Order> { single }
            : compound.CompoundOrderEntries[1].CompoundOrder.CompoundOrderEntries.Select(e => e.Order).ToList();
        // Legs start pending, and subscription snapshots list working orders only, so parked legs
        // are left out of them.
        var legs = children.Select(l => NewSimOrder(l, 9u /* pending */)).ToList();
        // +1 for a buy entry, -1 for anything else.
        var direction = entry.Side == (uint)OrderSide2.OrderSide.Buy ? 1 : -1;
        foreach (var leg in legs)
        {
            leg.Parent = entry.ChainId;
            // Each leg takes the first other leg as its sibling. Two legs point at each other, a
            // single leg keeps a null Sibling, and with three legs the third links to the first.
            leg.Sibling = legs.FirstOrDefault(l => !ReferenceEquals(l, leg))?.ChainId;
            // Limit legs sit on the profit side and other legs on the loss side. A buy with profit
            // offset 8 and loss offset 4 gives +8 ticks for the limit leg and -4 for the stop; a
            // sell gives -8 and +4.
            leg.OffsetTicks = leg.Type == (uint)Order2.Order.Types.OrderType.Lmt
                ? direction * compound.ProfitTickOffset
                : -direction * compound.LossTickOffset;
        }
        var message = new ServerMsg();
        message.OrderStatuses.Add(StatusOf(entry, false, Transaction(Shared1.TransactionStatus.Types.Status.AckPlace, entry.ClOrderId)));
        // Pending legs are reported without any transaction.
        message.OrderStatuses.AddRange(legs.Select(l => StatusOf(l, false)));
        // A market entry fills at MarketPrice at once and its legs go live in this same reply; any
        // other entry stays working until Fill.
        if (entry.Type == (uint)Order2.Order.Types.OrderType.Mkt)
        {
            var filled = Execute(entry, MarketPrice);
            message.OrderStatuses.AddRange(filled.OrderStatuses);
            message.PositionStatuses.AddRange(filled.PositionStatuses);
        }
        return message;
    }

    // A trade subscription receives the working orders, positions and balances
    // as a snapshot; order requests are placed, modified or cancelled on the venue.
    private void HandleTrading(Transport session, ClientMsg message)
    {
        // Each subscription replaces the venue's session and subscription id, so later unsolicited
        // reports reach only this session.
        foreach (var subscription in message.TradeSubscriptions)
        {
            var batch = new ServerMsg();
            lock (_gate)
            {
                ReceivedTradeSubscriptions.Add(subscription);
                _tradingSession = session;
                _tradeSubscriptionId = subscription.Id;
                // Cleared so the snapshot below sends each contract's metadata again on its first
                // mention.
                _describedContracts.Clear();
                batch.TradeSubscriptionStatuses.Add(new TradeRouting2.TradeSubscriptionStatus { Id = subscription.Id, StatusCode = 0 });
                // The snapshot lists working orders only, every position pair ever traded and a
                // summary for each account. The completion then echoes the subscription's scopes.
                batch.OrderStatuses.AddRange(SimOrders.Values.Where(o => o.Status == 3u /* working */).Select(o => StatusOf(o, true)));
                batch.PositionStatuses.AddRange(_positions.Keys.Select(k => PositionOf(k.Account, k.Contract, true)));
                batch.AccountSummaryStatuses.AddRange(TradingAccounts.Select(a => SummaryOf(a.Id, true)));
                batch.TradeSnapshotCompletions.Add(new TradeRouting2.TradeSnapshotCompletion
                {
                    SubscriptionId = subscription.Id,
                    SubscriptionScopes = { subscription.SubscriptionScopes },
                });
            }
            session.Deliver(batch);
        }
        foreach (var request in message.OrderRequests)
        {
            // Each request gets at most one reply message, delivered after the lock is released.
            ServerMsg? reply = null;
            lock (_gate)
            {
                ReceivedOrderRequests.Add(request);
                // Recorded but not answered: continue leaves reply null, so nothing is delivered.
                if (SilentOrders)
                    continue;

                // A one-shot reject that wins over every request kind, modify and cancel included,
                // and clears itself.
                if (RejectNextRequest is { } rejection)
                {
                    RejectNextRequest = null;
                    reply = new()
                    {
                        OrderRequestRejects =
                        {
                            new Order2.OrderRequestReject
                            {
                                RequestId = request.RequestId,
                                RejectCode = 3u, // host rejected it
                                Details = new Shared1.Text { Text_ = rejection },
                            },
                        },
                    };
                }
                else if (request.NewCompoundOrder?.CompoundOrder is { } compound)
                {
                    reply = PlaceCompound(compound);
                }
                else if (request.NewOrder?.Order is { } order)
                {
                    // Built like NewSimOrder with status 3 and stored before the reject check, so
                    // a rejected order stays in SimOrders with status 2.
                    var so = new SimOrder
                    {
                        ChainId = "c" + Interlocked.Increment(ref _nextOrder),
                        OrderId = "o" + _nextOrder,
                        AccountId = order.AccountId,
                        ContractId = order.ContractId,
                        Side = order.Side,
                        Type = order.OrderType,
                        ClOrderId = order.ClOrderId,
                        Qty = order.Qty.Significand,
                        Limit = order.HasScaledLimitPrice ? order.ScaledLimitPrice : null,
                        Stop = order.HasScaledStopPrice ? order.ScaledStopPrice : null,
                        Status = 3u,
                    };
                    SimOrders[so.ChainId] = so;
                    // Applies only to new single orders, and clears itself.
                    if (RejectNextOrder is { } why)
                    {
                        RejectNextOrder = null;
                        so.Status = 2u; // rejected
                        var rejected = StatusOf(so, false, Transaction(Shared1.TransactionStatus.Types.Status.Rejected, so.ClOrderId));
                        rejected.RejectMessage = why;
                        reply = new() { OrderStatuses = { rejected } };
                    }
                    else if (order.OrderType == (uint)Order2.Order.Types.OrderType.Mkt)
                    {
                        // The fill is computed first. An acknowledgement built from a copy with
                        // status 3 and nothing filled is then put in front, so the client sees
                        // place then fill while the stored order stays complete. Since Execute ran
                        // first, any contract metadata rides on the fill status, and the ack's
                        // transaction id is higher than the fill's.
                        reply = Execute(so, MarketPrice);
                        reply.OrderStatuses.Insert(0, StatusOf(new(){ ChainId = so.ChainId, OrderId = so.OrderId, AccountId = so.AccountId, ContractId = so.ContractId, Side = so.Side, Type = so.Type, ClOrderId = so.ClOrderId, Qty = so.Qty, Status = 3u }, false, Transaction(Shared1.TransactionStatus.Types.Status.AckPlace, so.ClOrderId)));
                    }
                    else
                    {
                        // Limit and stop orders are acknowledged and left working until Fill.
                        reply = new();
                        reply.OrderStatuses.Add(StatusOf(so, false, Transaction(Shared1.TransactionStatus.Types.Status.AckPlace, so.ClOrderId)));
                    }
                }
                // Modify and cancel run only when nothing earlier produced a reply. They look
                // orders up by OrderId, not chain id.
                if (reply is null && request.ModifyOrder is { } modify)
                {
                    var so = SimOrders.Values.FirstOrDefault(o => o.OrderId == modify.OrderId);
                    if (so is not null)
                    {
                        // The new client id replaces the old. Quantity and prices change only
                        // where the request carries them, and the status stays as it was.
                        so.ClOrderId = modify.ClOrderId;
                        if (modify.Qty is { } q)
                            so.Qty = q.Significand;
                        if (modify.HasScaledLimitPrice)
                            so.Limit = modify.ScaledLimitPrice;
                        if (modify.HasScaledStopPrice)
                            so.Stop = modify.ScaledStopPrice;
                        reply = new();
                        reply.OrderStatuses.Add(StatusOf(so, false, Transaction(Shared1.TransactionStatus.Types.Status.AckModify, modify.ClOrderId)));
                    }
                }
                if (reply is null && request.CancelOrder is { } cancel)
                {
                    // A cancel sets status 7 whatever the order's current status.
                    var so = SimOrders.Values.FirstOrDefault(o => o.OrderId == cancel.OrderId);
                    if (so is not null)
                    {
                        so.ClOrderId = cancel.ClOrderId;
                        so.Status = 7u; // canceled
                        reply = new();
                        reply.OrderStatuses.Add(StatusOf(so, false, Transaction(Shared1.TransactionStatus.Types.Status.AckCancel, cancel.ClOrderId)));
                        // Cancelling the entry takes its parked children with it.
                        foreach (var leg in SimOrders.Values.Where(l => l.Parent == so.ChainId && l.Status == 9u))
                        {
                            leg.Status = 7u;
                            // Children cancelled this way are reported without a transaction.
                            reply.OrderStatuses.Add(StatusOf(leg, false));
                        }
                    }
                }
                // Anything still unanswered, such as an unknown order id or a request with no
                // recognised content, gets reject code 1.
                reply ??= new()
                {
                    OrderRequestRejects =
                    {
                        new Order2.OrderRequestReject
                        {
                            RequestId = request.RequestId,
                            RejectCode = 1u, // unknown id
                            Details = new Shared1.Text { Text_ = "order not found" },
                        },
                    },
                };
            }
            if (reply is not null)
                session.Deliver(reply);
        }
    }

    /// <summary>
    /// One client connection: SendAsync hands each frame straight to the server, and replies wait
    /// in an unbounded channel until ReceiveAsync reads them.
    /// </summary>
    private sealed class Transport(SimulatedQuareviaServer server)
        : IFrameTransport, IAsyncDisposable
    {
        private readonly SimulatedQuareviaServer _server = server;
        private readonly System.Threading.Channels.Channel<byte[]> _toClient =
            System.Threading.Channels.Channel.CreateUnbounded<byte[]>();

        /// <summary>
        /// Nothing to open, and the uri is not used.
        /// </summary>
        public Task ConnectAsync(Uri uri, CancellationToken ct) => Task.CompletedTask;

        public Task SendAsync(ReadOnlyMemory<byte> frame, CancellationToken ct)
        {
            // Parses and handles on the caller's thread; a malformed frame makes ParseFrom throw
            // out of SendAsync.
            _server.Handle(this, ClientMsg.Parser.ParseFrom(frame.ToArray()));
            return Task.CompletedTask;
        }

        public async Task<byte[]?> ReceiveAsync(CancellationToken ct)
        {
            // Once the channel is completed and drained, ReadAsync throws ChannelClosedException,
            // which becomes null to mark the end of the connection. Cancellation still surfaces as
            // OperationCanceledException.
            try { return await _toClient.Reader.ReadAsync(ct).ConfigureAwait(false); }
            catch (System.Threading.Channels.ChannelClosedException) { return null; }
        }

        /// <summary>
        /// Serializes at once; after Close the write fails and the message is dropped without
        /// notice.
        /// </summary>
        public void Deliver(ServerMsg message) => _toClient.Writer.TryWrite(message.ToByteArray());

        /// <summary>
        /// TryComplete makes a repeated close harmless, and frames already queued can still be
        /// read.
        /// </summary>
        public void Close() => _toClient.Writer.TryComplete();

        public Task CloseAsync(CancellationToken ct) { Close(); return Task.CompletedTask; }

        /// <summary>
        /// Besides closing, removes the session from the server so pushes no longer reach it.
        /// </summary>
        public ValueTask DisposeAsync()
        {
            Close();
            lock (_server._gate)
                _server._sessions.Remove(this);
            return ValueTask.CompletedTask;
        }
    }
}
