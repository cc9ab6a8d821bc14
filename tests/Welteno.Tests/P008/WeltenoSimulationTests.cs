/*
 * Exercises the Welteno client against the in-process simulated gateway. It covers login, system
 * listing, heartbeats, market data, reference data, orders on the order plant, agreement
 * acceptance, reconnection, streamed replies and frame decoding. Each test builds its own server,
 * and usually its own client, through NewClient or LoggedInClient, both wired to
 * server.CreateTransport. Requests go through client.Current.RequestAsync and return every reply
 * in one batch. Pushed updates arrive on MessageReceived, so tests collect them in a queue and
 * poll with Until.
 */
using System.Collections.Concurrent;
using Google.Protobuf;
using Renlarex;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using SysInfraType = Renlarex.RequestLogin.Types.SysInfraType;

namespace Welteno.Tests.P008;

/// <summary>
/// The broker jobs, through the real WeltenoClient/WeltenoConnection and the in-process
/// simulated gateway (SimulatedWeltenoServer.CreateTransport).
/// </summary>
public sealed class WeltenoSimulationTests
{
    /// <summary>
    /// The third value names the system to log into. The agreements test shows a refused login ends
    /// in the Failed state with no Current session.
    /// </summary>
    private static readonly WeltenoCredentials Credentials = new("trader", "secret", "Welteno Test");

    /// <summary>
    /// The reconnect delays are kept at 50 to 200 ms so DroppedConnectionIsReestablished sees the
    /// new login well inside Until's ten-second deadline.
    /// </summary>
    private static WeltenoClient NewClient(SimulatedWeltenoServer server, SysInfraType plant = SysInfraType.TickerPlant) =>
        new(new WeltenoClientOptions
        {
            GatewayUri = new Uri("wss://127.0.0.1/"),
            InfraType = plant,
            RequestTimeout = TimeSpan.FromSeconds(5),
            ReconnectInitialDelay = TimeSpan.FromMilliseconds(50),
            ReconnectMaxDelay = TimeSpan.FromMilliseconds(200),
        }, server.CreateTransport);

    /// <summary>
    /// Polls every 20 ms and fails the test, naming the awaited step, if the condition still
    /// doesn't hold after ten seconds.
    /// </summary>
    private static async Task Until(Func<bool> condition, string what)
    {
        var deadline = DateTime.UtcNow.AddSeconds(10);
        while (!condition())
        {
            if (DateTime.UtcNow > deadline) Assert.Fail("timed out waiting for " + what);
            await Task.Delay(20);
        }
    }

    /// <summary>
    /// StartAsync returns before login completes, so this waits for the LoggedIn state before
    /// handing the client to the test.
    /// </summary>
    private static async Task<WeltenoClient> LoggedInClient(SimulatedWeltenoServer server, SysInfraType plant = SysInfraType.TickerPlant)
    {
        var client = NewClient(server, plant);
        await client.StartAsync(Credentials);
        await Until(() => client.Status.State == ConnectionState.LoggedIn, "login");
        return client;
    }

    [Test]
    public async Task ClientLogsInOnTheSimulatedGateway()
    {
        var server = new SimulatedWeltenoServer { HeartbeatIntervalSeconds = 7 };
        await using var client = await LoggedInClient(server);

        Assert.That(client.Current, Is.Not.Null);
        // The interval the server announces at login, 7 seconds, becomes the client's heartbeat
        // interval.
        Assert.That(client.HeartbeatInterval, Is.EqualTo(TimeSpan.FromSeconds(7)));
        Assert.That(server.LastLoginHadPassword, Is.True);
        Assert.That(server.LastLoginInfraType, Is.EqualTo(SysInfraType.TickerPlant));
        Assert.That(server.LastTickerUser, Is.EqualTo("trader"));
    }

    [Test]
    public async Task SystemListIsReadAndHeartbeatsKeepTheSessionUp()
    {
        // A 0.3 s heartbeat interval makes two heartbeats arrive within about a second, and the
        // session must still be logged in afterwards.
        var server = new SimulatedWeltenoServer { Systems = ["Welteno Test", "Welteno Paper"], HeartbeatIntervalSeconds = 0.3 };
        await using var client = NewClient(server);

        // System listing works before StartAsync, on a client that is not logged in.
        var systems = await client.ListSystemsAsync();
        Assert.That(systems, Is.EqualTo(new[] { "Welteno Test", "Welteno Paper" }));

        await client.StartAsync(Credentials);
        await Until(() => Volatile.Read(ref server.HeartbeatsReceived) >= 2, "two heartbeats");
        Assert.That(client.Status.State, Is.EqualTo(ConnectionState.LoggedIn));
    }

    [Test]
    public async Task SubscribedSymbolReceivesBookQuotesAndTrades()
    {
        // Once subscribed, the synthetic feed publishes every 20 ms around a price of 5000 for any
        // symbol.
        var server = new SimulatedWeltenoServer
        {
            OnSubscribe = SyntheticFeedRunner.Create(TimeProvider.System, TimeSpan.FromMilliseconds(20), _ => 5000),
        };
        await using var client = await LoggedInClient(server);
        var received = new ConcurrentQueue<IMessage>();
        client.MessageReceived += m => received.Enqueue(m.Message);

        var replies = await client.Current!.RequestAsync(new RequestMarketDataUpdate
        {
            TemplateId = TemplateIds.RequestMarketDataUpdate, Symbol = "ESM6", Exchange = "CME",
            Request = RequestMarketDataUpdate.Types.Request.Subscribe, UpdateBits = 47u,
        }, TimeSpan.FromSeconds(5));

        Assert.That(ResponseCode.From(replies.OfType<ResponseMarketDataUpdate>().Single().RpCode).IsOk, Is.True);
        await Until(() => received.OfType<LastTrade>().Any(), "a trade");
        // The global:: prefix pins the Renlarex OrderBook type. The snapshot image must be a book
        // that is not crossed: the highest bid sits below the lowest ask.
        var snapshot = received.OfType<global::Renlarex.OrderBook>().First(b => b.UpdateType == global::Renlarex.OrderBook.Types.UpdateType.SnapshotImage);
        var quote = received.OfType<BestBidOffer>().First();
        Assert.That(snapshot.Symbol, Is.EqualTo("ESM6"));
        Assert.That(snapshot.BidPrice.Max(), Is.LessThan(snapshot.AskPrice.Min()));
        // The first best bid and offer is a snapshot, with the bid at 5000 and the ask one 0.25
        // tick above.
        Assert.That((quote.IsSnapshot, quote.BidPrice, quote.AskPrice), Is.EqualTo((true, 5000d, 5000.25d)));
        Assert.That(server.ActiveSubscriptions, Is.EqualTo(new[] { "ESM6" }));
    }

    [Test]
    public async Task LimitOrderRestsThenFillsOnTheOrderPlant()
    {
        var server = new SimulatedWeltenoServer();
        // Setting the last trade at 5000 before the order arrives puts the 4999.75 buy limit below
        // the market, so it rests.
        server.Orders.OnTrade("ESM6", 5000);
        await using var client = await LoggedInClient(server, SysInfraType.OrderPlant);
        var received = new ConcurrentQueue<IMessage>();
        client.MessageReceived += m => received.Enqueue(m.Message);

        var replies = await client.Current!.RequestAsync(new RequestNewOrder
        {
            TemplateId = TemplateIds.RequestNewOrder, FcmId = SimulatedOrders.Fcm, IbId = SimulatedOrders.Ib,
            AccountId = SimulatedOrders.AccountId, Symbol = "ESM6", Exchange = "CME", Quantity64 = 2,
            TransactionType = RequestNewOrder.Types.TransactionType.Buy, Duration = RequestNewOrder.Types.Duration.Day,
            PriceType = RequestNewOrder.Types.PriceType.Limit, Price = 4999.75, TradeRoute = SimulatedOrders.Route,
        }, TimeSpan.FromSeconds(5));
        var basket = replies.OfType<ResponseNewOrder>().Single().BasketId;

        await Until(() => received.OfType<WeltenoOrderNotification>().Any(n => n.BasketId == basket), "the open order");
        Assert.That(received.OfType<ExchangeOrderNotification>(), Is.Empty, "a limit below the last price rests");
        Assert.That(server.Orders.WorkingCount, Is.EqualTo(1));

        // A trade at the limit price fills the whole quantity of 2 at 4999.75 and completes the
        // order, leaving a net position of +2.
        server.Orders.OnTrade("ESM6", 4999.75);
        await Until(() => received.OfType<WeltenoOrderNotification>()
            .Any(n => n.BasketId == basket && n.NotifyType == WeltenoOrderNotification.Types.NotifyType.Complete), "the completion");
        var fill = received.OfType<ExchangeOrderNotification>().Single();
        Assert.That((fill.BasketId, fill.NotifyType, fill.FillPrice, fill.FillSize64), Is.EqualTo(
            (basket, ExchangeOrderNotification.Types.NotifyType.Fill, 4999.75, 2UL)));
        Assert.That(server.Orders.NetOf("ESM6"), Is.EqualTo(2));
    }

    [Test]
    public async Task ReferenceDataIsServedForTheFrontMonthSymbol()
    {
        var server = new SimulatedWeltenoServer();
        await using var client = await LoggedInClient(server);

        var replies = await client.Current!.RequestAsync(new RequestReferenceData
        {
            TemplateId = TemplateIds.RequestReferenceData, Symbol = "ESM6", Exchange = "CME",
        }, TimeSpan.FromSeconds(5));

        var data = replies.OfType<ResponseReferenceData>().Single();
        Assert.That(ResponseCode.From(data.RpCode).IsOk, Is.True);
        Assert.That((data.ProductCode, data.MinQpriceChange), Is.EqualTo(("ES", 0.25)));
    }

    [Test]
    public async Task RealisticBuyMarketWithOnlyABidWaitsForAPrice()
    {
        var server = new SimulatedWeltenoServer();
        // In realistic mode a market buy needs a price to buy at. A bid alone (4999.75, ask null)
        // doesn't give one, so the order waits until the trade at 5000 and fills there.
        server.Orders.Realistic = true;
        server.Orders.OnBbo("ESM6", 4999.75, null, 5, 0);
        await using var client = await LoggedInClient(server, SysInfraType.OrderPlant);
        var received = new ConcurrentQueue<IMessage>();
        client.MessageReceived += m => received.Enqueue(m.Message);

        await client.Current!.RequestAsync(new RequestNewOrder
        {
            TemplateId = TemplateIds.RequestNewOrder, FcmId = SimulatedOrders.Fcm, IbId = SimulatedOrders.Ib,
            AccountId = SimulatedOrders.AccountId, Symbol = "ESM6", Exchange = "CME", Quantity64 = 1,
            TransactionType = RequestNewOrder.Types.TransactionType.Buy, Duration = RequestNewOrder.Types.Duration.Day,
            PriceType = RequestNewOrder.Types.PriceType.Market, TradeRoute = SimulatedOrders.Route,
        }, TimeSpan.FromSeconds(5));
        server.Orders.OnTrade("ESM6", 5000);

        await Until(() => received.OfType<ExchangeOrderNotification>().Any(), "the fill");
        Assert.That(received.OfType<ExchangeOrderNotification>().Single().FillPrice, Is.EqualTo(5000));
    }

    [Test]
    public async Task RefusedLoginIsReportedAsFailed()
    {
        // The server refuses the login with rp_code 13. The status detail carries that code,
        // WeltenoLogins.IsDead classes it as final, and no session remains.
        var server = new SimulatedWeltenoServer { LoginFailure = ("13", "permission denied") };
        await using var client = NewClient(server);
        var failed = new TaskCompletionSource<ConnectionStatus>(TaskCreationOptions.RunContinuationsAsynchronously);
        client.StatusChanged += s => { if (s.State == ConnectionState.Failed) failed.TrySetResult(s); };

        await client.StartAsync(Credentials);
        var status = await failed.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.That(status.Detail, Does.Contain("rp_code 13"));
        Assert.That(WeltenoLogins.IsDead(status.Detail), Is.True);
        Assert.That(client.Current, Is.Null);
    }

    [Test]
    public async Task PendingAgreementsRefuseTheLoginUntilAcceptedOnTheRepositoryPlant()
    {
        var server = new SimulatedWeltenoServer { RefuseLoginUntilAgreementsAccepted = true };
        // A single pending agreement, A1. While it is pending, logins other than the repository
        // plant's are refused.
        server.PendingAgreements.Add(("A1", "Market data", null, "<p>terms</p>"));
        await using var ticker = NewClient(server);
        var refusals = 0;
        ticker.StatusChanged += s => { if (s.State == ConnectionState.Failed) Interlocked.Increment(ref refusals); };
        await ticker.StartAsync(Credentials);
        await Until(() => Volatile.Read(ref refusals) > 0, "the refusal");

        // The repository plant is let in while agreements are pending: it lists and accepts them.
        await using var repository = await LoggedInClient(server, SysInfraType.RepositoryPlant);
        var listed = await repository.Current!.RequestAsync(
            new RequestListUnacceptedAgreements { TemplateId = TemplateIds.RequestListUnacceptedAgreements }, TimeSpan.FromSeconds(5));
        // The list reply ends with an entry whose id is empty, so empty ids are filtered out
        // before comparing.
        Assert.That(listed.OfType<ResponseListUnacceptedAgreements>().Select(a => a.AgreementId).Where(id => id.Length > 0),
            Is.EqualTo(new[] { "A1" }));
        var accepted = await repository.Current.RequestAsync(new RequestAcceptAgreement
        {
            TemplateId = TemplateIds.RequestAcceptAgreement, AgreementId = "A1", MarketDataUsageCapacity = MarketDataUsage.NonProfessional,
        }, TimeSpan.FromSeconds(5));
        Assert.That(ResponseCode.From(accepted.OfType<ResponseAcceptAgreement>().Single().RpCode).IsOk, Is.True);

        // The ticker client keeps retrying after its refusal, so it logs in by itself once A1 is
        // accepted.
        await Until(() => ticker.Status.State == ConnectionState.LoggedIn, "the ticker login after acceptance");
        Assert.That(server.AcceptedAgreements, Is.EqualTo(new[] { ("A1", (string?)MarketDataUsage.NonProfessional) }));
    }

    [Test]
    public async Task DroppedConnectionIsReestablished()
    {
        var server = new SimulatedWeltenoServer();
        await using var client = await LoggedInClient(server);
        var lost = 0;
        client.ConnectionLost += _ => Interlocked.Increment(ref lost);

        // Dropping the transport must raise ConnectionLost once, open a second connection, log in
        // again and count one reconnect.
        server.ActiveTransport.Drop();

        await Until(() => server.ConnectionCount == 2 && client.Status.State == ConnectionState.LoggedIn, "the new login");
        Assert.That(lost, Is.EqualTo(1));
        Assert.That(client.Metrics.Reconnects, Is.EqualTo(1));
    }

    [Test]
    public async Task StreamedRepliesStayInOneBatchUntilTheFinalCode()
    {
        var server = new SimulatedWeltenoServer();
        await using var client = await LoggedInClient(server);

        var replies = await client.Current!.RequestAsync(
            new RequestProductCodes { TemplateId = TemplateIds.RequestProductCodes }, TimeSpan.FromSeconds(5));

        // Every reply arrives in one batch. The last entry has an empty product code and rp_code
        // "0", and that final code closes the stream.
        var codes = replies.Cast<ResponseProductCodes>().ToList();
        Assert.That(codes.Select(c => c.ProductCode), Is.EqualTo(new[] { "ES", "CL", "" }));
        Assert.That(codes[^1].RpCode, Is.EqualTo(new[] { "0" }));
    }

    [Test]
    public void UnknownOrCorruptFramesAreReportedNotThrown()
    {
        // Template 9999 has no handler, so decoding reports an error instead of throwing. Two 0xFF
        // bytes are not a valid Protobuf frame at all.
        var unknown = new MessageType { TemplateId = 9999 }.ToByteArray();

        Assert.That(MessageRouter.TryDecode(unknown, DateTimeOffset.UtcNow, out var message, out var error), Is.False);
        Assert.That((message, error), Is.EqualTo(((InboundMessage?)null, "template_id 9999 non pris en charge")));
        Assert.That(MessageRouter.TryDecode([0xFF, 0xFF], DateTimeOffset.UtcNow, out _, out error), Is.False);
        Assert.That(error, Does.StartWith("trame Protobuf invalide"));
    }
}
