/*
 * Computes the output series of chart studies from candle arrays: moving averages, oscillators,
 * bands, anchored VWAPs, session levels, order-flow series and cross markers. Each study method
 * takes the candles and a lookup `i` that returns a named numeric input. It returns an array of
 * series, each the same length as the candles, with NaN wherever a value is not yet defined.
 * Shared helpers do the common work: Series picks a price per bar, Empty makes NaN arrays, and a
 * "tail" pattern finds the first finite value, smooths only from there and copies the result back.
 * Session-based studies convert each bar's Unix time to the Chicago zone and group bars by
 * SessionCalendar.TradingDay.
 */
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Registry of the default chart studies: each definition's inputs (with defaults) and its plot
/// spec.
/// </summary>
public static partial class Studies
{
    private const string Trend = "Tendance";
    private const string Oscillators = "Oscillateurs";
    private const string Volatility = "Volatilité";
    private const string VolumeCat = "Volume";
    private const string OrderFlow = "Order Flow";
    private const string Signals = "Signaux";
    private const string Account = "Compte";
    private const string Session = "Séance";
    private static int _counter;
    /// <summary>
    /// Keys passed to Auto in AtrUnits, together with the inputs "tick" and "pointValue", when
    /// converting ATR to ticks or to point value.
    /// </summary>
    public const string ProductTickKey = "ui.productTick";
    public const string ProductPointKey = "ui.productPoint";

    /// <summary>
    /// Builds the shared "length" input with an allowed range of 1 to 2000. When no label is given,
    /// it uses the localized default label.
    /// </summary>
    private static InputDef Length(double def, string? label = null) => new("length", label ?? Lang.T("Longueur"), 1, 2000, def);
    /// <summary>
    /// Builds the "source" input as an index into Sources, with a default of 0. SourceValue treats
    /// 0 as Close.
    /// </summary>
    private static InputDef Source() => new("source", Lang.T("Source"), 0, Sources.Length - 1, 0, Choices: Sources);

    /// <summary>
    /// Picks the price for a source index. Index 0 and any unknown index fall back to Close.
    /// Example with H=10, L=6, C=8: source 4 gives 8 and source 5 gives 8.
    /// </summary>
    private static double SourceValue(UiCandle c, int source) => source switch
    {
        1 => c.Open, 2 => c.High, 3 => c.Low, 4 => (c.High + c.Low) / 2, 5 => (c.High + c.Low + c.Close) / 3,
        6 => (c.Open + c.High + c.Low + c.Close) / 4, _ => c.Close
    };

    private static double[] Series(UiCandle[] c, int source)
    {
        // Builds one price per candle, so index k of the result lines up with candle k.
        var values = new double[c.Length];
        for (int i = 0; i < values.Length; i++) values[i] = SourceValue(c[i], source);
        return values;
    }

    /// <summary>
    /// Makes a NaN-filled array, the standard "no value" state for study outputs.
    /// </summary>
    private static double[] Empty(int n) { var a = new double[n]; Array.Fill(a, double.NaN); return a; }

    public static double[] Sma(IReadOnlyList<double> v, int n)
    {
        // Keeps a running window sum instead of re-adding n values per bar. The first n-1 slots
        // stay NaN. Example with n=3 and values 1,2,3,4: r[2]=2 and r[3]=3.
        var r = Empty(v.Count);
        double sum = 0;
        for (int i = 0; i < v.Count; i++)
        {
            sum += v[i];
            if (i >= n) sum -= v[i - n];
            if (i >= n - 1) r[i] = sum / n;
        }
        return r;
    }

    private static double[] Wilder(IReadOnlyList<double> v, int n)
    {
        var r = Empty(v.Count);
        // With fewer than n values there is no seed, so every slot stays NaN.
        if (v.Count < n) return r;
        double sum = 0; for (int i = 0; i < n; i++) sum += v[i];
        // Seeds the average with the simple mean of the first n values. Each later value then
        // blends in as (prev*(n-1)+x)/n. Example with n=3 and values 3,6,9,12: r[2]=6 and
        // r[3]=(6*2+12)/3=8.
        r[n - 1] = sum / n;
        for (int i = n; i < v.Count; i++) r[i] = (r[i - 1] * (n - 1) + v[i]) / n;
        return r;
    }

    public static double[] Rsi(IReadOnlyList<double> v, int n)
    {
        var r = Empty(v.Count);
        // Needs more than n prices, because n price changes are required for the first average.
        if (v.Count <= n) return r;
        // Change arrays are one shorter than the prices. Slot i-1 holds the move from price i-1 to
        // price i, so average index i maps to output index i+1. The first RSI therefore lands at
        // r[n].
        var gains = new double[v.Count - 1]; var losses = new double[v.Count - 1];
        for (int i = 1; i < v.Count; i++) { gains[i - 1] = Math.Max(0, v[i] - v[i - 1]); losses[i - 1] = Math.Max(0, v[i - 1] - v[i]); }
        var ag = Wilder(gains, n); var al = Wilder(losses, n);
        for (int i = n - 1; i < ag.Length; i++)
            r[i + 1] = al[i] == 0 ? (ag[i] == 0 ? 50.0 : 100.0) : 100.0 - 100.0 / (1.0 + ag[i] / al[i]);
        return r;
    }

    public static double[] Atr(UiCandle[] c, int n)
    {
        var tr = new double[c.Length];
        for (int i = 0; i < c.Length; i++)
            tr[i] = i == 0 ? c[i].High - c[i].Low
                : Math.Max(c[i].High - c[i].Low, Math.Max(Math.Abs(c[i].High - c[i - 1].Close), Math.Abs(c[i].Low - c[i - 1].Close)));
        return Wilder(tr, n);
    }

    /// <summary>EMA of a series that starts with leading NaNs (e.g. MACD's signal line).</summary>
    private static double[] EmaFrom(double[] v, int n)
    {
        // Finds the first finite value. Only the tail from there is smoothed, so leading NaNs are
        // not fed to Indicators.Ema. The result is copied back at the same offset. A series with
        // no finite value returns all NaN.
        int start = Array.FindIndex(v, double.IsFinite);
        var r = Empty(v.Length);
        if (start < 0) return r;
        var e = Indicators.Ema(v[start..], n);
        Array.Copy(e, 0, r, start, e.Length);
        return r;
    }

    private static double[] LevelLine(int n, double value)
    {
        // A constant horizontal line, used for reference levels such as 0, 100 or the RSI bounds.
        var a = new double[n]; Array.Fill(a, value); return a;
    }

    // --- typed indicator calculations ----------------------------------------------------

    private static double[][] BollingerBands(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var v = Series(c, (int)i("source"));
        var basis = Sma(v, n);
        var up = Empty(c.Length); var lo = Empty(c.Length);
        double m = i("mult");
        // Bands start where the first full window ends. The deviation divides by n, giving the
        // population standard deviation around the SMA basis. Outputs are ordered basis, upper,
        // lower.
        for (int k = n - 1; k < c.Length; k++)
        {
            double sq = 0; for (int j = k - n + 1; j <= k; j++) sq += (v[j] - basis[k]) * (v[j] - basis[k]);
            double d = Math.Sqrt(sq / n) * m;
            up[k] = basis[k] + d; lo[k] = basis[k] - d;
        }
        return [basis, up, lo];
    }

    private static double[][] Macd(UiCandle[] c, Func<string, double> i)
    {
        var v = Series(c, (int)i("source"));
        var fast = Indicators.Ema(v, (int)i("fast"));
        var slow = Indicators.Ema(v, (int)i("slow"));
        var line = new double[c.Length];
        // The MACD line is fast EMA minus slow EMA. The signal uses EmaFrom so that any leading
        // NaNs in the line are skipped. Outputs are ordered histogram, line, signal.
        for (int k = 0; k < line.Length; k++) line[k] = fast[k] - slow[k];
        var signal = EmaFrom(line, (int)i("signal"));
        var hist = new double[c.Length];
        for (int k = 0; k < hist.Length; k++) hist[k] = line[k] - signal[k];
        return [hist, line, signal];
    }

    private static double[] Wma(IReadOnlyList<double> v, int n)
    {
        // Weights run from n on the newest bar down to 1 on the oldest, and denom is their sum.
        // Example with n=3 and values 1,2,3: (3*3+2*2+1*1)/6 ≈ 2.33. A non-positive n yields all
        // NaN.
        var r = Empty(v.Count); if (n <= 0) return r; double denom = n * (n + 1) / 2.0;
        for (int k = n - 1; k < v.Count; k++)
        {
            double s = 0;
            for (int j = 0; j < n; j++) s += v[k - j] * (n - j);
            r[k] = s / denom;
        }
        return r;
    }

    private static double[] Hull(IReadOnlyList<double> v, int n)
    {
        // The Hull average is 2·WMA(n/2) − WMA(n), and its finite tail is then smoothed by a WMA
        // of round(√n). Example with n=9: windows of 4, 9 and then 3. Where either WMA is NaN, raw
        // is NaN too, so the tail starts after the longer window.
        var wn = Wma(v, Math.Max(1, n / 2)); var w = Wma(v, n);
        var raw = new double[v.Count];
        for (int k = 0; k < raw.Length; k++) raw[k] = 2 * wn[k] - w[k];
        int start = Array.FindIndex(raw, double.IsFinite);
        var r = Empty(v.Count); if (start < 0) return r;
        var tail = Wma(raw[start..], Math.Max(1, (int)Math.Round(Math.Sqrt(n))));
        Array.Copy(tail, 0, r, start, tail.Length);
        return r;
    }

    private static double[] Vwma(UiCandle[] c, IReadOnlyList<double> v, int n)
    {
        var r = Empty(v.Count);
        double sp = 0, sv = 0;
        for (int k = 0; k < v.Count; k++)
        {
            sp += v[k] * c[k].Volume; sv += c[k].Volume;
            if (k >= n) { sp -= v[k - n] * c[k - n].Volume; sv -= c[k - n].Volume; }
            // Keeps rolling sums of price·volume and of volume over n bars. If the window has no
            // volume, the plain price is used instead of dividing by zero.
            if (k >= n - 1) r[k] = sv > 0 ? sp / sv : v[k];
        }
        return r;
    }

    /// <summary>
    /// Type 1 is SMA, 2 is WMA, 3 is Hull and 4 is VWMA. Type 0 and any other value use EMA.
    /// </summary>
    public static double[] MovingAverage(UiCandle[] c, IReadOnlyList<double> v, int n, int type) => type switch
    {
        1 => Sma(v, n), 2 => Wma(v, n), 3 => Hull(v, n), 4 => Vwma(c, v, n), _ => Indicators.Ema(v, n)
    };

    private static double[][] VwapAnchored(UiCandle[] c, Func<string, double> i)
    {
        int anchor = (int)i("anchor");
        // Anchor 0 is the daily VWAP, computed entirely by VwapBands. Anchor 1 is weekly and any
        // other value is monthly.
        if (anchor == 0) return VwapBands(c, i);
        int len = c.Length;
        // There are 27 output series. Slot 0 is the VWAP and 1–8 are its ±1..±4 bands. Slots 9 and
        // 11–18 come from the daily computation. Slot 10 is the previous period's VWAP, and 19–26
        // are that period's bands.
        var result = new double[27][];
        for (int k = 0; k < result.Length; k++) result[k] = Empty(len);
        long key = long.MinValue;
        double sp = 0, sp2 = 0, vol = 0;
        double prevVwap = double.NaN, prevSd = double.NaN, prev = double.NaN;
        double pct = i("pct");
        for (int k = 0; k < len; k++)
        {
            var bar = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), FriendStudies.Chicago).DateTime;
            var day = SessionCalendar.TradingDay(bar);
            // The weekly key is the day number of the trading day's Monday. Example: a Wednesday
            // has (3+6)%7=2, so it steps back 2 days; a Sunday has (0+6)%7=6, so it steps back to
            // the prior Monday. The monthly key is year*12+month.
            long dk = anchor == 1 ? day.AddDays(-(((int)day.DayOfWeek + 6) % 7)).DayNumber : day.Year * 12 + day.Month;
            // At a new period, the last VWAP of the finished period becomes the previous value,
            // and the running sums restart.
            if (dk != key) { if (!double.IsNaN(prev)) prevVwap = prev; key = dk; sp = sp2 = vol = 0; }
            double tp = (c[k].High + c[k].Low + c[k].Close) / 3.0;
            sp += tp * c[k].Volume; sp2 += tp * tp * c[k].Volume; vol += c[k].Volume;
            // Bars before any volume in the period leave every slot NaN. This also avoids dividing
            // by zero.
            if (vol <= 0) continue;
            double vwap = sp / vol; prev = vwap;
            // Volume-weighted deviation is computed as √(E[tp²] − vwap²). It is clamped at 0,
            // because rounding can make the difference slightly negative.
            double sd = Math.Sqrt(Math.Max(0, sp2 / vol - vwap * vwap));
            prevSd = sd;
            result[0][k] = vwap;
            for (int j = 1; j <= 4; j++)
            {
                // Bands above the "bands" input stay NaN.
                if (j > (int)i("bands")) continue;
                // In percent mode each band is j·pct% of the VWAP. Example with vwap 100, pct 0.5,
                // j=2: d=1. Otherwise band j is the "sdj" input times the deviation.
                double d = pct > 0 ? vwap * pct / 100 * j : i("sd" + j) * sd;
                result[j * 2 - 1][k] = vwap + d;
                result[j * 2][k] = vwap - d;
            }
            result[9][k] = double.NaN;
            result[10][k] = prevVwap;
        }
        // previous period's VWAP and bands, recomputed whole
        var pvwap = new double[len]; var psd = new double[len];
        // This second pass repeats the period grouping but also keeps the deviation. Each bar then
        // gets the finished previous period's VWAP and deviation for PreviousBands.
        double pv = double.NaN, ps = double.NaN; key = long.MinValue; prev = prevSd = double.NaN;
        sp = sp2 = vol = 0;
        for (int k = 0; k < len; k++)
        {
            var bar = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), FriendStudies.Chicago).DateTime;
            var day = SessionCalendar.TradingDay(bar);
            long dk = anchor == 1 ? day.AddDays(-(((int)day.DayOfWeek + 6) % 7)).DayNumber : day.Year * 12 + day.Month;
            if (dk != key) { if (!double.IsNaN(prev)) { pv = prev; ps = prevSd; } key = dk; sp = sp2 = vol = 0; }
            double tp = (c[k].High + c[k].Low + c[k].Close) / 3.0;
            sp += tp * c[k].Volume; sp2 += tp * tp * c[k].Volume; vol += c[k].Volume;
            if (vol > 0) { prev = sp / vol; prevSd = Math.Sqrt(Math.Max(0, sp2 / vol - prev * prev)); }
            // Bars in the first period have no previous period, so pv and ps stay NaN there.
            pvwap[k] = pv; psd[k] = ps;
        }
        PreviousBands(result, 19, pvwap, psd, i);
        // previous session's VWAP and bands, taken from the daily computation
        var pdV = VwapBands(c, i);
        // Slot 9 and the previous-session bands are overwritten with the daily computation's
        // series.
        result[9] = pdV[9];
        for (int t = 11; t < 19; t++) result[t] = pdV[t];
        return result;
    }

    /// <summary>±1..±4 bands (SD or percent) of a reference-VWAP series, up to the "bands" input.</summary>
    private static void PreviousBands(double[][] result, int first, double[] vwap, double[] sd, Func<string, double> i)
    {
        double pct = i("pct");
        for (int j = 1; j <= 4; j++)
        {
            var up = Empty(vwap.Length); var lo = Empty(vwap.Length);
            if (j <= (int)i("bands"))
                for (int k = 0; k < vwap.Length; k++)
                {
                    // Skips bars with no reference VWAP. In deviation mode it also skips bars
                    // whose deviation is not positive.
                    if (!double.IsFinite(vwap[k]) || pct <= 0 && !(sd[k] > 0)) continue;
                    double d = pct > 0 ? vwap[k] * pct / 100 * j : i("sd" + j) * sd[k];
                    up[k] = vwap[k] + d; lo[k] = vwap[k] - d;
                }
            // Band j fills slots first+2j−2 (upper) and first+2j−1 (lower). With first=19 this
            // covers slots 19 to 26.
            result[first + j * 2 - 2] = up; result[first + j * 2 - 1] = lo;
        }
    }

    private static double[][] BollingerTyped(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var v = Series(c, (int)i("source"));
        // An "matype" of 1 gives an EMA basis, and anything else gives an SMA. The deviation is
        // still measured around that basis over the last n source values.
        var basis = i("matype") == 1 ? Indicators.Ema(v, n) : Sma(v, n);
        var up = Empty(c.Length); var lo = Empty(c.Length);
        double m = i("mult");
        for (int k = n - 1; k < c.Length; k++)
        {
            // Skips bars where the basis is not yet defined.
            if (!double.IsFinite(basis[k])) continue;
            double sq = 0; for (int j = k - n + 1; j <= k; j++) sq += (v[j] - basis[k]) * (v[j] - basis[k]);
            double d = Math.Sqrt(sq / n) * m;
            up[k] = basis[k] + d; lo[k] = basis[k] - d;
        }
        return [basis, up, lo];
    }

    private static double[][] BollingerWidth(UiCandle[] c, Func<string, double> i)
    {
        var bb = BollingerTyped(c, i);
        var w = Empty(c.Length);
        for (int k = 0; k < c.Length; k++)
            if (double.IsFinite(bb[0][k]) && bb[0][k] != 0) w[k] = (bb[1][k] - bb[2][k]) / bb[0][k] * 100;
        return [w];
    }

    private static double[][] PercentB(UiCandle[] c, Func<string, double> i)
    {
        var bb = BollingerTyped(c, i);
        var v = Series(c, (int)i("source"));
        var b = Empty(c.Length);
        for (int k = 0; k < c.Length; k++)
            if (double.IsFinite(bb[1][k]) && bb[1][k] != bb[2][k]) b[k] = (v[k] - bb[2][k]) / (bb[1][k] - bb[2][k]) * 100;
        return [b, LevelLine(c.Length, 100), LevelLine(c.Length, 0)];
    }

    private static double[][] RsiDivergences(UiCandle[] c, Func<string, double> i)
    {
        var rsi = Rsi(Series(c, (int)i("source")), (int)i("length"));
        int piv = Math.Max(1, (int)i("pivot"));
        var bull = Empty(c.Length); var bear = Empty(c.Length);
        int prevLow = -1, prevHigh = -1;
        // Bars within piv of either end are never tested, because a pivot needs piv bars on both
        // sides.
        for (int k = piv; k < c.Length - piv; k++)
        {
            if (!double.IsFinite(rsi[k])) continue;
            bool isLow = true, isHigh = true;
            for (int j = k - piv; j <= k + piv && (isLow || isHigh); j++)
            {
                if (j == k) continue;
                // A pivot low must be strictly lower than every neighbour within piv bars, and a
                // pivot high strictly higher. Ties disqualify the bar.
                if (c[j].Low <= c[k].Low) isLow = false;
                if (c[j].High >= c[k].High) isHigh = false;
            }
            if (isLow)
            {
                // A bullish divergence is a lower price low paired with a higher RSI than at the
                // previous pivot low. The marker sits at the bar's low. prevLow moves to every
                // pivot low, divergent or not.
                if (prevLow >= 0 && c[k].Low < c[prevLow].Low && rsi[k] > rsi[prevLow]) bull[k] = c[k].Low;
                prevLow = k;
            }
            if (isHigh)
            {
                // A bearish divergence mirrors this: a higher price high with a lower RSI than at
                // the previous pivot high, marked at the high.
                if (prevHigh >= 0 && c[k].High > c[prevHigh].High && rsi[k] < rsi[prevHigh]) bear[k] = c[k].High;
                prevHigh = k;
            }
        }
        return [bull, bear];
    }

    private static double[][] RsiFull(UiCandle[] c, Func<string, double> i)
    {
        var r = Rsi(Series(c, (int)i("source")), (int)i("length"));
        int smooth = (int)i("smooth");
        // A "smooth" of 0 disables the RSI EMA, and that output stays NaN.
        var ema = smooth > 0 ? EmaFrom(r, smooth) : Empty(c.Length);
        int bbl = (int)i("bbLength");
        var up = Empty(c.Length); var lo = Empty(c.Length);
        int start = Array.FindIndex(r, double.IsFinite);
        if (start >= 0 && bbl > 1)
        {
            // Bands on the RSI use an SMA over bbLength on the finite tail with a fixed
            // 2-deviation width. Tail index k maps back to series index start+k.
            var tail = Sma(r[start..], bbl);
            for (int k = bbl - 1; k < tail.Length; k++)
            {
                if (!double.IsFinite(tail[k])) continue;
                double sq = 0; for (int j = k - bbl + 1; j <= k; j++) sq += (r[start + j] - tail[k]) * (r[start + j] - tail[k]);
                double d = Math.Sqrt(sq / bbl) * 2;
                up[start + k] = tail[k] + d; lo[start + k] = tail[k] - d;
            }
        }
        // Outputs are ordered RSI, upper level, lower level, EMA, upper band, lower band.
        return [r, LevelLine(c.Length, i("upper")), LevelLine(c.Length, i("lower")), ema, up, lo];
    }

    private static double[][] MacdTyped(UiCandle[] c, Func<string, double> i)
    {
        var v = Series(c, (int)i("source"));
        // An "matype" of 1 uses SMA for the fast, slow and signal averages. Any other value uses
        // EMA for all three.
        int t = (int)i("matype") == 1 ? 1 : 0;
        var fast = MovingAverage(c, v, (int)i("fast"), t);
        var slow = MovingAverage(c, v, (int)i("slow"), t);
        var line = Empty(c.Length);
        // The line is defined only where both averages are finite, so the signal tail starts after
        // the slower one.
        for (int k = 0; k < line.Length; k++) if (double.IsFinite(fast[k]) && double.IsFinite(slow[k])) line[k] = fast[k] - slow[k];
        int start = Array.FindIndex(line, double.IsFinite);
        var signal = Empty(c.Length);
        if (start >= 0)
        {
            var tail = t == 1 ? Sma(line[start..], (int)i("signal")) : Indicators.Ema(line[start..], (int)i("signal"));
            Array.Copy(tail, 0, signal, start, tail.Length);
        }
        var hist = Empty(c.Length);
        for (int k = 0; k < hist.Length; k++) if (double.IsFinite(line[k]) && double.IsFinite(signal[k])) hist[k] = line[k] - signal[k];
        // The fourth output is always all NaN.
        return [hist, line, signal, Empty(c.Length)];
    }

    private static double[] TrueRange(UiCandle[] c)
    {
        var tr = new double[c.Length];
        for (int i = 0; i < c.Length; i++)
            tr[i] = i == 0 ? c[i].High - c[i].Low
                : Math.Max(c[i].High - c[i].Low, Math.Max(Math.Abs(c[i].High - c[i - 1].Close), Math.Abs(c[i].Low - c[i - 1].Close)));
        return tr;
    }

    /// <summary>
    /// A "smooth" of 1 gives SMA, 2 gives EMA, and any other value gives Wilder smoothing of the
    /// true range.
    /// </summary>
    private static double[] AtrTyped(UiCandle[] c, int n, int smooth) => smooth switch
    {
        1 => Sma(TrueRange(c), n), 2 => Indicators.Ema(TrueRange(c), n), _ => Wilder(TrueRange(c), n)
    };

    private static double[][] AtrUnits(UiCandle[] c, Func<string, double> i)
    {
        var atr = AtrTyped(c, (int)i("length"), (int)i("smooth"));
        double toTicks = (int)i("unit") switch
        {
            1 => 1.0 / Math.Max(1e-9, Auto(i, "tick", ProductTickKey, 0.25)),
            2 => Auto(i, "pointValue", ProductPointKey, 20),
            _ => 1
        };
        var result = Empty(c.Length);
        for (int k = 0; k < result.Length; k++) if (double.IsFinite(atr[k])) result[k] = atr[k] * toTicks;
        return [result];
    }

    private static double[][] AtrStops(UiCandle[] c, Func<string, double> i)
    {
        var atr = AtrTyped(c, (int)i("length"), (int)i("smooth"));
        double mult = i("mult");
        var up = Empty(c.Length); var lo = Empty(c.Length);
        bool swing = i("mode") == 1;
        int n = (int)i("length");
        for (int k = 0; k < c.Length; k++)
        {
            if (!double.IsFinite(atr[k])) continue;
            // In close mode, the stops sit mult·ATR above and below the close.
            if (!swing) { up[k] = c[k].Close + mult * atr[k]; lo[k] = c[k].Close - mult * atr[k]; }
            else
            {
                double hh = double.MinValue, ll = double.MaxValue;
                // In swing mode, the stops use the lowest low and highest high of the last length
                // bars. The up stop is the lowest low plus mult·ATR. Example with lowest 95, ATR
                // 2, mult 1.5: 98.
                for (int j = Math.Max(0, k - n + 1); j <= k; j++) { hh = Math.Max(hh, c[j].High); ll = Math.Min(ll, c[j].Low); }
                up[k] = ll + mult * atr[k]; lo[k] = hh - mult * atr[k];
            }
        }
        return [up, lo];
    }

    private static double[][] VolumeWithAverage(UiCandle[] c, Func<string, double> i)
    {
        var v = Map(c, b => b.Volume)[0];
        int n = (int)i("maLength");
        // A non-positive maLength disables the average. The last two outputs are always NaN.
        return [v, n > 0 ? Sma(v, n) : Empty(c.Length), Empty(c.Length), Empty(c.Length)];
    }

    private static double[][] RelativeVolume(UiCandle[] c, Func<string, double> i)
    {
        int sessions = Math.Max(1, (int)i("sessions"));
        var result = Empty(c.Length);
        // Maps each time of day, in seconds, to the volumes of recent sessions at that time. Each
        // queue is capped at the "sessions" count.
        var history = new Dictionary<int, Queue<long>>();
        DateOnly? day = null;
        var pending = new List<(int Sec, long Volume)>();
        for (int k = 0; k < c.Length; k++)
        {
            var bar = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), FriendStudies.Chicago).DateTime;
            var current = SessionCalendar.TradingDay(bar);
            if (day != current)
            {
                // The current day's bars sit in pending until the trading day changes. Because of
                // this, a bar is never compared against its own session.
                foreach (var (sec, volume) in pending)
                {
                    if (!history.TryGetValue(sec, out var list)) history[sec] = list = new Queue<long>();
                    list.Enqueue(volume);
                    while (list.Count > sessions) list.Dequeue();
                }
                pending.Clear();
                day = current;
            }
            int s = (int)bar.TimeOfDay.TotalSeconds;
            pending.Add((s, c[k].Volume));
            if (history.TryGetValue(s, out var h) && h.Count > 0)
            {
                // The ratio is volume over the average at the same time of day. Example with past
                // volumes 100 and 200 and today 300: 2. Time slots with no history, or an average
                // of zero, stay NaN.
                double average = h.Average();
                if (average > 0) result[k] = c[k].Volume / average;
            }
        }
        return [result, LevelLine(c.Length, 1)];
    }

    private static double[][] DeltaSeries(UiCandle[] c, Func<string, double> i)
    {
        bool pct = i("pct") == 1;
        var result = new double[c.Length];
        for (int k = 0; k < c.Length; k++)
            result[k] = pct ? (c[k].Volume > 0 ? 100.0 * c[k].Delta / c[k].Volume : 0) : c[k].Delta;
        return [result, Empty(c.Length), Empty(c.Length)];
    }

    private static double[][] CvdSeries(UiCandle[] c, Func<string, double> i)
    {
        int reset = (int)i("reset");
        var cvd = new double[c.Length];
        if (reset == 0)
        {
            // A "reset" of 0 uses each candle's Cvd field as given.
            for (int k = 0; k < c.Length; k++) cvd[k] = c[k].Cvd;
        }
        else
        {
            long key = long.MinValue;
            double acc = 0;
            for (int k = 0; k < c.Length; k++)
            {
                if (reset == 1)
                {
                    // A "reset" of 1 restarts the sum at each week's Monday trading day. Any other
                    // nonzero value sums delta over the whole array without restarting.
                    var day = SessionCalendar.TradingDay(TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), FriendStudies.Chicago).DateTime);
                    long wk = day.AddDays(-(((int)day.DayOfWeek + 6) % 7)).DayNumber;
                    if (wk != key) { key = wk; acc = 0; }
                }
                acc += c[k].Delta;
                cvd[k] = acc;
            }
        }
        int maLength = (int)i("maLength");
        return [cvd, maLength > 0 ? Sma(cvd, maLength) : Empty(c.Length), Empty(c.Length), Empty(c.Length)];
    }

    private static double[][] SessionExtra(UiCandle[] c, Func<string, double> i)
    {
        // Minutes from od forward to ct, wrapped to 0–1439. The double modulo fixes negative
        // remainders. Example with ct=30 and od=1020: (−990%1440+1440)%1440 = 450.
        int Since(int ct, int od) => ((ct - od) % 1440 + 1440) % 1440;
        int n = c.Length;
        // Outputs are ordered night high, night low, cash open, initial-balance high,
        // initial-balance low, then the previous trading day's open, high, low and close.
        var result = new double[9][];
        for (int k = 0; k < result.Length; k++) result[k] = Empty(n);
        DateOnly? day = null;
        double cur = double.NaN, night = double.NaN, cash = double.NaN, ib = double.NaN, ibLo = double.NaN;
        double dO = double.NaN, dH = double.NaN, dL = double.NaN, dC = double.NaN;
        double pH = double.NaN, pL = double.NaN, pO = double.NaN, pC = double.NaN;
        bool extend = i("extend") == 1;
        var zone = SessionFlowStudies.ZoneOf(i("zone"));
        int nightStart = ((int)(i("nightHour") * 60 + i("nightMinute"))) % 1440;
        int cashStart = ((int)(i("cashHour") * 60 + i("cashMinute"))) % 1440;
        int ibMinutes = Math.Max(1, (int)i("ibMinutes"));
        // The night session runs from nightStart up to cashStart. If the two are equal, the length
        // is 0 and no bar counts as night.
        int nightLength = Since(cashStart, nightStart);
        for (int k = 0; k < n; k++)
        {
            var chi = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), FriendStudies.Chicago).DateTime;
            var eth = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), zone).DateTime;
            // Days are grouped by the Chicago trading day, while session times are tested in the
            // chosen zone.
            var d = SessionCalendar.TradingDay(chi);
            int of = eth.Hour * 60 + eth.Minute;
            if (day != d)
            {
                // Previous-day values are taken only if the finished day had data, so the first
                // day leaves them NaN.
                if (!double.IsNaN(dH)) { pH = dH; pL = dL; pO = dO; pC = dC; }
                cur = night = cash = ib = ibLo = dO = dH = dL = dC = double.NaN;
                day = d;
            }
            dO = double.IsNaN(dO) ? c[k].Open : dO;
            dH = double.IsNaN(dH) ? c[k].High : Math.Max(dH, c[k].High);
            dL = double.IsNaN(dL) ? c[k].Low : Math.Min(dL, c[k].Low);
            dC = c[k].Close;
            bool inNight = nightLength > 0 && Since(of, nightStart) < nightLength;
            if (inNight)
            {
                night = double.IsNaN(night) ? c[k].High : Math.Max(night, c[k].High);
                cur = double.IsNaN(cur) ? c[k].Low : Math.Min(cur, c[k].Low);
            }
            else
            {
                // The cash open is the open of the day's first non-night bar.
                if (double.IsNaN(cash)) cash = c[k].Open;
                // The initial balance covers the first ibMinutes after the cash start.
                if (Since(of, cashStart) < ibMinutes)
                {
                    ib = double.IsNaN(ib) ? c[k].High : Math.Max(ib, c[k].High);
                    ibLo = double.IsNaN(ibLo) ? c[k].Low : Math.Min(ibLo, c[k].Low);
                }
            }
            // Night levels are shown only after the night session ends, unless the "extend" input
            // is 1.
            if (!inNight || extend) { result[0][k] = night; result[1][k] = cur; }
            result[2][k] = cash;
            result[3][k] = ib;
            result[4][k] = ibLo;
            result[5][k] = pO;
            result[6][k] = pH;
            result[7][k] = pL;
            result[8][k] = pC;
        }
        return result;
    }

    // --- registry -------------------------------------------------------------------------

    private static double[][] Map(UiCandle[] c, Func<UiCandle, double> f)
    { var v = new double[c.Length]; for (int i = 0; i < v.Length; i++) v[i] = f(c[i]); return [v]; }

    /// <summary>
    /// Returns no series at all.
    /// </summary>
    private static double[][] None(UiCandle[] c, Func<string, double> i) => [];

    private static double[][] Markers(UiCandle[] c, Func<int, int> signal)
    {
        var up = Empty(c.Length); var down = Empty(c.Length);
        // Starts at bar 1 so the callback can compare with bar k−1. A positive signal marks at the
        // low, and a negative one at the high.
        for (int i = 1; i < c.Length; i++)
        {
            int s = signal(i);
            if (s > 0) up[i] = c[i].Low; else if (s < 0) down[i] = c[i].High;
        }
        return [up, down];
    }

    private static double[][] EmaCross(UiCandle[] c, Func<string, double> i)
    {
        var fast = Indicators.EmaOfCloses(c, (int)i("fast"));
        var slow = Indicators.EmaOfCloses(c, (int)i("slow"));
        return Markers(c, k =>
        {
            // There is no cross while the previous values are undefined. NaN current values make
            // both comparisons false, so they also return 0.
            if (!double.IsFinite(fast[k - 1]) || !double.IsFinite(slow[k - 1])) return 0;
            // An upward cross needs fast at or below slow on the previous bar and above it now.
            if (fast[k - 1] <= slow[k - 1] && fast[k] > slow[k]) return 1;
            if (fast[k - 1] >= slow[k - 1] && fast[k] < slow[k]) return -1;
            return 0;
        });
    }
}
