using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder;
using Welteno.Recorder.Storage;
using System.Collections.Concurrent;
using System.Globalization;
using System.Net.Http;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>
/// Le démon : une connexion à Welteno, des moteurs d'analyse, un enregistrement, un dossier
/// sur disque, et l'état diffusé vers les interfaces graphiques.
/// </summary>
public sealed partial class HostController : IArchiveHost, ICashGexHost, IAsyncDisposable, IEconHost,
    IFlowHost, IHistoryHost, ITradingHost
{
    private void Tick()
    {
        UiTrace.Mark("Tick : calendrier, actifs, cash");
        EconTick();
        SaveDescribedInstruments();                 // un actif dont Welteno a donné la valeur du point
        DateTime now = DateTime.UtcNow;
        CashTick(now);
        // The profile is published at most once per ProfileIntervalMs; _lastProfile moves only
        // when it is published.
        bool publishProfile = now - _lastProfile >= TimeSpan.FromMilliseconds(_config.ProfileIntervalMs);
        if (publishProfile) _lastProfile = now;

        // Séries en attente : un instantané dès que le moteur a la série.
        foreach ((string product, int timeframe) in _seriesPending.ToList())
        {
            // A pending key whose series was removed from the workspace is dropped here; otherwise
            // it would wait forever for an engine series that is no longer asked for.
            if (!_series.Any(s => s.Product == product && s.Timeframe == timeframe))
            { _seriesPending.Remove((product, timeframe)); continue; }
            // Kept pending until the engine has built the series, then one snapshot per tick per
            // ready key.
            if (!_engine.HasSeries(product, timeframe)) continue;
            {
              UiTrace.Mark($"Tick : bougies construites {product}");
              ApplySnapshot(product, timeframe);
            }
        }

        // Un produit dont la révision a changé : on lui renvoie ses séries complètes.
        bool replaying = _mode == "replay" && _replayState == "Loading";
        foreach (string product in replaying ? new List<string>() :
                 EngineSeries().Select(s => s.Product).Distinct().ToList())
        {
            long revision = _engine.RevisionOf(product);
            // A product never seen gets 0 from GetValueOrDefault, so any nonzero revision triggers
            // a first full snapshot.
            if (_revisions.GetValueOrDefault(product) != revision)
            {
              UiTrace.Mark($"Tick : instantané complet {product}");
              _revisions[product] = revision;
              foreach (SeriesKey s in _series.Where(s => s.Product == product))
                  ApplySnapshot(s.Product, s.Timeframe);
              LogVwapJoin(product);
            }
        }

        // Marché de chaque produit. Un produit au cash n'a pas de carnet.
        foreach (string product in _products.Where(p => !CashSymbols.IsCash(p)))
        {
            UiTrace.Mark($"Tick : carnet et marché {product}");
            UiMarket? market = _engine.BuildMarket(product, publishProfile);
            if (market is not null) Store.Apply(market);
        }

        // Rejeu en chargement : rien ne vient de ce moteur.
        foreach (SeriesKey s in replaying ? Array.Empty<SeriesKey>() : EngineSeries())
        {
            UiTrace.Mark($"Tick : bougies {s.Product}");
            UiCandles? candles = _engine.TakeCandles(s.Product, s.Timeframe);
            if (candles is not null) Store.Apply(candles);
        }

        UiTrace.Mark("Tick : état, mémoire, assistant");
        // The 5 s spacing here matches the limit inside ApplyMbo, so each call from here gets past
        // it.
        if (_mbo is not null && now - _lastMboStatus >= TimeSpan.FromSeconds(5)) ApplyMbo();
        if (now - _lastStatus >= TimeSpan.FromMilliseconds(500)) SendStatus();
        ReportMemory(now);
        Trading.AssistantPass(now);
        // En réel et seulement marché ouvert : un carnet qui se tait devient périmé. Le
        // week-end, le chronomètre de dernière réception mentirait.
        if (_mode == "live" && now - _lastTimeoutCheck >= TimeSpan.FromSeconds(1)
            && SessionCalendar.IsGlobexOpen(DateTimeOffset.UtcNow))
        {
            // Timeout checks run at most once per second.
            _lastTimeoutCheck = now;
            _engine.CheckTimeouts(DateTimeOffset.UtcNow, TimeSpan.FromSeconds(_config.BookStaleSeconds));
            foreach (string p in _engine.StaleBooks())
                OnBookStale(p, "toujours périmé", StaleRetry);   // nouvelle tentative
        }

        UiTrace.Mark("Tick : enregistrement");
        WatchRecording(now);
        if (!Replaying)                       // un rejeu n'a pas d'alertes à suivre
        {
            UiTrace.Mark("Tick : alertes");
            Alerts.WatchAlerts(_products);
            Alerts.WatchDrawings(_products, AlertTimesOf,
                (product, shapes) => SaveDrawings(product, shapes));
        }
        Trading.WatchTrading(now);
        UiTrace.Mark("Tick : espace de travail");
        if (_workspaceDirtySince is { } since
            && now - since >= TimeSpan.FromMilliseconds(300))
            SaveWorkspace();
    }

    private void SendAllSnapshots()
    {
        foreach (SeriesKey s in EngineSeries())
            ApplySnapshot(s.Product, s.Timeframe);
    }

    /// <summary>Les séries du moteur : celles des produits au cash n'en font pas partie.</summary>
    private IEnumerable<SeriesKey> EngineSeries() =>
        _series.Where(s => !CashSymbols.IsCash(s.Product));

    private void SendStatus()
    {
        _lastStatus = DateTime.UtcNow;
        ConnectionStatus? status = _client?.Status;
        MetricsSnapshot metrics = (_client?.Metrics ?? _replay?.Metrics ?? new ProtocolMetrics()).Snapshot();
        Status = new AppStatus(_mode,
            _mode == "replay" ? _replayState : (status?.State.ToString() ?? "Disconnected"),
            _mode == "replay" ? "" : (status?.Detail ?? ""),
            status?.SystemName, metrics, _engine.Contracts(), _recorder is not null,
            _historyBoard.Summary,
            SessionCalendar.IsGlobexOpen(DateTimeOffset.UtcNow),
            _mode == "replay" && _replay is { } r
                ? new ReplayStatus(_replayFile, r.Paused, r.Speed, r.Position) : null);
        StatusChanged?.Invoke(Status);
        WatchFeed(status);
    }

    /// <summary>Une erreur du démon, diffusée aux onglets et jouée en son. Rien pendant
    /// la fermeture.</summary>
    private void BroadcastError(string message)
    {
        if (_shuttingDown) return;
        PlaySound(SoundEvent.Error);
        ErrorRaised?.Invoke(message);
    }

    /// <summary>Le son du flux au passage des états "reçu" et "coupé" (live seulement).</summary>
    private void WatchFeed(ConnectionStatus? status)
    {
        // Outside live mode, or with no client, the memory is cleared so that returning to live
        // starts again as a first pass.
        if (_mode != "live" || status is null) { _feedUp = null; return; }   // live seulement
        bool up = status.State is ConnectionState.LoggedIn or ConnectionState.Streaming;                  // Disconnected et Error comptent
        // With no previous state, a first reading of "down" stays silent; only a change from a
        // known state plays a sound.
        if (_feedUp is null && !up) return;                                   // premier passage : pas de son
        // Disconnected and Error both count as down, so a move between those two plays nothing.
        if (_feedUp != up) PlaySound(up ? SoundEvent.FeedRestored : SoundEvent.FeedLost);
        _feedUp = up;
    }

    private void Ui(Action action) => _ui.Post(action);

    public async ValueTask DisposeAsync()
    {
        SaveWorkspace();
        // Set after SaveWorkspace and before stopping the feeds, so errors raised while stopping
        // are no longer sent to closed tabs.
        _shuttingDown = true;                          // plus aucun appel vers un onglet fermé.
        StopGexFeed();
        StopCashFeed();
        StopEconFeed();
        _bookActLog?.Dispose();
        Sounds.Dispose();
        // Pending copies get at most 3 s to cancel; a failure is logged and closing goes on, so
        // accounts are still relocked below.
        try { await Trading.CancelPendingCopiesAsync(TimeSpan.FromSeconds(3)); }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            _log.Log("warn", "fermeture, ordres copiés : " + ex.Message);
        }
        Trading.RelockAccounts();                    // rien d'armé ne survit au démon
        await Trading.StopDemoAccountAsync();
        _timer.Dispose();
        // Cleared before StopAsync so nothing stopping afterwards can reach a window.
        _panelWindows.Clear();                         // les onglets sont fermés : aucun appel UI
        await StopAsync();
        // The flush timer is disposed first so it cannot fire during the final FlushJournal; the
        // journal is written before the archive closes.
        _journalFlush?.Dispose();                      // un journal en suspens part avant l'archive
        _journalFlush = null;
        FlushJournal();
        DisposeArchive();
    }

    // --- Calendrier économique (partie de la façade) --------------------------------------

    internal EconCoordinator Econ { get; }
    bool IEconHost.ShuttingDown => _shuttingDown;
    void IEconHost.Ui(Action action) => Ui(action);

    // Points d'entrée des tests : déléguées au coordonnateur.
    public Func<DateTimeOffset>? EconClock { get => Econ.EconClock; set => Econ.EconClock = value; }
    public HttpMessageHandler? EconTransport { get => Econ.EconTransport; set => Econ.EconTransport = value; }
    public Func<Uri, CancellationToken, Task<IEconSocket>>? EconSocket { get => Econ.EconSocket; set => Econ.EconSocket = value; }
    public event Action<EconAlert>? EconAlertRaised { add => Econ.EconAlertRaised += value; remove => Econ.EconAlertRaised -= value; }
    public event Action? EconJournalChanged { add => Econ.EconJournalChanged += value; remove => Econ.EconJournalChanged -= value; }
    public event Action? EconChanged { add => Econ.EconChanged += value; remove => Econ.EconChanged -= value; }

    /// <summary>Pour l'interface : le journal et son nombre de lignes non lues.</summary>
    public IReadOnlyList<EconJournalEntry> EconJournal => Econ.EconJournal;
    public int EconUnread => Econ.EconUnread;
    public void MarkEconRead() => Econ.MarkEconRead();

    public (double Left, double Top)? EconPopupPosition { get => Econ.EconPopupPosition; set => Econ.EconPopupPosition = value; }
    public bool EconActive => Econ.EconActive;

    public void WatchEcon(bool on) => Econ.WatchEcon(on);

    public IReadOnlyList<EconEvent> EconEvents => Econ.EconEvents;
    public IReadOnlyList<EarningsEvent> Earnings => Econ.Earnings;
    public IReadOnlyList<string> EarningsTop => Econ.EarningsTop;
    public string EconNote => Econ.EconNote;
    public int EconPopupSeconds => Econ.EconPopupSeconds;

    /// <summary>Ce que chaque fenêtre de graphique affiche des nouvelles.</summary>
    public EconView EconFor(string product, Study study) => Econ.EconFor(product, study);

    public void ApplyEconNews(IReadOnlyList<EconNews> news) => Econ.ApplyEconNews(news);

    private void ApplyEconFeed() => Econ.ApplyEconFeed();

    private void StopEconFeed() => Econ.StopEconFeed();
    private void EconTick() => Econ.EconTick();

    // --- Flux carnet, gros ordres, aires (partie de la façade) --------------------------

    internal FlowStudies Flow { get; }

    /// <summary>Déséquilibre agrégé par bougie.</summary>
    public double[]? BookImbalanceFor(string product, int timeframe, Study study) =>
        Flow.BookImbalanceFor(product, timeframe, study);

    /// <summary>Calculs depuis le démarrage : complets et partiels.</summary>
    public (int Full, int Tail) FlowScans => (Flow.FullScans, Flow.TailScans);

    public int FlowScansWaited => Flow.Waited;

    public IReadOnlyList<BigTrade> BigTradesFor(string product, int timeframe, Study study) =>
        Flow.BigTradesFor(product, timeframe, study);

    public IReadOnlyList<DeepTrade> DeepTradesFor(string product, int timeframe, Study study) =>
        Flow.DeepTradesFor(product, timeframe, study);

    /// <summary>Intervalle entre deux carnets par prix reconstitués, en millisecondes.</summary>
    public int RebuiltBookMs
    {
        // A missing or unreadable value gives MaxRefreshMs; a stored value is clamped to
        // 1..MaxRebuiltBookMs, e.g. 0 reads as 1.
        get => int.TryParse(_store.Get(RebuiltBookKey), out int v)
            ? Math.Clamp(v, 1, MaxRebuiltBookMs) : MaxRefreshMs;
        set
        {
            int v = Math.Clamp(value, 1, MaxRebuiltBookMs);
            // Compared after clamping, so setting a value that clamps to the current one changes
            // nothing and logs nothing.
            if (v == RebuiltBookMs) return;
            _store.Set(RebuiltBookKey, v.ToString(CultureInfo.InvariantCulture));
            // Applied at once to a running feed; without a feed the value is read back in
            // ApplyMbo.
            if (_mbo is { } feed) feed.RebuildEvery = TimeSpan.FromMilliseconds(v);
            _log.Log("info", $"carnet par prix reconstitué : une image toutes les {v} ms");
        }
    }

    /// <summary>Le carnet par prix peut-il être reconstitué depuis le carnet ordre par
    /// ordre ? Décoché : vraiment que des prix.</summary>
    public bool RebuildDepth
    {
        // Any stored value other than "0", including none, means enabled.
        get => _store.Get(RebuildDepthKey) != "0";              // défaut : oui
        set
        {
            if (value == RebuildDepth) return;
            _store.Set(RebuildDepthKey, value ? "1" : "0");
            _log.Log("info", "carnet par prix reconstitué : " + (value ? "activé" : "désactivé"));
            _depthRebuiltSaid.Clear();    // la notice « reconstitué depuis… » peut se redire
            _levelOneSaid.Clear();        // et la notice « Rang 1 »
            _levelOneSeen.Clear();
            // Resetting the timestamp gets past the 5 s limit in ApplyMbo, so the new state shows
            // right away.
            _lastMboStatus = DateTime.MinValue;   // l'état est réécrit tout de suite
            ApplyMbo();
        }
    }

    /// <summary>Welteno ne sert-il que le Rang 1 de ce produit ?</summary>
    public bool LevelOneOnlyFor(string product)
    {
        IDepthByOrderFeed? mbo = _mbo;
        string? symbol = _engine.ContractFor(product);
        return mbo is not null && symbol is not null && mbo.IsTopOfBook(symbol);
    }

    /// <summary>Le carnet par prix de ce produit est-il reconstitué depuis l'ordre par ordre ?</summary>
    public bool DepthRebuiltFor(string product)
    {
        IDepthByOrderFeed? mbo = _mbo;
        string? symbol = _engine.ContractFor(product);
        return mbo is not null && symbol is not null && mbo.IsRebuilt(symbol);
    }

    /// <summary>
    /// A product with no contract looks up the empty symbol rather than null.
    /// </summary>
    IPassiveLookup? IFlowHost.PassiveFor(string product) => _mbo?.BookOf(_engine.ContractFor(product) ?? "");
    void IFlowHost.LogFlow(string level, string text) => _log.Log(level, text);

    /// <summary>Mise au net du carnet ordre par ordre : abonnements des produits voulus,
    /// carnets reconstituables, puis états et notices (au plus toutes les 5 s).</summary>
    private void ApplyMbo()
    {
        // Needs both the order-by-order feed and the market data; otherwise nothing happens,
        // including the 5 s status update.
        if (_mbo is not { } mbo || _marketData is not { } market) return;
        IReadOnlyCollection<ContractInfo> contracts = market.Contracts;
        foreach (ContractInfo c in contracts.Where(c => FlowRules.WantsMbo(_workspace, c.Product)))
            mbo.Watch(c);
        // Subscriptions and rebuildable books are reconciled on every call; only the statuses and
        // notices below are limited to every 5 s.
        mbo.RebuildEvery = TimeSpan.FromMilliseconds(RebuiltBookMs);
        mbo.SetRebuildable(RebuildDepth
            ? contracts.Where(c => FlowRules.WantsDepth(_workspace, c.Product)).ToList()
            : Array.Empty<ContractInfo>());          // décoché : vraiment que des prix
        foreach (string symbol in mbo.Watched)
        {
            ContractInfo? c = contracts.FirstOrDefault(x => x.Symbol == symbol);
            // A watched symbol that is no longer among the contracts, or no longer wanted by the
            // workspace, is unsubscribed.
            if (c is null || !FlowRules.WantsMbo(_workspace, c.Product))
            {
                mbo.Unwatch(symbol);
                string? product = SpecOfSymbol(symbol).Product;
                if (product is null) continue;             // produit inconnu : rien à écrire
                SetHistoryStatus(product + " carnet par ordre", Lang.T("arrêté"));
            }
        }
        if (DateTime.UtcNow - _lastMboStatus < TimeSpan.FromSeconds(5)) return;
        _lastMboStatus = DateTime.UtcNow;

        foreach (ContractInfo c in contracts)
        {
            // Leaving rank 1 forgets the first sighting, so a later return to rank 1 again needs
            // two checks before any notice.
            if (!mbo.IsTopOfBook(c.Symbol)) { _levelOneSeen.Remove(c.Symbol); continue; }
            if (!FlowRules.WantsDepth(_workspace, c.Product)) continue;
            SetHistoryStatus(c.Product + " carnet par prix", Lang.T("Rang 1 seulement : meilleur Bid et meilleur Ask"));
            // Le premier passage ne dit rien : seul le second annonce.
            if (!_levelOneSeen.Add(c.Symbol) && _levelOneSaid.Add(c.Product))
            {
                NoticeRaised?.Invoke(Lang.T($"{c.Product} : Welteno ne donne à ce compte que le Rang 1 (meilleur Bid et meilleur Ask), pas la profondeur : le DOM et la heatmap n'ont qu'un niveau de chaque côté. Si ton compte a le Rang 2, ferme tout autre logiciel connecté avec le même identifiant (R|Trader Pro) et relance. Sinon, Réglages › Données › Carnet reconstitué peut refaire la profondeur."));
            }
        }

        foreach (ContractInfo c in contracts)
            if (mbo.IsRebuilt(c.Symbol))
            {
                SetHistoryStatus(c.Product + " carnet par prix", Lang.T("reconstitué depuis le carnet ordre par ordre"));
                if (_depthRebuiltSaid.Add(c.Product))
                    NoticeRaised?.Invoke(Lang.T($"{c.Product} : Welteno ne donne pas le carnet par prix à ce compte. Il est reconstitué depuis le carnet ordre par ordre, rafraîchi toutes les {RebuiltBookMs} ms ; les meilleurs prix restent en temps réel."));
            }

        // Rang 2 servi : l'état le dit, sans quoi la dernière notice d'état (reconstitué
        // ou rang 1) resterait affichée.
        foreach (ContractInfo c in contracts)
            if (mbo.IsServed(c.Symbol) && FlowRules.WantsDepth(_workspace, c.Product))
                SetHistoryStatus(c.Product + " carnet par prix", Lang.T("Rang 2 reçu de Welteno"));

        foreach (ContractInfo c in contracts)
        {
            MboBook? book = mbo.BookOf(c.Symbol);
            if (book is null) continue;                // produit sans carnet ordre par ordre
            MboStats stats = book.Stats;
            // Colonne du carnet ordre par ordre du produit.
            SetHistoryStatus(c.Product + " carnet par ordre", FlowRules.MboText(stats));
            // The partial-book notice is said once per symbol for the life of the host;
            // RebuildDepth does not clear this set.
            if (stats.Partial && _mboPartialSaid.Add(c.Symbol))
                NoticeRaised?.Invoke(Lang.T($"Carnet ordre par ordre de {c.Product} : Welteno n'en envoie qu'une partie à ce compte. Les gros ordres du DOM et Deep Trades s'appuient sur un carnet approché."));
        }
    }

    /// <summary>Gros ordres du carnet ordre par ordre, par côté et prix ; null tant que le
    /// carnet n'est pas synchronisé. Cache 250 ms : des onglets qui demandent la même chose
    /// ne font qu'une lecture.</summary>
    public IReadOnlyDictionary<(bool Ask, long Ticks), long>? LargeOrdersFor(string product, int minSize)
    {
        MboBook? book = _mbo?.BookOf(_engine.ContractFor(product) ?? "");
        // Null, not an empty result, until the book is synced, so callers can tell "no large
        // orders" from "no book yet".
        if (book is null || !book.Stats.Synced) return null;
        long now = Environment.TickCount64;
        // Cached per (product, minSize) for 250 ms on TickCount64, which is monotonic and
        // unaffected by clock changes.
        if (_largeOrders.TryGetValue((product, minSize), out var cached) && now - cached.Ms < 250)
            return cached.Levels;
        var levels = book.LargeOrders(minSize);
        _largeOrders[(product, minSize)] = (now, levels);
        return levels;
    }

    // --- Analyse des deep trades (reconstitution d'ordres) ------------------------------

    public DeepAnalysis? DeepAnalysisFor(string product, Study study) => Flow.DeepAnalysisFor(product, study);

    public DeepAnalysis AnalyzeDeepTrades(string product, Study study) => Flow.AnalyzeDeepTrades(product, study);

    public IReadOnlyList<LiquidityVoid> LiquidityVoidsFor(string product, int timeframe, Study study) =>
        Flow.LiquidityVoidsFor(product, timeframe, study);

    // --- Historique (partie de la façade) -----------------------------------------------

    /// <summary>La façade tient le moteur, mais c'est le coordonnateur qui décide.</summary>
    internal HistoryCoordinator History { get; }

    Welteno.Analytics.Engine.MarketEngine IHistoryHost.Engine => _engine;
    IMarketConnection? IHistoryHost.Ticker => _client;
    IMarketFeed? IHistoryHost.MarketData => _marketData;
    IReadOnlyList<SavedLogin> IHistoryHost.ExtraLogins => Trading.ExtraLogins;
    string? IHistoryHost.CacheMoveFrom => _store.Get(CacheMoveKey);

    string? IHistoryHost.PrepareCache(string from, string to, CancellationToken ct)
        => PrepareCache(from, to, ct);
    IReadOnlyCollection<string> IHistoryHost.WantedProducts() => WantedProducts();
    void IHistoryHost.ContractChanged(string product)
    {
        // Forgetting the revision makes the next tick see a change and resend the full series as
        // well.
        _revisions.Remove(product);              // le prochain tick renvoie la série complète
        SendAllSnapshots();
    }
    void IHistoryHost.RaiseNotice(string text) => NoticeRaised?.Invoke(text);
    void IHistoryHost.BroadcastError(string message) => BroadcastError(message);
    void IHistoryHost.SendStatus() => SendStatus();
    void IHistoryHost.Ui(Action action) => Ui(action);

    /// <summary>Un échange reçu en direct (hors instantané, taille positive) part au journal,
    /// en live ou en démo sur DxFeed.</summary>
    private void QueueLiveTick(MarketEvent e)
    {
        // Only live trades with a positive size; snapshot replays of past trades are left out of
        // the journal.
        if (e is not TradeEvent { IsSnapshot: false, Size: > 0 } trade) return;
        if (_mode != "live" && !DemoOnDxFeed) return;
        _liveJournal.Queue(trade);
    }

    /// <summary>L'historique du produit est-il en chargement ? (pour l'interface)</summary>
    public bool HistoryLoading(string product)
    {
        bool online = _mode == "live" && (_liveLogin is not null || History.Service is not null)
            && _client?.Status.State != ConnectionState.Failed;
        return online && !History.IsDone(product);
    }

    /// <summary>Contenu d'une colonne du panneau Historique.</summary>
    public string HistoryStatusOf(string product) => _historyBoard.StatusOf(product);

    /// <summary>En cours du panneau Historique.</summary>
    public IReadOnlyList<string> HistoryNow => _historyBoard.Now;
    /// <summary>Journal du panneau Historique.</summary>
    public IReadOnlyList<string> HistoryLog => _historyBoard.Log;

    private void SetHistoryStatus(string product, string text) => _historyBoard.Set(product, text);

    private string? PrepareCache(string from, string to, CancellationToken ct)
        => HistoryCacheMove.Prepare(from, to, ct, () => Ui(() => _store.Set(CacheMoveKey, "")),
            RecordingNoticeFromTask, SetHistoryStatus, _config.RecordingMinFreeBytes, _log);

    // --- Catalogue propre de l'hôte -----------------------------------------------------

    /// <summary>Changement du catalogue (ajout) : l'interface reconstruit ses menus.</summary>
    public event Action? InstrumentsChanged;

    /// <summary>Les produits ajoutés par l'utilisateur et les actifs décrits, repris au
    /// démarrage. Une entrée erronée n'y entre pas.</summary>
    private static void LoadCustomInstruments(LocalStore store)
    {
        // Rows whose product or exchange is not a valid code are skipped without error; a missing
        // key reads as an empty list.
        foreach (SavedInstrument row in LocalStoreJson.ReadJson<List<SavedInstrument>>(store, CustomInstrumentsKey) ?? [])
            if (InstrumentCatalog.IsCode(row.Product) && InstrumentCatalog.IsCode(row.Exchange))
                InstrumentCatalog.AddCustom(row.Product, row.Exchange, row.Name);

        // Un actif dont Welteno a communiqué le dimensionnement : repris tel quel, sans attendre
        // une nouvelle réponse.
        foreach (InstrumentSpec spec in LocalStoreJson.ReadJson<List<InstrumentSpec>>(store, DescribedInstrumentsKey) ?? [])
            if (InstrumentCatalog.IsCode(spec.Product) && InstrumentCatalog.IsCode(spec.Exchange)
                    && spec.TickSize > 0 && double.IsFinite(spec.TickSize)
                    && spec.PointValue >= 0 && double.IsFinite(spec.PointValue))
                Instruments.Register(spec);
    }

    /// <summary>Écrit les actifs décrits quand leur révision change. Le premier passage,
    /// qui suit le chargement, n'écrit rien.</summary>
    private void SaveDescribedInstruments()
    {
        int revision = Instruments.Revision;
        if (revision == _describedSaved) return;
        // A negative _describedSaved marks the pass right after loading: the revision is recorded
        // but nothing is written, so the catalogue just read back is not rewritten unchanged.
        bool firstPass = _describedSaved < 0;
        _describedSaved = revision;
        if (firstPass) return;                              // le chargement vient d'avoir lieu
        _store.Set(DescribedInstrumentsKey, System.Text.Json.JsonSerializer.Serialize(Instruments.Described));
    }

    /// <summary>
    /// Ajoute un produit à l'initiative de l'utilisateur. Null si le produit ou la zone ne
    /// sont pas des codes sûrs, ou s'il désigne un produit au cash.
    /// </summary>
    public CatalogEntry? AddInstrument(string product, string exchange, string name)
    {
        product = product.Trim().ToUpperInvariant();
        exchange = exchange.Trim().ToUpperInvariant();
        // Trimmed and uppercased before the checks, so " es " and "ES" name the same product; cash
        // symbols are refused because they have no book.
        if (!InstrumentCatalog.IsCode(product) || !InstrumentCatalog.IsCode(exchange) || CashSymbols.IsCash(product))
            return null;
        CatalogEntry entry = InstrumentCatalog.AddCustom(product, exchange, Limit(name));
        // The whole list of custom entries is rewritten each time, not just the one added.
        _store.Set(CustomInstrumentsKey, System.Text.Json.JsonSerializer.Serialize(
            InstrumentCatalog.CustomEntries.Select(e => new SavedInstrument(e.Product, e.Exchange, e.Common)).ToList()));
        InstrumentsChanged?.Invoke();
        return entry;
    }
}
