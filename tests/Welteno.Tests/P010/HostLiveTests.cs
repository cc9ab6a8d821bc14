using System.Collections.Concurrent;
using System.Diagnostics;
using System.Security.Cryptography.X509Certificates;
using Welteno.Host;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder.Storage;
using Welteno.Stubs.Broker;

namespace Welteno.Tests.P010;

/// <summary>A live login through the host, against the simulated broker standing in for the gateway.</summary>
[NonParallelizable]
public sealed class HostLiveTests
{
    [Test]
    public async Task PendingAgreementIsShownAcceptedAndTheLoginGoesThrough()
    {
        var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            // The server refuses the login while agreements are pending, so the login can only go
            // through after the shell accepts them.
            var server = new SimulatedWeltenoServer { RefuseLoginUntilAgreementsAccepted = true };
            // One pending agreement whose body is HTML; the shell is expected to receive its text
            // without the tags.
            server.PendingAgreements.Add(("CME-1", "CME Market Data", "usage capacity", "<p>Données <b>CME</b></p>"));
            var shell = new AgreeingShell();
            var ui = new Ui();
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            // History is off and the transport comes from the simulated server, not the network.
            await using var host = new HostController(new AppConfig { HistoryEnabled = false }, store, new CredentialVault(store, null),
                NullLogSink.Instance, ui, shell, server.CreateTransport);

            host.ConnectLive();

            var clock = Stopwatch.StartNew();
            // The same polling as Until, with the status state and detail in the failure message.
            while (!(host.Status.Mode == "live" && host.Status.State is "LoggedIn" or "Streaming"))
            {
                ui.Pump();
                if (clock.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail($"no live login ({host.Status.State} {host.Status.Detail})");
                await Task.Delay(50);
            }
            // Title, separator and the body reduced to plain text.
            Assert.That(shell.Shown, Is.EqualTo(new[] { "CME Market Data : Données CME" }));
            // The server got the acceptance with the capacity the shell sends for an agreement
            // that needs one.
            Assert.That(server.AcceptedAgreements, Is.EqualTo(new[] { ("CME-1", (string?)"Non-Professional") }));
            Assert.That(host.HasLiveLogin, Is.True);
        }
        finally { Directory.Delete(root, true); }
    }

    [Test]
    public async Task LoginReachesTheBrokerOverTheNetworkAndTrades()
    {
        var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N"))).FullName;
        // The stand-in broker on 127.0.0.1, its certificate trusted as a user trusts it.
        await using var broker = new BrokerStandIn(0, "trader", "secret", ["Welteno Test"], []);
        broker.Start();
        using var roots = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
        roots.Open(OpenFlags.ReadWrite);
        // Copied from the raw bytes so the root store receives its own certificate object, which
        // the finally block removes again.
        var trusted = X509CertificateLoader.LoadCertificate(broker.Certificate.RawData);
        roots.Add(trusted);
        try
        {
            var ui = new Ui();
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            // No transport given: the program's own WebSocketTransport, over the network.
            await using var host = new HostController(new AppConfig { HistoryDatabase = Path.Combine(root, "market.db"), KeepWeekendTrades = true },
                store, new CredentialVault(store, null), NullLogSink.Instance, ui, new AgreeingShell(broker.Gateway.ToString())) { UpdateChecksEnabled = false };

            // As the program runs: started (on the demo, whose trades reach the chart), then the login typed in.
            Environment.SetEnvironmentVariable("SXC_NO_AUTOCONNECT", "1");
            // Set before Start, so no saved login connects until ConnectLive below.
            host.Start();
            // The demo's NQ trades reach the engine before the live login begins.
            await Until(ui, () => host.Engine.EarliestTradeSeconds("NQ") is not null, () => "the demo's NQ trades");
            // Login instant, the boundary for the history checks below.
            var login = DateTimeOffset.UtcNow;
            host.ConnectLive();

            var account = broker.Server.Orders.Account;
            await Until(ui, () => host.Status.Mode == "live" && host.Status.State is "LoggedIn" or "Streaming", () => $"live login ({host.Status.State} {host.Status.Detail})");
            await Until(ui, () => host.Engine.ContractFor("NQ") is not null, () => "the NQ contract from the broker");
            // The hours before the login come from the broker's History Plant, and only from there.
            var served = broker.Server.HistoryBySymbol[host.Engine.ContractFor("NQ")!];
            HashSet<long> times;
            // The served trades are read under their lock and turned into a set of microsecond
            // times.
            lock (served) times = served.Select(t => UnixMicros.From(t.When)).ToHashSet();
            // With a history span of h hours, this waits until the earliest NQ trade is at or
            // before login minus (h − 1) hours.
            await Until(ui, () => host.Engine.EarliestTradeSeconds("NQ") <= login.AddHours(-BrokerStandIn.HistoryHours + 1).ToUnixTimeSeconds(), () => "the NQ history");
            var before = host.Engine.TradesBetween("NQ", 0, login.ToUnixTimeSeconds()).Trades;
            // Every engine trade before the login must have a time the broker served; any demo
            // trade left in that range fails the assertion with its time listed.
            Assert.That(before.Where(t => !times.Contains(t.TimeMicros)).Select(t => UnixMicros.ToTime(t.TimeMicros)), Is.Empty);
            await Until(ui, () => host.Accounts().Rows.Any(r => r.AccountId == account), () => "the broker's account");
            host.UnlockAccount(account, account);
            host.PlaceOrder("NQ", OrderSide.Buy, onAccount: account, origin: "test");

            // The failure message shows the account's trading Problem.
            await Until(ui, () => host.TradingFor("NQ", account).Net == 1, () => $"long one contract ({host.TradingFor("NQ", account).Problem})");
            // The position is checked on the broker's own order book too.
            Assert.That(broker.Server.Orders.NetOf(host.Engine.ContractFor("NQ")!), Is.EqualTo(1));
        }
        finally
        {
            // Runs even when the test fails, so the root store does not keep the test certificate.
            roots.Remove(trusted);
            Directory.Delete(root, true);
        }
    }

    [Test]
    public async Task AnAccountTheLoginNoLongerReturnsIsRetiredOnTheUiThread()
    {
        var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            // Each notice with whether it was raised while the Ui was pumping on this thread.
            var notices = new List<(string Text, bool OnUi)>();
            // The same login, first on a broker serving BROKER-1, then on one serving BROKER-3.
            foreach (var account in new[] { "BROKER-1", "BROKER-3" })
            {
                // A fresh server on each pass, serving only that pass's account.
                var server = new SimulatedWeltenoServer();
                server.Orders.Account = account;
                var ui = new Ui();
                // Both hosts share one store, so the second login still knows the first account.
                await using var host = new HostController(new AppConfig { HistoryEnabled = false }, store, new CredentialVault(store, null),
                    NullLogSink.Instance, ui, new AgreeingShell(), server.CreateTransport);
                host.NoticeRaised += text => notices.Add((text, ui.Pumping));

                host.ConnectLive();

                // The status is compared through Lang.T so it matches the translated text.
                await Until(ui, () => host.Accounts().Rows.Any(r => r.AccountId == account && r.Status == Lang.T("connecté")), () => account + " connected");
                // One more pump so work posted after the connection is delivered before this host
                // is disposed.
                ui.Pump();
            }
            // Exactly one retirement notice for the account the second login no longer returns.
            Assert.That(notices.Where(n => n.Text.Contains("BROKER-1") && n.Text.Contains("retiré")), Has.Exactly(1).Items);
            // Any notice raised outside a pump fails the test.
            Assert.That(notices.Where(n => !n.OnUi).Select(n => n.Text), Is.Empty);
        }
        finally { Directory.Delete(root, true); }
    }

    [Test]
    public async Task VwapSigmaSizesEachAccountByItsOwnName()
    {
        var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            var server = new SimulatedWeltenoServer();
            var account = server.Orders.Account = "BROKER-1";
            var ui = new Ui();
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            await using var host = new HostController(new AppConfig { HistoryEnabled = false }, store, new CredentialVault(store, null),
                NullLogSink.Instance, ui, new AgreeingShell(), server.CreateTransport);
            host.ConnectLive();
            await Until(ui, () => host.Accounts().Rows.Any(r => r.AccountId == account), () => "the broker's account");
            // The renamed account is sized Small by its name, while an id with no such account
            // falls to Large.
            host.RenameAccount(account, "Eval 25K");
            var study = Studies.Create(VwapSigmaRules.StudyType);

            Assert.That(host.VwapSigmaFor("NQ", study, account).Account, Is.EqualTo(SigmaAccounts.Small));
            Assert.That(host.VwapSigmaFor("NQ", study, "OTHER").Account, Is.EqualTo(SigmaAccounts.Large));
        }
        finally { Directory.Delete(root, true); }
    }

    [Test]
    public async Task RetiringALoginTheVaultDoesNotHoldKeepsTheSavedEntry()
    {
        var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            var server = new SimulatedWeltenoServer();
            var ui = new Ui();
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            // The protector's key is random on each run, so nothing saved here outlives the test.
            var vault = new CredentialVault(store, new AesGcmProtector(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32)));
            // The saved connection list holds a login for user backup, not the trader login the
            // shell types in.
            vault.SaveConnections([new SavedLogin("wss://simulation.local", "Welteno Test", "backup", "secret", false)]);
            await using var host = new HostController(new AppConfig { HistoryEnabled = false }, store, vault,
                NullLogSink.Instance, ui, new AgreeingShell(), server.CreateTransport);
            host.ConnectLive();
            await Until(ui, () => host.Status.Mode == "live" && host.Status.State is "LoggedIn" or "Streaming", () => "live login");
            var other = new SavedLogin("wss://simulation.local", "Welteno Test", "other", "secret", true);
            // Saved after the live login; forgetting the trader login, which the vault does not
            // hold, must leave this entry as the one loaded.
            vault.Save(other);

            await host.ForgetLoginAsync();

            Assert.That(vault.Load()?.User, Is.EqualTo(other.User));
        }
        finally { Directory.Delete(root, true); }
    }

    /// <summary>
    /// Colours map to the nearest link's name: #f05552 lies close to #ef5350 and is red too;
    /// without the leading # no link is found.
    /// </summary>
    [TestCase("#ef5350", "red")]
    [TestCase("#f05552", "red")]
    [TestCase("#4aa3ff", "blue")]
    [TestCase("#2fbc86", "green")]
    [TestCase("ef5350", null)]
    public void AccountColourTakesTheNearestLink(string colour, string? link) =>
        Assert.That(TradingCoordinator.LinkOfColor(colour), Is.EqualTo(link));

    private static async Task Until(Ui ui, Func<bool> condition, Func<string> what)
    {
        var clock = Stopwatch.StartNew();
        // The condition is checked before the first pump, and the message is built only on
        // timeout, so it shows the state at that moment.
        while (!condition())
        {
            ui.Pump();
            if (clock.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail("timed out waiting for " + what());
            await Task.Delay(50);
        }
    }

    /// <summary>Types the login, then reads and accepts every agreement the host shows.</summary>
    internal sealed class AgreeingShell(string gateway = "wss://simulation.local") : IShell
    {
        public List<string> Shown { get; } = [];

        public bool HandlesAgreements => true;

        public async Task ShowAgreementsAsync(AgreementsRequest request)
        {
            foreach (var agreement in request.Pending)
            {
                var text = await request.Session.ShowAsync(agreement.Id);
                // Each agreement is recorded as its title, a separator and the text the session
                // returned for it.
                Shown.Add(agreement.Title + " : " + text.Text);
                // Agreements are shown and accepted one after another; NeedsUsageCapacity decides
                // whether a capacity value is sent or null.
                await request.Session.AcceptAsync(agreement.Id, agreement.NeedsUsageCapacity ? "Non-Professional" : null);
            }
        }

        public Task<LoginResult> ShowLoginAsync(LoginRequest request) => Task.FromResult(new LoginResult(true, false,
            new SavedLogin(gateway, "Welteno Test", "trader", "secret", false), false));

        public void OpenWindow(string windowId, WindowBounds bounds) { }

        public void CloseWindow(string windowId) { }

        public void FocusWindow(string windowId) { }

        public Task<string?> PickRecordingAsync(string? directory, string extension) => Task.FromResult<string?>(null);
    }

    private sealed class Ui : IUiThread
    {
        private readonly ConcurrentQueue<Action> _posted = new();

        public void Post(Action action) => _posted.Enqueue(action);

        /// <summary>
        /// Due time and period are both infinite, so these ticks never fire.
        /// </summary>
        public IDisposable StartTimer(TimeSpan interval, Action tick) => new Timer(_ => { }, null, Timeout.Infinite, Timeout.Infinite);

        /// <summary>
        /// ThreadStatic gives each thread its own flag, so Pumping is true only on the thread
        /// inside Pump.
        /// </summary>
        [ThreadStatic] private static bool _pumping;

        /// <summary>Whether the calling thread is the one running the posted work.</summary>
        public bool Pumping => _pumping;

        public void Pump()
        {
            _pumping = true;
            // finally clears the flag even when a posted action throws.
            try { while (_posted.TryDequeue(out var action)) action(); }
            finally { _pumping = false; }
        }
    }
}
