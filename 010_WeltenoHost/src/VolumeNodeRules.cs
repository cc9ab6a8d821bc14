using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>Pure volume-profile algorithms behind the node-prediction edge module, kept free
/// of model/service state so they're directly testable. One job:
/// per-session value computation — the active trading interval in chart-time seconds, and the
/// profile -> HVN/LVN levels with their target bands, lifecycle, and cancel test.</summary>
public static class VolumeNodeRules
{
    public const string StudyType = "volumeNodes";
    public const int CancelNever = 0, CancelTouch = 1, CancelCross = 2;

    /// <summary>HVN band extent: neighbouring rows join the band while their smoothed volume
    /// stays at/above this fraction of the node's own peak.</summary>
    public const double ZoneOfPeak = 0.70;

    /// <summary>The configured daily open/close minute-of-day placed on the chart's time axis,
    /// relative to a session that starts at 17:00. A close at or before the open wraps to the
    /// next day.</summary>
    public static (long From, long To) Cash(long sessionStart, int openMinutes, int closeMinutes)
    {
        // Maps a minute-of-day to seconds after a 17:00 (1020-minute) session start; the double
        // modulo keeps negative offsets in 0..1439. Example: open 570 (09:30) gives
        // (570-1020+1440)%1440 = 990 minutes, so sessionStart + 59400.
        long Local(int m) => sessionStart + ((m - 1020) % 1440 + 1440) % 1440 * 60L;
        long from = Local(openMinutes), to = Local(closeMinutes);
        // A close at or before the open is read as the next day; equal minutes give a full 24-hour
        // span.
        if (to <= from) to += 86400;
        return (from, to);
    }

    /// <summary>Detect high/low-volume node candidates: volume by session price row, a centered
    /// moving average (<paramref name="smooth"/> rows), HVN = average local max at/above the
    /// HVN% of the peak, LVN = local min at/below the LVN% of the average, strictly below the
    /// row under it, with above-average structure on each side; candidates within
    /// <paramref name="minGap"/> rows of a stronger one of the same kind are dropped, and each
    /// kind is capped to <paramref name="maxPerKind"/> (most volume for HVN, least for LVN).
    /// <paramref name="mergeGap"/> joins HVN bands within that many rows into one node.</summary>
    public static IReadOnlyList<VolumeNode> Detect(UiProfile profile, double tick, int rows,
        int smooth, double hvnPct, double lvnPct, int minGap, int maxPerKind, int mergeGap = 0)
    {
        if (profile.Levels.Length == 0 || tick <= 0) return Array.Empty<VolumeNode>();
        rows = Math.Max(1, rows);
        double width = rows * tick;
        double bottom = profile.Levels.Min(l => l.P);
        // Row count spans lowest to highest level price in buckets of rows*tick; the 1e-9 absorbs
        // floating error so an exact boundary price is not floored one row short. Example: range
        // 10.0, width 2.5 gives 4+1 = 5 rows.
        int n = (int)Math.Floor((profile.Levels.Max(l => l.P) - bottom) / width + 1e-9) + 1;
        if (n < 3) return Array.Empty<VolumeNode>();   // no interior to be a local extreme

        var v = new double[n];
        foreach (var l in profile.Levels)
            v[Math.Clamp((int)Math.Floor((l.P - bottom) / width + 1e-9), 0, n - 1)] += l.V;
        // An even smooth is rounded down to the odd window below it: smooth 4 gives half 1, a
        // 3-row window.
        int half = Math.Max(0, (Math.Max(1, smooth) - 1) / 2);
        var s = new double[n];
        for (int i = 0; i < n; i++)
        {
            double sum = 0; int c = 0;
            // The window is cut at the profile edges and divided by the rows actually summed, so
            // edge rows average fewer neighbours instead of padding with zeros.
            for (int j = Math.Max(0, i - half); j <= Math.Min(n - 1, i + half); j++) { sum += v[j]; c++; }
            s[i] = sum / c;
        }

        // the row between two kept nodes that separates them: lowest for HVNs, highest for LVNs
        int LocalStructure(int left, int right, bool hvnSide)
        {
            int best = left + 1;
            for (int j = left + 1; j < right; j++)
                if (hvnSide ? s[j] < s[best] : s[j] > s[best]) best = j;
            return best;
        }

        // avg uses raw volume and peak uses smoothed volume; LVN cutoffs are relative to the raw
        // mean, HVN cutoffs to the smoothed maximum.
        double avg = v.Sum() / n, peak = s.Max();
        if (avg <= 0 || peak <= 0) return Array.Empty<VolumeNode>();
        // Percentages are clamped to 1..100, so a cutoff never exceeds the peak or the average and
        // is never zero.
        double hvnCut = peak * Math.Clamp(hvnPct, 1, 100) / 100, lvnCut = avg * Math.Clamp(lvnPct, 1, 100) / 100;
        minGap = Math.Max(1, minGap);
        maxPerKind = Math.Max(1, maxPerKind);

        // "Bracketed" = the region is anchored: light volume AND clear structure somewhere on
        // each side (prefix/suffix above-avg hit scans — O(n) rather than O(n^2)). An LVN
        // without this is an edge artifact of the profile's own thin extremes.
        var highAbove = new bool[n];     // any row 0..i-1 at/above avg
        var highBelow = new bool[n];     // any row i+1..n-1 at/above avg
        for (int i = 1; i < n; i++) highAbove[i] = highAbove[i - 1] || s[i - 1] >= avg;
        for (int i = n - 2; i >= 0; i--) highBelow[i] = highBelow[i + 1] || s[i + 1] >= avg;
        var hvn = new List<int>(); var lvn = new List<int>();
        for (int i = 0; i < n; i++)
        {
            // Edges compare against negative infinity, so the first or last row can be an HVN but
            // never an LVN (which also requires an interior row).
            double l = i > 0 ? s[i - 1] : double.NegativeInfinity;
            double r = i < n - 1 ? s[i + 1] : double.NegativeInfinity;
            // Greater-than on the left and at-least on the right keeps only the lowest row of a
            // flat-topped HVN plateau.
            if (s[i] >= hvnCut && s[i] > l && s[i] >= r) hvn.Add(i);
            // strict on the sides only: a symmetric plateau (flat bottom over a wide void)
            // has an identical neighbour and is one void, not one per tied row.
            if (i > 0 && i < n - 1 && s[i] <= lvnCut && s[i] < s[i - 1] && s[i] <= s[i + 1]
                && highAbove[i] && highBelow[i]) lvn.Add(i);
        }
        var nodes = new List<VolumeNode>();
        foreach (var (idx, isHvn) in new[] { (hvn, true), (lvn, false) })
        {
            var kept = new List<int>();
            // peak volume (HVN) / depth (LVN) decides survival; a candidate within minGap rows
            // of a stronger kept one is dropped
            foreach (int i in (isHvn ? idx.OrderByDescending(i => s[i]) : idx.OrderBy(i => s[i])).ThenBy(i => i))
            {
                // The cap counts kept nodes only, so dropped neighbours do not use up maxPerKind.
                if (kept.Count >= maxPerKind) break;
                if (!kept.Any(j => Math.Abs(i - j) < minGap)) kept.Add(i);
            }
            // Spans and separating rows below rely on kept being in row order.
            kept.Sort();
            // HVN bands extend over the plateau at/above ZoneOfPeak of their peak; LVN bands over
            // the rows at/below the LVN cutoff. Neither passes the separating row between it and
            // its kept neighbours.
            var spans = new List<(int lo, int hi, int at, int n)>();
            for (int k = 0; k < kept.Count; k++)
            {
                int i = kept[k];
                // The band stops one row short of the separating row on each side, so adjacent
                // kept nodes never share a row.
                int lbnd = k > 0 ? LocalStructure(kept[k - 1], i, isHvn) + 1 : 0;
                int ubnd = k < kept.Count - 1 ? LocalStructure(i, kept[k + 1], isHvn) - 1 : n - 1;
                int lo = i, hi = i;
                if (isHvn)
                {
                    double zone = s[i] * ZoneOfPeak;   // the plateau around this peak, not a fixed window
                    while (lo > lbnd && s[lo - 1] >= zone) lo--;
                    while (hi < ubnd && s[hi + 1] >= zone) hi++;
                }
                else
                {
                    while (lo > lbnd && s[lo - 1] <= lvnCut) lo--;
                    while (hi < ubnd && s[hi + 1] <= lvnCut) hi++;   // held where flanks recover
                }
                // HVN bands within mergeGap rows of the previous one join it; the taller peak
                // stays the node's price.
                if (isHvn && mergeGap > 0 && spans.Count > 0 && lo - spans[^1].hi - 1 <= mergeGap)
                {
                    var p = spans[^1];
                    spans[^1] = (p.lo, hi, s[i] > s[p.at] ? i : p.at, p.n + 1);
                    continue;
                }
                spans.Add((lo, hi, i, 1));
            }
            foreach (var (lo, hi, i, cl) in spans)
            {
                // Band edges sit half a tick outside the first and last price in the covered rows.
                double low = bottom + lo * width - tick / 2, high = bottom + hi * width + width - tick / 2;
                // The node's price is the centre of its row: bottom row price plus half the row's
                // extra ticks.
                double price = bottom + i * width + (rows - 1) * tick / 2;
                nodes.Add(new VolumeNode(isHvn, price, low, high, (long)Math.Round(s[i]),
                    s[i] / avg, cl));
            }
        }
        // rank by price for the list and the chart axis
        return nodes.OrderByDescending(x => x.Price).ToList();
    }

    /// <summary>Touch count and cancellation over chart history from
    /// <paramref name="after"/> (node creation): with <paramref name="cancel"/> Touch the first
    /// candle overlapping the band cancels the node; with Cross a close beyond the band on the
    /// opposite side from the previous close outside it does.</summary>
    public static VolumeNodeStatus Track(VolumeNode node, IReadOnlyList<UiCandle> candles, long after, int cancel)
    {
        int touches = 0; bool prev = false; int crossed = 0;
        foreach (var c in candles)
        {
            if (c.Time < after) continue;
            // Touch means inclusive overlap of the candle range with the band.
            bool t = c.Low <= node.High && c.High >= node.Low;
            // Only the first candle of a consecutive overlapping run is counted; leaving and
            // re-entering counts again.
            if (t && !prev) touches++;
            prev = t;
            if (cancel == CancelTouch && t) return new(touches, c.Time);
            // Closes inside the band leave crossed unchanged, so a cross is judged against the
            // last close outside it.
            int side = c.Close > node.High ? 1 : c.Close < node.Low ? -1 : 0;
            if (side == 0) continue;
            if (cancel == CancelCross && crossed != 0 && side != crossed) return new(touches, c.Time);
            crossed = side;
        }
        return new(touches, null);
    }
}
