using Welteno.MarketData;

namespace Welteno.Analytics;

/// <summary>A run of thinly traded price levels inside one candle; <see cref="FilledAt"/> is the time of the first later bar
/// that trades through the whole run, null until one has.</summary>
public sealed record LiquidityVoid(long Time, double Low, double High, int Ticks, long Volume, long? FilledAt = null);

public static class FlowZones
{
    /// <summary>
    /// Prints of <paramref name="minSize"/>+ size. With <paramref name="group"/>, consecutive same-second same-price same-side prints merge into one bubble.
    /// Trimmed to the moments that <i>mark</i> the market: the <c>max</c> biggest by total size, then drawn in time order.
    /// </summary>
    public static List<BigTrade> BigTrades(IReadOnlyList<TradePrint> prints, double tickSize, long minSize, bool group, int max)
    {
        var marks = new List<BigTrade>();
        if (!group)
        {
            foreach (var p in prints)
                if (p.Size >= minSize)
                    marks.Add(new BigTrade(p.TimeMicros / 1e6, p.PriceTicks * tickSize, p.Size, p.Aggressor == Aggressor.Buy));
        }
        else
        {
            for (int i = 0; i < prints.Count; i++)
            {
                var p = prints[i];
                long second = p.TimeMicros / 1_000_000;
                long size = 0;
                int j = i;
                // Merging needs the prints in time order, since only adjacent matches join; a
                // repeat of the same second, price and side after a different print starts a new
                // bubble.
                while (j < prints.Count && prints[j].TimeMicros / 1_000_000 == second && prints[j].PriceTicks == p.PriceTicks && prints[j].Aggressor == p.Aggressor)
                    size += prints[j++].Size;
                if (size >= minSize)
                    marks.Add(new BigTrade(p.TimeMicros / 1e6, p.PriceTicks * tickSize, size, p.Aggressor == Aggressor.Buy));
                // Jump past the merged prints; the loop's increment then lands on the first print
                // that did not merge, so each print counts once.
                i = j - 1;
            }
        }
        // Keeps the max largest by size, then restores time order for drawing; ties in size keep
        // no stated order.
        if (marks.Count > max)
            marks = marks.OrderByDescending(t => t.Size).Take(max).OrderBy(t => t.Time).ToList();
        return marks;
    }

    /// <summary>
    /// Runs of consecutive price levels each trading at most <paramref name="maxVolume"/>, at least
    /// <paramref name="minTicks"/> long: the blank areas of a bubble chart the market later fills.
    /// </summary>
    public static List<LiquidityVoid> Voids(IReadOnlyList<FootprintCandle> candles, double tickSize, long maxVolume, int minTicks)
    {
        var voids = new List<LiquidityVoid>();
        foreach (var candle in candles)
        {
            // A candle with fewer than two cells cannot hold a run between prices, so it is
            // skipped.
            if (candle.Cells.Count < 2)
                continue;
            var volumeAt = new Dictionary<long, long>();
            foreach (var cell in candle.Cells)
                volumeAt[TickMath.ToTicks(cell.Price, tickSize)] = cell.Total;
            long lo = volumeAt.Keys.Min(), hi = volumeAt.Keys.Max();
            long? start = null;
            long run = 0;
            // Runs one past hi so a run reaching the top level is closed and recorded in the else
            // branch.
            for (long p = lo; p <= hi + 1; p++)
            {
                // Levels with no cell count as zero volume, so gaps between traded prices join a
                // void.
                if (p <= hi && volumeAt.GetValueOrDefault(p) <= maxVolume)
                {
                    start ??= p;
                    run += volumeAt.GetValueOrDefault(p);
                }
                else
                {
                    // Ticks is p - s, so levels 100..102 closed at p = 103 give 3 ticks, with High
                    // at level 102.
                    if (start is { } s && p - s >= minTicks)
                        voids.Add(new LiquidityVoid(candle.Time, s * tickSize, (p - 1) * tickSize, (int)(p - s), run));
                    start = null;
                    run = 0;
                }
            }
        }
        return voids;
    }

    /// <summary>
    /// Marks each void <i>filled</i> when some later bar trades through it, its high at or above the void's High and its
    /// low at or under the void's Low.
    /// </summary>
    public static List<LiquidityVoid> MarkFilled(IReadOnlyList<LiquidityVoid> voids, IReadOnlyList<(long Time, double High, double Low)> bars)
    {
        var marked = new List<LiquidityVoid>(voids.Count);
        foreach (var v in voids)
        {
            long? filled = null;
            foreach (var (t, high, low) in bars)
            {
                // Only bars strictly after the void's candle count; the first such bar in list
                // order gives FilledAt, so bars should be in time order.
                if (t > v.Time && low <= v.Low && high >= v.High)
                {
                    filled = t;
                    break;
                }
            }
            marked.Add(v with { FilledAt = filled });
        }
        return marked;
    }
}
