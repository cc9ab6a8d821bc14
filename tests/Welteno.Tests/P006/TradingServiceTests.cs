/*
 * Drives a TradingService logged in to simulated order and PnL plants and checks what its
 * TradingBook shows: working orders, positions, fills, round trips, day P&L and risk values. SetUp
 * starts a fresh server that sends risk data and has a last trade at 5000, so market orders fill
 * at that price. It then starts the service and waits until orders, positions and fills are
 * loaded, and TearDown disposes the service. The tests cover market, limit and bracket orders, a
 * server refusal, the daily loss limit, the timing of replayed fills, and flattening a symbol when
 * a cancel is lost.
 */
using Renlarex;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using SysInfraType = Renlarex.RequestLogin.Types.SysInfraType;

namespace Welteno.Tests.P006;

/// <summary>
/// Orders through <see cref="TradingService"/> on the simulated Order and PnL Plants of 008.
/// </summary>
public sealed class TradingServiceTests
{
    const string Symbol = "ESM6";
    const string Account = SimulatedOrders.AccountId;

    SimulatedWeltenoServer _server = null!;
    TradingService _service = null!;

    /// <summary>
    /// Each client gets its transport from the shared server and a 5 second request timeout.
    /// </summary>
    WeltenoClient Client(SysInfraType plant) => new(new WeltenoClientOptions
    {
        GatewayUri = new Uri("wss://127.0.0.1/"),
        InfraType = plant,
        RequestTimeout = TimeSpan.FromSeconds(5),
    }, _server.CreateTransport);

    /// <summary>
    /// Polls every 20 ms and fails the test after 10 seconds, naming what it waited for.
    /// </summary>
    static async Task Until(Func<bool> condition, string what)
    {
        var deadline = DateTime.UtcNow.AddSeconds(10);
        while (!condition())
        {
            if (DateTime.UtcNow > deadline) Assert.Fail("timed out waiting for " + what);
            await Task.Delay(20);
        }
    }

    [SetUp]
    public async Task SetUp()
    {
        _server = new SimulatedWeltenoServer();
        _server.Orders.SendsRisk = true;
        _server.Orders.OnTrade(Symbol, 5000);
        _service = new TradingService(Client(SysInfraType.OrderPlant), Client(SysInfraType.PnlPlant),
            new WeltenoCredentials("trader", "secret", "Welteno Test"), _ => null);
        await _service.StartAsync();
        await Until(() => _service.OrdersReady && _service.PositionsReady && _service.FillsReady, "the trading login");
    }

    [TearDown]
    public async Task TearDown() => await _service.DisposeAsync();

    /// <summary>
    /// Zero when the book holds no position for the account and symbol.
    /// </summary>
    long Net => _service.Book.Position(Account, Symbol)?.Net ?? 0;

    /// <summary>
    /// Null once the order has left the book, which is how cancels and fills are awaited.
    /// </summary>
    WorkingOrder? Working(string basket) => _service.Book.Orders(Account).FirstOrDefault(o => o.BasketId == basket);

    /// <summary>
    /// Returns the basket id, which identifies the order for Working, CancelAsync and ParentBasket.
    /// </summary>
    Task<string> Submit(OrderSide side, OrderKind kind, long quantity, double? price = null, BracketPlan? bracket = null) =>
        _service.SubmitAsync(new OrderRequest(Symbol, "CME", side, kind, quantity, price, Bracket: bracket));

    [Test]
    public async Task Market_limit_and_bracket_orders_reach_the_book_the_position_and_the_round_trips()
    {
        var signals = new List<OrderSignal>();
        // Signals may arrive on another thread, hence the lock.
        _service.Book.Signaled += s => { lock (signals) signals.Add(s); };
        Assert.That(_service.Account?.AccountId, Is.EqualTo(Account));

        await Submit(OrderSide.Buy, OrderKind.Market, 1);
        await Until(() => Net == 1, "the market fill in the position");

        var limit = await Submit(OrderSide.Buy, OrderKind.Limit, 1, 4990);
        await Until(() => Working(limit) is { Kind: OrderKind.Limit, Price: 4990 }, "the resting limit");
        await _service.CancelAsync(limit);
        await Until(() => Working(limit) is null, "the cancel");
        Assert.That(signals, Does.Contain(OrderSignal.Canceled));

        // From the 5000 fill, 8 ticks of 0.25 put the stop at 4998 and the target at 5002.
        var entry = await Submit(OrderSide.Buy, OrderKind.Market, 1, bracket: new BracketPlan(8, 8));
        await Until(() => Net == 2 && _service.Book.Orders(Account).Count(o => o.ParentBasket == entry) == 2, "the bracket legs");
        var legs = _service.Book.Orders(Account).Where(o => o.ParentBasket == entry).ToList();
        Assert.That(legs.Select(o => (o.Side, o.Kind, o.Level)), Is.EquivalentTo(new[]
        {
            (OrderSide.Sell, OrderKind.StopMarket, (double?)4998),
            (OrderSide.Sell, OrderKind.Limit, (double?)5002),
        }));

        // The target fills; its stop goes with it.
        _server.Orders.OnTrade(Symbol, 5002);
        // The target sells one lot, so the net drops from 2 to 1 and both legs leave the book.
        await Until(() => Net == 1 && !_service.Book.Orders(Account).Any(o => o.ParentBasket == entry), "the target fill");

        // The long bought at 5000 and sold at 5002 is the only closed round trip, and it is a
        // winner.
        var trips = TradeHistory.Build(_service.Book.Fills(Account));
        Assert.That(trips.Count(t => t.ExitAt is not null), Is.EqualTo(1));
        var closed = trips.Single(t => t.ExitAt is not null);
        Assert.That((closed.Long, closed.Quantity, closed.EntryPrice, closed.ExitPrice, closed.Win),
            Is.EqualTo((true, 1L, 5000.0, (double?)5002, true)));
        // 2 points realised on the closed lot and 2 open on the one left, 20 a point.
        await Until(() => _service.Book.DayPnl(Account) == 80, "the day P&L");

        var risk = _service.Book.Risk(Account);
        Assert.That(risk["loss_limit"], Is.EqualTo("1000"));
        Assert.That(AccountRisk.Mll(risk), Is.EqualTo(48000));
    }

    [Test]
    public void An_order_the_server_refuses_is_reported_back()
    {
        // The refusal text must come back in the exception, and the server must hold no position.
        _server.Orders.RejectWith = "insufficient margin";

        var refused = Assert.ThrowsAsync<TradingRefusedException>(() => Submit(OrderSide.Buy, OrderKind.Market, 1));

        Assert.That(refused!.Message, Does.Contain("insufficient margin"));
        Assert.That(_server.Orders.NetOf(Symbol), Is.Zero);
    }

    [Test]
    public async Task A_daily_loss_past_the_limit_refuses_new_entries_but_lets_the_position_be_reduced()
    {
        // Two lots are bought at 5000, then one is sold at 4995, which realises 5 points × 20 =
        // −100, below −99.
        await Submit(OrderSide.Buy, OrderKind.Market, 2);
        await Until(() => Net == 2, "the entry");
        _server.Orders.OnTrade(Symbol, 4995);
        await Submit(OrderSide.Sell, OrderKind.Market, 1);
        await Until(() => _service.Book.DayPnl(Account) is < -99, "the realised loss");

        string? latched = null;
        _service.LimitLatched += (_, _, reason) => latched = reason;
        // The limit of 50 is already passed, so the latch fires inside SetLimits; the handler is
        // attached first so it sees it.
        _service.SetLimits(new RiskLimits(50, null));

        Assert.That(latched, Is.Not.Null);
        Assert.That(_service.LimitReached, Is.EqualTo(latched));
        // New entries are refused with the latched reason, while the sell that reduces the
        // position still fills.
        var refused = Assert.ThrowsAsync<TradingRefusedException>(() => Submit(OrderSide.Buy, OrderKind.Market, 1));
        Assert.That(refused!.Message, Is.EqualTo(latched));
        await Submit(OrderSide.Sell, OrderKind.Market, 1);
        await Until(() => Net == 0, "the reduction");
    }

    [Test]
    public void A_replayed_fill_without_its_own_instant_does_not_shift_the_wall_clock_fills()
    {
        var book = new TradingBook();
        var t0 = new DateTimeOffset(2026, 12, 14, 14, 0, 0, TimeSpan.Zero);
        // Six hours after t0, the time a replayed fill is stamped with.
        var replayedAt = (int)t0.AddHours(6).ToUnixTimeSeconds();
        // A row with its own instant: the wall clock runs 5 hours behind.
        book.Apply(new ResponseShowFillHistory { AccountId = Account, Symbol = Symbol, BasketId = "B1", FillId = "1",
            FillSize = 1, FillPrice = 5000, TransactionType = "BUY", SourceSsboe = (int)t0.ToUnixTimeSeconds(),
            FillDate = "20261214", FillTime = "09:00:00" });
        // A replayed fill stamped only with the replay time.
        book.Apply(new ExchangeOrderNotification { NotifyType = ExchangeOrderNotification.Types.NotifyType.Fill,
            IsSnapshot = true, AccountId = Account, Symbol = Symbol, BasketId = "B2", FillId = "2", FillSize64 = 1,
            FillPrice = 5001, Ssboe = replayedAt, FillDate = "20261214", FillTime = "10:00:00" });
        // A row without its own instant is placed at its wall clock plus the offset.
        book.Apply(new ResponseShowFillHistory { AccountId = Account, Symbol = Symbol, BasketId = "B3", FillId = "3",
            FillSize = 1, FillPrice = 5002, TransactionType = "SELL", Ssboe = replayedAt,
            FillDate = "20261214", FillTime = "11:00:00" });

        // The first row maps 09:00 wall clock to t0 at 14:00, a 5 hour offset, so 11:00 becomes
        // 16:00, which is t0 plus 2 hours. Had the replayed 10:00 row, stamped t0 plus 6 hours,
        // set the offset instead, 11:00 would land at 21:00.
        Assert.That(book.Fills(Account).Single(f => f.Price == 5002).At, Is.EqualTo(t0.AddHours(2)));
    }

    [Test]
    public async Task Closing_a_symbol_cancels_its_order_again_when_the_concurrent_cancel_times_out()
    {
        // The order plant's transport loses the first cancel, and the 1 second service timeout
        // lets that cancel time out quickly.
        var order = new WeltenoClient(new WeltenoClientOptions
        {
            GatewayUri = new Uri("wss://127.0.0.1/"), InfraType = SysInfraType.OrderPlant, RequestTimeout = TimeSpan.FromSeconds(5),
        }, () => new FirstCancelLost(_server.CreateTransport()));
        await using var service = new TradingService(order, Client(SysInfraType.PnlPlant),
            new WeltenoCredentials("trader", "secret", "Welteno Test"), _ => null, requestTimeout: TimeSpan.FromSeconds(1));
        await service.StartAsync();
        await Until(() => service.OrdersReady && service.PositionsReady, "the trading login");
        var limit = await service.SubmitAsync(new OrderRequest(Symbol, "CME", OrderSide.Buy, OrderKind.Limit, 1, 4990));
        await Until(() => service.Book.Orders(Account).Any(o => o.BasketId == limit), "the resting limit");

        // The exit is refused (wrong exchange) and the concurrent cancel gets no answer.
        var refused = Assert.ThrowsAsync<TradingRefusedException>(() => service.FlattenSymbolAsync(Symbol, "CBOT"));

        // A working count of zero shows the limit was still canceled after the lost cancel timed
        // out.
        Assert.That(refused!.Message, Does.Contain("not listed on CBOT"));
        Assert.That(_server.Orders.WorkingCount, Is.Zero);
    }

    /// <summary>A transport that never delivers the first cancel request.</summary>
    sealed class FirstCancelLost(IFrameTransport inner) : IFrameTransport
    {
        /// <summary>
        /// Stays 0 until the first cancel is swallowed, then becomes 1.
        /// </summary>
        int _lost;
        public Task ConnectAsync(Uri uri, CancellationToken ct) => inner.ConnectAsync(uri, ct);
        /// <summary>
        /// Each outgoing frame is parsed for its template id. Interlocked.Exchange returns the old
        /// value, so only the first cancel, even among concurrent sends, reports completion without
        /// being sent.
        /// </summary>
        public Task SendAsync(ReadOnlyMemory<byte> frame, CancellationToken ct) =>
            MessageType.Parser.ParseFrom(frame.Span).TemplateId == TemplateIds.RequestCancelOrder && Interlocked.Exchange(ref _lost, 1) == 0
                ? Task.CompletedTask : inner.SendAsync(frame, ct);
        public Task<byte[]?> ReceiveAsync(CancellationToken ct) => inner.ReceiveAsync(ct);
        public Task CloseAsync(CancellationToken ct) => inner.CloseAsync(ct);
        public ValueTask DisposeAsync() => inner.DisposeAsync();
    }
}
