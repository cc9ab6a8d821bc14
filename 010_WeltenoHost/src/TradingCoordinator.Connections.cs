using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder.Storage;
using SysInfraType = Renlarex.RequestLogin.Types.SysInfraType;

namespace Welteno.Host;

public sealed partial class TradingCoordinator
{
    /// <summary>
    /// Opens the demo account: a simulated Order and PnL Plant of its own, filled by the market
    /// the host receives (<see cref="FeedDemo"/>), restored from its saved state. Nothing happens
    /// when it is already open.
    /// </summary>
    internal void StartDemoAccount()
    {
        if (_demo is not null) return;
        var server = _demoServer = HostController.DemoServer();
        var orders = server.Orders;
        orders.Realistic = TradingLimits.DemoRealistic;
        orders.TickSizeOf = symbol => DemoSpec(symbol).TickSize;
        orders.PointValueOf = symbol => DemoSpec(symbol).PointValue;
        orders.FeeOf = symbol => FeeFor(symbol, TradingLimits);
        if (_store.Get(DemoStateKey) is { Length: > 0 } saved)
        {
            // A saved state that no longer reads starts the account afresh rather than blocking it.
            try { orders.Import(saved); }
            catch (Exception ex) when (ex is not OutOfMemoryException) { _log.Log("warn", "compte démo : état enregistré illisible, compte remis à neuf : " + ex.Message); }
        }
        orders.StateChanged += () => _demoDirty = true;
        var options = _config.ToClientOptions();
        options.GatewayUri = new Uri("wss://simulation.local");
        var credentials = new WeltenoCredentials("demo", Guid.NewGuid().ToString("N"), "Simulation");
        // The demo is never locked like a real account; only a lock until a given hour holds it.
        var service = new TradingService(
            new WeltenoClient(options.OnPlant(SysInfraType.OrderPlant), server.CreateTransport, null, _log),
            new WeltenoClient(options.OnPlant(SysInfraType.PnlPlant), server.CreateTransport, null, _log),
            credentials,
            account => HardLockUntil(account.AccountId) is { } until
                ? Lang.T($"Compte {account.AccountId} verrouillé jusqu'au {until.ToLocalTime():dd/MM à HH:mm} : aucun ordre possible avant cette heure.")
                : null,
            _log);
        _demo = Attach(service, demo: true);
        _tradingDirty = true;
        _host.Guard(service.StartAsync);
    }

    /// <summary>The demo's contract description: the engine's once resolved, else the instruments file's.</summary>
    private InstrumentSpec DemoSpec(string symbol) =>
        Engine.SpecFor(symbol) ?? HostController.SpecOfSymbol(symbol);

    /// <summary>
    /// Opens an extra login's trading. A fresh login (typed now) is refused when it never shows an
    /// account; a remembered one is saved once its accounts arrive; after the agreements were
    /// offered once, a refusal forgets the login instead of offering them again.
    /// </summary>
    private void StartConnection(SavedLogin login, bool persist, bool keep, bool markAuto)
    {
        if (!Uri.TryCreate(login.Gateway, UriKind.Absolute, out var gateway))
        {
            _host.LogNotice(Lang.T($"Connexion {login.System} : adresse du gateway illisible ({login.Gateway})."));
            return;
        }
        // One connection per login: a second start of the same login is ignored.
        if (_extras.Any(e => SameLogin(e.Login, login))) return;
        var options = _config.ToClientOptions();
        options.GatewayUri = gateway;
        var attempt = new ConnectionAttempt { owner = this, login = login, fresh = persist, remember = keep, agreementsChecked = markAuto };
        var service = attempt.service = NewWeltenoService(options, _liveTransport, new WeltenoCredentials(login.User, login.Password, login.System));
        service.Changed += attempt.OnAccountsChanged;
        service.LoginDead += attempt.OnFailed;
        _extras.Add((login, service));
        _tradingDirty = true;
        _host.Guard(service.StartAsync);
    }
}

public sealed partial class TradingCoordinator
{
    // The credentials each Welteno trading service logged in with, for the account views of a login.
    private readonly Dictionary<ITradingGateway, WeltenoCredentials> _credentialsOf = new();

    // Logins whose connection this app is closing itself: their drop is not a loss to report.
    private readonly HashSet<string> _connectionDropExpected = new();

    /// <summary>Each connected account with the credentials of the login that serves it.</summary>
    private IReadOnlyDictionary<string, (string AccountId, WeltenoCredentials Credentials)> Contexts =>
        _credentialsOf.SelectMany(c => c.Key.Accounts.Select(a => (a.AccountId, c.Value)))
            .DistinctBy(c => c.AccountId)
            .ToDictionary(c => c.AccountId, c => (c.AccountId, c.Value));

    /// <summary>A connection is named by its first account, so every account of it gives the same key.</summary>
    private string ConnectionKeyOf(string account) =>
        ServiceOf(account)?.Accounts.FirstOrDefault()?.AccountId ?? account;

    /// <summary>Closes the connection named by the key: the live one, or an extra login kept for a reconnection.</summary>
    private async Task DropConnectionAsync(string key)
    {
        if (_live is not null && ConnectionKeyOf(key) == _live.Accounts.FirstOrDefault()?.AccountId)
        {
            await StopLiveTradingAsync();
            return;
        }
        await new AccountDisconnect { owner = this, account = key }.DisconnectAsync();
    }

    /// <summary>The market feed riding on a login this app is closing stops being watched for loss.</summary>
    private void StopFeedFor(string loginKey) => _host.StopFeedFor(loginKey);

    private void Redraw() => _tradingDirty = true;
}
