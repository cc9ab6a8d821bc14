/*
 * Runs a WeltenoMarketConnection against a simulated server. The connection is asked for the ES
 * product, started, and reports the resolved contract, ESM6, through ContractResolved. One test
 * lets a synthetic feed push trades, quotes and book images once a symbol is subscribed, then
 * checks the events and the streaming status. The other gives the server an order-by-order
 * snapshot plus two updates and checks the book that the connection's DepthByOrder part builds.
 */
using System.Collections.Concurrent;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;

namespace Welteno.Tests.P005;

public sealed class MarketDataServiceTests
{
    [Test]
    public async Task SubscribedProductStreamsTradesQuotesAndBookFromTheSimulatedServer()
    {
        var server = new SimulatedWeltenoServer
        {
            OnSubscribe = SyntheticFeedRunner.Create(TimeProvider.System, TimeSpan.FromMilliseconds(20), _ => 5_000),
        };
        var options = new WeltenoClientOptions { GatewayUri = new Uri("wss://simulation.local") };
        await using var connection = new WeltenoMarketConnection(options, server.CreateTransport,
            new WeltenoCredentials("tester", "secret", "Welteno Test"));

        // Handlers are attached before StartAsync so the first events are caught. The completion
        // sources run continuations asynchronously, so awaiting code does not run inside an event
        // handler.
        var resolved = new TaskCompletionSource<ContractInfo>(TaskCreationOptions.RunContinuationsAsynchronously);
        var events = new ConcurrentQueue<MarketEvent>();
        var all = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        connection.Market.ContractResolved += c => resolved.TrySetResult(c);
        // Completes once at least one trade, one quote and one book update have arrived; later
        // TrySetResult calls do nothing.
        connection.Market.MarketEventReceived += e =>
        {
            events.Enqueue(e);
            if (events.OfType<TradeEvent>().Any() && events.OfType<BboEvent>().Any() && events.OfType<BookUpdateEvent>().Any())
                all.TrySetResult();
        };

        connection.Market.SetWanted(["ES"]);
        await connection.StartAsync();

        var contract = await resolved.Task.WaitAsync(TimeSpan.FromSeconds(20));
        Assert.That(contract.Symbol, Is.EqualTo("ESM6"));
        await all.Task.WaitAsync(TimeSpan.FromSeconds(20));

        Assert.That(server.ActiveSubscriptions, Does.Contain("ESM6"));
        Assert.That(events.Select(e => e.Symbol).Distinct(), Is.EqualTo(new[] { "ESM6" }));
        // A trade not flagged as a snapshot, so it comes from the live feed.
        var trade = events.OfType<TradeEvent>().First(t => !t.IsSnapshot);
        Assert.That(trade.Price, Is.GreaterThan(0));
        Assert.That(trade.Size, Is.GreaterThan(0));
        Assert.That(trade.Aggressor, Is.Not.EqualTo(Aggressor.Unknown));
        var quote = events.OfType<BboEvent>().First();
        Assert.That(quote.HasBidUpdate && quote.HasAskUpdate, Is.True);
        Assert.That(quote.BidPrice, Is.LessThan(quote.AskPrice));
        Assert.That(events.OfType<BookUpdateEvent>().Any(b => b.UpdateType == BookUpdateType.SnapshotImage && b.Bids.Count > 0),
            Is.True);
        // Every subscribed symbol coherent (book image or quote seen): the service reports the stream healthy.
        Assert.That(() => connection.Status.State, Is.EqualTo(ConnectionState.Streaming).After(5_000, 50));
    }

    [Test]
    public async Task OrderByOrderBookSyncsFromTheSnapshotThenFollowsUpdates()
    {
        // A new 40-lot sell order at 5600.25 that is not in the snapshot.
        var update = new Renlarex.DepthByOrder { Symbol = "ESM6", Exchange = "CME" };
        update.UpdateType.Add(Renlarex.DepthByOrder.Types.UpdateType.New);
        update.TransactionType.Add(Renlarex.DepthByOrder.Types.TransactionType.Sell);
        update.DepthPrice.Add(5_600.25);
        update.DepthSize64.Add(40);
        update.ExchangeOrderId.Add("big");
        // A delete for an order id that the snapshot never held.
        var gone = new Renlarex.DepthByOrder { Symbol = "ESM6", Exchange = "CME" };
        gone.UpdateType.Add(Renlarex.DepthByOrder.Types.UpdateType.Delete);
        gone.TransactionType.Add(Renlarex.DepthByOrder.Types.TransactionType.Buy);
        gone.DepthPrice.Add(5_600);
        gone.ExchangeOrderId.Add("never-seen");
        // The snapshot lists orders a and b at 5600 and 5599.75 and order c at 5600.25, followed
        // by the two updates.
        var server = new SimulatedWeltenoServer
        {
            DepthByOrder = _ => ([(true, 5_600, "a"), (true, 5_599.75, "b"), (false, 5_600.25, "c")], [update, gone]),
        };
        var options = new WeltenoClientOptions { GatewayUri = new Uri("wss://simulation.local") };
        await using var connection = new WeltenoMarketConnection(options, server.CreateTransport,
            new WeltenoCredentials("tester", "secret", "Welteno Test"), depthByOrder: true);
        var resolved = new TaskCompletionSource<ContractInfo>(TaskCreationOptions.RunContinuationsAsynchronously);
        connection.Market.ContractResolved += c => resolved.TrySetResult(c);
        connection.Market.SetWanted(["ES"]);
        await connection.StartAsync();
        var contract = await resolved.Task.WaitAsync(TimeSpan.FromSeconds(20));

        connection.DepthByOrder!.Watch(contract);

        var book = connection.DepthByOrder.BookOf("ESM6")!;
        // The three snapshot orders plus the new one give 4, and the delete of an unseen id is
        // counted as one unknown order.
        Assert.That(() => book.Stats, Has.Property(nameof(MboStats.Orders)).EqualTo(4)
            .And.Property(nameof(MboStats.UnknownOrders)).EqualTo(1).After(10_000, 50));
        Assert.That(book.Stats.Synced, Is.True);
        // Only the 40-lot reaches the size of 30. It is keyed by its price in ticks: 5600.25 /
        // 0.25 = 22 401.
        Assert.That(book.LargeOrders(30), Is.EqualTo(new Dictionary<(bool Ask, long Ticks), long> { [(true, 22_401)] = 40 }));
    }
}
