using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// Coordonne la connexion historique/temps réel, les fenêtres et les changements d'inscription.
/// </summary>
public sealed partial class HostController : IArchiveHost, ICashGexHost, IAsyncDisposable, ITradingHost, IEconHost, IFlowHost, IHistoryHost
{
    /// <summary>Moment courant, remplaçable pour les essais de résilience.</summary>
    public Func<DateTimeOffset> MarketClock { get; set; } = () => DateTimeOffset.UtcNow;

    /// <summary>Délai de grâce avant le bandeau de coupure.</summary>
    public TimeSpan FeedLossDelay { get; set; } = TimeSpan.FromSeconds(15);

    /// <summary>Délai de stabilité demandé avant le retour au flux principal.</summary>
    public TimeSpan FeedReturnStable { get; set; } = TimeSpan.FromSeconds(30);

    /// <summary>Période des essais vers le flux principal pendant une panne.</summary>
    public TimeSpan FeedProbeEvery { get; set; } = TimeSpan.FromSeconds(5);

    /// <summary>Délai avant un nouvel essai du flux principal.</summary>
    public TimeSpan FeedRetryDelay { get; set; } = TimeSpan.FromSeconds(15);
    private readonly Dictionary<string, CancellationTokenSource> _feedRetries = [];

    public MarketStore Store { get; } = new();

    /// <summary>Dernière comparaison de carnets.</summary>
    public IReadOnlyList<string> LastBookComparison { get; private set; } = [];

    public TimeSpan BookComparisonDuration { get; set; } = TimeSpan.FromSeconds(90);

    /// <summary>Paires comparées en continu pour l'étude de co-mouvement entre deux produits.</summary>
    public PairTracker Pairs { get; } = new(symbol => SpecOfSymbol(symbol).Product, product => Instruments.Find(product)?.TickSize ?? 0.25);
    private string _replaySessionId = "";
    private int _replayReportFills = -1;
    private readonly HashSet<string> _replayMissingSaid = [];
    public StudyLibrary Library { get; }

    /// <summary>Overlays d'études des graphiques.</summary>
    public StudyOverlays Overlays { get; }
    private DateTime _lastMemoryReport = DateTime.MinValue;
    private (DateTime At, TimeSpan Pause, long Allocated, int Gen2) _memoryBefore = (DateTime.UtcNow, GC.GetTotalPauseDuration(), GC.GetTotalAllocatedBytes(), GC.CollectionCount(2));
    private readonly Dictionary<(string, string), ((long, long, long) Stamp, string Pin, DateTime At, VwapSigmaView View)> _sigma = [];

    /// <summary>
    /// The detector key includes the settings, so each symbol keeps one detector for each distinct
    /// configuration.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<(string Symbol, BookActSettings Settings), BookActDetector> _bookActs = new();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, DateTime> _lastResubscribe = new();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, DateTime> _lastDepthHeal = new();
    private readonly HashSet<string> _panelWindows = [];

    private MarketEngine _engine = new(InstrumentSpec.Defaults);
    /// <summary>
    /// Keys are compared without regard to case.
    /// </summary>
    private readonly Dictionary<string, (int Tf, int Count, long Last, long[] Open)> _alertTimes = new(StringComparer.OrdinalIgnoreCase);
    private string _mode = "idle";
    private HashSet<string> _products = [];
    private HashSet<SeriesKey> _series = [];
    private string _replayState = "Stopped";
    private string _replayFile = "";
    private DateTime _lastProfile = DateTime.MinValue;
    private DateTime _lastStatus = DateTime.MinValue;
    private DateTime _lastTimeoutCheck = DateTime.MinValue;
    private DateTime _lastDiskCheck = DateTime.MinValue;
    /// <summary>
    /// Keys are compared without regard to case.
    /// </summary>
    private readonly Dictionary<string, long> _revisions = new(StringComparer.OrdinalIgnoreCase);
    private DemoDelay _demoDelay = new();
    private readonly HashSet<(string Product, int Timeframe)> _seriesPending = [];
    private readonly HashSet<string> _depthMissingSaid = [];
    private readonly Dictionary<string, string> _vwapJoinsLogged = [];
    private DateTime _lastMboStatus = DateTime.MinValue;
    private readonly HashSet<string> _mboPartialSaid = new(StringComparer.Ordinal);
    private readonly HashSet<string> _depthRebuiltSaid = new(StringComparer.Ordinal);
    private readonly HashSet<string> _levelOneSaid = new(StringComparer.Ordinal);
    private readonly HashSet<string> _levelOneSeen = new(StringComparer.Ordinal);
    private readonly Dictionary<(string Product, int MinSize), (long Ms, IReadOnlyDictionary<(bool Ask, long Ticks), long> Levels)> _largeOrders = [];
    private readonly HistoryStatusBoard _historyBoard = new();
    private int _describedSaved = -1;
    private string _wantedKey = "";
    private readonly Dictionary<string, IReadOnlyList<(string, string, string)>> _productCodes = [];
    private readonly System.Collections.Concurrent.ConcurrentQueue<JournalRow> _journalQueue = new();
    private readonly object _tradesGate = new();

    public HostController(AppConfig config, LocalStore store, CredentialVault vault, ILogSink log, IUiThread ui, IShell shell, FrameTransportFactory? liveTransport = null)
    {
        // Without an injected factory, live connections use a new WebSocket transport for each
        // connection.
        _liveTransport = liveTransport ?? new FrameTransportFactory(() => new WebSocketTransport());
        _config = config;
        _store = store;
        _log = log;
        _ui = ui;
        _shell = shell;
        _vault = vault;
        _liveJournal = new LiveTickJournal(log);
        TickFeeds = new TickSourceCatalog(store, config, vault, log, Ui, text => NoticeRaised?.Invoke(text), SendStatus);
        LoadCustomInstruments(store);
        _workspace = Workspace.Parse(store.Get(WorkspaceKey)) ?? Workspace.Default();
        Library = new StudyLibrary(store);
        AcademyProgress = new AcademyProgress(store);
        Timeframes = new TimeframeCatalog(store, Ui);
        Econ = new EconCoordinator(this, store, log);
        CashGex = new CashGexCoordinator(this, vault, log);
        Archive = new ArchiveCoordinator(this, vault, log);
        History = new HistoryCoordinator(this, config, log, TickFeeds, _historyBoard, _liveJournal);
        // This sets a static provider, so the last controller built decides the timeframes that
        // Format sees.
        Format.TimeframeProvider = () => AllTimeframes;
        Overlays = new StudyOverlays(() => _workspace, Store);
        Sounds = new SoundBoard(store, null, (level, text) => log.Log(level, text));
        ProfileMerges = new ProfileMerges(store);
        Excursions = new TradeExcursions(this, store);
        Alerts = new AlertBook(store, Store, (product, price) => Trading.RoundToTick(product, price), () => Trading.MarkDirty(), text => NoticeRaised?.Invoke(text));
        Updates = new UpdateCoordinator(store, log, Ui, Guard, text => NoticeRaised?.Invoke(text));
        Flow = new FlowStudies(this, store);
        Trading = new TradingCoordinator(this, config, store, vault, log, shell, _liveTransport);
        // This subscription is made before the timer starts, so the first tick already sees
        // trading changes.
        Trading.TradingChanged += UpdateWanted;
        // The refresh timer is started last, so Tick never runs against half-built coordinators.
        _timer = ui.StartTimer(TimeSpan.FromMilliseconds(RefreshMs), Tick);
    }

    /// <summary>Moteur de marché courant.</summary>
    public MarketEngine Engine => _engine;

    /// <summary>Workspace actuel.</summary>
    public Workspace Workspace => _workspace;

    /// <summary>Dispositions HUD enregistrées.</summary>
    public IReadOnlyList<string> Layouts => _store.ListLayouts();

    /// <summary>Etat courant.</summary>
    public AppStatus Status { get; private set; }

    /// <summary>Le flux Welteno est maintenu en même temps que la démo.</summary>
    public bool DemoLeavesWelteno => DemoLeaves(_mode, _liveStarting);

    /// <summary>Dit si la sortie de démo doit conserver le flux Welteno déjà prêt. Pure pour les essais.</summary>
    public static bool DemoLeaves(string mode, bool liveStarting) => mode == "live" || liveStarting;

    /// <summary>Statut modifié. Peut arriver hors thread interface.</summary>
    public event Action<AppStatus>? StatusChanged;

    /// <summary>Erreur utilisateur.</summary>
    public event Action<string>? ErrorRaised;

    /// <summary>Message utilisateur.</summary>
    public event Action<string>? NoticeRaised;

    /// <summary>Affichage démo alimenté par DxFeed après secours de session.</summary>
    public bool DemoOnDxFeed { get; private set; }

    /// <summary>Workspace changé.</summary>
    public event Action? WorkspaceChanged;

    /// <summary>Thème changé.</summary>
    public event Action<string>? ThemeChanged;

    /// <summary>Démarre la session de démonstration.</summary>
    public void ConnectDemo() => _ = Guard(StartDemoAccountAsync);

    /// <summary>
    /// When a live feed is up or still connecting, the demo does not replace it. The feed stays and
    /// only the trading side switches to the demo account. A plain demo start happens only from
    /// idle or replay.
    /// </summary>
    public void ConnectDemo(string origin)
    {
        _log.Log("info", $"démo demandée ({origin}), mode actuel : {_mode}{(_liveStarting ? ", connexion Welteno en cours" : "")}");
        if (!DemoLeavesWelteno) { ConnectDemo(); return; }
        // Le flux est déjà connecté : on en retire seulement la compétence d'ordre.
        Trading.StartDemoOnly();
        Notify(Lang.T("Flux Welteno gardé : seul le compte démo peut trader. Tes comptes réels sont verrouillés ; déverrouille-les dans le module Comptes."));
    }

    /// <summary>Démarre la connexion réelle.</summary>
    public void ConnectLive() => _ = Guard(StartLiveAsync);

    /// <summary>Ouvre un replay.</summary>
    public void OpenReplay() => _ = Guard(PickReplayAsync);

    /// <summary>Ouvre un replay directement (double-clic dans la MemBar).</summary>
    public void OpenReplayFile(string path) => _ = Guard(() => StartReplayAsync(path));

    /// <summary>Arrête la session courante.</summary>
    public void Disconnect() => _ = Guard(DisconnectAsync);

    /// <summary>Revoit les accords requis avant de fermer la session courante.</summary>
    public void ReviewAgreements() => _ = Guard(ReviewCurrentAgreementsAsync);

    /// <summary>Lance un essai de lecture de l'historique sur les produits ouverts.</summary>
    public void ProbeHistory() => _ = Guard(History.ProbeAsync);

    /// <summary>Enregistre la préférence d'enregistrement automatique pour le compte affiché.</summary>
    public void SetRecordingOn(bool on)
    {
        // The auto-record preference is stored only for live sessions, but recording is switched
        // on or off in every mode.
        if (_mode == "live")
            _store.Set(RecordingAutoKey, on ? "1" : "0");
        SetRecording(on);
    }

    /// <summary>Amène la fenêtre d'un panneau à l'avant (clic sur le tuile dans la MemBar).</summary>
    public void FocusWindow(string windowId)
    {
        // Only windows this controller opened as panels are focused; unknown ids are ignored.
        if (_panelWindows.Contains(windowId)) _shell.FocusWindow(windowId);
    }

    /// <summary>
    /// Every public command is fire-and-forget through here. Exceptions are logged and broadcast as
    /// a user error and never rethrown, so a failing command cannot fault an unobserved task.
    /// </summary>
    private async Task Guard(Func<Task> action)
    {
        try { await action(); }
        catch (Exception ex) { _log.Log("error", "commande : " + ex.Message); BroadcastError(ex.Message); }
    }

    /// <summary>Reprend la disposition, les tuiles et le compte choisis à la fermeture précédente.</summary>
    public void Start()
    {
        SayShape("disposition au lancement");
        foreach (var panel in Workspace.Panels.OfType<ChartPanel>().Where(c => c.Studies.Count > 0))
            _log.Log("info", $"indicateurs au lancement, graphique {panel.Product} {Format.TimeframeLabel(panel.Timeframe)} ({panel.Look.ChartType}) : {string.Join(", ", panel.Studies.Select(s => s.Visible ? s.Type : s.Type + " (masqué)"))}");
        ReconcileWindows();
        ApplySubscriptions();
        SendStatus();
        Updates.ScheduleUpdateCheck();
        Trading.RelockAccounts();
        Trading.StartDemoAccount();
        Trading.StartSavedConnections();
        // Connexion automatique : on se reconnecte seul si l'utilisateur l'a voulu, avec
        // le jeu saisi au lancement précédent. Sinon, la démo.
        if (_mode != "idle") return;
        // Auto-connect needs four things: the SXC_NO_AUTOCONNECT variable unset, a saved login
        // with AutoConnect on, and a gateway that parses as an absolute URI. If any is missing,
        // the demo starts instead.
        if (Environment.GetEnvironmentVariable("SXC_NO_AUTOCONNECT") is null
            && _vault.Load() is { AutoConnect: true } saved
            && Uri.TryCreate(saved.Gateway, UriKind.Absolute, out var gateway))
        {
            _log.Log("info", "connexion automatique : " + saved.System + " sur " + new Uri(saved.Gateway).Host);
            // This is set before the fire-and-forget connect, so DemoLeavesWelteno is already true
            // while the login runs. A demo request in that window then keeps the feed being built.
            // The finally clears it whether the connect succeeds or throws.
            _liveStarting = true;
            _ = Guard(async () => { try { await ConnectLoginAsync(gateway, saved); } finally { _liveStarting = false; } });
        }
        else ConnectDemo();
    }

    /// <summary>Borne un texte reçu du serveur avant de l'afficher : un champ anormalement
    /// long ne doit pas casser l'affichage.</summary>
    private static string Limit(string s) => s.Length <= 40 ? s : s[..40];

    /// <summary>Le produit affiché (ES, NQ ou GC) du symbole courant, pour router vers le bon moteur.</summary>
    internal static InstrumentSpec SpecOfSymbol(string symbol) => Instruments.OfSymbol(symbol) ?? InstrumentSpec.Nq;

    /// <summary>Vrai si le code est un produit connu.</summary>
    internal static bool IsProduct(string s) => Instruments.Find(s) is not null || InstrumentCatalog.Find(s) is not null;

    /// <summary>Lecture d'une paire pour l'étude : un produit n'est jamais comparé à lui-même,
    /// la paire par défaut le remplace alors.</summary>
    public PairSignal PairSignal(string product, Study study)
    {
        // The study's pair input is a code: 1 to 4 pick a fixed product, and any other value falls
        // back to the product's default pair.
        var other = (int)study.Input("pair") switch { 1 => "ES", 2 => "MES", 3 => "NQ", 4 => "MNQ", _ => PairTracker.DefaultPair(product) };
        // An explicit pick equal to the charted product would compare it with itself, so the
        // default pair takes its place.
        if (other == product) other = PairTracker.DefaultPair(product);
        return Pairs.Compute(product, other,
            (int)study.Input("mode"), study.Input("seconds"), (int)study.Input("trades"), (int)study.Input("ticks"), study.Input("lookback"), study.Input("beta"), (int)study.Input("flat"));
    }

    /// <summary>Ligne de drawdown du compte pour le produit, selon les réglages de l'étude.</summary>
    /// <param name="onAccount">Compte visé ; à défaut, celui du produit.</param>
    public BurnInfo BurnLineFor(string product, Study study, string? onAccount = null)
    {
        var t = TradingFor(product, onAccount);
        var acc = Accounts().Rows.FirstOrDefault(r => r.AccountId == t.Account);
        var spec = Instruments.Find(product);
        // The peak equity per account survives between calls. Compute updates it through ref, and
        // it is written back below so the drawdown keeps its high-water mark across renders.
        double peak = _peakEquity.GetValueOrDefault(t.Account);
        // With the sheet input non-zero, the account's saved profile can override the study's
        // start and budget values. The returned flag adds a line of text naming the rules used.
        var (start, drawdown, sheet) = BurnLine.Rules(study.Input("start"), study.Input("budget"), study.Input("sheet") != 0 ? BurnSheet(t.Account) : null);
        var info = BurnLine.Compute(study.Input("dd") == 1, acc?.Balance, t.OpenPnl, t.Net, t.AvgPrice, Trading.LastPrice(product) ?? 0,
            t.PointValue, spec?.TickSize ?? 0.25, start, drawdown, study.Input("eod"),
            study.Input("mll") == 1 && Trading.MllOf(t.Account) is { } live ? live : study.Input("floor"),
            study.Input("commission"), study.Input("buffer"), (int)study.Input("preview"), ref peak);
        _peakEquity[t.Account] = peak;
        return sheet ? info with { Text = [.. info.Text, Lang.T($"Règles de la fiche du compte : départ {start.ToString("N0", FrenchNumbers.Format)} $, drawdown {drawdown.ToString("N0", FrenchNumbers.Format)} $.")] } : info;
    }

    /// <summary>Fiche du compte, gardée deux secondes pour ne pas relire le disque à chaque rendu.</summary>
    private AccountProfile BurnSheet(string account)
    {
        long now = Environment.TickCount64;
        // TickCount64 is monotonic milliseconds, so clock changes do not affect the cache. A sheet
        // read at 10 000 is reused until 11 999 and reread at 12 000 or later.
        if (_burnSheets.TryGetValue(account, out var cached) && now - cached.At < 2_000) return cached.Sheet;
        var sheet = AccountProfile.Parse(_store.GetAccountProfile(account));
        _burnSheets[account] = (sheet, now);
        return sheet;
    }
    private readonly Dictionary<string, double> _peakEquity = new();
    private readonly Dictionary<string, (AccountProfile Sheet, long At)> _burnSheets = new();

    private async Task StartLiveAsync()
    {
        var result = await _shell.ShowLoginAsync(new(LoginGateways(), _config.GatewayUri, _config.DefaultSystem, _vault.Load(), _vault.IsAvailable));
        // The vault is cleared before any save. Forget, or accepting without Remember, removes
        // stale saved credentials even when the dialog is then cancelled.
        if (result.Forget || (result.Accepted && !result.Remember)) _vault.Clear();
        if (!result.Accepted || result.Login is not { } login) return;
        // Saving happens only when asked and when the vault can store; otherwise the login is used
        // for this session only.
        if (result.Remember && _vault.IsAvailable) _vault.Save(login);
        await ConnectLoginAsync(new Uri(login.Gateway), login);
    }

    /// <summary>Connecte au serveur saisi : QUAREVIA si l'hôte est QUAREVIA, Welteno sinon.</summary>
    private Task ConnectLoginAsync(Uri gateway, SavedLogin login)
    {
        return QuareviaAccess.IsQuareviaHost(gateway)
            ? ConnectQuareviaAsync(gateway, login.User, login.Password)
            : ConnectLiveAsync(gateway, new(login.User, login.Password, login.System));
    }

    /// <summary>Systèmes annoncés par le gateway saisi dans la fenêtre de connexion.</summary>
    public Task<IReadOnlyList<string>> ListSystemsAsync(Uri gateway, CancellationToken ct)
    {
        // QUAREVIA hosts are not queried; the list always holds this single entry.
        if (QuareviaAccess.IsQuareviaHost(gateway)) return Task.FromResult<IReadOnlyList<string>>(["QUAREVIA démo"]);
        var options = _config.ToClientOptions();
        options.GatewayUri = gateway;
        return new WeltenoClient(options, new FrameTransportFactory(() => new WebSocketTransport()), (TimeProvider?)null, _log).ListSystemsAsync(ct);
    }

    public async Task<IReadOnlyList<GatewayOption>> ListGatewaysAsync(Uri gateway, string system, CancellationToken ct)
    {
        // QUAREVIA has no gateway list, so the result is empty.
        if (QuareviaAccess.IsQuareviaHost(gateway)) return [];
        var options = _config.ToClientOptions();
        options.GatewayUri = gateway;
        var client = new WeltenoClient(options, new FrameTransportFactory(() => new WebSocketTransport()), (TimeProvider?)null, _log);
        return GatewayOption.FromWelteno(await client.ListGatewaysAsync(system, ct));
    }

    private async Task ConnectLiveAsync(Uri gateway, WeltenoCredentials credentials)
    {
        var options = _config.ToClientOptions();
        options.GatewayUri = gateway;
        // The current session is stopped before the new login is recorded, so teardown never runs
        // against the new login.
        await StopAsync();
        // A live login starts on its own market data, as the demo's start does: a fresh engine.
        ResetEngine();
        SendAllSnapshots();
        _liveLogin = (options, credentials);
        // The systems list runs in the background and its result is discarded. Failures are only
        // logged and never block the connect; OutOfMemoryException is not caught.
        _ = Task.Run(async () => { try { await new WeltenoClient(options, _liveTransport, (System.TimeProvider?)null, _log).ListSystemsAsync(default); } catch (Exception ex) when (ex is not OutOfMemoryException) { _log.Log("info", "systèmes Welteno non lus : " + ex.Message); } });
        await ResolveAgreementsAsync(options, credentials, false);
        // The chosen feed may use different options and credentials from those typed in. Both the
        // current and home feed start out as this choice.
        var feed = await SelectLiveFeedAsync(options, credentials, null, _liveTransport); _feed = _feedHome = feed;
        // If the feed picked another login, that login gets its own agreement review before it
        // connects.
        if (feed.Credentials.LoginKey() != credentials.LoginKey()) await ResolveAgreementsAsync(feed.Options, feed.Credentials, false);
        // Market data runs on the feed's login, while trading keeps the login the user entered.
        await StartClientAsync("live", feed.Options, _liveTransport, feed.Credentials, options, credentials);
        // History uses the entered login, not the feed's. It starts only when enabled and when the
        // connection produced a market data source.
        if (_config.HistoryEnabled && _marketData is { } marketData)
            History.Start(options, _liveTransport, credentials, marketData, _engine);
    }

    private Task StartClientAsync(string mode, WeltenoClientOptions options, FrameTransportFactory transport, WeltenoCredentials creds,
        WeltenoClientOptions? tradingOptions = null, WeltenoCredentials? tradingCredentials = null)
        => StartConnectionAsync(mode, new WeltenoMarketConnection(options, transport, creds, _log, mode == "live"), mode == "live"
            ? client => Trading.StartLiveTrading(client, tradingOptions ?? options, transport, tradingCredentials ?? creds)
            : null, mode == "live");

    /// <summary>Vrai pendant un rejeu.</summary>
    public bool Replaying => _mode == "replay";
    private async Task PickReplayAsync()
    {
        // La version démo n'a aucun enregistrement à proposer ni à rejouer.
        if (AppInfo.IsDemo) return;
        string folder = Recording.Folder;
        // If the folder cannot be created, this is logged and picking continues, since the picker
        // may still browse elsewhere.
        try { Directory.CreateDirectory(folder); } catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { _log.Log("warn", "dossier des enregistrements : " + ex.Message); }
        IReadOnlyList<DateOnly> days = [];
        // A failed day list only leaves the day choice empty. Cancellation is not caught and ends
        // the command.
        try { days = await ReplayDaysAsync(); } catch (Exception ex) when (ex is not OperationCanceledException) { _log.Log("warn", "replay, séances DxFeed : " + ex.Message); }
        var choice = await _shell.PickReplayAsync(days, folder, ".sxrec");
        if (choice is null) return;
        // When the choice has both a day and a file, the day wins.
        if (choice.Day is { } day) await StartReplayDayAsync(day, choice.StartAt);
        else if (choice.File is { } path) await StartReplayAsync(path);
    }
    private Task StartReplayAsync(string path)
    {
        // Products left by an earlier day replay are cleared so a file replay does not inherit
        // them.
        _replayProducts = null;
        return StartReplayFileAsync(path);
    }

    private Task StartReplayFileAsync(string path) => StartReplayAsync(Path.GetFileName(path),
        (_, _) => Task.FromResult<IEnumerable<RecordedFrame>>(RecordingReader.Read(path)));
}
