/*
 * Scans footprint candles for stacked imbalances, meaning consecutive price rows where one side's
 * aggressive volume beats its comparison volume, and records each run as a zone. MarkTouches then
 * takes those zones and a list of later candle ranges and records when each zone's rows are first
 * revisited. Zones are matched to candles by their Time value, so both lists must use the same
 * time values. MarkBroken is MarkTouches with no bar limit.
 */
namespace Welteno.Analytics;

using Welteno.MarketData;

/// <summary>Detects runs of diagonally imbalanced footprint levels.</summary>
public static class StackedImbalance {
    /// <summary>Finds stacked imbalance zones in a footprint.</summary>
    public static List<StackedZone> Find(
        IReadOnlyList<FootprintCandle> candles, double tickSize, double ratioPercent, long minVolume,
        int stack, bool diagonal = true, int rowTicks = 1, bool ignoreZero = false, bool closedOnly = false) {
        List<StackedZone> zones = new();
        // Clamping to 1 keeps the division below from ever dividing by zero.
        int group = Math.Max(1, rowTicks);
        int min = Math.Max(2, stack);
        // For example, with ratioPercent 300, an aggressive volume of 40 against 10 gives 4000 >
        // 3000, so it is active. A zero passive side counts as active unless ignoreZero is set.
        bool Active(long aggressive, long passive) {
            if (aggressive <= 0 || aggressive < minVolume) return false;
            if (passive <= 0) return !ignoreZero;
            return aggressive * 100.0 > passive * ratioPercent;
        }
        // With closedOnly set, the final candle is skipped. An empty list gives -1, so the loop
        // does not run.
        int count = closedOnly ? candles.Count - 1 : candles.Count;
        for (int c = 0; c < count; c++) {
            FootprintCandle candle = candles[c];
            SortedDictionary<long, (long Buy, long Sell)> rows = new();
            foreach (FootprintCell cell in candle.Cells) {
                // Cells are bucketed by tick index floor-divided by group. With group 4, ticks 12
                // to 15 all share key 3.
                long key = (long)Math.Floor((double)TickMath.ToTicks(cell.Price, tickSize) / group);
                (long buy, long sell) = rows.GetValueOrDefault(key);
                rows[key] = (buy + cell.BuyVolume, sell + cell.SellVolume);
            }
            long[] keys = rows.Keys.ToArray();
            if (keys.Length < min) continue;
            foreach (bool buy in new[] { true, false }) {
                List<(long Key, double Ratio, long Volume)> run = new();
                // Emits the current run as a zone only if it reached the minimum length, and
                // always empties it so the next run starts fresh.
                void Flush() {
                    if (run.Count >= min) {
                        List<StackedRow> levels = run
                            .Select(r => new StackedRow((double)r.Key * group * tickSize,
                                (r.Key * group + group - 1) * tickSize, (r.Key * group + (group - 1) / 2.0) * tickSize, null, false))
                            .ToList();
                        zones.Add(new StackedZone(candle.Time, levels[0].Low, levels[^1].High, buy,
                            run.Count, run.Min(r => r.Ratio), run.Sum(r => r.Volume), null) { Rows = levels });
                    }
                    run.Clear();
                }
                // Runs follow the sorted keys, so two present rows with an empty price bucket
                // between them still count as consecutive.
                for (int k = 0; k < keys.Length; k++) {
                    (long buyVolume, long sellVolume) = rows[keys[k]];
                    (long aggressive, long adjacent) pair;
                    if (!diagonal) pair = buy ? (buyVolume, sellVolume) : (sellVolume, buyVolume);
                    else if (buy) {
                        // Buy volume is compared with the sell volume one row below. The lowest
                        // row has no such row, so it ends any run.
                        if (k == 0) { Flush(); continue; }
                        pair = (buyVolume, rows[keys[k - 1]].Sell);
                    } else {
                        // Sell volume is compared with the buy volume one row above, so the
                        // highest row ends any run.
                        if (k == keys.Length - 1) { Flush(); continue; }
                        pair = (sellVolume, rows[keys[k + 1]].Buy);
                    }
                    if (!Active(pair.aggressive, pair.adjacent)) { Flush(); continue; }
                    run.Add((keys[k], pair.adjacent <= 0 ? double.PositiveInfinity : (double)pair.aggressive / pair.adjacent, pair.aggressive));
                }
                Flush();
            }
        }
        return zones;
    }

    /// <summary>
    /// Marks each level with the first later candle that retests it, looking at most
    /// <paramref name="maxBars"/> candles ahead unless <paramref name="tillTouch"/> is set.
    /// </summary>
    public static List<StackedZone> MarkTouches(
        IReadOnlyList<StackedZone> zones, IReadOnlyList<(long Time, double Low, double High)> candles,
        bool tillTouch, int maxBars) {
        Dictionary<long, int> indexByTime = new(candles.Count);
        // If two candles share a time, the later index wins.
        for (int i = 0; i < candles.Count; i++) indexByTime[candles[i].Time] = i;
        bool unlimited = tillTouch || maxBars <= 0;
        const double tolerance = 1e-9;
        List<StackedZone> marked = new(zones.Count);
        foreach (StackedZone zone in zones) {
            if (!indexByTime.TryGetValue(zone.Time, out int origin)) { marked.Add(zone); continue; }
            // The window ends maxBars candles after the zone's own candle, clipped to the list
            // end.
            int last = unlimited ? candles.Count - 1 : Math.Min(candles.Count - 1, origin + maxBars);
            List<StackedRow> rows = new(zone.Rows.Count);
            long? brokenAt = null;
            int unfilled = 0;
            foreach (StackedRow row in zone.Rows) {
                long? rowBrokenAt = null;
                bool touched = false;
                for (int i = origin + 1; i <= last; i++) {
                    // Overlap is tested with a small tolerance so that floating-point prices
                    // exactly at a boundary still count.
                    if (candles[i].High >= row.Low - tolerance && candles[i].Low <= row.High + tolerance) {
                        rowBrokenAt = candles[i].Time;
                        touched = true;
                        break;
                    }
                }
                // An untouched row only gets an end time when the full bar window fit inside the
                // data. Otherwise EndAt stays null.
                if (!touched && !unlimited && origin + maxBars <= candles.Count - 1) rowBrokenAt = candles[last].Time;
                // The earliest touch time across the zone's rows is kept.
                if (touched) brokenAt = brokenAt is null || rowBrokenAt < brokenAt ? rowBrokenAt : brokenAt;
                else unfilled++;
                rows.Add(row with { EndAt = rowBrokenAt, Touched = touched });
            }
            // A zone counts as broken only when every one of its rows was touched.
            marked.Add(zone with { Rows = rows, BrokenAt = unfilled == 0 ? brokenAt : null });
        }
        return marked;
    }

    /// <summary>Marks each zone with the time its levels were retested, without a bar limit.</summary>
    public static List<StackedZone> MarkBroken(
        IReadOnlyList<StackedZone> zones, IReadOnlyList<(long Time, double Low, double High)> candles) {
        return MarkTouches(zones, candles, true, 0);
    }
}
