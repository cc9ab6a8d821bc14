/*
 * Static indicator functions that turn candle bars into index-aligned double series for chart
 * studies. The field extractors build plain arrays from UiCandle bars, and those arrays feed the
 * window functions. Those functions hold no state between calls and return newly allocated arrays
 * that start as NaN from Nan, filling only the indices a full window covers. Several functions
 * build on others: Rsi and Atr smooth with Rma, Rma is Ema with alpha 1/n, Hma combines three Wma
 * passes, Stdev and Sum reuse Sma, and Stoch reuses Highest and Lowest.
 */
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>
/// Series arithmetic for the chart studies: price fields, moving averages, ranges, oscillators
/// and regression. Outputs are index for index with their input and NaN where a window is not
/// yet full or holds a non-finite value.
/// </summary>
public static class Ta
{
    /// <summary>
    /// The position of each name is the type number that Ma switches on, so 0 is EMA and 4 is RMA,
    /// and reordering this array changes what each number selects.
    /// </summary>
    public static readonly string[] MaTypes = ["EMA", "SMA", "WMA", "Hull", "RMA (Wilder)"];

    /// <summary>
    /// Every series starts here, so any index a calculation never reaches stays NaN rather than 0.
    /// </summary>
    public static double[] Nan(int n) { var a = new double[n]; Array.Fill(a, double.NaN); return a; }
    public static double[] Fill(int n, double value) { var a = new double[n]; Array.Fill(a, value); return a; }
    public static double[] Close(UiCandle[] c) => c.Select(x => x.Close).ToArray();
    public static double[] Open(UiCandle[] c) => c.Select(x => x.Open).ToArray();
    public static double[] High(UiCandle[] c) => c.Select(x => x.High).ToArray();
    public static double[] Low(UiCandle[] c) => c.Select(x => x.Low).ToArray();

    /// <summary>Total traded volume per bar, as the candle carries it.</summary>
    /// <param name="c">The bars to read.</param>
    /// <returns>One value per bar, index for index with <paramref name="c"/>.</returns>
    public static double[] Volume(UiCandle[] c) => c.Select(x => (double)x.Volume).ToArray();

    public static double[] Hl2(UiCandle[] c) => c.Select(x => (x.High + x.Low) / 2).ToArray();
    public static double[] Hlc3(UiCandle[] c) => c.Select(x => (x.High + x.Low + x.Close) / 3).ToArray();

    public static double[] Sma(IReadOnlyList<double> v, int n)
    {
        // A window below 1 becomes a one-bar window.
        n = Math.Max(1, n);
        var o = Nan(v.Count);
        double s = 0; int cnt = 0;
        for (int i = 0; i < v.Count; i++)
        {
            // cnt counts only the finite values in the window, and a value that leaves is
            // subtracted only if it was added. Output needs all n values finite, e.g. n=3 over
            // 1,2,NaN,4,5,6 first yields at index 5: (4+5+6)/3 = 5.
            if (double.IsFinite(v[i])) { s += v[i]; cnt++; }
            if (i >= n && double.IsFinite(v[i - n])) { s -= v[i - n]; cnt--; }
            if (i >= n - 1 && cnt == n) o[i] = s / n;
        }
        return o;
    }

    public static double[] Ema(IReadOnlyList<double> v, int n, double? alpha = null)
    {
        n = Math.Max(1, n);
        // The default smoothing is 2/(n+1), e.g. n=9 gives 0.2; Rma passes 1/n instead.
        double k = alpha ?? 2.0 / (n + 1), prev = double.NaN;
        var o = Nan(v.Count);
        double sum = 0; int sn = 0;
        for (int i = 0; i < v.Count; i++)
        {
            // A non-finite input discards the running value, so the average must reseed from n
            // fresh finite values.
            if (!double.IsFinite(v[i])) { prev = double.NaN; sn = 0; sum = 0; continue; }
            // The first output is the simple mean of n values, and each later output moves prev
            // toward the new value by the fraction k.
            if (double.IsNaN(prev)) { sum += v[i]; if (++sn == n) o[i] = prev = sum / n; }
            else o[i] = prev += k * (v[i] - prev);
        }
        return o;
    }

    public static double[] Rma(IReadOnlyList<double> v, int n) => Ema(v, n, 1.0 / Math.Max(1, n));

    public static double[] Wma(IReadOnlyList<double> v, int n)
    {
        n = Math.Max(1, n);
        var o = Nan(v.Count);
        // Weights run from n for the newest bar down to 1 for the oldest, so n=3 divides by 3+2+1
        // = 6.
        double den = n * (n + 1) / 2.0;
        for (int i = n - 1; i < v.Count; i++)
        {
            double s = 0; bool ok = true;
            for (int k = 0; k < n; k++) { double x = v[i - k]; if (!double.IsFinite(x)) { ok = false; break; } s += x * (n - k); }
            if (ok) o[i] = s / den;
        }
        return o;
    }

    public static double[] Hma(IReadOnlyList<double> v, int n)
    {
        // Hull average: 2·WMA(n/2) − WMA(n), then a WMA over round(√n) bars, e.g. n=16 uses
        // windows 8, 16 and 4. NaN in either part passes into d, and the last Wma rejects it.
        var diff = Wma(v, Math.Max(1, n / 2));
        var full = Wma(v, n);
        var d = new double[v.Count];
        for (int i = 0; i < d.Length; i++) d[i] = 2 * diff[i] - full[i];
        return Wma(d, Math.Max(1, (int)Math.Round(Math.Sqrt(n))));
    }

    /// <summary>
    /// Index matches MaTypes; any other number, including 0, falls back to EMA. Without a type, a simple average.
    /// </summary>
    public static double[] Ma(IReadOnlyList<double> v, int n, int type = 1) => type switch
    {
        1 => Sma(v, n), 2 => Wma(v, n), 3 => Hma(v, n), 4 => Rma(v, n), _ => Ema(v, n),
    };

    public static double[] Highest(IReadOnlyList<double> v, int n)
    {
        n = Math.Max(1, n);
        var o = Nan(v.Count);
        for (int i = n - 1; i < v.Count; i++)
        {
            // NaN fails every comparison and is skipped, so unlike Sma a window with some NaN
            // still gives the maximum of its other values; a window with no finite maximum gives
            // NaN.
            double m = double.NegativeInfinity;
            for (int k = i - n + 1; k <= i; k++) if (v[k] > m) m = v[k];
            o[i] = double.IsFinite(m) ? m : double.NaN;
        }
        return o;
    }

    public static double[] Lowest(IReadOnlyList<double> v, int n)
    {
        n = Math.Max(1, n);
        var o = Nan(v.Count);
        for (int i = n - 1; i < v.Count; i++)
        {
            double m = double.PositiveInfinity;
            for (int k = i - n + 1; k <= i; k++) if (v[k] < m) m = v[k];
            o[i] = double.IsFinite(m) ? m : double.NaN;
        }
        return o;
    }

    /// <summary>Population standard deviation over the window.</summary>
    public static double[] Stdev(IReadOnlyList<double> v, int n)
    {
        n = Math.Max(1, n);
        var mean = Sma(v, n);
        var o = Nan(v.Count);
        for (int i = n - 1; i < v.Count; i++)
        {
            // A NaN mean means the window held a non-finite value, so that index is skipped; the
            // division is by n, not n−1.
            if (!double.IsFinite(mean[i])) continue;
            double s = 0;
            for (int k = i - n + 1; k <= i; k++) s += (v[k] - mean[i]) * (v[k] - mean[i]);
            o[i] = Math.Sqrt(s / n);
        }
        return o;
    }

    /// <summary>
    /// The window mean times n, so it shares Sma's rule that any non-finite value in the window
    /// gives NaN.
    /// </summary>
    public static double[] Sum(IReadOnlyList<double> v, int n) => Sma(v, n).Select(m => m * n).ToArray();

    public static double[] TrueRange(UiCandle[] c)
    {
        var o = new double[c.Length];
        for (int i = 0; i < c.Length; i++)
            o[i] = i == 0 ? c[i].High - c[i].Low
                : Math.Max(c[i].High, c[i - 1].Close) - Math.Min(c[i].Low, c[i - 1].Close);
        return o;
    }

    /// <summary>ATR — the true range under Wilder's smoothing.</summary>
    public static double[] Atr(UiCandle[] c, int n) => Rma(TrueRange(c), n);

    public static double[] Change(IReadOnlyList<double> v, int n = 1)
    {
        var o = Nan(v.Count);
        // The first n outputs stay NaN, and non-finite inputs carry into the difference.
        for (int i = n; i < v.Count; i++) o[i] = v[i] - v[i - n];
        return o;
    }

    public static double[] Roc(IReadOnlyList<double> v, int n)
    {
        var o = Nan(v.Count);
        // A zero or non-finite base leaves NaN, e.g. 50 then 55 with n=1 gives 10.
        for (int i = n; i < v.Count; i++) if (v[i - n] != 0 && double.IsFinite(v[i - n])) o[i] = 100 * (v[i] - v[i - n]) / v[i - n];
        return o;
    }

    public static double[] Rsi(IReadOnlyList<double> v, int n)
    {
        if (v.Count == 0) return [];
        var gain = new double[v.Count]; var loss = new double[v.Count];
        // Index 0 has no earlier bar, so Rma seeds from index 1 and the first RSI lands at index
        // n.
        gain[0] = loss[0] = double.NaN;
        for (int i = 1; i < v.Count; i++)
        {
            double d = v[i] - v[i - 1];
            gain[i] = double.IsFinite(d) ? Math.Max(d, 0) : double.NaN;
            loss[i] = double.IsFinite(d) ? Math.Max(-d, 0) : double.NaN;
        }
        var ag = Rma(gain, n); var al = Rma(loss, n);
        var o = Nan(v.Count);
        for (int i = 0; i < v.Count; i++)
            if (double.IsFinite(ag[i]) && double.IsFinite(al[i]))
                o[i] = al[i] == 0 ? (ag[i] == 0 ? 50 : 100) : ag[i] == 0 ? 0 : 100 - 100 / (1 + ag[i] / al[i]);
        return o;
    }

    public static double[] Stoch(IReadOnlyList<double> v, IReadOnlyList<double> high, IReadOnlyList<double> low, int n)
    {
        var hh = Highest(high, n); var ll = Lowest(low, n);
        var o = Nan(v.Count);
        for (int i = 0; i < v.Count; i++)
            if (double.IsFinite(hh[i]) && double.IsFinite(ll[i])) o[i] = hh[i] == ll[i] ? 50 : 100 * (v[i] - ll[i]) / (hh[i] - ll[i]);
        return o;
    }

    /// <summary>Least-squares regression, then the fitted line <paramref name="offset"/> bars back
    /// in time (0 = the forecast itself).</summary>
    public static double[] LinReg(IReadOnlyList<double> v, int n, int offset = 0)
    {
        // At least two points keep the denominator n·Σx² − (Σx)² above zero.
        n = Math.Max(2, n);
        var o = Nan(v.Count);
        for (int i = n - 1; i < v.Count; i++)
        {
            double sx = 0, sy = 0, sxy = 0, sx2 = 0; bool ok = true;
            for (int k = 0; k < n; k++)
            {
                double y = v[i - n + 1 + k]; if (!double.IsFinite(y)) { ok = false; break; }
                sx += k; sy += y; sxy += k * y; sx2 += k * k;
            }
            if (!ok) continue;
            double slope = (n * sxy - sx * sy) / (n * sx2 - sx * sx);
            double icept = (sy - slope * sx) / n;
            // x runs 0..n−1 from oldest to newest. For example, n=3 over 1,2,4 gives slope 1.5 and
            // intercept 0.833, so offset 0 yields 3.833.
            o[i] = icept + slope * (n - 1 - offset);
        }
        return o;
    }

    public static double[] Add(IReadOnlyList<double> a, IReadOnlyList<double> b, double k = 1) =>
        a.Select((x, i) => x + k * b[i]).ToArray();
    public static double[] Sub(IReadOnlyList<double> a, IReadOnlyList<double> b) => a.Select((x, i) => x - b[i]).ToArray();

    /// <summary>Shifts a series by whole bars (+1 = one bar back in time).</summary>
    public static double[] Shift(IReadOnlyList<double> v, int bars)
    {
        var o = Nan(v.Count);
        // Indices whose source falls outside the series stay NaN, so shifting by +1 leaves index 0
        // as NaN.
        for (int i = 0; i < v.Count; i++) { int j = i - bars; if (j >= 0 && j < v.Count) o[i] = v[j]; }
        return o;
    }
}
