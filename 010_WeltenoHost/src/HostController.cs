/*
 * Part of the host controller that wires UI-facing members to the academy, alert, sound, archive
 * and cash/GEX helpers it owns, keeps setting-store keys and shared connection state, and runs the
 * book-act detectors. ApplyBookActs derives the wanted detector set from the workspace panels and
 * adds or drops detectors in the concurrent `_bookActs` map. FeedBookActs routes each market event
 * to that product's detectors, and the BookActsFor and HiddenOrdersFor readers look detectors up
 * by the same (product, settings) key. Drawing styles round-trip through the local store as
 * pipe-separated text, and the QUAREVIA trial path stops the running connection before starting
 * its own.
 */
using System.Collections.Concurrent;
using System.Net.Http;
using Quarevia.WebApi;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

public sealed partial class HostController
	: IArchiveHost, ICashGexHost, IAsyncDisposable, IEconHost, IFlowHost, IHistoryHost, ITradingHost
{
	/// <summary>
	/// Bounds and increment for the academy zoom; from 0.8 to 2 in steps of 0.1 there are 13
	/// levels.
	/// </summary>
	public const double AcademyZoomMin = 0.8;
	public const double AcademyZoomMax = 2;
	public const double AcademyZoomStep = 0.1;

	/// <summary>
	/// Set for a Welteno live login and cleared when a QUAREVIA connection starts, so HasLiveLogin
	/// and agreement review depend on it.
	/// </summary>
	private (WeltenoClientOptions Options, WeltenoCredentials Credentials)? _liveLogin;

	/// <summary>
	/// Prefix of the per-kind style key; the full key is this plus the drawing kind, and the value
	/// is "color|width|line".
	/// </summary>
	private const string DrawingStyleKey = "drawings.style.";

	private BookActLog? _bookActLog;

	public const int CashSessions = 22;

	public const string MainWindowId = "main";
	private const string WorkspaceKey = "workspace";

	private readonly AppConfig _config;
	private readonly LocalStore _store;
	private readonly ILogSink _log;
	private readonly IUiThread _ui;
	private readonly FrameTransportFactory _liveTransport;
	private readonly IShell _shell;
	private IDisposable? _timer;
	private readonly CredentialVault _vault;
	private Workspace _workspace;
	private DateTime? _workspaceDirtySince;
	private IMarketConnection? _client;
	private IMarketFeed? _marketData;
	private ReplayEngine? _replay;
	private CancellationTokenSource _replayCts;
	private bool _replayChanging;
	private Func<MarketEngine, CancellationToken, Task<IEnumerable<RecordedFrame>>>? _replayLoad;
	private RecordingWriter? _recorder;
	private bool _shuttingDown;
	/// <summary>
	/// Volatile, so a thread that reads the flag sees the latest write without taking a lock.
	/// </summary>
	private volatile bool _liveStarting;

	private const string ThemeKey = "ui.theme";
	private const string AppearanceKey = "ui.appearance";

	private const string ScreenFolderKey = "screen.folder";

	private const string CacheFolderKey = "history.folder";

	private const string CacheMoveKey = "history.move.from";

	private const string RecordingFolderKey = "recording.folder";

	private const string RecordingAutoKey = "recording.auto";

	private (bool WasRecording, Uri Gateway, WeltenoCredentials Credentials)? _beforeReplay;

	private const string DrawingToolbarKey = "ui.drawingToolbar";
	private bool? _drawingToolbar;

	private const string FoldButtonsKey = "ui.foldButtons";
	private int? _foldButtons;

	private const string RefreshKey = "ui.refreshMs";

	/// <summary>
	/// Refresh interval bounds in milliseconds; 16 ms gives about 62 refreshes a second, 1000 ms
	/// one.
	/// </summary>
	public const int MinRefreshMs = 16;
	public const int MaxRefreshMs = 1000;

	public const string LanguageKey = "ui.language";

	private const string FoldKey = "ui.fold.";

	private bool? _feedUp;

	private IDepthByOrderFeed? _mbo;

	private const string RebuiltBookKey = "feed.rebuiltBookMs";
	public const int MinRebuiltBookMs = 1;
	public const int MaxRebuiltBookMs = 5000;

	private const string RebuildDepthKey = "feed.rebuildDepth";

	public const int LargeOrdersRefreshMs = 250;

	private readonly LiveTickJournal? _liveJournal;

	private const string FavoritesKey = "instruments.favorites";

	private const string CustomInstrumentsKey = "instruments.custom";
	private const string DescribedInstrumentsKey = "instruments.described";

	private Timer? _journalFlush;
	private int _journalRevision;
	private List<JournalRow>? _journalRetry;

	private (int, double, double, IReadOnlyList<TradeLine>)? _tradesCache;

	private const string CardHiddenKey = "pnlcard.hidden";

	/// <summary>Every account's trades: the default card filter.</summary>
	public const string AllScope = "all";

	private const string TagsKey = "journal.tags";

	private int _notesRevision;

	private const string Rank2Key = "feed.rank2";
	private (WeltenoClientOptions Options, WeltenoCredentials Credentials)? _feed;
	private (WeltenoClientOptions Options, WeltenoCredentials Credentials)? _feedHome;
	private CancellationTokenSource? _feedWatch;
	private CancellationTokenSource? _feedReturn;
	public const int FeedRetries = 3;

	private bool _comparingBooks;

	private ReplayHistory? _replaySessions;
	private HashSet<string>? _replayProducts;

	public const string DemoAccount = "SIM-ACCOUNT";

	private string _shapeSaid = "";

	public const string TemplateLayout = "layout";
	public const string TemplateStudies = "studies";

	// ---- Academy

	/// <summary>Raised with the lesson to open, or null.</summary>
	public event Action<string?>? AcademyRequested;

	/// <summary>
	/// With no subscriber the null-conditional call does nothing; a null lesson id is passed on as
	/// is.
	/// </summary>
	public void OpenAcademy(string? lessonId = null) => AcademyRequested?.Invoke(lessonId);

	internal AcademyProgress AcademyProgress { get; }

	public IReadOnlySet<string> AcademyDone => AcademyProgress.Done;

	public double AcademyZoom
	{
		get => AcademyProgress.Zoom;
		set => AcademyProgress.Zoom = value;
	}

	public void SetAcademyDone(string lessonId, bool done) => AcademyProgress.SetDone(lessonId, done);

	public string? AcademyLast
	{
		get => AcademyProgress.Last;
		set => AcademyProgress.Last = value;
	}

	public void ResetAcademy() => AcademyProgress.Reset();

	// ---- Agreements

	/// <summary>Whether the live connection was opened with a Welteno login.</summary>
	public bool HasLiveLogin =>
		_mode == "live" && _liveLogin.HasValue;

	/// <summary>Shows the pending agreements again for the live login, on request.</summary>
	private Task ReviewCurrentAgreementsAsync()
	{
		// The field is copied once so the check and the use below read the same value.
		var login = _liveLogin;
		if (_mode != "live" || login is null)
		{
			NoticeRaised?.Invoke(Lang.T("Accords Welteno : connectez-vous d'abord à un compte Welteno."));
			return Task.CompletedTask;
		}
		return ResolveAgreementsAsync(login.Value.Options, login.Value.Credentials, manual: true);
	}

	Task<AgreementCheck> ITradingHost.OfferAgreementsAsync(SavedLogin login)
	{
		// Starts from the configured client options and replaces only the gateway with the saved
		// login's; a malformed gateway string makes the Uri constructor throw.
		var options = _config.ToClientOptions();
		options.GatewayUri = new Uri(login.Gateway);
		return ResolveAgreementsAsync(
			options, new WeltenoCredentials(login.User, login.Password, login.System), manual: false);
	}

	// ---- Alerts

	public AlertBook Alerts { get; }

	public ProfileMerges ProfileMerges { get; }

	/// <summary>Any product's alerts changed.</summary>
	public event Action? AlertTriggered
	{
		// Handlers attach straight to the alert book's event, so removing the same delegate
		// through this host detaches it there.
		add => Alerts.AlertTriggered += value;
		remove => Alerts.AlertTriggered -= value;
	}

	public IReadOnlyList<double> AlertsFor(string product) => Alerts.AlertsFor(product);

	public void ToggleAlert(string product, double price) => Alerts.ToggleAlert(product, price);

	public void MoveAlert(string product, double from, double to) => Alerts.MoveAlert(product, from, to);

	public void RemoveAlert(string product, double price) => Alerts.RemoveAlert(product, price);

	/// <summary>
	/// The candle times of the product's finest open series, oldest first, and its width.
	/// </summary>
	private (IReadOnlyList<long> Times, int Width) AlertTimesOf(string product)
	{
		// Only series with a positive timeframe count; with 60 and 300 open for a product, the
		// finest is 60.
		var widths = _series.Where(s => s.Product == product && s.Timeframe > 0)
			.Select(s => s.Timeframe).ToList();
		if (widths.Count == 0)
		{
			return ([], 0);
		}
		var finest = widths.Min();
		var candles = Store.Series(product, finest).Candles;
		if (candles.Length == 0)
		{
			return ([], 0);
		}
		// The copy is kept until the series changes.
		if (!_alertTimes.TryGetValue(product, out var cached) || cached.Tf != finest
			|| cached.Count != candles.Length || cached.Last != candles[^1].Time)
		{
			_alertTimes[product] = (finest, candles.Length, candles[^1].Time, candles.Select(c => c.Time).ToArray());
		}
		// Returns the cached array itself, not a fresh copy, so callers should not modify it.
		return (_alertTimes[product].Open, finest);
	}

	// ---- Sounds

	public SoundBoard Sounds { get; }

	public SoundSetting SoundSettingOf(SoundEvent e) => Sounds.Setting(e);

	public void SaveSound(SoundEvent e, SoundSetting setting) => Sounds.Save(e, setting);

	/// <summary>Plays one sound, unless the station is shutting down.</summary>
	public void PlaySound(SoundEvent e)
	{
		// Sounds are dropped once shutdown has begun.
		if (!_shuttingDown)
			Sounds.Play(e);
	}

	public void PreviewSound(string id, int volume) => Sounds.Preview(id, volume);

	// ---- Drawings

	/// <summary>
	/// The style a drawing of this kind was last given, kept per kind.
	/// </summary>
	public (string Line, int Width, string Style)? DrawingStyleFor(string kind)
	{
		// A missing key gives "" and so one part, which returns null. The first part is the stored
		// colour, as WithRememberedStyle reads it, and a stored width of 7 comes back as 4 after
		// the clamp. A colour or line containing '|' yields more than three parts and reads back
		// as null.
		var parts = (_store.Get(DrawingStyleKey + kind) ?? "").Split('|');
		return parts.Length != 3 || !int.TryParse(parts[1], out var width)
			? null
			: (parts[0], Math.Clamp(width, 1, 4), parts[2]);
	}

	/// <summary>
	/// Written in the same colour, width, line order that DrawingStyleFor splits.
	/// </summary>
	public void RememberDrawingStyle(Drawing d) =>
		_store.Set(DrawingStyleKey + Drawings.KindOf(d),
			$"{d.Color}|{d.Width}|{d.Line}");

	/// <summary>A copy of the drawing in the style its kind was last given.</summary>
	public Drawing WithRememberedStyle(Drawing d)
	{
		// A null style fails the positional pattern, and the drawing is returned unchanged.
		if (DrawingStyleFor(Drawings.KindOf(d)) is not var (color, width, style))
		{
			return d;
		}
		// The with expression yields a new record; the original drawing is not altered.
		return d with { Color = color, Width = width, Line = style };
	}

	// ---- Archive

	internal ArchiveCoordinator Archive { get; }

	string IArchiveHost.Mode => _mode;

	WeltenoSessionStore IArchiveHost.WeltenoSessions => TickFeeds.WeltenoSessions;

	MarketEngine IArchiveHost.Engine => _engine;

	HistoryService IArchiveHost.HistoryService => History.Service;

	HistoryCache IArchiveHost.HistoryCache => History.Cache;

	IMarketFeed? IArchiveHost.MarketData => _marketData;

	Task<ITickSource> IArchiveHost.OwnTickSourceAsync(string product, CancellationToken ct) =>
		OwnTickSourceAsync(product, ct);

	void IArchiveHost.SetHistoryStatus(string product, string text) => SetHistoryStatus(product, text);

	void IArchiveHost.RaiseNotice(string text) => NoticeRaised?.Invoke(text);

	void IArchiveHost.Ui(Action action) => Ui(action);

	public static TimeSpan ArchiveBackoff => ArchiveCoordinator.ArchiveBackoff;

	public void LoadOlderCandles(string product, int timeframe) =>
		Archive.LoadOlderCandles(product, timeframe);

	public (UiProfile Profile, bool Capped) SessionProfile(string product, long start, long end) =>
		Archive.SessionProfile(product, start, end);

	public IReadOnlyList<Analytics.StackedZone> StackedFor(string product, int timeframe, Study study) =>
		Archive.StackedFor(product, timeframe, study);

	public IReadOnlyList<VolumeNodeSession> VolumeNodesFor(string product, Study s) =>
		Archive.VolumeNodesFor(product, s);

	private void ResetArchive() => Archive.ResetArchive();

	private void DisposeArchive() => Archive.DisposeArchive();

	// ---- Actes sur le carnet

	/// <summary>Folder the book act log is written to, or null when there is none.</summary>
	public string? BookActLogFolder => _config.BookActLogFolder;

	private void ApplyBookActs()
	{
		// Keys come from visible "bookActs" chart studies (on the study's source product), from
		// book panels showing flow, and from gauges showing hidden orders with the fixed gauge
		// settings. The hash set merges panels with the same product and settings, so they share
		// one detector.
		var wanted = _workspace.Panels.OfType<ChartPanel>().SelectMany(
				p => p.Studies.Where(s => s.Type == "bookActs" && s.Visible)
					.Select(s => (Studies.SourceOf(s, p.Product), BookActRules.Settings(s))))
			.Concat(_workspace.Panels.OfType<DomPanel>().Where(p => p.Look.ShowFlow)
				.Select(p => (p.Product, BookActRules.Settings(p.Look))))
			.Concat(_workspace.Panels.OfType<GaugePanel>().Where(p => p.Look.ShowHidden)
				.Select(p => (p.Product, GaugeActs)))
			.ToHashSet();
		// Detectors no longer wanted are dropped first; the key list is snapshotted before
		// removal.
		foreach (var stale in _bookActs.Keys.Where(k => !wanted.Contains(k)).ToList())
		{
			_bookActs.TryRemove(stale, out _);
		}
		// The log is opened only when some detector needs it and a folder is set.
		if (wanted.Count > 0)
		{
			// Pruning with today's date and the configured number of days happens only when the
			// log is first opened.
			if (_bookActLog is null && BookActLogFolder is { } folder)
			{
				_bookActLog = new BookActLog(folder, _log);
				_bookActLog.Prune(DateTime.Today, TradingLimits.BookLogDays);
			}
		}
		// Only missing keys get a new detector, so existing ones keep the acts they have gathered.
		foreach (var key in wanted.Where(k => !_bookActs.ContainsKey(k)))
		{
			var det = new BookActDetector(
				key.Item2, _engine.SpecFor(key.Item1)?.TickSize ?? Store.Product(key.Item1).TickSize);
			if (_bookActLog is { } log)
			{
				det.Noted += act =>
				{
					// The BookLog limit is read on every act, so turning it off stops writing
					// without rebuilding detectors.
					if (TradingLimits.BookLog)
					{
						log.Add(key.Item1, act);
					}
				};
				if (TradingLimits.BookLog)
				{
					log.AddStart(key.Item1, key.Item2);
				}
			}
			_bookActs[key] = det;
		}
	}

	private void FeedBookActs(MarketEvent e)
	{
		// Nothing to do with no detectors or an event without a symbol.
		if (_bookActs.IsEmpty || e.Symbol.Length == 0)
		{
			return;
		}
		// An unknown symbol gives a null product, which matches no detector keyed by a product.
		var product = _engine.SpecFor(e.Symbol)?.Product;
		foreach (var (key, det) in _bookActs)
		{
			if (key.Item1 != product)
			{
				continue;
			}
			// A detector that throws is removed on its own while the others keep running;
			// out-of-memory still propagates. The next ApplyBookActs recreates it if its panel
			// still wants it.
			try
			{
				det.Process(e);
			}
			catch (Exception ex) when (ex is not OutOfMemoryException)
			{
				_bookActs.TryRemove(key, out _);
				_log.Log("warn", "actes sur le carnet : détection arrêtée (" + ex.Message + ")");
			}
		}
	}

	/// <summary>The acts shown on a book panel with the given look.</summary>
	public IReadOnlyList<BookAct> BookActsFor(string product, DomLook look) =>
		_bookActs.TryGetValue((product, BookActRules.Settings(look)), out var det)
			? det.Acts.Where(a => BookActRules.Shown(look, a.Kind)).ToList()
			: [];

	/// <summary>What the gauge's hidden orders show over the given minutes.</summary>
	public (long Standing, long Pulled) HiddenOrdersFor(string product, int minutes, double nowSeconds) =>
		_bookActs.TryGetValue((product, GaugeActs), out var det)
			? PulseMeter.Hidden(det.Acts, nowSeconds, minutes)
			: (0, 0);

	/// <summary>The acts a chart study shows.</summary>
	public IReadOnlyList<BookAct> BookActsFor(string product, Study study) =>
		_bookActs.TryGetValue((product, BookActRules.Settings(study)), out var det)
			? det.Acts.Where(a => BookActRules.Shown(study, a.Kind)).ToList()
			: [];

	// ---- Cash and GEX

	internal CashGexCoordinator CashGex { get; }

	/// <summary>
	/// These explicit members are reachable only through the host interfaces and give the
	/// coordinators the controller's state and UI dispatch.
	/// </summary>
	bool ICashGexHost.ShuttingDown => _shuttingDown;

	IEnumerable<SeriesKey> ICashGexHost.Series => _series;

	double? ICashGexHost.LastPrice(string product) => Trading.LastPrice(product);

	void ICashGexHost.Ui(Action action) => Ui(action);

	public static TimeSpan CashRereadInterval => CashGexCoordinator.CashRereadInterval;

	/// <summary>
	/// The coordinator holds the handler; this property only reads and writes it there.
	/// </summary>
	public HttpMessageHandler? GexTransport
	{
		get => CashGex.GexTransport;
		set => CashGex.GexTransport = value;
	}

	public event Action<string>? CashChanged
	{
		add => CashGex.CashChanged += value;
		remove => CashGex.CashChanged -= value;
	}

	public event Action? GexChanged
	{
		add => CashGex.GexChanged += value;
		remove => CashGex.GexChanged -= value;
	}

	public CashView CashFor(string symbol) => CashGex.CashFor(symbol);

	public GexView GexFor(string product) => CashGex.GexFor(product);

	public OptionsBoard OptionsFor(string product, string source, bool zeroDte) =>
		CashGex.OptionsFor(product, source, zeroDte);

	public event Action<string>? FlowChanged
	{
		add => CashGex.FlowChanged += value;
		remove => CashGex.FlowChanged -= value;
	}

	public OptionsFlowView OptionsFlowFor(string symbol) => CashGex.FlowFor(symbol);

	private void ApplyCashFeed() => CashGex.ApplyCashFeed();

	private void PublishCash(string symbol) => CashGex.PublishCash(symbol);

	private void CashTick(DateTime nowUtc) => CashGex.CashTick(nowUtc);

	private void StopCashFeed() => CashGex.StopCashFeed();

	private void ApplyGexFeed() => CashGex.ApplyGexFeed();

	private void StopGexFeed() => CashGex.StopGexFeed();

	/// <summary>
	/// Publishes every symbol the cash coordinator has loaded again, one after the other.
	/// </summary>
	private void RepublishCash()
	{
		foreach (var symbol in CashGex.CashLoaded)
		{
			PublishCash(symbol);
		}
	}

	// ---- QUAREVIA trial

	/// <summary>The configured gateways, plus the QUAREVIA demo gateway when that trial is enabled.</summary>
	private IReadOnlyList<GatewayOption> LoginGateways() =>
		QuareviaAccess.Enabled && _config.Gateways.All(g => g.Uri != QuareviaAccess.DemoGateway.Uri)
			? [.. _config.Gateways, QuareviaAccess.DemoGateway]
			: _config.Gateways;

	/// <summary>
	/// Guard runs the async body; the login dialog offers only the QUAREVIA demo gateway.
	/// </summary>
	public void ConnectQuarevia()
	{
		Guard(async () =>
		{
			// This check is repeated in ConnectQuareviaAsync, so that method refuses too when it is
			// reached without this dialog.
			if (!QuareviaAccess.Enabled)
			{
				throw new InvalidOperationException(Lang.T(
					"La connexion QUAREVIA est une version d'essai : elle n'est pas activée sur ce poste."));
			}
			var result = await _shell.ShowLoginAsync(new LoginRequest(
				[QuareviaAccess.DemoGateway], QuareviaAccess.DemoGateway.Uri, "QUAREVIA démo", null, false));
			// A cancelled dialog or an accepted one without a login ends quietly with no
			// connection change.
			if (!result.Accepted || result.Login is not { } login)
			{
				return;
			}
			await ConnectQuareviaAsync(new Uri(login.Gateway), login.User, login.Password);
		});
	}

	public bool OnQuarevia => _mode == "live" && _client is QuareviaMarketConnection;

	/// <summary>
	/// The order matters: stop the current connection, clear the Welteno login, start the QUAREVIA
	/// connection with its trading, then start history if possible.
	/// </summary>
	private async Task ConnectQuareviaAsync(Uri gateway, string user, string password)
	{
		if (!QuareviaAccess.Enabled)
		{
			throw new InvalidOperationException(Lang.T(
				"La connexion QUAREVIA est une version d'essai : elle n'est pas activée sur ce poste."));
		}
		// The running connection is stopped before the QUAREVIA one starts. The Welteno login is
		// cleared so that HasLiveLogin turns false and agreement review refuses while on QUAREVIA.
		await StopAsync();
		_liveLogin = null;
		_log.Log("info", "connexion QUAREVIA (essai) : " + gateway.Host + ", marché, historique et ordres");
		// Built from the trial options with the app version and the same live frame transport used
		// elsewhere.
		var connection = new QuareviaMarketConnection(
			QuareviaAccess.Options(gateway, _config.AppVersion), _liveTransport, new QuareviaCredentials(user, password), _log);
		// The connection runs in "live" mode, and trading is started from the connection's own
		// trading part.
		await StartConnectionAsync("live", connection, _ => Trading.StartQuareviaTrading(connection.Trading), false);
		// The market feed is checked after the connection start returns, so history starts only if
		// history is enabled and a feed exists by then.
		if (_config.HistoryEnabled && _marketData is { } feed)
		{
			History.StartQuarevia(connection.History, connection.History.Ready, feed, _engine);
		}
		// The notice tells the user what the trial connection covers and what it lacks.
		NoticeRaised?.Invoke(Lang.T(
			"Connexion QUAREVIA d'essai : marché, historique, ordres et brackets. Les comptes arrivent verrouillés. Pas de stop suiveur ni de carnet ordre par ordre pour l'instant."));
	}
}
