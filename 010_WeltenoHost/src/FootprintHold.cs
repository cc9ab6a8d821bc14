using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>
/// The held footprint fold: the live bar built from candles since a baseline, with closed bars
/// folded once and kept, and the baseline snapshot's volume subtracted from its own bar.
/// </summary>
public sealed class FootprintHold
{
    UiFootprintCandle? _baseline;
    long _foldedUntil;
    readonly Dictionary<double, (long B, long S)> _done = [];
    string _key = "";
    /// <summary>The time the hold was last reset or resumed from.</summary>
    public long Since { get; private set; }
    /// <summary>Resumes from a time without a baseline; the next read starts a fresh fold.</summary>
    public void Resume(long since) { Since = since; _baseline = null; _done.Clear(); _key = ""; }
    /// <summary>Starts a fresh fold at the current bar, with the given candle as the baseline to subtract.</summary>
    public void Reset(long now, UiFootprintCandle? current, int timeframe, string key)
    {
        Since = now;
        _baseline = current; _done.Clear(); _foldedUntil = now - now % timeframe;
        _key = key;
    }
    /// <summary>
    /// Folds the candles since the last closed bar into the held totals and returns them as the current bar.
    /// Closed bars are folded once and kept; the open bar is folded fresh each time.
    /// </summary>
    public UiFootprintCandle Read(Func<long, long, IReadOnlyList<UiFootprintCandle>> candles, int timeframe, long now, string key)
    {
        var current = now - now % timeframe;
        // A key change drops the baseline and folded bars. Folding restarts at the first bar
        // boundary at or after Since, for example Since 61 at timeframe 60 becomes 120.
        if (key != _key) { _key = key; _done.Clear(); _baseline = null; _foldedUntil = (Since + timeframe - 1) / timeframe * timeframe; }
        // Starts from a copy of the closed-bar totals, so the open bar's cells never leak into
        // _done.
        var live = new Dictionary<double, (long B, long S)>(_done);
        if (_foldedUntil <= current)
            foreach (var bar in candles(_foldedUntil, current))
            {
                // Only bars before the current one are final. Those go into _done and advance
                // _foldedUntil, while the open bar is re-read on every call.
                var atTotal = bar.Time < current;
                foreach (var l in bar.Cells)
                {
                    var (b, s) = (l.B, l.S);
                    // The baseline is subtracted only from its own bar and clamped at zero. Volume
                    // seen before the reset is therefore excluded, and a smaller later cell cannot
                    // go negative.
                    if (_baseline is { } bl && bl.Time == bar.Time)
                        if (Array.Find(bl.Cells, x => x.P == l.P) is { } base_)
                            (b, s) = (Math.Max(0, b - base_.B), Math.Max(0, s - base_.S));
                    // Cells that net to zero are skipped, so they never appear as empty rows.
                    if (b == 0 && s == 0) continue;
                    live[l.P] = live.TryGetValue(l.P, out var a) ? (a.B + b, a.S + s) : (b, s);
                    if (atTotal) _done[l.P] = _done.TryGetValue(l.P, out var d) ? (d.B + b, d.S + s) : (b, s);
                }
                if (atTotal) _foldedUntil = bar.Time + timeframe;
            }
        return new(current,
            live.OrderBy(c => c.Key).Select(c => new UiFootprintCell(c.Key, c.Value.B, c.Value.S)).ToArray(),
            [], []);
    }
}
