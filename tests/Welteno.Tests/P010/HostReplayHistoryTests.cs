using Welteno.Host;
using Welteno.Recorder.Storage;
using Welteno.Tests.PStubTicks;

namespace Welteno.Tests.P010;

public sealed partial class HostDemoTests
{
    [Test]
    public async Task DayReplayedFromAStartHourIsANewRowOfMesReplays()
    {
        // One session of ES ticks, one a second for ten minutes, in the local DxFeed folder.
        var ticks = Path.Combine(_root, "ticks");
        var open = new DateTimeOffset(2026, 12, 10, 14, 30, 0, TimeSpan.Zero);
        var ts = Enumerable.Range(0, 600).Select(i => open.ToUnixTimeSeconds() + i + 0.5).ToArray();
        await WriteEsTicks(ticks, "2026-12-10", ts);
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        await using var host = Started(store, ui, new AppConfig { DemoHistoryHours = 0, LocalTicksFolder = ticks, ReplaySpeed = 1 });
        await Until(ui, () => host.Status.Mode == "demo", "demo connection");

        // The session from its start, then from a start hour five minutes in: each traded, then quit.
        foreach (var startAt in new TimeSpan?[] { null, TimeZoneInfo.ConvertTime(open.AddMinutes(5), TimeZoneInfo.Local).TimeOfDay })
        {
            await BuyInReplay(host, ui, () => host.OpenReplayDay(DateOnly.FromDateTime(open.UtcDateTime), startAt));
            await Until(ui, () => host.TradesFor("ES").Count == 1, "the fill in the replay's trades");
            host.CloseReplay();
            await Until(ui, () => host.Status.Mode == "demo", "back on the demo");
        }
        Assert.That(host.ReplaySessions.Records, Has.Count.EqualTo(2));
    }

    [Test]
    public async Task RecordingStartedOnTheDxFeedDemoKeepsEachTradeOnce()
    {
        // The last half hour of ES, a tick a second, in the local DxFeed folder: the demo runs on it,
        // weekend trades kept so that it runs on any day.
        var ticks = Path.Combine(_root, "ticks");
        var now = DateTimeOffset.UtcNow;
        var ts = Enumerable.Range(0, 1800).Select(i => now.ToUnixTimeSeconds() - 1800 + i + 0.5).ToArray();
        await WriteEsTicks(ticks, now.ToString("yyyy-MM-dd"), ts);
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        await using var host = Started(store, ui, new AppConfig { DemoHistoryHours = 0, LocalTicksFolder = ticks, RecordingFolder = Path.Combine(_root, "rec"), KeepWeekendTrades = true });
        await Until(ui, () => host.Status.Mode == "demo" && host.Engine.TradeStamp("ES").Count == ts.Length, "the demo's trades");

        // Recording resubscribes every contract: the feed resumes where it stands, it does not give its trades again.
        host.SetRecordingOn(true);
        for (var pass = 0; pass < 80; pass++) { ui.Pump(); await Task.Delay(50); }
        Assert.That(host.Engine.TradeStamp("ES").Count, Is.EqualTo(ts.Length));
    }

    /// <summary>ES ticks at the given times, one lot each, buys and sells in turn, as the day's file of the local DxFeed folder.</summary>
    private static Task WriteEsTicks(string folder, string day, double[] ts) =>
        TickRelay.WriteParquetAsync(Path.Combine(folder, "ES", day + ".parquet"), TickRelay.Doubles("ts", ts),
            TickRelay.Doubles("price", ts.Select((_, i) => 6000 + i % 4 * 0.25).ToArray()), TickRelay.Longs("volume", ts.Select(_ => 1L).ToArray()),
            TickRelay.Strings("side", ts.Select((_, i) => i % 2 == 0 ? "BUY" : "SELL").ToArray()));
}
