using Welteno.MarketData;

namespace Welteno.Analytics;

/// <summary>
/// Builds candles from a trade-print feed, keeping a per-price footprint for each candle.
/// </summary>
public sealed class CandleSeries
{
    public int TimeframeSeconds { get; }
    private readonly double _tickSize;

    /// <summary>VWAP is a session (exchange day) indicator: it resets each session.</summary>
    private DateOnly _session;
    private long _sessionCvd;
    private double _sessionPv;
    private double _sessionPv2;
    private long _sessionVolume;
    /// <summary>
    /// Baseline handed over from a history preload; kept apart from the running session fields so
    /// it can be applied once.
    /// </summary>
    private (DateOnly Session, double Sum, long Volume, double? Sq, long At)? _vwapBase;
    private bool _baseApplied;

    /// <summary>
    /// Seed the session's running state from a prior baseline (history preload),
    /// so live trades continue the same VWAP curve and CVD instead of restarting at 0.
    /// </summary>
    public void SetVwapBase((DateOnly Session, double Sum, long Volume, double? Sq, long At)? vwapBase) =>
        _vwapBase = vwapBase;

    /// <summary>
    /// <c>true</c> when the timeframe is not a time candle (tick, range or volume
    /// candles are encoded as negative values).
    /// </summary>
    public static bool IsTickBased(int timeframe) => timeframe < 0;

    /// <summary>
    /// The trades per bar of a tick-count candle, encoded as <c>-N</c> with
    /// <c>N &lt; 100&#160;000</c> (<c>-500</c> = every 500 trades); 0 for other candles.
    /// Positive values are time candles in seconds; range candles are encoded as
    /// <c>-(100&#160;000 + N)</c> and volume candles as <c>-(1&#160;000&#160;000 + N)</c>.
    /// </summary>
    public static int TicksPerBar(int timeframe) =>
        timeframe is < 0 and > -100_000 ? -timeframe : 0;

    /// <summary>The range of a range candle; 0 for non-range candles.</summary>
    public static int RangePerBar(int timeframe) =>
        timeframe is < -100_000 and > -1_000_000 ? -timeframe - 100_000 : 0;

    /// <summary>The volume per bar of a volume candle; 0 for non-volume candles.</summary>
    public static long VolumePerBar(int timeframe) =>
        timeframe <= -1_000_000 ? -timeframe - 1_000_000 : 0;

    /// <summary>
    /// Kept in time order, so Last is the bar still forming and Footprint returns newest last.
    /// </summary>
    private readonly List<Candle> _candles = [];

    /// <summary>
    /// Per candle, per exact price tick: (buy volume, sell volume). Buys lifted the
    /// ask (printed right), sells hit the bid (printed left) — see <see cref="FootprintCell"/>.
    /// </summary>
    private readonly Dictionary<long, SortedDictionary<long, (long BuyVolume, long SellVolume)>> _footprint = [];

    /// <summary>
    /// Starts true so a fresh series reports a standard deviation until state says otherwise.
    /// </summary>
    private bool _sessionSdKnown = true;

    public CandleSeries(int timeframeSeconds, double tickSize)
    {
        // Zero has no bar meaning, and values below -2,000,000 would fall outside the volume
        // encoding's range.
        if (timeframeSeconds == 0 || timeframeSeconds < -2_000_000)
            throw new ArgumentOutOfRangeException(nameof(timeframeSeconds));
        TimeframeSeconds = timeframeSeconds;
        _tickSize = tickSize;
    }

    public IReadOnlyList<Candle> Candles => _candles;

    /// <summary>Total per-price footprint cells across all candles.</summary>
    public long FootprintCells => _footprint.Values.Sum(cells => (long)cells.Count);

    public Candle? Last => _candles.Count > 0 ? _candles[^1] : null;

    /// <summary>
    /// Adds one trade, in time order: it extends the bar it falls in or opens the next one, and
    /// moves the session VWAP, its deviation, the cumulative delta and the bar's footprint.
    /// </summary>
    public void Add(in TradePrint print, DateOnly session)
    {
        if (session != _session)
        {
            _session = session;
            _sessionCvd = 0;
            _sessionPv = _sessionPv2 = 0;
            _sessionVolume = 0;
            _sessionSdKnown = true;
        }
        // The baseline already counts the session's trades up to its time: from the first trade
        // after it, the running sums go on from the baseline.
        if (!_baseApplied && _vwapBase is { } vwapBase && vwapBase.Session == session && print.TimeMicros > vwapBase.At)
        {
            _baseApplied = true;
            _sessionPv = vwapBase.Sum;
            _sessionVolume = vwapBase.Volume;
            _sessionPv2 = vwapBase.Sq ?? 0;
            _sessionSdKnown = vwapBase.Sq is not null;
        }

        double price = print.PriceTicks * _tickSize;
        long seconds = print.TimeMicros / 1_000_000;
        Candle? bar = Last;
        bool open;
        long time;
        if (!IsTickBased(TimeframeSeconds))
        {
            time = seconds - seconds % TimeframeSeconds;
            open = bar is null || bar.Time != time;
        }
        else
        {
            int range = RangePerBar(TimeframeSeconds);
            open = bar is null || bar.Session != session
                || TicksPerBar(TimeframeSeconds) is > 0 and var ticks && bar.Trades >= ticks
                || VolumePerBar(TimeframeSeconds) is > 0 and var volume && bar.Volume >= volume
                || range > 0 && Math.Round((Math.Max(bar.High, price) - Math.Min(bar.Low, price)) / _tickSize) > range;
            // Several bars can open within one second: each keeps its own time, the footprint key.
            time = bar is null ? seconds : Math.Max(seconds, bar.Time + 1);
        }
        if (open)
        {
            bar = new Candle { Time = time, Open = price, High = price, Low = price, Session = session };
            _candles.Add(bar);
        }

        bar!.High = Math.Max(bar.High, price);
        bar.Low = Math.Min(bar.Low, price);
        bar.Close = price;
        bar.Volume += print.Size;
        bar.Trades++;
        if (print.Aggressor == Aggressor.Buy) { bar.BuyVolume += print.Size; _sessionCvd += print.Size; }
        else if (print.Aggressor == Aggressor.Sell) { bar.SellVolume += print.Size; _sessionCvd -= print.Size; }
        bar.DeltaMin = open ? bar.Delta : Math.Min(bar.DeltaMin, bar.Delta);
        bar.DeltaMax = open ? bar.Delta : Math.Max(bar.DeltaMax, bar.Delta);
        bar.Cvd = _sessionCvd;

        _sessionPv += price * print.Size;
        _sessionPv2 += price * price * print.Size;
        _sessionVolume += print.Size;
        bar.Vwap = _sessionPv / _sessionVolume;
        bar.VwapSd = _sessionSdKnown ? Math.Sqrt(Math.Max(0, _sessionPv2 / _sessionVolume - bar.Vwap * bar.Vwap)) : 0;

        if (!_footprint.TryGetValue(bar.Time, out var cells))
            _footprint[bar.Time] = cells = new();
        var cell = cells.GetValueOrDefault(print.PriceTicks);
        cells[print.PriceTicks] = print.Aggressor switch
        {
            Aggressor.Buy => (cell.BuyVolume + print.Size, cell.SellVolume),
            Aggressor.Sell => (cell.BuyVolume, cell.SellVolume + print.Size),
            _ => cell,
        };
    }

    /// <summary>
    /// The footprint for candles whose <see cref="Candle.Time"/> falls in
    /// <c>[fromTime, toTime]</c>, newest last, capped at <paramref name="maxCandles"/>.
    /// </summary>
    public IReadOnlyList<FootprintCandle> Footprint(long fromTime, long toTime, int maxCandles = 300)
    {
        List<FootprintCandle> list = [];
        // A linear scan over all candles; a candle with no footprint entry is skipped, so the
        // result can hold fewer candles than the time range covers.
        foreach (Candle c in _candles)
            if (c.Time >= fromTime && c.Time <= toTime && _footprint.TryGetValue(c.Time, out SortedDictionary<long, (long BuyVolume, long SellVolume)>? cells))
                list.Add(new FootprintCandle(c.Time, cells.Select(kv => new FootprintCell(
                    kv.Key * _tickSize, kv.Value.Item1, kv.Value.Item2)).ToArray()));
        // Keeps the newest candles when trimming; with 500 matches and a cap of 300, entries 200
        // to 499 are returned.
        return list.Count <= maxCandles ? list : list.GetRange(list.Count - maxCandles, maxCandles);
    }
}
