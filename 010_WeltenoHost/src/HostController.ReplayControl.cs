/*
 * Runs the replay life cycle and the host's live feed checks and stored preferences.
 * StartReplayAsync notes the connection to return to, stops everything, builds a fresh engine and
 * launches playback in the background. SeekReplay either jumps forward in place or reopens the
 * same replay through StartReplayAsync. CloseReplay publishes the report, resets the engine and
 * reconnects what was noted. These methods share _mode, _replay, _replayLoad, _replayCts,
 * _beforeReplay and _replayChanging, and StopAsync reads _replayChanging to know whether a replay
 * is being replaced or ended. Settings are read from and written to _store under fixed keys.
 */
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder;

namespace Welteno.Host;

public sealed partial class HostController : IArchiveHost, ICashGexHost, IAsyncDisposable, IEconHost, IFlowHost, IHistoryHost, ITradingHost
{
    /// <summary>
    /// Ouvre un replay : retient la connexion d'avant (démo, live ou rien), arrête le flux, repart d'un moteur
    /// neuf et lance la lecture. <paramref name="resume"/> reprend un replay à un instant, à sa vitesse et en pause ou non.
    /// </summary>
    private async Task StartReplayAsync(
        string label,
        Func<MarketEngine, CancellationToken, Task<IEnumerable<RecordedFrame>>> load,
        (DateTimeOffset At, double Speed, bool Paused)? resume = null)
    {
        // The connection to return to is noted only when no replay runs yet; a replay opened from
        // another one, a backward seek included, keeps the first note, since by then _mode is
        // already "replay".
        if (!Replaying)
        {
            (bool Demo, Uri? Gateway, WeltenoCredentials? Credentials)? before = null;
            if (_mode == "demo")
            {
                // The demo account needs neither a gateway nor credentials to be restarted.
                before = (true, null, null);
            }
            else if (_mode == "live" && _liveLogin is { } login && login.Item1.GatewayUri is { } gateway)
            {
                // A live session is noted only when its stored login holds a gateway; otherwise
                // the note stays null and closing the replay returns to the home screen.
                before = (false, gateway, login.Item2);
            }
            // Assigned even when null, so a note left by an older replay cannot bring back a
            // connection that has since been dropped.
            _beforeReplay = before;
        }

        // A seek within a replay hands back its own loader; StopAsync forgets it below.
        bool seeking = resume is not null && ReferenceEquals(load, _replayLoad);
        // Saved first, because StopAsync restarts the demo account once the replay mode is left.
        Trading.SaveDemoNow();
        // Tells StopAsync that a new replay follows, so it does not reopen real accounts; the
        // finally clears the flag even if stopping throws.
        _replayChanging = true;
        try
        {
            await StopAsync();
        }
        finally
        {
            _replayChanging = false;
        }
        // Closed again after the stop, since StopAsync may have reopened them when leaving an
        // earlier mode.
        await Trading.CloseRealAccountsAsync();
        // A recording of the demo (its file is named after the mode, demo-…) replays the simulated
        // market, weekend trades included.
        ResetEngine(synthetic: label.StartsWith("demo-", StringComparison.OrdinalIgnoreCase));
        // The background run keeps this engine even if _engine is replaced later by a close or
        // another opening.
        MarketEngine engine = _engine;
        ReplayEngine replay = _replay = new ReplayEngine(null);
        _replayFile = label;
        _replayReportFills = -1;
        // A backward seek keeps its replay's session id, so it stays one entry of the history. Any
        // other opening, a day from a start hour included, gets a new 32-character hex id.
        if (!seeking)
        {
            _replaySessionId = Guid.NewGuid().ToString("N");
        }
        // Stored after StopAsync has cleared it, so the next backward seek recognises this loader
        // and keeps the session id.
        _replayLoad = load;
        if (resume is { } start)
        {
            // On resume, playback jumps to the requested instant and keeps the paused state it had
            // before the seek.
            replay.SkipUntil = start.At;
            replay.Paused = start.Paused;
        }
        // StopAsync cancels this source, which ends the RunReplayAsync loop started below.
        _replayCts = new CancellationTokenSource();
        _mode = "replay";
        _replayState = "Loading";
        _log.Log("info", seeking && resume is { } seek
            ? $"replay : retour en arrière à {seek.At:HH:mm:ss}Z ({label})"
            : "replay : ouverture (" + label + ")");
        // Run after the engine reset and before the snapshots, so the first status already shows
        // the restarted demo account.
        await Trading.RestartDemoAccountAsync();
        SendAllSnapshots();
        SendStatus();
        WorkspaceRequested?.Invoke();
        CancellationToken ct = _replayCts.Token;
        // The resumed speed wins, then a positive configured speed, else 1. Example: no resume and
        // ReplaySpeed 0 gives 1; ReplaySpeed 4 gives 4.
        double speed = resume?.Speed ?? (_config.ReplaySpeed > 0 ? _config.ReplaySpeed : 1);
        // Not awaited: the method returns once playback is launched, not when it ends.
        _ = Task.Run(() => RunReplayAsync(engine, replay, load, speed, ct));
    }

    /// <summary>
    /// Does nothing without a replay. SendStatus pushes the new state to the interface.
    /// </summary>
    public void SetReplayPaused(bool paused)
    {
        if (_replay is not { } replay)
        {
            return;
        }
        replay.Paused = paused;
        SendStatus();
    }

    /// <summary>
    /// The speed goes to the replay engine unchanged; no range is enforced here.
    /// </summary>
    public void SetReplaySpeed(double speed)
    {
        if (_replay is not { } replay)
        {
            return;
        }
        replay.Speed = speed;
        SendStatus();
    }

    /// <summary>
    /// Avance ou recule la lecture. En avant, la lecture saute jusqu'à l'instant visé ; en arrière, le replay
    /// est rouvert depuis le début et repris à cet instant.
    /// </summary>
    public void SeekReplay(TimeSpan delta) => Guard(async () =>
    {
        // A zero delta, an unknown position or a missing loader leaves the replay as it is.
        if (!Replaying || _replay is not { } replay || replay.Position is not { } position
            || _replayLoad is not { } load || delta == TimeSpan.Zero)
        {
            return;
        }
        // A seek while the replay is still loading is ignored.
        if (_replayState is not ("Replaying" or "Finished"))
        {
            return;
        }

        // Example: position 10:00:00 and delta −30 s give a target of 09:59:30.
        DateTimeOffset target = position + delta;
        if (delta > TimeSpan.Zero)
        {
            // Forward skipping works only while playing; a finished replay has nothing left to
            // skip into.
            if (_replayState == "Replaying")
            {
                replay.SkipUntil = target;
            }
            return;
        }

        // Reuses the stored loader, so StartReplayAsync treats this as a seek and keeps the
        // session id; Replaying is still true, so the noted connection is kept.
        await StartReplayAsync(_replayFile, load, (target, replay.Speed, replay.Paused));
    });

    /// <summary>
    /// Ferme le replay, publie son rapport et rétablit la connexion d'avant ; sans connexion d'avant, retour à l'accueil.
    /// </summary>
    public void CloseReplay() => Guard(async () =>
    {
        if (!Replaying)
        {
            return;
        }

        // Taken before StopAsync clears the replay state it may depend on.
        ReplayReport? report = PendingReplayReport();
        var back = _beforeReplay;
        // Cleared before reconnecting, so a later replay notes the connection afresh.
        _beforeReplay = null;
        _log.Log("info", "replay : fermeture, " + (back is null
            ? "retour à l'accueil sans connexion (aucun marché, aucun historique tant qu'une connexion n'est pas choisie)"
            : back.Value.Item1 ? "retour au compte démo" : "connexion Welteno d'avant le replay rétablie"));
        _replayProducts = null;
        await StopAsync();
        // Without the synthetic flag, weekend trades are dropped again unless the configuration
        // keeps them.
        ResetEngine();
        SendAllSnapshots();
        if (report is not null)
        {
            // Raised after the fresh snapshots are sent, once the replay data is gone from the
            // engine.
            ReplayReportReady?.Invoke(report);
        }

        // Nothing was connected before the replay, so the home screen is shown.
        if (back is not { } previous)
        {
            ShowHome();
            return;
        }

        var (demo, gateway, credentials) = previous;
        try
        {
            if (demo)
            {
                await StartDemoAccountAsync();
                return;
            }
            // The gateway and credentials are the ones noted when the first replay opened.
            await ConnectLiveAsync(gateway, credentials);
        }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            // A failed reconnect is logged and leaves the home screen visible, then is rethrown to
            // Guard.
            _log.Log("warn", $"replay : la connexion d'avant n'a pas pu être rétablie ({ex.GetType().Name} : {ex.Message})");
            ShowHome();
            throw;
        }
    });

    private void ResetEngine(bool synthetic = false)
    {
        // Weekend trades are kept for synthetic demo data or when the configuration asks for it.
        // Example: label "demo-…" makes synthetic true, so DropWeekendTrades is false.
        _engine = new MarketEngine(InstrumentSpec.Defaults) { DropWeekendTrades = !synthetic && !_config.KeepWeekendTrades };
        // Each engine callback only writes a line to the log.
        _engine.SlowHoldGc = (who, ms, gc) => _log.Log("warn", $"moteur : verrou gardé {ms} ms par {who}, dont {gc} ms de pause du ramasse-miettes (l'interface et le flux attendaient)");
        _engine.SeriesBuilt = (symbol, timeframe, trades, ms) => _log.Log("info", $"bougies {symbol} en {timeframe} s : construites hors du verrou, {trades} trades relus en {ms} ms");
        _engine.SeriesFailed = (symbol, ex) => _log.Log("error", "bougies " + symbol + " : construction hors du verrou en échec, refaite sous le verrou : " + ex.Message);
        _engine.SlowWait = (who, ms) => _log.Log("warn", $"moteur : verrou attendu {ms} ms par {who}");
        _engine.Rebased = (symbol, ms, trades) => _log.Log("info", $"moteur : statistiques Welteno de {symbol} appliquées hors du verrou en {ms} ms ({trades} trades)");
        _engine.RebaseFailed = (symbol, ex) => _log.Log("error", $"moteur : statistiques Welteno de {symbol} non appliquées : {ex.GetType().Name} : {ex.Message}");
        // State tied to the old engine is cleared with it, so no revision, archive or store entry
        // outlives it.
        _revisions.Clear();
        ResetArchive();
        Store.Reset();
        RepublishCash();
    }

    /// <summary>
    /// A series stays pending only if it was not built before, came back with no candles and has a
    /// contract; any other result takes it off the pending set. Example: a first request for a
    /// known contract with empty candles is added.
    /// </summary>
    private void ApplySnapshot(string product, int timeframe) { bool wasBuilt = _engine.HasSeries(product, timeframe); UiSnapshot snapshot = _engine.BuildSnapshot(product, timeframe, MaxRebuiltBookMs); Store.Apply(snapshot); if (wasBuilt || snapshot.Candles.Length > 0 || snapshot.Contract is null) { _seriesPending.Remove((product, timeframe)); } else { _seriesPending.Add((product, timeframe)); } }

    /// <summary>
    /// Arrête tout ce qui tourne (flux, enregistrement, collecteur).
    /// </summary>
    public async Task StopAsync()
    {
        // Feed watch, recording, live trading and the history collector stop before the replay and
        // the connection are torn down.
        StopFeedWatch();
        SetRecording(false);
        await Trading.StopLiveTradingAsync();
        await History.StopAsync();
        // Cancelling ends the background replay loop; the fields are cleared so later checks see
        // no replay.
        _replayCts?.Cancel();
        _replayCts = null;
        _replay = null;
        _replayLoad = null;
        _mbo?.Dispose();
        _mbo = null;
        _mboPartialSaid.Clear();
        _depthRebuiltSaid.Clear();
        _levelOneSaid.Clear();
        _levelOneSeen.Clear();

        // The field is cleared before disposal is awaited, so no other code picks up a connection
        // that is closing.
        IMarketConnection? client = _client;
        _client = null;
        _marketData = null;
        if (client is not null)
        {
            try
            {
                await client.DisposeAsync();
            }
            catch (Exception ex)
            {
                // A failed dispose is only logged, so the rest of the stop still runs.
                _log.Log("warn", "arrêt : " + ex.Message);
            }
        }

        _engine.MarkAllStale(Lang.T("déconnecté"));
        // Read before _mode becomes "idle", which would hide that a replay just ended.
        bool wasReplay = _mode == "replay";
        _mode = "idle";
        // Leaving a replay restarts the demo account unless the app is shutting down; real
        // accounts reopen only when no new replay is about to open.
        if (wasReplay && !_shuttingDown)
        {
            await Trading.RestartDemoAccountAsync();
            if (!_replayChanging)
            {
                Trading.ReopenRealAccounts();
            }
        }
        SendStatus();
    }

    // --- Qualité du carnet en direct ---

    /// <summary>
    /// Dit au journal ce que le flux d'un symbole a reçu depuis l'abonnement ; sans carnet par prix alors que
    /// les trades arrivent, réabonne une fois, puis avertit l'utilisateur.
    /// </summary>
    private void ReportFeed(FeedTally tally, IMarketFeed md, ContractInfo contract, bool retried = false)
    {
        // Un reconnect a remplacé la connexion entre-temps : le flux est mort.
        if (_shuttingDown || !ReferenceEquals(md, _marketData) || md.Contracts.All(c => c.Symbol != contract.Symbol))
        {
            return;
        }

        // Counts cover what this symbol received since the (re)subscription, because the tally is
        // reset before a retry.
        FeedTally.Counts counts = tally.Of(contract.Symbol);
        bool open = SessionCalendar.IsGlobexOpen(MarketClock());
        // "Silent" means live, Globex open, trades flowing, yet no price-book snapshot; only this
        // case leads to a retry or a notice.
        bool silent = _mode == "live" && open && counts.Trades > 0 && counts.BookSnapshots == 0;
        string detail = silent
            ? counts.BookUpdates > 0
                ? " ; carnet par prix sans image de départ : ses mises à jour sont écartées, le DOM reste vide"
                : " ; aucun carnet par prix reçu"
            : open ? "" : " (CME fermé)";
        // The order-by-order rebuild note takes precedence over the top-of-book note; at most one
        // of the two is appended.
        if (_mbo?.IsRebuilt(contract.Symbol) == true)
        {
            detail += " ; carnet par prix reconstitué depuis le carnet ordre par ordre";
        }
        else if (_mbo?.IsTopOfBook(contract.Symbol) == true)
        {
            detail += " ; Rang 1 seulement : l'image comptée est le haut du carnet, fait des meilleurs prix";
        }

        (long OutOfSync, int Crossed) health = _engine.BookHealth(contract.Symbol);
        // Updates dropped for being out of sync and crossed levels are reported but left
        // untouched.
        if (health.OutOfSync > 0 || health.Crossed > 0)
        {
            detail += $" ; carnet : {health.OutOfSync} mise(s) à jour écartée(s) hors synchronisation,"
                + $" {health.Crossed} niveau(x) d'achat au-dessus de la meilleure vente (laissés tels quels)";
        }

        _log.Log(silent ? "warn" : "info",
            $"flux {contract.Symbol}, {FeedTallyDelay.TotalSeconds:0} s après {(retried ? "le réabonnement" : "l'abonnement")} : {tally.Describe(contract.Symbol)}{detail}");
        if (!silent)
        {
            return;
        }

        // When the server refused the book, order-by-order data is active and the workspace wants
        // no depth for the product, nothing is retried.
        if (_mbo is not null && counts.NoBook > 0 && !FlowRules.WantsDepth(_workspace, contract.Product))
        {
            _log.Log("info", $"{contract.Symbol} : carnet par prix refusé par le serveur, non reconstitué (aucun DOM ni heatmap sur {contract.Product})");
        }
        else if (!retried)
        {
            // The tally is cleared so the second report counts only what arrived after
            // resubscribing; the retried flag caps this at one retry.
            tally.Reset(contract.Symbol);
            _log.Log("warn", $"{contract.Symbol} : carnet par prix jamais reçu, réabonnement");
            _ = Task.Run(async () =>
            {
                try
                {
                    await md.ResubscribeAsync(contract.Symbol, CancellationToken.None);
                }
                catch (Exception ex)
                {
                    _log.Log("warn", "réabonnement " + contract.Symbol + " : " + ex.Message);
                }
                await Task.Delay(FeedTallyDelay);
                ReportFeed(tally, md, contract, retried: true);
            });
        }
        else
        {
            // _depthMissingSaid.Add returns false for a product already warned about, so the
            // notice appears once per product.
            Ui(() =>
            {
                if (_depthMissingSaid.Add(contract.Product))
                {
                    NoticeRaised?.Invoke(Lang.T($"{contract.Product} : Welteno envoie les trades mais pas le carnet, même après un nouvel abonnement : les colonnes Bid et Ask du DOM et la heatmap restent vides. Le plus souvent, le compte n'a pas la profondeur de marché (Rang 2). S'il l'a, ferme tout autre logiciel connecté avec le même identifiant (R|Trader Pro), relance, et envoie le journal."));
                }
            });
        }
    }

    /// <summary>Réabonne un symbole au carnet figé, au plus une fois toutes les cinq secondes.</summary>
    private void OnBookStale(string symbol, string reason) => OnBookStale(symbol, reason, TimeSpan.FromSeconds(5));

    /// <summary>Réabonne, au plus une fois par <paramref name="atMostEvery"/>, sans attendre la réponse.</summary>
    private void OnBookStale(string symbol, string reason, TimeSpan atMostEvery)
    {
        // Read once, so the checks below and the background resubscription use the same
        // connection.
        IMarketFeed? md = _marketData;
        ContractInfo? info = md?.Contracts.FirstOrDefault(c => c.Symbol == symbol);
        // Ends early with no connection, a symbol not among its contracts, or a product no longer
        // wanted.
        if (md is null || info is null || !WantedProducts().Contains(info.Product))
        {
            return;
        }

        DateTime now = DateTime.UtcNow;
        // Example: last resubscription 10:00:02, now 10:00:05, limit 5 s: 3 s is below the limit,
        // so nothing is sent.
        if (_lastResubscribe.TryGetValue(symbol, out DateTime last) && now - last < atMostEvery)
        {
            return;
        }
        // Stamped before sending, so a resubscription that fails still counts toward the limit.
        _lastResubscribe[symbol] = now;

        _log.Log("warn", symbol + " stale (" + reason + ") : réabonnement");
        // Not awaited; a failure is only logged.
        _ = Task.Run(async () =>
        {
            try
            {
                await md.ResubscribeAsync(symbol, CancellationToken.None);
            }
            catch (Exception ex)
            {
                _log.Log("warn", "réabonnement " + symbol + " : " + ex.Message);
            }
        });
    }

    /// <inheritdoc />
    public bool DrawingToolbarShown
    {
        // Cached after the first read; any stored value except "0", an unset key included, shows
        // the toolbar.
        get => _drawingToolbar ??= _store.Get(DrawingToolbarKey) != "0";
        set
        {
            // An unchanged value writes nothing to the store.
            if (value == DrawingToolbarShown)
            {
                return;
            }
            _drawingToolbar = value;
            _store.Set(DrawingToolbarKey, value ? "1" : "0");
        }
    }

    /// <inheritdoc />
    public int FoldButtonsPlace
    {
        // Clamped to 0–2 and 0 when unreadable. Example: a stored "7" gives 2.
        get => _foldButtons ??= int.TryParse(_store.Get(FoldButtonsKey), out int value) ? Math.Clamp(value, 0, 2) : 0;
        set
        {
            int place = Math.Clamp(value, 0, 2);
            if (place == FoldButtonsPlace)
            {
                return;
            }
            _foldButtons = place;
            _store.Set(FoldButtonsKey, place.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }

    /// <inheritdoc />
    public int RefreshMs
    {
        // Not cached; without a stored value the configured push interval is used, clamped to the
        // same range.
        get => int.TryParse(_store.Get(RefreshKey), out int value)
            ? Math.Clamp(value, MinRefreshMs, MaxRefreshMs)
            : Math.Clamp(_config.PushIntervalMs, MinRefreshMs, MaxRefreshMs);
        set
        {
            int chosen = Math.Clamp(value, MinRefreshMs, MaxRefreshMs);
            if (chosen == RefreshMs)
            {
                return;
            }
            _store.Set(RefreshKey, chosen.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // The old timer is disposed and a new one starts, so Tick runs at the chosen interval.
            _timer.Dispose();
            _timer = _ui.StartTimer(TimeSpan.FromMilliseconds(chosen), Tick);
            _log.Log("info", $"rafraîchissement du carnet et des graphiques : {chosen} ms");
        }
    }

    /// <inheritdoc />
    public LogUploader? LogUpload { get; set; }

    /// <inheritdoc />
    public string Language
    {
        // Both directions pass through Lang.Known, so reads and writes use the same language
        // value.
        get => Lang.Known(_store.Get(LanguageKey));
        set => _store.Set(LanguageKey, Lang.Known(value));
    }

    /// <inheritdoc />
    public string ThemeChoice
    {
        // An empty or unset value gives "dark".
        get => _store.Get(ThemeKey) is { Length: > 0 } value ? value : "dark";
        set
        {
            if (value == ThemeChoice)
            {
                return;
            }
            _store.Set(ThemeKey, value);
            ThemeChanged?.Invoke(value);
        }
    }

    /// <inheritdoc />
    public Appearance Appearance
    {
        get => Themes.FromJson(_store.Get(AppearanceKey));
        set
        {
            // Normalized before comparing, so a value equal to the stored one after normalization
            // neither writes nor raises AppearanceChanged.
            Appearance normalized = Themes.Normalize(value);
            if (normalized == Appearance)
            {
                return;
            }
            _store.Set(AppearanceKey, Themes.ToJson(normalized));
            AppearanceChanged?.Invoke(normalized);
        }
    }

    public event Action<Appearance>? AppearanceChanged;

    /// <inheritdoc />
    public void Notify(string text) => RecordingNotice(text);

    /// <inheritdoc />
    public string ScreenFolder => _store.Get(ScreenFolderKey) is { Length: > 0 } chosen
        ? chosen
        : AppConfig.VideosDirectory;

    /// <inheritdoc />
    public void SaveScreenFolder(string folder)
    {
        // The folder is checked before saving; null is stored as an empty string, which makes
        // ScreenFolder fall back to the videos directory.
        CheckFolder(folder);
        _store.Set(ScreenFolderKey, folder ?? "");
    }

    /// <inheritdoc />
    public string HistoryDatabase => _store.Get(CacheFolderKey) is { Length: > 0 } folder
        ? Path.Combine(folder, Path.GetFileName(_config.HistoryDatabase))
        : _config.HistoryDatabase;

    /// <inheritdoc />
    public string CacheFolder => Path.GetDirectoryName(Path.GetFullPath(HistoryDatabase))!;

    // --- Pages de l'interface : les réponses de l'utilisateur, gardées et redonnées ---

    /// <inheritdoc />
    public bool IsSectionOpen(string section, bool openByDefault = true) =>
        _store.Get(FoldKey + section) switch
        {
            "1" => true,
            "0" => false,
            _ => openByDefault,
        };

    /// <inheritdoc />
    public void SetSectionOpen(string section, bool open) => _store.Set(FoldKey + section, open ? "1" : "0");

    /// <inheritdoc />
    public string? UiValue(string key) =>
        _store.Get("ui.value." + key) is { Length: > 0 } value ? value : null;

    /// <inheritdoc />
    public void SetUiValue(string key, string? value) => _store.Set("ui.value." + key, value ?? "");

    /// <inheritdoc />
    public IReadOnlyList<(string What, string Path, long? Bytes)> DatabaseSizes()
    {
        // Après un changement de dossier, le fichier n'existe encore qu'à l'ancien emplacement tant que
        // le transfert n'a pas eu lieu.
        string cache = !File.Exists(HistoryDatabase) && _store.Get(CacheMoveKey) is { Length: > 0 } previous
            ? previous
            : HistoryDatabase;
        // Four entries are listed: the tick cache, the archive beside it, the copied trades folder
        // and the settings store, each measured by SizeOnDisk.
        return new (string What, string Path)[]
        {
            (Lang.T("Cache de ticks"), cache),
            (Lang.T("Séances anciennes"), Path.Combine(CacheFolder, "chart-archive.db")),
            (Lang.T("Trades des séances remontées"), TickSourceCatalog.TickCopiesFolder),
            (Lang.T("Réglages et journal"), _store.Path),
        }.Select(entry => (entry.What, entry.Path, SizeOnDisk(entry.Path))).ToList();
    }

    /// <summary>Le poids d'un dossier, ou d'un fichier de base <b>et</b> de ses compagnons sqlite
    /// (-wal, -shm). <c>null</c> absent ou illisible.</summary>
    private static long? SizeOnDisk(string path)
    {
        // A directory sums every file below it; a file adds its -wal and -shm companions when
        // present. Example: 10 MB base and 2 MB wal without shm give 12 MB.
        try
        {
            return Directory.Exists(path)
                ? new DirectoryInfo(path).EnumerateFiles("*", SearchOption.AllDirectories).Sum(f => f.Length)
                : File.Exists(path)
                ? new[] { path, path + "-wal", path + "-shm" }.Where(File.Exists).Sum(p => new FileInfo(p).Length)
                : null;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // An unreadable path gives null instead of an error.
            return null;
        }
    }

    /// <inheritdoc />
    public void SaveCacheFolder(string folder)
    {
        // The database path is read before the new folder is saved, so the old location can be
        // remembered.
        CheckFolder(folder);
        string previous = HistoryDatabase;
        _store.Set(CacheFolderKey, folder ?? "");
        // Only the first pending move is kept, compared without case. Example: moving from A to B,
        // then to C before the transfer, still leaves A as the source.
        if (!string.Equals(Path.GetFullPath(previous), Path.GetFullPath(HistoryDatabase),
            StringComparison.OrdinalIgnoreCase)
            && _store.Get(CacheMoveKey) is not { Length: > 0 })
        {
            _store.Set(CacheMoveKey, previous);
        }
    }

    /// <inheritdoc />
    public void ShowNotice(string text) => NoticeRaised?.Invoke(text);

    /// <summary>Une ligne au journal seul. Un avis à l'utilisateur est <see cref="RoutineNotice"/> ou <see cref="RecordingNotice"/>.</summary>
    public void LogInfo(string text) => _log.Log("info", text);

    /// <summary>Information du journal, puis l'avis à l'interface.</summary>
    private void RoutineNotice(string text) { _log.Log("info", text); NoticeRaised?.Invoke(text); }

    /// <summary>Avertissement du journal, puis l'avis à l'interface.</summary>
    private void RecordingNotice(string text) { _log.Log("warn", text); NoticeRaised?.Invoke(text); }

    /// <summary>
    /// Journalise le raccord du VWAP de séance entre la valeur de Welteno et les trades connus, une fois par
    /// bilan changé.
    /// </summary>
    private void LogVwapJoin(string product)
    {
        // Nothing is logged while the engine reports no VWAP join for the product.
        if (_engine.VwapJoinOf(product) is not { } found)
        {
            return;
        }

        var (symbol, vwap) = found;
        System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;

        // Microseconds are divided by 1000 into milliseconds, then shown in local time; a missing
        // value shows "—".
        string Time(long? micros) => micros is { } t
            ? DateTimeOffset.FromUnixTimeMilliseconds(t / 1000).ToLocalTime().ToString("dd/MM HH:mm:ss", inv)
            : "—";

        // The line is logged again only when the session, instant, known volume or known trade
        // count changes for the symbol.
        string key = $"{vwap.Session}|{vwap.AtMicros}|{vwap.KnownVolume}|{vwap.KnownTrades}";
        if (_vwapJoinsLogged.GetValueOrDefault(symbol) == key)
        {
            return;
        }
        _vwapJoinsLogged[symbol] = key;

        // The gap is known minus Welteno, always signed. Example: 5012.50 − 5012.25 gives "+0.25
        // pt".
        string gap = vwap.KnownVwap is { } known
            ? (known - vwap.WeltenoVwap).ToString("+0.00;-0.00;0.00", inv) + " pt"
            : "—";
        // A zero Welteno volume would divide by zero, so "—" is shown. Example: 1200 of 4800
        // contracts gives "25.0 %".
        string covered = vwap.WeltenoVolume <= 0
            ? "—"
            : (100d * vwap.KnownVolume / vwap.WeltenoVolume).ToString("0.0", inv) + " %";

        // Welteno's figures, the known trades and the gap and coverage computed above go on one
        // log line.
        _log.Log("info",
            $"VWAP {symbol} raccord séance {vwap.Session:yyyy-MM-dd} à {Time(vwap.AtMicros)} : Welteno {vwap.WeltenoVwap.ToString("0.00", inv)} sur {vwap.WeltenoVolume} contrats ; "
            + $"trades connus {vwap.KnownVwap?.ToString("0.00", inv) ?? "—"} sur {vwap.KnownVolume} contrats ({vwap.KnownTrades} trades, {Time(vwap.FirstKnownMicros)} → {Time(vwap.LastKnownMicros)}) ; "
            + $"écart {gap}, volume couvert {covered}");
    }
}
