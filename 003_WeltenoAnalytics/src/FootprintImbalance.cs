using Welteno.MarketData;

namespace Welteno.Analytics;

/// <summary>
/// Diagonal bid/ask imbalances on a footprint cell set. Buys lift the ask
/// (the price above), sells hit the bid (the price below).
/// </summary>
public static class FootprintImbalance
{
    /// <summary>
    /// A price level: <paramref name="BuySide"/> true = ask-side (buy) imbalance,
    /// false = bid-side (sell). <paramref name="Ratio"/> is the measured
    /// ask:bid ratio from the imbalance's perspective (≥ threshold).
    /// </summary>
    public readonly record struct Imbalance(double Price, bool BuySide, double Ratio);

    /// <summary>
    /// Diagonal imbalances in one pass over adjacent price levels (1
    /// tick apart): a buy-side imbalance at P when P's buy volume ≥
    /// <paramref name="ratio"/> × (P−1tick)'s sell volume AND at least
    /// <paramref name="minVolume"/>; a sell-side when P's sell volume ≥
    /// <paramref name="ratio"/> × (P+1tick)'s buy volume AND at least
    /// <paramref name="minVolume"/>. A level without that neighbour yields no
    /// imbalance; a neighbour with zero volume counts as an infinite ratio.
    /// </summary>
    public static IReadOnlyList<Imbalance> Compute(
        FootprintCandle candle, double tickSize, double ratio = 3.0, long minVolume = 1)
    {
        // Rebuilds tick keys from prices so neighbours can be found by tick ±1; two cells rounding
        // to the same tick would make ToDictionary throw.
        Dictionary<long, FootprintCell> byTick = candle.Cells
            .ToDictionary(c => TickMath.ToTicks(c.Price, tickSize), c => c);

        List<Imbalance> found = [];
        foreach ((long tick, FootprintCell cell) in byTick)
        {
            // Compares this level's buys with the sells one tick below, along the diagonal; the
            // lowest level has no lower neighbour and is never flagged buy-side.
            if (byTick.TryGetValue(tick - 1, out FootprintCell below)
                && cell.BuyVolume >= minVolume
                && RatioOf(cell.BuyVolume, below.SellVolume, out double askRatio) >= ratio)
                found.Add(new Imbalance(cell.Price, true, askRatio));
            // Mirror of the buy-side check: this level's sells are compared with the buys one tick
            // above.
            if (byTick.TryGetValue(tick + 1, out FootprintCell above)
                && cell.SellVolume >= minVolume
                && RatioOf(cell.SellVolume, above.BuyVolume, out double bidRatio) >= ratio)
                found.Add(new Imbalance(cell.Price, false, bidRatio));
        }
        // Dictionary order is not guaranteed, so results are sorted by price; a level can appear
        // twice if it is imbalanced on both sides.
        return [.. found.OrderBy(i => i.Price)];
    }

    /// <summary>Ratio of <c>a / b</c>, treating division by zero as infinite.</summary>
    private static double RatioOf(long a, long b, out double ratio)
    {
        // A zero neighbour gives infinity, which passes any finite threshold, so minVolume is what
        // stops tiny prints being flagged.
        ratio = b == 0 ? double.PositiveInfinity : (double)a / b;
        return ratio;
    }
}
