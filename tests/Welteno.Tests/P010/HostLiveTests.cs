using System.Collections.Concurrent;
using System.Diagnostics;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder.Storage;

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
            var server = new SimulatedWeltenoServer { RefuseLoginUntilAgreementsAccepted = true };
            server.PendingAgreements.Add(("CME-1", "CME Market Data", "usage capacity", "<p>Données <b>CME</b></p>"));
            var shell = new AgreeingShell();
            var ui = new Ui();
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            await using var host = new HostController(new AppConfig { HistoryEnabled = false }, store, new CredentialVault(store, null),
                NullLogSink.Instance, ui, shell, server.CreateTransport);

            host.ConnectLive();

            var clock = Stopwatch.StartNew();
            while (!(host.Status.Mode == "live" && host.Status.State is "LoggedIn" or "Streaming"))
            {
                ui.Pump();
                if (clock.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail($"no live login ({host.Status.State} {host.Status.Detail})");
                await Task.Delay(50);
            }
            Assert.That(shell.Shown, Is.EqualTo(new[] { "CME Market Data : Données CME" }));
            Assert.That(server.AcceptedAgreements, Is.EqualTo(new[] { ("CME-1", (string?)"Non-Professional") }));
            Assert.That(host.HasLiveLogin, Is.True);
        }
        finally { Directory.Delete(root, true); }
    }

    [TestCase("#ef5350", "red")]
    [TestCase("#f05552", "red")]
    [TestCase("#4aa3ff", "blue")]
    [TestCase("#2fbc86", "green")]
    [TestCase("ef5350", null)]
    public void AccountColourTakesTheNearestLink(string colour, string? link) =>
        Assert.That(TradingCoordinator.LinkOfColor(colour), Is.EqualTo(link));

    /// <summary>Types the login, then reads and accepts every agreement the host shows.</summary>
    private sealed class AgreeingShell : IShell
    {
        public List<string> Shown { get; } = [];

        public bool HandlesAgreements => true;

        public async Task ShowAgreementsAsync(AgreementsRequest request)
        {
            foreach (var agreement in request.Pending)
            {
                var text = await request.Session.ShowAsync(agreement.Id);
                Shown.Add(agreement.Title + " : " + text.Text);
                await request.Session.AcceptAsync(agreement.Id, agreement.NeedsUsageCapacity ? "Non-Professional" : null);
            }
        }

        public Task<LoginResult> ShowLoginAsync(LoginRequest request) => Task.FromResult(new LoginResult(true, false,
            new SavedLogin("wss://simulation.local", "Welteno Test", "trader", "secret", false), false));

        public void OpenWindow(string windowId, WindowBounds bounds) { }

        public void CloseWindow(string windowId) { }

        public void FocusWindow(string windowId) { }

        public Task<string?> PickRecordingAsync(string? directory, string extension) => Task.FromResult<string?>(null);
    }

    private sealed class Ui : IUiThread
    {
        private readonly ConcurrentQueue<Action> _posted = new();

        public void Post(Action action) => _posted.Enqueue(action);

        public IDisposable StartTimer(TimeSpan interval, Action tick) => new Timer(_ => { }, null, Timeout.Infinite, Timeout.Infinite);

        public void Pump()
        {
            while (_posted.TryDequeue(out var action)) action();
        }
    }
}
