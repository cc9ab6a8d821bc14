using System.Collections.Concurrent;
using System.Diagnostics;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder.Storage;

namespace Welteno.Tests.P010;

/// <summary>A panel trades the account its link names, as the panel header sets them, over a restart.</summary>
[NonParallelizable]
public sealed class PanelLinkTests
{
    [Test]
    public async Task APanelsLinkRoutesItsOrderToTheAccountTheLinkNames()
    {
        var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "h010-" + Guid.NewGuid().ToString("N"))).FullName;
        try
        {
            using var store = new LocalStore(Path.Combine(root, "settings.db"));
            const string account = "BROKER-1";
            var notices = new List<string>();
            // The first session links the DOM to blue and blue to the broker's account; the second is
            // the next start.
            foreach (var restart in new[] { false, true })
            {
                var ui = new Ui();
                // A broker that pushes the account's risk while the login reads it, before the account list is in.
                var server = new SimulatedWeltenoServer { Orders = { SendsRisk = true, Account = account } };
                // The live login trades on the contract the broker names for the DOM's product.
                var front = ContractChain.Current("NQ", DateOnly.FromDateTime(DateTime.UtcNow));
                server.FrontMonths["NQ"] = front.Symbol;
                server.ReferenceData["NQ"] = (InstrumentSpec.Nq.TickSize, InstrumentSpec.Nq.PointValue, "E-mini Nasdaq-100");
                await using var host = new HostController(new AppConfig { HistoryEnabled = false }, store, new CredentialVault(store, null),
                    NullLogSink.Instance, ui, new HostLiveTests.AgreeingShell(), () => new Distant(server.CreateTransport())) { UpdateChecksEnabled = false };
                host.NoticeRaised += notices.Add;
                // As the program runs: started (on the demo), then the login typed in.
                Environment.SetEnvironmentVariable("SXC_NO_AUTOCONNECT", "1");
                host.Start();
                Until(ui, () => host.Engine.ContractFor("NQ") is not null, () => "the demo's NQ contract");
                host.ConnectLive();
                Until(ui, () => host.Accounts().Rows.Any(r => r.AccountId == account && r.Status == Lang.T("connecté")), () => account + " connected");
                var dom = host.Workspace.Panels.OfType<DomPanel>().First();
                if (!restart)
                {
                    host.ChangeWorkspace(host.Workspace.SetLink(dom.Id, "blue"));
                    host.SetLinkAccount("blue", account);
                    // Kept as a session that ran a while keeps them: the accounts its login returned.
                    Until(ui, () => store.Get("feed.accounts")?.Contains(account) == true, () => "the login's accounts remembered");
                    continue;
                }

                Assert.That(host.AccountOfLink(host.Workspace.Panels.OfType<TapePanel>().First().Link), Is.EqualTo(TradingCoordinator.DemoAccount), "a panel with no link trades the demo");
                host.UnlockAccount(account, account);
                // The order as the panel sends it: on its link's account, with its link's ticket.
                host.PlaceOrder(dom.Product, OrderSide.Buy, 1000, OrderKind.Limit, host.AccountOfLink(dom.Link), dom.Link, "test");
                Until(ui, () => server.Orders.WorkingCount == 1, () => $"an order on {account} ({host.TradingFor(dom.Product, account).Problem})");
            }
            Assert.That(notices.Where(n => n.Contains("retiré")), Is.Empty);
        }
        finally { Directory.Delete(root, true); }
    }

    private static void Until(Ui ui, Func<bool> condition, Func<string> what)
    {
        var clock = Stopwatch.StartNew();
        while (!condition())
        {
            ui.Pump(TimeSpan.FromMilliseconds(50));
            if (clock.Elapsed > TimeSpan.FromSeconds(30)) Assert.Fail("timed out waiting for " + what());
        }
    }

    /// <summary>A broker a few milliseconds away: each frame it sends arrives that much later.</summary>
    private sealed class Distant(IFrameTransport near) : IFrameTransport
    {
        public Task ConnectAsync(Uri uri, CancellationToken ct) => near.ConnectAsync(uri, ct);

        public Task SendAsync(ReadOnlyMemory<byte> frame, CancellationToken ct) => near.SendAsync(frame, ct);

        public async Task<byte[]?> ReceiveAsync(CancellationToken ct)
        {
            var frame = await near.ReceiveAsync(ct);
            await Task.Delay(5, ct);
            return frame;
        }

        public Task CloseAsync(CancellationToken ct) => near.CloseAsync(ct);

        public ValueTask DisposeAsync() => near.DisposeAsync();
    }

    /// <summary>The test's thread as an idle UI thread: it runs what is posted as soon as it comes.</summary>
    private sealed class Ui : IUiThread
    {
        private readonly BlockingCollection<Action> _posted = new();

        public void Post(Action action) => _posted.Add(action);

        public IDisposable StartTimer(TimeSpan interval, Action tick) => new Timer(_ => { }, null, Timeout.Infinite, Timeout.Infinite);

        public void Pump(TimeSpan wait)
        {
            var end = DateTime.UtcNow + wait;
            while (_posted.TryTake(out var action, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds))) action();
        }
    }
}
