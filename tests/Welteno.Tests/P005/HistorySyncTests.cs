/*
 * Checks history loading against a simulated server that holds trade ticks per symbol. A client
 * logged in on the history plant feeds a HistoryService. ContinuousHistory drives that service to
 * fill a window in memory and an on-disk HistoryCache, or the service is paged directly with
 * ForwardAsync. SetUp gives each test its own temporary directory for the cache file, and TearDown
 * deletes it with its contents, so no cache outlives a test.
 */
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;

namespace Welteno.Tests.P005;

public sealed class HistorySyncTests
{
    private string _dir = "";

    [SetUp]
    public void SetUp() => Directory.CreateDirectory(_dir = Path.Combine(Path.GetTempPath(), "p005-" + Guid.NewGuid().ToString("N")));

    [TearDown]
    public void TearDown() => Directory.Delete(_dir, true);

    /// <summary>
    /// The status handler is attached before StartAsync so that a LoggedIn change raised during
    /// start is not missed. The login must happen within 20 seconds, or WaitAsync throws and the
    /// test fails.
    /// </summary>
    private static async Task<WeltenoClient> HistoryPlantAsync(SimulatedWeltenoServer server)
    {
        var client = new WeltenoClient(new WeltenoClientOptions
        {
            GatewayUri = new Uri("wss://simulation.local"),
            InfraType = Renlarex.RequestLogin.Types.SysInfraType.HistoryPlant,
        }, server.CreateTransport);
        var loggedIn = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        client.StatusChanged += s => { if (s.State == ConnectionState.LoggedIn) loggedIn.TrySetResult(); };
        await client.StartAsync(new WeltenoCredentials("historian", "secret", "Welteno Test"));
        await loggedIn.Task.WaitAsync(TimeSpan.FromSeconds(20));
        return client;
    }

    [Test]
    public async Task WindowComesFromTheServerIntoMemoryAndOlderTradesIntoTheCache()
    {
        // Truncated to whole seconds, so tick times built from it carry no sub-second part and
        // compare exactly with what comes back.
        var now = DateTimeOffset.FromUnixTimeSeconds(DateTimeOffset.UtcNow.ToUnixTimeSeconds());
        var server = new SimulatedWeltenoServer();
        // 40 ticks five minutes apart, from 202 down to 7 minutes before now. Prices cycle over
        // seven quarter-point levels and volumes over 1 to 3.
        var ticks = Enumerable.Range(0, 40)
            .Select(i => (When: now.AddMinutes(-202 + 5 * i), Price: 5_600 + 0.25 * (i % 7), Volume: (ulong)(1 + i % 3), IsBid: i % 2 == 0))
            .ToList();
        server.HistoryBySymbol["ESM6"] = ticks;
        await using var client = await HistoryPlantAsync(server);
        using var cache = new HistoryCache(Path.Combine(_dir, "h.db"));
        var service = new HistoryService(() => client.Current);
        var merged = new List<TradeEvent>();
        var statuses = new List<HistorySyncStatus>();
        var windowLoaded = 0;

        await new ContinuousHistory(service, cache).RunAsync(new ContractInfo("ES", "ESM6", "CME", 0.25, 50), 0,
            TimeSpan.FromHours(2), chunk => { lock (merged) merged.AddRange(chunk); return Task.CompletedTask; },
            statuses.Add, now, windowLoaded: () => windowLoaded++);

        // The two-hour window starts at minute -120, so ticks 17 to 39 (minutes -117 to -7), 23 of
        // them, must be merged, while all 40 end up in the cache.
        var window = ticks.Where(t => t.When >= now.AddHours(-2)).ToList();
        Assert.That(merged.OrderBy(t => t.Time).Select(t => (t.Time, t.Price, t.Size)),
            Is.EqualTo(window.Select(t => (t.When, t.Price, (long)t.Volume))));
        // The window callback must fire exactly once for the whole run.
        Assert.That(windowLoaded, Is.EqualTo(1));
        // A day-long read spans every tick, including the ones older than the window.
        Assert.That(cache.Read("ESM6", now.AddDays(-1), now).Count, Is.EqualTo(ticks.Count));
        Assert.That(statuses[^1], Has.Property(nameof(HistorySyncStatus.Complete)).True
            .And.Property(nameof(HistorySyncStatus.Cached)).EqualTo(ticks.Count));
    }

    [Test]
    public async Task AFullPageWithABarWithoutVolumeStillLeadsToTheNextPage()
    {
        var start = DateTimeOffset.FromUnixTimeSeconds(DateTimeOffset.UtcNow.ToUnixTimeSeconds()).AddHours(-1);
        var server = new SimulatedWeltenoServer();
        // Five bars ten seconds apart, priced 5600 to 5604; the bar at 5601 has zero volume.
        server.HistoryBySymbol["ESM6"] = Enumerable.Range(0, 5)
            .Select(i => (When: start.AddSeconds(10 * i), Price: 5_600d + i, Volume: i == 1 ? 0UL : 1UL, IsBid: true))
            .ToList();
        await using var client = await HistoryPlantAsync(server);
        var prices = new List<double>();

        await foreach (var page in new HistoryService(() => client.Current).ForwardAsync(
            new ContractInfo("ES", "ESM6", "CME", 0.25, 50), start.AddSeconds(-1), 0, start.AddMinutes(1), pageSize: 3))
            prices.AddRange(page.Select(t => t.Price));

        // With pages of three, the first page holds the bars at 5600, 5601 and 5602. The
        // zero-volume bar yields no trade, yet 5603 and 5604 must still arrive from a second page.
        Assert.That(prices, Is.EqualTo(new[] { 5_600d, 5_602d, 5_603d, 5_604d }));
    }

    [Test]
    public async Task RefusedCurrentSessionIsReportedAndTheEarlierHistoryStillLoads()
    {
        var now = DateTimeOffset.UtcNow;
        var sessionStart = ContractChain.CurrentSessionStart(now);
        // The server refuses history from the current session start onwards, and both ticks lie 30
        // and 10 minutes before that start.
        var server = new SimulatedWeltenoServer { DenyHistoryAfter = sessionStart };
        server.HistoryBySymbol["ESM6"] = [(sessionStart.AddMinutes(-30), 5_600, 2, true), (sessionStart.AddMinutes(-10), 5_601, 1, false)];
        await using var client = await HistoryPlantAsync(server);
        using var cache = new HistoryCache(Path.Combine(_dir, "h.db"));
        var history = new ContinuousHistory(new HistoryService(() => client.Current), cache);
        var merged = new List<TradeEvent>();
        DateTimeOffset? denied = null;

        // The span reaches an hour before session start, so both the refused session and the
        // earlier ticks fall inside it.
        await history.RunAsync(new ContractInfo("ES", "ESM6", "CME", 0.25, 50), 0, now - sessionStart + TimeSpan.FromHours(1),
            chunk => { lock (merged) merged.AddRange(chunk); return Task.CompletedTask; }, null, now,
            sessionDenied: at => denied = at);

        Assert.That(history.CurrentSessionDenied, Is.True);
        Assert.That(denied, Is.EqualTo(sessionStart));
        Assert.That(merged.Select(t => t.Price), Is.EqualTo(new[] { 5_600d, 5_601d }));
    }
}
