using System.Diagnostics;
using System.Text.Json;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// The calculations behind the flow studies: Book Imbalance, the Real-Time Big
/// Trades dots, the Deep Trades markers and the Liquidity Void blocks. Each is
/// cached against the bars and inputs it was computed from.
/// </summary>
public sealed class FlowStudies
{
    private readonly IFlowHost _host;
    private readonly LocalStore _settings;

    // At most this many new candles are taken on incrementally; past that the next
    // scan is a full one.
    const int NewCandlesKept = 3;

    // A tail at least this many trades long moves the cut forward.
    const int TailFold = 256;

    // The shortest gap between two trades, in microseconds, that counts as quiet.
    const long MinQuiet = 1000;

    // Trades more than this far before the last one read count as settled.
    private const long SettleMicros = 2_000_000;

    // How many trades one slice of a fixed-threshold Deep Trades rebuild reads.
    private const int FullScanSlice = 50_000;

    // Settings key of the saved Deep Trades analyses, which walk the whole history.
    private const string DeepAnalysisKey = "deepTrades.analysis";

    // Loaded from the settings on first use.
    private Dictionary<string, DeepAnalysis>? _deepAnalyses;
    private readonly Dictionary<(string Product, int Timeframe, string Id), TradeCache<BigTrade>> _bigTrades = new();
    private readonly Dictionary<(string Product, int Timeframe, string Id), (string Inputs, DateTime CalculatedAt,
        IReadOnlyList<LiquidityVoid> Zones)> _voids = new();

    // Per candle: the summed imbalance readings and how many were taken.
    private readonly Dictionary<(string Product, int Timeframe, string Id), Dictionary<long, (double Value, int Samples)>> _imbalance = new();
    private readonly Dictionary<(string Product, int Timeframe, string Id), DeepCache> _deepTrades = new();

    internal FlowStudies(IFlowHost host, LocalStore settings)
    {
        _host = host;
        _settings = settings;
    }

    // Read through the host at each use, so a replaced engine or store is picked up.
    private MarketEngine Engine => _host.Engine;
    private MarketStore Store => _host.Store;

    public static int LastQuietStart(TradePrint[] prints, long quietMicros,
        bool newSecond = false)
    {
        // Never below MinQuiet, whatever the caller asked for.
        long quiet = Math.Max(quietMicros, MinQuiet);
        // Stops at index 1, since index 0 has no earlier trade; the latest qualifying gap wins
        // because the scan runs backwards.
        for (int i = prints.Length - 1; i > 0; i--)
        {
            long gap = prints[i].TimeMicros - prints[i - 1].TimeMicros;
            // A gap exactly equal to quiet does not count.
            if (gap <= quiet) continue;
            // When asked, the gap must also start a new second.
            if (newSecond && prints[i].TimeMicros / 1_000_000 ==
                prints[i - 1].TimeMicros / 1_000_000) continue;
            // The index returned is the first trade after the gap, e.g. trades at 0, 500 and 3000
            // µs with quiet 1000 return 2.
            return i;
        }
        // No such gap.
        return -1;
    }

    // How often each kind of work was done.
    public int FullScans { get; private set; }
    public int Waited { get; private set; }
    public int TailScans { get; private set; }

    // A cached result is rebuilt from scratch at least this often.
    public static TimeSpan FullEvery { get; } = TimeSpan.FromMinutes(30);

    // How long a revision of the tape must stay unchanged before it is read.
    public static TimeSpan RevisionQuiet { get; set; } = TimeSpan.FromSeconds(1);

    // How long after a full scan a revision is waited for at all.
    public static TimeSpan RevisionMaxWait { get; set; } = TimeSpan.FromSeconds(8);

    // How often the automatic Deep Trades threshold is recomputed.
    public static TimeSpan DeepThresholdEvery { get; set; } = TimeSpan.FromMinutes(10);

    // How long a Deep Trades breakage must stay quiet before the rebuild.
    public static TimeSpan DeepQuiet { get; set; } = TimeSpan.FromSeconds(3);

    // The longest a Deep Trades rebuild is put off.
    public static TimeSpan DeepMaxWait { get; set; } = TimeSpan.FromSeconds(30);

    private TradeCache<T> Scan<T>(TradeCache<T>? known, string product,
        (long Tape, long Top, long Tape20) stamp, int count, string inputs,
        double from, int max, Func<T, double> timeOf, Func<T, long> sizeOf,
        Func<TradePrint[], double, long, (List<T> List, long Threshold)> find,
        Func<TradePrint[], int> cut)
    {
        DateTime now = DateTime.UtcNow;
        // A minute past the current time, so trades stamped slightly ahead of the local clock are
        // still read.
        long caughtUp = DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60;

        // Incremental only when the candle count has not shrunk, at most NewCandlesKept new
        // candles arrived, and the window start has not moved back; otherwise trades before the
        // old From would be missing.
        bool incremental = known != null && count >= known.Count &&
            count - known.Count <= NewCandlesKept && from >= known.From;

        // A revision of the tape since the last full scan is not read at once:
        // the cached result stays on screen until the revision has stopped
        // moving for RevisionQuiet, and only while RevisionMaxWait has not
        // passed since that scan.
        //
        // The inputs are in the check, so changing them still recalculates on
        // the next call.
        if (known != null && known.Inputs == inputs && known.Stamp.Tape20 != stamp.Tape20 &&
            now - known.FullAt < RevisionMaxWait)
        {
            // SeenRevision and SeenAt track the latest revision; each new value restarts the
            // RevisionQuiet wait.
            if (known.SeenRevision != stamp.Tape20)
            {
                // A revision not seen before: note it and wait.
                Waited++;
                // Returning with At set to now makes the caller's one-second shortcut skip the
                // next calls too.
                return known with { At = now, SeenRevision = stamp.Tape20, SeenAt = now };
            }

            if (now - known.SeenAt < RevisionQuiet)
            {
                Waited++;
                return known with { At = now };
            }
        }

        // Any of these forces a full scan: no cache, changed inputs, too many new candles or an
        // earlier window start, a revision of the tape, no usable cut, or FullEvery elapsed.
        if (known == null || known.Inputs != inputs || !incremental ||
            known.Stamp.Tape20 != stamp.Tape20 || double.IsNaN(known.TailFrom) ||
            now - known.FullAt > FullEvery)
        {
            FullScans++;
            (TradePrint[] prints, double tick) = Engine.TradesBetween(product, from, caughtUp);
            (List<T> list, long threshold) = find(prints, tick, 0);
            // The cut time is the first trade after the quiet gap; with no gap found, or only at
            // index 0, TailFrom is NaN and the next call scans fully.
            int cutAt = cut(prints);
            // Full and Shown start as the same list, and Threshold from this scan is reused for
            // every tail scan until the next full one.
            return new(inputs, stamp, count, now, now,
                cutAt > 0 ? prints[cutAt].TimeMicros / 1_000_000.0 : double.NaN,
                list, list, threshold, known?.Alerted ?? 0, from);
        }

        // Only the tail. Trades before the previous cut are complete already.
        TailScans++;
        (TradePrint[] tail, double tickAgain) = Engine.TradesBetween(product, known.TailFrom, caughtUp);

        // The tail is found with the threshold of the last full scan.
        List<T> freshTail = find(tail, tickAgain, known.Threshold).List;

        // Before the cut: what the cache already has. After it: what is new.
        List<T> joined = [.. known.Full.Where(t => timeOf(t) < known.TailFrom && timeOf(t) >= from),
            .. freshTail.Where(t => timeOf(t) >= known.TailFrom)];
        IReadOnlyList<T> full = known.Full;
        double tailFrom = known.TailFrom;

        // A tail long enough to fold moves the cut forward, and what lies before
        // the new cut is kept instead of being searched again every scan. While
        // the tail is short the known cut stands.
        if (tail.Length >= TailFold)
        {
            int newCut = cut(tail);
            if (newCut > 0)
            {
                // The new cut only ever moves forward; a cut at or before the known one leaves
                // Full and TailFrom as they were.
                double settledTo = tail[newCut].TimeMicros / 1_000_000.0;
                if (settledTo > known.TailFrom)
                {
                    List<T> kept = [];
                    kept.AddRange(joined.Where(t => timeOf(t) < settledTo));
                    full = kept;
                    tailFrom = settledTo;
                }
            }
        }

        // At most max shown: the largest ones, back in time order.
        if (joined.Count > max)
        {
            // Sorting by size then taking max keeps the biggest, and the second sort restores time
            // order for drawing.
            joined = [.. joined.OrderByDescending(sizeOf).Take(max).OrderBy(timeOf)];
        }

        // Full is only replaced when the cut moved, so the next tail scan still starts at
        // TailFrom.
        return known with { Stamp = stamp, Count = count, At = now, Shown = joined,
            Full = full, TailFrom = tailFrom, From = from };
    }


    // Averages the imbalance readings taken while each candle was the last one,
    // then smooths the line over the given number of candles.

    public double[] BookImbalanceFor(string product, int timeframe, Study study)
    {
        IReadOnlyList<UiCandle> candles = Store.Series(product, timeframe).Candles;
        double[] values = new double[candles.Count];
        Array.Fill(values, double.NaN);
        if (candles.Count == 0) return values;

        var key = (product, timeframe, study.Id);
        if (!_imbalance.TryGetValue(key, out var buckets)) _imbalance[key] = buckets = [];

        // levels is clamped to 1..50; a null result (e.g. no usable book) adds no sample for this
        // call.
        double? norm = FlowRules.Imbalance(Store.Product(product).Book,
            (int)Math.Clamp(study.Input("levels"), 1, 50));
        if (norm is { } value)
        {
            // Each reading is credited to the last candle only, so older candles keep the average
            // they had while current.
            long candle = candles[^1].Time;
            ( double sum, int samples) = buckets.GetValueOrDefault(candle);
            buckets[candle] = (sum + value, samples + 1);
            // Keys are candle times, so ordering them removes the oldest; 5001 buckets drop
            // exactly one.
            if (buckets.Count > 5000)
            {
                // The oldest buckets go, so memory stays bounded however long
                // the product has been traded for.
                foreach (var old in buckets.Keys.Order().Take(buckets.Count - 5000).ToList())
                    buckets.Remove(old);
            }
        }

        for (int i = 0; i < candles.Count; i++)
        {
            // Candles with no recorded reading stay NaN, e.g. everything before this study started
            // sampling.
            if (buckets.TryGetValue(candles[i].Time, out ( double sum, int samples) b) && b.samples > 0)
                values[i] = b.sum / b.samples;
        }

        int smooth = (int)Math.Clamp(study.Input("smooth"), 1, 100);
        if (smooth <= 1) return values;

        // A simple average over the candles actually counted — a candle with
        // no reading does not bring the line down, it is simply not part of
        // that window.
        double[] averaged = new double[values.Length];
        for (int i = 0; i < values.Length; i++)
        {
            double sum = 0;
            int count = 0;
            for (int j = Math.Max(0, i - smooth + 1); j <= i; j++)
                if (double.IsFinite(values[j])) { sum += values[j]; count++; }
            // A candle with no reading of its own stays NaN even if neighbours have values; e.g.
            // smooth 3 over 2, NaN, 4 gives 2, NaN, 3.
            averaged[i] = count > 0 && double.IsFinite(values[i]) ? sum / count : double.NaN;
        }
        return averaged;
    }

    /// <summary>
    /// Sorted by key so the same inputs give the same string whatever order they are stored in.
    /// </summary>
    private static string InputsKey(Study study) =>
        string.Join(",", study.Inputs.OrderBy(i => i.Key).Select(i => $"{i.Key}={i.Value}"));

    public IReadOnlyList<BigTrade> BigTradesFor(string product, int timeframe, Study study)
    {
        IReadOnlyList<UiCandle> candles = Store.Series(product, timeframe).Candles;
        if (candles.Count == 0) return [];

        (long, long, long) stamp = Engine.TradeStamp(product);
        string inputs = InputsKey(study);
        var key = (product, timeframe, study.Id);
        bool had = _bigTrades.TryGetValue(key, out var known);

        // Returns the cache when nothing moved, or when it was touched under a second ago, which
        // throttles rescans to about once a second.
        if (had && known!.Inputs == inputs &&
            (known.Stamp == stamp && known.Count == candles.Count ||
             DateTime.UtcNow - known.At < TimeSpan.FromSeconds(1))) return known.Shown;

        // Only the lookback is read, not the whole history.
        int lookback = (int)Math.Clamp(study.Input("lookback"), 10, 2000);
        // With fewer candles than the lookback the window starts at the first candle.
        long from = candles[Math.Max(0, candles.Count - lookback)].Time;
        long minSize = (long)Math.Max(1, study.Input("minSize"));
        bool group = study.Input("group") == 1;
        int max = (int)Math.Clamp(study.Input("max"), 10, 5000);

        // The cut is the last quiet gap between trades that also starts a new second.
        TradeCache<BigTrade> cache = Scan(had ? known : null, product, stamp, candles.Count, inputs,
            from, max, t => t.Time, t => t.Size,
            (prints, tick, _) => (FlowZones.BigTrades(prints, tick, minSize, group, max), 0),
            prints => LastQuietStart(prints, 0, newSecond: true));
        _bigTrades[key] = cache;
        return cache.Shown;
    }

    /// <summary>
    /// Two thirds of the threshold, at least 2; e.g. 30 gives 20, 2 gives 2.
    /// </summary>
    private static long FloorOf(long threshold) => Math.Max(2, threshold * 2 / 3);
    private static void CountSizes(SortedDictionary<long, Dictionary<long, int>> sizes, IEnumerable<DeepTrade> groups)
    {
        foreach (DeepTrade t in groups)
        {
            // Times are in seconds, so flooring by 60 gives the minute the group falls in.
            long minute = (long)Math.Floor(t.Time / 60);
            if (!sizes.TryGetValue(minute, out var bySize)) sizes[minute] = bySize = [];
            bySize[t.Size] = bySize.GetValueOrDefault(t.Size) + 1;
        }
    }
    private static long ThresholdOf(SortedDictionary<long, Dictionary<long, int>> sizes, int intensity)
    {
        SortedDictionary<long, long> merged = [];
        long total = 0;
        foreach (Dictionary<long, int> bySize in sizes.Values)
            foreach ((long size, int n) in bySize)
            {
                merged[size] = merged.GetValueOrDefault(size) + n;
                total += n;
            }
        if (total == 0) return 2;
        // 99%, 99.7% or 99.9% of the groups counted lie below the threshold.
        double share = intensity switch { <= 0 => 0.99, 1 => 0.997, _ => 0.999 };
        // Capped at total - 1 so the largest size can still be chosen; e.g. 1000 groups at 99%
        // mean the first size whose running count passes 990.
        long above = Math.Min(total - 1, (long)Math.Floor(total * share));
        long cumulative = 0;
        foreach (( long size, long n) in merged)
        {
            cumulative += n;
            if (cumulative <= above) continue;
            // Never below two.
            return Math.Max(2, size);
        }
        return 2;
    }

    // Where a scan may resume, as an index rather than a time: of the trades sharing a
    // microsecond a scan reads, the ones before the cut have been considered and the one
    // after it has not, and the time alone cannot say which is which.
    private static (long, int) ResumeAfter(TradePrint[] prints, int end, long micros, int skip)
    {
        // Nothing read keeps the previous resume point unchanged.
        if (end <= 0) return (micros, skip);
        long last = prints[end - 1].TimeMicros;
        int already = 0;
        // Counts the trades sharing the last timestamp so a resume skips exactly those.
        for (int i = end - 1; i >= 0 && prints[i].TimeMicros == last; i--) already++;
        return (last, already);
    }

    // How many leading trades lie more than SettleMicros before the last one, and so
    // count as settled.
    private static int SettledCount(TradePrint[] prints)
    {
        if (prints.Length == 0) return 0;
        long deadline = prints[^1].TimeMicros - SettleMicros;
        int lo = 0, hi = prints.Length;
        while (lo < hi)
        {
            // Unsigned shift avoids overflow in lo + hi; the search finds the first trade at or
            // after the deadline.
            int mid = (lo + hi) >>> 1;
            if (prints[mid].TimeMicros < deadline) lo = mid + 1; else hi = mid;
        }
        return lo;
    }

    // Only the settled trades since the last scan are added to the groups the last
    // scan ended with; the unsettled rest is grouped afresh on a copy for display.
    // A full rebuild happens when the inputs or the contract change, when a fixed
    // threshold changes, when the automatic threshold drops below the kept
    // candidates, or once a breakage of the history has stopped moving.
    private DeepCache ScanDeep(DeepCache? known, string product, (long Tape, long Top, long Tape20) stamp,
        int count, string inputs, double from, Study study, DeepTradeSettings settings, IPassiveLookup? passive)
    {
        DateTime now = DateTime.UtcNow;
        string contract = Engine.ContractFor(product);
        long fromMicros = (long)(from * 1_000_000);
        bool sameWindow = known != null && from >= known.From;
        string? broke = null;
        long edits = known?.Edits ?? 0;

        // Edits reaching back into what has already been read break the groups.
        if (known != null && stamp.Tape20 != known.Edits)
        {
            long editedFrom = Engine.EditedFromSince(product, known.Edits);
            // Only an edit inside the already-read range, and not before the window, breaks the
            // groups; later edits will be read anyway.
            if (editedFrom <= known.ResumeMicros && editedFrom >= Math.Min(fromMicros, (long)(known.From * 1_000_000)))
                broke = "historique réécrit";
            // Edits is moved on even when nothing broke, so the same edits are not checked again.
            edits = stamp.Tape20;
        }
        // An earlier window start means older trades were never grouped, so the stream cannot be
        // extended.
        if (known != null && !sameWindow && broke == null) broke = "bougies anciennes arrivées";

        DateTime pendingSince = known?.PendingSince ?? default;
        DateTime pendingLast = known?.PendingLast ?? default;
        string? pendingWhy = known?.PendingWhy;
        if (broke != null)
        {
            // PendingSince marks the first breakage and PendingLast the latest; a rebuild waits
            // for DeepQuiet of calm, or DeepMaxWait in all.
            if (pendingSince == default) pendingSince = now;
            pendingLast = now;
            pendingWhy ??= broke;
        }
        bool rebuildDue = pendingSince != default && (now - pendingLast >= DeepQuiet || now - pendingSince >= DeepMaxWait);
        if (pendingSince != default && !rebuildDue) Waited++;

        bool thresholdChanged = known != null && settings.MinSize > 0 && settings.MinSize != known.Threshold;
        bool autoDue = known != null && settings.MinSize == 0 && known.Sizes != null && now - known.FullAt > DeepThresholdEvery;
        long autoThreshold = 0;
        if (autoDue)
        {
            // Minutes before the window no longer count.
            known!.Sizes!.Keys.Where(m => m < (long)Math.Floor(from / 60)).ToList().ForEach(m => known.Sizes.Remove(m));
            autoThreshold = ThresholdOf(known.Sizes, settings.Intensity);
        }
        // Candidates only hold groups at or above the old floor, so a threshold below it would
        // miss groups and needs a full read.
        bool fellFar = autoDue && autoThreshold < known!.CandidateFloor;

        // The new automatic threshold is applied to the kept candidates, without
        // reading the trades again.
        if (autoDue && !fellFar && !rebuildDue && known!.Inputs == inputs && known.Contract == contract)
        {
            Stopwatch watch = Stopwatch.StartNew();
            List<DeepTrade> regrouped = Keep(known.Candidates!.Where(t => t.Time >= from).ToList(), autoThreshold);
            if (regrouped.Count > settings.Max) regrouped = Top(regrouped);
            _host.LogFlow("info", $"Deep Trades {product} : seuil automatique recalculé sans relecture, {known.Threshold} → {autoThreshold}, {regrouped.Count} marqueur(s) en {watch.ElapsedMilliseconds} ms");
            // Final is mutated in place, so the list is shared with the record being replaced.
            known.Final.Clear();
            known.Final.AddRange(regrouped);
            known = known with { Threshold = autoThreshold, FullAt = now };
        }

        if (known == null || known.Inputs != inputs || known.Contract != contract || rebuildDue || thresholdChanged || fellFar)
        {
            FullScans++;
            string why = known == null ? "premier calcul"
                : known.Inputs != inputs ? "réglage changé"
                : known.Contract != contract ? "contrat changé"
                : rebuildDue ? $"{pendingWhy}, attendu {(now - pendingSince).TotalSeconds:0} s"
                : thresholdChanged ? "seuil changé" : "seuil automatique en forte baisse";
            Stopwatch watch = Stopwatch.StartNew();
            (TradePrint[] prints, double tick, long tapeEdits) = Engine.TradesFromMicros(product, fromMicros);
            DeepTrades.Stream stream = new(tick, settings.WindowMs, settings.SpreadTicks);
            int settled = SettledCount(prints);
            List<DeepTrade> groups = new();
            long threshold = settings.MinSize;
            List<DeepTrade> final;
            SortedDictionary<long, Dictionary<long, int>>? sizes = null;
            List<DeepTrade>? candidates = null;
            long floor = 0;
            // MinSize 0 means automatic; groups are kept in full so sizes and candidates can be
            // built.
            if (threshold == 0)
            {
                // The automatic threshold is read from every group, settled or still open.
                stream.Add(prints, 0, settled, passive, groups);
                List<DeepTrade> everything = groups.ToList();
                // The open tail is grouped on a clone, so the kept stream stays at the settled
                // boundary for the next tail scan.
                DeepTrades.Stream open = stream.Clone();
                open.Add(prints, settled, prints.Length, passive, everything);
                open.AddOpen(everything);
                threshold = DeepTrades.AutoThreshold(everything, settings.Intensity);
                final = Keep(groups, threshold);
                sizes = new();
                CountSizes(sizes, groups);
                floor = FloorOf(threshold);
                candidates = groups.Where(t => t.Size >= floor).ToList();
            }
            else
            {
                final = new();
                // With a fixed threshold, groups are filtered slice by slice so only FullScanSlice
                // trades' groups are held at once.
                for (int start = 0; start < settled; start += FullScanSlice)
                {
                    groups.Clear();
                    stream.Add(prints, start, Math.Min(settled, start + FullScanSlice), passive, groups);
                    final.AddRange(Keep(groups, threshold));
                }
            }
            if (final.Count > settings.Max) final = Top(final);
            _host.LogFlow(watch.ElapsedMilliseconds >= 500 ? "warn" : "info", $"Deep Trades {product} : calcul complet ({why}), {prints.Length} trades lus en {watch.ElapsedMilliseconds} ms sur le fil d'interface, {final.Count} marqueur(s), seuil {threshold}");
            (long resumeMicros, int resumeSkip) = ResumeAfter(prints, settled, fromMicros, 0);
            // The stamp takes tapeEdits from this read, so edits made during the read are detected
            // next time.
            return new DeepCache(inputs, contract, (stamp.Tape, stamp.Top, tapeEdits), count, now, now,
                resumeMicros, resumeSkip, tapeEdits, stream, final,
                ShownOf(stream, final, prints, settled, threshold), threshold, known?.Alerted ?? 0, from)
            {
                Sizes = sizes,
                Candidates = candidates,
                CandidateFloor = floor
            };
        }

        TailScans++;
        (TradePrint[] tail, _, _) = Engine.TradesFromMicros(product, known.ResumeMicros);
        int first = 0;
        while (first < known.ResumeSkip && first < tail.Length && tail[first].TimeMicros == known.ResumeMicros) first++;
        // At least first, so a tail with nothing settled adds no groups and the resume point
        // stays.
        int settledTo = Math.Max(first, SettledCount(tail));
        List<DeepTrade> fresh = new();
        known.Stream.Add(tail, first, settledTo, passive, fresh);
        known.Final.AddRange(Keep(fresh, known.Threshold));
        SortedDictionary<long, Dictionary<long, int>>? knownSizes = known.Sizes;
        if (knownSizes != null)
        {
            CountSizes(knownSizes, fresh);
            known.Candidates!.AddRange(fresh.Where(t => t.Size >= known.CandidateFloor));
            known.Candidates.RemoveAll(t => t.Time < from);
        }
        known.Final.RemoveAll(t => t.Time < from);
        // Final is trimmed only past twice Max, so trimming does not run on every tail scan.
        if (known.Final.Count > 2 * settings.Max)
        {
            List<DeepTrade> largest = Top(known.Final);
            known.Final.Clear();
            known.Final.AddRange(largest);
        }
        (long resumeAt, int skipAt) = settledTo <= first
            ? (known.ResumeMicros, known.ResumeSkip)
            : ResumeAfter(tail, settledTo, known.ResumeMicros, known.ResumeSkip);
        return known with
        {
            Stamp = stamp, Count = count, At = now, ResumeMicros = resumeAt, ResumeSkip = skipAt,
            Edits = edits, From = from, PendingSince = pendingSince, PendingLast = pendingLast,
            PendingWhy = pendingWhy, Shown = ShownOf(known.Stream, known.Final, tail, settledTo, known.Threshold)
        };

        // The groups at or over the threshold, classified, that the study shows.
        List<DeepTrade> Keep(List<DeepTrade> candidateGroups, long minimum)
        {
            long lot = DeepTrades.LotOf(settings, minimum);
            List<DeepTrade> kept = new();
            foreach (DeepTrade trade in candidateGroups)
            {
                if (!DeepTrades.Kept(trade, minimum, settings)) continue;
                DeepTradeKind kind = DeepTrades.Classify(trade, lot);
                if (FlowRules.DeepShown(study, kind)) kept.Add(trade with { Kind = kind });
            }
            return kept;
        }

        // The largest ones, back in time order.
        List<DeepTrade> Top(IEnumerable<DeepTrade> trades) =>
            trades.OrderByDescending(t => t.Size).Take(settings.Max).OrderBy(t => t.Time).ToList();

        // The settled groups plus the still-open ones, grouped on a copy of the stream.
        IReadOnlyList<DeepTrade> ShownOf(DeepTrades.Stream source, List<DeepTrade> settledGroups,
            TradePrint[] read, int settledCount, long minimum)
        {
            List<DeepTrade> openGroups = new();
            DeepTrades.Stream copy = source.Clone();
            copy.Add(read, settledCount, read.Length, passive, openGroups);
            copy.AddOpen(openGroups);
            List<DeepTrade> merged = [.. settledGroups, .. Keep(openGroups, minimum)];
            return merged.Count <= settings.Max ? merged.OrderBy(t => t.Time).ToList() : Top(merged);
        }
    }

    public IReadOnlyList<DeepTrade> DeepTradesFor(string product, int timeframe, Study study)
    {
        IReadOnlyList<UiCandle> candles = Store.Series(product, timeframe).Candles;
        if (candles.Count == 0) return [];

        (long, long, long) stamp = Engine.TradeStamp(product);
        string inputs = InputsKey(study);
        var key = (product, timeframe, study.Id);
        bool had = _deepTrades.TryGetValue(key, out var known);

        // A pending rebuild bypasses the equal-stamp shortcut so the quiet timer is checked again.
        if (had && known!.Inputs == inputs &&
            (known.Stamp == stamp && known.Count == candles.Count && known.PendingSince == default ||
             DateTime.UtcNow - known.At < TimeSpan.FromSeconds(1)))
            return known.Shown;

        int lookback = (int)Math.Clamp(study.Input("lookback"), 10, 5000);
        long from = candles[Math.Max(0, candles.Count - lookback)].Time;

        DeepTradeSettings settings = FlowRules.DeepSettings(study);
        // With automatic mode, a saved analysis supplies the threshold; without one MinSize stays
        // 0.
        if (settings.MinSize == 0) settings = settings with { MinSize = DeepAnalysisFor(product, study)?.Threshold(settings.Intensity) ?? 0 };

        // The resting orders are only looked up when the study asks for order-by-order data.
        IPassiveLookup? passive = study.Input("mbo") == 1 ? _host.PassiveFor(product) : null;

        DeepCache deep = ScanDeep(had ? known : null, product, stamp, candles.Count, inputs, from, study, settings, passive);
        IReadOnlyList<DeepTrade> current = deep.Shown;

        double newest = current.Count > 0 ? current[^1].Time : 0;
        // On the first call the newest marker counts as already alerted, so existing markers make
        // no sound.
        double alerted = had ? known!.Alerted : newest;
        int alert = (int)study.Input("alert");
        if ((alert == 1 || alert == 3) && current.Any(t => t.Time > alerted && t.Buy)) _host.PlaySound(SoundEvent.DeepTradeBuy);
        if ((alert == 2 || alert == 3) && current.Any(t => t.Time > alerted && !t.Buy)) _host.PlaySound(SoundEvent.DeepTradeSell);
        // Alerted only grows, so a marker is announced once.
        _deepTrades[key] = deep with { Alerted = Math.Max(alerted, newest) };
        return current;
    }

    private Dictionary<string, DeepAnalysis> DeepAnalyses()
    {
        if (_deepAnalyses != null) return _deepAnalyses;
        try
        {
            // A missing setting reads as an empty object.
            _deepAnalyses = JsonSerializer.Deserialize<Dictionary<string, DeepAnalysis>>(_settings.Get(DeepAnalysisKey) ?? "{}");
        }
        catch (JsonException)
        {
            // An unreadable saved value starts empty.
        }
        return _deepAnalyses ??= new Dictionary<string, DeepAnalysis>();
    }
    /// <summary>
    /// Window and spread are clamped as in the analysis, so the id matches the values that produced
    /// it.
    /// </summary>
    private static string DeepAnalysisId(string product, Study study) => $"{product}|{(int)Math.Clamp(study.Input("window"), 0, 10000)}|{(int)Math.Clamp(study.Input("spread"), 0, 100)}";

    public DeepAnalysis? DeepAnalysisFor(string product, Study study) => DeepAnalyses().GetValueOrDefault(DeepAnalysisId(product, study));

    public DeepAnalysis? AnalyzeDeepTrades(string product, Study study)
    {
        (TradePrint[] prints, double tick) = Engine.TradesBetween(product, 0,
            DateTimeOffset.UtcNow.ToUnixTimeSeconds() + 60);
        if (prints.Length == 0) return null;

        (long total, long max, long min, int hours) = DeepTrades.Analyze(prints, tick,
            (int)Math.Clamp(study.Input("window"), 0, 10000),
            (int)Math.Clamp(study.Input("spread"), 0, 100));
        DeepAnalysis analysis = new(DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            (prints[^1].TimeMicros - prints[0].TimeMicros) / 3_600_000_000.0, hours, total, max, min);

        DeepAnalyses()[DeepAnalysisId(product, study)] = analysis;
        _settings.Set(DeepAnalysisKey, JsonSerializer.Serialize(DeepAnalyses()));

        // Shown levels depend on the retained analysis, so recompute with the new one.
        foreach (var key in _deepTrades.Keys.Where(k => k.Product == product).ToList())
            _deepTrades[key] = _deepTrades[key] with { Inputs = "", At = DateTime.MinValue };
        return analysis;
    }

    public IReadOnlyList<LiquidityVoid> LiquidityVoidsFor(string product, int timeframe, Study study)
    {
        IReadOnlyList<UiCandle> candles = Store.Series(product, timeframe).Candles;
        if (candles.Count == 0) return [];
        UiCandle latest = candles[^1];
        string inputs = InputsKey(study);
        // The key changes with a new candle or new volume on the last candle, and ends with the
        // inputs.
        string key = $"{candles.Count}|{latest.Time}|{latest.Volume}|{inputs}";
        var id = (product, timeframe, study.Id);
        // Within a second, a cached result is reused if only the bars moved, judged by the key
        // ending in the same inputs.
        if (_voids.TryGetValue(id, out var cached) &&
            (cached.Inputs == key ||
             DateTime.UtcNow - cached.CalculatedAt < TimeSpan.FromSeconds(1) && cached.Inputs.EndsWith(inputs, StringComparison.Ordinal)))
            return cached.Zones;

        int lookback = (int)Math.Clamp(study.Input("lookback"), 10, 5000);
        // Only the lookback bars are rebuilt.
        long from = candles[Math.Max(0, candles.Count - lookback)].Time;
        (IReadOnlyList<FootprintCandle> footprints, double tick) = Engine.FootprintCandles(product, timeframe, from,
            latest.Time, lookback);
        List<LiquidityVoid> zones = FlowZones.Voids(footprints, tick,
            (long)study.Input("maxVolume"), (int)study.Input("minTicks"));
        var levels = candles.Where(c => c.Time >= from).Select(c => (c.Time, c.High, c.Low)).ToList();
        List<LiquidityVoid> displayed = FlowZones.MarkFilled(zones, levels)
            .Where(zone => study.Input("showFilled") != 0 || !zone.FilledAt.HasValue).ToList();
        _voids[id] = (key, DateTime.UtcNow, displayed);
        return displayed;
    }


    private sealed record TradeCache<T>(string Inputs, (long Tape, long Top, long Tape20) Stamp,
        int Count, DateTime At, DateTime FullAt, double TailFrom,
        IReadOnlyList<T> Full, IReadOnlyList<T> Shown, long Threshold = 0,
        double Alerted = 0, double From = 0, long SeenRevision = 0,
        DateTime SeenAt = default);
    private sealed record DeepCache(string Inputs, string Contract, (long Tape, long Top, long Tape20) Stamp, int Count,
        DateTime At, DateTime FullAt, long ResumeMicros,
        // How many trades at ResumeMicros were already read.
        int ResumeSkip,
        // The engine's edit count when the tape was last read.
        long Edits,
        DeepTrades.Stream Stream, List<DeepTrade> Final,
        IReadOnlyList<DeepTrade> Shown, long Threshold, double Alerted = 0, double From = 0,
        // Set when the history is found broken, and held until the rebuild.
        DateTime PendingSince = default, DateTime PendingLast = default,
        string? PendingWhy = null)
    {
        // Group counts per minute and size, for the automatic threshold.
        public SortedDictionary<long, Dictionary<long, int>>? Sizes { get; init; }

        // Groups at or above CandidateFloor, so the automatic threshold can be
        // applied again without reading the trades.
        public List<DeepTrade>? Candidates { get; init; }
        public long CandidateFloor { get; init; }
    }
}
