using System.Security.Cryptography;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Tests.PStubTicks;

/// <summary>
/// The relay reached the way the user sets it up: the address and token of the "Sources DxFeed"
/// window (TickSourcesWindow), tried with its Tester button and saved with SaveTickSources.
/// </summary>
[TestFixture]
public sealed class TickRelaySettingsTests
{
    private string _root = "";
    private TickRelay _relay = null!;

    /// <summary>
    /// Shares the other fixture's setup but starts its own relay over its own folder, deleted in
    /// TearDown.
    /// </summary>
    [OneTimeSetUp]
    public async Task SetUp() => (_root, _relay) = await TickRelayClientTests.StartAsync();

    [OneTimeTearDown]
    public void TearDown()
    {
        _relay.Dispose();
        Directory.Delete(_root, true);
    }

    [Test]
    public async Task SavedAddressAndTokenListTheRelayDays()
    {
        // The store lives in the relay's folder and is deleted with it.
        using var store = new LocalStore(Path.Combine(_root, "settings.db"));
        var vault = new CredentialVault(store, new AesGcmProtector(RandomNumberGenerator.GetBytes(32)));
        await using var host = new HostController(new AppConfig(), store, vault, NullLogSink.Instance, new InlineUi(), new NoShell());

        // A wrong token is tried before saving, and the answer text carries the relay's 403.
        Assert.That(await host.TestRemoteTicksAsync(_relay.Url, "autre-jeton", "NQ"), Does.Contain("403"));
        host.SaveTickSources("", _relay.Url, TickRelay.Token);

        Assert.That(host.TickSources.RemoteUrl, Is.EqualTo(_relay.Url));
        // The days are listed through the address and token saved just above.
        Assert.That(await host.ReplayDaysAsync(), Is.EqualTo(new[] { TickRelayClientTests.Day }));
    }

    private sealed class InlineUi : IUiThread
    {
        /// <summary>
        /// Posted work runs at once on the caller's thread. Timers never fire.
        /// </summary>
        public void Post(Action action) => action();

        public IDisposable StartTimer(TimeSpan interval, Action tick) => new Timer(_ => { }, null, Timeout.Infinite, Timeout.Infinite);
    }

    private sealed class NoShell : IShell
    {
        public void OpenWindow(string windowId, WindowBounds bounds) { }

        public void CloseWindow(string windowId) { }

        public void FocusWindow(string windowId) { }

        /// <summary>
        /// The login is always declined.
        /// </summary>
        public Task<LoginResult> ShowLoginAsync(LoginRequest request) => Task.FromResult(new LoginResult(false, false, null, false));

        public Task<string?> PickRecordingAsync(string? directory, string extension) => Task.FromResult<string?>(null);
    }
}
