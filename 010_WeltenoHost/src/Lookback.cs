using Welteno.Analytics;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

// Enough history to warm a study's longest input: a number of bars, optionally widened to a number of whole sessions
// (trading days) before the first changed bar.
public readonly record struct Lookback(int Bars, int Sessions = 0)
{
    // The whole surface — a Python-authored body with no declared bound yet.
    public static readonly Lookback Full = new(-1);

    /// <summary>
    /// Any negative bar count, not only the Full value, is treated as unbounded.
    /// </summary>
    public bool IsFull => Bars < 0;

    // Warming length x 12 bars plus 60 for the deepest internal warmup; never fewer than 60 bars.
    public static Lookback Warm(int length) => new(Math.Max(0, length) * 12 + 60);
}

public static class StudyIncremental
{
    // The first index whose candle differs (by reference and by value); when `previous` is a prefix of `candles`, that is
    // `previous.Length`, the first new bar. Null when `candles` is shorter than `previous`.
    public static int? ChangedFrom(UiCandle[] previous, UiCandle[] candles)
    {
        // A shrunk bar set cannot share its whole previous prefix, so the caller falls back to a
        // full compute.
        if (candles.Length < previous.Length) return null;
        for (var i = 0; i < previous.Length; i++)
            if (!ReferenceEquals(previous[i], candles[i]) && !previous[i].Equals(candles[i])) return i;
        return previous.Length;
    }

    // Where a recompute may safely begin: the first changed bar, moved back to the start of the session window the lookback asks for
    // (when it asks for sessions), then back by the lookback's bars.
    public static int StartIndex(UiCandle[] candles, int changedFrom, Lookback lookback)
    {
        // Clamped so a changedFrom equal to the length still indexes a real bar when reading its
        // session date.
        var from = Math.Min(changedFrom, candles.Length - 1);
        if (lookback.Sessions > 0 && from > 0)
        {
            // Walk backward counting session transitions; once more than the requested sessions are covered, start just after that boundary.
            var sessions = 0;
            var boundary = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(candles[from].Time));
            var found = false;
            for (var j = from - 1; j >= 0; j--)
            {
                var day = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(candles[j].Time));
                if (day != boundary)
                {
                    boundary = day;
                    // Stops on the transition past the requested count, so exactly Sessions whole
                    // sessions precede the changed bar's own session.
                    if (++sessions > lookback.Sessions) { from = j + 1; found = true; break; }
                }
            }
            // the whole prefix is fewer sessions than the runway: the run's own left edge is the floor
            if (!found) from = 0;
        }
        // Bars are counted back from the session start, e.g. changedFrom 500 with Warm(10) gives
        // 180 bars and starts at 320.
        return Math.Max(0, from - lookback.Bars);
    }

    // The incremental recompute: values before the first changed bar are reused verbatim, and the ordinary compute runs over the suffix
    // widened by the def's lookback. Anything the cache cannot vouch for (no lookback, empty inputs, mismatched shapes, a full lookback,
    // no common prefix, a window starting at 0, or an incomplete suffix result) takes the ordinary full-window compute.
    public static double[][] Compute(StudyDef def, Study s, UiCandle[] candles, UiCandle[] previousCandles, double[][] previousValues,
        ProductContext? product = null)
    {
        if (def.Lookback == null || previousCandles == null || previousValues == null || candles.Length == 0 || previousCandles.Length == 0
            || previousValues.Length != def.Plots.Length || previousValues.Any(v => v.Length != previousCandles.Length))
            return Studies.Compute(s, candles, product);
        var lookback = def.Lookback(s.Input);
        int changedFrom;
        // A full lookback means no bound is known, so only a whole-window compute is correct.
        if (lookback.IsFull || ChangedFrom(previousCandles, candles) is not int idx) return Studies.Compute(s, candles, product);
        // an identical set reuses verbatim
        if (idx == candles.Length) return previousValues;
        changedFrom = idx;
        var start = StartIndex(candles, changedFrom, lookback);
        // A window from 0 is the full compute already, so splicing would gain nothing.
        if (start == 0) return Studies.Compute(s, candles, product); // no scope to window: the whole bar set is both the window and the suffix
        var suffix = Studies.Compute(s, candles[start..], product);
        if (suffix.Length != def.Plots.Length) return Studies.Compute(s, candles, product); // an incomplete result is never spliced
        var merged = new double[suffix.Length][];
        for (var p = 0; p < suffix.Length; p++)
        {
            var row = new double[candles.Length];
            Array.Copy(previousValues[p], 0, row, 0, changedFrom);     // unchanged history, reused verbatim
            // The suffix was computed from start, so its index changedFrom - start lines up with
            // bar changedFrom of the full set; warmup values before that are discarded.
            Array.Copy(suffix[p], changedFrom - start, row, changedFrom, candles.Length - changedFrom);
            merged[p] = row;
        }
        return merged;
    }
}
