/*
 * Computes trend studies from a candle array and registers each one with its inputs and plots.
 * Every public compute method takes the candles and a lookup `i` that returns input values by the
 * keys declared in `Defs`. Each returns one array per plot, in the same order as that study's plot
 * definitions. Several studies carry state from bar to bar inside their loop: Supertrend,
 * Parabolic SAR, Chandelier Exit, SSL, ZigZag and Range Filter. Ichimoku and Alligator return
 * unshifted series, and their `PlotShift` moves the plots when they are drawn.
 */
namespace Welteno.Host;

using Welteno.Analytics.Engine;
using Welteno.Protocol;

using static Ta;

/// <summary>
/// Tendance, ichimoku et stops.
/// </summary>
public static class TaTrend
{
    /// <summary>
    /// Category string shared by every study in `Defs`.
    /// </summary>
    private const string Cat = "Tendance";

    /// <summary>
    /// Builds an integer-stepped input (step 1). Unless overridden, its range is 1 to 500.
    /// </summary>
    private static InputDef N(string key, string label, double def,
        double min = 1, double max = 500) =>
        new(key, label, min, max, def, 1, null, true, false);

    /// <summary>
    /// Builds a fractional input whose range and step are given by the caller.
    /// </summary>
    private static InputDef F(string key, string label, double def,
        double min, double max, double step) =>
        new(key, label, min, max, def, step, null, true, false);

    /// <summary>
    /// A dotted grey level plot. It pairs with a constant series from `Fill` in the compute method.
    /// </summary>
    private static PlotDef Lvl(string key, string label) =>
        new(key, label, "#5c6575", 1, PlotKind.Level, "dotted", true, false);

    /// <summary>
    /// Returns +DI, −DI and the ADX smoothed over `smooth`. Bar 0 keeps a directional move of 0
    /// because it has no previous bar.
    /// </summary>
    public static (double[] Plus, double[] Minus, double[] Adx) Dmi(UiCandle[] c, int n, int smooth)
    {
        var plus = new double[c.Length];
        var minus = new double[c.Length];
        for (int i = 1; i < c.Length; i++)
        {
            var up = c[i].High - c[i - 1].High;
            var down = c[i - 1].Low - c[i].Low;
            // Only the larger of the two moves counts, and only if it is positive. When the up and
            // down moves are equal, both are 0.
            plus[i] = up > down && up > 0 ? up : 0;
            minus[i] = down > up && down > 0 ? down : 0;
        }
        var tr = Rma(TrueRange(c), n);
        // A zero smoothed true range gives NaN rather than a division by zero. The NaN then
        // spreads into `dx`, because a NaN sum is never equal to 0.
        var dp = Rma(plus, n).Select((x, k) => tr[k] == 0 ? double.NaN : 100 * x / tr[k]).ToArray();
        var dm = Rma(minus, n).Select((x, k) => tr[k] == 0 ? double.NaN : 100 * x / tr[k]).ToArray();
        // Example: +DI 30 and −DI 10 give 100 × 20 / 40 = 50. When both are 0, DX is 0.
        var dx = dp.Select((p, k) => p + dm[k] == 0 ? 0 : 100 * Math.Abs(p - dm[k]) / (p + dm[k])).ToArray();
        return (dp, dm, Rma(dx, smooth));
    }

    public static double[][] Adx(UiCandle[] c, Func<string, double> i)
    {
        var (plus, minus, adx) = Dmi(c, (int)i("length"), (int)i("smooth"));
        // The order matches the plots: adx, +DI, −DI, then a constant line at the level input.
        return [adx, plus, minus, Ta.Fill(c.Length, i("level"))];
    }

    /// <summary>
    /// Scans a window of n + 1 bars, from i − n to i. Bars before index n keep the values `Nan`
    /// gave them.
    /// </summary>
    public static (double[] Up, double[] Down) AroonOf(UiCandle[] c, int n)
    {
        var up = Nan(c.Length);
        var down = Nan(c.Length);
        for (int i = n; i < c.Length; i++)
        {
            int hi = i, lo = i;
            for (int k = i - n; k <= i; k++)
            {
                // `>=` and `<=` pick the most recent bar on ties, so a repeated extreme counts as
                // fresh.
                if (c[k].High >= c[hi].High) hi = k;
                if (c[k].Low <= c[lo].Low) lo = k;
            }
            // Example with n = 14: a high 4 bars ago gives 100 × 10 / 14 ≈ 71.4. A high on the
            // current bar gives 100, and a high on the oldest bar of the window gives 0.
            up[i] = 100.0 * (n - (i - hi)) / n;
            down[i] = 100.0 * (n - (i - lo)) / n;
        }
        return (up, down);
    }

    public static double[][] Aroon(UiCandle[] c, Func<string, double> i)
    {
        var (up, down) = AroonOf(c, (int)i("length"));
        return [up, down];
    }

    public static double[][] AroonOsc(UiCandle[] c, Func<string, double> i)
    {
        var (up, down) = AroonOf(c, (int)i("length"));
        // Up minus down, from −100 to +100, followed by a zero line for the level plot.
        return [Sub(up, down), Fill(c.Length, 0)];
    }

    public static double[][] Supertrend(UiCandle[] c, Func<string, double> i)
    {
        // Bars whose ATR is not finite are skipped. Both bands and the direction stay unchanged
        // across them.
        var atr = Atr(c, (int)i("length"));
        var f = i("factor");
        var up = Nan(c.Length);
        var down = Nan(c.Length);
        // 0 marks a band that has not been set yet. The first usable bar takes the raw band.
        double fub = 0, flb = 0;
        int dir = 1;
        for (int k = 0; k < c.Length; k++)
        {
            if (!double.IsFinite(atr[k])) continue;
            var hl2 = (c[k].High + c[k].Low) / 2;
            // Example: hl2 = 100, factor 3 and ATR 2 give an upper band of 106 and a lower band of
            // 94.
            var ub = hl2 + f * atr[k];
            var lb = hl2 - f * atr[k];
            // The first bar compares against its own close.
            var prev = k > 0 ? c[k - 1].Close : c[k].Close;
            // The lower band only rises, unless the previous close fell below it, in which case it
            // resets to the raw band. The upper band, on the next line, mirrors this and only
            // falls.
            flb = flb == 0 || lb > flb || prev < flb ? lb : flb;
            fub = fub == 0 || ub < fub || prev > fub ? ub : fub;
            // The direction starts up. It flips only when the close crosses the active band.
            if (dir == 1 && c[k].Close < flb) dir = -1;
            else if (dir == -1 && c[k].Close > fub) dir = 1;
            // Only the array for the current direction gets a value, so each line breaks where the
            // trend flips.
            if (dir == 1) up[k] = flb; else down[k] = fub;
        }
        return [up, down];
    }

    public static double[][] ParabolicSar(UiCandle[] c, Func<string, double> i)
    {
        var below = Nan(c.Length);
        var above = Nan(c.Length);
        // Needs two bars, because the starting side is taken from bar 1's close against bar 0's
        // close.
        if (c.Length < 2) return [below, above];
        var start = i("start");
        var step = i("increment");
        var max = i("maximum");
        bool longSide = c[1].Close >= c[0].Close;
        // `sar` starts at bar 0's low on the long side, or its high on the short side. `ep` is the
        // extreme price reached on the current side.
        double sar = longSide ? c[0].Low : c[0].High;
        double ep = longSide ? c[0].High : c[0].Low;
        double af = start;
        for (int k = 1; k < c.Length; k++)
        {
            // Moves `af` of the gap toward the extreme. Example: sar 100, ep 110 and af 0.02 give
            // 100.2.
            sar += af * (ep - sar);
            if (longSide)
            {
                // On the long side the stop may not rise above either of the two previous lows. At
                // k = 1, bar 0 is used twice.
                sar = Math.Min(sar, Math.Min(c[k - 1].Low, k > 1 ? c[k - 2].Low : c[k - 1].Low));
                // A low under the stop reverses the side: the stop jumps to the old extreme, and
                // the acceleration restarts at `start`.
                if (c[k].Low < sar) { longSide = false; sar = ep; ep = c[k].Low; af = start; }
                else if (c[k].High > ep) { ep = c[k].High; af = Math.Min(af + step, max); }
            }
            else
            {
                // Mirror of the long side: the stop may not fall below the two previous highs.
                sar = Math.Max(sar, Math.Max(c[k - 1].High, k > 1 ? c[k - 2].High : c[k - 1].High));
                if (c[k].High > sar) { longSide = true; sar = ep; ep = c[k].High; af = start; }
                else if (c[k].Low < ep) { ep = c[k].Low; af = Math.Min(af + step, max); }
            }
            // Bar 0 is never written, so it keeps its `Nan` value in both arrays.
            if (longSide) below[k] = sar; else above[k] = sar;
        }
        return [below, above];
    }

    /// <summary>
    /// Midpoint of the `Highest` high series and the `Lowest` low series over n bars.
    /// </summary>
    private static double[] Midline(UiCandle[] c, int n)
    {
        var hi = Highest(High(c), n);
        var lo = Lowest(Low(c), n);
        return hi.Select((h, k) => (h + lo[k]) / 2).ToArray();
    }

    public static double[][] Ichimoku(UiCandle[] c, Func<string, double> i)
    {
        var disp = (int)i("displacement");
        var tenkan = Midline(c, (int)i("tenkan"));
        var kijun = Midline(c, (int)i("kijun"));
        // Senkou A is the mean of Tenkan and Kijun. It is returned unshifted, and `PlotShift`
        // moves it when drawn.
        var a = tenkan.Select((t, k) => (t + kijun[k]) / 2).ToArray();
        var b = Midline(c, (int)i("spanB"));
        // The fifth series, Chikou, is shifted in the data itself by −(displacement − 1), which is
        // −25 with the default 26. This is the opposite sign of the cloud's plot shift.
        return [
            tenkan, kijun, a, b,
            Shift(Close(c), -(disp - 1)),
        ];
    }

    public static double[][] Vortex(UiCandle[] c, Func<string, double> i)
    {
        var n = (int)i("length");
        var vmP = new double[c.Length];
        var vmM = new double[c.Length];
        // Bar 0 keeps 0 for both movements because it has no previous bar.
        for (int k = 1; k < c.Length; k++)
        {
            // VM+ is the distance from this high to the previous low. VM− is the distance from
            // this low to the previous high.
            vmP[k] = Math.Abs(c[k].High - c[k - 1].Low);
            vmM[k] = Math.Abs(c[k].Low - c[k - 1].High);
        }
        // Both movements are summed over n and divided by the summed true range. A zero sum gives
        // NaN.
        var tr = Sum(TrueRange(c), n);
        var plus = Sum(vmP, n).Select((x, k) => tr[k] == 0 ? double.NaN : x / tr[k]).ToArray();
        var minus = Sum(vmM, n).Select((x, k) => tr[k] == 0 ? double.NaN : x / tr[k]).ToArray();
        return [plus, minus];
    }

    public static double[][] ChandelierExit(UiCandle[] c, Func<string, double> i)
    {
        var n = (int)i("length");
        // The ATR is scaled by `factor`. The extremes come from closes, not from highs and lows.
        var a = Atr(c, n).Select(x => x * i("factor")).ToArray();
        var high = Highest(Close(c), n);
        var low = Lowest(Close(c), n);
        var lx = Nan(c.Length);
        var sx = Nan(c.Length);
        double longStop = double.NaN, shortStop = double.NaN;
        int dir = 1;
        for (int k = 0; k < c.Length; k++)
        {
            // Bars without a finite ATR or a finite highest close are skipped, and the stops carry
            // over.
            if (!double.IsFinite(a[k]) || !double.IsFinite(high[k])) continue;
            var prev = k > 0 ? c[k - 1].Close : c[k].Close;
            var ll = high[k] - a[k];
            var ss = low[k] + a[k];
            // The long stop only ratchets up while the previous close stays above it. Otherwise it
            // resets to the highest close minus the ATR term. The short stop mirrors this,
            // ratcheting down.
            longStop = double.IsFinite(longStop) && prev > longStop ? Math.Max(ll, longStop) : ll;
            shortStop = double.IsFinite(shortStop) && prev < shortStop ? Math.Min(ss, shortStop) : ss;
            // A close above the short stop turns the direction long, and a close below the long
            // stop turns it short. Otherwise the previous direction holds; it starts long.
            if (c[k].Close > shortStop) dir = 1; else if (c[k].Close < longStop) dir = -1;
            if (dir == 1) lx[k] = longStop; else sx[k] = shortStop;
        }
        return [lx, sx];
    }

    public static double[][] ChandeKroll(UiCandle[] c, Func<string, double> i)
    {
        var p = (int)i("p");
        var q = (int)i("q");
        var x = i("x");
        var a = Atr(c, p);
        // First stage: the highest high over p minus x × ATR(p), and the lowest low over p plus x
        // × ATR(p).
        var high = Highest(High(c), p).Select((h, k) => h - x * a[k]).ToArray();
        var low = Lowest(Low(c), p).Select((l, k) => l + x * a[k]).ToArray();
        // Second stage: the highest and lowest of those over q. The order matches the stopShort
        // and stopLong plots.
        return [Highest(high, q), Lowest(low, q)];
    }

    public static double[][] SslChannel(UiCandle[] c, Func<string, double> i)
    {
        var n = (int)i("length");
        var smaHigh = Sma(High(c), n);
        var smaLow = Sma(Low(c), n);
        var up = Nan(c.Length);
        var down = Nan(c.Length);
        // Trend state: 1 above the channel, −1 below it, and the previous value otherwise.
        // Starting at 0 means it is treated like 1 until the close first leaves the channel.
        int hlv = 0;
        for (int k = 0; k < c.Length; k++)
        {
            if (!double.IsFinite(smaHigh[k])) continue;
            hlv = c[k].Close > smaHigh[k] ? 1 : c[k].Close < smaLow[k] ? -1 : hlv;
            // In the down state the two averages swap lines. This makes the up and down lines
            // cross when the state changes.
            up[k] = hlv < 0 ? smaLow[k] : smaHigh[k];
            down[k] = hlv < 0 ? smaHigh[k] : smaLow[k];
        }
        return [up, down];
    }

    /// <summary>
    /// Returns the smoothed hl2 lines with their shifts applied in the data. Only `Gator` uses
    /// this.
    /// </summary>
    public static (double[] Jaw, double[] Teeth, double[] Lips) AlligatorOf(UiCandle[] c, Func<string, double> i)
    {
        var hl2 = Hl2(c);
        return (
            Shift(Rma(hl2, (int)i("jaw")), (int)i("jawShift")),
            Shift(Rma(hl2, (int)i("teeth")), (int)i("teethShift")),
            Shift(Rma(hl2, (int)i("lips")), (int)i("lipsShift")));
    }

    public static double[][] Alligator(UiCandle[] c, Func<string, double> i)
    {
        var hl2 = Hl2(c);
        // Unshifted on purpose: `PlotShift` applies each line's shift when drawing, so shifting
        // here too would displace the lines twice.
        return [Rma(hl2, (int)i("jaw")), Rma(hl2, (int)i("teeth")), Rma(hl2, (int)i("lips"))];
    }

    public static double[][] Gator(UiCandle[] c, Func<string, double> i)
    {
        // The shifts are applied here because the histograms compare the lines as they appear on
        // the chart.
        var (a, b, ll) = AlligatorOf(c, i);
        return [
            a.Select((x, k) => Math.Abs(x - b[k])).ToArray(),
            b.Select((x, k) => -Math.Abs(x - ll[k])).ToArray(),
        ];
    }

    public static double[][] Fractals(UiCandle[] c, Func<string, double> i)
    {
        var n = (int)i("periods");
        var bull = Nan(c.Length);
        var bear = Nan(c.Length);
        // Only bars with n neighbours on both sides are tested, so the last n bars are never
        // marked.
        for (int k = n; k < c.Length - n; k++)
        {
            bool isHigh = true, isLow = true;
            for (int j = 1; j <= n; j++)
            {
                // Earlier neighbours must be strictly lower, while later ones may be equal. In a
                // run of equal highs, only the first bar qualifies. Lows mirror this on the next
                // line.
                if (c[k - j].High >= c[k].High || c[k + j].High > c[k].High) isHigh = false;
                if (c[k - j].Low <= c[k].Low || c[k + j].Low < c[k].Low) isLow = false;
            }
            // A high fractal goes in the sell series at the high price, and a low fractal goes in
            // the buy series at the low price.
            if (isHigh) bear[k] = c[k].High;
            if (isLow) bull[k] = c[k].Low;
        }
        return [bull, bear];
    }

    public static double[][] ZigZag(UiCandle[] c, Func<string, double> i)
    {
        var line = Nan(c.Length);
        if (c.Length < 2) return [line];
        // The input is a percentage: 0.3 becomes 0.003.
        var dev = i("deviation") / 100;
        // Les pivots sont confirmés quand le retournement suivant dépasse le seuil.
        var pivots = new List<(int Idx, double Price)> { (0, c[0].Close) };
        // `dir` 0 means no direction yet. `extreme` is the index of the running high (when up) or
        // low (when down) since the last pivot.
        int dir = 0;
        int extreme = 0;
        for (int k = 1; k < c.Length; k++)
        {
            // While undecided, the first higher high sets the direction up. On that bar the low
            // check is then skipped, because `dir` is no longer ≤ 0.
            if (dir >= 0 && c[k].High >= c[extreme].High) { extreme = k; if (dir == 0) dir = 1; }
            if (dir <= 0 && c[k].Low <= c[extreme].Low) { extreme = k; if (dir == 0) dir = -1; }
            // Example: an extreme high of 100 with a deviation of 0.003 is confirmed as a pivot
            // once a low goes under 99.7.
            if (dir == 1 && c[k].Low < c[extreme].High * (1 - dev))
            {
                pivots.Add((extreme, c[extreme].High));
                dir = -1; extreme = k;
            }
            else if (dir == -1 && c[k].High > c[extreme].Low * (1 + dev))
            {
                pivots.Add((extreme, c[extreme].Low));
                dir = 1; extreme = k;
            }
        }
        // The last extreme is added without confirmation. It is a high unless the direction is
        // down.
        pivots.Add((extreme, dir >= 0 ? c[extreme].High : c[extreme].Low));
        // Relie les pivots par interpolation linéaire ; le dernier segment bouge
        // tant qu'il n'est pas confirmé.
        for (int k = 1; k < pivots.Count; k++)
        {
            var (i0, p0) = pivots[k - 1];
            var (i1, p1) = pivots[k];
            // Each segment's shared end bar is written twice, both times with the same price.
            for (int j = i0; j <= i1; j++)
            {
                // Equal indices can occur when no bar ever moved `extreme` off bar 0; that bar
                // then gets bar 0's high.
                line[j] = i1 == i0 ? p1 : p0 + (p1 - p0) * (j - i0) / (i1 - i0);
            }
        }
        return [line];
    }

    public static double[][] RangeFilter(UiCandle[] c, Func<string, double> i)
    {
        var n = (int)i("length");
        var src = Close(c);
        // The smoothed range is the EMA of the absolute close change over n, smoothed again with
        // an EMA over 2n − 1 (199 for the default 100), then scaled by `multiplier`.
        var smrng = Ema(Ema(Change(src).Select(Math.Abs).ToArray(), n), Math.Max(1, n * 2 - 1))
            .Select(x => x * i("multiplier")).ToArray();
        var filt = Nan(c.Length);
        var hi = Nan(c.Length);
        var lo = Nan(c.Length);
        double prev = double.NaN;
        for (int k = 0; k < c.Length; k++)
        {
            if (!double.IsFinite(smrng[k])) continue;
            var x = src[k];
            var r = smrng[k];
            // The filter starts at the first usable close. It then rises only to close − r and
            // falls only to close + r. Example: with prev 100 and r 2, a close of 103 gives 101,
            // while a close of 101.5 leaves it at 100. A close equal to prev leaves it unchanged.
            prev = double.IsNaN(prev) ? x
                : x > prev ? Math.Max(prev, x - r)
                : Math.Min(prev, x + r);
            filt[k] = prev;
            hi[k] = prev + r;
            lo[k] = prev - r;
        }
        return [filt, hi, lo];
    }

    public static double[][] WaddahAttar(UiCandle[] c, Func<string, double> i)
    {
        var close = Close(c);
        var macd = Sub(Ema(close, (int)i("fast")), Ema(close, (int)i("slow")));
        // The bar-to-bar change of MACD, scaled by `sensitivity`. It is split below into
        // non-negative up and down histograms.
        var t1 = Change(macd).Select(x => x * i("sensitivity")).ToArray();
        var bbN = (int)i("bbLength");
        // The explosion line is 2 × bbMult × the close standard deviation over `bbLength`.
        var bbbbUp = Stdev(close, bbN).Select(d => 2 * i("bbMult") * d).ToArray();
        // The dead zone uses a fixed 100-bar ATR times 3.7. No input changes it.
        var trend = Atr(c, 100).Select(x => x * 3.7).ToArray();
        return [
            t1.Select(x => Math.Max(x, 0)).ToArray(),
            t1.Select(x => Math.Max(-x, 0)).ToArray(),
            bbbbUp,
            trend,
        ];
    }

    public static double[][] BbTrend(UiCandle[] c, Func<string, double> i)
    {
        var close = Close(c);
        (double[], double[], double[]) Flm(int n)
        {
            var m = Sma(close, n);
            var s = Stdev(close, n);
            return (m, Add(m, s, 2), Add(m, s, -2));
        }
        var s = Flm((int)i("short"));
        var l = Flm((int)i("long"));
        // The gap between the short and long lower bands minus the gap between their upper bands,
        // as a percentage of the short middle. A zero middle gives NaN.
        var v = s.Item1.Select((m, k) => m == 0 ? double.NaN
            : (Math.Abs(s.Item3[k] - l.Item3[k]) - Math.Abs(s.Item2[k] - l.Item2[k])) / m * 100).ToArray();
        // The second series comes from `Nan` and feeds the swatch plot, which gets no computed
        // data.
        return [v, Nan(c.Length)];
    }

    /// <summary>
    /// Each study's compute method must return exactly as many arrays as it has plots, in the same
    /// order. The input keys must also match the strings the method passes to `i`.
    /// </summary>
    public static StudyDef[] Defs() =>
    [
        new("adx", Lang.T("ADX et DMI"), "ADX", Cat, StudyPlacement.Pane, false,
            Lang.T("Force de la tendance (ADX), et direction : +DI au-dessus de −DI, les acheteurs dominent."),
            [N("length", Lang.T("Longueur des DI"), 14), N("smooth", Lang.T("Lissage de l'ADX"), 14),
                N("level", Lang.T("Seuil de tendance"), 25, 0, 100)],
            [new("adx", "ADX", "#f0b429", 2, PlotKind.Line, "solid", true, false),
                new("plus", "+DI", "#26a69a", 1, PlotKind.Line, "solid", true, false),
                new("minus", "−DI", "#ef5350", 1, PlotKind.Line, "solid", true, false),
                Lvl("levelLine", Lang.T("Seuil"))], Adx),

        new("aroon", "Aroon", "Aroon", Cat, StudyPlacement.Pane, false,
            Lang.T("Ancienneté du plus haut et du plus bas des N dernières bougies, de 0 à 100 : une tendance récente reste près de 100."),
            [N("length", Lang.T("Longueur"), 14)],
            [new("up", Lang.T("Aroon haut"), "#ff6d00", 1, PlotKind.Line, "solid", true, false),
                new("down", Lang.T("Aroon bas"), "#2962ff", 1, PlotKind.Line, "solid", true, false)], Aroon),

        new("aroonOsc", "Aroon Oscillator", "Aroon Osc", Cat, StudyPlacement.Pane, false,
            Lang.T("Aroon haut moins Aroon bas, de −100 à +100."),
            [N("length", Lang.T("Longueur"), 14)],
            [new("line", Lang.T("Oscillateur"), "#ab47bc", 1, PlotKind.Line, "solid", true, false),
                Lvl("zero", Lang.T("Zéro"))], AroonOsc),

        new("supertrend", "Supertrend", "Supertrend", Cat, StudyPlacement.Overlay, false,
            Lang.T("Un stop suiveur à N fois l'ATR du milieu des bougies : sous le prix en tendance haussière, au-dessus en baissière."),
            [N("length", "ATR", 10), F("factor", Lang.T("Facteur"), 3, 0.5, 20, 0.1)],
            [new("up", Lang.T("Tendance haussière"), "#26a69a", 2, PlotKind.Line, "solid", true, false),
                new("down", Lang.T("Tendance baissière"), "#ef5350", 2, PlotKind.Line, "solid", true, false)], Supertrend),

        new("psar", "Parabolic SAR", "SAR", Cat, StudyPlacement.Overlay, false,
            Lang.T("Stop et retournement de Wilder : il accélère vers le prix à chaque nouvel extrême."),
            [F("start", Lang.T("Départ"), 0.02, 0.001, 1, 0.005),
                F("increment", Lang.T("Pas"), 0.02, 0.001, 1, 0.005),
                F("maximum", Lang.T("Maximum"), 0.2, 0.01, 1, 0.01)],
            [new("below", Lang.T("Sous le prix"), "#26a69a", 2, PlotKind.Line, "dotted", true, false),
                new("above", Lang.T("Au-dessus du prix"), "#ef5350", 2, PlotKind.Line, "dotted", true, false)], ParabolicSar),

        new("ichimoku", "Ichimoku", "Ichimoku", Cat, StudyPlacement.Overlay, false,
            Lang.T("Tenkan, Kijun, le nuage (Senkou A et B, projetés en avant) et la Chikou (la clôture tracée en arrière)."),
            [N("tenkan", "Tenkan", 9), N("kijun", "Kijun", 26), N("spanB", "Senkou B", 52),
                N("displacement", Lang.T("Décalage"), 26)],
            [new("tenkan", "Tenkan", "#2962ff", 1, PlotKind.Line, "solid", true, false),
                new("kijun", "Kijun", "#b71c1c", 1, PlotKind.Line, "solid", true, false),
                new("spanA", "Senkou A", "#43a047", 1, PlotKind.Line, "solid", true, false),
                new("spanB", "Senkou B", "#f44336", 1, PlotKind.Line, "solid", true, false),
                new("lagging", "Chikou", "#43a047", 1, PlotKind.Line, "solid", true, true)], Ichimoku)
        {
            // Plots 2 and 3 (Senkou A and B) are moved by displacement − 1, never below 0. The
            // other plots are not moved.
            PlotShift = (i, p) => (p is >= 2 and <= 3) ? Math.Max(0, (int)i("displacement") - 1) : 0,
        },

        new("vortex", "Vortex", "Vortex", Cat, StudyPlacement.Pane, false,
            Lang.T("Mouvements haussiers et baissiers rapportés à l'amplitude : VI+ au-dessus de VI−, tendance haussière."),
            [N("length", Lang.T("Longueur"), 14)],
            [new("plus", "VI+", "#2962ff", 1, PlotKind.Line, "solid", true, false),
                new("minus", "VI−", "#e91e63", 1, PlotKind.Line, "solid", true, false)], Vortex),

        new("chandelier", "Chandelier Exit", "Chandelier", Cat, StudyPlacement.Overlay, false,
            Lang.T("Stop suiveur à N fois l'ATR du plus haut (ou plus bas) des clôtures : il bascule de côté quand la clôture le franchit."),
            [N("length", Lang.T("Longueur"), 22), F("factor", Lang.T("Facteur ATR"), 3, 0.5, 20, 0.1)],
            [new("long", Lang.T("Stop long"), "#26a69a", 2, PlotKind.Line, "solid", true, false),
                new("short", Lang.T("Stop court"), "#ef5350", 2, PlotKind.Line, "solid", true, false)], ChandelierExit),

        new("chandeKroll", "Chande Kroll Stop", "Kroll", Cat, StudyPlacement.Overlay, false,
            Lang.T("Deux stops tirés des extrêmes et de l'ATR : le stop des positions courtes au-dessus, celui des longues en dessous."),
            [N("p", Lang.T("Première période"), 10), F("x", Lang.T("Facteur ATR"), 1, 0.1, 10, 0.1),
                N("q", Lang.T("Seconde période"), 9)],
            [new("stopShort", Lang.T("Stop court"), "#ef5350", 1, PlotKind.Line, "solid", true, false),
                new("stopLong", Lang.T("Stop long"), "#26a69a", 1, PlotKind.Line, "solid", true, false)], ChandeKroll),

        new("ssl", "SSL Channel", "SSL", Cat, StudyPlacement.Overlay, false,
            Lang.T("Moyennes des plus hauts et des plus bas, qui se croisent quand la clôture sort du canal."),
            [N("length", Lang.T("Longueur"), 10)],
            [new("up", Lang.T("SSL haut"), "#26a69a", 2, PlotKind.Line, "solid", true, false),
                new("down", Lang.T("SSL bas"), "#ef5350", 2, PlotKind.Line, "solid", true, false)], SslChannel),

        new("alligator", "Williams Alligator", "Alligator", Cat, StudyPlacement.Overlay, false,
            Lang.T("Trois moyennes lissées et décalées (mâchoire, dents, lèvres) : écartées, une tendance ; emmêlées, le marché dort."),
            [N("jaw", Lang.T("Mâchoire"), 13), N("jawShift", Lang.T("Décalage mâchoire"), 8, 0),
                N("teeth", Lang.T("Dents"), 8), N("teethShift", Lang.T("Décalage dents"), 5, 0),
                N("lips", Lang.T("Lèvres"), 5), N("lipsShift", Lang.T("Décalage lèvres"), 3, 0)],
            [new("jaw", Lang.T("Mâchoire"), "#2962ff", 1, PlotKind.Line, "solid", true, false),
                new("teeth", Lang.T("Dents"), "#e91e63", 1, PlotKind.Line, "solid", true, false),
                new("lips", Lang.T("Lèvres"), "#66bb6a", 1, PlotKind.Line, "solid", true, false)], Alligator)
        {
            // Plot 0 uses `jawShift`, plot 1 uses `teethShift`, and any other plot uses
            // `lipsShift`.
            PlotShift = (i, p) => (int)i(p == 0 ? "jawShift" : p == 1 ? "teethShift" : "lipsShift"),
        },

        new("gator", "Gator Oscillator", "Gator", Cat, StudyPlacement.Pane, false,
            Lang.T("Écarts entre les lignes de l'Alligator, au-dessus et au-dessous de zéro."),
            [N("jaw", Lang.T("Mâchoire"), 13), N("jawShift", Lang.T("Décalage mâchoire"), 8, 0),
                N("teeth", Lang.T("Dents"), 8), N("teethShift", Lang.T("Décalage dents"), 5, 0),
                N("lips", Lang.T("Lèvres"), 5), N("lipsShift", Lang.T("Décalage lèvres"), 3, 0)],
            [new("upper", Lang.T("Mâchoire − dents"), "#26a69a", 1, PlotKind.Histogram, "solid", true, false),
                new("lower", Lang.T("Dents − lèvres"), "#ef5350", 1, PlotKind.Histogram, "solid", true, false)], Gator),

        new("fractals", "Williams Fractals", Lang.T("Fractales"), Cat, StudyPlacement.Overlay, false,
            Lang.T("Un plus haut (ou plus bas) entouré de N bougies plus basses (ou plus hautes) de chaque côté : confirmé N bougies plus tard."),
            [N("periods", Lang.T("Bougies de chaque côté"), 2, 1, 20)],
            [new("buy", Lang.T("Fractale basse"), "#26a69a", 1, PlotKind.BuyMarker, "solid", true, false),
                new("sell", Lang.T("Fractale haute"), "#ef5350", 1, PlotKind.SellMarker, "solid", true, false)], Fractals),

        new("zigzag", "ZigZag", "ZigZag", Cat, StudyPlacement.Overlay, false,
            Lang.T("Relie les sommets et les creux séparés d'au moins N % : la structure du marché, sans le bruit. Le dernier segment bouge tant qu'il n'est pas confirmé."),
            [F("deviation", Lang.T("Écart minimal (%)"), 0.3, 0.01, 50, 0.05)],
            [new("line", "ZigZag", "#f0b429", 2, PlotKind.Line, "solid", true, false)], ZigZag),

        new("rangeFilter", "Range Filter", "Range Filter", Cat, StudyPlacement.Overlay, false,
            Lang.T("Un filtre qui ne suit le prix que s'il sort d'une bande de volatilité : la tendance, sans les à-coups."),
            [N("length", Lang.T("Période"), 100), F("multiplier", Lang.T("Multiplicateur"), 3, 0.1, 20, 0.1)],
            [new("filter", Lang.T("Filtre"), "#f0b429", 2, PlotKind.Line, "solid", true, false),
                new("high", Lang.T("Bande haute"), "#26a69a", 1, PlotKind.Line, "dotted", false, false),
                new("low", Lang.T("Bande basse"), "#ef5350", 1, PlotKind.Line, "dotted", false, false)], RangeFilter),

        new("waddah", "Waddah Attar Explosion", "Waddah", Cat, StudyPlacement.Pane, false,
            Lang.T("Accélération du MACD (barres vertes ou rouges) face à la largeur des bandes de Bollinger (ligne d'explosion) et à une zone morte."),
            [N("sensitivity", Lang.T("Sensibilité"), 150, 1, 1000), N("fast", Lang.T("EMA courte"), 20),
                N("slow", Lang.T("EMA longue"), 40), N("bbLength", "Bollinger", 20),
                F("bbMult", Lang.T("Écarts-types"), 2, 0.5, 5, 0.1)],
            [new("up", Lang.T("Hausse"), "#26a69a", 1, PlotKind.Histogram, "solid", true, false),
                new("down", Lang.T("Baisse"), "#ef5350", 1, PlotKind.Histogram, "solid", true, false),
                new("explosion", Lang.T("Explosion"), "#a1887f", 2, PlotKind.Line, "solid", true, false),
                new("dead", Lang.T("Zone morte"), "#2962ff", 1, PlotKind.Line, "dotted", true, false)], WaddahAttar),

        new("bbtrend", "BBTrend", "BBTrend", Cat, StudyPlacement.Pane, false,
            Lang.T("Écart entre des bandes de Bollinger courtes et longues : positif en tendance haussière, négatif en baissière."),
            [N("short", Lang.T("Bollinger courtes"), 20), N("long", Lang.T("Bollinger longues"), 50)],
            [new("value", "BBTrend", "#26a69a", 1, PlotKind.Histogram, "solid", true, false),
                new("down", Lang.T("BBTrend négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true, false)], BbTrend),
    ];
}
