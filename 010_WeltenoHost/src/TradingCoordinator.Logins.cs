using System.Collections.Immutable;
using System.Text.Json;
using Quarevia.WebApi;
using Google.Protobuf;
using Welteno.Analytics;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// Aggregates the Welteno trading accounts of every login and exposes
/// them — together with the replay simulator — as one set of orderable
/// accounts.
/// </summary>
public sealed partial class TradingCoordinator : IProtectionExecution
{
    // Un TradingService par login : une session pour les ordres, une pour le PnL.
    private ITradingGateway NewWeltenoService(WeltenoClientOptions options,
                          FrameTransportFactory transport, WeltenoCredentials credentials)
    {
        WeltenoClient ClientFor(Renlarex.RequestLogin.Types.SysInfraType plant)
            => new(options.OnPlant(plant), transport, null, _log);

        var login = credentials.LoginKey();
        var service = Attach(new TradingService(
            ClientFor(Renlarex.RequestLogin.Types.SysInfraType.OrderPlant),
            ClientFor(Renlarex.RequestLogin.Types.SysInfraType.PnlPlant),
            credentials,
            account => AccessProblem(account),
            _log), demo: false);
        _credentialsOf[service] = credentials;
        // À chaque changement de comptes, on retient leurs identifiants pour ce login, une fois sa
        // première lecture faite (FillsReady) : le P&L et le risque que Welteno pousse avant la liste
        // des comptes lèvent Changed sur une liste encore vide, qui ne retire aucun compte.
        service.Changed += () => _host.Ui(() =>
        {
            if (service.FillsReady) RememberFeedAccounts(login, service.Accounts.Select(a => a.AccountId).ToList());
        });
        return service;
    }

    internal void StartQuareviaTrading(QuareviaTradingGateway gateway)
    {
        gateway.AccessProblem = account => AccessProblem(account);
        _live = Attach(gateway, demo: false);
        _host.Guard(gateway.StartAsync);
    }

    internal void StartLiveTrading(IMarketConnection ticker, WeltenoClientOptions options,
        FrameTransportFactory transport, WeltenoCredentials credentials)
    {
        var started = false;
        // The service is built only on the first Connected status; the started flag stops later
        // reconnections from building a second one.
        ticker.StatusChanged += status =>
        {
            if (started || status.State is not (ConnectionState.LoggedIn or ConnectionState.Streaming))
            {
                return;
            }
            started = true;
            _live = NewWeltenoService(options, transport, credentials);
            _host.Guard(_live.StartAsync);
        };
    }

    public void AddConnection()
    {
        _host.Guard(async () =>
        {
            var problem = ReplayAccountsProblem();
            if (problem is not null)
            {
                _host.LogNotice(problem);
                return;
            }
            var defaults = _config;
            var result = await _shell.ShowLoginAsync(new LoginRequest(
                defaults.Gateways, defaults.GatewayUri, defaults.DefaultSystem,
                null, _vault.IsAvailable));
            if (!result.Accepted || result.Login is not { } login)
            {
                return;
            }
            StartConnection(login, persist: true,
                            keep: result.Remember && _vault.IsAvailable,
                            markAuto: false);
        });
    }

    // Welteno ne sait pas relier un compte à sa connexion : chaque connexion
    // retient donc les identifiants de ses comptes, par login.
    internal Dictionary<string, List<string>> FeedAccounts
        => LocalStoreJson.ReadJson<Dictionary<string, List<string>>>(_store, FeedAccountsKey) ?? [];

    private void RememberFeedAccounts(string login, List<string> ids)
    {
        // Read a fresh copy of the stored map each time; the entry for this login is replaced
        // below, never merged with the old list.
        var accounts = FeedAccounts;
        // An unchanged list returns early, so a Changed event with the same accounts writes
        // nothing and forgets nothing.
        if (accounts.TryGetValue(login, out var old) && old.SequenceEqual(ids))
        {
            return;
        }
        // les identifiants qui ont disparu : le compte a été retiré côté Welteno
        var removed = old?.Except(ids).ToList() ?? [];
        // on remplace, on ne cumule pas
        accounts[login] = ids;
        // The new list is saved before ForgetAccount runs, so its own reads already see the
        // updated map.
        _store.Set(FeedAccountsKey, JsonSerializer.Serialize(accounts));
        foreach (var removedId in removed)
        {
            ForgetAccount(removedId, Lang.T("Welteno ne le renvoie plus avec son identifiant"));
        }
    }

    /// <summary>
    /// Retire un compte qu'aucune connexion ne sert plus : sa place parmi les
    /// comptes connus, ses liens, sa couleur et son rôle dans la copie.
    /// </summary>
    internal void ForgetAccount(string account, string reason)
    {
        // An account still served by any service, or the demo account, is kept whatever the caller
        // says; the removed ids from RememberFeedAccounts pass through this check too.
        if (account == DemoAccount || Services.Any(s => s.Accounts.Any(a => a.AccountId == account)))
        {
            return; // encore connu
        }
        var name = AccountLabel(account);
        var changed = false;
        lock (_knownGate)
        {
            var known = NumberKnownAccounts();
            changed = known.Remove(account);
            if (changed)
            {
                PublishKnownAccounts(known, save: true);
                // Numbering runs again after the removal so the remaining known accounts get their
                // numbers back in sequence.
                NumberKnownAccounts(); // renumérote
            }
        }
        var links = LinkAccounts;
        foreach (var id in links.Where(kv => kv.Value == account).Select(kv => kv.Key).ToList())
        {
            links.Remove(id);
            changed = true;
        }
        _store.Set(LinkAccountsKey, JsonSerializer.Serialize(links));
        if (AccountColor(account) is not null)
        {
            // Writing an empty string stands for deletion, since reading an empty colour gives
            // null.
            _store.Set(ColorKey + account, ""); // effacement : la lecture rend null
        }
        // Un compte décroché du flux sort aussi de la copie.
        var copy = Copy;
        if (copy.Leader == account || copy.Followers.Any(f => f.Account == account))
        {
            Copy = new CopySettings(copy.Leader == account ? null : copy.Leader,
                copy.Followers.Where(f => f.Account != account).ToList());
            changed = true;
        }
        // The trading view is marked dirty even when nothing changed; only the notice depends on
        // changed.
        _tradingDirty = true;
        if (changed)
        {
            // The label is shown with the id in brackets only when it differs from the id, so a
            // plain id is not printed twice.
            _host.LogNotice(Lang.T($"{(name == account ? account : $"{name} ({account})")} retiré : {reason}."));
        }
    }

    // ── Logins additionnels ─────────────────────────────────────────
    // Les connexions ouvertes et celles gardées dans le vault, sans doublon
    // (gateway, système, utilisateur).
    internal IReadOnlyList<SavedLogin> ExtraLogins =>
        [.. _extras.ToArray().Select(e => e.Login)
               .Concat(_vault.LoadConnections())
               .DistinctBy(l => (l.Gateway, l.System, l.User))];

    internal void StartSavedConnections()
    {
        if (Environment.GetEnvironmentVariable("SXC_NO_AUTOCONNECT") is not null)
        {
            return;
        }
        foreach (var login in _vault.LoadConnections().Where(l => l.AutoConnect))
        {
            StartConnection(login, persist: false, keep: false, markAuto: false);
        }
    }

    // ── Déconnexion / suppression d'une connexion à chaud ──────────
    // L'UI passe l'account de n'importe quel compte de la connexion visée.

    /// <summary>
    /// Déconnecte une connexion à la volée et libère ses services trading.
    /// Le login est gardé pour pouvoir se reconnecter plus tard.
    /// </summary>
    public void DisconnectConnection(string account)
    {
        _host.Guard(async () =>
        {
            var connectionKey = ConnectionKeyOf(account);
            // Credentials are looked up only when the account belongs to the main live service;
            // for an extra connection only the drop itself runs.
            var credentials = _live?.Accounts.Any(a => a.AccountId == account) == true
                ? Contexts.Values.First(c => c.AccountId == account).Credentials : null;
            if (credentials is not null)
            {
                // Nous coupons le lien nous-mêmes : la fermeture qui s'ensuit n'est
                // donc pas une déconnexion subie à avertir.
                _connectionDropExpected.Add(credentials.LoginKey());
                StopFeedFor(credentials.LoginKey());
            }
            await DropConnectionAsync(connectionKey);
        });
    }

    private static bool SameLogin(SavedLogin a, SavedLogin b)
        => a.User == b.User && a.System == b.System && a.Gateway == b.Gateway;

    // Les logins gardés mais sans connexion ouverte.
    private List<SavedLogin> IdleLogins()
    {
        // Without a vault, only logins disconnected in this session count as idle.
        IReadOnlyList<SavedLogin> saved = _vault.IsAvailable ? _vault.LoadConnections() : [];
        // A login with an open connection is never idle; duplicates on (gateway, system, user)
        // keep the first, so an entry from _disconnected wins over the vault copy.
        return _disconnected.Concat(saved)
            .Where(l => !_extras.Any(e => SameLogin(e.Login, l)))
            .DistinctBy(l => (l.Gateway, l.System, l.User))
            .ToList();
    }

    private void RefuseNewLogin(SavedLogin login, ITradingGateway service, string reason)
    {
        // If no extra held this service, another path already removed it, and disposing it again
        // or logging is skipped.
        if (_extras.RemoveAll(e => e.Service == service) == 0)
        {
            return; // déjà déconnecté par un autre chemin
        }
        _host.Guard(() => service.DisposeAsync().AsTask());
        _tradingDirty = true;
        _host.LogNotice(Lang.T($"Connexion refusée par Welteno pour {login.User} ({login.System}) : {reason}. Identifiant non enregistré : vérifie qu'il est actif (par exemple dans R Trader Pro), puis ajoute-le à nouveau."));
    }

    // ── Connexions hors-ligne ───────────────────────────────────────
    public int IdleConnections => IdleLogins().Count;

    /// <summary>
    /// The 0x1F unit separator keeps keys distinct even when a field has characters such as spaces
    /// or dashes, e.g. gateway "A", system "B C", user "D".
    /// </summary>
    private static string IdleKey(SavedLogin l) => $"{l.Gateway}\x1F{l.System}\x1F{l.User}";

    // Clé et libellé de chaque connexion en veille.
    public IReadOnlyList<(string Key, string Label)> IdleConnectionList()
    {
        var accounts = FeedAccounts;
        return IdleLogins().Select(l =>
        {
            // An idle login with no remembered accounts, or an empty list, is labelled by its user
            // name instead.
            var ids = accounts.TryGetValue(
                new WeltenoCredentials(l.User, l.Password, l.System).LoginKey(), out var a) && a.Count > 0
                ? string.Join(", ", a.Select(AccountLabel))
                : l.User;
            return (IdleKey(l), $"{l.System} · {ids}");
        }).ToList();
    }

    public void RemoveIdleConnection(string key)
    {
        var login = IdleLogins().FirstOrDefault(l => IdleKey(l) == key);
        if (login is not null)
        {
            ForgetLogin(login, "", true);
        }
    }

    /// <summary>
    /// Les lignes de connexion : le login principal d'abord, puis les
    /// connexions ouvertes, puis celles en veille.
    /// </summary>
    internal IReadOnlyList<WeltenoLoginRow> LoginRows(WeltenoCredentials? main, string? feedKey)
    {
        string KeyOf(SavedLogin g) => new WeltenoCredentials(g.User, g.Password, g.System).LoginKey();

        string Hint(SavedLogin o, IReadOnlyList<string> accounts) => accounts.Count != 0 ? "" : o.User;

        var feed = FeedAccounts;

        // A gateway that reports accounts takes priority; otherwise the ids remembered for this
        // login are used, and an unknown login gives an empty list.
        IReadOnlyList<string> AccountsOf(string loginKey, ITradingGateway? gateway)
            => gateway is { Accounts.Count: > 0 }
                ? gateway.Accounts.Select(a => a.AccountId).ToList()
                : feed.TryGetValue(loginKey, out var ids) ? ids : [];

        // A feed that is reconnecting still counts as live, so the row does not drop back to
        // Connecting during a short outage.
        var feedLive = _host.Client?.Status.State is ConnectionState.LoggedIn or ConnectionState.Streaming or ConnectionState.Reconnecting;
        var rows = new List<WeltenoLoginRow>();
        if (main is not null)
        {
            // Without a main live service, the main row uses the extra connection with the same
            // user and system, if there is one.
            var gateway = _live ?? _extras.ToArray()
                .FirstOrDefault(e => main.SameLogin(e.Login.User, e.Login.System)).Service;
            var mainKey = main.LoginKey();
            rows.Add(new WeltenoLoginRow("main", main.SystemName, "", true,
                gateway is not null && gateway.Accounts.Count > 0 || feedKey == mainKey && feedLive
                    ? LoginState.Connected : LoginState.Connecting,
                feedKey == mainKey, AccountsOf(mainKey, gateway)));
        }
        foreach (var (login, service) in _extras.ToArray())
        {
            // The main login already has its own row, so an extra or idle copy of it is skipped to
            // avoid a second row.
            if (main?.SameLogin(login.User, login.System) ?? false)
            {
                continue;
            }
            var loginKey = KeyOf(login);
            var accounts = AccountsOf(loginKey, service);
            rows.Add(new WeltenoLoginRow(IdleKey(login), login.System, Hint(login, accounts), false,
                service.Accounts.Count > 0 || feedKey == loginKey && feedLive
                    ? LoginState.Connected : LoginState.Connecting,
                feedKey == loginKey, accounts));
        }
        foreach (var login in IdleLogins())
        {
            if (main?.SameLogin(login.User, login.System) ?? false)
            {
                continue;
            }
            var loginKey = KeyOf(login);
            var accounts = AccountsOf(loginKey, null);
            rows.Add(new WeltenoLoginRow(IdleKey(login), login.System, Hint(login, accounts), false,
                LoginState.Disconnected, feedKey == loginKey, accounts));
        }
        return rows;
    }

    internal void ForgetEntryLogin(string loginKey, SavedLogin? login)
    {
        if (login is not null)
        {
            ForgetLogin(login, "", true);
        }
        var feed = FeedAccounts;
        var ids = feed.TryGetValue(loginKey, out var found) ? found : [];
        if (feed.Remove(loginKey))
        {
            _store.Set(FeedAccountsKey, JsonSerializer.Serialize(feed));
        }
        foreach (var id in ids)
        {
            ForgetAccount(id, Lang.T("sa connexion a été retirée"));
        }
        _tradingDirty = true;
    }

    public void DisconnectLogin(string key) => _host.Guard(async () =>
    {
        var client = _host.Client;
        if (key == "main")
        {
            if (client is { Status.State: ConnectionState.LoggedIn or ConnectionState.Streaming })
            {
                await _host.DisconnectAsync();
            }
            return;
        }
        // With no matching extra, the default tuple gives a null login and a null connection, and
        // only Redraw runs.
        var (login, connection) = _extras.FirstOrDefault(e => IdleKey(e.Login) == key);
        var feedKey = login is null
            ? null
            : new WeltenoCredentials(login.User, login.Password, login.System).LoginKey();
        if (feedKey is not null)
        {
            // Préinscrit avant la coupure : elle ne doit pas être avertie.
            var credentials = Contexts.Values.Select(c => c.Credentials)
                                      .FirstOrDefault(c => c.LoginKey() == feedKey);
            if (credentials is not null)
            {
                _connectionDropExpected.Add(credentials.LoginKey());
            }
            StopFeedFor(feedKey);
        }
        // DropConnectionAsync is keyed by an account, so a connection that has no account yet is
        // not dropped here.
        var account = connection?.Accounts.FirstOrDefault()?.AccountId;
        if (account is not null)
        {
            await DropConnectionAsync(ConnectionKeyOf(account));
        }
        if (feedKey is not null)
        {
            // Disconnecting an extra login also forgets it and every account remembered for it.
            ForgetEntryLogin(feedKey, login);
        }
        Redraw();
    });

    public void ReconnectLogin(string key)
    {
        var problem = ReplayAccountsProblem();
        if (problem is not null)
        {
            _host.LogNotice(problem);
            return;
        }
        var login = IdleLogins().FirstOrDefault(l => IdleKey(l) == key);
        if (login is null)
        {
            return;
        }
        // Taking the login out of _disconnected before starting it stops it from being listed as
        // idle again.
        _disconnected.RemoveAll(l => SameLogin(l, login));
        StartConnection(login, persist: false, keep: false, markAuto: false);
    }

    public void RemoveLogin(string key)
    {
        var login = _extras.Select(e => e.Login).Concat(IdleLogins())
                           .FirstOrDefault(l => IdleKey(l) == key);
        if (login is not null)
        {
            ForgetLogin(login, "", true);
        }
    }

    /// <summary>
    /// Les comptes liés qu'aucune connexion ne sert, ni ouverte ni en veille.
    /// </summary>
    public IReadOnlyList<(string Account, string Label)> AbsentAccounts()
    {
        var feed = FeedAccounts;
        // Accounts remembered for idle logins count as served, so they are not offered for removal
        // as absent.
        var carried = IdleLogins().SelectMany(l => feed.TryGetValue(
            new WeltenoCredentials(l.User, l.Password, l.System).LoginKey(), out var a) ? a : []).ToHashSet();
        return LinkAccounts.Values.Distinct()
            .Where(a => a != DemoAccount && ServiceOf(a) is null && !carried.Contains(a))
            .OrderBy(AccountOrder)
            .Select(a => (a, AccountLabel(a)))
            .ToList();
    }

    public void RemoveAbsentAccount(string account)
    {
        // The check runs again here so that only an account that is still absent can be forgotten
        // through this call.
        if (AbsentAccounts().Any(a => a.Account == account))
        {
            ForgetAccount(account, reason: Lang.T("retiré à la main"));
        }
    }

    /// <summary>
    /// Tente de reconnecter toutes les connexions en veille. Rien ne bouge
    /// pendant un replay. Renvoie le nombre de connexions lancées.
    /// </summary>
    public int ReconnectSaved()
    {
        var problem = ReplayAccountsProblem();
        if (problem is not null)
        {
            _host.LogNotice(problem);
            return 0;
        }
        var offline = IdleLogins();
        // The list of offline logins is taken before _disconnected is cleared; otherwise those
        // logins would be lost before they start.
        _disconnected.Clear();
        foreach (var l in offline)
        {
            StartConnection(l, persist: false, keep: false, markAuto: false);
        }
        return offline.Count;
    }

    private string? ReplayAccountsProblem() => _host.Replaying
        ? Lang.T("Replay en cours : les comptes réels restent fermés. Quitte le replay pour les rouvrir.")
        : null;

    /// <summary>
    /// Ferme les connexions réelles le temps du replay. Les comptes sont
    /// gardés en mémoire pour être rouverts au retour du direct.
    /// </summary>
    internal async Task CloseRealAccountsAsync()
    {
        // The list is copied and cleared first, so the extras no longer appear while the services
        // are disposed one at a time.
        var closed = _extras.ToList();
        _extras.Clear();
        // Logins are saved before disposal so ReopenRealAccounts can start them again even if a
        // disposal throws.
        _closedForReplay.AddRange(closed.Select(e => e.Login));
        _tradingDirty = true;
        foreach (var (_, service) in closed)
        {
            // One failed disposal is logged and does not stop the others from being closed.
            try
            {
                await service.DisposeAsync();
            }
            catch (Exception ex)
            {
                _log.Log("warn", $"replay, fermeture d'un compte : {ex.Message}");
            }
        }
        _tradingDirty = true;
    }

    internal void ReopenRealAccounts()
    {
        var logins = _closedForReplay.ToList();
        _closedForReplay.Clear();
        // A login that was reconnected during the replay is skipped, so it does not get a second
        // connection.
        foreach (var login in logins.Where(l =>
            !_extras.Any(e => SameLogin(e.Login, l))))
        {
            StartConnection(login, persist: false, keep: false, markAuto: false);
        }
    }

    // ── Suppression d'un compte extra ──

    public void RemoveConnection(string account)
    {
        _host.Guard(async () =>
        {
            // les comptes de cette connexion cessent de suivre la copie
            var key = ConnectionKeyOf(account);
            Copy = Copy with { Followers = Copy.Followers.Where(f => ConnectionKeyOf(f.Account) != key).ToList() };
            var login = _extras.FirstOrDefault(e => e.Service.Accounts.Any(a => a.AccountId == account)).Login;
            await DropConnectionAsync(key);
            // The connection is dropped first and only then removed from the vault.
            if (login is not null) _vault.SaveConnections(_vault.LoadConnections().Where(l => !SameLogin(l, login)).ToList());
            Redraw();
        });
    }
}
