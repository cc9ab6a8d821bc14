/*
 * Loads and maintains the chart history of each resolved contract. Start or StartQuarevia opens a
 * history source, and Begin then builds the disk cache on a background task. Begin also runs one
 * load per new contract: live ticks already seen are shown first, then a server sync runs through
 * a HistoryWithFallback plan that fills a refused current session from DxFeed. Shared per-session
 * state is the cancellation source, service, cache, requested/done sets, plans and release times,
 * and a two-slot PriorityGate paces loads. StopAsync cancels everything, waits up to ten seconds
 * for tracked tasks, then flushes the journal and closes the cache.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using Microsoft.Data.Sqlite;
using Welteno.Protocol;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>
/// La reprise de l'historique et le maintien du graphique au temps réel : le cache d'historique sur le disque, le
/// complément DxFeed, le temps passé désabonné et le diagnostic.
/// </summary>
internal sealed partial class HistoryCoordinator
{
    private readonly IHistoryHost _host;
    private readonly AppConfig _config;
    private readonly ILogSink _log;
    private readonly TickSourceCatalog _feeds;
    private readonly HistoryStatusBoard _board;
    private readonly LiveTickJournal _journal;
    private readonly DxFeedRelay _relay;

    internal HistoryCoordinator(IHistoryHost host, AppConfig config, ILogSink log, TickSourceCatalog feeds,
        HistoryStatusBoard board, LiveTickJournal journal)
    {
        _host = host;
        _config = config;
        _log = log;
        _feeds = feeds;
        _board = board;
        _journal = journal;
        // The relay reports its status through board.Set and hands its own tasks to Track, so
        // StopAsync also waits for them; the wanted products are read through a lambda each time
        // rather than captured once.
        _relay = new DxFeedRelay(feeds, config, log, host.Ui, host.RaiseNotice, board.Set, Track,
            () => host.WantedProducts(), host.ContractChanged);
    }

    /// <summary>Le service d'historique en place, null à l'arrêt.</summary>
    internal HistoryService? Service => _historyService;
    /// <summary>
    /// Null until the background task started in Begin has built the cache, and null again once
    /// StopAsync has detached it.
    /// </summary>
    internal HistoryCache? Cache => _historyCache;

    /// <summary>
    /// Replaced by each Begin and cancelled then nulled by StopAsync; every load, gap fill and
    /// complement task captures its token, so cancelling it stops them all.
    /// </summary>
    private CancellationTokenSource? _historyCts;
    /// <summary>
    /// The second Welteno connection; it stays null under QUAREVIA, which makes
    /// WaitHistoryBackAsync watch the ticker instead and makes ProbeAsync refuse to run.
    /// </summary>
    private WeltenoClient? _historyClient;
    private HistoryService? _historyService;
    private HistoryCache? _historyCache;
    private WeltenoCredentials? _historyMainLogin;
    /// <summary>
    /// The latest login signal; FillGapAsync prefers it to the signal captured when its Begin ran,
    /// so a reconnect is waited on rather than an old faulted task.
    /// </summary>
    private TaskCompletionSource? _historyLoggedIn;
    /// <summary>
    /// At most two full loads or gap fills hold the gate at once; every holder releases it in a
    /// finally block.
    /// </summary>
    private readonly PriorityGate _historyGate = new(2);
    /// <summary>
    /// Symbols whose load has already been started, guarded by a lock on the set itself; a second
    /// ContractResolved for a symbol does not reload it.
    /// </summary>
    private readonly HashSet<string> _historyRequested = new();
    /// <summary>
    /// Used as a set of products: the byte value is ignored, and an entry is written in the finally
    /// of each load whatever its outcome.
    /// </summary>
    private readonly ConcurrentDictionary<string, byte> _historyDone = new();
    internal bool IsDone(string product) => _historyDone.ContainsKey(product);
    internal void CoverStart(string product) => _relay.Cover(product);
    /// <summary>Un contrat vient de disparaître de la liste (clôture ou reprise) : on peut redemander son historique
    /// complet au prochain <see cref="ContractResolved"/>.</summary>
    internal void ContractReleased(ContractInfo contract, DateTimeOffset? last)
    {
        // With a leave time, the symbol stays marked as requested, so its return triggers only
        // FillGapAsync from that moment. Without one, the symbol is unmarked only if its product's
        // load has finished, so the next resolve reloads everything. While the load is still
        // pending, nothing changes.
        if (last is { } moment) _releasedAt[contract.Symbol] = moment;
        else if (_historyDone.ContainsKey(contract.Product)) lock (_historyRequested) _historyRequested.Remove(contract.Symbol);
    }
    /// <summary>
    /// Keyed by symbol and filled before each plan runs, so SourcesChanged can rerun the DxFeed
    /// complement for every contract loaded so far.
    /// </summary>
    private readonly ConcurrentDictionary<string, (ContractInfo Contract, HistoryWithFallback Plan)> _plans = new();
    /// <summary>Le moment où un contrat a quitté la liste, pour redemander, à son retour, ce qui s'est passé depuis
    /// sans redemander tout l'historique.</summary>
    private readonly ConcurrentDictionary<string, DateTimeOffset> _releasedAt = new();
    /// <summary>
    /// Every background task goes here through Track so StopAsync can wait for them; the list is
    /// guarded by a lock on itself.
    /// </summary>
    private readonly List<Task> _historyTasks = new();
    private const int MaxRetries = 10;
    /// <summary>Les jours d'historique qu'une démo demande à Welteno : en production, IsDemo vaut false et ce plafond
    /// est sans effet.</summary>
    internal const int DemoWeltenoDays = 1;

    /// <summary>
    /// Set by Begin and read by SourcesChanged, which does nothing until a session has set it.
    /// </summary>
    private MarketEngine? _engine;
    private readonly SemaphoreSlim _historyAltGate = new(1, 1);
    private readonly HashSet<string> _historyAltTried = new();
    private readonly HashSet<string> _waitingBarsAsked = new();
    internal static readonly TimeSpan WaitingBarsMinGap = TimeSpan.FromMinutes(20);
    internal static readonly TimeSpan WaitingBarsMaxSpan = TimeSpan.FromDays(4);
    private FrameTransportFactory? _historyAltTransport;
    private WeltenoClientOptions? _historyAltOptions;

    /// <summary>
    /// Keeps a second ProbeAsync from starting while one is running; reset in its finally.
    /// </summary>
    private bool _probing;
    /// <summary>
    /// Set on the first rights refusal so that refusal's notice is raised once; it is read and set
    /// under the lock of _historyAltTried.
    /// </summary>
    private bool _noHistoryRightsNoticed;

    private void Track(Task task)
    {
        lock (_historyTasks) _historyTasks.Add(task);
    }

    /// <summary>
    /// The journal receives the current cache, which may be null, an engine getter, and a memory
    /// window computed at call time.
    /// </summary>
    private void MergeLiveSeen(string symbol, CancellationToken ct) =>
        _journal.MergeSeen(_historyCache, () => _host.Engine, symbol, _config.HistoryMemory(DateTimeOffset.UtcNow), ct);

    /// <summary>Le démarrage de la reprise : ce qu'une démo peut demander à Welteno (une journée), la prime ailleurs.</summary>
    internal static int StartupDays(int configured) => AppInfo.IsDemo ? Math.Min(configured, DemoWeltenoDays) : configured;

    /// <summary>Affiche d'emblée les ticks déjà vus en séance sur la plage, pour ne pas laisser un trou en attendant le
    /// serveur. Le SQLite est bloquant. <paramref name="provisional"/> retient ce qui a été importé, pour pouvoir le
    /// retirer exactement ensuite.
    /// </summary>
    private void ShowLiveSeenFirst(HistoryCache cache, MarketEngine engine, string symbol, ProvisionalTrades provisional)
    {
        // Once trades have been imported provisionally, a second call adds nothing, so the
        // recorded ranges keep matching what is on the chart.
        if (provisional.Started) return;
        try
        {
            var lu = Stopwatch.StartNew();
            // Only live ticks the cache does not already cover are read, and only within the
            // memory window ending now.
            var live = cache.ReadUncoveredLive(symbol, DateTimeOffset.UtcNow - _config.HistoryMemory(DateTimeOffset.UtcNow));
            if (live.Count == 0) return;
            var dureeLecture = lu.Elapsed;
            var added = engine.MergeHistory(symbol, live, duringLive: false);
            // When the engine already held every trade, nothing is recorded, so DropProvisional
            // has nothing of this batch to remove later.
            if (added == 0) return;
            // The imported trades are recorded so that DropProvisional can later remove exactly
            // these ranges.
            provisional.Add(live);
            _log.Log("info",
                $"{symbol} : {added} trades vus en direct remis d'emblée ({live[0].Time:yyyy-MM-dd HH:mm:ss}Z → {live[^1].Time:yyyy-MM-dd HH:mm:ss}Z), " +
                $"lus en {dureeLecture.TotalSeconds:0.0} s, fusionnés en {(lu.Elapsed - dureeLecture).TotalSeconds:0.0} s ; " +
                $"l'historique du serveur les remplacera");
        }
        catch (Exception ex) when (ex is SqliteException or ObjectDisposedException or InvalidOperationException)
        {
            // Only SQLite errors, a cache disposed by a concurrent stop, and invalid-operation
            // errors are logged and swallowed here; any other exception reaches the load.
            _log.Log("warn", $"ticks déjà vus {symbol} : {ex.Message}");
        }
    }

    /// <summary>
    /// Le chargement Welteno d'un contrat : les ticks déjà vus en direct d'abord, puis, la connexion
    /// d'historique ouverte, une passe de <see cref="HistorySync"/> (cache, fenêtre mémoire, plus
    /// ancien). Un refus de la séance en cours est dit au plan, qui la complète par DxFeed. La démo
    /// ne remonte pas au-delà de ce qu'elle peut demander.
    /// </summary>
    private async Task LoadFromServerAsync(ContractInfo contract, HistoryService service, MarketEngine engine, Task loggedIn,
        Task<HistoryCache> cacheReady, HistoryWithFallback plan, ProvisionalTrades provisional,
        Func<IReadOnlyList<TradeEvent>, Task> merge, Action windowLoaded, Action<HistorySyncStatus> status,
        Action denied, CancellationToken ct)
    {
        // Waits for the cache that Begin builds in the background; cancellation ends the wait with
        // OperationCanceledException.
        var cache = await cacheReady.WaitAsync(ct);
        // Runs on the thread pool because the SQLite read blocks, and it runs before the login
        // wait so the chart is not empty while the connection comes up.
        await Task.Run(() => ShowLiveSeenFirst(cache, engine, contract.Symbol, provisional), ct);
        await loggedIn.WaitAsync(ct);
        var now = DateTimeOffset.UtcNow;
        // In a demo the sync gets a lower bound of now minus StartupDays (one day with the default
        // cap) and a depth limit; in production the bound is null. A refusal first sets the
        // caller's denied flag, then passes the refused session start to the plan.
        await new HistorySync(service, cache, _log).RunAsync(contract, _config.HistoryMemory(now), merge, status, now, ct,
            windowLoaded, start => { denied(); plan.CurrentSessionDenied(start); },
            AppInfo.IsDemo ? now.AddDays(-StartupDays(_config.HistoryWeltenoDays)) : null, maxDepth: AppInfo.IsDemo);
    }

    /// <summary>Les lignes rendues par le serveur font foi : les trades vus en direct et remis d'emblée que l'historique
    /// n'a pas rendus sont retirés du graphique.</summary>
    private void DropProvisional(MarketEngine engine, string symbol, ProvisionalTrades provisional)
    {
        // Each range that provisional.Clear hands back is replaced with an empty list, and the
        // removed counts are summed for the log.
        var total = 0;
        foreach (var (debut, fin) in provisional.Clear())
            total += engine.ReplaceHistory(symbol, debut, fin, Array.Empty<TradeEvent>()).Removed;
        if (total > 0) _log.Log("info", $"{symbol} : {total} trade(s) vu(s) en direct que l'historique du serveur n'a pas rendu(s), retiré(s) du graphique");
    }

    internal async Task StopAsync()
    {
        // Cancellation comes first, so running loads stop and a stale ContractResolved handler
        // unsubscribes itself on its next call.
        _historyCts?.Cancel();
        _historyCts = null;
        _historyCache?.RequestStop();
        _relay.Stop();
        _board.Clear();
        // After this, IsDone reports false for every product until new loads finish.
        _historyDone.Clear();
        _historyService = null;
        // The field is cleared before disposal so that WaitHistoryBackAsync and ProbeAsync no
        // longer see a client; a disposal failure is only logged.
        if (_historyClient is { } client) { _historyClient = null; try { await client.DisposeAsync(); } catch (Exception ex) { _log.Log("warn", $"arrêt History Plant : {ex.Message}"); } }
        Task[] pending;
        // The list is copied and emptied under its lock, so tasks tracked after this point are not
        // waited for.
        lock (_historyTasks) { pending = _historyTasks.ToArray(); _historyTasks.Clear(); }
        var waiting = Stopwatch.StartNew();
        // Waits ten seconds at most; a timeout or any task's exception is swallowed, and tasks
        // still running are counted as late.
        try { await Task.WhenAll(pending).WaitAsync(TimeSpan.FromSeconds(10)); } catch { }
        var loads = waiting.Elapsed;
        var late = pending.Count(t => !t.IsCompleted); // encore en cours : le cache sera fermé sous eux
        // The cache is detached before it is closed so Cache and the journal's getter return null
        // from now on.
        var cache = _historyCache; _historyCache = null;
        // The order matters: the journal writes its pending ticks into the still-open cache, then
        // the journal and the cache are disposed.
        await Task.Run(() => { _journal.Flush(cache); _journal.Dispose(); cache?.Dispose(); }); // bloquant : pas sur le fil d'interface
        // Only a stop that took two seconds or more is logged.
        if (waiting.Elapsed.TotalSeconds >= 2)
            _log.Log("info", $"arrêt de l'historique : {pending.Length} chargement(s) attendu(s) {loads.TotalSeconds:0.0} s, {late} encore en cours ensuite ; cache fermé en {(waiting.Elapsed - loads).TotalSeconds:0.0} s");
    }

    internal void Start(WeltenoClientOptions tickerOptions, FrameTransportFactory transport, WeltenoCredentials creds,
        IMarketFeed md, MarketEngine engine)
    {
        // Une seconde connexion Welteno pour l'historique : le ticker transmet des millions de ticks, et avec un seul
        // fil le flux d'historique attend derrière.
        var options = new WeltenoClientOptions
        {
            GatewayUri = tickerOptions.GatewayUri, AppName = tickerOptions.AppName, AppVersion = tickerOptions.AppVersion,
            TemplateVersion = tickerOptions.TemplateVersion, InfraType = Renlarex.RequestLogin.Types.SysInfraType.HistoryPlant,
        };
        var client = new WeltenoClient(options, transport, log: _log);
        // Continuations run asynchronously, so loads awaiting the login do not run inline inside
        // the StatusChanged handler.
        var loggedIn = _historyLoggedIn = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        client.StatusChanged += s =>
        {
            // Only the first outcome counts: a disconnect after a successful login is ignored by
            // TrySetException, and a disconnect before it faults every waiting load.
            if (s.State == ConnectionState.LoggedIn) loggedIn.TrySetResult();
            else if (s.State == ConnectionState.Disconnected) loggedIn.TrySetException(new WeltenoException("login History Plant : " + s.Detail));
        };
        // No load may be waiting when the login fails (no contract resolved), so the failure is
        // read here rather than left to the unobserved-task handler.
        _ = loggedIn.Task.ContinueWith(t => t.Exception, TaskContinuationOptions.OnlyOnFaulted);
        // These fields are set before Begin, because the service reads _historyClient through its
        // lambda at each call.
        _historyClient = client;
        _historyMainLogin = creds;
        _historyAltTransport = transport;
        _historyAltOptions = options;
        lock (_historyAltTried) _historyAltTried.Clear();
        Begin(new HistoryService(() => _historyClient?.Current, log: _log), loggedIn, md, engine);
        // The connection starts only after Begin has subscribed to contracts; it is not awaited,
        // and its outcome arrives through StatusChanged.
        _ = client.StartAsync(creds);
    }

    /// <summary>Comme <see cref="Start"/> avec QUAREVIA à la place du History Plant Welteno.</summary>
    internal void StartQuarevia(ITickPageSource source, Task ready, IMarketFeed md, MarketEngine engine)
    {
        // A null client and null credentials mark QUAREVIA mode for WaitHistoryBackAsync and
        // ProbeAsync.
        _historyClient = null;
        _historyMainLogin = null;
        var loggedIn = _historyLoggedIn = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        // A successful ready task completes the login signal. A faulted one passes on its inner
        // exception, and a cancelled one has no exception, so it faults the signal with a plain
        // InvalidOperationException.
        _ = ready.ContinueWith(t => { if (t.IsCompletedSuccessfully) loggedIn.TrySetResult(); else loggedIn.TrySetException(t.Exception?.InnerException ?? new InvalidOperationException()); }, TaskScheduler.Default);
        Begin(new HistoryService(source, _log), loggedIn, md, engine);
    }

    private void Begin(HistoryService service, TaskCompletionSource loggedIn, IMarketFeed md, MarketEngine engine)
    {
        // Each Begin gets its own token source, and every task it starts captures that token.
        _historyCts = new CancellationTokenSource();
        // The requested and done sets, the plans and the relay's uncovered outages are reset, so
        // every contract loads again under the new service.
        lock (_historyRequested) _historyRequested.Clear();
        lock (_waitingBarsAsked) _waitingBarsAsked.Clear();
        _historyDone.Clear();
        _plans.Clear();
        _relay.ForgetUncovered();
        _engine = engine;
        var ct = _historyCts.Token;
        _historyService = service;
        var feeds = _feeds.TickSources; // un seul instantané pour le premier journal : pas de course avec les Réglages
        _log.Log("info", $"sources DxFeed : dossier local {(feeds.Folder is null ? "absent" : "réglé")}, adresse distante {(feeds.RemoteUrl is null ? "absente" : "réglée")}, clé {(feeds.HasToken ? "présente" : "absente")}");
        _historyCache?.Dispose();                                     //   L'arrêt ferme déjà le cache ; ce rechargement (comptes, Réglages) ferme l'ancien d'abord.
        _historyCache = null;
        var target = _host.HistoryDatabase;
        var moveFrom = _host.CacheMoveFrom;
        // Bloquant (migration, chargement du cache) : une connexion ne doit pas attendre ça.
        var cacheReady = Task.Run(() =>
        {
            // PrepareCache may move the database from moveFrom to target. The field is assigned
            // only inside this task, so Cache stays null until the cache is ready.
            var room = new HistoryCache(_host.PrepareCache(moveFrom, target, ct));
            _historyCache = room;
            // The journal gets a getter rather than the cache, so it follows a later replacement
            // or the null set by StopAsync.
            _journal.Start(() => _historyCache);
            return room;
        });
        string? problem = TickSourceCatalog.LocalSourceProblem(_feeds.TickSources.Folder, AppConfig.LocalSettingsProblem);
        // The warning is logged at once, while the notice is raised on the UI thread.
        if (problem is not null) { _log.Log("warn", problem); _host.Ui(() => _host.RaiseNotice(problem)); }
        // The handler is subscribed before the known contracts are replayed; a contract seen both
        // ways is caught as a duplicate by _historyRequested.
        md.ContractResolved += OnContractResolved;
        foreach (var c in md.Contracts.ToList()) OnContractResolved(c); // les contrats déjà connus : leur historique aussi
        if (_host.Ticker is { } ticker)
        {
            // Outage and start watching needs the ticker, so these run only when the host has one.
            _relay.WatchOutages(ticker, md, engine, ct);
            _relay.WatchStart(ticker, md, engine, ct);
        }

        void OnContractResolved(ContractInfo contract)
        {
            bool already;
            // After cancellation, the handler removes itself on its next call, so the closures of
            // an earlier Begin detach from md.
            if (ct.IsCancellationRequested) { md.ContractResolved -= OnContractResolved; return; }
            // Add returns false for a symbol already requested in this session.
            lock (_historyRequested) already = !_historyRequested.Add(contract.Symbol);
            if (already)
            {
                // A returning symbol with a recorded leave time gets a single gap fill, and its
                // time is removed; without one, the repeat is ignored.
                if (_releasedAt.TryRemove(contract.Symbol, out var since))
                    Track(Task.Run(() => FillGapAsync(contract, since, service, engine, loggedIn.Task, ct)));
                return;
            }
            // The load runs on the thread pool so the ContractResolved handler returns at once.
            Track(Task.Run(() => MergeHistoryAsync(contract)));
        }

        async Task MergeHistoryAsync(ContractInfo contract)
        {
            // denied is set by the server sync when the current session is refused, noFallback
            // when no DxFeed source exists, and loaded once the plan has run to its end.
            var denied = false;
            var noFallback = false;
            var loaded = false;
            var provisional = new ProvisionalTrades();
            HistoryWithFallback? plan = null;
            try
            {
                // The predicate lets a contract whose product has an open chart panel go first. A
                // cancellation here returns before the try, so the gate is not released and the
                // product is not marked done.
                await _historyGate.WaitAsync(() => _host.Workspace.Panels.Any(p => p is ChartPanel && p.Product == contract.Product), ct); // le graphique demandé en attendant passe devant
            }
            catch (OperationCanceledException) { return; }
            try
            {
                try
                {
                    // A null source gives a plan with no DxFeed fallback.
                    var source = await _feeds.FallbackSourceAsync(contract.Product, ct);
                    noFallback = source is null;
                    plan = new HistoryWithFallback(source, _log);
                    // The plan is registered before it runs, so SourcesChanged can complement it
                    // even while the load is in progress.
                    _plans[contract.Symbol] = (contract, plan);
                    // DxFeed chunks are merged over the provisional trades, and the first tape
                    // price is passed so the plan can compare it with the file's price.
                    await plan.RunAsync(contract.Product, contract.Symbol, _config.HistoryMemory(DateTimeOffset.UtcNow),
                        (merge, windowLoaded) => LoadFromServerAsync(contract, service, engine, loggedIn.Task, cacheReady, plan, provisional,
                            merge, windowLoaded, st => _board.Set(contract.Product + " " + st.Symbol, HistoryStatusBoard.Describe(st)),
                            () => denied = true, ct),
                        chunk => Task.Run(() => provisional.MergeOver(engine, contract.Symbol, chunk), ct),
                        () => engine.LiveStart(contract.Symbol),
                        text => _board.Set(contract.Product + " DxFeed", text),
                        () => _host.Store.Product(contract.Product).Tape is { Length: > 0 } tape ? tape[0].P : null,
                        (file, live) =>
                        {
                            _log.Log("warn", $"{contract.Symbol} : DxFeed à {file}, marché à {live}");
                            _host.Ui(() => _host.RaiseNotice(Lang.T($"{contract.Symbol} : le complément DxFeed ({file:0.00}) et le marché ({live:0.00}) sont éloignés. Ils ne portent sans doute pas le même contrat (roll en cours ?) : le graphique peut présenter un saut.")));
                        },
                        null, ct);
                    loaded = true;
                    // The export is tracked with CancellationToken.None, so it starts even during
                    // a stop. Any error other than out of memory is only logged.
                    Track(Task.Run(async () =>
                    {
                        try { _feeds.WeltenoSessions.Export(await cacheReady, contract, ct); }
                        catch (Exception ex) when (ex is not OutOfMemoryException) { _log.Log("warn", $"sauvegarde Welteno {contract.Product} : {ex.Message}"); }
                    }, CancellationToken.None));
                    // When the session was denied, the live trades are the only data for it, so
                    // the provisional ones stay on the chart.
                    if (!denied) DropProvisional(engine, contract.Symbol, provisional);
                    // The live-versus-server comparison is logged only when trades were shown in
                    // advance; the gap is the server count minus the live count.
                    if (provisional.Started)
                    {
                        var (liveTrades, liveLots, serverTrades, serverLots) = provisional.Compared;
                        _log.Log("info", $"{contract.Symbol} : direct comparé au serveur sur la plage remise d'emblée : {liveTrades} trades / {liveLots} lots vus en direct, {serverTrades} trades / {serverLots} lots rendus par le serveur"
                            + (liveTrades != serverTrades || liveLots != serverLots ? $" (écart : {serverTrades - liveTrades} trades, {serverLots - liveLots} lots)" : " (identiques)"));
                    }
                    // The board reports whether DxFeed filled the refused session, and a notice is
                    // raised only when DxFeed added nothing.
                    if (denied)
                    {
                        _board.Set(contract.Product + " séance", plan.Completed > 0 ? Lang.T("séance en cours complétée par DxFeed") : Lang.T("séance en cours non fournie par le serveur"));
                        if (plan.Completed == 0)
                            _host.Ui(() => _host.RaiseNotice(Lang.T($"{contract.Symbol} : le serveur historique refuse la séance en cours (permission). Les trades depuis l'ouverture manquent jusqu'à la connexion. Lancez « Diagnostic historique » pour le détail.")));
                    }
                    // The plan keeps the server failure while DxFeed runs, and it is rethrown here
                    // so the catches below report it after the fallback has finished.
                    if (plan.PrimaryFailure is { } failure) throw failure;
                }
                catch (OperationCanceledException) { }
                catch (WeltenoException ex) when (ex.RpCode == "13" && ex.Message.Contains("le serveur refuse l'historique Welteno (droit absent ou quota atteint)"))
                {
                    // This refusal is recognised by both its code and its message text, and the
                    // board says whether DxFeed took over.
                    _board.Set(contract.Product, plan?.Completed > 0 ? Lang.T("sans droit à l'historique Welteno, DxFeed à la place") : Lang.T("sans droit à l'historique Welteno"));
                    bool nouveau;
                    // The check and the set happen under one lock, so concurrent loads raise this
                    // notice once.
                    lock (_historyAltTried) { nouveau = !_noHistoryRightsNoticed; _noHistoryRightsNoticed = true; }
                    if (nouveau)
                    {
                        // Without a DxFeed source, a demo gets a short hint and production points
                        // to the settings; with a source, the hint says the chart relies on DxFeed
                        // and live ticks.
                        var hint = noFallback
                            ? (AppInfo.IsDemo ? $" {Lang.T("Le graphique ne remonte pas avant la connexion.")}" : $" {Lang.T("Aucune source DxFeed n'est réglée (Réglages › Données › « Sources DxFeed… ») : le graphique ne remonte pas avant la connexion.")}")
                            : $" {Lang.T("Le graphique repose sur DxFeed et sur les ticks vus en direct.")}";
                        // With extra logins, the notice says they are refused too; without any, it
                        // suggests adding one.
                        var count = _host.ExtraLogins.Count;
                        var others = count != 0 ? $" {Lang.T($"Les {count} autre(s) connexion(s) sont refusées aussi.")}" : $" {Lang.T("Une connexion ajoutée dans Comptes serait essayée à son tour.")}";
                        _host.Ui(() => _host.RaiseNotice(Lang.T("Welteno refuse l'historique (rp_code 13) : droit absent, à demander au courtier, ou quota atteint. Ce qui est déjà en cache reste, et le téléchargement reprendra de là.") + others + hint));
                    }
                }
                catch (Exception ex)
                {
                    // For any other failure, a partial DxFeed result yields a notice, while no
                    // result yields an error broadcast, with a settings hint outside demos.
                    _log.Log("error", $"historique {contract.Symbol} : {ex.Message}");
                    if (plan?.Completed > 0)
                    {
                        _board.Set(contract.Product, Lang.T("Welteno indisponible"));
                        _host.Ui(() => _host.RaiseNotice(Lang.T($"Historique Welteno {contract.Product} indisponible ({ex.Message}). Le graphique est complété par DxFeed.")));
                    }
                    else
                    {
                        _board.Set(contract.Product, Lang.T("échec"));
                        var hint = noFallback && !AppInfo.IsDemo ? $" {Lang.T("Aucune source DxFeed n'est réglée (Réglages › Données › « Sources DxFeed… ») pour compléter l'historique que Welteno refuse.")}" : "";
                        _host.Ui(() => _host.BroadcastError(Lang.T($"Historique {contract.Product} : {ex.Message}.") + hint));
                    }
                }
            }
            finally
            {
                // This merge is skipped only when trades were shown provisionally and the load did
                // not finish, because those ticks are already on the chart.
                if (!provisional.Started || loaded) MergeLiveSeen(contract.Symbol, ct);
                // Release is safe here because the gate was acquired before this try block.
                _historyGate.Release();
                // The product is marked done even after a failure or cancellation, so IsDone means
                // that the attempt ended.
                _historyDone[contract.Product] = 0;
                // Status is sent only while the session is still running.
                if (!ct.IsCancellationRequested) _host.Ui(_host.SendStatus);
            }
        }
    }

    /// <summary>Les sources folder/cloud ont changé en cours de session (la page Réglages pose les nouvelles valeurs en
    /// premier) : on le sait dans le journal, et l'on relance tout de suite le complément DxFeed des contrats chargés,
    /// trous enregistrés en séance compris.</summary>
    internal void SourcesChanged()
    {
        // Nothing happens unless a session is running and Begin has set the engine.
        if (_historyCts is not { IsCancellationRequested: false } cts || _engine is not { } engine) return;
        var ct = cts.Token;
        var feeds = _feeds.TickSources;
        _log.Log("info", $"sources DxFeed enregistrées en séance : dossier local {(feeds.Folder is null ? "absent" : "réglé")}, adresse distante {(feeds.RemoteUrl is null ? "absente" : "réglée")}, clé {(feeds.HasToken ? "présente" : "absente")}");
        // The recorded outages are taken once, and each contract below receives only its own.
        var outages = _relay.TakeUncovered();
        foreach (var (symbol, entry) in _plans.ToList())
        {
            var mine = outages.Where(o => o.Contract.Symbol == symbol).Select(o => (From: o.Since, To: o.Until)).ToList();
            Track(Task.Run(() => ComplementNowAsync(entry.Contract, entry.Plan, mine, engine, ct), ct));
        }
    }

    /// <summary>Comble par DxFeed, en séance, les trous de l'historique d'un contrat et les coupures enregistrées.</summary>
    private async Task ComplementNowAsync(ContractInfo contract, HistoryWithFallback plan,
        List<(DateTimeOffset From, DateTimeOffset To)> outages, MarketEngine engine, CancellationToken ct)
    {
        var key = contract.Product + " DxFeed";
        try
        {
            var source = await _feeds.FallbackSourceAsync(contract.Product, ct);
            if (source is null) return;
            var now = DateTimeOffset.UtcNow;
            var liveStart = engine.LiveStart(contract.Symbol);
            // Gaps are sought from the start of the memory window up to the live start, or up to
            // now when there is no live start or it is not yet in the past.
            var gaps = plan.Coverage.Gaps(now - _config.HistoryMemory(now), liveStart is { } start && start < now ? start : now).ToList();
            foreach (var (from, to) in outages)
            {
                // An outage ends at the first trade after its start, or else at its recorded end.
                // It is added only if it lasts at least MinGap, and it starts 1 ms late so a trade
                // exactly at its start is not fetched again.
                var end = engine.FirstTradeAfter(contract.Symbol, from) ?? to;
                if (end - from >= HistoryCoverage.MinGap) gaps.Add(new TimeRange(from.AddMilliseconds(1), end));
            }
            if (gaps.Count == 0)
            {
                _log.Log("info", $"complément {contract.Product} en séance : rien à combler");
                return;
            }
            // Sorting puts the earliest start first and the latest end last for the log line.
            gaps = gaps.OrderBy(g => g.From).ToList();
            _log.Log("info", $"complément {contract.Product} en séance : {gaps.Count} trou(s), de {gaps[0].From:yyyy-MM-dd HH:mm}Z à {gaps[^1].To:yyyy-MM-dd HH:mm}Z");
            var added = 0L;
            await new LocalTickHistory(source, _log) { CatchUpRounds = 0 }.FillAsync(contract.Product, contract.Symbol, gaps, now,
                async batch =>
                {
                    // The coverage keeps only what it does not already hold, so a batch already on
                    // the chart adds nothing.
                    var kept = plan.Coverage.AcceptComplement(batch);
                    // The merge blocks, so it runs on the thread pool with duringLive set, and the
                    // count it returns is added to the total.
                    if (kept.Count > 0) added += await Task.Run(() => engine.MergeHistory(contract.Symbol, kept, duringLive: true), ct);
                },
                text => _board.Set(key, text), null, null, ct);
            _log.Log("info", $"complément {contract.Product} en séance : {added} trades ajoutés par DxFeed");
            _board.Set(key, Lang.T($"complété par DxFeed ({added} trades)"));
        }
        catch (OperationCanceledException) { }
        catch (Exception ex)
        {
            _log.Log("warn", $"complément {contract.Product} en séance : {ex.Message}");
            _board.Set(key, Lang.T("complément indisponible"));
        }
        finally
        {
            if (!ct.IsCancellationRequested) _host.Ui(_host.SendStatus);
        }
    }

    /// <summary>Attend, au plus cinq minutes, que la connexion de l'historique (ou, sans elle, le ticker) soit revenue.</summary>
    private async Task WaitHistoryBackAsync(CancellationToken ct)
    {
        // After an initial two-second pause, the connection is polled every second until the
        // five-minute deadline passes.
        await Task.Delay(TimeSpan.FromSeconds(2), ct);
        var deadline = DateTime.UtcNow + TimeSpan.FromMinutes(5);
        while (true)
        {
            // With a history client, only LoggedIn counts; without one, the ticker counts as back
            // when LoggedIn or Streaming.
            var back = _historyClient is { } client
                ? client.Status.State == ConnectionState.LoggedIn
                : _host.Ticker?.Status.State is ConnectionState.LoggedIn or ConnectionState.Streaming;
            if (back) return;
            if (DateTime.UtcNow > deadline) throw new TimeoutException(Lang.T("connexion de l'historique toujours coupée après 5 minutes"));
            await Task.Delay(TimeSpan.FromSeconds(1), ct);
        }
    }

    /// <summary>Redemande à Welteno le temps passé désabonné, de <paramref name="since"/> jusqu'au premier trade reçu
    /// depuis le retour du contrat.</summary>
    private async Task FillGapAsync(ContractInfo contract, DateTimeOffset since, HistoryService service,
        MarketEngine engine, Task loggedIn, CancellationToken ct)
    {
        var key = contract.Product + " reprise";
        var gated = false;
        try
        {
            _board.Set(key, Lang.T("temps passé désabonné : demande à Welteno"));
            // The predicate is always true, so a gap fill never jumps the queue; gated ensures the
            // finally releases only a slot that was actually taken.
            await _historyGate.WaitAsync(() => true, ct); // le pacing s'applique aussi au temps passé désabonné
            gated = true;
            // A login not back within 30 s throws TimeoutException, which the general catch logs.
            await (_historyLoggedIn?.Task ?? loggedIn).WaitAsync(TimeSpan.FromSeconds(30), ct);
            var firstReceived = DateTimeOffset.UtcNow;
            // Waits up to 20 × 500 ms = 10 s for the first live trade after since.
            for (var i = 0; i < 20 && engine.FirstTradeAfter(contract.Symbol, since) is null; i++)
                await Task.Delay(500, ct);
            // The fill ends at that first live trade, or at now when none arrived.
            var until = engine.FirstTradeAfter(contract.Symbol, since) ?? DateTimeOffset.UtcNow;
            var cursor = since;
            var added = 0L;
            await foreach (var batch in service.ForwardAsync(contract, since, 0, until, 10_000, ct))
            {
                // For example, with since 10:00 and live resuming at 10:12, a batch of trades from
                // 10:01 to 10:05 is kept and cursor moves to 10:05; the next bound is the first
                // engine trade after 10:05, which is again 10:12.
                var from = engine.FirstTradeAfter(contract.Symbol, cursor) ?? until; // au premier passage, il n'y en a aucun : jusqu'à l'arrêt
                var kept = batch.Where(t => t.Time > since && t.Time < from).ToList();
                if (kept.Count > 0)
                {
                    added += await Task.Run(() => engine.MergeHistory(contract.Symbol, kept, duringLive: true), ct);
                    cursor = kept.Select(t => t.Time).Max();
                }
                // Reading stops as soon as a batch reaches the bound, since later pages would only
                // repeat live trades.
                if (batch.Any(t => t.Time >= from)) break;
            }
            _log.Log("info", $"{contract.Symbol} : réaffiché, {added} trades redemandés à Welteno depuis {since:HH:mm:ss}Z (direct repris vers {firstReceived:HH:mm:ss}Z)");
            _board.Set(key, added > 0 ? Lang.T($"temps passé désabonné comblé par Welteno ({added} trades)") : Lang.T("rien à combler"));
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) { _log.Log("warn", $"{contract.Symbol} : temps passé désabonné non comblé ({ex.Message})"); _board.Set(key, Lang.T("temps passé désabonné non comblé")); }
        finally
        {
            // The gate is released only if it was acquired.
            if (gated) _historyGate.Release();
            if (!ct.IsCancellationRequested) _host.Ui(_host.SendStatus);
        }
    }

    /// <summary>Interroge le History Plant sur quelques plages par contrat, écrit les réponses dans un CSV et les
    /// résume à l'utilisateur.</summary>
    internal async Task ProbeAsync()
    {
        var service = _historyService;                       // capture : un changement de compte peut le vider entre-temps
        // The probe needs a Welteno history client and market data; otherwise only a notice is
        // raised.
        if (service is null || _historyClient is null || _host.MarketData is not { } market)
        {
            _host.RaiseNotice(Lang.T("Diagnostic disponible uniquement en connexion Welteno (History Plant)."));
            return;
        }
        // A probe already running makes this call return at once.
        if (_probing) return;
        _probing = true;

        try
        {
            var results = new List<HistoryProbeResult>();
            var today = DateOnly.FromDateTime(DateTime.UtcNow);
            foreach (var contract in market.Contracts.OrderBy(c => c.Product))
            {
                var expiry = ContractChain.TryParse(contract.Product, contract.Symbol, today);
                var prior = expiry is null ? null : ContractChain.Previous(expiry);
                // The old probe day is 21 days before the previous contract's roll, or 45 days
                // back when there is no previous contract; a weekend day then steps back to
                // Friday.
                var lastClosingDay = prior is null ? today.AddDays(-45) : prior.RuleRoll.AddDays(-21);
                var day = lastClosingDay;
                while (day.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday) day = day.AddDays(-1);
                var anteSession = new DateTimeOffset(day.ToDateTime(new TimeOnly(14, 30)), TimeSpan.Zero); // 9 h 30 New York
                // The newest time comes from the cache index when known, otherwise now.
                var memoire = _historyCache?.ReadIndex(contract.Symbol).Newest;
                var newest = memoire ?? DateTimeOffset.UtcNow;                                                  // la fenêtre qui précède le dernier trade connu
                var sessionStart = ContractChain.CurrentSessionStart(DateTimeOffset.UtcNow);                   // le début de séance en cours
                // Three ranges per symbol: half an hour of an old session, the half hour before
                // the newest known trade, and the current session up to now.
                var plages = new[]
                {
                    (anteSession, anteSession.AddMinutes(30)),
                    (newest.AddMinutes(-30), newest),
                    (sessionStart, DateTimeOffset.UtcNow),
                };
                // The product, the symbol and the previous symbol, with nulls dropped and
                // duplicates removed.
                var symboles = new[] { contract.Product, contract.Symbol, prior?.Symbol }.OfType<string>().Distinct();
                foreach (var symbol in symboles)
                    foreach (var kind in HistoryService.ProbeKinds)
                        foreach (var (from, to) in plages)
                        {
                            _board.Summary = Lang.T($"diagnostic {symbol} {kind}");
                            // Probes run one after another, and the board summary shows which one
                            // is in progress.
                            results.Add(await service.ProbeAsync(symbol, contract.Exchange, kind, from, to, default, 200));
                        }
            }
            // The CSV goes to the logs folder, named with the local time.
            var chemin = Path.Combine(AppConfig.DataDirectory, "logs", $"history-probe-{DateTime.Now:yyyyMMdd-HHmmss}.csv");
            using (var fichier = new StreamWriter(chemin))
            {
                fichier.WriteLine("symbol,kind,from_utc,to_utc,result,bars,volume,buy,sell,price_levels,first_utc,last_utc");
                // Invariant formatting keeps decimals from containing commas that would break the
                // CSV columns.
                foreach (var r in results)
                    fichier.WriteLine(FormattableString.Invariant($"{r.Symbol},{r.Kind},{r.From:yyyy-MM-dd HH:mm},{r.To:yyyy-MM-dd HH:mm},{r.Outcome},{r.Bars},{r.Volume},{r.BidVolume},{r.AskVolume},{r.Levels},{r.First:yyyy-MM-dd HH:mm},{r.Last:yyyy-MM-dd HH:mm}"));
            }
            foreach (var r in results)
                _log.Log("info", FormattableString.Invariant($"diagnostic {r.Symbol} {r.Kind} {r.From:yyyy-MM-dd HH:mm}Z : {r.Outcome}, {r.Bars} barres, vol {r.Volume} (achat {r.BidVolume} / vente {r.AskVolume}), {r.Levels} niveaux"));
            var finSeance = ContractChain.CurrentSessionStart(DateTimeOffset.UtcNow);
            // Results that start more than 14 days ago count as old history, and those from the
            // current session start onward count as the current session.
            _host.RaiseNotice($"{Lang.T("Diagnostic, historique ancien :")} {AffichageReponses(results.Where(r => r.From < DateTimeOffset.UtcNow.AddDays(-14)))}");
            _host.RaiseNotice($"{Lang.T("Diagnostic, séance en cours :")} {AffichageReponses(results.Where(r => r.From >= finSeance))}");
            _board.Summary = Lang.T("diagnostic terminé");
        }
        catch (Exception ex) { _log.Log("error", $"diagnostic historique : {ex.Message}"); _host.BroadcastError(Lang.T($"Diagnostic historique : {ex.Message}")); }
        finally { _probing = false; }
    }

    /// <summary>Les symboles et espèces pour lesquels le serveur a rendu des barres.</summary>
    internal static string AffichageReponses(IEnumerable<HistoryProbeResult> results)
    {
        // For example, two results "ES tick" with bars and one with none give "ES tick"; when no
        // result has bars, the translated "rien" is returned.
        var affiches = results
            .Where(r => r.Bars > 0)
            .Select(r => r.Symbol + " " + r.Kind)
            .Distinct()
            .ToList();
        return affiches.Count > 0 ? string.Join(" · ", affiches) : Lang.T("rien");
    }
}
