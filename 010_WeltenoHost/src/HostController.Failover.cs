using System.Threading;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

public sealed partial class HostController : IArchiveHost, ICashGexHost, IAsyncDisposable, ITradingHost, IEconHost, IFlowHost, IHistoryHost
{
    /// <summary>When the live feed faults or drops, starts watching the loss, once at a time; the
    /// watcher clears itself when it ends.</summary>
    private void OnFeedStatus(IMarketConnection client, ConnectionStatus status)
    {
        if (_mode != "live" || _feed is null || _client != client || _feedWatch is not null) return;
        if (status.State is not (ConnectionState.Failed or ConnectionState.Disconnected)) return;
        // The source is stored before the watcher starts, so a second fault arriving meanwhile
        // sees it non-null and is ignored; only one loss watcher runs at a time.
        var watch = _feedWatch = new CancellationTokenSource();
        Guard(async () =>
        {
            // Cancellation comes from StopFeedWatch and ends the watcher quietly.
            try { await WatchForFeedLossAsync(status, client, watch.Token); }
            catch (OperationCanceledException) { }
            finally { if (_feedWatch == watch) _feedWatch = null; }
        });
    }

    /// <summary>How many times a gateway's login is retried before giving up.</summary>
    private const int FeedMaxAttempts = 3;

    /// <summary>Every account the journal knows: the listed ones, the journaled ones and the
    /// profiled ones, the demo account last.</summary>
    public IReadOnlyList<string> JournalAccountsAll()
    {
        var all = new List<string>();
        all.AddRange(Accounts().Rows.Select(r => r.AccountId));
        all.AddRange(JournalAccounts());
        all.AddRange(_store.ListAccountProfiles().Select(p => p.Account));
        all.Add(DemoAccount);
        // The demo account sorts last; ties within the account order fall back to the label,
        // compared ordinally.
        return all.Distinct().OrderBy(a => a == DemoAccount ? 1 : 0).ThenBy(a => Trading.AccountOrder(a))
            .ThenBy(a => AccountLabel(a), StringComparer.Ordinal).ToList();
    }

    /// <summary>Paid, net, result and count of the followed accounts.</summary>
    public (double Paid, double Net, double Result, int Accounts) AccountingSummary()
    {
        var paid = 0d; var net = 0d; var count = 0;
        foreach (var account in JournalAccountsAll().Where(a => a != DemoAccount))
        {
            var report = AccountProgressOf(account);
            paid += report.Cost;
            net += report.Net;
            count++;
        }
        // Result is net minus paid; for example 1,500 paid and 2,100 net give a result of 600.
        return (paid, net, net - paid, count);
    }

    /// <summary>The cycles in use across the account profiles, without duplicates, in alphabetical order.</summary>
    public IReadOnlyList<string> Cycles()
        => AccountProfiles().Select(p => p.Cycle).Where(c => c.Length > 0)
            .Distinct(StringComparer.OrdinalIgnoreCase).Order(StringComparer.OrdinalIgnoreCase).ToList();

    /// <summary>Assigns a cycle (and the paid cost) to accounts.</summary>
    public void AssignCycle(string cycle, IEnumerable<string> accounts,
        double? costEach = null, DateOnly? bought = null)
    {
        foreach (var account in accounts.Where(a => a != DemoAccount).Distinct().ToList())
        {
            var profile = ProfileOf(account);
            // The cost is written only for an account that has none yet, so reassigning a cycle
            // never overwrites a cost already paid; zero or negative costEach changes nothing.
            var paid = costEach is > 0 && profile.Cost <= 0;
            _store.SaveAccountProfile(account,
                (profile with
                {
                    Cycle = cycle,
                    Cost = paid ? costEach!.Value : profile.Cost,
                    StartDate = profile.StartDate ?? (paid ? bought : null),
                    Kind = paid && profile.Kind == AccountKind.Real ? AccountKind.Challenge : profile.Kind,
                }).Normalized().Serialize());
        }
        // Raised once after the whole batch, even when the list held nothing but the demo account.
        AccountProfilesChanged?.Invoke();
    }

    /// <summary>The management report over the followed accounts (or the given ones); the demo
    /// account is never part of it.</summary>
    public ManagementReport ManagementReport(IReadOnlySet<string>? accounts = null)
    {
        var owned = JournalAccountsAll().Where(a => a != DemoAccount && (accounts is null || accounts.Contains(a)))
            .ToList();
        var trades = AllTrades();
        return Management.Build(owned.Select(ProfileOf), a => AccountProgressOf(a).Net,
            a => trades.Where(t => t.Account == a).Select<TradeLine, DateOnly?>(t => t.Session).Min(),
            Welteno.Host.DailyCard.Today());
    }

    /// <summary>Event raised whenever a trade note changes.</summary>
    public event Action? TradeNotesChanged;

    /// <summary>Counter of the note changes.</summary>
    public int NotesRevision => Volatile.Read(ref _notesRevision);

    /// <summary>Annotations of the trades, per account or for them all, keyed by the note's entry key
    /// (<see cref="TradeNote.EntryKey"/>).</summary>
    public IReadOnlyDictionary<string, TradeNote> TradeNotes(string? account = null)
        => _store.ReadTradeNotes(account).Select(TradeNote.FromRow).ToDictionary(n => n.EntryKey, StringComparer.Ordinal);

    /// <summary>Note of the given trade (joined by its entry key), null when there is none.</summary>
    public TradeNote? TradeNoteOf(TradeLine trade)
    {
        // A trade without an entry key cannot be joined to a note.
        if (trade.EntryKey.Length == 0) return null;
        var row = _store.ReadTradeNotes(trade.Account).FirstOrDefault(r => r.TradeKey == trade.EntryKey);
        return row is null ? null : TradeNote.FromRow(row);
    }

    /// <summary>Saves a note, tags included into the journal's list; an empty note clears the row.
    /// Announces the change to the operations windows, which refresh their marks.</summary>
    public void SaveTradeNote(TradeNote note)
    {
        if (note.EntryKey.Length == 0)
            throw new ArgumentException(Lang.T("Trade sans clé d'entrée : rien à annoter."), nameof(note));
        var normal = note.Normalized();
        // A note that normalizes to empty deletes the row instead of storing a blank one.
        if (normal.IsEmpty) _store.DeleteTradeNote(normal.EntryKey);
        else _store.SaveTradeNote(normal.ToRow());
        // The custom tags travel with the journal's list (the presets are always
        // offered): a new tag becomes a quick choice.
        var known = KnownTags();
        // The comparison ignores case, so a tag already known under another capitalization is not
        // added twice.
        var fresh = normal.Tags.Where(t => !known.Contains(t, StringComparer.OrdinalIgnoreCase)).ToList();
        if (fresh.Count > 0)
            _store.Set(TagsKey, System.Text.Json.JsonSerializer.Serialize(
                known.Where(t => !TradeTags.All.Contains(t)).Concat(fresh).ToList()));
        // The counter is bumped atomically so that readers through Volatile.Read see each change.
        Interlocked.Increment(ref _notesRevision);
        TradeNotesChanged?.Invoke();
    }

    /// <summary>Known tags: presets plus the custom ones, in order of first use
    /// (preset spelling kept).</summary>
    public IReadOnlyList<string> KnownTags()
    {
        var stored = new List<string>();
        // A missing or broken stored list falls back to the presets alone.
        try { stored = System.Text.Json.JsonSerializer.Deserialize<List<string>>(_store.Get(TagsKey) ?? "[]") ?? new(); }
        catch (System.Text.Json.JsonException) { }
        return TradeTags.All.Concat(TradeTags.Clean(stored)).DistinctBy(t => t, StringComparer.OrdinalIgnoreCase).ToList();
    }

    /// <summary>Statistics over the trades of an account (or all of them) reconstituted
    /// from the transactions, with an optional date range and an optional filter.</summary>
    public TradeStatistics Statistics(string? account = null, DateOnly? from = null, DateOnly? to = null,
        Func<TradeLine, bool>? filter = null)
        => TradeStats.Compute(Trades(account)
            .Where(t => (from is null || t.Session >= from) && (to is null || t.Session <= to)
                        && (filter is null || filter(t))));

    /// <summary>Exports the operations journal (every account, all of it) in CSV, with the
    /// ";" separator and quoted values so that it opens properly on this country's Excel
    /// setting.</summary>
    public string ExportJournal()
    {
        static string Cell(string text) => "\"" + text.Replace("\"", "\"\"") + "\"";
        // The journal is flushed first so the export holds the latest lines.
        FlushJournal();
        var path = Path.Combine(AppConfig.DataDirectory, "journal", $"journal-trades-{DateTime.Now:yyyyMMdd-HHmmss}.csv");
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var csv = new System.Text.StringBuilder("heure_utc;compte;demo;produit;evenement;sens;quantite;prix;detail;brut\r\n");
        // The journal is reversed to write the oldest line first; int.MaxValue removes the line
        // limit.
        foreach (var line in TradeJournal(null, false, int.MaxValue).Reverse())
            csv.Append(string.Join(';', line.At.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture),
                Cell(line.Account), line.Demo ? "oui" : "non", line.Symbol, line.Kind, line.Side, line.Quantity,
                line.Price?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "",
                Cell(line.Detail), Cell(line.Raw))).Append("\r\n");
        // The UTF-8 byte-order mark lets Excel detect the encoding of the accented text.
        File.WriteAllText(path, csv.ToString(), new System.Text.UTF8Encoding(true));
        return path;
    }

    /// <summary>The other gateways the live feed can switch to, named by system and first account.
    /// QUAREVIA has no live-feed gateway, so its accounts sit aside.</summary>
    private List<(string Name, WeltenoClientOptions Options, WeltenoCredentials Credentials)> FeedTakeovers()
    {
        var all = new List<(string Name, WeltenoClientOptions Options, WeltenoCredentials Credentials)>();
        if (_mode != "live" || _liveLogin is not { } home) return all;
        var members = Trading.FeedAccounts;
        foreach (var extra in Trading.ExtraLogins)
        {
            // The login that already carries the feed is left out of the choices.
            if (home.Credentials.SameLogin(extra.User, extra.System)) continue;
            if (!Uri.TryCreate(extra.Gateway, UriKind.Absolute, out var uri) || QuareviaAccess.IsQuareviaHost(uri)) continue;
            var options = _config.ToClientOptions();
            options.GatewayUri = uri;
            var credentials = new WeltenoCredentials(extra.User, extra.Password, extra.System);
            var name = members.TryGetValue(credentials.LoginKey(), out var accounts) && accounts.Count > 0
                ? extra.System + " (" + accounts[0] + ")" : extra.System;
            all.Add((name, options, credentials));
        }
        return all;
    }

    /// <summary>Cuts the connection. With other gateways at hand, the user chooses between
    /// cancelling, stopping everything and switching the feed to another gateway.</summary>
    public async Task DisconnectAsync()
    {
        var takeovers = FeedTakeovers();
        // With nowhere to switch, disconnecting stops everything without asking.
        if (takeovers.Count == 0) { await StopAsync(); return; }
        var choice = await _shell.AskDisconnectAsync(takeovers.Select(t => t.Name).ToList());
        if (choice == DisconnectChoice.Cancel) return;
        if (choice == DisconnectChoice.Everything) { await StopAsync(); return; }
        await RestoreLiveMarketDataAsync(takeovers);
    }

    private string FeedName(WeltenoCredentials credentials)
        => Trading.FeedAccounts.TryGetValue(credentials.LoginKey(), out var accounts) && accounts.Count > 0
            ? credentials.SystemName + " (" + accounts[0] + ")" : credentials.SystemName;

    /// <summary>Retries a gateway's login in the background, at most three times, showing each
    /// attempt and stopping at the first acceptance; one retry per login at a time.</summary>
    private void StartFeedRetry(string name, WeltenoClientOptions options, WeltenoCredentials credentials)
    {
        var key = credentials.LoginKey();
        if (_feedRetries.ContainsKey(key)) return;
        // Registered before the background task starts, so a second call for the same login
        // returns early instead of running a parallel retry loop.
        var cts = _feedRetries[key] = new CancellationTokenSource();
        Guard(async () =>
        {
            try
            {
                for (var attempt = 1; attempt <= FeedMaxAttempts; attempt++)
                {
                    _shell.ShowFeedRetry(new FeedRetryStatus(name, attempt, FeedMaxAttempts,
                        FeedRetryState.Waiting, FeedRetryDelay));
                    // The wait comes before each attempt, even the first, so a gateway that has
                    // just refused is not hit again at once.
                    await Task.Delay(FeedRetryDelay, cts.Token);
                    // Leaving live mode during the wait ends the retries without showing a
                    // give-up.
                    if (_mode != "live") return;
                    var answer = (await ProbeFeedsAsync([(options, credentials)], cts.Token))[0];
                    // The probe turns its own timeout into a refusal; this check tells a real stop
                    // apart from that, so no verdict is logged after StopFeedWatch.
                    cts.Token.ThrowIfCancellationRequested();
                    _log.Log(answer.LoggedIn ? "info" : "warn",
                        $"direct, nouvel essai {attempt}/{FeedMaxAttempts} {name} : "
                        + (answer.LoggedIn ? "accepté" : "refusé") + (answer.Problem is null ? "" : " (" + answer.Problem + ")"));
                    if (answer.LoggedIn)
                    {
                        _shell.ShowFeedRetry(new FeedRetryStatus(name, attempt, FeedMaxAttempts,
                            FeedRetryState.Accepted, FeedRetryDelay));
                        return;
                    }
                }
                // Reached only when all three attempts were refused.
                _shell.ShowFeedRetry(new FeedRetryStatus(name, FeedMaxAttempts, FeedMaxAttempts,
                    FeedRetryState.GaveUp, FeedRetryDelay));
            }
            catch (OperationCanceledException) { }
            finally { if (_feedRetries.TryGetValue(key, out var current) && current == cts) _feedRetries.Remove(key); }
        });
    }

    /// <summary>Stops the watcher, its retries and the take-back of the gateway.</summary>
    private void StopFeedWatch()
    {
        // The sources are cancelled but not disposed; each running retry sees the cancel and ends
        // through its own finally.
        foreach (var retry in _feedRetries.Values) retry.Cancel();
        _feedRetries.Clear();
        _feedWatch?.Cancel();
        _feedReturn?.Cancel();
        // The watcher clears its own field only when it still matches, so nulling here keeps a
        // late finally from clearing a newer watcher.
        _feedWatch = _feedReturn = null;
        _feed = _feedHome = null;
    }

    /// <summary>
    /// The other sessions the feed can be probed on: the main login, the former home gateway and
    /// every extra gateway but QUAREVIA, one per login, the current feed left out.
    /// </summary>
    private List<(WeltenoClientOptions Options, WeltenoCredentials Credentials)> OtherFeeds()
    {
        var feeds = new List<(WeltenoClientOptions Options, WeltenoCredentials Credentials)>();
        if (_liveLogin is { } live) feeds.Add(live);
        if (_feedHome is { } home) feeds.Add(home);
        foreach (var extra in Trading.ExtraLogins)
            if (Uri.TryCreate(extra.Gateway, UriKind.Absolute, out var uri) && !QuareviaAccess.IsQuareviaHost(uri))
            {
                var options = _config.ToClientOptions();
                options.GatewayUri = uri;
                feeds.Add((options, new WeltenoCredentials(extra.User, extra.Password, extra.System)));
            }
        var current = _feed?.Credentials.LoginKey();
        // The first entry per login wins, so the main login comes before the former home and the
        // extra gateways when they share a key.
        return feeds.DistinctBy(f => f.Credentials.LoginKey()).Where(f => f.Credentials.LoginKey() != current).ToList();
    }

    private async Task<LiveFeedProbeResult[]> ProbeFeedsAsync(
        IReadOnlyList<(WeltenoClientOptions Options, WeltenoCredentials Credentials)> feeds, CancellationToken ct)
    {
        // A linked source adds an overall limit of 8 seconds to every probe while still honouring
        // the caller's token.
        using var limit = CancellationTokenSource.CreateLinkedTokenSource(ct);
        limit.CancelAfter(TimeSpan.FromSeconds(8));
        return await Task.WhenAll(feeds.Select(async f =>
        {
            try { return await LiveFeedProbe.RunAsync(f.Options, _liveTransport, f.Credentials, InstrumentSpec.Nq,
                depthWait: TimeSpan.FromSeconds(1), limit.Token); }
            catch (OperationCanceledException) { return new LiveFeedProbeResult(false, null, false, "pas de réponse"); }
        }));
    }

    private async Task SwapFeedAsync((WeltenoClientOptions Options, WeltenoCredentials Credentials) target)
    {
        if (_liveLogin is not { } main) return;
        // Recording and history are stopped before the old client goes away, so neither keeps
        // reading from a disposed connection.
        SetRecording(false);
        await History.StopAsync();
        _mbo?.Dispose();
        _mbo = null;
        var old = _client;
        _client = null;
        _marketData = null;
        // A failure while closing the old client is only logged; the switch still goes on to the
        // new gateway.
        if (old is not null)
            try { await old.DisposeAsync(); }
            catch (Exception e) { _log.Log("warn", $"changement de flux : {e.Message}"); }

        // Set before connecting so that feed status from the new client is matched against the new
        // target.
        _feed = target;
        await StartConnectionAsync("live", new WeltenoMarketConnection(target.Options, _liveTransport,
            target.Credentials, _log, true), null, allowGatewayRedirect: true);

        // History stays on the main login's credentials whatever gateway now carries the feed, and
        // restarts only if the new connection produced market data.
        if (_config.HistoryEnabled && _marketData is not null)
            History.Start(main.Options, _liveTransport, main.Credentials, _marketData, _engine);
    }
}
