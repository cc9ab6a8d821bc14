using System.Runtime.InteropServices;

using Welteno.Analytics;

using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder;
using Welteno.Recorder.Storage;
using Welteno.MarketData.Trading;

namespace Welteno.Host;

/// <summary>
/// Owns the capture engine on behalf of the desk. In replay it rebuilds a recording locally,
/// deterministic and offline; in live it connects to Welteno, records what it hears, and lets the
/// desk steer it by its account and contract.
/// </summary>
public sealed partial class HostController:
    IHistoryHost, IArchiveHost, IFlowHost, ITradingHost, IEconHost, ICashGexHost, IAsyncDisposable
{
    /// <summary>
    /// Compares, over one short window, the order-by-order book received on each existing Welteno
    /// login : the evidence needed to know whether accounts in the same building see the same thing or
    /// different slices of it, instead of assuming one of the two. The result stays in
    /// <see cref="LastBookComparison"/> until the next run, so the desk can show when it was measured.
    /// </summary>
    public async Task<string> CompareBooksAsync(string product)
    {
        if (_mode == "live")
        {
            return Lang.T("Déconnecte-toi d'abord : la comparaison ouvre sa propre connexion de marché sur chaque compte.");
        }
        if (_comparingBooks)
        {
            return Lang.T("Comparaison déjà en cours.");
        }

        var spec = InstrumentSpec.Defaults.FirstOrDefault(s =>
                       string.Equals(s.Product, product, StringComparison.OrdinalIgnoreCase))
                   ?? InstrumentSpec.Mnq;

        // Every account that could be listened to : the live login, then the saved ones, deduplicated by
        // login key, so the same identifier is never listened to twice.
        var logins = new List<(WeltenoClientOptions Options, WeltenoCredentials Credentials)>();
        if (_liveLogin is { } live)
        {
            logins.Add(live);
        }
        foreach (var saved in Enumerable.OfType<SavedLogin>(new[] { _vault.Load() }).Concat(Trading.ExtraLogins))
        {
            if (Uri.TryCreate(saved.Gateway, UriKind.Absolute, out var uri) && !QuareviaAccess.IsQuareviaHost(uri))
            {
                var options = _config.ToClientOptions();
                options.GatewayUri = uri;
                logins.Add((options, new WeltenoCredentials(saved.User, saved.Password, saved.System)));
            }
        }
        // With equal keys DistinctBy keeps the first, so the live login wins over a saved copy of
        // itself.
        logins = logins.DistinctBy(l => l.Credentials.LoginKey()).ToList();
        if (logins.Count == 0)
        {
            return Lang.T("Aucun compte Welteno mémorisé à écouter.");
        }

        _comparingBooks = true;
        try
        {
            var accounts = Trading.FeedAccounts;
            var duration = BookComparisonDuration;
            _log.Log("info", $"comparaison des carnets ordre par ordre : {logins.Count} compte(s), " +
                             $"{spec.Product}, {duration.TotalSeconds:0} s d'écoute");
            // The bound is the listen window plus 75 s, leaving connection and teardown time
            // before the listens are cancelled.
            using var limit = new CancellationTokenSource(duration + TimeSpan.FromSeconds(75));
            var tasks = logins.Select(login => MboListener.RunAsync(FeedName(login.Credentials), login.Options, _liveTransport,
                login.Credentials, spec, duration, limit.Token));
            var results = await Task.WhenAll(tasks);

            LastBookComparison = MboComparison.Report(results);
            foreach (var line in LastBookComparison)
            {
                _log.Log("info", "comparaison des carnets : " + line);
            }
            // A result counts as completed only when it carries no Problem; the report above still
            // covers every result.
            var completed = results.Count(r => r.Problem == null);
            return completed > 0
                ? Lang.T($"Comparaison terminée sur {completed} compte(s) : le détail est dans le journal du jour.")
                : Lang.T("Aucun compte n'a pu être écouté : le détail est dans le journal.");
        }
        finally
        {
            // Reset in finally so a failed or cancelled listen does not leave the comparison
            // blocked.
            _comparingBooks = false;
        }
    }

    /// <summary>
    /// Which login connects first when the desk joins the live market, and why it was chosen.
    /// Every candidate is probed concurrently within a bounded time; a login that delivered the
    /// Rang 2 book, now or in a remembered session, is preferred, then the best connection.
    /// </summary>
    private async Task<(WeltenoClientOptions Options, WeltenoCredentials Credentials)> SelectLiveFeedAsync(
        WeltenoClientOptions mainOptions, WeltenoCredentials main, WeltenoCredentials? skip, FrameTransportFactory transport)
    {
        var extraLogins = Trading.ExtraLogins
            .Where(e => skip is null || !skip.SameLogin(e.User, e.System))
            .ToList();
        // With no other login there is nothing to compare, so the main login is returned without
        // probing.
        if (extraLogins.Count == 0)
        {
            return (mainOptions, main);
        }

        // Stable order : index 0 is the main login, the saved logins follow, so a tie always picks
        // the same candidate and the desk can explain a result rather than guess at it.
        var candidates = new List<(string System, WeltenoClientOptions Options, WeltenoCredentials Credentials)>
        {
            (main.SystemName, mainOptions, main),
        };
        // Indexed like candidates, so slot 0 (the main login) always stays null; a saved login
        // whose gateway fails to parse adds no candidate, and its record never occupies a slot.
        SavedLogin?[] savedByIndex = new SavedLogin?[1 + extraLogins.Count];
        foreach (var extra in extraLogins)
        {
            if (Uri.TryCreate(extra.Gateway, UriKind.Absolute, out var uri))
            {
                var options = _config.ToClientOptions();
                options.GatewayUri = uri;
                candidates.Add((extra.System, options, new WeltenoCredentials(extra.User, extra.Password, extra.System)));
                // Count - 1 is the index of the candidate just added, keeping savedByIndex aligned
                // with candidates and probes.
                savedByIndex[candidates.Count - 1] = extra;
            }
        }
        var nq = InstrumentSpec.Nq;

        // One shared 20 s bound for all probes, so the slowest login cannot hold up the live
        // connection for longer.
        using var limit = new CancellationTokenSource(TimeSpan.FromSeconds(20));
        var attempts = candidates.Select(c => LiveFeedProbe.RunAsync(c.Options, transport, c.Credentials, nq,
            TimeSpan.FromSeconds(2), limit.Token));
        var probes = await Task.WhenAll(attempts);
        var accounts = Trading.FeedAccounts;
        var loginKeys = candidates.Select(c => c.Credentials.LoginKey()).ToList();
        for (var i = 0; i < candidates.Count; i++)
        {
            if (accounts.TryGetValue(loginKeys[i], out var names) && names.Count > 0)
            {
                // Relabels a candidate with its account names so the log and notices show
                // accounts; logins without known accounts keep their system name.
                candidates[i] = candidates[i] with { System = string.Join(", ", names) };
            }
        }

        for (var i = 0; i < candidates.Count; i++)
        {
            _log.Log("info", $"direct, essai {candidates[i].System} : " +
                             $"{(probes[i].LoggedIn ? "connecté" : "refusé")}, aller-retour " +
                             $"{(probes[i].RoundTrip is { } rt ? $"{rt.TotalMilliseconds:0} ms" : "inconnu")}, Rang 2 " +
                             $"{(probes[i].HasDepth ? "reçu" : "non vu")}" +
                             (probes[i].Problem is null ? "" : $" ({probes[i].Problem})"));
        }

        // A saved login the Ticker Plant refuses is kept for its orders but left out of the direct
        // feed. The connection in hand is always kept.
        for (var i = 1; i < candidates.Count; i++)
        {
            var refusal = probes[i].Problem;
            if (savedByIndex[i] is not null && refusal is not null && WeltenoLogins.IsDead(refusal))
            {
                var refused = candidates[i];
                _log.Log("warn", $"direct : {refused.System} refusé par le Ticker Plant ({refusal}), gardé pour " +
                                 $"ses ordres, écarté du direct ; nouvel essai dans {FeedRetryDelay.TotalSeconds:0} s");
                // Forgetting the login and raising the notice run through Ui, while the log line
                // above is written at once.
                var login = savedByIndex[i]!;
                Ui(() =>
                {
                    Trading.ForgetLogin(login, refusal);
                    NoticeRaised?.Invoke(Lang.T($"Identifiant {refused.System} retiré."));
                });
            }
        }

        // Outside Globex hours no book is sent, so no probe counts as having seen Rang 2.
        var open = SessionCalendar.IsGlobexOpen(MarketClock());
        if (!open)
        {
            // Probes are rewritten before the memory step, so a closed market never adds a login
            // to the remembered Rang 2 set.
            probes = probes.Select(r => r with { HasDepth = false }).ToArray();
        }

        // The logins the store remembers as having delivered Rang 2.
        var raw = _store.Get(Rank2Key);
        var memorized = raw is null
            ? new HashSet<string>()
            : raw.Split(',', StringSplitOptions.RemoveEmptyEntries).ToHashSet();

        // What the probes read this time and what the store already held are kept apart; the store
        // is only rewritten when the remembered set changes.
        var (picked, remaining) = LiveFeedPicker.MemoryKeys(
            loginKeys.Select(key => (key, accounts.TryGetValue(key, out var held) ? string.Join(",", held) : "")).ToList(),
            memorized);
        var (remembered, survived) = LiveFeedPicker.ApplyMemory(probes, picked, remaining);
        // Compared as sets, so a change of order alone does not rewrite the store.
        if (!survived.SetEquals(memorized))
        {
            _store.Set(Rank2Key, string.Join(",", survived));
        }

        if (!probes.Any(r => r.HasDepth))
        {
            _log.Log("info", $"direct : {(open ? "aucun carnet reçu" : "CME fermé, carnet non probant")}, " +
                             $"{picked.Count(remaining.Contains)} " +
                             $"compte(s) en mémoire avec le Rang 2");
        }
        var chosen = LiveFeedPicker.Pick(remembered);
        // A probe that saw Rang 2 now wins outright; otherwise the memory says whether it was seen
        // in an earlier session.
        string why = probes[chosen].HasDepth ? Lang.T("Rang 2 reçu et meilleure connexion")
            : remembered[chosen].HasDepth ? Lang.T(
                $"Rang 2 vu lors d'une séance précédente{(!open ? " " + Lang.T("(CME fermé, non vérifiable maintenant)") : "")}, meilleure connexion")
            : !open ? Lang.T("meilleure connexion (CME fermé : Rang 2 non vérifiable)")
            : Lang.T("meilleure connexion, Rang 2 reçu par aucun compte");
        _log.Log("info", $"direct : {candidates[chosen].System} retenu ({why})");
        // Index 0 is the main login, so the notice appears only when another login takes the feed.
        if (chosen != 0)
        {
            Ui(() => NoticeRaised?.Invoke(
                Lang.T($"Arrivée : ouverture sur {candidates[chosen].System}.")));
        }
        return (candidates[chosen].Options, candidates[chosen].Credentials);
    }

    /// <summary>
    /// Retires the entry login of the live session : the market passes to the remaining logins,
    /// or everything stops when none is left.
    /// </summary>
    public async Task ForgetLoginAsync()
    {
        // Only a live session with a known entry login has anything to retire.
        if (_mode != "live" || _liveLogin is not { } left)
        {
            return;
        }

        var saved = _vault.IsAvailable ? _vault.Load() : null;
        var wasSaved = saved is not null && left.Item2.SameLogin(saved.User, saved.System);
        // The entry is looked up before the vault is cleared and the feed switched, so
        // Trading.ForgetEntryLogin still receives the saved record that matched the departing
        // login, or null if none did.
        var entry = Enumerable.OfType<SavedLogin>(new[] { saved }).Concat(Trading.ExtraLogins)
            .FirstOrDefault(s => left.Item2.SameLogin(s.User, s.System));
        var takeovers = FeedTakeovers();
        _log.Log("info", "identifiant d'entrée " + left.Item2.SystemName + " retiré : " +
                         (takeovers.Count == 0
                             ? "aucun autre identifiant, tout s'arrête"
                             : $"{takeovers.Count} autre(s) identifiant(s) pour reprendre le marché"));

        if (takeovers.Count == 0)
        {
            // _liveLogin is cleared only after StopAsync completes, and only when no login remains
            // to take over.
            await StopAsync();
            _liveLogin = null;
        }
        else
        {
            await RestoreLiveMarketDataAsync(takeovers);
        }

        if (wasSaved)
        {
            _vault.Clear();
        }
        // Reads _liveLogin after the switch, so now is the login that took over the market rather
        // than the one being retired.
        if (takeovers.Count > 0 && (wasSaved || saved is null) && _liveLogin is { } now && _vault.IsAvailable)
        {
            var next = _vault.LoadConnections().FirstOrDefault(c => now.Item2.SameLogin(c.User, c.System));
            if (next is not null)
            {
                // The takeover login becomes the saved entry and keeps the retired entry's
                // AutoConnect choice when one was saved; it is then removed from the connection
                // list so it is not held twice.
                _vault.Save(next with { AutoConnect = saved?.AutoConnect ?? next.AutoConnect });
                _vault.SaveConnections(_vault.LoadConnections()
                    .Where(c => !now.Item2.SameLogin(c.User, c.System)).ToList());
            }
        }

        Trading.ForgetEntryLogin(left.Item2.LoginKey(), entry);
        NoticeRaised?.Invoke(Lang.T($"Identifiant {left.Item2.SystemName} retiré."));
    }
}
