using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Analytics;

/// <summary>
/// Symbol analysis state: chronological trades, N timeframes sharing the
/// same trade/BBO feed, ONE volume profile for the session.
/// </summary>
public sealed class SymbolAnalytics
{
    private readonly List<TradePrint>       _trades = new();
    private readonly List<DateOnly>         _tradeSessions = new();
    private readonly Dictionary<int, CandleSeries> _series = new();   // key = seconds
    private readonly int _tapeCapacity;

    private DateOnly _session;
    private long _liveStartMicros = long.MaxValue;
    private Dictionary<long, long> _profileBase = new();

    // Welteno's own session figures: VWAP bar, volume at price, open/high/low.
    private (DateOnly Session, double Vwap, long Volume, long At)? _weltenoVwap;
    private (DateOnly Session, Dictionary<long, long> Levels, long At)? _weltenoVap;
    private (DateOnly Session, double? Open, double? High, double? Low)? _weltenoOhl;
    // VWAP base handed to the series: session, Σ price×volume, volume,
    // Σ price²×volume, time of the figure.
    private (DateOnly Session, double Sum, long Volume, double? Sq, long At)? _vwapBase;
    private bool _sessionPartial;

    // Last known BBO price: trade classification when the PLANT does not
    // provide any aggressor.
    private double _bid = double.NaN, _ask = double.NaN;

    public SymbolAnalytics(string symbol, double tickSize, int timeframeSeconds = 60, int tapeCapacity = 5000)
    {
        Symbol = symbol;
        TickSize = tickSize;
        _tapeCapacity = tapeCapacity;
        _defaultTimeframe = timeframeSeconds;
        Profile = new VolumeProfile(tickSize);
        // The default timeframe's series always exists from the start.
        SeriesFor(timeframeSeconds);
    }

    public string Symbol { get; }
    public double TickSize { get; }

    /// <summary>
    /// Timeframe used by the default path (Series, dirty candles).
    /// </summary>
    private int _defaultTimeframe;

    /// <summary>Timeframe displayed as the default.</summary>
    public CandleSeries Series => SeriesFor(_defaultTimeframe);

    /// <summary>
    /// Volume profile for the current trading session.
    /// </summary>
    public VolumeProfile Profile { get; }

    private double? _previousClose, _regularClose;

    /// <summary>
    /// The two parts behind the joined VWAP: Welteno's figure and the known
    /// trades up to it, kept so an incorrect total can be led back to one
    /// of them.
    /// </summary>
    public sealed record VwapJoin(DateOnly Session, long AtMicros,
        double WeltenoVwap, long WeltenoVolume,
        double? KnownVwap, long KnownVolume, int KnownTrades,
        long? FirstKnownMicros, long? LastKnownMicros);

    public VwapJoin? Join { get; private set; }

    private SessionLevels? _levels;

    /// <summary>
    /// The latest known session levels: O/H/L/C of the session from the
    /// trades held, merged with Welteno's session figures for the same
    /// session. Null before the first trade.
    /// </summary>
    public SessionLevels? Levels
    {
        get
        {
            var levels = _levels;
            if (levels is null) return null;
            // Welteno's figures give the open and widen the high/low.
            if (_weltenoOhl is (var ohlSession, var open, var high, var low) &&
                ohlSession == levels.Session)
            {
                // Welteno's open takes priority. Its high and low can only widen the range from
                // the trades, never narrow it.
                levels = levels with
                {
                    Open = open ?? levels.Open,
                    High = Math.Max(levels.High, high ?? levels.High),
                    Low  = Math.Min(levels.Low, low ?? levels.Low),
                };
            }
            // When the trades cannot rebuild the whole session, mark where
            // the known trades of the session begin.
            if (_sessionPartial)
            {
                // The partial start is only shown when the VWAP base belongs to the same session
                // as the levels.
                if (_vwapBase is (var vwapSession, _, _, _, _) &&
                    vwapSession == levels.Session &&
                    FirstTradeOfSession(levels.Session) is { } firstTrade)
                    levels = levels with { PartialFrom = UnixMicros.ToTime(firstTrade) };
            }
            return levels;
        }
    }
    private long? FirstTradeOfSession(DateOnly session)
    {
        // Trades and their sessions are kept in time order, so the first index of the session is
        // its earliest trade.
        var index = _tradeSessions.IndexOf(session);
        return index < 0 ? null : _trades[index].TimeMicros;
    }

    /// <summary>
    /// Session statistics: Welteno's open/high/low and the session VWAP,
    /// the latter joined to the trades held by a rebuild.
    /// </summary>
    public void OnSessionStats(SessionStatsEvent e) => OnSessionStats(e, rebuild: true);
    internal void OnSessionStats(SessionStatsEvent e, bool rebuild)
    {
        var session = SessionCalendar.SessionDate(e.Time);
        // Opening / high / low only; the figures already held for this
        // session serve as a base.
        if (e.SessionOpen is not null || e.SessionHigh is not null || e.SessionLow is not null)
        {
            // High and low only widen within the same session. A figure from another session
            // starts again from nothing.
            var (prevOpen, prevHigh, prevLow) = _weltenoOhl is (var s, var o, var h, var l) && s == session
                ? (o, h, l) : ((double?)null, (double?)null, (double?)null);
            _weltenoOhl = (session,
                e.SessionOpen ?? prevOpen,
                e.SessionHigh is { } eh ? Math.Max(eh, prevHigh ?? eh) : prevHigh,
                e.SessionLow is { } el ? Math.Min(el, prevLow ?? el) : prevLow);
        }
        // Only the first VWAP figure of a session is taken. Later figures for the same session are
        // ignored until the session changes.
        if (e.Vwap is { } vwap && e.CumulativeVolume is { } volume && volume > 0 &&
            (_weltenoVwap is not { } held || held.Session != session))
        {
            _weltenoVwap = (session, (double)vwap, volume, UnixMicros.From(e.Time));
            // A new VWAP figure changes which trades count as known, so the bases are recomputed.
            // When rebuild is false, the work is deferred and flagged through RebasePending.
            if (rebuild) Rebuild(_trades.Zip(_tradeSessions).ToList());
            else RebasePending = true;
        }
    }
    internal bool RebasePending { get; private set; }
    internal void RebaseNow() => Rebuild(_trades.Zip(_tradeSessions).ToList());

    /// <summary>
    /// Welteno's volume at price for the session: what the known trades do
    /// not cover becomes the profile's base.
    /// </summary>
    public void OnVolumeAtPrice(VolumeAtPriceEvent e) => OnVolumeAtPrice(e, true);
    internal void OnVolumeAtPrice(VolumeAtPriceEvent e, bool rebuild)
    {
        var levels = new Dictionary<long, long>();
        foreach (var (price, volume) in e.Levels)
        {
            var ticks = TickMath.ToTicks(price, TickSize);
            // Distinct prices that round to the same tick are summed into one level.
            levels[ticks] = levels.GetValueOrDefault(ticks) + volume;
        }
        _weltenoVap = (SessionCalendar.SessionDate(e.Time), levels, UnixMicros.From(e.Time));
        if (rebuild) Rebuild(_trades.Zip(_tradeSessions).ToList());
        else RebasePending = true;
    }
    private void ComputeBases(IReadOnlyList<(TradePrint Trade, DateOnly Session)> all)
    {
        _vwapBase = null;
        _sessionPartial = false;
        if (_weltenoVwap is { } welteno)
        {
            long knownVolume = 0;
            var knownAmount = 0.0;
            var knownTrades = 0;
            long? firstKnown = null, lastKnown = null;
            foreach (var (t, session) in all)
            {
                // Only trades of Welteno's session that are no later than its figure count. Trades
                // after it are not in Welteno's total yet, and counting them would inflate the
                // known side of the join.
                if (session != welteno.Session || t.TimeMicros > welteno.At) continue;
                knownVolume += t.Size;
                knownAmount += t.PriceTicks * TickSize * t.Size;
                knownTrades++;
                firstKnown ??= t.TimeMicros;
                lastKnown = t.TimeMicros;
            }
            // Any gap between Welteno's session volume and the volume of the trades held up to its
            // time means those trades start after the session opened. For example, 12,000 reported
            // against 9,500 known marks the session as partial.
            _sessionPartial = welteno.Volume > knownVolume;
            Join = new(welteno.Session, welteno.At, welteno.Vwap, welteno.Volume,
                knownVolume <= 0 ? null : knownAmount / knownVolume,
                knownVolume, knownTrades, firstKnown, lastKnown);
            // The base is Welteno's own Σ price×volume (VWAP × volume) rather than the known
            // trades. The series then start from the full session figure and add the trades on
            // top.
            _vwapBase = (welteno.Session, welteno.Vwap * welteno.Volume, welteno.Volume, null, welteno.At);
        }

        _profileBase = new();
        if (_weltenoVap is (var vapSession, var levels, var at))
        {
            var byPrice = new Dictionary<long, long>();
            foreach (var (t, session) in all)
                if (session == vapSession && t.TimeMicros <= at)
                    byPrice[t.PriceTicks] = byPrice.GetValueOrDefault(t.PriceTicks) + t.Size;
            double sq = 0, st = 0;
            long vol = 0;
            foreach (var (ticks, total) in levels)
            {
                // Per price, the base is what Welteno reports minus what the trades held already
                // add at that price. The profile then totals to Welteno's figure once the trades
                // are added. For example, 300 reported and 120 known gives a base of 180. Zero
                // remainders are not stored.
                var remainder = total - byPrice.GetValueOrDefault(ticks);
                if (remainder != 0) _profileBase[ticks] = remainder;
                var value = ticks * TickSize;
                vol += total; st += value * total; sq += value * value * total;
            }
            // Prices traded but absent from Welteno's levels: subtract them.
            foreach (var (ticks, size) in byPrice)
                if (!levels.ContainsKey(ticks)) _profileBase[ticks] = -size;
            if (vol > 0)
            {
                // Second moment scaled to the VWAP bar's volume, so the
                // spread can be derived: Var = Σx²/N - μ².
                if (_vwapBase is { } bar && bar.Session == vapSession)
                    _vwapBase = bar with { Sq = sq * bar.Volume / vol };
                else if (_weltenoVwap is null)
                {
                    _vwapBase = (vapSession, st, vol, sq, at);
                    // Profile only: partial when Welteno's volume exceeds
                    // the known trades'.
                    _sessionPartial = vol > byPrice.Values.Sum();
                }
            }
        }
        // Every existing series receives the new base, including a null one when Welteno has no
        // figures.
        foreach (var series in _series.Values) series.SetVwapBase(_vwapBase);
    }
    public VolumeProfileResult ProfileBetween(long fromMicros, long toMicros)
    {
        var profile = new VolumeProfile(TickSize);
        var from = FirstIndexFrom(fromMicros);
        for (var i = from; i < _trades.Count && _trades[i].TimeMicros <= toMicros; i++)
            profile.Add(_trades[i].PriceTicks, _trades[i].Size, _trades[i].Aggressor);
        // 0.7 is the value-area fraction passed to Compute.
        return profile.Compute(0.7);
    }

    internal int FirstIndexFrom(long fromMicros)
    {
        var lo = 0; var hi = _trades.Count;
        while (lo < hi)
        {
            var mid = (lo + hi) >> 1;
            if (_trades[mid].TimeMicros < fromMicros) lo = mid + 1; else hi = mid;
        }
        return lo;
    }

    internal int AddToProfile(VolumeProfile profile, int from, int max, long toMicros, out bool done)
    {
        // Batches at most max trades so large ranges can be processed in steps.
        var end = Math.Min(_trades.Count, from + max);
        var index = from;
        while (index < end && _trades[index].TimeMicros <= toMicros)
        {
            profile.Add(_trades[index].PriceTicks, _trades[index].Size,
                _trades[index].Aggressor);
            index++;
        }
        // Done when the time limit stopped the loop before the batch end, or when all trades were
        // consumed. Otherwise the caller continues from the returned index.
        done = index < end || index >= _trades.Count;
        return index;
    }
    public TradePrint[] TradesBetween(long fromMicros, long toMicros)
    {
        var lo = 0; var hi = _trades.Count;
        while (lo < hi)
        {
            var mid = (lo + hi) >> 1;
            if (_trades[mid].TimeMicros < fromMicros) lo = mid + 1; else hi = mid;
        }
        var end = lo;
        while (end < _trades.Count && _trades[end].TimeMicros <= toMicros) end++;
        var result = new TradePrint[end - lo];
        _trades.CopyTo(lo, result, 0, result.Length);
        return result;
    }

    /// <summary>
    /// The stored trades from an absolute index onward, in a single copy.
    /// </summary>
    public TradePrint[] TradesFrom(long index)
    {
        var start = (int)Math.Clamp(index, 0, _trades.Count);
        var result = new TradePrint[_trades.Count - start];
        _trades.CopyTo(start, result, 0, result.Length);
        return result;
    }
    /// <summary>Time of the last trade held (null when empty).</summary>
    public long? LastTradeMicros =>
        _trades.Count > 0 ? _trades[^1].TimeMicros : null;

    /// <summary>The earliest trade kept in memory (null when empty).</summary>
    public long? EarliestTradeMicros =>
        _trades.Count > 0 ? _trades[0].TimeMicros : null;

    /// <summary>
    /// Largest stretch WITHOUT a trade between the two instants, the edges
    /// included. Binary search finds the first trade of the window.
    /// </summary>
    public long LargestGapMicros(long fromMicros, long toMicros)
    {
        if (toMicros <= fromMicros) return 0;
        var lo = 0; var hi = _trades.Count;
        while (lo < hi)
        {
            var mid = (lo + hi) >> 1;
            if (_trades[mid].TimeMicros < fromMicros) lo = mid + 1; else hi = mid;
        }
        // The window start counts as an edge, so the time before the first trade is a gap as well.
        var last = fromMicros;
        long worst = 0;
        for (var i = lo; i < _trades.Count && _trades[i].TimeMicros <= toMicros; i++)
        {
            worst = Math.Max(worst, _trades[i].TimeMicros - last);
            last = _trades[i].TimeMicros;
        }
        // The stretch from the last trade in the window to its end is counted too. For example,
        // trades at 10 and 40 in [0, 100] give 60.
        return Math.Max(worst, toMicros - last);
    }

    /// <summary>
    /// Real-time tape, oldest first; the oldest are discarded beyond the
    /// tape capacity.
    /// </summary>
    private readonly Queue<TapePrint> _tape = new();
    private readonly List<TapePrint> _newTape = new();

    public IReadOnlyCollection<TapePrint> Tape => _tape;

    /// <summary>Number of trades held.</summary>
    public long TradeCount => _trades.Count;

    /// <summary>Timeframes (seconds) of the series held.</summary>
    public IReadOnlyCollection<int> Timeframes => _series.Keys;

    /// <summary>
    /// Bumped on every rebuild, bulk append or adoption.
    /// </summary>
    public long Revision { get; private set; }
    /// <summary>
    /// How many times trades already held were edited (history merged or
    /// replaced, out-of-order trade reinserted).
    /// </summary>
    public long TradeEdits { get; private set; }
    /// <summary>
    /// Earliest time touched by the edits after <paramref name="since"/>:
    /// <c>long.MaxValue</c> when there were none, <c>long.MinValue</c> when
    /// the log no longer reaches back to <paramref name="since"/>.
    /// </summary>
    public long EditedFromSince(long since)
    {
        // TradeEdits is the sequence of the latest edit, so a viewer at that sequence or later has
        // nothing to redraw.
        if (since >= TradeEdits) return long.MaxValue;
        // The oldest edit remembered must be the one right after the
        // viewer's; otherwise edits were dropped from the log.
        if (_editLog.Count == 0 || _editLog.Peek().Seq > since + 1) return long.MinValue;
        var fromMicros = long.MaxValue;
        foreach (var (seq, micros) in _editLog)
            if (seq > since) fromMicros = Math.Min(fromMicros, micros);
        return fromMicros;
    }
    private void NoteEdit(long fromMicros)
    {
        TradeEdits++;
        // The edit sequence equals the new TradeEdits value, which gives a contiguous numbering
        // that EditedFromSince depends on.
        _editLog.Enqueue((TradeEdits, fromMicros));
        while (_editLog.Count > EditLogSize) _editLog.Dequeue();
    }
    private const int EditLogSize = 64;
    private readonly Queue<(long Seq, long FromMicros)> _editLog = new();

    /// <summary>Sizes of the accumulated lists.</summary>
    public string MemoryReport() =>
        $"{_trades.Count:N0} trades, {_tape.Count} tape ; " +
        (_series.Count == 0 ? "aucune série" : string.Join(", ", _series
            .OrderBy(kv => kv.Key).Select(kv => $"{kv.Key}s {kv.Value.Candles.Count:N0} bougies / {kv.Value.FootprintCells:N0} cellules")));

    /// <summary>Timeframe series in seconds, created on demand from the trades held.</summary>
    public CandleSeries SeriesFor(int timeframeSeconds)
    {
        if (_series.TryGetValue(timeframeSeconds, out var existing)) return existing;
        var series = new CandleSeries(timeframeSeconds, TickSize);
        // A series created later gets the current VWAP base and every trade held.
        series.SetVwapBase(_vwapBase);
        for (var i = 0; i < _trades.Count; i++)
            series.Add(_trades[i], _tradeSessions[i]);
        _series[timeframeSeconds] = series;
        return series;
    }

    /// <summary>Whether the series already exists — without creating it.</summary>
    public bool HasSeries(int timeframeSeconds) => _series.ContainsKey(timeframeSeconds);

    /// <summary>
    /// Empty series for the rebuild path: same base as SeriesFor, without
    /// filling it.
    /// </summary>
    internal CandleSeries NewSeries(int timeframeSeconds)
    {
        var series = new CandleSeries(timeframeSeconds, TickSize);
        series.SetVwapBase(_vwapBase);
        return series;
    }

    /// <summary>
    /// Installs a series filled up to <paramref name="filled"/>; the trades
    /// held beyond it are added.
    /// </summary>
    internal void AdoptSeries(int timeframeSeconds, CandleSeries s, int filled)
    {
        // Trades that arrived after the series was filled are added so it ends at the current
        // trade count.
        for (var i = filled; i < _trades.Count; i++) s.Add(_trades[i], _tradeSessions[i]);
        _series[timeframeSeconds] = s;
    }

    /// <summary>
    /// Sets the default timeframe and creates its series if needed.
    /// </summary>
    public void SetTimeframe(int seconds)
    {
        _defaultTimeframe = seconds;
        SeriesFor(seconds);
    }

    public void OnBbo(BboEvent b)
    {
        // A cleared side leaves no price.
        if (b.HasBidUpdate) _bid = b.BidCleared ? double.NaN : b.BidPrice;
        if (b.HasAskUpdate) _ask = b.AskCleared ? double.NaN : b.AskPrice;
    }

    public void OnTrade(TradeEvent t)
    {
        if (t.IsSnapshot || t.Size <= 0) return;

        var aggressor = t.Aggressor;
        var inferred = false;
        if (aggressor == Aggressor.Unknown)
        {
            // No aggressor: classify against the last known BBO.
            if (!double.IsNaN(_ask) && t.Price >= _ask) aggressor = Aggressor.Buy;
            else if (!double.IsNaN(_bid) && t.Price <= _bid) aggressor = Aggressor.Sell;
            inferred = aggressor != Aggressor.Unknown;
        }

        var micros = UnixMicros.From(t.Time);
        // First trade seen: the live feed starts here; history from before
        // it never replaces what the live feed holds.
        if (_liveStartMicros == long.MaxValue) _liveStartMicros = micros;
        var ticks = TickMath.ToTicks(t.Price, TickSize);
        var session = SessionCalendar.SessionDate(t.Time);
        var print = new TradePrint(micros, ticks, t.Size, aggressor, inferred);

        // Out-of-order live trade: the timeframe series require chronological
        // order. Rare path: rebuild with the trade reinserted in place.
        if (_trades.Count > 0 && micros < _trades[^1].TimeMicros)
        {
            var all = _trades.Zip(_tradeSessions).ToList();
            // Insertion goes after the last trade with time ≤ this one, so trades with equal times
            // keep their arrival order.
            var tsAfter = all.FindLastIndex(x => x.First.TimeMicros <= micros) + 1;
            all.Insert(tsAfter, (print, session));
            Rebuild(all);
            // The edit is logged at the reinserted trade's time, so viewers redraw from there.
            NoteEdit(micros);
            OutOfOrderTrades++;
            return;
        }
        Append(print, session, trackChanges: true);
    }

    /// <summary>Trades reinserted out of order from the live feed (diagnostic).</summary>
    public long OutOfOrderTrades { get; private set; }

    /// <summary>
    /// Merges history trades (those before the live start, unless during
    /// live) into the trades held and rebuilds. Returns the count added.
    /// </summary>
    public int MergeHistory(IEnumerable<TradeEvent> history, bool duringLive = false)
    {
        var fresh = ToHistoryPrints(history, TickSize,
            duringLive ? long.MaxValue : _liveStartMicros);
        if (fresh.Count == 0) return 0;
        Rebuild(MergeSorted(_trades.Zip(_tradeSessions).ToList(), fresh));
        var (first, _) = fresh[0];
        // Fresh is sorted, so its first trade is the earliest time touched.
        NoteEdit(first.TimeMicros);
        return fresh.Count;
    }

    /// <summary>
    /// Replaces the trades held in [from, to) — capped at the live start,
    /// the live trades stay — by the given history. Trades outside the range
    /// are not touched.
    /// </summary>
    public (int Added, int Removed) ReplaceHistory(long fromMicros, long toMicros,
        IEnumerable<TradeEvent> history)
    {
        var fresh = ToHistoryPrints(history, TickSize, _liveStartMicros);
        var working = _trades.Zip(_tradeSessions).ToList();
        // The removed range never reaches the live start, so live trades stay.
        var removed = RemoveRange(working, fromMicros, Math.Min(toMicros, _liveStartMicros));
        if (fresh.Count == 0 && removed == 0) return (0, 0);
        Rebuild(MergeSorted(working, fresh));
        // When nothing was removed, fresh cannot be empty because of the early return, so fresh[0]
        // exists.
        var first = removed > 0
            ? Math.Min(fromMicros, fresh.Count > 0 ? fresh[0].Trade.TimeMicros : fromMicros)
            : fresh[0].Trade.TimeMicros;
        NoteEdit(first);
        return (fresh.Count, removed);
    }

    /// <summary>
    /// Removes the trades of [from, to) from a chronologically sorted list
    /// and returns how many. Binary search on both ends.
    /// </summary>
    internal static int RemoveRange(List<(TradePrint Trade, DateOnly Session)> sorted,
        long fromMicros, long toMicros)
    {
        int First(long micros)
        {
            int lo = 0, hi = sorted.Count;
            while (lo < hi)
            {
                var mid = (lo + hi) >>> 1;
                if (sorted[mid].Trade.TimeMicros < micros) lo = mid + 1; else hi = mid;
            }
            return lo;
        }
        // The range is half-open [from, to), and an empty or reversed range removes nothing.
        if (toMicros <= fromMicros) return 0;
        var begin = First(fromMicros);
        var count = First(toMicros) - begin;
        if (count > 0) sorted.RemoveRange(begin, count);
        return Math.Max(0, count);
    }

    /// <summary>
    /// Appends history trades that all come after the trades held, without
    /// a rebuild. False when they do not, or when they reach back to
    /// Welteno's session figures: the caller then rebuilds.
    /// </summary>
    internal bool TryAppendHistory(IReadOnlyList<TradeEvent> history,
        bool duringLive, out int added)
    {
        var fresh = ToHistoryPrints(history, TickSize,
            duringLive ? long.MaxValue : _liveStartMicros);
        added = fresh.Count;
        if (added == 0) return true;
        var (firstFresh, _) = fresh[0];
        // Appending without a rebuild is only valid when the first new trade is not earlier than
        // the last held one. Otherwise order breaks.
        if (_trades.Count > 0 && firstFresh.TimeMicros < _trades[^1].TimeMicros)
            return false;                               // not after the trades held
        // New trades at or before Welteno's figure time would change the known volume behind the
        // bases, so a rebuild is required in that case.
        if (_weltenoVwap is { } vwapBar && firstFresh.TimeMicros <= vwapBar.At) return false;
        if (_weltenoVap is { } vapBar && firstFresh.TimeMicros <= vapBar.At) return false;
        foreach (var (t, session) in fresh) Append(t, session, trackChanges: false);
        // The profile base is reapplied and the dirty state cleared because this counts as a bulk
        // change, not a live update.
        ApplyProfileBase();
        _dirtyFrom.Clear();
        Revision++;
        return true;
    }
    private static List<(TradePrint Trade, DateOnly Session)> ToHistoryPrints(
        IEnumerable<TradeEvent> history, double tickSize, long liveStart)
    {
        var fresh = new List<(TradePrint, DateOnly)>();
        foreach (var t in history)
        {
            if (t.IsSnapshot || t.Size <= 0) continue;
            var micros = UnixMicros.From(t.Time);
            // Trades at or after the live start are already held from the live feed and are
            // skipped.
            if (micros >= liveStart) continue;      // the live feed already holds it
            var ticks = TickMath.ToTicks(t.Price, tickSize);
            fresh.Add((new TradePrint(micros, ticks, t.Size, t.Aggressor, false),
                SessionCalendar.SessionDate(t.Time)));
        }
        // History can be non-chronological.
        return [.. fresh.OrderBy(p => p.Item1.TimeMicros)];
    }
    private static List<(TradePrint, DateOnly)> MergeSorted(
        List<(TradePrint Trade, DateOnly Session)> a,
        List<(TradePrint Trade, DateOnly Session)> b)
    {
        var merged = new List<(TradePrint, DateOnly)>(a.Count + b.Count);
        int i = 0, j = 0;
        while (i < a.Count && j < b.Count)
            merged.Add(a[i].Trade.TimeMicros <= b[j].Trade.TimeMicros ? a[i++] : b[j++]);
        while (i < a.Count) merged.Add(a[i++]);
        while (j < b.Count) merged.Add(b[j++]);
        return merged;
    }

    private void ApplyProfileBase()
    {
        // The base applies only when Welteno's levels belong to the session currently being built.
        if (_weltenoVap is (var vapSession, _, _) && vapSession == _session && _profileBase.Count > 0)
            Profile.SetBase(_profileBase);
    }

    /// <summary>
    /// The state detached: the trades paired with their sessions plus a copy
    /// of the small state, read-only.
    /// </summary>
    internal sealed record ExportedState(List<(TradePrint Trade, DateOnly Session)> Trades,
        int[] Timeframes, long Revision, long LiveStart, long Seq,
        (DateOnly, double, long, long)? WeltenoVwap, (DateOnly, Dictionary<long, long>, long)? WeltenoVap,
        (DateOnly, double?, double?, double?)? WeltenoOhl);

    internal ExportedState Export() => ExportRaw().Expand();

    /// <summary>
    /// Raw snapshot: the trades and their sessions as arrays, plus the small
    /// state.
    /// </summary>
    internal sealed record RawState(TradePrint[] Trades, DateOnly[] Sessions,
        int[] Timeframes, long Revision, long LiveStart, long Seq,
        (DateOnly, double, long, long)? WeltenoVwap, (DateOnly, Dictionary<long, long>, long)? WeltenoVap,
        (DateOnly, double?, double?, double?)? WeltenoOhl)
    {
        public ExportedState Expand()
        {
            var trades = new List<(TradePrint Trade, DateOnly Session)>(Trades.Length);
            for (var i = 0; i < Trades.Length; i++) trades.Add((Trades[i], Sessions[i]));
            return new(trades, Timeframes, Revision, LiveStart, Seq,
                WeltenoVwap, WeltenoVap, WeltenoOhl);
        }
    }
    /// <summary>
    /// Arrays are copied. The Welteno tuples carry the same dictionary reference, not a copy.
    /// </summary>
    internal RawState ExportRaw() => new(_trades.ToArray(), _tradeSessions.ToArray(),
        _series.Keys.ToArray(), Revision, _liveStartMicros, _seq,
        _weltenoVwap, _weltenoVap, _weltenoOhl);

    /// <summary>
    /// The small state without the trades, with the count of trades held at
    /// that moment.
    /// </summary>
    internal (RawState Tail, int Head) ExportHead() =>
        (new(Array.Empty<TradePrint>(), Array.Empty<DateOnly>(), _series.Keys.ToArray(),
            Revision, _liveStartMicros, _seq, _weltenoVwap, _weltenoVap,
            _weltenoOhl), _trades.Count);
    internal void CopyTrades(int from, int count, TradePrint[] trades,
        DateOnly[] sessions)
    {
        // Copies into the same indices of the destination arrays, so the caller fills one shared
        // pair of arrays in pieces.
        _trades.CopyTo(from, trades, from, count);
        _tradeSessions.CopyTo(from, sessions, from, count);
    }

    /// <summary>
    /// Builds a new instance from an exported state merged with history,
    /// apart from the live instance; <see cref="AdoptFrom"/> then brings it
    /// up to date.
    /// </summary>
    internal static SymbolAnalytics BuildMerged(string symbol, double tickSize,
        int defaultTimeframe, int tapeCapacity, ExportedState state,
        IEnumerable<TradeEvent> history, out int added, bool duringLive = false, bool force = false)
    {
        var fresh = ToHistoryPrints(history, tickSize,
            duringLive ? long.MaxValue : state.LiveStart);
        added = fresh.Count;
        var built = new SymbolAnalytics(symbol, tickSize, defaultTimeframe, tapeCapacity)
        {
            _seq = state.Seq,
            _weltenoVwap = state.WeltenoVwap,
            _weltenoVap = state.WeltenoVap,
            _weltenoOhl = state.WeltenoOhl,
        };
        foreach (var timeframe in state.Timeframes) built.SeriesFor(timeframe);
        // Nothing to merge: the empty instance unless forced.
        if (added == 0 && !force) return built;
        var all = MergeSorted(state.Trades, fresh);
        // The bases are computed from the merged set before any append, so the series start from
        // them.
        built.ComputeBases(all);
        foreach (var (trade, session) in all) built.Append(trade, session, trackChanges: false);
        built.ApplyProfileBase();
        built._dirtyFrom.Clear();
        return built;
    }
    /// <summary>
    /// Takes over from the previous instance: its edit log, Welteno's
    /// figures, the trades it held from <paramref name="fromIndex"/> on, its
    /// series and its live state.
    /// </summary>
    internal void AdoptFrom(SymbolAnalytics previous, int fromIndex, long? editedFrom)
    {
        TradeEdits = previous.TradeEdits;
        _editLog.Clear();
        foreach (var entry in previous._editLog) _editLog.Enqueue(entry);
        if (editedFrom is { } edited) NoteEdit(edited);
        // Welteno's figures received meanwhile win.
        if (previous._weltenoOhl is not null) _weltenoOhl = previous._weltenoOhl;
        // Welteno's figures that differ from those of the built instance replace them. The bases
        // they imply are then only recomputed through RebasePending.
        if (!Equals(previous._weltenoVap, _weltenoVap) || !Equals(previous._weltenoVwap, _weltenoVwap))
        {
            (_weltenoVap, _weltenoVwap) = (previous._weltenoVap, previous._weltenoVwap);
            RebasePending = true;
        }
        // Trades the previous instance received after the export are carried over.
        for (var i = fromIndex; i < previous._trades.Count; i++)
            Append(previous._trades[i], previous._tradeSessions[i], trackChanges: false);
        foreach (var timeframe in previous._series.Keys) SeriesFor(timeframe);
        _bid = previous._bid; _ask = previous._ask;
        // The live state stays the previous instance's.
        _liveStartMicros = previous._liveStartMicros;
        _defaultTimeframe = previous._defaultTimeframe;
        OutOfOrderTrades = previous.OutOfOrderTrades;
        _dirtyFrom.Clear();
        // The revision moves past the previous instance's, so readers see a change.
        Revision = previous.Revision + 1;
    }

    /// <summary>Capacity of the real-time tape (oldest discarded beyond).</summary>
    public int TapeCapacity => _tapeCapacity;

    /// <summary>
    /// Beginning of the live feed: first trade received live.
    /// Null while no live feed is established. Everything before it is the past.
    /// </summary>
    public DateTimeOffset? LiveStart =>
        _liveStartMicros == long.MaxValue ? null : UnixMicros.ToTime(_liveStartMicros);
    /// <summary>
    /// Time of the first trade strictly after <paramref name="after"/>; null
    /// past the last trade held. Binary search.
    /// </summary>
    public DateTimeOffset? FirstTradeAfter(DateTimeOffset after)
    {
        var needle = UnixMicros.From(after);
        int lo = 0, hi = _trades.Count;
        while (lo < hi)
        {
            var mid = (lo + hi) / 2;
            // Using ≤ makes the match strictly after the given time.
            if (_trades[mid].TimeMicros <= needle) lo = mid + 1; else hi = mid;
        }
        return lo < _trades.Count ? UnixMicros.ToTime(_trades[lo].TimeMicros) : null;
    }
    public DateTimeOffset? LastTradeTime =>
        _trades.Count == 0 ? null : UnixMicros.ToTime(_trades[^1].TimeMicros);
    internal long Reorders { get; private set; }

    private void Rebuild(List<(TradePrint Trade, DateOnly Session)> all)
    {
        Reorders++;
        RebasePending = false;
        // The timeframes are kept so the same series come back empty and are refilled.
        var timeframes = _series.Keys.ToArray();
        _trades.Clear();
        _tradeSessions.Clear();
        _tape.Clear();
        _newTape.Clear();
        _levels = null; _session = default;
        _previousClose = null; _regularClose = null;
        Profile.Clear();
        _series.Clear();
        foreach (var timeframe in timeframes) _series[timeframe] = new CandleSeries(timeframe, TickSize);
        // The bases first: the series pick up the VWAP base.
        ComputeBases(all);
        foreach (var (trade, session) in all) Append(trade, session, trackChanges: false);
        ApplyProfileBase();
        // A full rebuild leaves nothing dirty. Readers learn of it through Revision instead.
        _dirtyFrom.Clear();         // whole rebuild = patched candles from scratch
        Revision++;
    }
    private void Append(in TradePrint print, DateOnly session, bool trackChanges)
    {
        var price = print.PriceTicks * TickSize;

        // A session change closes the day. The previous close is the last weekday price when there
        // is one, otherwise the last price.
        if (session != _session)
        {
            // New day: close the previous session's levels and profile
            if (_levels is not null) _previousClose = _regularClose ?? _levels.Close;
            _regularClose = null;
            _session = session;
            Profile.Clear();
            ApplyProfileBase();
            _levels = new(session, price, price, price, price, _previousClose, null);
        }
        else
        {
            _levels = _levels! with
            {
                High = Math.Max(_levels.High, price),
                Low = Math.Min(_levels.Low, price),
                Close = price,
            };
        }
        // Weekend trades do not count as the regular close.
        if (!SessionCalendar.IsWeekend(UnixMicros.ToTime(print.TimeMicros)))
            _regularClose = price;

        // Both lists grow together by max(4096, a quarter of the count), so the paired indices
        // stay in step. For example, at 20,000 trades the new capacity is 25,000.
        if (_trades.Count == _trades.Capacity)
        {
            var capacity = _trades.Count + Math.Max(4096, _trades.Count / 4);
            _trades.Capacity = capacity;
            _tradeSessions.Capacity = capacity;
        }
        _trades.Add(print);
        _tradeSessions.Add(session);
        foreach (var (timeframe, series) in _series)
        {
            var filledBefore = series.Candles.Count;
            series.Add(print, session);
            // Dirty tracking starts from the candle that was last before the add (filledBefore -
            // 1), because that candle may have been updated rather than a new one opened. The
            // minimum keeps the earliest change until it is read.
            if (trackChanges) _dirtyFrom[timeframe] = Math.Min(
                _dirtyFrom.GetValueOrDefault(timeframe, int.MaxValue),
                Math.Max(0, filledBefore - 1));
        }

        Profile.Add(print.PriceTicks, print.Size, print.Aggressor);

        var seq = ++_seq;
        var entry = new TapePrint(seq, print.TimeMicros, price, print.Size, print.Aggressor,
            print.Inferred);
        _tape.Enqueue(entry);
        // The tape keeps at most _tapeCapacity entries. _newTape is capped the same way, so unread
        // entries are lost beyond that.
        if (_tape.Count > _tapeCapacity) _tape.Dequeue();
        // Bulk paths update the tape but report no new tape or dirty candles.
        if (!trackChanges) return;
        _newTape.Add(entry);
        if (_newTape.Count > _tapeCapacity) _newTape.RemoveAt(0);
    }
    private long _seq;

    /// <summary>
    /// Candles of the timeframe changed since the last read, from the
    /// earliest changed one on; empty when none.
    /// </summary>
    public IReadOnlyList<Candle> TakeDirtyCandles(int? timeframeSeconds = null)
    {
        var timeframe = timeframeSeconds ?? _defaultTimeframe;
        // Reading clears the mark. Nothing is returned when no change was noted or the series is
        // absent.
        if (!_dirtyFrom.Remove(timeframe, out var from) ||
            !_series.TryGetValue(timeframe, out var series)) return [];
        return [.. series.Candles.Skip(from)];
    }
    public IReadOnlyList<TapePrint> TakeNewTape()
    {
        var result = _newTape.ToArray();
        _newTape.Clear();
        return result;
    }
    private readonly Dictionary<int, int> _dirtyFrom = new();
}
