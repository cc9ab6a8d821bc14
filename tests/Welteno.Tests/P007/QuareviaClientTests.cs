/*
 * Drives the QUAREVIA market connection end to end against an in-process simulated server: logon
 * and accounts, product resolution and live quotes, paged time-and-sales history, order placement,
 * brackets, rejections and pings. SetUp builds a fresh server and connection for each test and
 * registers one contract, id 7, under two requests. Tests set up server state, start the
 * connection and then poll with Until, because events reach the feed and the gateway
 * asynchronously. The asserted prices show the scaling: server integers times the 0.25 tick, so
 * 20_000 reads as 5000.0.
 */
using System.Collections.Concurrent;
using Quarevia.WebApi;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Tests.P007;

/// <summary>The QUAREVIA client, market feed, tick history and trading gateway, each run against the
/// first commit's SimulatedQuareviaServer.</summary>
public sealed class QuareviaClientTests
{
    /// <summary>
    /// Serves as both the client's request timeout and the deadline Until polls against, so a stuck
    /// exchange fails the test after ten seconds instead of hanging it.
    /// </summary>
    static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
    /// <summary>
    /// Server timestamps are millisecond offsets from this base, which is how 60_000 becomes
    /// Base.AddMinutes(1) and 1_000 becomes Base.AddSeconds(1) in the assertions.
    /// </summary>
    static readonly DateTimeOffset Base = new(2026, 3, 2, 14, 0, 0, TimeSpan.Zero);

    /// <summary>
    /// Rebuilt in SetUp before every test, so no server state, contract or session carries over
    /// from one test to the next.
    /// </summary>
    SimulatedQuareviaServer _server = null!;
    QuareviaMarketConnection _connection = null!;
    string _symbol = "";

    [SetUp]
    public void SetUp()
    {
        _server = new SimulatedQuareviaServer { BaseTime = Base };
        // ESU6 is asked for by its contract request, ES by its root: both resolve to contract 7.
        _symbol = "ESU6";
        // With the 0.25 tick, a limit of 4990 is sent as 19_960 and a server price of 20_001 reads
        // back as 5000.25. Id 7 is the key that Levels, PushQuotes, PastTrades and the
        // time-and-sales query use.
        var contract = new SimulatedQuareviaServer.Contract(7, "F.US.EPU26", "U26", 0.25, 12.5, 0.25);
        _server.AddContract(QuareviaSymbols.ContractRequest("ES", _symbol, DateOnly.FromDateTime(DateTime.UtcNow))!, contract);
        _server.AddContract(QuareviaSymbols.RequestFor("ES"), contract);
        // The transport factory is the simulator's CreateTransport, so traffic goes to the
        // in-process server. These credentials are the ones LogsOnAndListsTheAccounts finds in the
        // received logon.
        _connection = new QuareviaMarketConnection(
            new QuareviaClientOptions { Uri = new Uri("wss://127.0.0.1:9"), RequestTimeout = Wait },
            _server.CreateTransport, new QuareviaCredentials("trader", "secret"));
    }

    [TearDown]
    public async Task TearDown() => await _connection.DisposeAsync();

    /// <summary>
    /// Checks the condition every 10 ms. Once Wait has passed, Assert.Fail throws with the awaited
    /// step named, so the loop ends either when the condition holds or as a failed test.
    /// </summary>
    static async Task Until(Func<bool> condition, string what)
    {
        var deadline = DateTime.UtcNow + Wait;
        while (!condition())
        {
            if (DateTime.UtcNow > deadline) Assert.Fail("timed out waiting for " + what);
            await Task.Delay(10);
        }
    }

    /// <summary>
    /// Returns the gateway only after both the order and position snapshots have arrived, so
    /// assertions on the book start from a complete snapshot.
    /// </summary>
    async Task<QuareviaTradingGateway> TradingReady()
    {
        await _connection.StartAsync();
        var gateway = _connection.Trading;
        await Until(() => gateway.OrdersReady && gateway.PositionsReady, "the trade snapshot");
        return gateway;
    }

    [Test]
    public async Task LogsOnAndListsTheAccounts()
    {
        var gateway = await TradingReady();

        // Either state passes, because the session may already have moved on to Streaming by the
        // time this line runs.
        Assert.That(_connection.Status.State, Is.AnyOf(ConnectionState.LoggedIn, ConnectionState.Streaming));
        var logon = _server.ReceivedLogons.Single();
        Assert.That((logon.UserName, logon.Password), Is.EqualTo(("trader", "secret")));
        Assert.That(gateway.Accounts.Select(a => (a.FcmId, a.IbId, a.AccountId, a.Name)),
            Is.EqualTo(new[] { ("QUAREVIA Demo", "S1", "DEMO-1", "Demo account") }));
        Assert.That(gateway.Account?.AccountId, Is.EqualTo("DEMO-1"));
        Assert.That(_server.ReceivedTradeSubscriptions.Single().SubscriptionScopes, Is.EquivalentTo(new uint[] { 1, 2, 4 }));
    }

    [Test]
    public async Task ResolvesTheProductAndStreamsItsQuotes()
    {
        // Seeds the depth snapshot for contract 7: a bid of 3 at 20_000 and an ask of 4 at 20_001,
        // which read as 5000.0 and 5000.25.
        _server.SnapshotBids.Add((20_000, 3));
        _server.SnapshotAsks.Add((20_001, 4));
        var feed = _connection.Market;
        // RunContinuationsAsynchronously keeps the awaiting test off the thread that raises
        // ContractResolved.
        var resolved = new TaskCompletionSource<ContractInfo>(TaskCreationOptions.RunContinuationsAsynchronously);
        var events = new ConcurrentQueue<MarketEvent>();
        // The handlers and SetWanted are registered before StartAsync, so the resolution and the
        // first events can't fire unobserved.
        feed.ContractResolved += c => resolved.TrySetResult(c);
        feed.MarketEventReceived += events.Enqueue;
        feed.SetWanted(["ES"]);
        await _connection.StartAsync();

        var contract = await resolved.Task.WaitAsync(Wait);
        Assert.That((contract.Product, contract.Symbol), Is.EqualTo(("ES", "ESU6")));
        // The depth snapshot makes the stream coherent, and the session reports it healthy.
        await Until(() => _connection.Status.State == ConnectionState.Streaming, "a streaming session");
        Assert.That(_server.Levels[7], Is.Not.Zero);

        // Worked example: a best bid at 20_000, size 5, time 60_000 gives BidPrice 5000.0, BidSize
        // 5 and Base+1 min. The trade at 20_001 with Take gives 5000.25 and Aggressor.Buy, and it
        // carries the same time in the assertion.
        _server.PushQuotes(7,
            SimulatedQuareviaServer.Best(true, 20_000, 5, time: 60_000),
            SimulatedQuareviaServer.Trade(20_001, 2, MarketData2.Quote.Types.SalesCondition.Take));
        // The trade is pushed after the best bid, so waiting for it is expected to leave exactly
        // one BboEvent queued as well.
        await Until(() => events.OfType<TradeEvent>().Any(), "the trade");

        var bbo = events.OfType<BboEvent>().Single();
        Assert.That((bbo.HasBidUpdate, bbo.BidPrice, bbo.BidSize, bbo.Time), Is.EqualTo((true, 5000.0, 5L, Base.AddMinutes(1))));
        var trade = events.OfType<TradeEvent>().Single();
        Assert.That((trade.Price, trade.Size, trade.Aggressor, trade.Time), Is.EqualTo((5000.25, 2L, Aggressor.Buy, Base.AddMinutes(1))));
    }

    [Test]
    public async Task AProductTheServerCannotResolveBecomesItsProblem()
    {
        var feed = _connection.Market;
        feed.SetWanted(["YM"]);
        await _connection.StartAsync();

        // YM was never registered on the server, so resolution is refused. The feed records the
        // refusal as a per-product problem rather than throwing, and lists no contract for it.
        await Until(() => feed.ProblemOf("YM") is not null, "the refusal");
        Assert.That(feed.ProblemOf("YM"), Does.Contain("F.US.YM").And.Contain("104"));
        Assert.That(feed.Contracts, Is.Empty);
    }

    [Test]
    public async Task ReadsTimeAndSalesAcrossSeveralReports()
    {
        // Two trades per report puts the three in-window trades into two reports, so the fetch
        // must join pages to return all three.
        _server.TradesPerReport = 2;
        var condition = MarketData2.Quote.Types.SalesCondition.Hit;
        _server.PastTrades.Add(new(7, 1_000, 20_000, 1, condition));
        _server.PastTrades.Add(new(7, 1_000, 20_004, 3, condition));
        _server.PastTrades.Add(new(7, 2_500, 20_008, 2, condition));
        // 9_000_000 ms is 2.5 hours after Base, well past the Base to Base+10 min window.
        _server.PastTrades.Add(new(7, 9_000_000, 20_009, 2, condition)); // after the window
        await _connection.StartAsync();
        await _connection.History.Ready.WaitAsync(Wait);

        var contract = new ContractInfo("ES", _symbol, "CME", 0.25, 50);
        var (trades, tickLevel) = await _connection.History.FetchAsync(contract, Base, Base.AddMinutes(10), false, 100, true, CancellationToken.None);

        // Hit maps to Aggressor.Sell. The prices 20_000, 20_004 and 20_008 scale to 5000.0, 5001.0
        // and 5002.0, and the offset 2_500 gives Base+2.5 s.
        Assert.That(trades.Select(t => (t.Time, t.Price, t.Size, t.Aggressor)), Is.EqualTo(new[]
        {
            (Base.AddSeconds(1), 5000.0, 1L, Aggressor.Sell),
            (Base.AddSeconds(1), 5001.0, 3L, Aggressor.Sell),
            (Base.AddSeconds(2.5), 5002.0, 2L, Aggressor.Sell),
        }));
        Assert.That(tickLevel, Is.False);
        var query = _server.TimeAndSalesRequests.Single().TimeAndSalesParameters;
        // The query names contract 7, resolved from ESU6, and expresses its window in the server's
        // relative milliseconds, starting at 0 for Base.
        Assert.That((query.ContractId, query.FromUtcTime, query.ToUtcTime), Is.EqualTo((7u, 0L, 601_000L)));
    }

    [Test]
    public async Task TimeAndSalesOutsideTheServersRangeIsAnEmptyPageAndAFailureThrows()
    {
        await _connection.StartAsync();
        await _connection.History.Ready.WaitAsync(Wait);
        var contract = new ContractInfo("ES", _symbol, "CME", 0.25, 50);

        // OutsideAllowedRange ends the fetch as an empty page, while AccessDenied below surfaces
        // as a QuareviaException.
        _server.TimeAndSalesResult = (uint)Historical2.TimeAndSalesReport.Types.ResultCode.OutsideAllowedRange;
        var (trades, _) = await _connection.History.FetchAsync(contract, Base, Base.AddMinutes(1), false, 100, true, CancellationToken.None);
        Assert.That(trades, Is.Empty);

        _server.TimeAndSalesResult = (uint)Historical2.TimeAndSalesReport.Types.ResultCode.AccessDenied;
        Assert.ThrowsAsync<QuareviaException>(() =>
            _connection.History.FetchAsync(contract, Base, Base.AddMinutes(1), false, 100, true, CancellationToken.None));
    }

    [Test]
    public async Task PlacesModifiesAndCancelsALimitOrder()
    {
        var gateway = await TradingReady();

        // The returned basket id is the handle for the book entry, ModifyAsync, CancelAsync and
        // the server's SimOrders record.
        var basket = await gateway.SubmitAsync(new OrderRequest(_symbol, "CME", OrderSide.Buy, OrderKind.Limit, 2, Price: 4990));
        var placed = _server.ReceivedOrderRequests.Single().NewOrder.Order;
        Assert.That((placed.ScaledLimitPrice, placed.Qty.Significand, placed.Side), Is.EqualTo((19_960L, 2L, 1u)));
        await Until(() => gateway.Book.Orders("DEMO-1").Any(), "the working order");
        Assert.That(gateway.Book.Orders("DEMO-1").Single().BasketId, Is.EqualTo(basket));

        await gateway.ModifyAsync(basket, 4995);
        await Until(() => gateway.Book.Orders("DEMO-1").Single().Price == 4995, "the modified price");

        await gateway.CancelAsync(basket);
        await Until(() => gateway.Book.Orders("DEMO-1").Count == 0, "the cancel");
        Assert.That(_server.SimOrders[basket].Status, Is.EqualTo(7u));
        Assert.That(gateway.Book.Fills("DEMO-1"), Is.Empty);
    }

    [Test]
    public async Task AMarketOrderFillsAndOpensThePosition()
    {
        var gateway = await TradingReady();
        // A market order fills at MarketPrice: 20_000, read back as 5000.0 in the fill and the
        // average price.
        _server.MarketPrice = 20_000;

        await gateway.SubmitAsync(new OrderRequest(_symbol, "CME", OrderSide.Sell, OrderKind.Market, 3));
        await Until(() => gateway.Book.Position("DEMO-1", _symbol)?.Net == -3, "the short position");

        var fill = gateway.Book.Fills("DEMO-1").Single();
        Assert.That((fill.Side, fill.Quantity, fill.Price), Is.EqualTo((OrderSide.Sell, 3L, 5000.0)));
        Assert.That(gateway.Book.Position("DEMO-1", _symbol)!.AvgPrice, Is.EqualTo(5000.0));
        Assert.That(gateway.Book.Orders("DEMO-1"), Is.Empty);
    }

    [Test]
    public async Task RefreshReadsThePositionsAgainThroughAFreshSubscription()
    {
        var gateway = await TradingReady();
        await gateway.SubmitAsync(new OrderRequest(_symbol, "CME", OrderSide.Buy, OrderKind.Market, 2));
        await Until(() => gateway.Book.Position("DEMO-1", _symbol)?.Net == 2, "the long position");

        // Opens a second trade subscription and waits up to Wait for its snapshot, so the long
        // position is rebuilt from the server rather than kept from before.
        await gateway.RefreshAsync(Wait);

        Assert.That(_server.ReceivedTradeSubscriptions, Has.Count.EqualTo(2));
        Assert.That(gateway.PositionsReady);
        Assert.That(gateway.Book.Position("DEMO-1", _symbol)?.Net, Is.EqualTo(2));
    }

    [Test]
    public async Task ABracketGoesLiveOnItsEntryFillAndItsExitsCancelEachOther()
    {
        var gateway = await TradingReady();
        _server.MarketPrice = 20_000;

        // Worked bracket on a 5000.0 entry with a 0.25 tick: the target is 5000 + 8×0.25 = 5002.0
        // and the stop is 5000 − 4×0.25 = 4999.0.
        var entry = await gateway.SubmitAsync(new OrderRequest(_symbol, "CME", OrderSide.Buy, OrderKind.Market, 1,
            Bracket: new BracketPlan(StopTicks: 4, TargetTicks: 8)));
        await Until(() => gateway.Book.Orders("DEMO-1").Count == 2 && gateway.Book.Position("DEMO-1", _symbol)?.Net == 1, "the two exits");

        // The bracket reaches the server as a single compound order carrying tick offsets rather
        // than prices.
        var compound = _server.ReceivedCompoundOrders.Single();
        Assert.That((compound.IsBracket, compound.ProfitTickOffset, compound.LossTickOffset), Is.EqualTo((true, 8, 4)));
        var exits = gateway.Book.Orders("DEMO-1");
        Assert.That(exits.All(o => o.Side == OrderSide.Sell && o.ParentBasket == entry));
        var target = exits.Single(o => o.Kind == OrderKind.Limit);
        Assert.That(target.Level, Is.EqualTo(5002.0));
        Assert.That(exits.Single(o => o.Kind == OrderKind.StopMarket).Level, Is.EqualTo(4999.0));
        Assert.That(gateway.Book.Position("DEMO-1", _symbol)?.Net, Is.EqualTo(1));

        // The target fills: the stop goes with it and the position is flat.
        _server.Fill(target.BasketId);
        await Until(() => gateway.Book.Orders("DEMO-1").Count == 0 && gateway.Book.Position("DEMO-1", _symbol)?.Net == 0
            && gateway.Book.Fills("DEMO-1").Count == 2, "the flat book");
        // Fills are listed in order: the buy entry first, then the sell target.
        Assert.That(gateway.Book.Fills("DEMO-1").Select(f => (f.Side, f.Price)),
            Is.EqualTo(new[] { (OrderSide.Buy, 5000.0), (OrderSide.Sell, 5002.0) }));
    }

    [Test]
    public async Task ARejectedRequestFailsTheCallAndARejectedOrderEndsWithItsReason()
    {
        var gateway = await TradingReady();
        var messages = new ConcurrentQueue<string>();
        gateway.Message += messages.Enqueue;

        // RejectNextRequest refuses the request itself, so SubmitAsync throws. RejectNextOrder
        // accepts the request and rejects the order afterwards, which shows only as a Message and
        // leaves the book empty.
        _server.RejectNextRequest = "market closed";
        var refused = Assert.ThrowsAsync<TradingRefusedException>(() =>
            gateway.SubmitAsync(new OrderRequest(_symbol, "CME", OrderSide.Buy, OrderKind.Limit, 1, Price: 4990)));
        Assert.That(refused!.Message, Does.Contain("market closed"));

        _server.RejectNextOrder = "no margin";
        await gateway.SubmitAsync(new OrderRequest(_symbol, "CME", OrderSide.Buy, OrderKind.Limit, 1, Price: 4990));
        await Until(() => messages.Any(m => m.Contains("no margin")), "the rejection message");
        Assert.That(gateway.Book.Orders("DEMO-1"), Is.Empty);
    }

    [Test]
    public async Task ARefusedLogonStopsTheSessionWithoutRetrying()
    {
        _server.LoginFailure = "bad password";
        await _connection.StartAsync();

        await Until(() => _connection.Status.State == ConnectionState.Failed, "the refusal");
        Assert.That(_connection.Status.Detail, Does.Contain("bad password").And.Contain("101"));
        // The pause leaves time for any reconnect attempt to reach the server before the logon
        // count is checked.
        await Task.Delay(300);
        Assert.That(_server.Logons, Is.EqualTo(1));
        Assert.That(_connection.Trading.Accounts, Is.Empty);
    }

    [Test]
    public async Task APingGetsItsPong()
    {
        await TradingReady();

        // The client answers the server's ping with a pong that echoes the token and carries a
        // ping time of 1234, as asserted.
        _server.Ping("keepalive-7");
        await Until(() => _server.ReceivedPongs.Count > 0, "the pong");
        var pong = _server.ReceivedPongs.Single();
        Assert.That((pong.Token, pong.PingUtcTime), Is.EqualTo(("keepalive-7", 1234L)));
    }
}
