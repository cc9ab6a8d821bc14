/*
 * Coordinates reads of past market data for charts: older candles, per-session volume profiles,
 * stacked-imbalance zones from archived footprints, and volume-node sessions. Most queries first
 * check an in-memory cache. On a miss they either compute from the live engine or start one
 * background task against a ChartArchive, whose tick source depends on mode, demo flag and the
 * remote sources available. Profile reads and footprint reads each run one at a time behind their
 * own semaphore, share the cancellation token of _archiveCts, and are throttled by per-key request
 * times, so repeated UI refreshes get null or pending instead of a new read. ResetArchive drops
 * timing state and replaces the token; DisposeArchive closes both archive files.
 */
namespace Welteno.Host;

using System.Collections.Concurrent;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

public sealed class ArchiveCoordinator
{
    /// <summary>
    /// Wait after a failed or sourceless older-candle load before the same product and timeframe is
    /// tried again.
    /// </summary>
    static readonly TimeSpan ArchiveRetry = TimeSpan.FromSeconds(30);
    /// <summary>
    /// Minimum gap between two archive requests for the same session profile or stacked-imbalance
    /// session; after a failure the shorter SessionProfileFailedRetry applies instead.
    /// </summary>
    static readonly TimeSpan SessionProfileRetry = TimeSpan.FromMinutes(5);
    static readonly TimeSpan SessionProfileFailedRetry = TimeSpan.FromSeconds(30);
    /// <summary>
    /// Age past which SessionProfileRules.MemoryStale may have an engine-built profile rebuilt.
    /// </summary>
    static readonly TimeSpan MemoryProfileAge = TimeSpan.FromSeconds(60);
    /// <summary>
    /// Pause on every archived profile read after a source answers with a message containing 429.
    /// </summary>
    public static readonly TimeSpan ArchiveBackoff = TimeSpan.FromMinutes(5);
    /// <summary>
    /// Cached archive footprints older than this are dropped when the next footprint load finishes.
    /// </summary>
    static readonly TimeSpan StackedFootprintKeep = TimeSpan.FromMinutes(10);
    /// <summary>
    /// Identity of a zone for alert deduplication: same time, side and low price count as the same
    /// zone, whatever its rows or high.
    /// </summary>
    internal static string StackedZoneKey(StackedZone z) => $"{z.Time}|{z.Buy}|{z.Low}";

    readonly IArchiveHost _host;
    readonly Welteno.Recorder.Storage.CredentialVault _vault;
    readonly Welteno.Protocol.ILogSink _log;

    /// <summary>
    /// Both archives are created on first use by SessionArchive and CandleArchive; DisposeArchive
    /// sets them back to null so the next use opens the file again.
    /// </summary>
    ChartArchive _archive;
    ChartArchive _keptArchive;
    /// <summary>
    /// Incremented after each archived footprint load; it is part of the tick key in StackedFor, so
    /// a finished load invalidates the cached zones.
    /// </summary>
    int _stackedArchiveRevision;
    CancellationTokenSource _archiveCts = new();
    /// <summary>
    /// Charts with a load running, charts that reached the start of history or the candle cap, and
    /// the time of each chart's last failed load; ResetArchive clears all three.
    /// </summary>
    readonly HashSet<(string Product, int Timeframe)> _archiveBusy = [];
    readonly HashSet<(string Product, int Timeframe)> _archiveDone = [];
    readonly Dictionary<(string Product, int Timeframe), DateTime> _archiveFailedAt = [];
    /// <summary>
    /// Archived profiles per session; ResetArchive does not clear them.
    /// </summary>
    readonly ConcurrentDictionary<(string Product, long Start, long End), UiProfile> _archivedProfiles = new();
    /// <summary>
    /// Time of the last archive request per session, checked against the retry delays.
    /// </summary>
    readonly ConcurrentDictionary<(string Product, long Start, long End), DateTime> _archivedProfileAsked = new();
    readonly SemaphoreSlim _archivedProfileTurn = new(1, 1);
    /// <summary>
    /// Sessions with a background read queued or running; SessionProfile reports these as pending.
    /// </summary>
    readonly ConcurrentDictionary<(string Product, long Start, long End), byte> _archivedProfilePending = new();
    /// <summary>
    /// Time of the last failed read per session, also written for every request refused during the
    /// 429 pause.
    /// </summary>
    readonly ConcurrentDictionary<(string Product, long Start, long End), DateTime> _archivedProfileFailed = new();
    DateTime _archiveBackoffUntil = DateTime.MinValue;
    // Les séances dont le profil archivé vient de Welteno : il sert tel quel.
    readonly ConcurrentDictionary<(string Product, long Start, long End), byte> _weltenoSessions = new();
    /// <summary>
    /// Products whose missing tick source was already logged, so that warning appears once per
    /// product.
    /// </summary>
    readonly ConcurrentDictionary<string, byte> _noSourceSaid = new();
    /// <summary>
    /// Engine-built profiles with when they were built, the trade count at that moment and whether
    /// the engine covered the whole session.
    /// </summary>
    readonly Dictionary<(string Product, long Start, long End), (UiProfile Profile, DateTime At, long Trades, bool Complete)> _memoryProfiles = new();

    /// <summary>
    /// Last StackedFor result per product, timeframe and study, with the keys it was computed from.
    /// </summary>
    readonly Dictionary<(string Product, int Timeframe, string Study), (string TickKey, string InputKey, DateTime At, IReadOnlyList<StackedZone> Zones)>
        _stacked = [];
    /// <summary>
    /// Zone keys and touched-row keys already seen per study; they only grow, so each zone or touch
    /// alerts once.
    /// </summary>
    readonly Dictionary<(string Product, int Timeframe, string Study), (HashSet<string> Zones, HashSet<string> Touches)>
        _stackedAlerted = [];
    /// <summary>
    /// Zones per archived session and per detection-input string; the footprint cache below lets
    /// another input set reuse a session without reading it again.
    /// </summary>
    readonly ConcurrentDictionary<(string Product, int Timeframe, long Start, string Key), IReadOnlyList<StackedZone>> _stackedArchived = new();
    readonly ConcurrentDictionary<(string Product, int Timeframe, long Start), (IReadOnlyList<FootprintCandle> Footprint, DateTime At)> _stackedFootprints = new();
    /// <summary>
    /// Time of the last footprint request per session, used to throttle reloads.
    /// </summary>
    readonly ConcurrentDictionary<(string Product, int Timeframe, long Start), DateTime> _stackedAsked = new();
    readonly SemaphoreSlim _stackedTurn = new(1, 1);
    readonly Dictionary<(string Product, string Study), (string InputKey, DateTime At, IReadOnlyList<VolumeNodeSession> Sessions)>
        _volumeNodes = [];

    internal ArchiveCoordinator(IArchiveHost host, Welteno.Recorder.Storage.CredentialVault vault, Welteno.Protocol.ILogSink log)
    {
        _host = host;
        _vault = vault;
        _log = log;
    }

    // Sur une démo, l'archive des graphiques de moins d'une heure ne part que des séances Welteno,
    // dans un fichier à part.
    ChartArchive CandleArchive(int timeframe)
    {
        // Outside demo every timeframe uses the session archive; on demo only timeframes of 60
        // seconds or more that are whole multiples of 60 do, so 300 goes to the session archive
        // while 30 or 90 go to the kept archive.
        if (!AppInfo.IsDemo || timeframe >= 60 && timeframe % 60 == 0) return SessionArchive;
        // The kept archive reads only recorded sessions through KeptSourceAsync and has its own
        // cache file.
        return _keptArchive ??= new ChartArchive(KeptSourceAsync, Path.Combine(_host.CacheFolder, "chart-archive-kept.db"), _log);
    }

    public void LoadOlderCandles(string product, int timeframe)
    {
        var key = (product, timeframe);
        // Nothing loads while idle, while a load for this chart is running, or once the chart is
        // marked done.
        if (_host.Mode == "idle" || _archiveBusy.Contains(key) || _archiveDone.Contains(key)) return;
        // A failure blocks the chart for ArchiveRetry: 10 s after a failure the call returns at
        // once, 31 s after it loads again.
        if (_archiveFailedAt.TryGetValue(key, out var failedAt) && DateTime.UtcNow - failedAt < ArchiveRetry) return;
        var series = _host.Store.Series(product, timeframe);
        var candles = series.Candles;
        // Older candles are asked relative to the first stored candle, so an empty series has
        // nothing to anchor on.
        if (candles.Length == 0) return;
        var status = $"{product} passé";
        // At 100,000 candles the chart is marked done and the user is told to switch to a larger
        // timeframe.
        if (candles.Length >= 100_000)
        {
            _archiveDone.Add(key);
            _host.RaiseNotice(Lang.T($"Limite de {100_000:N0} bougies atteinte sur ce graphique : passe sur une unité de temps plus grande pour remonter plus loin."));
            return;
        }
        var engine = _host.Engine;
        // Tick size comes from the engine's spec for the product's contract when known, else from
        // the stored product.
        var tick = engine.SpecFor(engine.ContractFor(product) ?? product)?.TickSize ?? _host.Store.Product(product).TickSize;
        var before = candles[0].Time;
        var archive = CandleArchive(timeframe);
        // The token is captured now, so a later ResetArchive cancels this load and keeps its error
        // path silent.
        var ct = _archiveCts.Token;
        _archiveBusy.Add(key);
        _host.SetHistoryStatus(status, Lang.T("lecture des séances anciennes"));
        _ = Task.Run(async () =>
        {
            try
            {
                var watch = System.Diagnostics.Stopwatch.StartNew();
                var chunk = await archive.LoadOlderAsync(product, timeframe, tick, before, ct);
                _log.Log("info", $"bougies anciennes {product}, unité {timeframe} s : {(chunk == null ? "aucune source" : $"{chunk.Candles.Length} bougies")} en {watch.Elapsed.TotalSeconds:0.0} s");
                // Results are applied through _host.Ui, and the busy mark is removed before any
                // early return so the chart can load again.
                _host.Ui(() =>
                {
                    _archiveBusy.Remove(key);
                    // If the engine was replaced during the load, the candles belong to the old
                    // feed and are dropped without marking a failure.
                    if (!ReferenceEquals(engine, _host.Engine)) return;
                    if (chunk == null)
                    {
                        // A null chunk means no source at all; it counts as a failure for the
                        // retry delay.
                        _archiveFailedAt[key] = DateTime.UtcNow;
                        _host.SetHistoryStatus(status, Lang.T("aucune source DxFeed pour les séances anciennes"));
                        return;
                    }
                    _host.Store.Prepend(product, timeframe, chunk.Candles);
                    // An exhausted or empty chunk ends loading for this chart until ResetArchive
                    // clears the done set.
                    if (chunk.Exhausted || chunk.Candles.Length == 0) _archiveDone.Add(key);
                    var start = _host.Store.Series(product, timeframe).Candles[0].Time;
                    _host.SetHistoryStatus(status, Lang.T($"depuis le {DateTimeOffset.FromUnixTimeSeconds(start):dd/MM/yyyy}{(chunk.Exhausted ? " " + Lang.T("(début de l'historique)") : "")}"));
                });
            }
            catch (Exception error)
            {
                _host.Ui(() =>
                {
                    _archiveBusy.Remove(key);
                    // Cancelled loads and loads made for an older engine leave no failure mark and
                    // no status.
                    if (ct.IsCancellationRequested || !ReferenceEquals(engine, _host.Engine)) return;
                    _archiveFailedAt[key] = DateTime.UtcNow;
                    _log.Log("warn", "séances anciennes " + product + " : " + error.Message);
                    _host.SetHistoryStatus(status, Lang.T("lecture des séances anciennes en échec"));
                });
            }
        }, CancellationToken.None);
    }

    /// <summary>
    /// Source for the session archive: recorded sessions first, backed by the external source,
    /// which may be null when recorded days exist.
    /// </summary>
    async Task<ITickSource> ArchiveSourceAsync(string product, CancellationToken ct)
    {
        var source = await DxFeedOrWeltenoAsync(product, ct);
        var sessions = _host.WeltenoSessions;
        // Null means no source at all. Recorded Welteno days alone are enough to build a source.
        if (source == null && sessions.Days(product).Count == 0) return null;
        return new WeltenoFirstTickSource(sessions, source);
    }

    /// <summary>
    /// Source for the kept archive: recorded sessions only, or null when the product has none.
    /// </summary>
    Task<ITickSource> KeptSourceAsync(string product, CancellationToken ct)
    {
        var sessions = _host.WeltenoSessions;
        return Task.FromResult<ITickSource>(sessions.Days(product).Count == 0 ? null : new WeltenoFirstTickSource(sessions, null));
    }

    // Sur une démo, sans flux DxFeed, les barres minute de l'historique passent pour des ticks.
    ITickSource MinuteBarSource()
    {
        // Only in live mode with history service, history cache and market data all present;
        // otherwise null, and ArchiveSourceAsync falls back on recorded days alone.
        if (_host.Mode != "live" || _host.HistoryService is not { } history || _host.HistoryCache is not { } cache
            || _host.MarketData is not { } feed) return null;
        // Contracts are looked up in the feed's current list by product each time the source needs
        // one.
        return new MinuteBarTickSource(history, cache, p => feed.Contracts.FirstOrDefault(c => c.Product == p), _log);
    }

    // Sur une démo, les barres minute ; sinon la source du produit, complétée par celle du contrat
    // plein, et Welteno à défaut.
    async Task<ITickSource> DxFeedOrWeltenoAsync(string product, CancellationToken ct)
    {
        if (AppInfo.IsDemo) return MinuteBarSource();
        var own = await LongestSourceAsync(product, ct);
        var full = InstrumentSpec.FullSizeOf(product);
        // When InstrumentSpec.FullSizeOf names no other product, the product's own source is used,
        // or the on-demand source if it has none.
        if (full == null) return own ?? WeltenoArchiveSource();
        var big = await LongestSourceAsync(full, ct);
        // With a full-size counterpart both are combined as soon as either exists; only when both
        // are null does it fall back to the on-demand source.
        return own != null || big != null ? new CompletedTickSource(own, big, full) : WeltenoArchiveSource();
    }

    // Sans DxFeed, les ticks sont lus sur Welteno à la demande, en direct seulement.
    ITickSource WeltenoArchiveSource()
    {
        // Same live-mode requirements as MinuteBarSource; otherwise null.
        if (_host.Mode != "live" || _host.HistoryService is not { } history || _host.HistoryCache is not { } cache
            || _host.MarketData is not { } feed) return null;
        _log.Log("info", "séances anciennes : aucune source DxFeed, lues sur Welteno à la demande");
        // The recorded sessions are passed in as the kept store.
        return new WeltenoTickSource(history, cache, p => feed.Contracts.FirstOrDefault(c => c.Product == p), _log,
            kept: _host.WeltenoSessions);
    }

    async Task<ITickSource> LongestSourceAsync(string product, CancellationToken ct)
    {
        // Products that Instruments.HasDxFeed rejects get no source here, so callers move to their
        // fallback.
        if (!Instruments.HasDxFeed(product)) return null;
        // A remote source is tried only when both a remote URL and a stored token exist.
        if (_host.TickSources.RemoteUrl is { } url && _vault.LoadTicksToken() is { } token)
        {
            var remote = new RemoteTickSource(url, token);
            try
            {
                // The remote source is kept only when it lists at least one day for the product;
                // any non-cancellation error is logged and treated like an empty list.
                if ((await remote.DaysAsync(product, ct)).Count > 0)
                    return TickSourceCatalog.Kept(remote, _vault, _log);
            }
            catch (Exception error) when (error is not OperationCanceledException)
            {
                _log.Log("warn", $"source distante {product} : {error.Message}");
            }
            // An unused remote source is disposed before falling back to the host's own source.
            remote.Dispose();
        }
        return await _host.OwnTickSourceAsync(product, ct);
    }

    internal void ResetArchive()
    {
        // Cancelling first stops every background task holding the old token; later requests get
        // the new one.
        _archiveCts.Cancel();
        _archiveCts.Dispose();
        _archiveCts = new CancellationTokenSource();
        // Clearing these lets every chart load older candles again at once.
        _archiveBusy.Clear();
        _archiveDone.Clear();
        _archiveFailedAt.Clear();
        // Les résultats en mémoire valaient pour l'alimentation qui vient d'être coupée : la voir
        // revenir redemande aux sources tout de suite, mais un profil distant lu avant la session
        // peut encore passer pour une donnée résolue (4.3.333).
        _archivedProfileAsked.Clear();
        _archivedProfileFailed.Clear();
        // Engine-built profiles are rebuilt on the next SessionProfile call.
        _memoryProfiles.Clear();
        // Les archives oublient aussi leurs sources, sans quoi « aucune source » resterait en
        // mémoire jusqu'au prochain redémarrage (4.3.333).
        foreach (var a in new[] { _archive, _keptArchive })
            if (a != null) _ = Task.Run(a.ForgetSources);
    }

    /// <summary>
    /// Closes both archive files; the next access through SessionArchive or CandleArchive opens new
    /// ones.
    /// </summary>
    internal void DisposeArchive()
    {
        _archiveCts.Cancel();
        _archive?.Dispose();
        _archive = null;
        _keptArchive?.Dispose();
        _keptArchive = null;
    }

    ChartArchive SessionArchive =>
        _archive ??= new ChartArchive(ArchiveSourceAsync, Path.Combine(_host.CacheFolder, "chart-archive.db"), _log);

    /// <summary>
    /// Returns a profile, or null with Pending true when a read is queued or has failed and the
    /// caller should wait rather than show an empty session.
    /// </summary>
    public (UiProfile Profile, bool Pending) SessionProfile(string product, long start, long end)
    {
        var key = (product, start, end);
        // Une séance close dont le profil vient de Welteno ne change plus : sa version archivée
        // sert telle quelle.
        if (_weltenoSessions.ContainsKey(key) && _archivedProfiles.TryGetValue(key, out var closed))
            return (closed, false);
        var now = DateTime.UtcNow;
        var engine = _host.Engine;
        // The trade count is compared with the count stored in memory to decide whether the engine
        // profile is stale.
        var stamp = engine.TradeStamp(product);
        // A session whose end time has passed counts as expired.
        var expired = DateTimeOffset.UtcNow.ToUnixTimeSeconds() >= end;
        var oldest = engine.EarliestTradeSeconds(product);
        (UiProfile Profile, DateTime At, long Trades, bool Complete)? memory =
            _memoryProfiles.TryGetValue(key, out var m) ? m : null;
        if (SessionProfileRules.MemoryStale(memory?.Trades, stamp.Count, expired,
            now - (memory?.At ?? DateTime.MinValue), MemoryProfileAge))
        {
            // The engine is asked up to end - 1, one second short of the session end.
            var fresh = engine.ProfileBetween(product, start, end - 1);
            // Complete needs at least one level and SessionProfileRules.IsComplete accepting the
            // engine's earliest trade and largest gap for the session.
            var wholeSession = fresh.Levels.Length > 0 && SessionProfileRules.IsComplete(oldest, start,
                engine.LargestGapSeconds(product, start, end));
            memory = _memoryProfiles[key] = (fresh, now, stamp.Count, wholeSession);
        }
        if (memory is { Complete: true })
        {
            // En direct, une séance complète du moteur est gardée comme séance Welteno et sauvée
            // dans l'archive.
            if (_host.Mode == "live")
            {
                // A complete engine profile also becomes the archived one; TryAdd makes the save
                // run once per session.
                _archivedProfiles[key] = memory.Value.Profile;
                if (_host.Mode == "live"
                    && _weltenoSessions.TryAdd(key, 0))
                {
                    var archive = SessionArchive;
                    _ = Task.Run(() => archive.SaveWeltenoSessionAsync(product, start, end, memory.Value.Profile,
                        _archiveCts.Token));
                }
            }
            return (memory.Value.Profile, false);
        }
        // Otherwise the archive may supply the profile, possibly starting a background read, and
        // SessionProfileRules.Pick chooses between memory and archive.
        var published = ArchivedSessionProfile(product, start, end);
        var profile = SessionProfileRules.Pick(memory?.Profile, oldest, start, published);
        return (profile, profile == null && (_archivedProfilePending.ContainsKey(key) || _archivedProfileFailed.ContainsKey(key)));
    }

    // Le volume par prix d'une plage libre de graphique : la même archive que les profils de
    // séance, hors du cache de séances.
    internal async Task<UiProfile> RangeProfileAsync(string product, long start, long end)
    {
        var engine = _host.Engine;
        var tick = engine.SpecFor(engine.ContractFor(product) ?? product)?.TickSize ?? _host.Store.Product(product).TickSize;
        return (await SessionArchive
            .SessionProfileAsync(product, tick, start, end, _archiveCts.Token, false).ConfigureAwait(false))?.Profile;
    }

    /// <summary>
    /// Returns a cached archived profile or null; on null it may start one background read whose
    /// result a later call picks up.
    /// </summary>
    UiProfile ArchivedSessionProfile(string product, long start, long end)
    {
        var key = (product, start, end);
        if (_archivedProfiles.TryGetValue(key, out var cached)) return cached;
        var now = DateTime.UtcNow;
        // Une source distante qui a refusé (trop de requêtes) n'est pas relancée avant la fin de
        // la pause.
        if (now < _archiveBackoffUntil)
        {
            // Requests during the pause are marked failed, so SessionProfile reports them as
            // pending.
            _archivedProfileFailed[key] = now;
            return null;
        }
        // After a failure the gap is 30 s, otherwise 5 min: asked 40 s ago after a failure reads
        // again, while asked 40 s ago without one returns null.
        var retry = _archivedProfileFailed.ContainsKey(key) ? SessionProfileFailedRetry : SessionProfileRetry;
        if (_archivedProfileAsked.TryGetValue(key, out var asked) && now - asked < retry) return null;
        _archivedProfileAsked[key] = now;
        // Marked pending before the task starts, so the same call already reports pending.
        _archivedProfilePending[key] = 0;
        var engine = _host.Engine;
        var tick = engine.SpecFor(engine.ContractFor(product) ?? product)?.TickSize ?? _host.Store.Product(product).TickSize;
        var archive = SessionArchive;
        var ct = _archiveCts.Token;
        _ = Task.Run(async () =>
        {
            // One profile read at a time for all sessions; a cancellation while waiting clears
            // pending and skips Release, since the semaphore was never taken.
            try { await _archivedProfileTurn.WaitAsync(ct).ConfigureAwait(false); }
            catch (OperationCanceledException) { _archivedProfilePending.TryRemove(key, out _); return; }
            try
            {
                var clock = System.Diagnostics.Stopwatch.StartNew();
                var loaded = await archive
                    .SessionProfileAsync(product, tick, start, end, ct, true).ConfigureAwait(false);
                // Only reads of 2 s or more are logged.
                if (clock.Elapsed.TotalSeconds >= 2)
                    _log.Log("info", $"profil de séance {product} du {DateTimeOffset.FromUnixTimeSeconds(start):yyyy-MM-dd HH:mm}Z : lu en {clock.Elapsed.TotalSeconds:0.0} s ({(loaded == null ? "aucune donnée" : loaded.Source.ToString())})");
                _archivedProfileFailed.TryRemove(key, out _);
                if (loaded != null)
                {
                    _archivedProfiles[key] = loaded.Profile;
                    // Profiles whose source is "welteno" join _weltenoSessions, so SessionProfile
                    // returns them directly from then on.
                    if (loaded.Source == "welteno") _weltenoSessions[key] = 0;
                }
            }
            catch (OperationCanceledException) { _archivedProfileFailed[key] = DateTime.UtcNow; }
            catch (Exception error) when (error is not OutOfMemoryException)
            {
                _archivedProfileFailed[key] = DateTime.UtcNow;
                // A 429 pauses all reads for ArchiveBackoff; the warning is logged only when no
                // pause was active.
                if (error.Message.Contains("429", StringComparison.Ordinal))
                {
                    var until = DateTime.UtcNow + ArchiveBackoff;
                    if (_archiveBackoffUntil < DateTime.UtcNow)
                        _log.Log("warn", $"profil de séance {product} : la source distante refuse (trop de requêtes), lectures suspendues {ArchiveBackoff.TotalMinutes:0} min");
                    _archiveBackoffUntil = until;
                }
                else if (error.Message.Contains("Aucune source de ticks", StringComparison.Ordinal))
                {
                    if (_noSourceSaid.TryAdd(product, 0))
                        _log.Log("warn", $"profil de séance {product} : aucune source de ticks pour ce produit, ses profils de séance ne peuvent pas être lus");
                }
                else _log.Log("warn", $"profil de séance {product} : lecture échouée ({error.Message})");
            }
            finally
            {
                // Pending is cleared and the turn released on every path, including errors.
                _archivedProfilePending.TryRemove(key, out _);
                _archivedProfileTurn.Release();
            }
        }, CancellationToken.None);
        return null;
    }

    /// <summary>
    /// Zones for a chart study: archived sessions before the engine's memory, engine footprints
    /// from there on, then touch marking, alerts and the cache.
    /// </summary>
    public IReadOnlyList<StackedZone> StackedFor(string product, int timeframe, Study study)
    {
        var candles = _host.Store.Series(product, timeframe).Candles;
        if (candles.Length == 0) return [];
        var last = candles[^1];
        // Inputs are sorted by key, so their order does not change the cache key.
        var inputKey = string.Join(",", study.Inputs.OrderBy(i => i.Key).Select(i => $"{i.Key}={i.Value}"));
        // With 1500 candles, last volume 42 and revision 3 the key is "1500|time|42|3"; a new
        // trade changes the volume and a finished archive load changes the revision.
        var tickKey = $"{candles.Length}|{last.Time}|{last.Volume}|{_stackedArchiveRevision}";
        var key = (product, timeframe, study.Id);
        // Le flux change à chaque transaction : un résultat de moins d'une seconde sert encore.
        if (_stacked.TryGetValue(key, out var hit) && hit.InputKey == inputKey
            && (hit.TickKey == tickKey || DateTime.UtcNow - hit.At < TimeSpan.FromSeconds(1)))
            return hit.Zones;
        // Number of sessions to scan, clamped to 1 through 100.
        var from = StackedRules.SessionsStart(candles, (int)Math.Clamp(study.Input("sessions"), 1, 100));
        var ratio = study.Input("ratio");
        var minVolume = (long)study.Input("minVolume");
        var stack = (int)study.Input("stack");
        var diagonal = study.Input("mode") == 0;
        var rowTicks = (int)Math.Max(1, study.Input("rowTicks"));
        var ignoreZero = study.Input("ignoreZero") == 1;
        var earliest = _host.Engine.EarliestTradeSeconds(product);
        // The engine's memory starts at the first candle at or after its earliest trade; with no
        // trades, at the start of the last session; with neither, never.
        var memoryFrom = earliest is { } first
            ? candles.FirstOrDefault(c => c.Time >= first)?.Time ?? long.MaxValue
            : StackedRules.Sessions(candles, from, long.MaxValue, timeframe) is { Count: > 0 } sessions
                ? sessions[^1].Item1
                : long.MaxValue;
        var zones = new List<StackedZone>();
        // The archive is consulted only when the scanned window starts before the engine's memory.
        if (from < memoryFrom)
        {
            // Les séances d'avant la mémoire du moteur viennent de l'archive.
            var findKey = $"{ratio}|{minVolume}|{stack}|{diagonal}|{rowTicks}|{ignoreZero}";
            foreach (var (start, end) in StackedRules.Sessions(candles, from, memoryFrom, timeframe))
            {
                // Tick size is looked up when the footprint arrives, not when the request is made.
                var archived = ArchivedStacked(product, timeframe, start, end, findKey, footprint =>
                    StackedImbalance.Find(footprint,
                        _host.Engine.SpecFor(_host.Engine.ContractFor(product) ?? product)?.TickSize ?? _host.Store.Product(product).TickSize,
                        ratio, minVolume, stack, diagonal, rowTicks, ignoreZero, false));
                // Null while the session is still loading; archive zones at or after memoryFrom
                // are dropped because the engine covers them.
                if (archived != null)
                    zones.AddRange(archived.Where(z => z.Time < memoryFrom));
            }
        }
        // With no engine memory the live part starts at the window start.
        var liveFrom = Math.Max(from, memoryFrom == long.MaxValue ? from : memoryFrom);
        var liveBars = candles.Count(c => c.Time >= liveFrom);
        // At least 10 bars are asked for, even when fewer candles fall in range.
        var (footprint, footprintTick) = _host.Engine.FootprintCandles(product, timeframe, liveFrom, last.Time,
            Math.Max(10, liveBars));
        zones.AddRange(StackedImbalance.Find(footprint, footprintTick, ratio, minVolume, stack, diagonal, rowTicks, ignoreZero, true));
        var ribbon = candles.Where(c => c.Time >= from)
            .Select(c => (c.Time, c.High, c.Low)).ToList();
        // tillTouch set to 1 and bars are passed on to decide how touches and breaks are marked.
        var zonesWithNow = StackedImbalance.MarkTouches((IReadOnlyList<StackedZone>)zones, ribbon,
            study.Input("tillTouch") == 1, (int)study.Input("bars"));
        // With showBroken at 0, zones that have a BrokenAt time are hidden.
        var shown = zonesWithNow.Where(z => study.Input("showBroken") != 0 || !z.BrokenAt.HasValue).ToList();
        // Alerts see every zone, including broken ones that are not shown.
        AlertStacked(key, zonesWithNow, study, product);
        // The cache keeps the shown list with both keys and the time, for the 1 s reuse.
        _stacked[key] = (tickKey, inputKey, DateTime.UtcNow, shown);
        return shown;
    }

    /// <summary>
    /// Compares this result with the zones and touched rows already seen for the study and notifies
    /// only for new ones.
    /// </summary>
    void AlertStacked((string Product, int Timeframe, string Study) cacheKey, IReadOnlyList<StackedZone> zones, Study study, string product)
    {
        var zoneKeys = zones.Select(StackedZoneKey).ToHashSet();
        var touchKeys = zones.SelectMany(z => z.Rows.Where(r => r.Touched).Select(r => $"{StackedZoneKey(z)}|{r.Mid}")).ToHashSet();
        // The first call for a study only records what exists, so opening a chart raises no alert
        // for old zones.
        if (!_stackedAlerted.TryGetValue(cacheKey, out var seen))
        {
            _stackedAlerted[cacheKey] = (zoneKeys, touchKeys);
            return;
        }
        // New zones are those whose key was never seen; both sets are then merged so the next call
        // does not alert again.
        var newZones = zones.Where(z => !seen.Zones.Contains(StackedZoneKey(z))).ToList();
        var newTouches = touchKeys.Count(t => !seen.Touches.Contains(t));
        seen.Zones.UnionWith(zoneKeys);
        seen.Touches.UnionWith(touchKeys);
        var notified = false;
        var culture = System.Globalization.CultureInfo.InvariantCulture;
        if (study.Input("alertStack") == 1 && newZones.Count > 0)
        {
            // Only the last new zone is announced, even when several appeared.
            var zone = newZones[^1];
            _host.Notify(Lang.T($"{product} : stacked imbalance {(zone.Buy ? Lang.T("acheteur") : Lang.T("vendeur"))}, {zone.Levels} rangées de {zone.Low.ToString("0.00", culture)} à {zone.High.ToString("0.00", culture)}."));
            notified = true;
        }
        if (study.Input("alertTouch") == 1 && newTouches > 0)
        {
            _host.Notify(newTouches <= 1
                ? Lang.T($"{product} : le prix touche une ligne de stacked imbalance.")
                : Lang.T($"{product} : le prix touche {newTouches} lignes de stacked imbalance."));
            notified = true;
        }
        // One sound at most, whichever alerts fired.
        if (notified) _host.PlaySound(SoundEvent.StackedTouch);
    }

    /// <summary>
    /// Returns zones for an archived session, or null while its footprint loads in the background;
    /// a later call then finds the footprint cached.
    /// </summary>
    IReadOnlyList<StackedZone> ArchivedStacked(string product, int timeframe, long start, long end, string findKey,
        Func<IReadOnlyList<FootprintCandle>, List<StackedZone>> find)
    {
        var entryKey = (product, timeframe, start, findKey);
        if (_stackedArchived.TryGetValue(entryKey, out var cached)) return cached;
        var session = (product, timeframe, start);
        // A cached footprint lets a new input set compute zones without reading the archive again.
        if (_stackedFootprints.TryGetValue(session, out var cachedFootprint))
        {
            var found = find(cachedFootprint.Footprint);
            _stackedArchived[entryKey] = found;
            return found;
        }
        var now = DateTime.UtcNow;
        // Le premier calcul d'une vieille séance peut prendre plusieurs secondes : sans ce délai,
        // chaque rafraîchissement de l'UI redemanderait l'empilement et relancerait la lecture.
        if (_stackedAsked.TryGetValue(session, out var asked) && now - asked < SessionProfileRetry) return null;
        // Stamped before the task starts, so calls during the read return null.
        _stackedAsked[session] = now;
        var engine = _host.Engine;
        var tick = engine.SpecFor(engine.ContractFor(product) ?? product)?.TickSize ?? _host.Store.Product(product).TickSize;
        var archive = SessionArchive;
        var ct = _archiveCts.Token;
        _ = Task.Run(async () =>
        {
            // One footprint read at a time; a cancellation while waiting returns without
            // releasing.
            try { await _stackedTurn.WaitAsync(ct).ConfigureAwait(false); }
            catch (OperationCanceledException) { return; }
            try
            {
                var footprint = await archive
                    .SessionFootprintAsync(product, timeframe, tick, start, end, ct).ConfigureAwait(false);
                // Les footprints gardés plus longtemps que StackedFootprintKeep sont oubliés.
                foreach (var stale in _stackedFootprints
                    .Where(f => DateTime.UtcNow - f.Value.At > StackedFootprintKeep).Select(f => f.Key).ToList())
                    _stackedFootprints.TryRemove(stale, out _);
                // An empty footprint is not cached and keeps its request stamp, so it is asked
                // again only after SessionProfileRetry.
                if (footprint.Count > 0) _stackedFootprints[session] = (footprint, DateTime.UtcNow);
                // Une séance lue n'attend plus le délai avant une nouvelle demande.
                if (footprint.Count > 0) _stackedAsked.TryRemove(session, out _);
                // The revision changes even for an empty footprint, so StackedFor recomputes on
                // its next call.
                Interlocked.Increment(ref _stackedArchiveRevision);
            }
            catch (OperationCanceledException) { }
            catch (Exception error) when (error is System.Net.Http.HttpRequestException or IOException
                or InvalidDataException or ObjectDisposedException)
            {
                // Backdates the stamp so the retry comes after SessionProfileFailedRetry: now
                // minus 5 min plus 30 s reaches the 5 min gap 30 s later.
                _stackedAsked[session] = DateTime.UtcNow - SessionProfileRetry + SessionProfileFailedRetry;
                _log.Log("warn", $"stacked imbalance {product} : séance passée illisible ({error.Message})");
            }
            finally
            {
                _stackedTurn.Release();
            }
        }, CancellationToken.None);
        return null;
    }

    /// <summary>
    /// Volume nodes for past sessions, oldest first, plus the running session when asked for;
    /// results are reused for 1 s while the inputs stay the same.
    /// </summary>
    public IReadOnlyList<VolumeNodeSession> VolumeNodesFor(string product, Study s)
    {
        var inputKey = string.Join(",", s.Inputs.OrderBy(i => i.Key).Select(i => $"{i.Key}={i.Value}"));
        var key = (product, s.Id);
        if (_volumeNodes.TryGetValue(key, out var hit) && hit.InputKey == inputKey
            && DateTime.UtcNow - hit.At < TimeSpan.FromSeconds(1))
            return hit.Sessions;
        var tick = _host.Store.Product(product).TickSize;
        var now = DateTimeOffset.UtcNow;
        var nowSeconds = now.ToUnixTimeSeconds();
        // Past sessions are stepped back from the start of the current session.
        var currentStart = ContractChain.CurrentSessionStart(now).ToUnixTimeSeconds();
        var rth = s.Input("session") == 1;
        // Cash hours as minutes of the day: open at 9 and 30 gives 570.
        var open = (int)(s.Input("rthOpenHour") * 60 + s.Input("rthOpenMinute"));
        var close = (int)(s.Input("rthCloseHour") * 60 + s.Input("rthCloseMinute"));
        var end = currentStart;
        var sessions = SessionProfileRules.Collect((int)s.Input("sessions"), _ =>
        {
            // Each call steps one session further back, using the end captured by this closure.
            var previous = SessionProfileRules.PreviousSession(end);
            end = previous.Start;
            (long Start, long End) range = rth ? VolumeNodeRules.Cash(previous.Start, open, close) : (previous.Start, previous.End);
            // Goes through SessionProfile, so its memory, archive and throttling apply, and its
            // pending flag is passed on.
            var p = SessionProfile(product, range.Start, range.End);
            return (p.Profile == null ? null
                : new VolumeNodeSession(range.Start, range.End, false, Detect(p.Profile)), p.Pending);
        });
        // Sessions are collected newest first and reversed so the oldest comes first.
        sessions.Reverse();
        if (s.Input("current") == 1)
        {
            var (start, fetchEnd) = !rth ? (currentStart, SessionProfileRules.TradingSession(SessionCalendar.SessionDate(now)).End)
                : VolumeNodeRules.Cash(currentStart, open, close);
            // The running session is added only once it has started.
            if (nowSeconds > start)
            {
                // Profile up to now, or to the session end if that comes first.
                var profile = _host.Engine.RunningProfileBetween(product, start, Math.Min(nowSeconds, fetchEnd));
                if (profile.Levels.Length > 0)
                    sessions.Add(new VolumeNodeSession(start, fetchEnd, true, Detect(profile)));
            }
        }
        _volumeNodes[key] = (inputKey, DateTime.UtcNow, sessions);
        return sessions;

        // Node detection shared by past and running sessions, reading its parameters from the
        // study inputs.
        IReadOnlyList<VolumeNode> Detect(UiProfile p) => VolumeNodeRules.Detect(p, tick,
            (int)s.Input("rows"), (int)s.Input("smooth"), s.Input("hvnPct"), s.Input("lvnPct"),
            (int)s.Input("minGap"), (int)s.Input("maxNodes"), (int)s.Input("merge"));
    }
}
