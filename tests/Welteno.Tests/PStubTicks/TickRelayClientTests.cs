using System.Net;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Tests.PStubTicks;

/// <summary>
/// The program's own relay clients against the tick relay stand-in, serving a folder of one
/// session: NQ ticks, SPX cash bars and options flow, and one GEX levels event.
/// </summary>
[TestFixture]
public sealed class TickRelayClientTests
{
    internal static readonly DateOnly Day = new(2026, 12, 10);
    internal static readonly DateTimeOffset Open = new(2026, 12, 10, 14, 30, 0, TimeSpan.Zero);
    /// <summary>
    /// Every price is a multiple of 0.25, which binary floating point holds exactly, so PriceTicks
    /// times the tick size returns the same values.
    /// </summary>
    internal static readonly double[] Prices = [21000.00, 21000.25, 20999.75, 21000.50];
    private static readonly long[] Sizes = [1, 3, 2, 5];

    private string _root = "";
    private TickRelay _relay = null!;

    /// <summary>Fills a folder as the recorder leaves it and starts the stand-in over it.</summary>
    internal static async Task<(string Root, TickRelay Relay)> StartAsync()
    {
        var root = Path.Combine(Path.GetTempPath(), "pstubticks-" + Guid.NewGuid().ToString("N"));
        var served = Path.Combine(root, "served");
        // Trades fall at Open + 0.5 s, 1.5 s, 2.5 s and 3.5 s, all inside the one-minute window
        // read below.
        var ts = Prices.Select((_, i) => Open.ToUnixTimeSeconds() + i + 0.5).ToArray();
        await TickRelay.WriteParquetAsync(Path.Combine(served, "NQ", "2026-12-10.parquet"),
            TickRelay.Doubles("ts", ts), TickRelay.Doubles("price", Prices), TickRelay.Longs("volume", Sizes),
            TickRelay.Strings("side", "BUY", "BUY", "SELL", "BUY"));
        // Two SPX bars one minute apart, both on the same day as the ticks.
        await TickRelay.WriteParquetAsync(Path.Combine(served, "bars", "SPX", "2026-12-10.parquet"),
            TickRelay.Doubles("ts", ts[0], ts[0] + 60), TickRelay.Doubles("open", 6000, 6001),
            TickRelay.Doubles("high", 6002, 6003), TickRelay.Doubles("low", 5999, 6000), TickRelay.Doubles("close", 6001, 6002));
        // Each row holds one interval's flow. Read cumulated, (10, 1000) and (5, -400) become (10,
        // 1000) and (15, 600).
        await TickRelay.WriteParquetAsync(Path.Combine(served, "flow", "SPX", "2026-12-10.parquet"),
            TickRelay.Doubles("ts", ts[0], ts[0] + 60), TickRelay.Doubles("net_delta", 10, 5),
            TickRelay.Doubles("net_premium", 1000, -400));
        // A single levels event. Once it is sent, the stream has nothing more for the feed.
        await File.WriteAllTextAsync(Path.Combine(served, "stream.jsonl"),
            """{"id":"levels:NQ","d":{"as_of":"2026-12-10T14:30:00Z","levels":[{"name":"Call wall","price":21500,"kind":"call_wall","color":"#22c55e"}]}}""" + "\n");
        return (root, TickRelay.Start(served));
    }

    [OneTimeSetUp]
    public async Task SetUp() => (_root, _relay) = await StartAsync();

    [OneTimeTearDown]
    public void TearDown()
    {
        _relay.Dispose();
        Directory.Delete(_root, true);
    }

    [Test]
    public async Task DayListedAndItsTicksReachTheChartHistory()
    {
        // As TickSourceCatalog.Kept wraps the remote source, and as HistoryCoordinator fills a chart.
        using var source = new CachedTickSource(new RemoteTickSource(_relay.Url, TickRelay.Token), Path.Combine(_root, "copies"));
        Assert.That(await source.DaysAsync("NQ"), Is.EqualTo(new[] { Day }));

        var engine = new MarketEngine(InstrumentSpec.Defaults);
        var midnight = new DateTimeOffset(Day.ToDateTime(TimeOnly.MinValue), TimeSpan.Zero);
        // The batches are merged under the contract NQZ6, while the read below asks for NQ. The
        // range covers the whole UTC day of Day.
        await new LocalTickHistory(source) { CatchUpRounds = 0 }.FillAsync("NQ", "NQZ6",
            [new TimeRange(midnight, midnight.AddDays(1))], midnight.AddDays(1),
            batch => { engine.MergeHistory("NQZ6", batch); return Task.CompletedTask; }, _ => { });

        var (trades, tick) = engine.TradesBetween("NQ", Open.ToUnixTimeSeconds(), Open.ToUnixTimeSeconds() + 60);
        Assert.That(trades.Select(t => t.PriceTicks * tick), Is.EqualTo(Prices));
        Assert.That(trades.Select(t => t.Size), Is.EqualTo(Sizes));
        // A finished session read once is kept as a local copy.
        Assert.That(File.Exists(source.PathOf("NQ", Day)), Is.True);
    }

    [Test]
    public void WrongTokenIsRefused()
    {
        using var source = new RemoteTickSource(_relay.Url, "autre-jeton");
        var error = Assert.ThrowsAsync<HttpRequestException>(() => source.DaysAsync("NQ"));
        Assert.That(error!.StatusCode, Is.EqualTo(HttpStatusCode.Forbidden));
    }

    [Test]
    public async Task CashBarsAreRevalidatedByTheirETag()
    {
        using var bars = new CashBarSource(_relay.Url, TickRelay.Token);
        Assert.That(await bars.DaysAsync("SPX"), Is.EqualTo(new[] { Day }));
        var first = await bars.ReadDayAsync("SPX", Day);
        Assert.That(first.Select(b => b.Close), Is.EqualTo(new[] { 6001d, 6002d }));
        // Asked again, the relay answers 304 and the bars already read are served.
        Assert.That(await bars.ReadDayAsync("SPX", Day), Is.SameAs(first));
    }

    [Test]
    public async Task OptionsFlowIsReadCumulated()
    {
        using var flow = new OptionsFlowSource(_relay.Url, TickRelay.Token);
        Assert.That(await flow.DaysAsync("SPX"), Is.EqualTo(new[] { Day }));
        var points = await flow.ReadDayAsync("SPX", Day);
        Assert.That(points.Select(p => (p.NetDelta, p.NetPremium)), Is.EqualTo(new[] { (10d, 1000d), (15d, 600d) }));
    }

    [Test]
    public async Task GexLevelsArriveOverTheStream()
    {
        await using var feed = new GexFeed(_relay.Url, TickRelay.Token);
        feed.Start();
        // Waits up to 150 × 100 ms, that is 15 s.
        for (var waited = 0; feed.LevelsOf("NQ") is null && waited < 150; waited++)
            await Task.Delay(100);
        Assert.That(feed.LevelsOf("NQ")?.All.Select(l => (l.Name, l.Price)), Is.EqualTo(new[] { ("Call wall", 21500d) }));
        Assert.That(feed.Problem, Is.Null);
    }

    [Test]
    public async Task GexFeedReconnectsAfterASilenceLongerThanItsIdleLimit()
    {
        var retried = new TaskCompletionSource();
        // The delay hook marks the retry and then waits until cancelled, which holds the feed in
        // Reconnecting. With a 1 s idle limit, the silence after the single event is enough to
        // trigger it.
        await using var feed = new GexFeed(_relay.Url, TickRelay.Token,
            delay: (_, ct) => { retried.TrySetResult(); return Task.Delay(Timeout.Infinite, ct); },
            idleLimit: TimeSpan.FromSeconds(1));
        feed.Start();

        // Gives the retry at most 10 s.
        await Task.WhenAny(retried.Task, Task.Delay(TimeSpan.FromSeconds(10)));

        Assert.That(retried.Task.IsCompleted, Is.True);
        Assert.That(feed.State, Is.EqualTo(GexFeedState.Reconnecting));
    }
}
