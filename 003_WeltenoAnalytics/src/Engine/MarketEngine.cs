/*
 * Routes live market events, and trades fetched for earlier periods, into a per-symbol order book
 * and a per-symbol `SymbolAnalytics`, and builds the UI records (snapshot, market, candles,
 * footprint, profile) from them. All shared state is guarded by the single monitor `_gate`, taken
 * through `Hold`. The heavy rebuilds (rebase, history merge or replace, background candle series)
 * copy state out in slices under the lock and rebuild without it. They install the result only if
 * the same analytics object at the same revision is still current, and after the third attempt
 * they fall back to doing the work while holding the lock. The product-to-contract map links every
 * product-keyed query to a symbol.
 */
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Welteno.MarketData;
using Welteno.OrderBook;
using Welteno.Protocol;

namespace Welteno.Analytics.Engine;

/// <summary>
/// Un <see cref="OrderBookManager"/> (carnet d'ordres) et une
/// <see cref="SymbolAnalytics"/>, un par instrument souscrit. Les événements de marché en
/// entrée ; un instantané (<see cref="BuildSnapshot"/>) et des miettes chiffrées
/// (<see cref="TakeCandles"/>, <see cref="BuildMarket"/>) en sortie. Toutes les méthodes
/// prennent le même verrou.
/// </summary>
public sealed class MarketEngine
{
    /// <summary>
    /// Slow wait recorded by a `Hold` call that had to block. It is read and cleared only by the
    /// outermost `Held.Dispose` while `_gate` is still held, then reported after release.
    /// </summary>
    private (string Who, long Millis)? _slowWait;
    /// <summary>
    /// Re-entrancy depth of `_gate` for the thread that owns it; `Monitor` is re-entrant. It is
    /// changed only while the monitor is held, and only the release that brings it back from 1
    /// reports timings.
    /// </summary>
    private int _depth;

    /// <summary>Une prise de verrou tenue trop longtemps : appelant, durée en millisecondes.</summary>
    public Action<string, long>? SlowHold { get; set; }

    /// <summary>Une prise de verrou tenue trop longtemps : appelant, durée, pause du GC pendant la prise (ms).</summary>
    public Action<string, long, long>? SlowHoldGc { get; set; }

    /// <summary>Une attente trop longue du verrou : appelant, durée en millisecondes.</summary>
    public Action<string, long>? SlowWait { get; set; }

    /// <summary>
    /// The call first tries to enter without blocking, so an uncontended acquire is not timed. Only
    /// a blocked acquire measures its wait, for example 300 ms against the default 250 sets
    /// `_slowWait`. The hold timer starts after entry, so wait time is not counted as hold time.
    /// The GC pause baseline is read only at depth 1 because nested releases never report.
    /// </summary>
    private Held Hold([CallerMemberName] string who = "")
    {
        if (!Monitor.TryEnter(_gate))
        {
            var waiting = Stopwatch.GetTimestamp();
            Monitor.Enter(_gate);
            var waited = (long)Stopwatch.GetElapsedTime(waiting).TotalMilliseconds;

            if (waited >= SlowHoldMs)
                _slowWait = (who, waited);
        }

        _depth++;
        return new(this, who, Stopwatch.GetTimestamp(), _depth == 1 ? GC.GetTotalPauseDuration().Ticks : 0);
    }

    private readonly object _gate = new();

    /// <summary>Seuil, en millisecondes, au-delà duquel une attente ou une prise du verrou est signalée.</summary>
    public int SlowHoldMs { get; set; } = 250;

    /// <summary>
    /// One analytics object per symbol, keyed case-insensitively and created lazily by
    /// `GetAnalytics`. The rebuild paths replace an entry with a whole new object, and
    /// `ReferenceEquals` checks against this map detect such a swap.
    /// </summary>
    private readonly Dictionary<string, SymbolAnalytics> _analytics = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Le contrat publié de chaque produit.</summary>
    private readonly Dictionary<string, string> _contractByProduct = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Spécification de l'instrument, mémoïsée par symbole dès qu'elle est trouvée (<see cref="FindSpec"/>).
    /// </summary>
    private readonly ConcurrentDictionary<string, InstrumentSpec> _specBySymbol =
        new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Trade-count threshold. For session-stats and volume-at-price events, `Process` passes `true`
    /// as the second argument while the symbol has fewer trades than this. Any rebase still pending
    /// after the call is handed to `ScheduleRebase`.
    /// </summary>
    public int RebaseOutsideLockFrom { get; set; } = 200_000;

    /// <summary>
    /// At most one background rebase task per symbol. `ScheduleRebase` adds the entry and `Rebase`
    /// removes it in its `finally` block.
    /// </summary>
    private readonly Dictionary<string, Task> _rebases = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Au-dessus de ce nombre de trades, les séries se construisent dans une tâche de fond, dont le
    /// résultat ne se pose qu'à condition que l'instrument n'ait pas bougé entre-temps.
    /// </summary>
    public int BackgroundSeriesFrom { get; set; } = 200_000;

    /// <summary>
    /// Pairs of (symbol, timeframe) that have a `BuildSeries` task in flight. `Add` returning false
    /// stops a second task for the same pair, and the entry is removed when the task ends.
    /// </summary>
    private readonly HashSet<(string symbol, int timeframe)> _buildingSeries = new();

    /// <summary>
    /// Last UI book built per symbol. `BuildMarket` reuses it only when book version, requested
    /// depth, state text and stale reason all match.
    /// </summary>
    private readonly Dictionary<string, (long Version, int Depth, UiBook Book)> _lastBooks =
        new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Profil de volume glissant par (produit, début de la plage).</summary>
    private readonly Dictionary<(string Product, long From), RunningProfile> _running = new();
    /// <summary>
    /// Makes `RunningProfileBetween` callers take turns, because a cached `RunningProfile` is
    /// advanced across several separate `_gate` acquisitions. It is always taken before `_gate`,
    /// never while holding it.
    /// </summary>
    private readonly object _runningLock = new();

    /// <summary>
    /// The book manager gets `TickSizeFor` as a delegate, so books and analytics resolve tick sizes
    /// through the same spec lookup and the same 0.25 default.
    /// </summary>
    public MarketEngine(IReadOnlyList<InstrumentSpec> specs)
    {
        _specs = specs;
        Books = new OrderBookManager(TickSizeFor);
    }

    /// <summary>Les carnets (<see cref="OrderBookManager"/>).</summary>
    public OrderBookManager Books { get; }

    private readonly IReadOnlyList<InstrumentSpec> _specs;

    /// <summary>
    /// Memoised wrapper over `FindSpec`. It does not take `_gate` and relies on the concurrent
    /// dictionary for its cache.
    /// </summary>
    public InstrumentSpec? SpecFor(string symbol)
    {
        if (_specBySymbol.TryGetValue(symbol, out var spec))
            return spec;

        spec = FindSpec(symbol);

        if (spec is not null)
            _specBySymbol[symbol] = spec;

        return spec;
    }

    /// <summary>
    /// A listed spec matches when its product is a case-insensitive prefix of the symbol with at
    /// most three characters left over, and the longest such product wins. The listed spec is kept
    /// unless `Instruments.OfSymbol` finds one with a strictly longer product. Example: symbol
    /// `ABCZ5` with listed product `ABC` leaves 2 characters and matches; a fallback product of
    /// length 4 would replace it, one of length 3 would not.
    /// </summary>
    private InstrumentSpec? FindSpec(string symbol)
    {
        var listed = _specs
            .Where(s => symbol.StartsWith(s.Product, StringComparison.OrdinalIgnoreCase)
                        && symbol.Length - s.Product.Length <= 3)
            .OrderByDescending(s => s.Product.Length)
            .FirstOrDefault();
        var fallback = Instruments.OfSymbol(symbol);

        return listed is not null && (fallback is null || fallback.Product.Length <= listed.Product.Length)
            ? listed
            : fallback;
    }

    /// <summary>
    /// Tick size 0.25 when no spec is found; the same default appears in several empty results
    /// below.
    /// </summary>
    private double TickSizeFor(string symbol) => SpecFor(symbol)?.TickSize ?? .25;

    public void RegisterContract(ContractInfo contract)
    {
        // Registration overwrites the mapping. `Process`, `MergeHistory` and `ReplaceHistory` only
        // fill a missing entry, and `ShowFallback` uses `TryAdd`, so a registered contract is
        // never displaced by them.
        using (Hold()) _contractByProduct[contract.Product] = contract.Symbol;
    }

    public static string FallbackSymbol(string product) => product + "-DX";

    public void ShowFallback(string product)
    {
        using (Hold()) _contractByProduct.TryAdd(product, FallbackSymbol(product));
    }

    public (string Symbol, SymbolAnalytics.VwapJoin Join)? VwapJoinOf(string product)
    {
        // Null when the product has no contract, the contract has no analytics yet, or its `Join`
        // is null.
        using (Hold())
            return _contractByProduct.TryGetValue(product, out var symbol)
                && _analytics.TryGetValue(symbol, out var a) && a.Join is { } join
                    ? (symbol, join)
                    : null;
    }

    public void ForgetFallback(string product)
    {
        using (Hold())
        {
            // The fallback analytics are dropped only when the product no longer maps to the
            // fallback symbol. The map entry itself is left alone.
            var fallback = FallbackSymbol(product);
            if (_contractByProduct.GetValueOrDefault(product) != fallback)
                _analytics.Remove(fallback);
        }
    }

    /// <summary>Le contrat publié du produit &mdash;&nbsp;<c>null</c> tant qu&rsquo;aucun contrat n&rsquo;est connu.</summary>
    public string? ContractFor(string product)
    {
        using (Hold()) return _contractByProduct.GetValueOrDefault(product);
    }

    /// <summary>Les contrats publiés — un par produit.</summary>
    public string[] Contracts()
    {
        using (Hold()) return _contractByProduct.Values.ToArray();
    }

    /// <summary>
    /// Order under one lock acquisition: first-seen contract mapping, then the book update, then
    /// analytics. Analytics are created even for non-trade events. Weekend trades still reach the
    /// book, because the `DropWeekendTrades` filter applies only to the analytics switch.
    /// </summary>
    public void Process(MarketEvent evt)
    {
        using (Hold())
        {
            var spec = SpecFor(evt.Symbol);
            if (spec is not null && !_contractByProduct.ContainsKey(spec.Product))
                _contractByProduct[spec.Product] = evt.Symbol;

            Books.Process(evt);

            var a = GetAnalytics(evt.Symbol);

            switch (evt)
            {
                // This guarded case must stay ahead of the plain `TradeEvent` case, or weekend
                // trades would reach `OnTrade`.
                case TradeEvent t
                    when DropWeekendTrades && SessionCalendar.IsWeekend(t.Time):
                    break;
                case TradeEvent t:
                    a.OnTrade(t);
                    break;
                case BboEvent b:
                    a.OnBbo(b);
                    break;
                case SessionStatsEvent s:
                    // The flag is true only below `RebaseOutsideLockFrom` trades. Whatever the
                    // call leaves in `RebasePending` is then handed to a worker.
                    a.OnSessionStats(s, a.TradeCount < RebaseOutsideLockFrom);
                    if (a.RebasePending)
                        ScheduleRebase(evt.Symbol);
                    break;
                case VolumeAtPriceEvent v:
                    a.OnVolumeAtPrice(v, a.TradeCount < RebaseOutsideLockFrom);
                    if (a.RebasePending)
                        ScheduleRebase(evt.Symbol);
                    break;
            }
        }
    }

    /// <summary>Un rebasculement terminé : symbole, durée en millisecondes, nombre de trades refaits.</summary>
    public Action<string, long, long>? Rebased { get; set; }

    /// <summary>Un rebasculement qui a échoué.</summary>
    public Action<string, Exception>? RebaseFailed { get; set; }

    /// <summary>
    /// Every caller holds `_gate`, so the check and the insert cannot race. A started task that
    /// reaches `Hold` waits until the caller releases the lock.
    /// </summary>
    private void ScheduleRebase(string symbol)
    {
        if (_rebases.ContainsKey(symbol))
            return;

        _rebases[symbol] = Task.Run(() => Rebase(symbol));
    }

    /// <summary>
    /// Returns a completed task when no rebase is pending, so callers can always await the result.
    /// </summary>
    public Task RebaseOf(string symbol)
    {
        using (Hold())
            return _rebases.TryGetValue(symbol, out var pending) ? pending : Task.CompletedTask;
    }

    /// <summary>
    /// Each loop first checks under the lock that a rebase is still pending. It then copies the
    /// state in slices and rebuilds it without new trades, outside the lock. The new object is
    /// installed only if the old object and revision are unchanged. After a successful install,
    /// `attempt` resets to 0 and the loop repeats, so it ends only when the installed object no
    /// longer has a rebase pending. After the third failed install, `RebaseNow` runs on the current
    /// object under the lock.
    /// </summary>
    private void Rebase(string symbol)
    {
        var started = Stopwatch.GetTimestamp();
        var rebuilt = 0L;

        try
        {
            for (var attempt = 1; ; attempt++)
            {
                using (Hold())
                    if (!_analytics.TryGetValue(symbol, out var pending) || !pending.RebasePending)
                        return;

                var (old, state) = ExportInSlices(symbol);
                var raw = state.Expand();
                var fresh = SymbolAnalytics.BuildMerged(symbol, old.TickSize, DefaultTimeframe,
                    old.TapeCapacity, raw, [], out _, false, true);

                int[] missing;

                // The old object is still live and may be changing, so its timeframe list is read
                // under the lock. The missing series are then built on `fresh`, which no other
                // thread can reach yet.
                using (Hold())
                    missing = old.Timeframes.Except(fresh.Timeframes).ToArray();

                foreach (var timeframe in missing)
                    fresh.SeriesFor(timeframe);

                MemoryRelief.Request();

                using (Hold())
                {
                    // The revision check rejects a rebuild if any change reached the old object
                    // after the copy, and the reference check rejects it if another path already
                    // swapped the object.
                    if (ReferenceEquals(_analytics[symbol], old) && old.Revision == raw.Revision)
                    {
                        fresh.AdoptFrom(old, raw.Trades.Count, null);
                        _analytics[symbol] = fresh;
                        rebuilt = fresh.TradeCount;
                        attempt = 0;
                        continue;
                    }

                    if (attempt >= 3)
                    {
                        // The third failed install does the rebase in place on whatever object is
                        // current, still holding the lock.
                        var current = GetAnalytics(symbol);

                        if (current.RebasePending)
                            current.RebaseNow();

                        rebuilt = current.TradeCount;
                        return;
                    }
                }
            }
        }
        catch (Exception failure)
        {
            RebaseFailed?.Invoke(symbol, failure);
        }
        finally
        {
            // The task entry is always removed, so a later `RebasePending` can schedule again.
            // `Rebased` is reported only when some trades were rebuilt, and its duration includes
            // every attempt.
            using (Hold()) _rebases.Remove(symbol);

            if (rebuilt > 0)
                Rebased?.Invoke(symbol, (long)Stopwatch.GetElapsedTime(started).TotalMilliseconds, rebuilt);
        }
    }

    public bool DropWeekendTrades { get; init; }

    /// <summary>
    /// L&rsquo;état de <paramref name="symbol"/>, copié sous le verrou en tranches de <see cref="ExportSlice"/> trades ;
    /// recommencé si l&rsquo;instrument a bougé entre deux tranches.
    /// </summary>
    private (SymbolAnalytics Analytics, SymbolAnalytics.RawState State) ExportInSlices(string symbol)
    {
        // The head and trade count are taken in one lock acquisition. Trades are then copied in
        // `ExportSlice` chunks, each under its own acquisition, so other callers can run between
        // chunks. A chunk is accepted only if the same object is current, the revision is
        // unchanged and no trades were lost; otherwise the whole copy restarts. Example: 600,000
        // trades are copied as 250,000 + 250,000 + 100,000.
        SymbolAnalytics analytics;
        SymbolAnalytics.RawState head;
        int count;
        TradePrint[] trades;
        DateOnly[] sessions;
        bool intact;

        do
        {
            using (Hold())
            {
                analytics = GetAnalytics(symbol);
                (head, count) = analytics.ExportHead();
            }

            trades = new TradePrint[count];
            sessions = new DateOnly[count];
            intact = true;

            for (var from = 0; from < count && intact; from += ExportSlice)
                using (Hold())
                {
                    intact = ReferenceEquals(_analytics[symbol], analytics) && analytics.Revision == head.Revision
                          && analytics.TradeCount >= count;

                    if (intact)
                        analytics.CopyTrades(from, Math.Min(ExportSlice, count - from), trades, sessions);
                }
        } while (!intact);

        // The returned state is the head record with its trade and session arrays replaced by the
        // fresh copies.
        return (analytics, head with { Trades = trades, Sessions = sessions });
    }

    /// <summary>
    /// Ajoute les trades d'un symbole arrivés avant le direct, par tranches de <see cref="HistorySlice"/>.
    /// Ce qui ne s'ajoute pas en bout d'historique est fusionné hors verrou puis adopté.
    /// Retourne le nombre de trades insérés.
    /// </summary>
    public int MergeHistory(string symbol, IReadOnlyList<TradeEvent> history, bool duringLive = false)
    {
        // Weekend trades are filtered once into a new array, so the slicing below sees only kept
        // trades.
        if (DropWeekendTrades && history.Any(t => SessionCalendar.IsWeekend(t.Time)))
            history = history.Where(t => !SessionCalendar.IsWeekend(t.Time)).ToArray();

        var merged = 0;
        var offset = 0;
        // An array is needed only when there is more than one slice. A history of `HistorySlice`
        // trades or fewer is passed whole as a single slice.
        var array = history.Count > HistorySlice ? history as TradeEvent[] ?? history.ToArray() : null;

        // Each slice is appended in its own lock acquisition. The first slice that
        // `TryAppendHistory` rejects stops the loop, and everything from that slice on goes to the
        // merge path. Example: 12,000 trades become slices of 5,000, 5,000 and 2,000; if the
        // second is rejected, the remaining 7,000 start at offset 5,000.
        while (offset < history.Count)
        {
            var count = Math.Min(HistorySlice, history.Count - offset);
            IReadOnlyList<TradeEvent> slice = array is not null
                ? new ArraySegment<TradeEvent>(array, offset, count)
                : history;

            using (Hold())
            {
                var spec = SpecFor(symbol);
                if (spec is not null && !_contractByProduct.ContainsKey(spec.Product))
                    _contractByProduct[spec.Product] = symbol;

                if (!GetAnalytics(symbol).TryAppendHistory(slice, duringLive, out var appended))
                    break;

                merged += appended;
            }

            offset += count;
        }

        if (offset >= history.Count)
            return merged;

        // A non-zero offset with trades left implies more than one slice, so `array` was created.
        // An offset of 0 means nothing was appended and the whole history is merged.
        IReadOnlyList<TradeEvent> rest = offset != 0
            ? new ArraySegment<TradeEvent>(array!, offset, history.Count - offset)
            : history;

        for (var attempt = 1; ; attempt++)
        {
            var (old, state) = ExportInSlices(symbol);
            var raw = state.Expand();
            var fresh = SymbolAnalytics.BuildMerged(symbol, old.TickSize, DefaultTimeframe,
                old.TapeCapacity, raw, rest, out var added, duringLive, false);

            // Nothing new was merged, so no object is swapped and only the count from the appended
            // slices is returned.
            if (added == 0)
                return merged;

            MemoryRelief.Request();

            using (Hold())
            {
                if (ReferenceEquals(_analytics[symbol], old) && old.Revision == raw.Revision)
                {
                    // The earliest merged trade time is passed on to `AdoptFrom`. A rebase left
                    // pending by the merge is scheduled while the lock is still held.
                    fresh.AdoptFrom(old, raw.Trades.Count, EarliestMicros(rest));
                    _analytics[symbol] = fresh;

                    if (fresh.RebasePending)
                        ScheduleRebase(symbol);

                    return merged + added;
                }

                // After the third failed install, the remaining trades are merged into the current
                // object under the lock.
                if (attempt >= 3)
                    return merged + GetAnalytics(symbol).MergeHistory(rest, duringLive);
            }
        }
    }

    /// <summary>
    /// Remplace les trades de <paramref name="symbol"/> dans [<paramref name="from"/>, <paramref name="to"/>[
    /// (borné au début du direct) par <paramref name="history"/>. Retourne les trades ajoutés et retirés.
    /// </summary>
    public (int Added, int Removed) ReplaceHistory(string symbol, DateTimeOffset from, DateTimeOffset to,
        IReadOnlyList<TradeEvent> history)
    {
        // Each attempt maps the contract, copies the state in slices, and removes the copied
        // trades in [from, min(to, `LiveStart`)). It then merges `history` without the lock. If
        // nothing was removed and nothing added, no new object is built and `(0, 0)` is returned.
        if (DropWeekendTrades && history.Any(t => SessionCalendar.IsWeekend(t.Time)))
            history = history.Where(t => !SessionCalendar.IsWeekend(t.Time)).ToArray();

        var fromMicros = UnixMicros.From(from);
        var toMicros = UnixMicros.From(to);

        for (var attempt = 1; ; attempt++)
        {
            using (Hold())
            {
                var spec = SpecFor(symbol);
                if (spec is not null && !_contractByProduct.ContainsKey(spec.Product))
                    _contractByProduct[spec.Product] = symbol;
            }

            var (old, state) = ExportInSlices(symbol);
            var raw = state.Expand();
            var before = raw.Trades.Count;
            var removed = SymbolAnalytics.RemoveRange(raw.Trades, fromMicros, Math.Min(toMicros, raw.LiveStart));
            var fresh = SymbolAnalytics.BuildMerged(symbol, old.TickSize, DefaultTimeframe,
                old.TapeCapacity, raw, history, out var added, false, removed > 0);

            if (added == 0 && removed == 0)
                return (0, 0);

            MemoryRelief.Request();

            using (Hold())
            {
                if (ReferenceEquals(_analytics[symbol], old) && old.Revision == raw.Revision)
                {
                    // With removals, the earliest affected time is the smaller of `from` and the
                    // first replacement trade; otherwise it is the first replacement trade alone.
                    // Example: from 1,000 and earliest history 1,500 gives 1,000 with removals and
                    // 1,500 without. An empty history yields `long.MaxValue`, so `from` wins.
                    fresh.AdoptFrom(old, before,
                        removed > 0 ? Math.Min(fromMicros, EarliestMicros(history)) : EarliestMicros(history));
                    _analytics[symbol] = fresh;

                    if (fresh.RebasePending)
                        ScheduleRebase(symbol);

                    return (added, removed);
                }

                if (attempt >= 3)
                    return GetAnalytics(symbol).ReplaceHistory(fromMicros, toMicros, history);
            }
        }
    }

    /// <summary>
    /// Returns `long.MaxValue` for an empty list, which `Math.Min` callers treat as "no bound".
    /// </summary>
    private static long EarliestMicros(IReadOnlyList<TradeEvent> history)
    {
        var earliest = long.MaxValue;

        foreach (var trade in history)
            earliest = Math.Min(earliest, UnixMicros.From(trade.Time));

        return earliest;
    }

    public DateTimeOffset? LiveStart(string symbol)
    {
        using (Hold())
            return _analytics.TryGetValue(symbol, out var a) ? a.LiveStart : null;
    }

    public DateTimeOffset? FirstTradeAfter(string symbol, DateTimeOffset after)
    {
        using (Hold())
            return _analytics.TryGetValue(symbol, out var a) ? a.FirstTradeAfter(after) : null;
    }

    public DateTimeOffset? LastTradeTime(string symbol)
    {
        using (Hold())
            return _analytics.TryGetValue(symbol, out var a) ? a.LastTradeTime : null;
    }

    /// <summary>
    /// `HistorySlice` also caps the tape sent in a snapshot and is passed when new analytics are
    /// created. `ExportSlice` and `ProfileSlice` bound how much work one lock acquisition does.
    /// </summary>
    public const int HistorySlice = 5_000;
    public const int ExportSlice = 250_000;
    public const int ProfileSlice = 100_000;

    /// <summary>
    /// Value returned by `Hold` and released by `using`. Exactly one `Dispose` must match each
    /// `Hold`, or `_depth` and the monitor count drift apart.
    /// </summary>
    private readonly struct Held : IDisposable
    {
        private readonly MarketEngine _engine;
        private readonly string _who;
        private readonly long _since;
        private readonly long _gcSince;

        public Held(MarketEngine engine, string who, long since, long gcSince)
        {
            _engine = engine;
            _who = who;
            _since = since;
            _gcSince = gcSince;
        }

        public void Dispose()
        {
            // Depth and the pending slow wait are read and reset before `Monitor.Exit`, because
            // only the monitor protects them. The callbacks run after release, so handlers never
            // run holding `_gate`.
            var outermost = _engine._depth == 1;
            _engine._depth--;

            var slowWait = outermost ? _engine._slowWait : null;

            if (outermost)
                _engine._slowWait = null;

            Monitor.Exit(_engine._gate);

            if (!outermost)
                return;

            if (slowWait is { } wait)
                _engine.SlowWait?.Invoke(wait.Who, wait.Millis);

            // Hold time runs from just after entry to just after release. Both `SlowHold` and
            // `SlowHoldGc` fire at or above the threshold, the latter with the GC pause time that
            // accrued during the hold.
            var held = (long)Stopwatch.GetElapsedTime(_since).TotalMilliseconds;

            if (held < _engine.SlowHoldMs)
                return;

            _engine.SlowHold?.Invoke(_who, held);
            _engine.SlowHoldGc?.Invoke(_who, held,
                (long)TimeSpan.FromTicks(GC.GetTotalPauseDuration().Ticks - _gcSince).TotalMilliseconds);
        }
    }

    /// <summary>
    /// Cached progress of a profile whose start is fixed. `Owner` and `Reorders` tell whether it
    /// still matches the live analytics, `Next` is the next trade index to add, and `To` is the
    /// last end reached. `Shown` caches the UI result for index `ShownAt`, where -1 means never
    /// computed.
    /// </summary>
    private sealed class RunningProfile
    {
        public required SymbolAnalytics Owner;
        public required VolumeProfile Profile;
        public long Reorders;
        public long To;
        public int Next;
        public UiProfile? Shown;
        public int ShownAt = -1;
    }

    /// <summary>
    /// The timeframe is checked before the lock, so a bad value throws without locking. A product
    /// with no contract or analytics gets an empty snapshot using the spec tick size. Candles stay
    /// empty while a background series build is running. Only the last `maxCandles` closed candles
    /// are sent: 7,000 candles with the default limit gives `first` = 2,000 and 5,000 sent.
    /// </summary>
    public UiSnapshot BuildSnapshot(string product, int timeframe = DefaultTimeframe, int maxCandles = 5_000)
    {
        CheckTimeframe(timeframe);

        using (Hold())
        {
            var symbol = _contractByProduct.GetValueOrDefault(product);
            var tickSize = SpecFor(symbol ?? product)?.TickSize ?? .25;

            if (symbol is null || !_analytics.TryGetValue(symbol, out var analytics))
                return new("snapshot", product, symbol, timeframe, tickSize, [],
                    new([], null, null, null, 0), null, []);

            UiCandle[] candles = [];

            if (SeriesReady(symbol, analytics, timeframe))
            {
                var closed = analytics.SeriesFor(timeframe).Candles;
                var first = Math.Max(0, closed.Count - maxCandles);

                candles = new UiCandle[closed.Count - first];

                for (var i = 0; i < candles.Length; i++)
                    candles[i] = ToUi(closed[first + i]);
            }

            return new("snapshot", product, symbol, timeframe, analytics.TickSize, candles,
                ToUi(analytics.Profile.Compute(0.7)), ToUi(analytics.Levels),
                [.. Enumerable.Reverse<TapePrint>(analytics.Tape)
                    .Take(HistorySlice)
                    .Reverse()
                    .Select(ToUi)]);
        }
    }

    /// <summary>
    /// This method calls `SeriesFor` directly instead of `SeriesReady`, so it builds a missing
    /// series under the lock whatever the trade count.
    /// </summary>
    public UiCandle[] CandlesNow(string product, int timeframe)
    {
        CheckTimeframe(timeframe);

        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _analytics.TryGetValue(symbol, out var analytics)
                    ? analytics.SeriesFor(timeframe).Candles.Select(ToUi).ToArray()
                    : [];
    }

    /// <summary>
    /// Null only when the product has no contract. Without analytics it still returns the book,
    /// using the spec tick size, an empty tape and no profile.
    /// </summary>
    public UiMarket? BuildMarket(string product, bool includeProfile, int depth = int.MaxValue)
    {
        using (Hold())
        {
            var symbol = _contractByProduct.GetValueOrDefault(product);

            if (symbol is null)
                return null;

            _analytics.TryGetValue(symbol, out var analytics);

            UiBook? uiBook = null;
            UiBbo? bbo = null;

            if (Books.TryGet(symbol, out var book) && book is not null)
            {
                var state = book.State.ToString();

                if (_lastBooks.TryGetValue(symbol, out var held)
                    && held.Version == book.Version && held.Depth == depth
                    && held.Book.State == state && held.Book.StaleReason == book.StaleReason)
                    uiBook = held.Book;
                else
                {
                    var snapshot = book.GetSnapshot(depth);
                    uiBook = new(state, snapshot.StaleReason, snapshot.Version,
                        ToUi(snapshot.Bids), ToUi(snapshot.Asks), snapshot.IsCrossed);
                    _lastBooks[symbol] = (snapshot.Version, depth, uiBook);
                }

                // A side's price is null when that side had no update or was cleared, and a
                // missing size becomes 0.
                if (book.LastBbo is { } top)
                    bbo = new(top.HasBidUpdate && !top.BidCleared ? top.BidPrice : null, top.BidSize ?? 0,
                        top.HasAskUpdate && !top.AskCleared ? top.AskPrice : null, top.AskSize ?? 0);
            }

            return new("market", product, symbol, analytics?.TickSize ?? TickSizeFor(symbol),
                [.. analytics?.TakeNewTape().Select(ToUi) ?? []], uiBook, bbo,
                ToUi(analytics?.Levels),
                includeProfile && analytics is not null ? ToUi(analytics.Profile.Compute(0.7)) : null);
        }
    }

    /// <summary>
    /// Returns 0 when the product or its analytics is unknown.
    /// </summary>
    public long RevisionOf(string product)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol && _analytics.TryGetValue(symbol, out var a)
                ? a.Revision : 0;
    }

    public void MarkAllStale(string reason)
    {
        using (Hold()) Books.MarkAllStale(reason);
    }

    public void CheckTimeouts(DateTimeOffset now, TimeSpan maxSilence)
    {
        using (Hold()) Books.CheckTimeouts(now, maxSilence);
    }

    /// <summary>Mises à jour rejetées par le carnet du symbole, et nombre de niveaux acheteurs croisant la meilleure vente.</summary>
    public (long Rejected, int Crossed) BookHealth(string symbol)
    {
        // The book is matched with ordinal `==`, unlike the case-insensitive maps. `crossed`
        // counts bid levels priced at or above the first ask level. Example: first ask 100.5 and
        // bids 101, 100.5, 100 give 2; no asks give 0.
        using (Hold())
        {
            var book = Books.Books.FirstOrDefault(b => b.Symbol == symbol);

            if (book is null)
                return (0, 0);

            var snapshot = book.GetSnapshot(int.MaxValue);
            var crossed = snapshot.Asks.Count == 0
                ? 0
                : snapshot.Bids.Count(l => l.Price >= snapshot.Asks[0].Price);

            return (book.RejectedUpdates, crossed);
        }
    }

    public IReadOnlyList<string> StaleBooks()
    {
        using (Hold())
            return Books.Books.Where(b => b.State == BookState.Stale).Select(b => b.Symbol).ToList();
    }

    /// <summary>
    /// Null when nothing is known, the series is not ready yet (a background build may be started),
    /// or no candle changed since the last call.
    /// </summary>
    public UiCandles? TakeCandles(string product, int timeframe)
    {
        CheckTimeframe(timeframe);

        using (Hold())
        {
            var symbol = _contractByProduct.GetValueOrDefault(product);

            if (symbol is null || !_analytics.TryGetValue(symbol, out var analytics)
                || !SeriesReady(symbol, analytics, timeframe))
                return null;

            var dirty = analytics.TakeDirtyCandles(timeframe);

            return dirty.Count == 0
                ? null
                : new("candles", product, timeframe, [.. dirty.Select(ToUi)]);
        }
    }

    /// <summary>
    /// Same readiness rule as the other candle queries. While the series is being built, it returns
    /// an empty list with the real tick size.
    /// </summary>
    public (IReadOnlyList<FootprintCandle> Candles, double TickSize) FootprintCandles(
        string product, int timeframe, long fromTime, long toTime, int maxCandles)
    {
        CheckTimeframe(timeframe);

        using (Hold())
        {
            var symbol = _contractByProduct.GetValueOrDefault(product);

            if (symbol is null || !_analytics.TryGetValue(symbol, out var analytics))
                return ([], .25);

            return SeriesReady(symbol, analytics, timeframe)
                ? (analytics.SeriesFor(timeframe).Footprint(fromTime, toTime, maxCandles), analytics.TickSize)
                : ([], analytics.TickSize);
        }
    }

    /// <summary>Le graphique footprint : les cellules de chaque bougie et les déséquilibres achat et vente (<see cref="FootprintImbalance"/>).</summary>
    public UiFootprint BuildFootprint(string product, int timeframe, long fromTime, long toTime,
        double imbalanceRatio = 3, long minVolume = 5)
    {
        // The footprint is capped at 300 candles. Each candle's imbalance levels are split by
        // `BuySide` into separate buy and sell price lists.
        CheckTimeframe(timeframe);

        using (Hold())
        {
            var symbol = _contractByProduct.GetValueOrDefault(product);

            if (symbol is null || !_analytics.TryGetValue(symbol, out var analytics)
                || !SeriesReady(symbol, analytics, timeframe))
                return new("footprint", product, timeframe, []);

            var candles = analytics.SeriesFor(timeframe).Footprint(fromTime, toTime, 300).Select(fc =>
            {
                var levels = FootprintImbalance.Compute(fc, analytics.TickSize, imbalanceRatio, minVolume);

                return new UiFootprintCandle(fc.Time,
                    fc.Cells.Select(c => new UiFootprintCell(c.Price, c.BuyVolume, c.SellVolume)).ToArray(),
                    levels.Where(i => i.BuySide).Select(i => i.Price).ToArray(),
                    levels.Where(i => !i.BuySide).Select(i => i.Price).ToArray());
            }).ToArray();

            return new("footprint", product, timeframe, candles);
        }
    }

    /// <summary>
    /// VWAP and its deviation are rounded to four decimals before being sent.
    /// </summary>
    private static UiCandle ToUi(Candle c) =>
        new(c.Time, c.Open, c.High, c.Low, c.Close, c.Volume, c.BuyVolume, c.SellVolume,
            c.Delta, c.Cvd, Math.Round(c.Vwap, 4), Math.Round(c.VwapSd, 4))
        {
            DeltaMin = c.DeltaMin,
            DeltaMax = c.DeltaMax
        };

    /// <summary>
    /// Microseconds become fractional milliseconds. An aggressor other than buy or sell is sent as
    /// `?`.
    /// </summary>
    private static UiTrade ToUi(TapePrint t) => new(t.Seq, t.TimeMicros / 1000.0, t.Price, t.Size,
        t.Aggressor switch
        {
            Aggressor.Buy => "B",
            Aggressor.Sell => "S",
            _ => "?",
        }, t.Inferred);

    private static UiLevel[] ToUi(IReadOnlyList<BookLevel> levels)
    {
        var result = new UiLevel[levels.Count];

        for (var i = 0; i < result.Length; i++)
            result[i] = new(levels[i].Price, levels[i].Size, levels[i].Orders);

        return result;
    }

    /// <summary>
    /// Entries are ordered by symbol so the report is stable from one call to the next.
    /// </summary>
    public string MemoryReport()
    {
        using (Hold())
            return _analytics.Count == 0
                ? "aucun contrat"
                : string.Join(" ; ", _analytics.OrderBy(kv => kv.Key).Select(kv => kv.Key + " " + kv.Value.MemoryReport()));
    }

    /// <summary>
    /// Integer division truncates microseconds to whole seconds.
    /// </summary>
    public long? EarliestTradeSeconds(string product)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _analytics.TryGetValue(symbol, out var a) && a.EarliestTradeMicros is { } micros
                    ? micros / 1_000_000
                    : null;
    }

    /// <summary>
    /// For an unknown product the whole range counts as one gap, clamped to 0 when the range is
    /// reversed. Example: from 100 to 40 gives 0.
    /// </summary>
    public long LargestGapSeconds(string product, long fromSeconds, long toSeconds)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _analytics.TryGetValue(symbol, out var a)
                    ? a.LargestGapMicros(fromSeconds * 1_000_000, toSeconds * 1_000_000) / 1_000_000
                    : Math.Max(0, toSeconds - fromSeconds);
    }

    public (long Count, long LastMicros, long Edits) TradeStamp(string product)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _analytics.TryGetValue(symbol, out var a)
                    ? (a.TradeCount, a.LastTradeMicros ?? 0, a.TradeEdits)
                    : (0, 0, 0);
    }

    /// <summary>
    /// Returns `long.MinValue` when the product or its analytics is unknown.
    /// </summary>
    public long EditedFromSince(string product, long since)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _analytics.TryGetValue(symbol, out var a)
                    ? a.EditedFromSince(since)
                    : long.MinValue;
    }

    /// <summary>
    /// Trades dont l&rsquo;horodatage tombe dans <c>[<paramref name="fromSeconds"/>, <paramref name="toSeconds"/>[</c>,
    /// avec le <c>tickSize</c> du contrat.
    /// </summary>
    public (TradePrint[] Trades, double TickSize) TradesBetween(string product, double fromSeconds, double toSeconds)
    {
        // Seconds are scaled to microseconds and truncated by the cast, and the tick size comes
        // from the spec lookup.
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                    && _analytics.TryGetValue(symbol, out var a)
                ? (a.TradesBetween((long)(fromSeconds * 1e6), (long)(toSeconds * 1e6)), TickSizeFor(symbol))
                : ([], .25);
    }

    public (TradePrint[] Trades, double TickSize, long Edits) TradesFromMicros(string product, long fromMicros)
    {
        using (Hold())
        {
            if (_contractByProduct.GetValueOrDefault(product) is not { } symbol
                || !_analytics.TryGetValue(symbol, out var analytics))
                return ([], .25, 0);

            return (analytics.TradesBetween(fromMicros, long.MaxValue), TickSizeFor(symbol), analytics.TradeEdits);
        }
    }

    /// <summary>
    /// Profil de volume de la plage, calculé par tranches de <see cref="ProfileSlice"/> trades
    /// sans tenir le verrou d&rsquo;une tranche à l&rsquo;autre ; au troisième essai, d&rsquo;un seul tenant.
    /// </summary>
    public UiProfile ProfileBetween(string product, double fromSeconds, double toSeconds)
    {
        // Reversed bounds are swapped before the conversion to microseconds.
        var (from, to) = fromSeconds <= toSeconds ? (fromSeconds, toSeconds) : (toSeconds, fromSeconds);
        var fromMicros = (long)(from * 1e6);
        var toMicros = (long)(to * 1e6);

        // Each attempt records `Reorders` and the starting index under one acquisition. It then
        // adds trades in `ProfileSlice` chunks, one acquisition each, checking that the same
        // object is current with the same `Reorders`. Any change discards the partial profile and
        // restarts. Example: 250,000 trades in range take chunks of 100,000, 100,000 and 50,000.
        for (var attempt = 1; ; attempt++)
        {
            SymbolAnalytics analytics;
            long reorders;
            int index;
            VolumeProfile profile;

            using (Hold())
            {
                if (_contractByProduct.GetValueOrDefault(product) is not { } symbol
                    || !_analytics.TryGetValue(symbol, out analytics!))
                    return new([], null, null, null, 0);

                // The third attempt computes the profile in one lock acquisition, so it cannot be
                // invalidated.
                if (attempt >= 3)
                    return ToUi(analytics.ProfileBetween(fromMicros, toMicros));

                (reorders, index) = (analytics.Reorders, analytics.FirstIndexFrom(fromMicros));
                profile = new(analytics.TickSize);
            }

            var done = false;
            var unchanged = true;

            while (!done && unchanged)
                using (Hold())
                {
                    unchanged = _contractByProduct.GetValueOrDefault(product) is { } symbol
                        && _analytics.TryGetValue(symbol, out var current)
                        && ReferenceEquals(current, analytics) && analytics.Reorders == reorders;

                    if (unchanged)
                        index = analytics.AddToProfile(profile, index, ProfileSlice, toMicros, out done);
                }

            if (unchanged)
                return ToUi(profile.Compute(0.7));
        }
    }

    /// <summary>
    /// Comme <see cref="ProfileBetween"/>, mais le profil d&rsquo;une plage au début fixe est gardé et
    /// seulement avancé jusqu&rsquo;à la nouvelle fin.
    /// </summary>
    public UiProfile RunningProfileBetween(string product, double fromSeconds, double toSeconds)
    {
        // Reversed ranges bypass the cache. Otherwise the cache key is (product, start
        // microseconds), so each distinct start keeps its own running profile.
        if (fromSeconds > toSeconds)
            return ProfileBetween(product, fromSeconds, toSeconds);

        var fromMicros = (long)(fromSeconds * 1e6);
        var toMicros = (long)(toSeconds * 1e6);
        var key = (product, fromMicros);

        lock (_runningLock)
            for (var attempt = 1; attempt < 3; attempt++)
            {
                SymbolAnalytics analytics;
                RunningProfile session;
                bool done, current;

                using (Hold())
                {
                    if (_contractByProduct.GetValueOrDefault(product) is not { } symbol
                        || !_analytics.TryGetValue(symbol, out analytics!))
                    {
                        _running.Remove(key);
                        return new([], null, null, null, 0);
                    }

                    // A cached profile is rebuilt from the start of its range when it is missing,
                    // belongs to a replaced object, has seen a reorder, or is asked for an earlier
                    // end than it already covers. Reaching 32 entries clears the whole cache
                    // before the new one is added.
                    if (!_running.TryGetValue(key, out session!)
                        || !ReferenceEquals(session.Owner, analytics)
                        || session.Reorders != analytics.Reorders
                        || toMicros < session.To)
                    {
                        if (_running.Count >= 32)
                            _running.Clear();

                        session = _running[key] = new()
                        {
                            Owner = analytics,
                            Profile = new(analytics.TickSize),
                            Reorders = analytics.Reorders,
                            Next = analytics.FirstIndexFrom(fromMicros),
                        };
                    }
                }

                done = false;
                current = true;

                // The profile is advanced from `session.Next` in `ProfileSlice` chunks, with the
                // same object and reorder check before each chunk.
                while (!done && current)
                    using (Hold())
                    {
                        current = _contractByProduct.GetValueOrDefault(product) is { } symbol
                            && _analytics.TryGetValue(symbol, out var owner)
                            && ReferenceEquals(owner, analytics) && analytics.Reorders == session.Reorders;

                        if (current)
                            session.Next = analytics.AddToProfile(session.Profile, session.Next, ProfileSlice,
                                toMicros, out done);
                    }

                // An invalidated profile is dropped and rebuilt on the next pass. After two
                // passes, the fallback after the lock computes the profile with `ProfileBetween`.
                if (!current)
                {
                    _running.Remove(key);
                    continue;
                }

                session.To = toMicros;

                // The UI profile is recomputed only when `Next` has moved. A later end with no new
                // trades returns the same cached object.
                if (session.Shown is null || session.ShownAt != session.Next)
                {
                    session.Shown = ToUi(session.Profile.Compute(0.7));
                    session.ShownAt = session.Next;
                }

                return session.Shown;
            }

        return ProfileBetween(product, fromSeconds, toSeconds);
    }

    private static UiProfile ToUi(VolumeProfileResult p) => new(
        [.. p.Levels.Select(l => new UiProfileLevel(l.Price, l.Volume, l.BuyVolume, l.SellVolume))],
        p.Poc, p.Vah, p.Val, p.TotalVolume);

    /// <summary>
    /// The session date is sent as `yyyy-MM-dd` and the partial-from time as Unix milliseconds.
    /// </summary>
    private static UiSession? ToUi(SessionLevels? s) => s is null ? null : new(
        s.Session.ToString("yyyy-MM-dd"), s.Open, s.High, s.Low, s.Close, s.PreviousClose,
        s.PartialFrom is { } from ? from.ToUnixTimeMilliseconds() : null);

    /// <summary>
    /// The check rejects zero, values above 86,400 and values below -2,000,000; any other value,
    /// negative ones included, is accepted.
    /// </summary>
    private static void CheckTimeframe(int seconds)
    {
        if (seconds > 86400 || seconds < -2000000 || seconds == 0)
            throw new ArgumentOutOfRangeException(nameof(seconds));
    }

    /// <summary>
    /// Callers hold `_gate`. An existing series is ready at once. Below `BackgroundSeriesFrom`
    /// trades the series is built synchronously under the lock. Above it, one background build is
    /// started per (symbol, timeframe) and false is returned, so callers send empty results until
    /// the build is installed.
    /// </summary>
    private bool SeriesReady(string symbol, SymbolAnalytics analytics, int timeframe)
    {
        if (analytics.HasSeries(timeframe))
            return true;

        if (analytics.TradeCount < BackgroundSeriesFrom)
        {
            analytics.SeriesFor(timeframe);
            return true;
        }

        if (_buildingSeries.Add((symbol, timeframe)))
            Task.Run(() => BuildSeries(symbol, timeframe));

        return false;
    }

    public bool HasSeries(string product, int timeframe)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _analytics.TryGetValue(symbol, out var analytics)
                && analytics.HasSeries(timeframe);
    }

    public bool BuildingSeries(string product, int timeframe)
    {
        using (Hold())
            return _contractByProduct.GetValueOrDefault(product) is { } symbol
                && _buildingSeries.Contains((symbol, timeframe));
    }

    /// <summary>
    /// The method copies the state in slices and checks under the lock that no series appeared
    /// meanwhile. It feeds the copied trades into a new series without the lock, then installs the
    /// series only if the same object at the same revision is current. After the third failed
    /// install, or on any exception, the series is built under the lock. The in-flight flag is
    /// always cleared, and `SeriesBuilt` fires only when a background-built series was installed.
    /// </summary>
    private void BuildSeries(string symbol, int timeframe)
    {
        var started = Stopwatch.GetTimestamp();
        int? built = null;

        try
        {
            for (var attempt = 1; ; attempt++)
            {
                var (analytics, state) = ExportInSlices(symbol);
                CandleSeries series;

                using (Hold())
                {
                    if (GetAnalytics(symbol).HasSeries(timeframe))
                        return;

                    series = analytics.NewSeries(timeframe);
                }

                for (var index = 0; index < state.Trades.Length; index++)
                    series.Add(in state.Trades[index], state.Sessions[index]);

                using (Hold())
                {
                    var current = GetAnalytics(symbol);

                    if (current.HasSeries(timeframe))
                        return;

                    if (ReferenceEquals(current, analytics) && current.Revision == state.Revision)
                    {
                        current.AdoptSeries(timeframe, series, state.Trades.Length);
                        built = state.Trades.Length;
                        return;
                    }

                    if (attempt >= 3)
                    {
                        current.SeriesFor(timeframe);
                        return;
                    }
                }
            }
        }
        catch (Exception failure)
        {
            SeriesFailed?.Invoke(symbol, failure);

            using (Hold())
                GetAnalytics(symbol).SeriesFor(timeframe);
        }
        finally
        {
            using (Hold())
                _buildingSeries.Remove((symbol, timeframe));

            if (built is { } trades)
                SeriesBuilt?.Invoke(symbol, timeframe, trades,
                    (long)Stopwatch.GetElapsedTime(started).TotalMilliseconds);
        }
    }

    /// <summary>Une série construite en tâche de fond : symbole, timeframe, trades, durée en millisecondes.</summary>
    public Action<string, int, int, long>? SeriesBuilt { get; set; }

    /// <summary>Une construction de série en tâche de fond qui a échoué.</summary>
    public Action<string, Exception>? SeriesFailed { get; set; }

    /// <summary>
    /// Callers must hold `_gate`. A missing symbol gets new analytics, so even a query for an
    /// unknown symbol creates an entry.
    /// </summary>
    private SymbolAnalytics GetAnalytics(string symbol)
    {
        if (!_analytics.TryGetValue(symbol, out var a))
            _analytics[symbol] = a = new(symbol, TickSizeFor(symbol), DefaultTimeframe, HistorySlice);
        return a;
    }

    /// <summary>
    /// Timeframes are in seconds, so 60 is the one-minute series used whenever a new analytics
    /// object is created.
    /// </summary>
    public const int DefaultTimeframe = 60; // 1 min
}
