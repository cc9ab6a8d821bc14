/*
 * Drives the host controller end to end on the demo account, with a UI thread the tests pump by
 * hand. Each test opens a fresh settings store under its own temp folder and starts the host
 * through Started, which moves every default panel to ES and sets the no-autoconnect variable
 * first. Until then alternates pumping posted work and timer ticks with checks of a condition. The
 * tests cover market and bracket orders with the day P&L, the quantity limit, layouts, look and
 * drawing parsing, a QQE plot, the journal across a restart, recording and replay, and a demo
 * restart. The partial class shares _root and its helpers with the replay-history tests.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using Welteno.Host;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Tests.P010;

/// <summary>
/// The host on the demo account, as the program starts it: the simulated broker for the market,
/// the simulated order and P&amp;L plants for the account.
/// </summary>
[NonParallelizable]
public sealed partial class HostDemoTests
{
    /// <summary>
    /// Per-test scratch folder that SetUp replaces before each test; every store, recording and
    /// tick file a test writes lives under it.
    /// </summary>
    private string _root = "";

    /// <summary>
    /// The GUID suffix gives each test its own folder, so a file left by one test is never read by
    /// the next.
    /// </summary>
    [SetUp]
    public void SetUp() => Directory.CreateDirectory(_root = Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N")));

    [TearDown]
    public void TearDown()
    {
        // An IOException, for example a file still held open, is swallowed so cleanup cannot fail
        // the test; the folder is then left on disk.
        try { Directory.Delete(_root, true); } catch (IOException) { }
    }

    /// <summary>
    /// One demo session: connection, ES and NQ market, a market buy, a bracket entry placed and
    /// cancelled, then flattening, with the demo account row's day P&amp;L checked against the
    /// closed trade.
    /// </summary>
    [Test]
    public async Task DemoTradesMarketAndBracketThenFlattensWithThePnl()
    {
        // Declared before the host, so it is disposed after the host, because using declarations
        // are disposed in reverse order.
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        await using var host = Started(store, ui);

        // The demo connects and the product's market reaches the engine and the screen's store.
        await Until(ui, () => host.Status.Mode == "demo" && host.Status.State is "LoggedIn" or "Streaming", "demo connection");
        // Until pumps before each check, so the store's tape only fills as the posted work runs on
        // this thread.
        await Until(ui, () => host.Store.Product("ES").Tape is { Length: > 0 }, "ES trades on screen");
        // Only the prefix is checked; the full contract symbol comes from the engine.
        var symbol = host.Engine.ContractFor("ES");
        Assert.That(symbol, Does.StartWith("ES"));
        // The default layout's NQ gets its market on the demo too.
        host.ChangeWorkspace(host.Workspace.AddPanel(PanelKind.Tape, product: "NQ"));
        // Started moved every panel to ES, so the tape panel added just before is the only NQ
        // panel, and this wait checks that the demo feeds it.
        await Until(ui, () => host.Store.Product("NQ").Tape is { Length: > 0 }, "NQ trades on screen");
        // Orders are placed only once the ES trading state reports no Problem.
        await Until(ui, () => host.TradingFor("ES").Problem is null, "demo orders ready");

        // A market order opens a position.
        host.PlaceOrder("ES", OrderSide.Buy, origin: "test");
        // Net is a signed contract count, positive when long; the ticket's quantity at this point
        // gives one.
        await Until(ui, () => host.TradingFor("ES").Net == 1, "long one contract");

        // A bracket entry rests below the market, its stop and objective remembered, then is cancelled.
        host.Trading.Ticket = host.Trading.Ticket with { Quantity = 1, Bracket = true, StopTicks = 8, TargetTicks = 16 };
        // 40 steps of 0.25 make ten points below the first tape entry's price: a trade at 6000.00
        // puts the buy limit at 5990.00, so it stays working.
        var below = host.Store.Product("ES").Tape[0].P - 40 * 0.25;
        host.PlaceOrder("ES", OrderSide.Buy, below, OrderKind.Limit);
        // The entry is the limit order without a parent basket, and the wait also requires the
        // host to hold a pending bracket under that entry's basket id.
        await Until(ui, () => host.TradingFor("ES").Orders.FirstOrDefault(o => o.Kind == OrderKind.Limit && o.ParentBasket is null) is { } working
            && host.PendingBracketOf(working.BasketId) is not null, "bracket entry working");
        // Single also fails if more than one parentless limit order exists.
        var entry = host.TradingFor("ES").Orders.Single(o => o.Kind == OrderKind.Limit && o.ParentBasket is null);
        // The pending bracket carries the ticket's distances: 8 ticks for the stop, 16 for the
        // target.
        Assert.That(host.PendingBracketOf(entry.BasketId), Has.Property("StopTicks").EqualTo(8).And.Property("TargetTicks").EqualTo(16));
        host.CancelOrder(entry.BasketId);
        // Cancellation is seen asynchronously; the wait ends once no order of the entry's basket
        // remains.
        await Until(ui, () => host.TradingFor("ES").Orders.All(o => o.BasketId != entry.BasketId), "bracket entry cancelled");

        // Flattening closes the position; the account's day P&L is the round trip's result.
        host.FlattenProduct("ES");
        // Waiting on both the net and a trade with an exit price ensures the round trip has been
        // recorded, not only the position closed.
        await Until(ui, () => host.TradingFor("ES").Net == 0 && host.TradesFor("ES").Any(t => t.ExitPrice is not null), "flat");
        var trip = host.TradesFor("ES").Single(t => t.ExitPrice is not null);
        // Price difference times quantity times 50: a one-lot bought at 6000.00 and sold at
        // 6000.25 gives 0.25 × 1 × 50 = 12.5.
        var expected = (trip.ExitPrice!.Value - trip.EntryPrice) * trip.Quantity * 50;
        // The account row is polled because it can trail the trade list; the 1e-6 tolerance
        // absorbs floating-point error.
        await Until(ui, () => DemoRow(host)?.DayPnl is { } pnl && Math.Abs(pnl - expected) < 1e-6, $"day P&L {expected}");
        // The row is non-null here since the wait above only succeeds when one exists.
        Assert.That(DemoRow(host)!.Net, Is.Zero);
    }

    [Test]
    public async Task OrderOverTheMaximumQuantityIsRefusedBeforeItIsSent()
    {
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        await using var host = Started(store, ui);
        var notices = new List<string>();
        // Subscribed before any order, so the refusal notice cannot be raised unseen.
        host.NoticeRaised += notices.Add;
        await Until(ui, () => host.TradingFor("ES").Problem is null && host.Store.Product("ES").Tape is { Length: > 0 }, "demo ready");
        // Only the maximum changes; the rest of the limits record is kept.
        host.TradingLimits = host.TradingLimits with { MaxOrderQuantity = 5 };

        // Ten contracts against a maximum of five: a notice, and nothing reaches the account.
        host.Trading.Ticket = host.Trading.Ticket with { Quantity = 10 };
        host.PlaceOrder("ES", OrderSide.Buy, origin: "test");
        // Matched on a fragment of the notice text, so rewording that text breaks this test.
        await Until(ui, () => notices.Any(n => n.Contains("quantité maximale")), "refusal notice");
        Assert.That(host.TradingFor("ES").Net, Is.Zero);
        // No position and no order at all show the order was stopped in the host before reaching
        // the account.
        Assert.That(host.TradingFor("ES").Orders, Is.Empty);

        // Five contracts, the maximum itself, go through.
        host.Trading.Ticket = host.Trading.Ticket with { Quantity = 5 };
        // The limit is inclusive: a quantity equal to the maximum goes through.
        host.PlaceOrder("ES", OrderSide.Buy, origin: "test");
        await Until(ui, () => host.TradingFor("ES").Net == 5, "long five contracts");
    }

    [Test]
    public async Task LayoutIsSavedAndLoadedBack()
    {
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        // Never started, so no feed runs; saving and loading layouts need only the store.
        await using var host = new HostController(new AppConfig(), store, new CredentialVault(store, null), new Lines(), ui, new Shell());

        // AddPanel returns a new workspace; the host's own workspace changes only through
        // ChangeWorkspace.
        var arranged = host.Workspace.AddPanel(PanelKind.Dom, product: "NQ");
        host.ChangeWorkspace(arranged);
        host.SaveLayout("essai");
        // Switching to the default first proves the load below really changes the workspace, which
        // the following assertion confirms.
        host.ChangeWorkspace(Workspace.Default());
        Assert.That(host.Workspace.Serialize(), Is.Not.EqualTo(arranged.Serialize()));

        host.LoadLayout("essai");

        Assert.That(host.Layouts, Does.Contain("essai"));
        // Compared through the serialized form, so every panel and setting has to come back.
        Assert.That(host.Workspace.Serialize(), Is.EqualTo(arranged.Serialize()));
    }

    [Test]
    public void ChosenProfileBookAndTpoSettingsAreLoadedBack()
    {
        var bookmap = new BookmapLook { ProfileMeasure = ProfileMeasures.Delta, ProfileBidSide = ProfileBidSides.Right,
            CobScale = CobScales.Side, CobCurve = LengthCurves.Log, CvdScale = CvdScales.Zero };
        var chart = new ChartLook { TpoProfile = TpoProfiles.Rth };

        // The first assertion compares the whole parsed look through Equals; the chart look is
        // compared only on its TPO profile.
        Assert.That(Looks.Parse<BookmapLook>(Looks.ToNode(bookmap)!), Is.EqualTo(bookmap));
        Assert.That(Looks.Parse<ChartLook>(Looks.ToNode(chart)!).TpoProfile, Is.EqualTo(TpoProfiles.Rth));
    }

    [Test]
    public void OneSavedDrawingWithABadAnchorDoesNotLoseTheOthers()
    {
        // Drawing a has its anchor "a" as a bare number instead of a time-and-price object;
        // drawing b is a complete horizontal line.
        var saved = """[{"id":"a","kind":"trend","color":"#4aa3ff","a":5,"b":{"time":2,"price":3}}, {"id":"b","kind":"hline","color":"#e0b341","price":100}]""";

        // Parse skips the drawing it cannot read and keeps the others, so only b is returned.
        Assert.That(Drawings.Parse(saved).Select(d => d.Id), Is.EqualTo(new[] { "b" }));
    }

    [Test]
    public void QqeLineFollowsTheShortBandOnceTheRsiFalls()
    {
        // Fifty bars up, then fifty down, each with a wiggle.
        var candles = Enumerable.Range(0, 100).Select(k => 100 + (k < 50 ? k : 100 - k) + Math.Sin(k))
            .Select((p, k) => new Welteno.Analytics.Engine.UiCandle(k * 60, p, p, p, p, 1, 0, 0, 0, 0, p)).ToArray();
        // The parameter lookup gives 14 for "rsi", 5 for "smooth" and 4.236 for any other name.
        // Candles rise from 100 to 149 and fall back, plus sin(k); open, high, low and close all
        // equal that price.
        var plots = TaMomentum.Qqe(candles, n => n switch { "rsi" => 14, "smooth" => 5, _ => 4.236 });

        // plots[0] is read as the RSI and plots[1] as the follower line; at the last bar, deep in
        // the fall, the follower must be the higher of the two.
        Assert.That(plots[1][^1], Is.GreaterThan(plots[0][^1]), "the follower line sits above the RSI in the fall");
    }

    [Test]
    public async Task DemoFillIsKeptInTheJournalAcrossARestart()
    {
        var path = Path.Combine(_root, "settings.db");
        List<JournalLine> before;
        // The first store and host live in this block, so both are disposed, host first, before
        // the same file is reopened.
        using (var store = new LocalStore(path))
        {
            var ui = new PumpedUi();
            await using var host = Started(store, ui);
            await Until(ui, () => host.TradingFor("ES").Problem is null && host.Store.Product("ES").Tape is { Length: > 0 }, "demo ready");
            host.PlaceOrder("ES", OrderSide.Sell);
            await Until(ui, () => host.TradeJournal(HostController.DemoAccount, fillsOnly: true).Count > 0, "fill journaled");
            // Copied into a new list so the comparison does not rely on the first host's list
            // after it is disposed.
            before = [.. host.TradeJournal(HostController.DemoAccount, fillsOnly: true)];
        }

        using var reopened = new LocalStore(path);
        // The second host is never started, so the journal it returns comes from the store alone.
        await using var again = new HostController(new AppConfig(), reopened, new CredentialVault(reopened, null), new Lines(), new PumpedUi(), new Shell());

        var after = again.TradeJournal(HostController.DemoAccount, fillsOnly: true);
        // EquivalentTo ignores order but needs the same lines, so the restart neither loses nor
        // duplicates fills.
        Assert.That(after, Is.EquivalentTo(before));
        // The side is kept as its display word and the quantity as a long, hence 1L.
        Assert.That(after[0], Has.Property("Side").EqualTo("Vente").And.Property("Quantity").EqualTo(1L));
    }

    [Test]
    public async Task RecordedDemoSessionIsReplayed()
    {
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        var folder = Path.Combine(_root, "recordings");
        // No history hours, a recording folder under the test root and a zero free-space minimum;
        // weekend trades are kept.
        await using var host = Started(store, ui, new AppConfig { DemoHistoryHours = 0, RecordingFolder = folder, RecordingMinFreeBytes = 0, ReplaySpeed = 60, KeepWeekendTrades = true });
        await Until(ui, () => host.Store.Product("ES").Tape is { Length: > 0 }, "ES trades on screen");
        // Taken from the demo engine so it can be compared with the replay's engine below.
        var symbol = host.Engine.ContractFor("ES");

        host.SetRecordingOn(true);
        var recording = Stopwatch.StartNew();
        // Two seconds of wall time are pumped, so the recording holds whatever the demo streamed
        // in that span.
        await Until(ui, () => recording.Elapsed > TimeSpan.FromSeconds(2), "two seconds of market");
        host.SetRecordingOn(false);
        // Single fails unless exactly one recording file was written.
        var file = Directory.GetFiles(folder, "*.sxrec").Single();

        host.OpenReplayFile(file);

        await Until(ui, () => host.Status.Mode == "replay" && host.Status.State == "Finished", "replay finished");
        // The replayed trades reach the screen from the replay's own engine.
        await Until(ui, () => host.Store.Product("ES").Tape is { Length: > 0 }, "replayed ES trades on screen");
        // The replay's engine must resolve ES to the same contract as the demo did.
        Assert.That(host.Engine.ContractFor("ES"), Is.EqualTo(symbol));
    }

    [Test]
    public async Task RestartedDemoFeedReachesTheChartAndTape()
    {
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        // Four hours of history, which the restarted feed replays again.
        await using var host = Started(store, ui, new AppConfig { DemoHistoryHours = 4 });
        // Unix milliseconds, the unit of the tape entries' T.
        var started = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        await Until(ui, () => host.Store.Product("ES").Tape is [var first, ..] && first.T > started, "ES history played, the market live");
        // The first ES chart's timeframe, in seconds going by the candle check below.
        var timeframe = host.Workspace.Panels.OfType<ChartPanel>().First(p => p.Product == "ES").Timeframe;

        // "Déconnecter" then "Démo".
        var restart = host.StartDemoAccountAsync();
        // Polling IsCompleted keeps pumping the UI while the restart runs; awaiting afterwards
        // rethrows any failure.
        await Until(ui, () => restart.IsCompleted, "demo restarted");
        await restart;
        // A candle counts as new when its end, (Time + timeframe) × 1000 in milliseconds, is past
        // this moment: a 60-second candle at 1 000 000 s ends at 61 000 000 ms.
        var restarted = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

        // The tape and the chart follow the new feed.
        await Until(ui, () => host.Store.Product("ES").Tape is [var last, ..] && last.T > restarted
            && host.Store.Series("ES", timeframe).Candles is [.., var candle] && (candle.Time + timeframe) * 1000 > restarted, "the new feed's trades on the tape and chart");
    }

    [Test]
    public async Task TradedReplayKeepsItsReportAtItsEndAndAfterItsBilan()
    {
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var ui = new PumpedUi();
        var folder = Path.Combine(_root, "recordings");
        await using var host = Started(store, ui, new AppConfig { DemoHistoryHours = 0, RecordingFolder = folder, RecordingMinFreeBytes = 0, ReplaySpeed = 1 });
        await Until(ui, () => host.Store.Product("ES").Tape is { Length: > 0 }, "ES trades on screen");
        host.SetRecordingOn(true);
        var recording = Stopwatch.StartNew();
        // Six seconds of market are recorded before the file is replayed twice.
        await Until(ui, () => recording.Elapsed > TimeSpan.FromSeconds(6), "six seconds of market");
        host.SetRecordingOn(false);
        var file = Directory.GetFiles(folder, "*.sxrec").Single();

        // A replay traded and run to its end.
        await BuyInReplay(host, ui, () => host.OpenReplayFile(file));
        // The first record is expected once this replay has run to its end.
        await Until(ui, () => host.Status.State == "Finished", "replay finished");
        Assert.That(host.ReplaySessions.Records, Has.Count.EqualTo(1));

        // A replay traded, its Bilan opened, then quit.
        await BuyInReplay(host, ui, () => host.OpenReplayFile(file));
        // Paused, report shown, then closed: the second record has to come from this path, not
        // from reaching the end of the file.
        host.SetReplayPaused(true);
        host.ShowReplayReport();
        host.CloseReplay();
        await Until(ui, () => host.Status.Mode == "demo", "back on the demo");
        Assert.That(host.ReplaySessions.Records, Has.Count.EqualTo(2));
    }

    /// <summary>
    /// Opens a replay through the given action, waits until it plays ES with orders ready, buys one
    /// contract at market and waits for the fill.
    /// </summary>
    private static async Task BuyInReplay(HostController host, PumpedUi ui, Action open)
    {
        open();
        await Until(ui, () => host.Status.Mode == "replay" && host.Status.State == "Replaying"
            && host.Store.Product("ES").Tape is { Length: > 0 } && host.TradingFor("ES").Problem is null, "replay playing");
        host.PlaceOrder("ES", OrderSide.Buy, origin: "test");
        await Until(ui, () => host.TradingFor("ES").Net == 1, "long one contract in the replay");
    }

    /// <summary>
    /// The first row flagged as demo, or null while the accounts list holds none.
    /// </summary>
    private static AccountRow? DemoRow(HostController host) => host.Accounts().Rows.FirstOrDefault(r => r.IsDemo);

    /// <summary>The host started as the program starts it: no saved login, so the demo comes up.</summary>
    private static HostController Started(LocalStore store, PumpedUi ui, AppConfig? config = null)
    {
        // Process-wide and never reset; set before the host is built so no saved login connects on
        // its own.
        Environment.SetEnvironmentVariable("SXC_NO_AUTOCONNECT", "1");
        // Without a config, the demo gets no history hours.
        var host = new HostController(config ?? new AppConfig { DemoHistoryHours = 0 }, store, new CredentialVault(store, null), new Lines(), ui, new Shell())
        {
            UpdateChecksEnabled = false,
        };
        // The tests trade ES: the screens follow it.
        var workspace = Workspace.Default();
        // foreach reads the original panel list once, so the loop can reassign workspace from each
        // ChangeProduct while the panel ids stay valid.
        foreach (var panel in workspace.Panels) workspace = workspace.ChangeProduct(panel.Id, "ES");
        host.ChangeWorkspace(workspace);
        // The ES workspace is in place before Start.
        host.Start();
        return host;
    }

    /// <summary>Runs the UI thread (posted work and timer ticks) until the condition holds.</summary>
    private static async Task Until(PumpedUi ui, Func<bool> condition, string what)
    {
        var clock = Stopwatch.StartNew();
        while (true)
        {
            // Pump first and then test, so a condition made true by pending work returns without
            // any delay.
            ui.Pump();
            if (condition()) return;
            // 30 seconds of wall time, not of pumps; Assert.Fail throws and so ends the loop.
            if (clock.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail("timed out waiting for " + what);
            // The 50 ms pause gives the host's background threads time to post more work.
            await Task.Delay(50);
        }
    }

    /// <summary>The UI thread of the test: what the host posts and its timer run when the test pumps.</summary>
    private sealed class PumpedUi : IUiThread
    {
        /// <summary>
        /// A concurrent queue, since the host's threads enqueue while the test thread dequeues.
        /// </summary>
        private readonly ConcurrentQueue<Action> _posted = new();
        /// <summary>
        /// Guarded by locking the list itself, because timers can be added or removed while another
        /// thread pumps.
        /// </summary>
        private readonly List<Action> _ticks = [];

        public void Post(Action action) => _posted.Enqueue(action);

        /// <summary>
        /// The interval is ignored: each registered tick runs once per Pump.
        /// </summary>
        public IDisposable StartTimer(TimeSpan interval, Action tick)
        {
            lock (_ticks) _ticks.Add(tick);
            // Disposing the handle removes the tick; Remove takes out the first equal delegate.
            return new Stop(() => { lock (_ticks) _ticks.Remove(tick); });
        }

        public void Pump()
        {
            while (_posted.TryDequeue(out var action)) action();
            Action[] ticks;
            // Ticks are copied under the lock and run outside it, so a tick that starts or stops a
            // timer does not change the list mid-enumeration. Posted work runs first, including
            // work posted by that work; work posted by a tick waits for the next Pump.
            lock (_ticks) ticks = [.. _ticks];
            foreach (var tick in ticks) tick();
        }

        private sealed class Stop(Action stop) : IDisposable
        {
            public void Dispose() => stop();
        }
    }

    private sealed class Lines : ILogSink
    {
        /// <summary>
        /// Written to NUnit's progress output so log lines appear while the test is still running.
        /// </summary>
        public void Log(string level, string message) => TestContext.Progress.WriteLine($"{level} {message}");
    }

    private sealed class Shell : IShell
    {
        public void OpenWindow(string windowId, WindowBounds bounds) { }

        public void CloseWindow(string windowId) { }

        public void FocusWindow(string windowId) { }

        /// <summary>
        /// Returns a login result with no saved login, and the recording picker returns null, so
        /// this shell never supplies credentials or a file.
        /// </summary>
        public Task<LoginResult> ShowLoginAsync(LoginRequest request) => Task.FromResult(new LoginResult(false, false, null, false));

        public Task<string?> PickRecordingAsync(string? directory, string extension) => Task.FromResult<string?>(null);
    }
}
