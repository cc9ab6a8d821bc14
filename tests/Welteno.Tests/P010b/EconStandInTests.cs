using System.Collections.Concurrent;
using System.Reflection;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Tests.P010b;

/// <summary>The calendar and its push feed, read from the stand-in through the program's own
/// settings (appsettings.local.json, section "Econ"), reach the host's EconCoordinator.</summary>
public class EconStandInTests
{
    private string _dir = "", _settings = "";
    private string? _savedSettings;

    [SetUp]
    public void SetUp()
    {
        Directory.CreateDirectory(_dir = Path.Combine(Path.GetTempPath(), "p010b-econ-" + Guid.NewGuid().ToString("N")));
        _settings = AppConfig.LocalSettingsPath;
        _savedSettings = File.Exists(_settings) ? File.ReadAllText(_settings) : null;
    }

    [TearDown]
    public void TearDown()
    {
        if (_savedSettings is null) File.Delete(_settings); else File.WriteAllText(_settings, _savedSettings);
        Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
        Directory.Delete(_dir, true);
    }

    private sealed class Inline : IUiThread
    {
        private readonly object _one = new();
        public void Post(Action action) { lock (_one) action(); }
        public IDisposable StartTimer(TimeSpan interval, Action tick) => new Timer(_ => Post(tick), null, interval, interval);
    }

    /// <summary>A window layer that shows nothing: every call answers its type's default.</summary>
    public class NoShell : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? method, object?[]? args) =>
            method!.ReturnType == typeof(void) ? null
            : method.ReturnType == typeof(Task) ? Task.CompletedTask
            : method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null;
    }

    private sealed class Lines : ILogSink { public void Log(string level, string message) => TestContext.Progress.WriteLine(level + " " + message); }

    private static void Until(Func<bool> done, string what)
    {
        var end = DateTime.UtcNow.AddSeconds(20);
        while (!done() && DateTime.UtcNow < end) Thread.Sleep(50);
        Assert.That(done(), what);
    }

    [Test]
    public async Task CalendarEventAndNewsItemReachTheCoordinator()
    {
        using var stub = new StandIn("econ/econ_stub.py");
        Directory.CreateDirectory(Path.GetDirectoryName(_settings)!);
        File.WriteAllText(_settings, $$$"""
            {"Econ": {"CalendarUrl": "{{{stub.Base}}}calendar", "PushUrl": "{{{stub.Base}}}push",
                      "EarningsUrl": "{{{stub.Base}}}earnings?date={date}", "Nasdaq100Url": "{{{stub.Base}}}nasdaq100"}}
            """);
        using var store = new LocalStore(Path.Combine(_dir, "local.db"));
        var host = new HostController(new AppConfig(), store, new CredentialVault(store), new Lines(), new Inline(),
            DispatchProxy.Create<IShell, NoShell>());
        var alerts = new ConcurrentQueue<EconAlert>();
        host.EconAlertRaised += alerts.Enqueue;
        try
        {
            var ws = host.Workspace.AddPanel(PanelKind.Chart, product: "NQ");
            var chart = ws.Panels.OfType<ChartPanel>().Last();
            host.ChangeWorkspace(ws.UpdatePanel(chart with { Studies = [.. chart.Studies, Studies.Create("econCalendar")] }));
            host.WatchEcon(true);

            // The polled agenda, then the pushed figure folded onto it.
            Until(() => host.EconEvents.Any(e => e.Title == "Non-Farm Employment Change" && e.Actual == "227K"), "pushed figure on the agenda");
            var nfp = host.EconEvents.Single(e => e.Title == "Non-Farm Employment Change");
            Assert.That((nfp.Country, nfp.Rank, nfp.Forecast), Is.EqualTo(("US", 2, "180K")));
            // The red news item: journaled once and raised.
            Until(() => host.EconJournal.Any(j => j.Key == "news:n1"), "news item in the journal");
            Assert.That(alerts.Select(a => a.Name), Does.Contain("Fed officials signal a pause"));
            Assert.That(store.ReadEconEvents().Single(r => r.Title == "Non-Farm Employment Change").Actual, Is.EqualTo("227K"));
        }
        finally
        {
            host.WatchEcon(false);
            await host.DisposeAsync();
        }
    }

    [Test]
    public void AWholeEventPushedWithoutItsOwnCellsKeepsItsNewFigures()
    {
        var stored = new EconEvent("e1", new DateOnly(2026, 12, 4), null, "CPI", "US", 2, "0.2%", "0.1%");
        var whole = stored with { Forecast = "0.3%", Actual = "0.4%" };
        var (events, changed) = EconCalendar.Apply([stored], [new EconUpdate("e1", Whole: whole)]);
        Assert.That((events.Single(), changed.Single()), Is.EqualTo((whole, whole)));
    }
}
