/*
 * Accumulates traded size per integer price tick, split by aggressor side, on top of a replaceable
 * baseline map of volume per tick. Add and SetBase both keep TotalVolume current, and Clear resets
 * live levels, baseline and total together. Compute merges baseline and live volume per tick in
 * ascending order, picks the highest-volume tick, grows a value area around it and converts ticks
 * to prices by multiplying by the tick size.
 */
using Welteno.MarketData;

namespace Welteno.Analytics;

public readonly record struct ProfileLevel(double Price, long Volume, long BuyVolume, long SellVolume);

public sealed record VolumeProfileResult(
    IReadOnlyList<ProfileLevel> Levels,
    double? Poc,
    double? Vah,
    double? Val,
    long TotalVolume);

public sealed class VolumeProfile
{
    private readonly double _tickSize;
    /// <summary>
    /// Live volume per tick; neutral size counts toward totals but is not reported separately in
    /// ProfileLevel.
    /// </summary>
    private readonly SortedDictionary<long, (long Buy, long Sell, long Neutral)> _levels = new();
    private IReadOnlyDictionary<long, long> _base = new Dictionary<long, long>();

    public VolumeProfile(double tickSize) => _tickSize = tickSize;

    public long TotalVolume { get; private set; }

    public void Add(long priceTicks, long size, Aggressor aggressor)
    {
        var current = _levels.GetValueOrDefault(priceTicks);
        var updated = aggressor switch
        {
            Aggressor.Buy => (current.Buy + size, current.Sell, current.Neutral),
            Aggressor.Sell => (current.Buy, current.Sell + size, current.Neutral),
            _ => (current.Buy, current.Sell, current.Neutral + size),
        };

        _levels[priceTicks] = updated;
        TotalVolume += size;
    }

    public void Clear()
    {
        _levels.Clear();
        _base = new Dictionary<long, long>();
        TotalVolume = 0;
    }

    // reconstruction baseline -> TotalVolume follows the snapshot on the next SetBase
    public void SetBase(IReadOnlyDictionary<long, long> baseVolume)
    {
        // Replaces rather than adds: subtracting the previous baseline sum keeps TotalVolume equal
        // to live plus current baseline, so baselines of 500 then 650 raise it by 150, not 650.
        TotalVolume += baseVolume.Values.Sum() - _base.Values.Sum();
        _base = baseVolume;
    }

    public long BaseVolume => _base.Values.Sum();

    public VolumeProfileResult Compute(double valueAreaPercent = 0.70)
    {
        if (_levels.Count == 0 && _base.Count == 0)
        {
            return new VolumeProfileResult([], null, null, null, 0);
        }

        // volume = base + live by tick
        var ticks = _levels.Keys.Concat(_base.Keys).Distinct().Order().ToArray();
        var vols = ticks.Select(k =>
        {
            var l = _levels.GetValueOrDefault(k);
            return l.Buy + l.Sell + l.Neutral + _base.GetValueOrDefault(k);
        }).ToArray();

        // POC: highest volume, tie -> closest to range center (Market Profile convention)
        var center = (ticks.Length - 1) / 2.0;
        var pocI = 0;
        for (var i = 1; i < ticks.Length; i++)
        {
            // Strict less-than keeps the earlier index on equal distance: with five ticks the
            // center is 2, and equal volumes at indexes 1 and 3 keep index 1.
            if (vols[i] > vols[pocI] || vols[i] == vols[pocI] && Math.Abs(i - center) < Math.Abs(pocI - center))
            {
                pocI = i;
            }
        }

        // widen by two-sided neighbor comparison, go to the larger side until target
        var target = (long)Math.Ceiling(TotalVolume * valueAreaPercent);
        long sum = vols[pocI];
        int lo = pocI, hi = pocI;

        while (sum < target && (lo > 0 || hi < ticks.Length - 1))
        {
            // -1 marks an exhausted side so the other is taken; on equal neighbors the range grows
            // upward.
            var upVol = hi < ticks.Length - 1 ? vols[hi + 1] : -1;
            var downVol = lo > 0 ? vols[lo - 1] : -1;

            if (upVol >= downVol)
            {
                sum += vols[++hi];
            }
            else
            {
                sum += vols[--lo];
            }
        }

        var levels = ticks.Select((k, i) =>
        {
            var l = _levels.GetValueOrDefault(k);
            // Volume includes baseline and neutral size, while Buy and Sell come from live trades
            // only.
            return new ProfileLevel(k * _tickSize, vols[i], l.Buy, l.Sell);
        }).ToArray();

        return new VolumeProfileResult(
            levels,
            ticks[pocI] * _tickSize,
            ticks[hi] * _tickSize,
            ticks[lo] * _tickSize,
            TotalVolume);
    }
}
