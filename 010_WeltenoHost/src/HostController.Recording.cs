using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Recorder;
using Welteno.Recorder.Storage;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using System.Text.Json;

namespace Welteno.Host;

public sealed partial class HostController : IArchiveHost, ICashGexHost, IAsyncDisposable, IEconHost, IFlowHost, IHistoryHost, ITradingHost
{
    /// <summary>Quand la connexion courante n'est pas celle d'origine, surveille en tâche de fond
    /// le retour vers celle-ci. Relancer la surveillance annule la précédente.</summary>
    private void StartFeedReturnWatch()
    {
        _feedReturn?.Cancel();
        _feedReturn = null;
        // No watch is needed when there is no current feed, no home feed, or the current feed
        // already uses the home login key.
        if (_feed is not { } feed || _feedHome is not { } home
            || home.Credentials.LoginKey() == feed.Credentials.LoginKey()) return;
        // The source is stored before the task starts so that a later restart can cancel it
        // through the field.
        var watch = _feedReturn = new CancellationTokenSource();
        var client = _client!;
        Guard(async () =>
        {
            try { await WatchFeedReturnAsync(home, client, watch.Token); }
            catch (OperationCanceledException) { }
            finally { if (ReferenceEquals(_feedReturn, watch)) _feedReturn = null; }
        });
    }

    /// <summary>Le réglage vu par l'utilisateur : à défaut d'un choix, les enregistrements vont
    /// dans le dossier par défaut.</summary>
    public RecordingSettings Recording
    {
        get
        {
            var folder = _store.Get(RecordingFolderKey);
            return new RecordingSettings(
                Folder: !string.IsNullOrEmpty(folder) ? folder! : _config.RecordingFolder ?? AppConfig.RecordingsDirectory,
                Auto: _store.Get(RecordingAutoKey) != "0");
        }
    }

    /// <summary>Refuse un dossier de l'enregistrement qu'on s'apprêterait à ne pas trouver.</summary>
    public static void CheckFolder(string folder)
    {
        // An empty folder is accepted, meaning the default folder will be used.
        if (string.IsNullOrEmpty(folder)) return;
        if (!Path.IsPathFullyQualified(folder))
            throw new ArgumentException(Lang.T($"Indiquez un chemin complet plutôt que « {folder} », par exemple F:\\Enregistrements."));
        // Creating the folder here makes an unusable path fail when it is entered rather than when
        // recording starts.
        try { Directory.CreateDirectory(folder); }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
        {
            throw new ArgumentException(Lang.T($"Dossier inutilisable : {e.Message}"));
        }
    }

    /// <summary>Remonte au fil de l'interface un message d'enregistrement venu d'une tâche de fond.</summary>
    private void RecordingNoticeFromTask(string text) => Ui(() => RecordingNotice(text));

    public void SaveRecording(string folder, bool auto)
    {
        CheckFolder(folder);
        // A null folder is stored as "", which the Recording getter treats as the default folder.
        _store.Set(RecordingFolderKey, folder ?? "");
        _store.Set(RecordingAutoKey, auto ? "1" : "0");
    }

    /// <summary>Octets libres sur le disque du dossier, ou <c>null</c> si le chiffre ne se lit pas
    /// (disque réseau absent, chemin vide ou exotique) — auquel cas l'enregistrement ne s'arrête pas
    /// pour autant : on ne sait simplement pas s'il tient.</summary>
    public static long? FreeSpace(string folder)
    {
        // GetFullPath resolves a relative path so DriveInfo receives a rooted path.
        try { return new DriveInfo(Path.GetFullPath(folder)).AvailableFreeSpace; }
        catch (Exception e) when (e is IOException or ArgumentException or UnauthorizedAccessException) { return null; }
    }

    /// <summary>Le motif d'arrêt tout prêt — <c>null</c> s'il n'y a rien à dire. Public pour que
    /// l'affichage le sache aussi hors enregistrement (avant d'en démarrer un, par exemple).</summary>
    public string? DiskProblem(string folder) => RecordingProblem(folder);

    private string? RecordingProblem(string folder)
    {
        // When free space cannot be read (null), recording is not stopped. Example: 2_147_483_648
        // free bytes is shown as 2.0 Go, dividing by 1 << 30.
        if (FreeSpace(folder) is { } free && free < _config.RecordingMinFreeBytes)
            return Lang.T($"Enregistrement arrêté : il ne reste que {free / (double)(1 << 30):0.0} Go libres sur le disque de {folder}. Aucun fichier n'a été supprimé.");
        return null;
    }

    private void SetRecording(bool on)
    {
        // Starting requires a connected client and no writer already open, so a repeated "on"
        // never opens a second file.
        if (on && _recorder is null && _client is not null)
        {
            var folder = Recording.Folder;
            if (RecordingProblem(folder) is { } problem)
            {
                RecordingNotice(problem);
                return;
            }
            try
            {
                Directory.CreateDirectory(folder);
                // The file name combines the mode with the local start time to the second, for
                // example demo-20240105-093000.sxrec.
                _recorder = new RecordingWriter(Path.Combine(folder, $"{_mode}-{DateTime.Now:yyyyMMdd-HHmmss}.sxrec"));
                _log.Log("info", "enregistrement : " + _recorder.Path);
                // Relancer les abonnements : sans eux, le snapshot d'intro manquerait au fichier,
                // et la lecture d'un enregistrement en direct n'aurait que les quotes postérieurs.
                var md = _marketData;
                if (md is not null)
                    foreach (var contract in md.Contracts)
                        _ = Task.Run(async () => { try { await md.ResubscribeAsync(contract.Symbol); } catch { } });
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException or ArgumentException or NotSupportedException)
            {
                RecordingNotice(Lang.T($"Enregistrement impossible dans {folder} : {e.Message}"));
            }
        }
        else if (!on && _recorder is { } writer)
        {
            // The field is cleared before Dispose so that WatchRecording and other callers stop
            // seeing a writer that is being closed.
            _recorder = null;
            writer.Dispose();
            _log.Log("info", $"enregistrement terminé ({writer.FramesWritten} trames)");
            // FramesWritten is read after Dispose, so the count includes whatever the final flush
            // wrote.
            if (writer.FramesWritten == 0)
            {
                // Rien reçu pendant la séance : le fichier ne vaut rien, et laissé sur place il
                // pollue la liste des enregistrements avec une ligne vide.
                try { File.Delete(writer.Path); }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException)
                { _log.Log("warn", "enregistrement vide : " + e.Message); }
            }
        }
        // The status is sent on every call, including a refused start, so the display reflects the
        // real state.
        SendStatus();
    }

    /// <summary>Sans ce contrôle périodique, on ne saurait pas que l'écriture s'est arrêtée (erreur
    /// de disque) ou que le disque se remplit.</summary>
    private void WatchRecording(DateTime now)
    {
        if (_recorder is not { } writer) return;
        writer.Flush();
        // A recorded write failure takes priority over disk space as the stop reason.
        string? reason = writer.Failure is { } failure
            ? Lang.T($"Enregistrement arrêté : {failure.Message}")
            : null;
        // Free space is checked at most once every 30 seconds, while the write failure is checked
        // on every call; a failure skips the disk check altogether.
        if (reason is null && now - _lastDiskCheck >= TimeSpan.FromSeconds(30))
        {
            _lastDiskCheck = now;
            // The folder is taken from the writer's own path, not from the current setting,
            // because the setting may have changed since the file was opened.
            reason = RecordingProblem(Path.GetDirectoryName(writer.Path)!);
        }
        if (reason is null) return;
        RecordingNotice(reason);
        SetRecording(false);
    }

    public event Action<ReplayReport?>? ReplayReportReady;

    public ReplayHistory ReplaySessions
        => _replaySessions ??= new ReplayHistory(_store, _log);

    /// <summary>Le rapport de la séance rejouée, tiré de l'état du moteur à l'instant de lecture.</summary>
    public ReplayReport? BuildReplayReport()
    {
        // Without an active replay there is no file or engine state to report, so the result is
        // null.
        if (!Replaying) return null;
        var engine = _engine;
        var trades = Trading.DemoFills();
        return ReplayReport.Build(
            _replayFile!, trades,
            symbol => SpecOfSymbol(symbol).PointValue,
            symbol => engine.CandlesNow(SpecOfSymbol(symbol).Product, 60),
            // Les bornes de prix viennent du profil calculé par le moteur pendant la lecture,
            // sans refaire le calcul.
            (symbol, from, to) =>
            {
                var profile = engine.ProfileBetween(SpecOfSymbol(symbol).Product,
                    from.ToUnixTimeMilliseconds() / 1000d, to.ToUnixTimeMilliseconds() / 1000d);
                // An empty profile over the interval gives no price bounds, so null is returned
                // instead of calling Min on an empty sequence.
                if (profile.Levels.Length == 0) return null;
                return (profile.Levels.Min(l => l.P), profile.Levels.Max(l => l.P));
            },
            null, _replay?.Position);
    }

    /// <summary>Construit le rapport du replay et le remet à l'affichage, sauvegardé au passage
    /// quand ses exécutions ne l'ont pas encore été.</summary>
    public void ShowReplayReport()
    {
        var report = PendingReplayReport() ?? BuildReplayReport();
        if (report is null) return;
        ReplayReportReady?.Invoke(report);
    }

    /// <summary>Le rapport de cette session, sauvegardé au passage dès qu'il y a un verdict
    /// à donner — sans toucher au disque tant que les exécutions ne bougent pas.</summary>
    private ReplayReport? PendingReplayReport()
    {
        var fills = Trading.DemoFills().Count;
        // Nothing is built or saved while there are no fills or while the count equals the one
        // already reported, so disk writes happen only when executions change.
        if (fills == 0 || fills == _replayReportFills) return null;
        var report = BuildReplayReport();
        if (report is null) return null;
        _replayReportFills = fills;
        ReplaySessions.Save(_replaySessionId, report, DateTimeOffset.UtcNow);
        return report;
    }

    /// <summary>
    /// Only products with DxFeed data are replayed, in case-insensitive order; if none qualify, the
    /// list falls back to NQ.
    /// </summary>
    private List<string> ReplayProducts()
        => WantedProducts().Where(Instruments.HasDxFeed).OrderBy(p => p, StringComparer.OrdinalIgnoreCase).ToList() is { Count: > 0 } products
            ? products : ["NQ"];

    private async Task<(ITickSource Source, string Symbol)?> ReplaySourceAsync(string product, CancellationToken ct)
    {
        // The source found first is returned with the product itself as the symbol; the full-size
        // contract is tried only after that fails.
        if (await FallbackSourceAsync(product, ct) is { } source) return (source, product);
        // À défaut de la source mini, on rejoue la même séance sur le contrat complet :
        // le prix est identique, seule la taille du contrat change.
        if (InstrumentSpec.FullSizeOf(product) is not { } full) return null;
        if (await FallbackSourceAsync(full, ct) is not { } backup) return null;
        return (backup, full);
    }

    /// <summary>Les séances pour lesquelles au moins un actif du replay a des données.</summary>
    public async Task<IReadOnlyList<DateOnly>> ReplayDaysAsync(CancellationToken ct = default)
    {
        var days = new SortedSet<DateOnly>();
        foreach (var product in ReplayProducts())
            if (await ReplaySourceAsync(product, ct) is (var source, var symbol))
                try { days.UnionWith(await source.DaysAsync(symbol, ct)); }
                finally { (source as IDisposable)?.Dispose(); }
        // SortedSet enumerates ascending, so reversing puts the most recent session first; a
        // session served by several products appears once because the set drops duplicates.
        return days.Reverse().ToList();
    }

    /// <summary>Rejoue une séance du passé, éventuellement à partir d'une heure donnée.</summary>
    public void OpenReplayDay(DateOnly day, TimeSpan? startAt = null)
        => Guard(() => StartReplayDayAsync(day, startAt));

    /// <summary>L'intitulé d'une séance rejouée : le jour, l'heure de départ s'il y en a une,
    /// et la source des données.</summary>
    public static string ReplayDayLabel(DateOnly day, TimeSpan? startAt)
        => (startAt is { } t
            ? Lang.T($"Séance du {day:dd/MM/yyyy} à partir de {t:hh\\:mm}")
            : Lang.T($"Séance du {day:dd/MM/yyyy}")) + " · " + Lang.T("DxFeed, meilleur Bid / Ask");

    private void WarnReplayProducts()
    {
        // Each missing product is reported once per replay, because the Add call on
        // _replayMissingSaid filters out repeats.
        if (!Replaying || _replayProducts is not { } loaded) return;
        foreach (var product in WantedProducts().Where(Instruments.HasDxFeed).Where(p => !loaded.Contains(p)))
            if (_replayMissingSaid.Add(product))
                Notify(Lang.T($"Replay : {product} ne fait pas partie de la séance rejouée ({string.Join(", ", loaded.Order(StringComparer.Ordinal))}). Quitte le replay et rouvre-le avec {product} à l'écran pour le rejouer."));
    }

    /// <summary>
    /// Lit les ticks d'une journée, avec les quotes quand la source sait les fournir.
    /// </summary>
    public static Task<List<LocalTick>> ReadWithQuotesAsync(ITickSource source, string product, DateOnly day, CancellationToken ct = default)
        => source switch
        {
            CachedTickSource cached => cached.ReadDayWithQuotesAsync(product, day, ct),
            CompletedTickSource complement => complement.Serving(product, day) is (var served, var servedSymbol)
                ? ReadWithQuotesAsync(served, servedSymbol, day, ct)
                : Task.FromResult(new List<LocalTick>()),
            _ => source.ReadDayAsync(product, day, ct),
        };

    private async Task<List<ReplayedProduct>> ReadReplayDayAsync(List<string> products, DateOnly day, TimeSpan memory, CancellationToken ct)
    {
        // Le symbole du contrat en cours de chaque actif, tel que le serveur simulé le nomme.
        var symbols = DemoServer().FrontMonths;
        var loaded = new List<ReplayedProduct>();
        // Products with no spec or no front-month symbol on the simulated server are skipped
        // without a log entry.
        foreach (var product in products)
            if (Instruments.Find(product) is { } spec && symbols.TryGetValue(product, out var symbol))
                if (await ReplaySourceAsync(product, ct) is not { } found) _log.Log("warn", "replay : aucune source DxFeed pour " + product + ", actif non rejoué");
                else
                    try
                    {
                        var days = await found.Source.DaysAsync(found.Symbol, ct);
                        // A session that is missing still adds the product, with its prior days
                        // but an empty tick list for the day itself.
                        if (!days.Contains(day)) _log.Log("warn", $"replay : la séance du {day:yyyy-MM-dd} n'est pas servie pour {product} ({days.Count} séance(s) connues), actif non rejoué");
                        // The first day of history is the replay day minus the memory span,
                        // truncated to a date. Example: a 3-day memory before 2024-03-10 gives
                        // 2024-03-07.
                        var first = DateOnly.FromDateTime(day.ToDateTime(TimeOnly.MinValue) - memory);
                        var before = new List<List<TradeEvent>>();
                        foreach (var prior in days.Where(d => d < day && d >= first))
                        {
                            var ticks = LocalTickFiles.DropStale((await found.Source.ReadDayAsync(found.Symbol, prior, ct))).Select(t => LocalTickHistory.ToTrade(symbol, t)).ToList();
                            // Days left empty after stale ticks are dropped are not added to the
                            // prior history.
                            if (ticks.Count > 0) before.Add(ticks);
                        }
                        var ticks2 = days.Contains(day)
                            ? LocalTickFiles.DropStale(await ReadWithQuotesAsync(found.Source, found.Symbol, day, ct)).ToList()
                            : new List<LocalTick>();
                        loaded.Add(new ReplayedProduct(new ContractInfo(product, symbol, spec.Exchange, spec.TickSize, spec.PointValue), before, ticks2));
                    }
                    finally { (found.Source as IDisposable)?.Dispose(); }
        return loaded;
    }

    internal TickSourceCatalog TickFeeds { get; }

    public static string? LocalSourceProblem(string folder, string? settingsProblem)
        => TickSourceCatalog.LocalSourceProblem(folder, settingsProblem);

    private Task<ITickSource?> FallbackSourceAsync(string product, CancellationToken ct)
        => TickFeeds.FallbackSourceAsync(product, ct);

    private Task<ITickSource?> OwnTickSourceAsync(string product, CancellationToken ct)
        => TickFeeds.OwnTickSourceAsync(product, ct);

    public bool? DxFeedReachable => TickFeeds.DxFeedReachable;
    public void CheckDxFeed(bool force = false) => TickFeeds.CheckDxFeed(force);
    public TickSourceSettings TickSources => TickFeeds.TickSources;

    public void SaveTickSources(string folder, string? remoteUrl, string? token)
    {
        TickFeeds.SaveTickSources(folder, remoteUrl, token);
        // Le flux GEX suit les sources d'historique : recharger depuis le serveur ressaisi, relire
        // le dossier choisi.
        StopGexFeed();
        // The GEX feed is stopped and reapplied so it follows the newly saved history sources.
        ApplyGexFeed();
        // Demo mode reconnects, while live mode resets the archive and history; any other mode
        // only rechecks DxFeed.
        if (_mode == "demo")
            ConnectDemo();
        else if (_mode == "live")
        {
            Archive.ResetArchive();
            History.SourcesChanged();
        }
        CheckDxFeed(force: true);
    }

    public Task<string> TestRemoteTicksAsync(string url, string token, string product, CancellationToken ct = default)
        => TickFeeds.TestRemoteTicksAsync(url, token, product, ct);

    // ---- Durées des bougies ---------------------------------------------

    internal TimeframeCatalog Timeframes { get; }

    public event Action? TimeframesChanged
    {
        add => Timeframes.Changed += value;
        remove => Timeframes.Changed -= value;
    }

    public IReadOnlyList<int> AllTimeframes => Timeframes.All;
    public IReadOnlyList<int> FavoriteTimeframes => Timeframes.Favorites;
    public bool IsCustomTimeframe(int timeframe) => Timeframes.IsCustom(timeframe);
    public bool AddTimeframe(int timeframe) => Timeframes.Add(timeframe);
    public void RemoveTimeframe(int timeframe) => Timeframes.Remove(timeframe);
    public void ToggleFavoriteTimeframe(int timeframe) => Timeframes.ToggleFavorite(timeframe);

    public TradingCoordinator Trading { get; }

    public event Action? TradingChanged
    {
        add => Trading.TradingChanged += value;
        remove => Trading.TradingChanged -= value;
    }

    /// <summary>
    /// Demande l'écran d'accueil à l'affichage.
    /// </summary>
    public event Action? HomeRequested;

    public void ShowHome() => HomeRequested?.Invoke();

    public void AddConnection() => Trading.AddConnection();
    public void RemoveConnection(string account) => Trading.RemoveConnection(account);
    public void DisconnectConnection(string account) => Trading.DisconnectConnection(account);
    public int IdleConnections => Trading.IdleConnections;
    public IReadOnlyList<(string Key, string Account)> IdleConnectionList() => Trading.IdleConnectionList();
    public void RemoveIdleConnection(string key) => Trading.RemoveIdleConnection(key);

    public BracketPlan? PendingBracketOf(string basket) => Trading.PendingBracketOf(basket);

    public ShortcutSettings Shortcuts
    {
        get => Trading.Shortcuts;
        set => Trading.Shortcuts = value;
    }

    public TicketSettings Ticket
    {
        get => Trading.Ticket;
        set => Trading.Ticket = value;
    }

    public TicketSettings TicketOf(string scope) => Trading.TicketOf(scope);
    public void SetTicket(string scope, TicketSettings value) => Trading.SetTicket(scope, value);

    public void TrailWorkingStops(string product, bool on, string? onAccount = null)
        => Trading.TrailWorkingStops(product, on, onAccount);

    public BracketPreset? CurrentBracketPresetOf(string scope) => Trading.CurrentBracketPresetOf(scope);

    public IReadOnlyList<BracketPreset> BracketPresets => Trading.BracketPresets;
    public BracketPreset? CurrentBracketPreset => Trading.CurrentBracketPreset;
    public bool SaveBracketPreset(string name, string? scope = null) => Trading.SaveBracketPreset(name, scope);
    public bool ApplyBracketPreset(string name, string? scope = null) => Trading.ApplyBracketPreset(name, scope);
    public void DeleteBracketPreset(string name) => Trading.DeleteBracketPreset(name);

    public TradingSettings TradingLimits
    {
        get => Trading.TradingLimits;
        set => Trading.TradingLimits = value;
    }

    public CopySettings Copy
    {
        get => Trading.Copy;
        set => Trading.Copy = value;
    }
}
