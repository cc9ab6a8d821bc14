using System.Net.Http;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// Capteurs des bougies cash et du GEX — instanciés et interrogés par <see cref="Host"/> (surface
/// ICashGexHost, frontière de testabilité).
/// </summary>
public sealed partial class CashGexCoordinator
{
    private readonly ICashGexHost _host;
    private readonly CredentialVault _vault;
    private readonly ILogSink _log;

    internal CashGexCoordinator(ICashGexHost host, CredentialVault vault, ILogSink log)
    {
        _host = host;
        _vault = vault;
        _log = log;
    }

    public const int CashSessions = 22;

    private CashBarSource? _cashSource;
    private OptionsFlowSource? _flowSource;
    private GexFeed? _gexFeed;
    private Task? _gexClosing;
    private readonly Dictionary<string, List<CashBar>> _cashBars = [];
    private readonly Dictionary<string, (string? Note, bool Ready, IReadOnlyList<(DateOnly Day, int Minutes)> Holes)> _cashState = [];
    private readonly HashSet<string> _cashLoading = [];

    /// Dernière relecture des barres du jour, cadencée sur l'horloge murale.
    private DateTime _cashReread = DateTime.MinValue;

    /// <summary>Intervalle entre deux relectures du fichier du jour.</summary>
    public static TimeSpan CashRereadInterval { get; } = TimeSpan.FromSeconds(60);

    public event Action<string>? CashChanged;
    public event Action<string>? FlowChanged;
    public event Action? GexChanged;

    /// <summary>Symboles dont les barres cash sont chargées.</summary>
    internal IReadOnlyList<string> CashLoaded => [.. _cashBars.Keys];

    /// <summary>
    /// Symboles cash que l'espace demande, tous graphiques confondus — l'ensemble se met à jour seul
    /// quand on change de base ; deux graphiques sur SPX partagent le même sablier serveur.
    /// </summary>
    private string[] CashWanted() => _host.ShuttingDown ? [] : [.. _host.Workspace.Panels.OfType<ChartPanel>().Select(p => p.Product).Where(CashSymbols.IsCash).Distinct(StringComparer.Ordinal).Order(StringComparer.Ordinal)];

    /// <summary>
    /// Aligne la source des bougies cash sur l'espace : chaque symbole cash affiché est chargé une
    /// fois, tant qu'il n'est ni prêt ni déjà en cours de chargement.
    /// </summary>
    internal void ApplyCashFeed()
    {
        foreach (var symbol in CashWanted())
        {
            // The tick size is set for every wanted symbol on each pass, including those already
            // loaded.
            _host.Store.SetTick(symbol, 0.01);                 // un cash cote à 0,01
            // Symbols that are ready or already loading are skipped, so each displayed cash symbol
            // triggers at most one load at a time.
            if (_cashState.TryGetValue(symbol, out var s) && s.Ready) continue;
            if (_cashLoading.Contains(symbol)) continue;
            // En cours de chargement, le graphique doit redire pourquoi il ne va pas : sans ce
            // statut, il ne dirait plus rien pendant qu'il envoie déjà requête sur requête.
            if (_host.TickSources.RemoteUrl is not { } url || _vault.LoadTicksToken() is not { } token)
            {
                // The chart is left not ready, so a later ApplyCashFeed retries once the address
                // and token are set.
                _cashState[symbol] = (Lang.T("Graphique cash : régler l'adresse et le jeton dans Réglages › Données › Sources DxFeed…"), false, []);
                continue;
            }
            // Le sablier sert aussi le GEX (chemin :gex) : même adresse, même jeton, donc même client et
            // même transport — le réglage de test en vol vaut pour les deux (docs/recette-levels-et-flux-cash-v1.md).
            _cashSource ??= new CashBarSource(url, token, GexTransport);
            _cashLoading.Add(symbol);
            _cashState[symbol] = (Lang.T($"{symbol} : chargement des séances cash…"), false, []);
            _ = LoadCashAsync(_cashSource, symbol);
        }
    }

    private async Task LoadCashAsync(CashBarSource source, string symbol)
    {
        List<CashBar> bars = [];
        IReadOnlyList<DateOnly> days = [];
        var holes = new List<(DateOnly Day, int Minutes)>();
        try
        {
            days = await source.DaysAsync(symbol).ConfigureAwait(false);
            // Only the latest CashSessions days that the server lists are read, at most 22
            // sessions.
            foreach (var day in days.TakeLast(CashSessions))
            {
                var all = await source.ReadDayAsync(symbol, day).ConfigureAwait(false);
                // A day's file can hold bars outside its session. Only those whose session
                // resolves to that day are kept, so bars from neighbouring days are not counted
                // twice.
                var session = all.Where(b => CashBarRules.SessionOf(b.Time) == day).ToList();
                bars.AddRange(session);
                int missing = CashBarRules.MissingMinutes(session, day, DateTimeOffset.UtcNow.ToUnixTimeSeconds());
                if (missing > 0) holes.Add((day, missing));
            }
            bars.Sort((a, b) => a.Time.CompareTo(b.Time));
        }
        catch (Exception e) when (e is System.Net.Http.HttpRequestException or IOException or InvalidDataException or TaskCanceledException or ObjectDisposedException)
        { _host.Ui(() => { _cashLoading.Remove(symbol); if (_cashState.TryGetValue(symbol, out var s) && !s.Ready) _cashState.Remove(symbol); }); return; }
        catch (Exception ex)
        {
            _host.Ui(() =>
            {
                _cashLoading.Remove(symbol);
                _cashState[symbol] = (symbol + " : " + ex.Message, false, []);
                CashChanged?.Invoke(symbol);
            });
            return;
        }
        _host.Ui(() =>
        {
            _cashLoading.Remove(symbol);
            // Live bars may have arrived through OnCashBar while the load was running. They are
            // merged into the loaded list rather than lost when the list replaces them.
            if (_cashBars.TryGetValue(symbol, out var flux))
                // Règle unique (CashBarRules.Merge) : à l'arrivée d'une minute, une bougie déjà reçue
                // ne cède pas sa fermeture à celle du rapatriement — ni inversement. Pas de
                // remplacement en bloc : une bougie manquante se perdrait.
                foreach (var f in flux) CashBarRules.Merge(bars, f);
            _cashBars[symbol] = bars;
            // Ready is set even when nothing was served. The note then explains the empty chart,
            // and ApplyCashFeed stops reloading the symbol.
            _cashState[symbol] = (days.Count == 0 ? Lang.T($"{symbol} : aucune séance cash servie par cette source")
                : bars.Count == 0 ? Lang.T($"{symbol} : séances cash vides") : null, true, holes);
            _log.Log("info", $"bougies cash {symbol} : {Math.Min(days.Count, CashSessions)} séance(s) chargée(s) sur {days.Count} servies, {bars.Count} bougies d'une minute" + (bars.Count > 0 ? $", dernière {DateTimeOffset.FromUnixTimeSeconds(bars[^1].Time):dd/MM HH:mm}Z" : ""));
            if (holes.Count > 0) _log.Log("info", $"bougies cash {symbol} : {holes.Count} séance(s) à trous sur {Math.Min(days.Count, CashSessions)} ({string.Join(", ", holes.Select(h => $"{h.Day:dd/MM} −{h.Minutes} min"))})");
            PublishCash(symbol);
        });
    }

    internal void CashTick(DateTime nowUtc)
    {
        // The clock advances only when a source exists and the interval has elapsed, so the reread
        // runs at most once per CashRereadInterval.
        if (nowUtc - _cashReread < CashRereadInterval || _cashSource is not { } source) return;
        _cashReread = nowUtc;
        var now = new DateTimeOffset(nowUtc).ToUnixTimeSeconds();
        // Cinq minutes après la clôture, la séance qui vient de finir est encore relue.
        if ((CashBarRules.SessionOf(now) ?? CashBarRules.SessionOf(now - 300)) is not { } day) return;
        foreach (var symbol in CashWanted())
            if (_cashState.TryGetValue(symbol, out var state) && state.Ready && _cashRereading.Add(symbol))
                _ = RereadCashAsync(source, symbol, day);
    }

    /// Symboles dont la relecture du jour est en vol : une seule à la fois par symbole.
    private readonly HashSet<string> _cashRereading = [];

    /// <summary>Relit la journée en cours : la dernière minute n'y finit comme bougie que sur sa prochaine minute.</summary>
    private async Task RereadCashAsync(CashBarSource source, string symbol, DateOnly day)
    {
        List<CashBar> file;
        try { file = (await source.ReadDayAsync(symbol, day).ConfigureAwait(false))!.Where(b => CashBarRules.SessionOf(b.Time) == day).ToList(); }
        catch (Exception e) when (e is System.Net.Http.HttpRequestException or IOException or InvalidDataException or TaskCanceledException or ObjectDisposedException)
        { _host.Ui(() => _cashRereading.Remove(symbol)); return; }
        _host.Ui(() =>
        {
            _cashRereading.Remove(symbol);
            if (!_cashBars.TryGetValue(symbol, out var bars)) return;
            // La dernière minute close s'y corrige en place.
            var current = DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 60 * 60;
            var touched = new List<long>();
            foreach (var b in file.Where(b => b.Time < current))
            {
                var i = CashBarRules.LowerBound(bars, b.Time);
                // Only bars absent from or different in the in-memory series are merged. Those
                // times are recorded so that only the affected buckets are republished.
                if (i >= bars.Count || bars[i] != b) { CashBarRules.Merge(bars, b); touched.Add(b.Time); }
            }
            bool closed = touched.Count > 0;
            foreach (var series in _host.Series.Where(s => s.Product == symbol))
            {
                // Several touched minutes can fall in the same higher-timeframe bucket. DistinctBy
                // sends each bucket once per series.
                var fresh = touched.Select(t => CashBarRules.Bucket(bars, t, series.Timeframe)).OfType<UiCandle>()
                    .DistinctBy(c => c.Time).ToArray();
                if (fresh.Length > 0) _host.Store.Apply(new UiCandles("candles", symbol, series.Timeframe, fresh));
            }
            if (closed) CashChanged?.Invoke(symbol);
            var (events, withClose) = _cashEvents.GetValueOrDefault(symbol);
            // The counters cover the stretch between two rereads. Resetting them here makes the
            // next log line report only what arrived since this one.
            _cashEvents[symbol] = (0, 0);                      // compteurs relus depuis cette relecture
            _log.Log("info", $"bougies cash {symbol} : fichier du jour relu ({file.Count} bougies{(closed ? ", minutes closes corrigées" : ", rien à corriger")}) ; flux depuis la relecture précédente : {events} événement(s) dont {withClose} clôture(s)");
        });
    }

    /// <summary>Redistribue aux graphiques ouverts sur un symbole cash.</summary>
    internal void PublishCash(string symbol)
    {
        // The full series is re-aggregated for every timeframe opened on the symbol, replacing
        // what each chart held.
        _host.Store.SetTick(symbol, 0.01);
        if (_cashBars.TryGetValue(symbol, out var bars))
            foreach (var series in _host.Series.Where(s => s.Product == symbol))
                _host.Store.Apply(new UiCandles("candles", symbol, series.Timeframe, CashBarRules.Aggregate(bars, series.Timeframe)));
        CashChanged?.Invoke(symbol);
    }

    /// <summary>Bougie cash reçue en direct : fusionnée puis poussée aux graphiques du symbole.</summary>
    private void OnCashBar(CashBarEvent e)
    {
        // Le flux n'est tenu que pour un symbole cash, dans une séance.
        if (!CashSymbols.IsCash(e.Symbol) || CashBarRules.SessionOf(e.Bar.Time) is null) return;
        var (events, withClose) = _cashEvents.GetValueOrDefault(e.Symbol);
        _cashEvents[e.Symbol] = (events + 1, withClose + (e.Closed ? 1 : 0));
        if (_cashFirstSeen.Add(e.Symbol)) // Sans quoi rien ne dit si le flux a paru vivant.
            _log.Log("info", $"flux cash {e.Symbol} : première bougie reçue, minute {DateTimeOffset.FromUnixTimeSeconds(e.Bar.Time):HH:mm}Z");
        // A live bar can arrive before the initial load. It starts the list, which LoadCashAsync
        // later merges with the downloaded bars.
        if (!_cashBars.TryGetValue(e.Symbol, out var bars)) _cashBars[e.Symbol] = bars = [];
        CashBarRules.Merge(bars, e.Bar);
        foreach (var series in _host.Series.Where(s => s.Product == e.Symbol))
            if (CashBarRules.Bucket(bars, e.Bar.Time, series.Timeframe) is { } c)
                _host.Store.Apply(new UiCandles("candles", e.Symbol, series.Timeframe, [c]));
        CashChanged?.Invoke(e.Symbol);
    }

    /// <summary>Ce que le bandeau dit d'un cash : clôture, séances chargées, statut.</summary>
    public CashView CashFor(string symbol)
    {
        var (note, _, holes) = _cashState.GetValueOrDefault(symbol);
        var last = _cashBars.TryGetValue(symbol, out var axe) && axe.Count > 0 ? axe[^1].Time : (long?)null;
        var gex = _gexFeed;
        // The cash counts as carried by the flow only when the GEX session is up to date and lists
        // this symbol. Otherwise the GEX state note is reworded for the cash banner.
        var overFlow = gex is { State: GexFeedState.Live } && gex.Cash.Contains(symbol);
        // An explicit state note takes precedence over the GEX-derived note.
        return new CashView(note ?? (!overFlow && gex is { } gexFeed ? GexRules.StateNote(gexFeed.State)?.Replace(Lang.T("GEX :"), Lang.T("Flux cash :"), StringComparison.Ordinal) : null), last, overFlow, holes ?? []);
    }

    /// <summary>Ferme les sources de bougies cash et de flux d'options, et oublie le flux chargé.</summary>
    internal void StopCashFeed()
    {
        _cashSource?.Dispose();
        _cashSource = null;
        _flowSource?.Dispose();
        _flowSource = null;
        _flow.Clear();
        _flowAsked.Clear();
        _flowLoaded.Clear();
    }

    private readonly Dictionary<string, (int Events, int WithClose)> _cashEvents = [];
    private readonly HashSet<string> _cashFirstSeen = [];

    /// <summary>
    /// Symboles d'options que l'espace demande — les graphiques d'un titre suivi en option (SPX)
    /// partagent la même courbe, comme pour le cash.
    /// </summary>
    private string[] FlowWanted()
    {
        // Démo hors marché : pas d'appel au chemin :ticks sur la machine visiteuse.
        if (_host.ShuttingDown || AppInfo.IsDemo) return [];
        var futures = _host.Workspace.Panels.OfType<OptionsPanel>().Select(p => GexRules.SymbolFor(p.Product))
            .OfType<string>().Distinct().ToList();
        // Les cashs dont le future est suivi en option portent aussi leur flux.
        return [.. futures.Concat(CashSymbols.All.Where(c => futures.Contains(CashSymbols.FutureOf(c) ?? ""))).Where(OptionsFlowSymbols.Has).Distinct().Order(StringComparer.Ordinal)];
    }

    private readonly Dictionary<string, (DateOnly Day, List<FlowPoint> Points)> _flow = [];
    /// Symboles dont le flux d'options est déjà demandé.
    private readonly HashSet<string> _flowAsked = [];
    /// Symboles dont le flux d'options a été chargé.
    private readonly HashSet<string> _flowLoaded = [];
    private readonly HashSet<string> _flowFirstSeen = [];

    /// <remarks>
    /// Même client et même transport que les bougies cash : la même session sert les deux flux et le
    /// Levels (<c>docs/recette-levels-et-flux-cash-v1.md</c>).
    /// </remarks>
    private void LoadFlow(string url, string token, string[] symbols)
    {
        foreach (var symbol in symbols)
        {
            // Each symbol is requested once. A failed load removes it from _flowAsked so a later
            // call can try again.
            if (!_flowAsked.Add(symbol)) continue;
            _flowSource ??= new OptionsFlowSource(url, token, GexTransport);
            _ = LoadFlowAsync(_flowSource, symbol);
        }
    }

    private async Task LoadFlowAsync(OptionsFlowSource source, string symbol)
    {
        try
        {
            var days = await source.DaysAsync(symbol).ConfigureAwait(false);
            // La journée la plus récente servie.
            DateOnly? day = days.Count > 0 ? days[^1] : null;
            List<FlowPoint> file = day is { } latest ? await source.ReadDayAsync(symbol, latest).ConfigureAwait(false) : [];
            _host.Ui(() =>
            {
                // If the flow source was stopped and recreated while this request ran, the result
                // belongs to the old source and is discarded.
                if (source != _flowSource) return;           // stoppé puis relancé entre-temps
                _flowLoaded.Add(symbol);
                // Pas d'écrasement de l'instantané tel quel : une minute arrivée pendant la requête
                // serait perdue dans les Levels, que le flux ne reçoit que sur ce qu'il voit passer.
                if (day is { } d && file.Count > 0)
                {
                    // A newer day, or no day held yet, replaces the snapshot outright. An older
                    // day is ignored.
                    if (!_flow.TryGetValue(symbol, out var s) || s.Day < d) _flow[symbol] = (d, file);
                    else if (s.Day == d && s.Points.Count > 0)
                    {
                        // Live points already hold the tail of the same day. Only the file's
                        // points earlier than the first live point are prepended. For example, a
                        // file covering 14:30–15:02 and live points from 15:00 give the file's
                        // 14:30–14:59 followed by the live 15:00 onward.
                        var first = s.Points[0].Time;
                        _flow[symbol] = (d, [.. file.Where(p => p.Time < first), .. s.Points]);
                    }
                }
                _log.Log("info", $"flux d'options {symbol} : {days.Count} journée(s) servie(s)" + (day is { } d2 ? $", {d2:dd/MM} lue : {file.Count} minute(s)" + (file.Count > 0 ? ", notionnel traité " + (file[^1].Notional is null ? "absent" : "présent") : "") : ""));
                FlowChanged?.Invoke(symbol);
            });
        }
        catch (Exception ex)
        {
            // Sans ce refus, un rechargement serait demandé à chaque relevet pendant toute la panne.
            _host.Ui(() => { if (source != _flowSource) return; _flowAsked.Remove(symbol); _log.Log("warn", $"flux d'options {symbol} : {ex.Message}"); });
        }
    }

    private void OnFlow(OptionsFlowEvent e)
    {
        if (_flowFirstSeen.Add(e.Symbol))
            _log.Log("info", $"flux d'options {e.Symbol} : premier cumul reçu, journée du {e.Day:dd/MM}, minute {DateTimeOffset.FromUnixTimeSeconds(e.Cum.Time):HH:mm}Z");
        if (!_flow.TryGetValue(e.Symbol, out var s) || s.Day < e.Day) _flow[e.Symbol] = (e.Day, [e.Cum]);
        else if (s.Day > e.Day) return;            // flux d'une journée antérieure à celle déjà tenue
        else
        {
            // Ordre par le temps : une minute peut arriver en retard.
            var pts = s.Points;
            // The scan walks back from the end because late minutes are rare and usually close to
            // the tail. An equal timestamp replaces the point, so each minute appears only once.
            int i = pts.Count;
            while (i > 0 && pts[i - 1].Time > e.Cum.Time) i--;
            if (i > 0 && pts[i - 1].Time == e.Cum.Time) pts[i - 1] = e.Cum;
            else pts.Insert(i, e.Cum);
        }
        FlowChanged?.Invoke(e.Symbol);
    }

    /// <summary>Flux d'options cumulé d'un symbole — vide tant que rien n'est reçu.</summary>
    public OptionsFlowView FlowFor(string symbol)
    {
        // An empty view still reports whether a load completed, which separates "nothing served"
        // from "not loaded yet".
        if (!_flow.TryGetValue(symbol, out var f)) return new(symbol, null, [], _flowLoaded.Contains(symbol));
        return new(symbol, f.Day, f.Points, true);
    }

    /// <summary>Client HTTP des canaux DxFeed (ticks, bougies cash, niveaux GEX) : bouchon dans les tests.</summary>
    public HttpMessageHandler? GexTransport { get; set; }

    /// <summary>
    /// Aligne la session GEX sur l'espace : niveaux, liaison des cashs à leur sous-jacent, strikes
    /// liés et flux d'options.
    /// </summary>
    internal void ApplyGexFeed()
    {
        var cash = CashWanted();                               // mêmes symboles que le sablier des bougies
        // Pas de fuite des graphiques à la fermeture : le flux serait réarmé sur chacun d'eux.
        var charts = _host.ShuttingDown ? [] : _host.Workspace.Panels.OfType<ChartPanel>().Where(p => p.Studies.Any(s => s.Type == "gexLevels" && s.Visible) && (!p.IsCash || CashSymbols.HasOptions(p.Product))).ToList();
        // Démo hors marché : pas d'appel au chemin :gex ni au chemin :ticks sur la machine visiteuse —
        // un OptionsBoard remplacé par la version démo n'est plus sondé pour le flux des options.
        bool options = !_host.ShuttingDown && !AppInfo.IsDemo && _host.Workspace.Panels.Any(p => p is OptionsPanel && GexRules.SymbolFor(p.Product) != null);
        // Levels are requested for options tables or for any non-cash chart showing gexLevels.
        bool levels = options || charts.Any(c => !c.IsCash);   // cotations portées aussi par les options ici
        // Linked underlyings are needed for options tables, for cash charts, or when a study asks
        // for them.
        bool linked = options || charts.Any(c => c.IsCash || c.Studies.Any(s => s.Type == "gexLevels" && s.Visible && GexRules.WantsLinked(s, c.Product)));
        // Strikes require linking. On cash charts either linkedStrikes or profile asks for them,
        // while on futures charts only linkedStrikes does.
        bool strikes = linked && charts.Any(c => c.Studies.Any(s => s.Type == "gexLevels" && s.Visible && (c.IsCash ? s.Input("linkedStrikes") != 0d || s.Input("profile") != 0d : s.Input("linkedStrikes") != 0d && GexRules.WantsLinked(s, c.Product))));
        // With no levels and no cash symbols wanted, the session has nothing to carry, so it is
        // closed.
        if (!levels && cash.Length == 0)
        {
            StopGexFeed();                                     // les bougies cash sont au chemin :ticks, indépendantes
            return;
        }
        var flow = FlowWanted();
        // The feed's parameters are fixed at construction. Any change to the cash list, flags or
        // flow list means a stop and a later recreation.
        if (_gexFeed is { } f && (!f.Cash.SequenceEqual(cash) || f.Levels != levels || f.Linked != linked || f.Strikes != strikes || !f.Flow.SequenceEqual(flow))) StopGexFeed();
        // Le flux d'options n'a besoin ni du sablier GEX ni de ses niveaux : on l'arme toujours.
        if (_host.TickSources.RemoteUrl is not { } url || _vault.LoadTicksToken() is not { } token) return;
        // The flow is loaded before the early return on an existing feed, so newly wanted flow
        // symbols are fetched even while the session is kept.
        LoadFlow(url, token, flow);
        if (_gexFeed is not null) return;
        // Pas de recréation tant que le précédent ferme encore : les deux sablierraient la même liste.
        var closing = _gexClosing;
        var feed = new GexFeed(url, token, GexTransport, null, null, cash, levels, linked, strikes, flow);
        int queued = 0;                                        // un seul renvoi Ui de l'événement Changed en vol
        GexFeedState? logged = null;                           // dernier état journalisé, hors état et problème répétés
        string? loggedProblem = null;
        feed.Changed += () =>
        {
            // Only one Ui dispatch of Changed is kept in flight at a time. A burst of Changed
            // events from the feed thread collapses into a single UI pass, and that pass reads the
            // feed's latest state anyway.
            if (Interlocked.Exchange(ref queued, 1) != 0) return;
            _host.Ui(() =>
            {
                // The flag is cleared before the state is read. A Changed raised while this pass
                // runs then schedules a fresh pass instead of being swallowed.
                Volatile.Write(ref queued, 0);
                // Callbacks from a session that has since been stopped or replaced are dropped, so
                // a closing feed cannot overwrite the newer one's state.
                if (!ReferenceEquals(_gexFeed, feed)) return;  // une session plus récente a pris la place
                // Un même état et un même problème ne se journalisent qu'une fois.
                var problem = feed.State == GexFeedState.Live ? null : feed.Problem;
                if (feed.State != logged || problem != loggedProblem)
                { logged = feed.State; loggedProblem = problem; _log.Log("info", $"flux GEX : {feed.State}" + (problem == null ? "" : $" ({problem})")); }
                GexChanged?.Invoke();
                // « À jour » s'étend aux cashs suivis : chacun relit son bandeau.
                foreach (var symbol in feed.Cash) CashChanged?.Invoke(symbol);
            });
        };
        feed.BarReceived += bar => _host.Ui(() => { if (ReferenceEquals(_gexFeed, feed)) OnCashBar(bar); });
        feed.FlowReceived += e => _host.Ui(() => { if (ReferenceEquals(_gexFeed, feed)) OnFlow(e); });
        _gexFeed = feed;
        // The new feed starts only once the previous one has finished disposing, so two sessions
        // never subscribe to the same list at once. The continuation runs on the default
        // scheduler, off the UI thread.
        if (closing is { IsCompleted: false }) _ = closing.ContinueWith(_ => feed.Start(), TaskScheduler.Default);
        else feed.Start();
    }

    internal void StopGexFeed()
    {
        // Le sablier bougies cash appartient au même feed (renégocié à l'arrivée) : il tombe avec lui.
        var feed = _gexFeed;
        if (feed == null) return;
        _gexFeed = null;
        // The pending disposal is kept so the next ApplyGexFeed can wait for it. _gexFeed is
        // cleared first, so events still raised by the old feed fail the ReferenceEquals checks.
        _gexClosing = feed.DisposeAsync().AsTask();   // sa WebSocket à fermer : Welteno §11.5 (canal unique)
    }

    /// <summary>
    /// Ce que la session GEX porte pour un produit : ses niveaux et son profil, les sous-jacents liés
    /// et leurs grilles de strikes ; un cash lit ceux de son propre symbole, dans son propre prix.
    /// </summary>
    public GexView GexFor(string product)
    {
        if (_gexFeed is not { } feed) return new GexView(null, null, Lang.T("GEX : pas de session ouverte"));
        if (CashSymbols.IsCash(product))
        {
            var own = feed.LinkedUnderlying(product);
            var native = own is null ? null : GexRules.Native(own);
            GexStrikeGrid[] grid = feed.GridOfUnderlying(product) is { } g ? [g] : [];
            return new GexView(native, feed.ProfileOf(product),
                GexRules.StateNote(feed.State) ?? (native is null ? Lang.T("GEX : niveaux pas encore reçus") : null)!,
                null, null, grid);
        }
        var symbol = GexRules.SymbolFor(product) ?? product;
        var levels = feed.LevelsOf(symbol);
        var linked = feed.LinkedOf(product) is { Count: > 0 } mine ? mine : feed.LinkedOf(symbol);
        var strikes = linked.Select(l => feed.GridOf(l.Product, l.Underlying)).OfType<GexStrikeGrid>().ToList();
        return new GexView(levels, feed.ProfileOf(symbol),
            GexRules.StateNote(feed.State) ?? (levels is null ? Lang.T("GEX : niveaux pas encore reçus") : null)!,
            linked, linked.Any(l => !l.Live) ? Lang.T("Options liées : conversion figée à la clôture cash") : null, strikes);
    }

    /// <summary>Tout ce que le tableau d'un graphique affiche — règles dans <see cref="GexRules"/>.</summary>
    public OptionsBoard OptionsFor(string product, string? source, bool zeroDte)
    {
        var symbol = GexRules.SymbolFor(product);
        if (symbol == null) return new(product, [], GammaState.Unknown, null, null, [], null, Lang.T("Options : NQ, MNQ, ES et MES seulement"), null);
        var gex = GexFor(product);
        var symbols = new List<string> { symbol };
        symbols.AddRange((gex.Linked ?? []).Select(l => l.Underlying));
        // Le sous-jacent choisi par l'utilisateur prend le pas sur celui de la GEX.
        var spot = _host.LastPrice(product);                   // dernier cours du produit
        var levels = gex.Levels;
        var synth = spot;
        string? note = gex.Note;
        if (source != null && source != symbol && gex.Linked?.FirstOrDefault(l => l.Underlying == source) is { } live)
        {
            levels = GexRules.Native(live);
            // This converts the product's price into the chosen underlying's. In ratio mode, a
            // spot of 5000 with a ratio of 10 gives 500. In basis mode, a spot of 5000 with a
            // basis of 20 gives 4980. A missing or non-positive ratio leaves no estimate.
            synth = spot is { } s ? live.Mode == "ratio"
                ? live.Ratio is { } r and > 0 ? s / r : null
                : live.Basis is { } b ? s - b : null : null;   // conversion par contrat
            if (!live.Live && note == null)
                note = Lang.T("Conversion figée à la clôture cash : le cours du sous-jacent est estimé");
        }
        else source = symbol;
        var (state, offset) = GexRules.Regime(levels, synth);
        if (note == null && levels == null) note = Lang.T("Options : niveaux pas encore reçus");
        return new(source!, symbols, state, offset, synth, GexRules.Board(levels, zeroDte, synth), levels?.AsOf, note, zeroDte ? levels?.NotionalZeroDte : levels?.Notional);
    }
}
