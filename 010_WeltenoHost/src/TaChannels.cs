/*
 * Computes price channels, moving-average crossovers, oscillators and session levels from candle
 * arrays, and registers them as studies. Each calculation reads its settings by key through the
 * `i` lookup and returns one array per plot, in the order `Defs` declares the plots. `Defs` ties a
 * study key to its inputs, plot styles, category constant and calculation delegate, so an input
 * key or plot order changed on one side must change on the other. `Pivots` and `OpenLine` carry
 * session state from candle to candle, so they need candles in time order.
 */
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Canaux, médianes, croisements, scores et niveaux de séance.
/// </summary>
public static class TaChannels
{
    /// <summary>
    /// Category names that `Defs` passes as the group of each study.
    /// </summary>
    private const string Volat = "Volatilité";
    private const string Trend = "Tendance";
    private const string Osc = "Oscillateurs";
    private const string Session = "Séance";

    /// <summary>
    /// Integer input: step 1, with a default range of 1 to 500 unless a study narrows or widens it.
    /// </summary>
    private static InputDef N(string key, string label, double def, double min = 1, double max = 500) =>
        new(key, label, min, max, def, 1, null, true, false);
    /// <summary>
    /// Fractional input, where the caller gives the range and step explicitly.
    /// </summary>
    private static InputDef F(string key, string label, double def, double min, double max, double step) =>
        new(key, label, min, max, def, step, null, true, false);
    /// <summary>
    /// Horizontal guide plot in one fixed grey dotted style, used by the oscillators for their
    /// reference levels.
    /// </summary>
    private static PlotDef Lvl(string key, string label) =>
        new(key, label, "#5c6575", 1, PlotKind.Level, "dotted", true, false);
    /// <summary>
    /// Input keyed "type" with a range of 0 to 4 and choices from `Ta.MaTypes`; the calculations
    /// cast `i("type")` to int and pass it to `Ta.Ma`. Envelope gives 1 as its default, the others
    /// 0.
    /// </summary>
    private static InputDef MaType(double def = 0) =>
        new("type", Lang.T("Type de moyenne"), 0, 4, def, 1, Ta.MaTypes, false, false);

    /// <summary>
    /// The middle line is a moving average of closes, and the bands sit one scaled ATR above and
    /// below it. The array order (mid, upper, lower) matches the three plots declared for
    /// "keltner".
    /// </summary>
    public static double[][] Keltner(UiCandle[] c, Func<string, double> i)
    {
        var mid = Ta.Ma(Ta.Close(c), (int)i("length"), (int)i("type"));
        // Scales each ATR value by mult, e.g. ATR 3.0 with mult 2 puts each band 6.0 from the
        // middle.
        var atr = Ta.Atr(c, (int)i("atr")).Select(x => x * i("mult")).ToArray();
        return [mid, Ta.Add(mid, atr, 1), Ta.Add(mid, atr, -1)];
    }

    /// <summary>
    /// Upper and lower are the rolling highest high and lowest low over n candles. The middle is
    /// their mean at the same index, e.g. 110 and 100 give 105.
    /// </summary>
    public static double[][] Donchian(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var hi = Ta.Highest(Ta.High(c), n);
        var lo = Ta.Lowest(Ta.Low(c), n);
        return [hi, hi.Select((h, k) => (h + lo[k]) / 2).ToArray(), lo];
    }

    /// <summary>
    /// The bands are a fixed percentage of the average itself, not of price volatility.
    /// </summary>
    public static double[][] Envelope(UiCandle[] c, Func<string, double> i)
    {
        var mid = Ta.Ma(Ta.Close(c), (int)i("length"), (int)i("type"));
        // The input is in percent, so 0.5 becomes 0.005; a middle of 4000 then gives bands at 4020
        // and 3980.
        double p = i("percent") / 100;
        return [mid.Select(m => m * (1 + p)).ToArray(), mid, mid.Select(m => m * (1 - p)).ToArray()];
    }

    /// <summary>
    /// The bands are the rolling regression line ± mult times the RMS of that window's residuals,
    /// recomputed at every candle. n is clamped to at least 2 because for n = 1 the slope
    /// denominator n·Σj² − (Σj)² is zero.
    /// </summary>
    public static double[][] Regression(UiCandle[] c, Func<string, double> i)
    {
        int n = Math.Max(2, (int)i("length"));
        var close = Ta.Close(c);
        var line = Ta.LinReg(close, n);
        var dev = Ta.Nan(c.Length);
        // Starts at n − 1 so the window k−n+1..k lies inside the array; earlier entries keep the
        // value `Ta.Nan` gave them.
        for (int k = n - 1; k < c.Length; k++)
        {
            // Leaves dev untouched where the regression line has no finite value.
            if (!double.IsFinite(line[k])) continue;
            double s = 0, slope = LinRegSlope(close, k, n);
            for (int j = 0; j < n; j++)
            {
                // Rebuilds the fitted value at window offset j backward from `line[k]` at the
                // window end. With n = 3, slope 2 and `line[k]` = 10, the fitted values are 6, 8
                // and 10.
                double res = close[k - n + 1 + j] - (line[k] - slope * (n - 1 - j));
                s += res * res;
            }
            // Divides by n rather than n − 1, then scales by mult.
            dev[k] = Math.Sqrt(s / n) * i("mult");
        }
        return [Ta.Add(line, dev, 1), line, Ta.Add(line, dev, -1)];
    }

    /// <summary>
    /// Least-squares slope of the n values ending at index end inclusive, with x taken as 0..n−1.
    /// For values 1, 3, 5: sx = 3, sy = 9, sxy = 13, sxx = 5, so (39 − 27) / (15 − 9) = 2.
    /// </summary>
    private static double LinRegSlope(double[] v, int end, int n)
    {
        double sx = 0, sy = 0, sxy = 0, sxx = 0;
        for (int j = 0; j < n; j++)
        {
            double y = v[end - n + 1 + j];
            sx += j; sy += y; sxy += j * y; sxx += j * j;
        }
        return (n * sxy - sx * sy) / (n * sxx - sx * sx);
    }

    /// <summary>
    /// Gaussian-kernel smoothing that weights each close by its age j. It only reaches back to k −
    /// j, so an estimate never uses later candles and does not change when new candles arrive. The
    /// bandwidth is floored at 0.1.
    /// </summary>
    public static double[][] Nadaraya(UiCandle[] c, Func<string, double> i)
    {
        double h = Math.Max(0.1, i("bandwidth"));
        int win = (int)i("window");
        var close = Ta.Close(c);
        // The weight for age j is exp(−j² / (2h²)); with h = 8, age 8 gets exp(−0.5) ≈ 0.61 and
        // age 0 gets 1.
        var weights = Enumerable.Range(0, win).Select(j => Math.Exp(-(j * j) / (2 * h * h))).ToArray();
        var est = Ta.Nan(c.Length);
        for (int k = 0; k < c.Length; k++)
        {
            double num = 0, den = 0;
            // Near the start fewer than win candles exist, and dividing by the sum of the weights
            // actually used keeps the result a true weighted mean. At k = 0 the estimate equals
            // `close[0]`.
            for (int j = 0; j < win && k - j >= 0; j++)
            {
                num += close[k - j] * weights[j];
                den += weights[j];
            }
            est[k] = num / den;
        }
        // The envelope half-width is `Ta.Sma` of the absolute gap between close and estimate over
        // win candles, times mult.
        var err = Ta.Sma(close.Select((x, k) => Math.Abs(x - est[k])).ToArray(), win);
        var dev = err.Select(x => x * i("mult")).ToArray();
        return [Ta.Add(est, dev, 1), est, Ta.Add(est, dev, -1)];
    }

    /// <summary>
    /// Median of the candle midpoints (`Ta.Hl2`) over n candles, sorted afresh at each index. For n
    /// = 3, the window [5, 2, 9] sorts to [2, 5, 9] and gives 5. For n = 4, [1, 2, 3, 4] gives (2 +
    /// 3) / 2 = 2.5.
    /// </summary>
    public static double[][] MedianChannel(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var hl2 = Ta.Hl2(c);
        var median = Ta.Nan(c.Length);
        for (int k = n - 1; k < c.Length; k++)
        {
            // The range slice is a new array, so sorting it leaves hl2 in its original order.
            var window = hl2[(k - n + 1)..(k + 1)].OrderBy(x => x).ToArray();
            median[k] = n % 2 == 1 ? window[n / 2] : (window[n / 2 - 1] + window[n / 2]) / 2;
        }
        // The ATR bands are built around the median, not around its EMA.
        var atr = Ta.Atr(c, (int)i("atr")).Select(x => x * i("mult")).ToArray();
        return [median, Ta.Ema(median, (int)i("ema")),
            Ta.Add(median, atr, 1), Ta.Add(median, atr, -1)];
    }

    /// <summary>
    /// Marks a bullish cross where fast goes from at-or-below slow to strictly above it, and the
    /// reverse for bearish. Markers sit at the candle's low or high so they plot outside the bar.
    /// </summary>
    public static double[][] MaCross(UiCandle[] c, Func<string, double> i)
    {
        var close = Ta.Close(c);
        var fast = Ta.Ma(close, (int)i("fast"), (int)i("type"));
        var slow = Ta.Ma(close, (int)i("slow"), (int)i("type"));
        var buy = Ta.Nan(c.Length);
        var sell = Ta.Nan(c.Length);
        for (int k = 1; k < c.Length; k++)
        {
            // Only the previous values are checked; a non-finite current value makes both
            // comparisons false, so no marker appears there.
            if (!double.IsFinite(fast[k - 1]) || !double.IsFinite(slow[k - 1])) continue;
            bool up = fast[k - 1] <= slow[k - 1] && fast[k] > slow[k];
            bool dn = fast[k - 1] >= slow[k - 1] && fast[k] < slow[k];
            // Bullish and bearish crosses are mutually exclusive because fast[k] cannot be both
            // above and below slow[k].
            if (up) buy[k] = c[k].Low;
            else if (dn) sell[k] = c[k].High;
        }
        return [fast, slow, buy, sell];
    }

    /// <summary>
    /// When the rolling deviation is zero, a flat window gives 0 instead of a division by zero. The
    /// other three arrays come from `Ta.Fill` with 2, −2 and 0 for the guide plots.
    /// </summary>
    public static double[][] ZScore(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var close = Ta.Close(c);
        var mean = Ta.Sma(close, n);
        var sd = Ta.Stdev(close, n);
        return [close.Select((x, k) => sd[k] == 0 ? 0 : (x - mean[k]) / sd[k]).ToArray(),
            Ta.Fill(c.Length, 2), Ta.Fill(c.Length, -2), Ta.Fill(c.Length, 0)];
    }

    /// <summary>
    /// Compares close k with the n closes before it, excluding itself, and counts ties as below.
    /// Starting at k = n keeps index k − n in range. With n = 4, previous closes 10, 12, 15, 11 and
    /// a current close of 12, three qualify, giving 75.
    /// </summary>
    public static double[][] PercentileRank(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var rank = Ta.Nan(c.Length);
        for (int k = n; k < c.Length; k++)
        {
            int below = 0;
            for (int j = k - n; j < k; j++)
                if (c[j].Close <= c[k].Close) below++;
            rank[k] = 100.0 * below / n;
        }
        return [rank, Ta.Fill(c.Length, 80), Ta.Fill(c.Length, 20)];
    }

    /// <summary>
    /// Net move over n candles divided by the summed absolute candle-to-candle changes from
    /// `Ta.Change` and `Ta.Sum`. Closes 10, 12, 11, 13 with n = 3 give 3 / 5 = 0.6. A zero path
    /// gives 0.
    /// </summary>
    public static double[][] Efficiency(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        var close = Ta.Close(c);
        var path = Ta.Sum(Ta.Change(close).Select(Math.Abs).ToArray(), n);
        var eff = Ta.Nan(c.Length);
        for (int k = n; k < c.Length; k++)
            eff[k] = path[k] == 0 ? 0 : Math.Abs(close[k] - close[k - n]) / path[k];
        return [eff];
    }

    /// <summary>
    /// Levels come from the previous session's high, low and last close, are computed once when the
    /// session date changes, and are held until the next change. The first session gets no levels.
    /// A session dated Saturday or Sunday, or one with high equal to low, leaves the earlier levels
    /// in place.
    /// </summary>
    public static double[][] Pivots(UiCandle[] c, Func<string, double> i)
    {
        // The seven lines, in the order p, r1, r2, r3, s1, s2, s3, match the plots declared for
        // "pivots".
        var lines = new double[7][];
        for (int k = 0; k < 7; k++) lines[k] = Ta.Nan(c.Length);

        DateOnly? day = null;
        double sessHigh = double.NaN, sessLow = double.NaN, sessClose = double.NaN;
        double[]? lv = null;
        // A method value of 1 selects Camarilla; any other value selects the classic method.
        bool camarilla = i("method") == 1;

        for (int k = 0; k < c.Length; k++)
        {
            var d = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(c[k].Time));
            if (day != d)
            {
                if (day is DateOnly prev && double.IsFinite(sessHigh) && sessHigh > sessLow
                    && prev.DayOfWeek is not (DayOfWeek.Saturday or DayOfWeek.Sunday))
                {
                    // Classic example with H = 110, L = 100, C = 106: p ≈ 105.33, R1 ≈ 110.67, R2
                    // ≈ 115.33, R3 ≈ 120.67, S1 ≈ 100.67, S2 ≈ 95.33, S3 ≈ 90.67. Camarilla keeps
                    // p and sets C ± 0.92, ± 1.83 and ± 2.75.
                    double p = (sessHigh + sessLow + sessClose) / 3;
                    double r = sessHigh - sessLow;
                    lv = camarilla
                        ? [p, sessClose + r * 1.1 / 12, sessClose + r * 1.1 / 6, sessClose + r * 1.1 / 4,
                            sessClose - r * 1.1 / 12, sessClose - r * 1.1 / 6, sessClose - r * 1.1 / 4]
                        : [p,
                            2 * p - sessLow, p + r, sessHigh + 2 * (p - sessLow),
                            2 * p - sessHigh, p - r, sessLow - 2 * (sessHigh - p)];
                }
                // Resets the extremes to the new session's first candle; folding that candle again
                // just below leaves them unchanged.
                day = d;
                sessHigh = c[k].High;
                sessLow = c[k].Low;
            }
            sessHigh = Math.Max(sessHigh, c[k].High);
            sessLow = Math.Min(sessLow, c[k].Low);
            sessClose = c[k].Close;
            // Writes the current levels from the first candle of a new session onward, because lv
            // is updated before this point.
            if (lv is not null)
                for (int j = 0; j < 7; j++) lines[j][k] = lv[j];
        }
        return lines;
    }

    /// <summary>Ouverture de la séance courante — Globex (d’un 17:00 Chicago au suivant) ou cash (d’un 9:30 New York au suivant).</summary>
    public static double[][] OpenLine(UiCandle[] c, Func<string, double> i)
    {
        // op stays NaN until the first anchor. In Globex mode the anchor moves whenever
        // `SessionCalendar.SessionDate` changes. In cash mode it moves at the first candle on or
        // after 9:30 New York time on a new calendar date, so candles before 9:30 keep the
        // previous day's open.
        var open = Ta.Nan(c.Length);
        bool cash = i("session") == 1;
        DateOnly? anchor = null;
        double op = double.NaN;
        for (int k = 0; k < c.Length; k++)
        {
            if (cash)
            {
                var t = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), FriendStudies.NewYork);
                var d = DateOnly.FromDateTime(t.DateTime);
                int min = t.Hour * 60 + t.Minute;
                // For example, a 9:25 candle does not anchor, a 9:35 candle does if none earlier
                // that day did, and later candles on the same date leave it unchanged.
                if (min >= 9 * 60 + 30 && anchor != d)
                {
                    anchor = d;
                    op = c[k].Open;
                }
            }
            else
            {
                var d = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(c[k].Time));
                if (anchor != d) { anchor = d; op = c[k].Open; }
            }
            open[k] = op;
        }
        return [open];
    }

    /// <summary>
    /// A swing high at k is a candle whose high no other candle within left before and right after
    /// strictly exceeds; ties are allowed, so equal highs can both mark. The last right candles are
    /// never tested, which is why a swing shows only once right later candles exist. The order
    /// (lows, highs) matches the "buy" and "sell" plots.
    /// </summary>
    public static double[][] SwingPoints(UiCandle[] c, Func<string, double> i)
    {
        int left = (int)i("left"), right = (int)i("right");
        var lows = Ta.Nan(c.Length);
        var highs = Ta.Nan(c.Length);
        for (int k = left; k < c.Length - right; k++)
        {
            bool hi = true, lo = true;
            for (int j = k - left; j <= k + right; j++)
            {
                if (j == k) continue;
                if (c[j].High > c[k].High) hi = false;
                if (c[j].Low < c[k].Low) lo = false;
            }
            if (hi) highs[k] = c[k].High;
            if (lo) lows[k] = c[k].Low;
        }
        return [lows, highs];
    }

    /// <summary>
    /// Each entry gives the key, label, short name, category, placement, a flag, description,
    /// inputs, plots and calculation. Its input keys must match the `i(...)` keys read by the
    /// calculation, and its plot count and order must match the arrays that calculation returns.
    /// </summary>
    public static StudyDef[] Defs() =>
    [
        new("keltner", Lang.T("Canal de Keltner"), "Keltner", Volat, StudyPlacement.Overlay, false,
            Lang.T("Une moyenne et deux bandes à N fois l'ATR."),
            [N("length", Lang.T("Longueur"), 20),
             MaType(),
             N("atr", "ATR", 10),
             F("mult", Lang.T("Multiplicateur"), 2, 0.1, 20, 0.1)],
            [new("mid", Lang.T("Milieu"), "#2962ff", 1, PlotKind.Line, "solid", true, false),
             new("upper", Lang.T("Bande haute"), "#2962ff", 1, PlotKind.Line, "dashed", true, false),
             new("lower", Lang.T("Bande basse"), "#2962ff", 1, PlotKind.Line, "dashed", true, false)],
            Keltner),
        new("donchian", Lang.T("Canal de Donchian"), "Donchian", Volat, StudyPlacement.Overlay, false,
            Lang.T("Le plus haut et le plus bas des N dernières bougies, et leur milieu."),
            [N("length", Lang.T("Longueur"), 20)],
            [new("upper", Lang.T("Haut##bande"), "#2962ff", 1, PlotKind.Line, "solid", true, false),
             new("mid", Lang.T("Milieu"), "#ff6d00", 1, PlotKind.Line, "solid", true, false),
             new("lower", Lang.T("Bas##bande"), "#2962ff", 1, PlotKind.Line, "solid", true, false)],
            Donchian),
        new("envelope", Lang.T("Enveloppes"), Lang.T("Enveloppes"), Volat, StudyPlacement.Overlay, false,
            Lang.T("Une moyenne et deux bandes à ± N % d'elle."),
            [N("length", Lang.T("Longueur"), 20),
             MaType(1),
             F("percent", Lang.T("Écart (%)"), 0.5, 0.01, 50, 0.05)],
            [new("upper", Lang.T("Haute##bande"), "#2962ff", 1, PlotKind.Line, "dashed", true, false),
             new("mid", Lang.T("Moyenne"), "#ff6d00", 1, PlotKind.Line, "solid", true, false),
             new("lower", Lang.T("Basse##bande"), "#2962ff", 1, PlotKind.Line, "dashed", true, false)],
            Envelope),
        new("regression", Lang.T("Canal de régression linéaire"), Lang.T("Régression"), Trend,
            StudyPlacement.Overlay, false,
            Lang.T("La droite de régression des N dernières clôtures, et ses bandes à N écarts-types des résidus (glissante, bougie par bougie)."),
            [N("length", Lang.T("Longueur"), 100, 2, 1000),
             F("mult", Lang.T("Écarts-types"), 2, 0.1, 10, 0.1)],
            [new("upper", Lang.T("Bande haute"), "#2962ff", 1, PlotKind.Line, "dashed", true, false),
             new("line", Lang.T("Régression"), "#ff6d00", 1, PlotKind.Line, "solid", true, false),
             new("lower", Lang.T("Bande basse"), "#2962ff", 1, PlotKind.Line, "dashed", true, false)],
            Regression),
        new("nadaraya", Lang.T("Enveloppe de Nadaraya-Watson"), "Nadaraya", Trend, StudyPlacement.Overlay, false,
            Lang.T("Lissage par noyau gaussien des clôtures passées (sans repeindre), et son enveloppe à N fois l'erreur moyenne."),
            [F("bandwidth", Lang.T("Largeur du noyau"), 8, 0.5, 100, 0.5),
             N("window", Lang.T("Fenêtre (bougies)"), 200, 10, 1000),
             F("mult", Lang.T("Multiplicateur"), 3, 0.1, 10, 0.1)],
            [new("upper", Lang.T("Haute##bande"), "#26a69a", 1, PlotKind.Line, "solid", true, false),
             new("estimate", Lang.T("Estimation"), "#9aa5b5", 1, PlotKind.Line, "dotted", true, false),
             new("lower", Lang.T("Basse##bande"), "#ef5350", 1, PlotKind.Line, "solid", true, false)],
            Nadaraya),
        new("median", Lang.T("Médiane"), Lang.T("Médiane"), Trend, StudyPlacement.Overlay, false,
            Lang.T("Médiane du milieu des bougies, son EMA et des bandes ATR."),
            [N("length", Lang.T("Longueur"), 3), N("ema", Lang.T("EMA de la médiane"), 3),
             N("atr", "ATR", 14), F("mult", Lang.T("Multiplicateur ATR"), 2, 0.1, 10, 0.1)],
            [new("median", Lang.T("Médiane"), "#ff9800", 1, PlotKind.Line, "solid", true, false),
             new("ema", "EMA", "#2962ff", 1, PlotKind.Line, "solid", true, false),
             new("upper", Lang.T("Bande haute"), "#5c6575", 1, PlotKind.Line, "dashed", true, false),
             new("lower", Lang.T("Bande basse"), "#5c6575", 1, PlotKind.Line, "dashed", true, false)],
            MedianChannel),
        new("maCross", Lang.T("Croisement de moyennes"), "MA Cross", Trend, StudyPlacement.Overlay, false,
            Lang.T("Deux moyennes et un repère à chaque croisement."),
            [N("fast", Lang.T("Rapide"), 9), N("slow", Lang.T("Lente"), 21), MaType()],
            [new("fast", Lang.T("Rapide"), "#26a69a", 1, PlotKind.Line, "solid", true, false),
             new("slow", Lang.T("Lente"), "#ef5350", 1, PlotKind.Line, "solid", true, false),
             new("buy", Lang.T("Croisement haussier"), "#26a69a", 1, PlotKind.BuyMarker, "solid", true, false),
             new("sell", Lang.T("Croisement baissier"), "#ef5350", 1, PlotKind.SellMarker, "solid", true, false)],
            MaCross),
        new("zscore", "Z-Score", "Z-Score", Osc, StudyPlacement.Pane, false,
            Lang.T("Écart de la clôture à sa moyenne, en écarts-types."),
            [N("length", Lang.T("Longueur"), 20, 2)],
            [new("line", "Z-Score", "#2962ff", 1, PlotKind.Line, "solid", true, false),
             Lvl("upperLine", "+2"), Lvl("lowerLine", "−2"), Lvl("zero", Lang.T("Zéro"))],
            ZScore),
        new("percentile", Lang.T("Rang centile"), Lang.T("Centile"), Osc, StudyPlacement.Pane, false,
            Lang.T("Part des N dernières clôtures sous la clôture actuelle, de 0 à 100 %."),
            [N("length", Lang.T("Longueur"), 100, 2, 2000)],
            [new("line", Lang.T("Centile"), "#2962ff", 1, PlotKind.Line, "solid", true, false),
             Lvl("upperLine", "80"), Lvl("lowerLine", "20")],
            PercentileRank),
        new("efficiency", Lang.T("Ratio d'efficience"), Lang.T("Efficience"), Osc, StudyPlacement.Pane, false,
            Lang.T("Chemin net sur N bougies rapporté au chemin parcouru, de 0 (bruit) à 1 (ligne droite)."),
            [N("length", Lang.T("Longueur"), 10)],
            [new("line", Lang.T("Efficience"), "#2962ff", 1, PlotKind.Line, "solid", true, false)],
            Efficiency),
        new("pivots", Lang.T("Points pivots"), Lang.T("Pivots"), Session, StudyPlacement.Overlay, false,
            Lang.T("Pivot, résistances et supports de la séance tirés du plus haut, du plus bas et de la clôture de la séance précédente : méthode classique ou Camarilla."),
            [new("method", Lang.T("Méthode"), 0, 1, 0, 1, [Lang.T("Classique"), "Camarilla"], false, false)],
            [new("p", Lang.T("Pivot"), "#f0b429", 2, PlotKind.Line, "solid", false, false),
             new("r1", "R1", "#ef5350", 1, PlotKind.Line, "dashed", false, false),
             new("r2", "R2", "#ef5350", 1, PlotKind.Line, "dashed", false, false),
             new("r3", "R3", "#ef5350", 1, PlotKind.Line, "dotted", false, false),
             new("s1", "S1", "#26a69a", 1, PlotKind.Line, "dashed", false, false),
             new("s2", "S2", "#26a69a", 1, PlotKind.Line, "dashed", false, false),
             new("s3", "S3", "#26a69a", 1, PlotKind.Line, "dotted", false, false)],
            Pivots),
        new("openLine", Lang.T("Ligne d'ouverture"), "Open", Session, StudyPlacement.Overlay, false,
            Lang.T("L'ouverture de la séance Globex (17:00 Chicago) ou de la séance cash (09:30 New York), tenue jusqu'à la suivante."),
            [new("session", Lang.T("Séance"), 0, 1, 0, 1, ["Globex", Lang.T("Cash US")], false, false)],
            [new("line", Lang.T("Ouverture"), "#c0c0c0", 1, PlotKind.Line, "dashed", false, false)],
            OpenLine),
        new("swings", Lang.T("Points hauts et bas"), "Swings", Trend, StudyPlacement.Overlay, false,
            Lang.T("Les sommets et les creux qui dominent N bougies à gauche et N à droite, confirmés N bougies plus tard."),
            [N("left", Lang.T("Bougies à gauche"), 5, 1, 100), N("right", Lang.T("Bougies à droite"), 5, 1, 100)],
            [new("buy", Lang.T("Point bas"), "#26a69a", 1, PlotKind.BuyMarker, "solid", true, false),
             new("sell", Lang.T("Point haut"), "#ef5350", 1, PlotKind.SellMarker, "solid", true, false)],
            SwingPoints)
    ];
}
