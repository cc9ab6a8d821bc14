using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

public sealed class MarketStore
{
    /// <summary>Taille maximale du tape global.</summary>
    public const int TapeCapacity = 5000;

    public const int MaxChartCandles = 100000;

    public string MemoryReport()
    {
        lock (_series)
        {
            if (_series.Count == 0)
            {
                return "aucune série";
            }
            return string.Join(", ", _series.OrderBy(kv => kv.Key.Product).ThenBy(kv => kv.Key.Timeframe).Select(
                kv => $"{kv.Key.Product} {Format.TimeframeLabel(kv.Key.Timeframe)} {kv.Value.Candles.Length:N0} bougies{(kv.Value.Archive.Length == 0 ? "" : $" (+{kv.Value.Archive.Length:N0} archive)")}"));
        }
    }
    private readonly Dictionary<string, ProductState> _products = new();
    private readonly Dictionary<(string Product, int Timeframe), SeriesState> _series = new();
    private readonly Dictionary<string, IReadOnlyList<WaitingBar>> _waitingBars = new();
    private readonly Dictionary<(string Product, int Timeframe), Dictionary<long, WaitingBar>> _waitingByTime = new();
    /// <summary>Changement d’un produit (prix/dom/tape/carnet/profil).</summary>
    public event Action<string>? ProductChanged;

    /// <summary>Changement des bougies d’une série (produit, timeframe).</summary>
    public event Action<string, int>? SeriesChanged;

    public bool HasWaitingBars(string product) => _waitingBars.ContainsKey(product);

    /// <summary>
    /// Installe ou retire les barres recorder en attente d’un produit, puis recompose ses séries affichées.
    /// </summary>
    public void SetWaitingBars(string product, IReadOnlyList<WaitingBar> bars)
    {
        // A null or empty list removes the product's bars. If the product had none, nothing
        // changes and no event is raised.
        if (bars is { Count: > 0 })
        {
            _waitingBars[product] = bars;
        }
        else if (!_waitingBars.Remove(product))
        {
            return;
        }
        foreach (var k in _waitingByTime.Keys.Where(k => k.Product == product).ToList())
        {
            _waitingByTime.Remove(k);
        }
        foreach (var k in _series.Keys.Where(k => k.Product == product).ToList())
        {
            var cur = _series[k];
            // Overlays are always rebuilt from the restored engine candles, so old recorder bars
            // never pile up on top of new ones.
            var (shown, waiting) = Overlay(product, k.Timeframe, Restore(cur));
            _series[k] = cur with { Candles = shown, Waiting = waiting, Revision = cur.Revision + 1 };
            SeriesChanged?.Invoke(k.Product, k.Timeframe);
        }
    }

    /// <summary>
    /// Undoes an overlay: each shown recorder candle goes back to the engine candle it replaced,
    /// and a gap it filled (stored as null) is removed.
    /// </summary>
    private static UiCandle[] Restore(SeriesState s) => s.Waiting.Count == 0
        ? s.Candles
        : s.Candles.Select(c => s.Waiting.TryGetValue(c.Time, out var orig) ? orig : c).Where(c => c is not null).Cast<UiCandle>().ToArray();

    private Dictionary<long, WaitingBar>? WaitingFor(string product, int timeframe)
    {
        if (!_waitingBars.TryGetValue(product, out var bars))
        {
            return null;
        }
        // The aggregated bars for each timeframe are cached until the product's recorder bars
        // change; SetWaitingBars and Reset clear this cache.
        return _waitingByTime.TryGetValue((product, timeframe), out var cached)
            ? cached
            : _waitingByTime[(product, timeframe)] = MinuteBars.Aggregate(bars, timeframe).ToDictionary(b => b.Start);
    }

    /// <summary>
    /// A recorder bar has no order-flow fields, so these are zero. Cvd comes from the nearby engine
    /// candle, and Vwap from that candle when positive, otherwise from the bar's close.
    /// </summary>
    private static UiCandle WaitingCandle(WaitingBar b, UiCandle? near) => new(b.Start, b.Open, b.High, b.Low, b.Close, b.Volume, 0, 0, 0, near?.Cvd ?? 0,
        near is { Vwap: > 0 } ? near.Vwap : b.Close, near?.VwapSd ?? 0);

    /// <summary>Incremental session Vwap (typical price) used to give recorder bars a Vwap and deviation.</summary>
    internal sealed class WaitingVwap
    {
        private DateOnly _session;
        private double _pv, _pv2;
        private long _volume;

        public void Engine(UiCandle c)
        {
            Roll(c.Time);
            Add((c.High + c.Low + c.Close) / 3, c.Volume);
            // When the engine candle has its own Vwap, the running sums are reset to match it, so
            // later recorder bars continue from the engine's value and not from the local
            // typical-price estimate.
            if (c.Vwap > 0 && _volume != 0)
            {
                _pv = c.Vwap * _volume;
                if (c.VwapSd > 0)
                {
                    // Rebuilds the sum of price squared times volume from the relation variance =
                    // E[p²] − Vwap², so the deviation continues from the engine's VwapSd.
                    _pv2 = (c.VwapSd * c.VwapSd + c.Vwap * c.Vwap) * _volume;
                }
            }
        }
        public UiCandle Waiting(WaitingBar b, UiCandle? near)
        {
            Roll(b.Start);
            Add((b.High + b.Low + b.Close) / 3, b.Volume);
            if (_volume == 0)
            {
                return WaitingCandle(b, near);
            }
            var vwap = _pv / _volume;
            // Clamped at zero because floating-point rounding can make the variance slightly
            // negative, and Math.Sqrt would then return NaN.
            var sd = Math.Sqrt(Math.Max(0, _pv2 / _volume - vwap * vwap));
            return new(b.Start, b.Open, b.High, b.Low, b.Close, b.Volume, 0, 0, 0, near?.Cvd ?? 0, Math.Round(vwap, 4), Math.Round(sd, 4));
        }
        private void Add(double price, long volume)
        {
            _pv += price * volume;
            _pv2 += price * price * volume;
            _volume += volume;
        }
        private void Roll(long seconds)
        {
            // The running sums restart at each new session date, so Vwap never spans two sessions.
            var d = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(seconds));
            if (d != _session)
            {
                _session = d;
                _pv = _pv2 = 0;
                _volume = 0;
            }
        }
    }

    /// <summary>
    /// Overlays the recorder bars onto a same-timeframe displayed series: engine bars keep their exact values, recorder bars
    /// fill the gaps or replace lower-volume engine bars; the returned Waiting map keeps the replaced engine bar (or null).
    /// </summary>
    private (UiCandle[] Shown, IReadOnlyDictionary<long, UiCandle> Waiting) Overlay(string product, int timeframe, UiCandle[] engine)
    {
        var bars = WaitingFor(product, timeframe);
        if (bars is not { Count: > 0 })
        {
            return (engine, SeriesState.NoWaiting);
        }
        var byTime = new Dictionary<long, UiCandle>(engine.Length);
        foreach (var c in engine)
        {
            byTime[c.Time] = c;
        }
        var waiting = new Dictionary<long, UiCandle>();
        foreach (var b in bars.Values)
        {
            byTime.TryGetValue(b.Start, out var real);
            // A recorder bar is shown where the engine has no candle or has less volume. The
            // stored value is the replaced engine candle, or null for a gap, which is what Restore
            // expects.
            if (real is null || real.Volume < b.Volume)
            {
                waiting[b.Start] = real!;
            }
        }
        if (waiting.Count == 0)
        {
            return (engine, SeriesState.NoWaiting);
        }
        // The bars must be walked in time order because the running Vwap and the previous-candle
        // fallback rely on it.
        var merged = byTime.Keys.Union(waiting.Keys).OrderBy(t => t).ToList();
        var shown = new UiCandle[merged.Count];
        UiCandle? prev = null;
        var vwap = new WaitingVwap();
        for (var i = 0; i < merged.Count; i++)
        {
            var t = merged[i];
            if (waiting.TryGetValue(t, out var near))
            {
                // A gap has no engine candle of its own, so the previous shown candle provides
                // Cvd.
                prev = shown[i] = vwap.Waiting(bars[t], near ?? prev);
            }
            else
            {
                var e = byTime[t];
                prev = shown[i] = e;
                vwap.Engine(e);
            }
        }
        return (shown, waiting);
    }

    public ProductState Product(string product) => _products.TryGetValue(product, out var p) ? p : _products[product] = new ProductState(product);

    public SeriesState Series(string product, int timeframe) => _series.GetValueOrDefault((product, timeframe), SeriesState.Empty);

    /// <summary>
    /// A candle update normally sits at the end (live close, or a re-fetch of the tail), so merging walks only the tail.
    /// Updates that are out of order or miss the tail fall back to a time-ordered merge, so a candle is replaced in place
    /// instead of piling up as a duplicate.
    /// </summary>
    public static UiCandle[] MergeCandles(UiCandle[] existing, IReadOnlyList<UiCandle> updates)
    {
        if (updates.Count == 0) return existing;
        // Only the last updates.Count + 1 existing candles are searched for a matching time; an
        // update older than that makes the fast path fail. Example: 100 existing and 3 updates
        // search indexes 96 to 99.
        var tailFloor = Math.Max(0, existing.Length - updates.Count - 1);
        var append = 0;
        var tailConsistent = true;
        for (var i = 0; i < updates.Count && tailConsistent; i++)
        {
            var u = updates[i];
            // Updates that are not strictly increasing in time cannot use the in-place tail path,
            // so they go to the ordered merge below.
            if (i > 0 && u.Time <= updates[i - 1].Time) { tailConsistent = false; break; }
            if (existing.Length == 0 || u.Time > existing[^1].Time)
            {
                append++;
                continue;
            }
            var hit = false;
            for (var j = existing.Length - 1; j >= tailFloor; j--)
            {
                if (existing[j].Time == u.Time) { hit = true; break; }
            }
            if (!hit) tailConsistent = false;
        }
        if (tailConsistent)
        {
            // Sized once: existing candles plus the updates newer than the last existing one,
            // which are written after it in order.
            var buffer = new UiCandle[existing.Length + append];
            Array.Copy(existing, buffer, existing.Length);
            var w = existing.Length;
            foreach (var u in updates)
            {
                if (existing.Length == 0 || u.Time > existing[^1].Time)
                {
                    buffer[w++] = u;
                    continue;
                }
                for (var j = existing.Length - 1; j >= tailFloor; j--)
                {
                    // Searching buffer rather than existing is fine here because indexes below
                    // existing.Length still hold existing candles or their replacements, and the
                    // times are unchanged.
                    if (buffer[j].Time == u.Time)
                    {
                        buffer[j] = u;
                        break;
                    }
                }
            }
            return buffer;
        }
        // Fallback path: each update either replaces the candle with the same time or is inserted
        // after the last candle older than it, so the list stays sorted by time with no duplicate
        // times.
        var list = new List<UiCandle>(existing.Length + updates.Count);
        list.AddRange(existing);
        foreach (var u in updates)
        {
            if (list.Count == 0 || u.Time > list[^1].Time) { list.Add(u); continue; }
            var pos = list.Count - 1;
            while (pos >= 0 && list[pos].Time > u.Time) pos--;
            if (pos >= 0 && list[pos].Time == u.Time) list[pos] = u;
            else list.Insert(pos + 1, u);
        }
        return list.ToArray();
    }

    /// <summary>
    /// Pushes ticks newer than <paramref name="lastSeq"/> onto the bounded newest-first tape, in one allocation; returns the
    /// untouched tape and watermark when nothing is new.
    /// </summary>
    public static (UiTrade[] Tape, long LastSeq) PushTape(UiTrade[] tape, IReadOnlyList<UiTrade> fresh, long lastSeq, int capacity = TapeCapacity)
    {
        // Only ticks with a sequence number above the watermark are kept, newest first, so a batch
        // that is resent or overlaps is not pushed twice.
        var ordered = fresh.Where(t => t.N > lastSeq).OrderByDescending(t => t.N).ToArray();
        if (ordered.Length == 0)
        {
            return (tape, lastSeq);
        }
        // Capped at capacity; the oldest entries of the existing tape are dropped first. Example:
        // capacity 5000, 10 new ticks and a tape of 5000 give 10 new plus the 4990 newest old
        // ones.
        var buffer = new UiTrade[Math.Min(capacity, ordered.Length + tape.Length)];
        // When the new ticks alone exceed capacity, only the newest capacity of them are copied
        // and none of the old tape is kept.
        var head = Math.Min(buffer.Length, ordered.Length);
        Array.Copy(ordered, buffer, head);
        Array.Copy(tape, 0, buffer, head, buffer.Length - head);
        return (buffer, ordered[0].N);
    }

    /// <summary>New data session: charts empty until history is re-fetched, product headers keep only their drawings.</summary>
    public void Reset()
    {
        foreach (var p in _products.Keys.ToList())
        {
            // Drawings are kept across sessions; everything else about the product is rebuilt.
            _products[p] = new ProductState(p) { Drawings = _products[p].Drawings };
            ProductChanged?.Invoke(p);
        }
        _waitingBars.Clear();
        _waitingByTime.Clear();
        foreach (var k in _series.Keys.ToList())
        {
            // Archive and Waiting return to their defaults, while Revision keeps increasing so
            // listeners see a change.
            _series[k] = new(Array.Empty<UiCandle>(), _series[k].Revision + 1);
            SeriesChanged?.Invoke(k.Product, k.Timeframe);
        }
    }

    /// <summary>Applies a full snapshot: product header and tape, and a whole-history series replacement.</summary>
    public void Apply(UiSnapshot m)
    {
        var old = Product(m.Symbol);
        // The snapshot tape is sorted newest first and cut to capacity to match what PushTape
        // produces; LastSeq keeps its previous value when the tape is empty.
        var tape = m.Tape.OrderByDescending(t => t.N).Take(TapeCapacity).ToArray();
        _products[m.Symbol] = old with
        {
            Contract = m.Contract,
            TickSize = m.TickSize,
            Profile = m.Profile,
            Session = m.Session,
            Tape = tape,
            LastSeq = tape.Length > 0 ? tape[0].N : old.LastSeq,
            LastTrades = Array.Empty<UiTrade>()
        };
        ProductChanged?.Invoke(m.Symbol);
        var old2 = Series(m.Symbol, m.Timeframe);
        // Recorder bars are overlaid onto the snapshot candles; archived scroll-back candles older than them stay in front.
        var (shown, waiting) = Overlay(m.Symbol, m.Timeframe, m.Candles);
        // Only archived candles older than the first new candle are kept in front, so a snapshot
        // that overlaps the archive does not duplicate times.
        var arch = shown.Length == 0 ? old2.Archive : old2.Archive.Where(c => c.Time < shown[0].Time).ToArray();
        _series[(m.Symbol, m.Timeframe)] = new(arch.Length == 0 ? shown : [.. arch, .. shown], old2.Revision + 1) { Archive = old2.Archive, Waiting = waiting };
        SeriesChanged?.Invoke(m.Symbol, m.Timeframe);
    }

    /// <summary>Older candles prepended (scroll-back), bounded by <see cref="MaxChartCandles"/>.</summary>
    public void Prepend(string product, int timeframe, IReadOnlyList<UiCandle> older)
    {
        var old = Series(product, timeframe);
        // If the series is empty, every older candle qualifies.
        var firstTime = old.Candles.Length > 0 ? old.Candles[0].Time : long.MaxValue;
        var merged = older.Where(c => c.Time < firstTime).ToArray();
        var keep = MaxChartCandles - old.Candles.Length;
        if (merged.Length > keep)
        {
            // Once over budget, the newest older candles are kept, since they join directly onto
            // the series start; when the chart is already full, nothing is added.
            merged = keep <= 0 ? [] : merged[^keep..];
        }
        if (merged.Length == 0) return;
        _series[(product, timeframe)] = old with { Candles = [.. merged, .. old.Candles], Archive = [.. merged, .. old.Archive] };
        SeriesChanged?.Invoke(product, timeframe);
    }

    public void Apply(UiMarket m)
    {
        var old = Product(m.Symbol);
        // The tape watermark makes repeated trades in a market update idempotent, while LastTrades
        // still keeps the raw batch.
        var (tape, last) = PushTape(old.Tape, m.Trades, old.LastSeq);
        _products[m.Symbol] = old with
        {
            Contract = m.Contract ?? old.Contract,
            TickSize = m.TickSize,
            Tape = tape,
            LastSeq = last,
            LastTrades = m.Trades,
            Book = m.Book ?? old.Book,
            Bbo = m.Bbo ?? old.Bbo,
            Session = m.Session ?? old.Session,
            Profile = m.Profile ?? old.Profile
        };
        ProductChanged?.Invoke(m.Symbol);
    }

    public void Apply(UiCandles m)
    {
        var cur = Series(m.Symbol, m.Timeframe);
        var updates = m.Candles;
        var waiting = cur.Waiting;
        var bars = WaitingFor(m.Symbol, m.Timeframe);
        // Only the recorder path builds a new waiting map; otherwise updates are merged unchanged.
        if (bars is { Count: > 0 } && updates.Any(u => bars.ContainsKey(u.Time)))
        {
            // An engine candle with less volume than the recorder bar of the same time is shown as the recorder bar
            // until the engine catches up; the engine candle is kept aside in the waiting map meanwhile.
            var next = new Dictionary<long, UiCandle>(cur.Waiting);
            updates = updates.Select(u =>
            {
                if (!bars.TryGetValue(u.Time, out var b))
                {
                    return u; // no recorder bar: the engine copy stands unchanged
                }
                if (u.Volume >= b.Volume)
                {
                    next.Remove(u.Time); // the engine candle has caught up with the recorder bar
                    return u;
                }
                next[u.Time] = u; // recorder bar displayed meanwhile
                return WaitingCandle(b, u);
            }).ToArray();
            waiting = next;
        }
        _series[(m.Symbol, m.Timeframe)] = cur with { Candles = MergeCandles(cur.Candles, updates), Waiting = waiting };
        SeriesChanged?.Invoke(m.Symbol, m.Timeframe);
    }

    public void SetTick(string product, double tick)
    {
        var old = Product(product);
        if (old.TickSize == tick) return;
        _products[product] = old with { TickSize = tick };
        ProductChanged?.Invoke(product);
    }

    public void SetDrawings(string product, IReadOnlyList<Drawing> drawings)
    {
        _products[product] = Product(product) with { Drawings = drawings };
        ProductChanged?.Invoke(product);
    }
}

/// <summary>Limits a DOM book to the configured number of levels per side (0 or less = no limit).</summary>
public static class DomDepth
{
    /// <summary>
    /// The book is returned unchanged, with no new copy, when no limit applies or neither side
    /// exceeds it.
    /// </summary>
    public static UiBook? Limit(UiBook? book, int levels) => book is not null && levels > 0
        && (book.Bids.Length > levels || book.Asks.Length > levels)
            ? book with { Bids = book.Bids.Take(levels).ToArray(), Asks = book.Asks.Take(levels).ToArray() }
            : book;
}
