/*
 * Computes a set of oscillator and momentum studies from an array of candles, and registers them
 * with their inputs and plots in the list returned by Defs. Each compute method takes the candles
 * and the lookup i, which it calls with the same keys as the InputDef entries in Defs. It builds
 * its series from Ta helpers and from loops written here. It returns one array per plot, in the
 * same order and count as the PlotDef list registered for it, with guide lines built by Lv to pair
 * with Lvl plots. CciOf and TsiOf are each shared by two studies. For ao, ppo and smiErgodic, the
 * registration wraps the compute method and appends a Ta.Nan array for the extra "down" swatch
 * plot.
 */
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>Indicateurs "momentum/variation" en texte clair, de la bibliothèque d'études.</summary>
public static class TaMomentum
{
    /// <summary>
    /// Category string given to every StudyDef in Defs.
    /// </summary>
    const string Cat = "Oscillateurs";

    /// <summary>
    /// InputDef takes min and max before the default, so the arguments are reordered here. The
    /// bounds default to 1..500 when omitted.
    /// </summary>
    static InputDef N(string key, string label, double def, double min = 1, double max = 500)
        => new(key, label, min, max, def);

    /// <summary>
    /// Plot for a horizontal guide: PlotKind.Level, a fixed grey colour and a dotted style. Defs
    /// uses it for every upper, lower, zero and mid guide.
    /// </summary>
    static PlotDef Lvl(string key, string label)
        => new(key, label, "#5c6575", 1, PlotKind.Level, "dotted");

    /// <summary>
    /// Guide-line series from Ta.Fill, sized to the candle count with value v. Each method returns
    /// it at the position of the matching Lvl plot.
    /// </summary>
    static double[] Lv(UiCandle[] c, double v) => Ta.Fill(c.Length, v);

    // ---------------- entrée / sortie ----------------

    public static double[][] Stochastic(UiCandle[] c, Func<string, double> i)
    {
        // %K is Ta.Stoch over close, high and low with "length", then Ta.Sma by "smoothK", whose
        // default in Defs is 1.
        var k = Ta.Sma(Ta.Stoch(Ta.Close(c), Ta.High(c), Ta.Low(c), (int)i("length")), (int)i("smoothK"));
        // %D is Ta.Sma of %K by "smoothD". The two level arrays follow, so the result lines up
        // with the plots k, d, upperLine and lowerLine.
        var d = Ta.Sma(k, (int)i("smoothD"));
        return [k, d, Lv(c, i("upper")), Lv(c, i("lower"))];
    }

    public static double[][] StochRsi(UiCandle[] c, Func<string, double> i)
    {
        var r = Ta.Rsi(Ta.Close(c), (int)i("rsiLength"));
        // The RSI series is passed as close, high and low alike, so the stochastic runs over the
        // RSI's own window and not over the candles' ranges.
        var k = Ta.Sma(Ta.Stoch(r, r, r, (int)i("length")), (int)i("smoothK"));
        var d = Ta.Sma(k, (int)i("smoothD"));
        return [k, d, Lv(c, i("upper")), Lv(c, i("lower"))];
    }

    /// <summary>CCI sur un vecteur de prix typiques, pour le Woodies CCI (prix typique par défaut).</summary>
    public static double[] CciOf(IReadOnlyList<double> tp, int n)
    {
        // Each output bar compares tp[t] with avg[t] and with the mean absolute deviation around
        // it.
        var avg = Ta.Sma(tp, n);
        // Bars the loop skips keep the value Ta.Nan gave them.
        var cci = Ta.Nan(tp.Count);
        // Starting at n − 1 keeps the deviation window t − n + 1 .. t inside the array.
        for (int t = n - 1; t < tp.Count; t++)
        {
            // Bars where the average is NaN or infinite keep their initial value.
            if (!double.IsFinite(avg[t])) continue;
            double md = 0;
            // Deviation is measured from the current bar's average, not from each bar's own. For
            // tp 10, 12, 14 with avg 12 and n = 3, md = (2 + 0 + 2) / 3 ≈ 1.333.
            for (int j = t - n + 1; j <= t; j++) md += Math.Abs(tp[j] - avg[t]);
            md /= n;
            // Continuing the example, (14 − 12) / (0.015 × 1.333) = 100. A flat window (md = 0)
            // yields 0 instead of dividing by zero.
            cci[t] = md == 0 ? 0 : (tp[t] - avg[t]) / (0.015 * md);
        }
        return cci;
    }

    public static double[][] Cci(UiCandle[] c, Func<string, double> i)
    {
        var cci = CciOf(Ta.Hlc3(c), (int)i("length"));
        // The second plot is Ta.Ma of the CCI by "smooth". The lower guide is the negated "upper"
        // input, so one setting gives a symmetric band such as +100 / −100.
        return [cci, Ta.Ma(cci, (int)i("smooth")), Lv(c, i("upper")), Lv(c, -i("upper"))];
    }

    public static double[][] WilliamsR(UiCandle[] c, Func<string, double> i)
    {
        // Same Ta.Stoch call as the Stochastic's %K, without smoothing.
        var k = Ta.Stoch(Ta.Close(c), Ta.High(c), Ta.Low(c), (int)i("length"));
        // Subtracting 100 maps 100 to 0 and 0 to −100, the scale on which the fixed −20 and −80
        // guides are drawn.
        return [k.Select(v => v - 100).ToArray(), Lv(c, -20), Lv(c, -80)];
    }

    // ---------------- variation ----------------

    public static double[][] Momentum(UiCandle[] c, Func<string, double> i)
        => [Ta.Change(Ta.Close(c), (int)i("length")), Lv(c, 0)];

    /// <summary>
    /// Ta.Roc of closes over "length", with a zero line.
    /// </summary>
    public static double[][] RateOfChange(UiCandle[] c, Func<string, double> i)
        => [Ta.Roc(Ta.Close(c), (int)i("length")), Lv(c, 0)];

    public static double[][] Cmo(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        // One-bar change of the close, split below into its positive part and the magnitude of its
        // negative part.
        var ch = Ta.Change(Ta.Close(c), 1);
        // up is Ta.Sum of the gains over n bars.
        var up = Ta.Sum(ch.Select(x => Math.Max(x, 0)).ToArray(), n);
        // dn is Ta.Sum of the losses, taken as positive numbers, over the same n bars.
        var dn = Ta.Sum(ch.Select(x => Math.Max(-x, 0)).ToArray(), n);
        // CMO = 100 × (up − dn) / (up + dn): up 6 and dn 2 give 100 × 4 / 8 = 50. When both sums
        // are zero the value is 0.
        return [up.Select((u, k) => u + dn[k] == 0 ? 0 : 100 * (u - dn[k]) / (u + dn[k])).ToArray(), Lv(c, 50), Lv(c, -50)];
    }

    public static double[][] Awesome(UiCandle[] c, Func<string, double> i)
    {
        var hl = Ta.Hl2(c);
        // Returns a single array; the registration in Defs appends the empty "down" series.
        return [Ta.Sub(Ta.Sma(hl, (int)i("fast")), Ta.Sma(hl, (int)i("slow")))];
    }

    public static double[][] Trix(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        // Works on the natural log of closes, so the change below is a log difference. Math.Log
        // gives negative infinity for a close of 0 and NaN for a negative close.
        var lg = Ta.Close(c).Select(x => Math.Log(x)).ToArray();
        // Three nested Ta.Ema passes with the same n, a one-bar Ta.Change, then × 10000 to bring
        // the small log differences to a readable scale.
        var trix = Ta.Change(Ta.Ema(Ta.Ema(Ta.Ema(lg, n), n), n), 1).Select(x => x * 10000).ToArray();
        return [trix, Ta.Ema(trix, (int)i("signal")), Lv(c, 0)];
    }

    // ---------------- double lissage d'un momentum ----------------

    /// <summary>TSI d'une série : variation lissée deux fois par EMA longue puis courte, rapportée à
    /// la variation absolue lissée, en pourcentage. Utilisé aussi par le SMI Ergodic de Blau.</summary>
    public static double[] TsiOf(IReadOnlyList<double> v, int longLen, int shortLen)
    {
        var d = Ta.Change(v, 1);
        // Numerator: Ta.Ema by longLen, then by shortLen.
        var num = Ta.Ema(Ta.Ema(d, longLen), shortLen);
        // Denominator: the same two passes, in the same order, over the absolute changes.
        var den = Ta.Ema(Ta.Ema(d.Select(Math.Abs).ToArray(), longLen), shortLen);
        // Ratio × 100: num 3 and den 6 give 50. A zero denominator gives NaN here, whereas Cmo
        // returns 0 in that case.
        return num.Select((x, k) => den[k] == 0 ? double.NaN : 100 * x / den[k]).ToArray();
    }

    public static double[][] Tsi(UiCandle[] c, Func<string, double> i)
    {
        var tsi = TsiOf(Ta.Close(c), (int)i("long"), (int)i("short"));
        // Signal is Ta.Ema of the TSI by "signal".
        return [tsi, Ta.Ema(tsi, (int)i("signal")), Lv(c, 0)];
    }

    // ---------------- oscillateurs à bornes ----------------

    public static double[][] Ultimate(UiCandle[] c, Func<string, double> i)
    {
        // bp holds the buying pressure of each bar: close minus the lower of low and the previous
        // close.
        var bp = new double[c.Length];
        // tr spans from the lower of low and previous close to the higher of high and previous
        // close.
        var tr = new double[c.Length];
        for (int t = 0; t < c.Length; t++)
        {
            // The first bar has no previous close and uses its own, so its tr is high − low
            // whenever the close lies within the bar.
            double prev = t > 0 ? c[t - 1].Close : c[t].Close;
            bp[t] = c[t].Close - Math.Min(c[t].Low, prev);
            tr[t] = Math.Max(c[t].High, prev) - Math.Min(c[t].Low, prev);
        }
        // Ratio of the n-bar sum of bp to the n-bar sum of tr; a zero range sum gives NaN.
        double[] Avg(int n)
        {
            var b = Ta.Sum(bp, n);
            var r = Ta.Sum(tr, n);
            return b.Select((x, k) => r[k] == 0 ? double.NaN : x / r[k]).ToArray();
        }
        // uo holds the fast average before the weighting below.
        var uo = Avg((int)i("fast"));
        var a2 = Avg((int)i("middle"));
        var a3 = Avg((int)i("slow"));
        // Weights 4, 2 and 1, divided by 7: averages 0.6, 0.5 and 0.4 give 100 × (2.4 + 1.0 + 0.4)
        // / 7 ≈ 54.3.
        var res = uo.Select((x, k) => 100 * (4 * x + 2 * a2[k] + a3[k]) / 7).ToArray();
        return [res, Lv(c, 70), Lv(c, 30)];
    }

    public static double[][] Fisher(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var hl = Ta.Hl2(c);
        // hi and lo come from Ta.Highest and Ta.Lowest over Ta.Hl2, not over the candles' highs
        // and lows.
        var hi = Ta.Highest(hl, n);
        var lo = Ta.Lowest(hl, n);
        var val = Ta.Nan(c.Length);
        // v and f carry over from bar to bar; bars the loop skips leave them unchanged.
        double v = 0, f = 0;
        for (int t = 0; t < c.Length; t++)
        {
            // Bars where hi is not finite keep the NaN from Ta.Nan.
            if (!double.IsFinite(hi[t])) continue;
            double range = hi[t] - lo[t];
            // x places the midpoint within the range, 0 at the low and 1 at the high. A flat range
            // uses the centre, 0.5.
            double x = range == 0 ? 0.5 : (hl[t] - lo[t]) / range;
            // Recentres x to −0.5..0.5, scales it by 0.66 and adds 0.67 of the previous v.
            v = 0.66 * (x - 0.5) + 0.67 * v;
            // The clamp keeps (1 + v) / (1 − v) positive and finite; at 0.999 the log term is 0.5
            // × ln(1999) ≈ 3.8.
            v = Math.Clamp(v, -0.999, 0.999);
            // Starting from v = f = 0 with x = 1, v = 0.33 and f = 0.5 × ln(1.33 / 0.67) ≈ 0.343.
            f = 0.5 * Math.Log((1 + v) / (1 - v)) + 0.5 * f;
            val[t] = f;
        }
        // The trigger is Ta.Shift of the Fisher series by 1.
        return [val, Ta.Shift(val, 1), Lv(c, 0)];
    }

    public static double[][] BalanceOfPower(UiCandle[] c, Func<string, double> i)
    {
        // Each bar gives (close − open) / (high − low); a bar with no range contributes 0 instead
        // of dividing by zero.
        var raw = c.Select(x => x.High == x.Low ? 0 : (x.Close - x.Open) / (x.High - x.Low)).ToArray();
        return [Ta.Sma(raw, (int)i("length")), Lv(c, 0)];
    }

    // ---------------- force des acheteurs et des vendeurs ----------------

    public static double[][] ElderRay(UiCandle[] c, Func<string, double> i)
    {
        // One Ta.Ema of closes serves both series.
        var e = Ta.Ema(Ta.Close(c), (int)i("length"));
        // High − EMA and low − EMA, bar by bar, in the order of the bull and bear histogram plots.
        return [Ta.High(c).Select((h, k) => h - e[k]).ToArray(), Ta.Low(c).Select((l, k) => l - e[k]).ToArray()];
    }

    public static double[][] Dpo(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var sma = Ta.Sma(Ta.Close(c), n);
        // Integer division: n = 21 gives 21 / 2 + 1 = 11, and n = 1 gives 1.
        int shift = n / 2 + 1;
        var dpo = Ta.Nan(c.Length);
        // Each close is compared with the average from shift bars earlier. Bars before shift stay
        // as Ta.Nan gave them, and whatever sma holds at t − shift carries through.
        for (int t = shift; t < c.Length; t++) dpo[t] = c[t].Close - sma[t - shift];
        return [dpo, Lv(c, 0)];
    }

    public static double[][] Coppock(UiCandle[] c, Func<string, double> i)
    {
        var cl = Ta.Close(c);
        // Ta.Add of the "long" and "short" Ta.Roc series; Ta.Wma by "length" follows.
        var sum = Ta.Add(Ta.Roc(cl, (int)i("long")), Ta.Roc(cl, (int)i("short")));
        return [Ta.Wma(sum, (int)i("length")), Lv(c, 0)];
    }

    public static double[][] Kst(UiCandle[] c, Func<string, double> i)
    {
        // Only the signal length is configurable; the four Roc and Sma lengths are fixed.
        var cl = Ta.Close(c);
        // Each component is a Ta.Roc smoothed by Ta.Sma, with the pairs (10, 10), (15, 10), (20,
        // 10) and (30, 15).
        var r1 = Ta.Sma(Ta.Roc(cl, 10), 10);
        var r2 = Ta.Sma(Ta.Roc(cl, 15), 10);
        var r3 = Ta.Sma(Ta.Roc(cl, 20), 10);
        var r4 = Ta.Sma(Ta.Roc(cl, 30), 15);
        // Weights 1, 2, 3 and 4, from the shortest variation to the longest.
        var kst = r1.Select((x, k) => x + 2 * r2[k] + 3 * r3[k] + 4 * r4[k]).ToArray();
        return [kst, Ta.Sma(kst, (int)i("signal")), Lv(c, 0)];
    }

    public static double[][] Ppo(UiCandle[] c, Func<string, double> i)
    {
        var cl = Ta.Close(c);
        var fast = Ta.Ema(cl, (int)i("fast"));
        var slow = Ta.Ema(cl, (int)i("slow"));
        // Difference as a percentage of the slow EMA: 101 against 100 gives 1. A zero slow EMA
        // gives NaN.
        var line = fast.Select((f, k) => slow[k] == 0 ? double.NaN : 100 * (f - slow[k]) / slow[k]).ToArray();
        var sig = Ta.Ema(line, (int)i("signal"));
        // Histogram first, then line and signal, matching the value, line and signal plots; the
        // registration adds the fourth, "down", array.
        return [Ta.Sub(line, sig), line, sig];
    }

    public static double[][] Pmo(UiCandle[] c, Func<string, double> i)
    {
        // n1 and n2 are the integer lengths, while the extra arguments below use the raw input
        // values.
        int n1 = (int)i("first");
        int n2 = (int)i("second");
        // First stage: one-bar Ta.Roc passed to Ta.Ema with n1 and 2 / "first" (≈ 0.0571 for 35),
        // then × 10. Math.Max keeps the divisor at least 1.
        var roc = Ta.Ema(Ta.Roc(Ta.Close(c), 1), n1, 2.0 / Math.Max(1, i("first"))).Select(x => x * 10).ToArray();
        // Second stage, the same with n2 and 2 / "second" (0.1 for 20).
        var line = Ta.Ema(roc, n2, 2.0 / Math.Max(1, i("second")));
        // The signal uses the two-argument Ta.Ema form.
        return [line, Ta.Ema(line, (int)i("signal")), Lv(c, 0)];
    }

    public static double[][] Rvgi(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var num = Ta.Nan(c.Length);
        var den = Ta.Nan(c.Length);
        // Starts at 3 because each bar draws on the three before it; bars 0–2 stay NaN in num and
        // den.
        for (int t = 3; t < c.Length; t++)
        {
            // Close − open over four bars, weighted 1, 2, 2, 1 and divided by 6. Bodies 1, 2, 2, 1
            // give (1 + 4 + 4 + 1) / 6 ≈ 1.667.
            num[t] = (c[t].Close - c[t].Open
                + 2 * (c[t - 1].Close - c[t - 1].Open)
                + 2 * (c[t - 2].Close - c[t - 2].Open)
                + (c[t - 3].Close - c[t - 3].Open)) / 6;
            // The same weighting applied to high − low.
            den[t] = (c[t].High - c[t].Low
                + 2 * (c[t - 1].High - c[t - 1].Low)
                + 2 * (c[t - 2].High - c[t - 2].Low)
                + (c[t - 3].High - c[t - 3].Low)) / 6;
        }
        var num2 = Ta.Sma(num, n);
        var den2 = Ta.Sma(den, n);
        // Ratio of the two Ta.Sma series; a zero denominator gives NaN.
        var rvgi = num2.Select((x, k) => den2[k] == 0 ? double.NaN : x / den2[k]).ToArray();
        var sig = Ta.Nan(c.Length);
        // The signal repeats the 1-2-2-1 weighting over four RVGI values, from the same start
        // index, so t − 3 stays in range.
        for (int t = 3; t < c.Length; t++)
            sig[t] = (rvgi[t] + 2 * rvgi[t - 1] + 2 * rvgi[t - 2] + rvgi[t - 3]) / 6;
        return [rvgi, sig, Lv(c, 0)];
    }

    public static double[][] Smi(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        int smooth = (int)i("smooth");
        var hh = Ta.Highest(Ta.High(c), n);
        var ll = Ta.Lowest(Ta.Low(c), n);
        // m is the distance of the close from the middle of the n-bar range.
        var m = c.Select((x, k) => x.Close - (hh[k] + ll[k]) / 2).ToArray();
        // den is the full n-bar range, smoothed below by the same two Ta.Ema passes as m.
        var den = hh.Select((h, k) => h - ll[k]).ToArray();
        var m2 = Ta.Ema(Ta.Ema(m, smooth), smooth);
        var den2 = Ta.Ema(Ta.Ema(den, smooth), smooth);
        // Dividing by half the range means a close at the top gives m = range / 2, hence 100
        // before smoothing. A zero range gives NaN.
        var smi = m2.Select((x, k) => den2[k] == 0 ? double.NaN : 100 * x / (0.5 * den2[k])).ToArray();
        return [smi, Ta.Ema(smi, (int)i("signal")), Lv(c, 40), Lv(c, -40)];
    }

    /// <summary>L'ergodique est l'oscillateur TSI lui-même ; son signal est une EMA de cet
    /// oscillateur, pas un second TSI.</summary>
    public static double[][] SmiErgodic(UiCandle[] c, Func<string, double> i)
    {
        // Same TsiOf as the TSI study.
        var tsi = TsiOf(Ta.Close(c), (int)i("long"), (int)i("short"));
        var sig = Ta.Ema(tsi, (int)i("signal"));
        // The oscillator, TSI minus signal, comes first to match the value plot; the registration
        // appends the "down" array.
        return [Ta.Sub(tsi, sig), tsi, sig];
    }

    /// <summary>RSI de prix + RSI de série + rang du changement de prix du jour, moyennés.</summary>
    public static double[][] ConnorsRsi(UiCandle[] c, Func<string, double> i)
    {
        var cl = Ta.Close(c);
        // Up closes count as positive and down closes as negative; bar 0 stays 0.
        var streak = new double[c.Length];
        // A change of direction restarts the count at ±1, and an unchanged close resets it to 0.
        // Closes 10, 11, 12, 11, 11 give streaks 0, 1, 2, −1, 0.
        for (int t = 1; t < c.Length; t++)
            streak[t] = cl[t] > cl[t - 1] ? Math.Max(streak[t - 1], 0) + 1
                      : cl[t] < cl[t - 1] ? Math.Min(streak[t - 1], 0) - 1
                      : 0;
        var change = Ta.Roc(cl, 1);
        var rank = Ta.Nan(c.Length);
        int n = (int)i("rank");
        // Starts at n so the window t − n .. t − 1 stays inside the array. rank is the share of
        // the previous n changes strictly below today's: 25 of 100 gives 25.
        for (int t = n; t < c.Length; t++)
        {
            int below = 0;
            // With a strict comparison, equal changes don't count, and a NaN on either side never
            // counts.
            for (int j = t - n; j < t; j++) if (change[j] < change[t]) below++;
            rank[t] = 100.0 * below / n;
        }
        var r1 = Ta.Rsi(cl, (int)i("rsi"));
        // Ta.Rsi applied to the streak series rather than to prices.
        var r2 = Ta.Rsi(streak, (int)i("streak"));
        // Plain mean of the price RSI, the streak RSI and the rank.
        var crsi = r1.Select((x, k) => (x + r2[k] + rank[k]) / 3).ToArray();
        return [crsi, Lv(c, 90), Lv(c, 10)];
    }

    public static double[][] Stc(UiCandle[] c, Func<string, double> i)
    {
        var cl = Ta.Close(c);
        // MACD line: Ta.Ema by "fast" minus Ta.Ema by "slow", both on closes.
        var macd = Ta.Sub(Ta.Ema(cl, (int)i("fast")), Ta.Ema(cl, (int)i("slow")));
        // Captured by the local Cycle function as its stochastic window.
        int cycle = (int)i("cycle");

        // Stochastique du MACD, lissé une première fois, repassé dans un stochastique, relissé.
        double[] Cycle(double[] v)
        {
            // The series is passed as close, high and low alike, as in StochRsi.
            var k = Ta.Stoch(v, v, v, cycle);
            var sm = Ta.Nan(v.Length);
            // prev carries the smoothed value across bars and starts unset, as NaN.
            double prev = double.NaN;
            for (int t = 0; t < v.Length; t++)
            {
                // Non-finite stochastic values leave sm NaN and keep prev as it was.
                if (!double.IsFinite(k[t])) continue;
                // The first finite value seeds prev; after that each step moves halfway, so prev
                // 40 and k 80 give 60.
                prev = double.IsNaN(prev) ? k[t] : prev + 0.5 * (k[t] - prev);
                sm[t] = prev;
            }
            return sm;
        }
        // The smoothed stochastic of the MACD is itself run through Cycle a second time.
        var stc = Cycle(Cycle(macd));
        return [stc, Lv(c, 75), Lv(c, 25)];
    }

    /// <summary>WaveTrend de LazyBear : le CCI (écart du prix typique à sa moyenne, mis à l'échelle)
    /// lissé par EMA en cascade, avec son signal et l'écart entre les deux.</summary>
    public static double[][] WaveTrend(UiCandle[] c, Func<string, double> i)
    {
        var ap = Ta.Hlc3(c);
        var esa = Ta.Ema(ap, (int)i("channel"));
        // d is Ta.Ema of |ap − esa| with the same "channel" length as esa.
        var d = Ta.Ema(ap.Select((x, k) => Math.Abs(x - esa[k])).ToArray(), (int)i("channel"));
        // Same 0.015 scaling as CciOf, but against these EMA series; a zero d gives NaN.
        var ci = ap.Select((x, k) => d[k] == 0 ? double.NaN : (x - esa[k]) / (0.015 * d[k])).ToArray();
        var wt1 = Ta.Ema(ci, (int)i("average"));
        // wt2 uses a fixed length of 4, not an input.
        var wt2 = Ta.Sma(wt1, 4);
        double ob = i("overbought");
        // Order: wt1, wt2, their difference for the histogram, then guides at ±"overbought".
        return [wt1, wt2, Ta.Sub(wt1, wt2), Lv(c, ob), Lv(c, -ob)];
    }

    /// <summary>QQE : RSI lissé, et une ligne suiveuse posée à un nombre de fois son écart moyen,
    /// qui ne se déplace que dans le sens du croisement.</summary>
    public static double[][] Qqe(UiCandle[] c, Func<string, double> i)
    {
        var rsi = Ta.Ema(Ta.Rsi(Ta.Close(c), (int)i("rsi")), (int)i("smooth"));
        // Absolute one-bar change of the smoothed RSI.
        var atrRsi = Ta.Change(rsi, 1).Select(Math.Abs).ToArray();
        // Two Ta.Ema passes of length 2 × "rsi" − 1 (27 for 14), then × "factor". dar is the
        // distance of the bands from the RSI.
        var dar = Ta.Ema(Ta.Ema(atrRsi, (int)i("rsi") * 2 - 1), (int)i("rsi") * 2 - 1)
            .Select(x => x * i("factor")).ToArray();
        var line = Ta.Nan(c.Length);
        // Band and trend state carried across bars; both bands start at 0 and the trend starts at
        // 1.
        double longB = 0, shortB = 0;
        int trend = 1;
        for (int t = 1; t < c.Length; t++)
        {
            // Bars with a non-finite RSI, previous RSI or dar are skipped, leaving line NaN and
            // the state unchanged.
            if (!double.IsFinite(rsi[t]) || !double.IsFinite(dar[t]) || !double.IsFinite(rsi[t - 1]))
                continue;
            var l = rsi[t] - dar[t];
            var s = rsi[t] + dar[t];
            // Bands as they were before this bar's update, used for the crossing tests.
            double pLong = longB, pShort = shortB;
            // The lower band only ratchets up while the RSI stays above it on both bars; otherwise
            // it resets to the new candidate l.
            longB = rsi[t - 1] > longB && rsi[t] > longB ? Math.Max(longB, l) : l;
            // The upper band only ratchets down while the RSI stays below it on both bars;
            // otherwise it resets to s.
            shortB = rsi[t - 1] < shortB && rsi[t] < shortB ? Math.Min(shortB, s) : s;
            // RSI 48 then 52 against a previous upper band of 50 sets trend 1. Crossing below the
            // previous lower band sets −1.
            if (rsi[t] > pShort && rsi[t - 1] <= pShort) trend = 1;
            else if (rsi[t] < pLong && rsi[t - 1] >= pLong) trend = -1;
            // An up trend shows the lower band and a down trend the upper one.
            line[t] = trend == 1 ? longB : shortB;
        }
        return [rsi, line, Lv(c, 50)];
    }

    /// <summary>RCI (Rank Correlation Index, Sprenger) : corrélation de Spearman entre le rang
    /// chronologique d'une borne et son rang en prix, de +100 à −100.</summary>
    public static double[][] Rci(UiCandle[] c, Func<string, double> i)
    {
        // Math.Max keeps n at least 2, so n × (n² − 1) below is never zero; Defs also sets 2 as
        // the minimum.
        int n = Math.Max(2, (int)i("length"));
        var rci = Ta.Nan(c.Length);
        for (int t = n - 1; t < c.Length; t++)
        {
            // Pairs each close in the window with its position j (0 is oldest), sorts by price
            // descending and numbers the result, so rank 0 is the highest close. OrderByDescending
            // is stable, so equal closes keep chronological order.
            var ranked = Enumerable.Range(0, n)
                .Select(j => c[t - n + 1 + j].Close)
                .Select((v, j) => (v, j))
                .OrderByDescending(s => s.v)
                .Select((s, rank) => (s.j, rank))
                .ToArray();

            double d2 = 0;
            foreach (var (j, priceRank) in ranked)
            {
                // The newest bar gets tRank 0, in the same direction as price rank 0 for the
                // highest close.
                int tRank = n - 1 - j;
                d2 += (tRank - priceRank) * (tRank - priceRank);
            }
            // Falling closes 12, 11, 10 with n = 3 give d² = 4 + 0 + 4 = 8, so (1 − 48 / 24) × 100
            // = −100. Rising closes give d² = 0 and +100.
            rci[t] = (1 - 6 * d2 / (n * ((double)n * n - 1))) * 100;
        }
        return [rci, Lv(c, 80), Lv(c, -80)];
    }

    /// <summary>Woodies CCI : le même CCI que le classique, plus un CCI turbo plus court.</summary>
    public static double[][] WoodiesCci(UiCandle[] c, Func<string, double> i)
    {
        var tp = Ta.Hlc3(c);
        var cci = CciOf(tp, (int)i("length"));
        // The turbo series is CciOf with the "turbo" length. The guides stay fixed at ±100
        // whatever the inputs.
        var turbo = CciOf(tp, (int)i("turbo"));
        return [cci, turbo, Lv(c, 100), Lv(c, -100)];
    }

    /// <summary>Trader Dynamic Index (Goldsmith) : RSI, une moyenne rapide et une lente du RSI,
    /// et des bandes à 1,6185 écarts-types autour de sa moyenne.</summary>
    public static double[][] Tdi(UiCandle[] c, Func<string, double> i)
    {
        var rsi = Ta.Rsi(Ta.Close(c), (int)i("rsi"));
        var fast = Ta.Sma(rsi, (int)i("fast"));
        var slow = Ta.Sma(rsi, (int)i("slow"));
        // mid and the deviation share the "band" length.
        var mid = Ta.Sma(rsi, (int)i("band"));
        // Ta.Stdev by "band", scaled by 1.6185.
        var half = Ta.Stdev(rsi, (int)i("band")).Select(x => x * 1.6185).ToArray();
        // Ta.Add is called with 1 for the upper band and −1 for the lower one; fixed guides at 68
        // and 32 follow.
        return [fast, slow, mid, Ta.Add(mid, half, 1), Ta.Add(mid, half, -1), Lv(c, 68), Lv(c, 32)];
    }

    // ================= Enregistrement =================
    public static StudyDef[] Defs() =>
    [
        new("stoch", Protocol.Lang.T("Stochastique"), "Stoch", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Position de la clôture dans le plus haut et le plus bas des N dernières bougies, de 0 à 100, avec sa moyenne %D."),
            [N("length", Protocol.Lang.T("Longueur %K"), 14, 1, 500), N("smoothK", Protocol.Lang.T("Lissage %K"), 1, 1, 50),
             N("smoothD", Protocol.Lang.T("Lissage %D"), 3, 1, 50), N("upper", Protocol.Lang.T("Niveau haut"), 80, 0, 100), N("lower", Protocol.Lang.T("Niveau bas"), 20, 0, 100)],
            [new("k", "%K"), new("d", "%D", "#ff9800"), Lvl("upperLine", Protocol.Lang.T("Niveau haut")), Lvl("lowerLine", Protocol.Lang.T("Niveau bas"))], Stochastic),
        new("stochrsi", Protocol.Lang.T("Stochastique RSI"), "Stoch RSI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Le stochastique appliqué au RSI : plus réactif, de 0 à 100."),
            [N("rsiLength", Protocol.Lang.T("Longueur du RSI"), 14, 1, 500), N("length", Protocol.Lang.T("Longueur du stochastique"), 14, 1, 500),
             N("smoothK", Protocol.Lang.T("Lissage %K"), 3, 1, 50), N("smoothD", Protocol.Lang.T("Lissage %D"), 3, 1, 50),
             N("upper", Protocol.Lang.T("Niveau haut"), 80, 0, 100), N("lower", Protocol.Lang.T("Niveau bas"), 20, 0, 100)],
            [new("k", "%K"), new("d", "%D", "#ff9800"), Lvl("upperLine", Protocol.Lang.T("Niveau haut")), Lvl("lowerLine", Protocol.Lang.T("Niveau bas"))], StochRsi),
        new("cci", "Commodity Channel Index", "CCI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Écart du prix typique à sa moyenne, rapporté à son écart moyen : au-delà de ±100, le prix sort de sa zone habituelle."),
            [N("length", Protocol.Lang.T("Longueur"), 20, 1, 500), N("smooth", Protocol.Lang.T("Moyenne (bougies)"), 14, 1, 500), N("upper", Protocol.Lang.T("Niveaux ±"), 100, 10, 400)],
            [new("line", "CCI", "#26c6da"), new("ma", Protocol.Lang.T("Moyenne"), "#f0b429", 1, PlotKind.Line, "solid", true, true), Lvl("upperLine", Protocol.Lang.T("Niveau haut")), Lvl("lowerLine", Protocol.Lang.T("Niveau bas"))], Cci),
        new("williams", "Williams %R", "%R", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Position de la clôture sous le plus haut des N dernières bougies, de 0 à −100 : au-dessus de −20, haut de fourchette ; sous −80, bas."),
            [N("length", Protocol.Lang.T("Longueur"), 14, 1, 500)],
            [new("line", "%R", "#ab47bc"), Lvl("upperLine", "−20"), Lvl("lowerLine", "−80")], WilliamsR),
        new("mom", Protocol.Lang.T("Momentum"), "Mom", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Clôture moins la clôture d'il y a N bougies."),
            [N("length", Protocol.Lang.T("Longueur"), 10, 1, 500)],
            [new("line", Protocol.Lang.T("Momentum")), Lvl("zero", Protocol.Lang.T("Zéro"))], Momentum),
        new("roc", "Rate of Change", "ROC", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Variation en % de la clôture sur N bougies."),
            [N("length", Protocol.Lang.T("Longueur"), 9, 1, 500)],
            [new("line", "ROC"), Lvl("zero", Protocol.Lang.T("Zéro"))], RateOfChange),
        new("cmo", "Chande Momentum Oscillator", "CMO", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Hausses moins baisses sur leur somme, de −100 à +100."),
            [N("length", Protocol.Lang.T("Longueur"), 9, 1, 500)],
            [new("line", "CMO", "#26a69a"), Lvl("upperLine", "+50"), Lvl("lowerLine", "−50")], Cmo),
        new("ao", "Awesome Oscillator", "AO", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Moyenne courte moins moyenne longue du milieu des bougies (5 et 34)."),
            [N("fast", Protocol.Lang.T("Courte"), 5, 1, 500), N("slow", Protocol.Lang.T("Longue"), 34, 1, 500)],
            [new("value", "AO", "#26a69a", 1, PlotKind.Histogram), new("down", Protocol.Lang.T("AO négatif"), "#ef5350", 1, PlotKind.Swatch)],
            (c, i) => { var o = Awesome(c, i); return [o[0], Ta.Nan(c.Length)]; }),
        new("trix", "TRIX", "TRIX", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Variation d'une triple moyenne exponentielle du logarithme du prix : la tendance, débarrassée du bruit."),
            [N("length", Protocol.Lang.T("Longueur"), 18, 1, 500), N("signal", Protocol.Lang.T("Signal"), 9, 1, 500)],
            [new("line", "TRIX", "#ef5350"), new("signal", Protocol.Lang.T("Signal")), Lvl("zero", Protocol.Lang.T("Zéro"))], Trix),
        new("tsi", "True Strength Index", "TSI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Momentum doublement lissé rapporté à sa valeur absolue, de −100 à +100, avec son signal."),
            [N("long", Protocol.Lang.T("Longueur longue"), 25, 1, 500), N("short", Protocol.Lang.T("Longueur courte"), 13, 1, 500), N("signal", Protocol.Lang.T("Signal"), 13, 1, 500)],
            [new("line", "TSI"), new("signal", Protocol.Lang.T("Signal"), "#ef5350"), Lvl("zero", Protocol.Lang.T("Zéro"))], Tsi),
        new("ultimate", "Ultimate Oscillator", "UO", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Pression acheteuse rapportée à l'amplitude sur trois durées (7, 14, 28), pondérées 4-2-1."),
            [N("fast", Protocol.Lang.T("Courte"), 7, 1, 500), N("middle", Protocol.Lang.T("Moyenne##durée"), 14, 1, 500), N("slow", Protocol.Lang.T("Longue"), 28, 1, 500)],
            [new("line", "UO", "#f44336"), Lvl("upperLine", "70"), Lvl("lowerLine", "30")], Ultimate),
        new("fisher", "Fisher Transform", "Fisher", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Le prix ramené à une distribution normale : des retournements plus nets."),
            [N("length", Protocol.Lang.T("Longueur"), 9, 1, 500)],
            [new("line", "Fisher", "#2962ff"), new("trigger", Protocol.Lang.T("Déclencheur"), "#ff6d00"), Lvl("zero", Protocol.Lang.T("Zéro"))], Fisher),
        new("bop", "Balance of Power", "BOP", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("(Clôture − ouverture) / (haut − bas), en moyenne : qui des acheteurs ou des vendeurs domine les bougies."),
            [N("length", Protocol.Lang.T("Moyenne"), 14, 1, 500)],
            [new("line", "BOP", "#ef5350"), Lvl("zero", Protocol.Lang.T("Zéro"))], BalanceOfPower),
        new("elderray", "Bull Bear Power (Elder Ray)", "Elder Ray", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Plus haut moins EMA (force des acheteurs) et plus bas moins EMA (force des vendeurs)."),
            [N("length", Protocol.Lang.T("Longueur de l'EMA"), 13, 1, 500)],
            [new("bull", Protocol.Lang.T("Force acheteuse"), "#26a69a", 1, PlotKind.Histogram), new("bear", Protocol.Lang.T("Force vendeuse"), "#ef5350", 1, PlotKind.Histogram)], ElderRay),
        new("dpo", "Detrended Price Oscillator", "DPO", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Clôture moins une moyenne décalée dans le passé : les cycles, sans la tendance."),
            [N("length", Protocol.Lang.T("Longueur"), 21, 1, 500)],
            [new("line", "DPO", "#43a047"), Lvl("zero", Protocol.Lang.T("Zéro"))], Dpo),
        new("coppock", "Coppock Curve", "Coppock", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Moyenne pondérée de la somme de deux variations : un oscillateur de long terme."),
            [N("length", Protocol.Lang.T("Moyenne pondérée"), 10, 1, 500), N("long", Protocol.Lang.T("Variation longue"), 14, 1, 500), N("short", Protocol.Lang.T("Variation courte"), 11, 1, 500)],
            [new("line", "Coppock", "#2196f3"), Lvl("zero", Protocol.Lang.T("Zéro"))], Coppock),
        new("kst", "Know Sure Thing", "KST", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Somme pondérée de quatre variations lissées (10, 15, 20, 30), avec son signal."),
            [N("signal", Protocol.Lang.T("Signal"), 9, 1, 500)],
            [new("line", "KST", "#009688"), new("signal", Protocol.Lang.T("Signal"), "#f44336"), Lvl("zero", Protocol.Lang.T("Zéro"))], Kst),
        new("ppo", "Price Oscillator (PPO)", "PPO", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Le MACD en pourcentage : écart des deux EMA rapporté à la longue, son signal et son histogramme."),
            [N("fast", Protocol.Lang.T("EMA courte"), 12, 1, 500), N("slow", Protocol.Lang.T("EMA longue"), 26, 1, 500), N("signal", Protocol.Lang.T("Signal"), 9, 1, 500)],
            [new("value", Protocol.Lang.T("Histogramme"), "#26a69a", 1, PlotKind.Histogram), new("line", "PPO", "#2962ff"), new("signal", Protocol.Lang.T("Signal"), "#ff6d00"), new("down", Protocol.Lang.T("Histogramme négatif"), "#ef5350", 1, PlotKind.Swatch)],
            (c, i) => { var o = Ppo(c, i); return [o[0], o[1], o[2], Ta.Nan(c.Length)]; }),
        new("pmo", "Price Momentum Oscillator", "PMO", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Variation d'une bougie à l'autre doublement lissée (35 puis 20), avec son signal."),
            [N("first", Protocol.Lang.T("Premier lissage"), 35, 1, 500), N("second", Protocol.Lang.T("Second lissage"), 20, 1, 500), N("signal", Protocol.Lang.T("Signal"), 10, 1, 500)],
            [new("line", "PMO", "#2196f3"), new("signal", Protocol.Lang.T("Signal"), "#ff9800"), Lvl("zero", Protocol.Lang.T("Zéro"))], Pmo),
        new("rvgi", "Relative Vigor Index", "RVGI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Clôture moins ouverture rapportée à l'amplitude : une hausse vigoureuse ferme près de son plus haut."),
            [N("length", Protocol.Lang.T("Longueur"), 10, 1, 500)],
            [new("line", "RVGI", "#008000"), new("signal", Protocol.Lang.T("Signal"), "#ff0000"), Lvl("zero", Protocol.Lang.T("Zéro"))], Rvgi),
        new("smi", "Stochastic Momentum Index", "SMI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Distance de la clôture au milieu de la fourchette de N bougies, doublement lissée, de −100 à +100."),
            [N("length", Protocol.Lang.T("Longueur"), 10, 1, 500), N("smooth", Protocol.Lang.T("Lissage"), 3, 1, 50), N("signal", Protocol.Lang.T("Signal"), 10, 1, 500)],
            [new("line", "SMI", "#2962ff"), new("signal", Protocol.Lang.T("Signal"), "#ff6d00"), Lvl("upperLine", "+40"), Lvl("lowerLine", "−40")], Smi),
        new("smiErgodic", "SMI Ergodic", "SMI Ergodic", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("L'indicateur ergodique de Blau (un TSI court), son signal et l'oscillateur qui les sépare."),
            [N("long", Protocol.Lang.T("Longueur longue"), 20, 1, 500), N("short", Protocol.Lang.T("Longueur courte"), 5, 1, 500), N("signal", Protocol.Lang.T("Signal"), 5, 1, 500)],
            [new("value", Protocol.Lang.T("Oscillateur"), "#26a69a", 1, PlotKind.Histogram), new("line", "SMI", "#2962ff"), new("signal", Protocol.Lang.T("Signal"), "#ff6d00"), new("down", Protocol.Lang.T("Oscillateur négatif"), "#ef5350", 1, PlotKind.Swatch)],
            (c, i) => { var o = SmiErgodic(c, i); return [o[0], o[1], o[2], Ta.Nan(c.Length)]; }),
        new("connors", "Connors RSI", "CRSI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Moyenne d'un RSI court, du RSI de la série de hausses ou de baisses, et du rang de la dernière variation."),
            [N("rsi", "RSI", 3, 1, 500), N("streak", Protocol.Lang.T("RSI de la série"), 2, 1, 500), N("rank", Protocol.Lang.T("Rang sur (bougies)"), 100, 1, 500)],
            [new("line", "CRSI", "#2962ff"), Lvl("upperLine", "90"), Lvl("lowerLine", "10")], ConnorsRsi),
        new("stc", "Schaff Trend Cycle", "STC", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Le MACD passé deux fois dans un stochastique lissé : un cycle de tendance de 0 à 100."),
            [N("fast", Protocol.Lang.T("EMA courte"), 23, 1, 500), N("slow", Protocol.Lang.T("EMA longue"), 50, 1, 500), N("cycle", Protocol.Lang.T("Cycle"), 10, 1, 500)],
            [new("line", "STC", "#f44336"), Lvl("upperLine", "75"), Lvl("lowerLine", "25")], Stc),
        new("wavetrend", "WaveTrend", "WaveTrend", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Écart du prix typique à sa moyenne, normalisé et lissé (LazyBear), avec sa moyenne et leur écart."),
            [N("channel", Protocol.Lang.T("Canal"), 10, 1, 500), N("average", Protocol.Lang.T("Moyenne"), 21, 1, 500), N("overbought", Protocol.Lang.T("Niveaux ±"), 60, 10, 200)],
            [new("wt1", "WT1", "#26a69a"), new("wt2", "WT2", "#ef5350", 1, PlotKind.Line, "dotted"), new("value", Protocol.Lang.T("Écart"), "#4aa3ff", 1, PlotKind.Histogram), Lvl("upperLine", Protocol.Lang.T("Haut##bande")), Lvl("lowerLine", Protocol.Lang.T("Bas##bande"))], WaveTrend),
        new("qqe", "QQE", "QQE", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("RSI lissé et sa ligne suiveuse, placée à un multiple de sa volatilité : croisements de tendance plus fiables."),
            [N("rsi", "RSI", 14, 1, 500), N("smooth", Protocol.Lang.T("Lissage"), 5, 1, 50), new("factor", Protocol.Lang.T("Facteur"), 1, 10, 4.236, 0.1)],
            [new("rsi", Protocol.Lang.T("RSI lissé"), "#4aa3ff"), new("line", Protocol.Lang.T("Ligne suiveuse"), "#ff9800"), Lvl("mid", "50")], Qqe),
        new("rci", "Rank Correlation Index", "RCI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Corrélation de rang (Spearman) entre les prix et le temps, de −100 à +100."),
            [N("length", Protocol.Lang.T("Longueur"), 9, 2, 500)],
            [new("line", "RCI", "#2962ff"), Lvl("upperLine", "+80"), Lvl("lowerLine", "−80")], Rci),
        new("woodies", "Woodies CCI", "Woodies", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("Un CCI et un CCI turbo, plus court."),
            [N("length", "CCI", 14, 1, 500), N("turbo", Protocol.Lang.T("CCI turbo"), 6, 1, 500)],
            [new("line", "CCI", "#ab47bc"), new("turbo", "Turbo", "#f0b429"), Lvl("upperLine", "+100"), Lvl("lowerLine", "−100")], WoodiesCci),
        new("tdi", "Traders Dynamic Index", "TDI", Cat, StudyPlacement.Pane, false,
            Protocol.Lang.T("RSI, ses moyennes rapide et lente, et ses bandes de volatilité."),
            [N("rsi", "RSI", 13, 1, 500), N("band", Protocol.Lang.T("Bandes"), 34, 1, 500), N("fast", Protocol.Lang.T("Rapide"), 2, 1, 500), N("slow", Protocol.Lang.T("Lente"), 7, 1, 500)],
            [new("fast", Protocol.Lang.T("Rapide"), "#26a69a"), new("slow", Protocol.Lang.T("Lente"), "#ef5350"), new("mid", Protocol.Lang.T("Milieu"), "#f0b429"),
             new("upper", Protocol.Lang.T("Bande haute"), "#4aa3ff", 1, PlotKind.Line, "dashed"), new("lower", Protocol.Lang.T("Bande basse"), "#4aa3ff", 1, PlotKind.Line, "dashed"),
             Lvl("upperLine", "68"), Lvl("lowerLine", "32")], Tdi),
    ];
}
