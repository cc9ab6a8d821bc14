// Indicateurs de Volume et de Volatilité : les fonctions de calcul, puis leur catalogue
// (clé, noms, groupe, réglages et tracés de chaque indicateur).

using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

public static class TaVolume
{
    /// <summary>
    /// Group labels for the catalogue: the first fourteen entries use Vol and the last eight use
    /// Volat.
    /// </summary>
    const string Vol = "Volume", Volat = "Volatilité";

    /// <summary>
    /// Reorders the arguments for InputDef, which takes min and max before the default. For
    /// example, N("length", label, 14, 2) gives a range of 2 to 500 with default 14. No step is
    /// passed, so InputDef's own default step applies.
    /// </summary>
    static InputDef N(string key, string label, double def, double min = 1, double max = 500)
        => new(key, label, min, max, def);

    /// <summary>
    /// Like N, but every bound and an explicit step must be given. The catalogue uses it for
    /// fractional multipliers, such as 0.5 to 5 in steps of 0.1.
    /// </summary>
    static InputDef F(string key, string label, double def, double min, double max, double step)
        => new(key, label, min, max, def, step);

    /// <summary>
    /// A horizontal reference plot: always grey, width 1, dotted and of Level kind. Its values come
    /// from the series the compute function returns in the same position, such as a Ta.Fill
    /// constant.
    /// </summary>
    static PlotDef Lvl(string key, string label)
        => new(key, label, "#5c6575", 1, PlotKind.Level, "dotted", true);

    /// <summary>Somme cumulée d'un incrément par bougie : l'indice n'a pas de niveau de départ
    /// commun, on part de 0 et ce sont les variations qui comptent.</summary>
    static double[] Cumulative(UiCandle[] c, Func<int, double> step)
    {
        // One slot per candle, so an empty input gives an empty result without calling step.
        var o = new double[c.Length];
        double sum = 0;
        // Bar 0 always adds 0 and step is never called with k = 0, so step functions may read c[k
        // - 1]. For example, increments 5 and -3 on bars 1 and 2 give [0, 5, 2].
        for (int i = 0; i < c.Length; i++) { sum += i == 0 ? 0 : step(i); o[i] = sum; }
        return o;
    }

    /// <summary>La ligne d'accumulation/distribution, partagée par Accumulation/Distribution et
    /// par Chaikin Oscillator.</summary>
    static double[] AdLine(UiCandle[] c) => Cumulative(c, k =>
        c[k].High == c[k].Low ? 0 : (c[k].Close - c[k].Low - (c[k].High - c[k].Close)) / (c[k].High - c[k].Low) * c[k].Volume);

    // ------------------------------------------------------------ volume directionnel cumulé

    public static double[][] Obv(UiCandle[] c, Func<string, double> i)
    {
        // Volume signé : positif quand la clôture monte, négatif quand elle baisse.
        var obv = Cumulative(c, k => Math.Sign(c[k].Close - c[k - 1].Close) * (double)c[k].Volume);
        // Series are returned in the order of the catalogue's plots: raw OBV, then its moving
        // average over "smooth" bars. The input value is truncated to an int.
        return [obv, Ta.Ma(obv, (int)i("smooth"))];
    }

    /// <summary>
    /// A/D has no settings in the catalogue, so i is never read.
    /// </summary>
    public static double[][] AccDist(UiCandle[] c, Func<string, double> i)
        => [AdLine(c)];

    public static double[][] Cmf(UiCandle[] c, Func<string, double> i)
    {
        // The window length is truncated to an int and shared by both running sums below.
        int n = (int)i("length");
        // The close location value, ((C−L)−(H−C))/(H−L), lies between −1 and +1 and is multiplied
        // by volume. A bar with High == Low gives 0 instead of dividing by zero. For example,
        // H=10, L=8, C=9.5 and V=100 give (1.5−0.5)/2×100 = 50. Unlike AdLine, bar 0 is included
        // here.
        var flow = c.Select(x => x.High == x.Low ? 0 : (x.Close - x.Low - (x.High - x.Close)) / (x.High - x.Low) * x.Volume).ToArray();
        var sv = Ta.Sum(Ta.Volume(c), n);
        // Divides the n-bar sum of flow by the n-bar sum of volume, and gives 0 when the window's
        // volume is zero. The second series, a constant 0, feeds the "zero" level plot.
        return [Ta.Sum(flow, n).Select((m, k) => sv[k] == 0 ? 0 : m / sv[k]).ToArray(), Ta.Fill(c.Length, 0)];
    }

    public static double[][] ChaikinOsc(UiCandle[] c, Func<string, double> i)
    {
        // The A/D line is computed once and used by both EMAs.
        var line = AdLine(c);
        // Fast EMA minus slow EMA of the same line. The constant 0 series backs the zero level.
        return [Ta.Sub(Ta.Ema(line, (int)i("fast")), Ta.Ema(line, (int)i("slow"))), Ta.Fill(c.Length, 0)];
    }

    // ------------------------------------------------------------ volume et prix combinés

    public static double[][] EaseOfMovement(UiCandle[] c, Func<string, double> i)
    {
        // Bar 0 has no previous midpoint, so it stays NaN.
        var raw = Ta.Nan(c.Length);
        for (int k = 1; k < c.Length; k++)
        {
            // How far the bar midpoint (H+L)/2 moved from the previous bar's midpoint.
            double move = (c[k].High + c[k].Low) / 2 - (c[k - 1].High + c[k - 1].Low) / 2;
            // Un jour de volume nul fausserait tout le lissage de la moyenne suivante.
            raw[k] = c[k].Volume == 0 ? 0 : i("divisor") * move * (c[k].High - c[k].Low) / c[k].Volume;
        }
        // For example, a midpoint move of 1, a range of 2, volume 20000 and divisor 10000 give a
        // raw value of 10000×1×2/20000 = 1 before the SMA over "length" bars.
        return [Ta.Sma(raw, (int)i("length")), Ta.Fill(c.Length, 0)];
    }

    public static double[][] ForceIndex(UiCandle[] c, Func<string, double> i)
    {
        // As in EaseOfMovement, raw[0] stays NaN because bar 0 has no previous close.
        var raw = Ta.Nan(c.Length);
        // No zero-volume guard is needed here because nothing is divided.
        for (int k = 1; k < c.Length; k++) raw[k] = (c[k].Close - c[k - 1].Close) * c[k].Volume;
        return [Ta.Ema(raw, (int)i("length")), Ta.Fill(c.Length, 0)];
    }

    public static double[][] Klinger(UiCandle[] c, Func<string, double> i)
    {
        // The typical price (H+L+C)/3 of each bar decides the sign of its volume.
        var hlc3 = Ta.Hlc3(c);
        // Starts at zeros, so bar 0 contributes 0 rather than NaN.
        var signed = new double[c.Length];
        for (int k = 1; k < c.Length; k++)
            signed[k] = (hlc3[k] >= hlc3[k - 1] ? 1 : -1) * c[k].Volume;
        var osc = Ta.Sub(Ta.Ema(signed, (int)i("fast")), Ta.Ema(signed, (int)i("slow")));
        // Three series in plot order: the oscillator, its EMA over "signal" bars, and the zero
        // level.
        return [osc, Ta.Ema(osc, (int)i("signal")), Ta.Fill(c.Length, 0)];
    }

    public static double[][] Mfi(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        // The typical price serves both to compare bars and to size the money flow.
        var typical = Ta.Hlc3(c);
        // Both arrays start at zero, so a bar that is not filled adds nothing to either sum.
        var pos = new double[c.Length]; var neg = new double[c.Length];
        for (int k = 1; k < c.Length; k++)
        {
            // The raw money flow is the typical price times volume, not the close times volume.
            double raw = typical[k] * c[k].Volume;
            // A bar whose typical price equals the previous one goes into neither sum.
            if (typical[k] > typical[k - 1]) pos[k] = raw;
            else if (typical[k] < typical[k - 1]) neg[k] = raw;
        }
        // Positive and negative flow are each summed over the same n bars.
        var sp = Ta.Sum(pos, n); var sn = Ta.Sum(neg, n);
        // The value is 100×pos/(pos+neg), or 50 when both sums are zero. For example, sp=300 and
        // sn=100 give 75. The 80 and 20 fills back the upperLine and lowerLine levels.
        return [sp.Select((p, k) => p + sn[k] == 0 ? 50 : 100 * p / (p + sn[k])).ToArray(),
                Ta.Fill(c.Length, 80), Ta.Fill(c.Length, 20)];
    }

    // ------------------------------------------------------------ indices de volume

    /// <summary>Indice de Fosback : il ne bouge que certains jours, selon que le volume a baissé
    /// (NVI) ou monté (PVI) par rapport à la bougie d'avant.</summary>
    static double[] VolumeIndex(UiCandle[] c, bool positive)
    {
        var o = new double[c.Length];
        // Returns before o[0] is written, so an empty input gives an empty array.
        if (c.Length == 0) return o;
        // The index starts at a base of 1000. Only its moves from there matter.
        o[0] = 1000;
        for (int k = 1; k < c.Length; k++)
        {
            // Both comparisons are strict, so a bar with unchanged volume moves neither NVI nor
            // PVI.
            bool up = positive ? c[k].Volume > c[k - 1].Volume : c[k].Volume < c[k - 1].Volume;
            // On a qualifying bar, the index is scaled by the close's relative change. Otherwise,
            // or when the previous close is 0, the previous value carries over. For example, 1000
            // with the close going from 50 to 55 becomes 1100.
            o[k] = up && c[k - 1].Close != 0 ? o[k - 1] * (1 + (c[k].Close - c[k - 1].Close) / c[k - 1].Close) : o[k - 1];
        }
        return o;
    }

    public static double[][] Nvi(UiCandle[] c, Func<string, double> i)
    {
        // false selects bars where volume fell, which is NVI.
        var line = VolumeIndex(c, false);
        // The raw index, then its EMA over "smooth" bars (default 255).
        return [line, Ta.Ema(line, (int)i("smooth"))];
    }

    public static double[][] Pvi(UiCandle[] c, Func<string, double> i)
    {
        // true selects bars where volume rose, which is PVI. The output has the same shape as Nvi.
        var line = VolumeIndex(c, true);
        return [line, Ta.Ema(line, (int)i("smooth"))];
    }

    /// <summary>
    /// Cumulates the percent change of the close times volume. A previous close of 0 adds 0. For
    /// example, a close going from 100 to 102 on volume 500 adds 0.02×500 = 10.
    /// </summary>
    public static double[][] Pvt(UiCandle[] c, Func<string, double> i) =>
        [Cumulative(c, k => c[k - 1].Close == 0 ? 0 : (c[k].Close - c[k - 1].Close) / c[k - 1].Close * c[k].Volume)];

    public static double[][] NetVolume(UiCandle[] c, Func<string, double> i)
    {
        // Unlike OBV, nothing is cumulated: each bar keeps only its own signed volume, and bar 0
        // stays 0.
        var o = new double[c.Length];
        for (int k = 1; k < c.Length; k++)
            o[k] = Math.Sign(c[k].Close - c[k - 1].Close) * (double)c[k].Volume;
        // The all-NaN second series takes the place of the "down" Swatch plot and draws nothing.
        return [o, Ta.Nan(c.Length)];
    }

    public static double[][] Pvo(UiCandle[] c, Func<string, double> i)
    {
        // Works on volume alone; prices are not read.
        var vol = Ta.Volume(c);
        var fast = Ta.Ema(vol, (int)i("fast")); var slow = Ta.Ema(vol, (int)i("slow"));
        // Where the slow EMA is zero the value is NaN rather than 0. For example, fast 120 and
        // slow 100 give 20%.
        var pvo = fast.Select((f, k) => slow[k] == 0 ? double.NaN : 100.0 * (f - slow[k]) / slow[k]).ToArray();
        // The signal line is an EMA of the PVO itself.
        var sig = Ta.Ema(pvo, (int)i("signal"));
        // Returned in the catalogue's plot order: histogram (PVO minus signal), PVO, signal, and a
        // NaN series for the Swatch.
        return [Ta.Sub(pvo, sig), pvo, sig, Ta.Nan(c.Length)];
    }

    /// <summary>
    /// Buy volume is kept positive and Sell volume is negated so that it draws below zero. The
    /// third series, all NaN, sits in the Swatch slot.
    /// </summary>
    public static double[][] UpDownVolume(UiCandle[] c, Func<string, double> i) =>
        [c.Select(x => (double)x.Buy).ToArray(), c.Select(x => -(double)x.Sell).ToArray(), Ta.Nan(c.Length)];

    // ------------------------------------------------------------ volatilité

    public static double[][] Choppiness(UiCandle[] c, Func<string, double> i)
    {
        // n must not be 1, because log10(1) = 0 would divide by zero below. The catalogue sets
        // this input's minimum to 2.
        int n = (int)i("length");
        // The sum of true ranges over the last n bars.
        var sum = Ta.Sum(Ta.TrueRange(c), n);
        // The highest high and lowest low over the same n bars set the amplitude.
        var hh = Ta.Highest(Ta.High(c), n); var ll = Ta.Lowest(Ta.Low(c), n);
        // The value is 100×log10(sumTR/(HH−LL))/log10(n). A flat or inverted range gives NaN. For
        // example, n=14, a TR sum of 28 and a range of 4 give 100×log10(7)/log10(14) ≈ 73.7.
        return [sum.Select((s, k) => hh[k] - ll[k] <= 0 ? double.NaN : 100 * Math.Log10(s / (hh[k] - ll[k])) / Math.Log10(n)).ToArray(),
                Ta.Fill(c.Length, 61.8), Ta.Fill(c.Length, 38.2)];
    }

    /// <summary>Nombre de périodes de trading dans une année de barres, d'après le pas médian
    /// des dernières barres (252 pour les unités journalières et au-delà, 252 séances de 23 heures
    /// pour les barres plus courtes). Un weekend plus long que la moyenne ne change pas le résultat.</summary>
    public static double PeriodsPerYear(UiCandle[] c)
    {
        // Holds the time gaps between consecutive bars.
        var gaps = new List<long>();
        // Only the last 200 gaps at most are examined.
        for (int k = Math.Max(1, c.Length - 200); k < c.Length; k++)
            if (c[k].Time > c[k - 1].Time) gaps.Add(c[k].Time - c[k - 1].Time);
        // With fewer than two usable bars, the daily default applies.
        if (gaps.Count == 0) return 252;
        gaps.Sort();
        // After sorting, this takes the middle gap (the upper one for an even count), so a few
        // long weekend or holiday gaps do not move it.
        long step = gaps[gaps.Count / 2];
        // The thresholds count Time in seconds. Below 20 hours, the result is 252 sessions of 23
        // hours divided by the step. For example, 3600-second bars give 252×23 = 5796, and
        // 300-second bars give 69552.
        return step < 20 * 3600 ? 252.0 * 23 * 3600 / step : 252;
    }

    public static double[][] HistoricalVolatility(UiCandle[] c, Func<string, double> i)
    {
        // Les rendements logarithmiques, leur écart-type annualisé, en %.
        var rets = Ta.Nan(c.Length);
        // rets[0] and any bar skipped below stay NaN.
        for (int k = 1; k < c.Length; k++)
            if (c[k - 1].Close > 0 && c[k].Close > 0) rets[k] = Math.Log(c[k].Close / c[k - 1].Close);
        // 0, the catalogue default, asks for automatic detection from the bar spacing.
        double periods = i("periods");
        // The standard deviation of per-bar returns is annualised by the square root of the number
        // of periods per year.
        double per = Math.Sqrt(periods > 0 ? periods : PeriodsPerYear(c));
        // For example, a per-bar stdev of 0.01 with 252 periods gives 100×0.01×√252 ≈ 15.87%.
        return [Ta.Stdev(rets, (int)i("length")).Select(x => 100 * x * per).ToArray()];
    }

    public static double[][] MassIndex(UiCandle[] c, Func<string, double> i)
    {
        // The range High−Low is used, not the true range.
        var range = c.Select(x => x.High - x.Low).ToArray();
        // Both EMA lengths are fixed at 9. Only the summation length is a setting.
        var ema1 = Ta.Ema(range, 9); var ema2 = Ta.Ema(ema1, 9);
        // Where the double EMA is zero, the ratio is NaN rather than an infinity.
        var ratio = ema1.Select((x, k) => ema2[k] == 0 ? double.NaN : x / ema2[k]).ToArray();
        // The ratio is summed over "length" bars (default 25). The 27 and 26.5 fills back the two
        // levels.
        return [Ta.Sum(ratio, (int)i("length")), Ta.Fill(c.Length, 27), Ta.Fill(c.Length, 26.5)];
    }

    public static double[][] RelativeVolatility(UiCandle[] c, Func<string, double> i)
    {
        // The window for the standard deviation of closes, separate from the smoothing length.
        int stdevLen = (int)i("stdev");
        var closes = Ta.Close(c);
        // Each bar's standard deviation is routed to the up or the down side.
        var sd = Ta.Stdev(closes, stdevLen);
        var up = new double[c.Length]; var dn = new double[c.Length];
        // Bar 0 keeps up = dn = 0.
        for (int k = 1; k < c.Length; k++)
        {
            double move = closes[k] - closes[k - 1];
            // Only a strictly rising close sends the standard deviation to the up side.
            up[k] = move > 0 ? sd[k] : 0;
            // A flat close counts as down.
            dn[k] = move <= 0 ? sd[k] : 0;
            // Before the standard deviation has a finite value, both sides are set to NaN so that
            // they are not counted as zero.
            if (!double.IsFinite(sd[k])) { up[k] = dn[k] = double.NaN; }
        }
        int len = (int)i("length");
        var eu = Ta.Ema(up, len); var ed = Ta.Ema(dn, len);
        // Like Mfi: 100×up/(up+down), and 50 when both EMAs are zero.
        return [eu.Select((x, k) => x + ed[k] == 0 ? 50 : 100 * x / (x + ed[k])).ToArray(),
                Ta.Fill(c.Length, 80), Ta.Fill(c.Length, 20)];
    }

    public static double[][] Squeeze(UiCandle[] c, Func<string, double> i)
    {
        // One length drives the SMA basis, the standard deviation, the true-range SMA, the
        // high/low window and the regression.
        int n = (int)i("length");
        var closes = Ta.Close(c);
        // The shared midline for the Bollinger and Keltner widths and for the momentum.
        var basis = Ta.Sma(closes, n);
        // The Bollinger half-width: the standard deviation times bbMult.
        var dev = Ta.Stdev(closes, n).Select(x => x * i("bbMult")).ToArray();
        // The Keltner half-width: the mean true range times kcMult.
        var range = Ta.Sma(Ta.TrueRange(c), n).Select(x => x * i("kcMult")).ToArray();
        // The highest high and lowest low over n bars give the channel midpoint used below.
        var hh = Ta.Highest(Ta.High(c), n); var ll = Ta.Lowest(Ta.Low(c), n);
        // The loop writes every bar, so starting from NaN has no effect here.
        var raw = Ta.Nan(c.Length);
        for (int k = 0; k < c.Length; k++)
            raw[k] = closes[k] - ((hh[k] + ll[k]) / 2 + basis[k]) / 2;
        // The momentum histogram is the linear regression of this raw difference over n bars.
        var mom = Ta.LinReg(raw, n);
        // Each bar fills at most one of the two dot series; the other stays NaN and draws nothing.
        var sqOn = Ta.Nan(c.Length); var sqOff = Ta.Nan(c.Length);
        for (int k = 0; k < c.Length; k++)
        {
            // Bars where either width is not finite get no dot at all.
            if (!double.IsFinite(dev[k]) || !double.IsFinite(range[k])) continue;
            // When the Bollinger width is below the Keltner width the bands sit inside the
            // channel, which marks compression ("on"). Otherwise the bar is marked released
            // ("off").
            if (dev[k] < range[k]) sqOn[k] = 0; else sqOff[k] = 0;  // sur la ligne du niveau zéro
        }
        // Returned in plot order: momentum, on, off, and a NaN series for the Swatch.
        return [mom, sqOn, sqOff, Ta.Nan(c.Length)];
    }

    public static double[][] Ulcer(UiCandle[] c, Func<string, double> i)
    {
        // The same length serves the rolling highest close and the averaging of squares.
        int n = (int)i("length");
        var closes = Ta.Close(c);
        // The highest close is used, not the highest high.
        var hh = Ta.Highest(closes, n);
        // The percent drawdown from the recent highest close, squared. A highest close of zero or
        // less gives NaN. For example, a close of 90 under a high of 100 gives (−10)² = 100.
        var sq = c.Select((x, k) => hh[k] > 0 ? Math.Pow(100.0 * (x.Close - hh[k]) / hh[k], 2) : double.NaN).ToArray();
        // The square root of the mean squared drawdown over the same n bars.
        return [Ta.Sma(sq, n).Select(Math.Sqrt).ToArray()];
    }

    public static double[][] VixFix(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        // The highest close over "length" bars, default 22.
        var hh = Ta.Highest(Ta.Close(c), n);
        // The distance from the bar's low up to that highest close, as a percent of it. For
        // example, a highest close of 100 and a low of 92 give 8.
        var wvf = c.Select((x, k) => hh[k] > 0 ? (hh[k] - x.Low) / hh[k] * 100 : double.NaN).ToArray();
        int bbLen = (int)i("bbLength");
        // The middle of a Bollinger band computed on the VIX Fix series itself.
        var mid = Ta.Sma(wvf, bbLen);
        var band = Ta.Stdev(wvf, bbLen).Select(x => x * i("bbMult")).ToArray();
        // Only the upper band, mid plus bbMult standard deviations, is returned. The third series,
        // all NaN, fills the Swatch slot.
        return [wvf, Ta.Add(mid, band), Ta.Nan(c.Length)];
    }

    /// <summary>Bandes ATR : la clôture plus et moins N fois l'ATR. Un canal de volatilité
    /// superposé au prix.</summary>
    public static double[][] AtrBands(UiCandle[] c, Func<string, double> i)
    {
        int n = (int)i("length");
        // The ATR over "length" bars, default 14.
        var atr = Ta.Atr(c, n);
        var close = Ta.Close(c);
        // The lower multiplier is negated so that the same Add call places the lower band below
        // the close. This indicator is an Overlay in the catalogue, drawn on the price.
        return [Ta.Add(close, atr, i("upper")), Ta.Add(close, atr, -i("lower"))];
    }

    // ------------------------------------------------------------ le catalogue

    public static StudyDef[] Defs() =>
    [
        new("obv", "On Balance Volume", "OBV", Vol, StudyPlacement.Pane, false,
            Lang.T("Volume cumulé, ajouté quand la clôture monte et retiré quand elle baisse."),
            [N("smooth", Lang.T("Moyenne (bougies)"), 20)],
            [new("line", "OBV", "#2962ff", 1, PlotKind.Line, "solid", true),
             new("ma", Lang.T("Moyenne"), "#f0b429", 1, PlotKind.Line, "solid", true, true)], Obv),

        new("accdist", "Accumulation / Distribution", "A/D", Vol, StudyPlacement.Pane, false,
            Lang.T("Volume cumulé, pondéré par la place de la clôture dans la bougie."), [],
            [new("line", "A/D", "#999915", 1, PlotKind.Line, "solid", true)], AccDist),

        new("cmf", "Chaikin Money Flow", "CMF", Vol, StudyPlacement.Pane, false,
            Lang.T("Flux monétaire des N dernières bougies rapporté à leur volume, de −1 à +1."),
            [N("length", Lang.T("Longueur"), 20)],
            [new("line", "CMF", "#43a047", 1, PlotKind.Line, "solid", true), Lvl("zero", Lang.T("Zéro"))], Cmf),

        new("chaikinOsc", "Chaikin Oscillator", "Chaikin", Vol, StudyPlacement.Pane, false,
            Lang.T("EMA courte moins EMA longue de la ligne d'accumulation / distribution."),
            [N("fast", Lang.T("Courte"), 3), N("slow", Lang.T("Longue"), 10)],
            [new("line", Lang.T("Oscillateur"), "#ec407a", 1, PlotKind.Line, "solid", true), Lvl("zero", Lang.T("Zéro"))],
            ChaikinOsc),

        new("eom", "Ease of Movement", "EOM", Vol, StudyPlacement.Pane, false,
            Lang.T("Chemin parcouru par le milieu des bougies rapporté au volume : le prix monte facilement, ou il force."),
            [N("length", Lang.T("Longueur"), 14), new InputDef("divisor", Lang.T("Diviseur"), 1, 1e8, 10000, 1000)],
            [new("line", "EOM", "#43a047", 1, PlotKind.Line, "solid", true), Lvl("zero", Lang.T("Zéro"))], EaseOfMovement),

        new("force", "Elder Force Index", Lang.T("Force"), Vol, StudyPlacement.Pane, false,
            Lang.T("Variation de la clôture multipliée par le volume, lissée."),
            [N("length", Lang.T("Longueur"), 13)],
            [new("line", Lang.T("Force"), "#f23645", 1, PlotKind.Line, "solid", true), Lvl("zero", Lang.T("Zéro"))], ForceIndex),

        new("klinger", "Klinger Oscillator", "Klinger", Vol, StudyPlacement.Pane, false,
            Lang.T("Volume signé selon le prix typique, moyenne courte moins longue, avec son signal."),
            [N("fast", Lang.T("Courte"), 34, 1, 500), N("slow", Lang.T("Longue"), 55), N("signal", Lang.T("Signal"), 13)],
            [new("line", "Klinger", "#2962ff", 1, PlotKind.Line, "solid", true),
             new("signal", Lang.T("Signal"), "#43a047", 1, PlotKind.Line, "solid", true), Lvl("zero", Lang.T("Zéro"))], Klinger),

        new("mfi", "Money Flow Index", "MFI", Vol, StudyPlacement.Pane, false,
            Lang.T("Le RSI du flux monétaire (prix typique × volume), de 0 à 100."),
            [N("length", Lang.T("Longueur"), 14)],
            [new("line", "MFI", "#7e57c2", 1, PlotKind.Line, "solid", true), Lvl("upperLine", "80"), Lvl("lowerLine", "20")], Mfi),

        new("nvi", "Negative Volume Index", "NVI", Vol, StudyPlacement.Pane, false,
            Lang.T("Indice qui ne suit le prix que les jours de volume en baisse (l'argent averti)."),
            [N("smooth", "EMA", 255, 1, 500)],
            [new("line", "NVI", "#2962ff", 1, PlotKind.Line, "solid", true),
             new("ema", "EMA", "#f0b429", 1, PlotKind.Line, "solid", true)], Nvi),

        new("pvi", "Positive Volume Index", "PVI", Vol, StudyPlacement.Pane, false,
            Lang.T("Indice qui ne suit le prix que les jours de volume en hausse (la foule)."),
            [N("smooth", "EMA", 255, 1, 500)],
            [new("line", "PVI", "#2962ff", 1, PlotKind.Line, "solid", true),
             new("ema", "EMA", "#f0b429", 1, PlotKind.Line, "solid", true)], Pvi),

        new("pvt", "Price Volume Trend", "PVT", Vol, StudyPlacement.Pane, false,
            Lang.T("Volume cumulé, pondéré par la variation en % de la clôture."), [],
            [new("line", "PVT", "#2962ff", 1, PlotKind.Line, "solid", true)], Pvt),

        new("netVolume", "Net Volume", "Net Vol", Vol, StudyPlacement.Pane, false,
            Lang.T("Le volume de la bougie, compté positif si la clôture monte et négatif si elle baisse."), [],
            [new("value", "Net volume", "#26a69a", 1, PlotKind.Histogram, "solid", true),
             new("down", Lang.T("Négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true)], NetVolume),

        new("pvo", "Percentage Volume Oscillator", "PVO", Vol, StudyPlacement.Pane, false,
            Lang.T("Le MACD du volume, en % : le volume s'accélère ou ralentit."),
            [N("fast", Lang.T("Courte"), 12), N("slow", Lang.T("Longue"), 26), N("signal", Lang.T("Signal"), 9)],
            [new("value", Lang.T("Histogramme"), "#26a69a", 1, PlotKind.Histogram, "solid", true),
             new("line", "PVO", "#2962ff", 1, PlotKind.Line, "solid", true),
             new("signal", Lang.T("Signal"), "#ff6d00", 1, PlotKind.Line, "solid", true),
             new("down", Lang.T("Histogramme négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true)], Pvo),

        new("upDownVolume", Lang.T("Volume acheteur et vendeur"), "Up/Down", Vol, StudyPlacement.Pane, false,
            Lang.T("Volume des achats agressifs au-dessus de zéro, des ventes en dessous, par bougie."), [],
            [new("value", Lang.T("Achats"), "#26a69a", 1, PlotKind.Histogram, "solid", true),
             new("sell", Lang.T("Ventes"), "#ef5350", 1, PlotKind.Histogram, "solid", true),
             new("down", Lang.T("Négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true)], UpDownVolume),

        // ---------------------------------------------------------- volatilité

        new("chop", "Choppiness Index", "CHOP", Volat, StudyPlacement.Pane, false,
            Lang.T("Le marché tend (bas) ou hache (haut) : somme des ATR rapportée à l'amplitude, de 0 à 100."),
            [N("length", Lang.T("Longueur"), 14, 2)],
            [new("line", "CHOP", "#2962ff", 1, PlotKind.Line, "solid", true),
             Lvl("upperLine", Lang.T("61,8")), Lvl("lowerLine", Lang.T("38,2"))], Choppiness),

        new("hv", Lang.T("Volatilité historique"), "HV", Volat, StudyPlacement.Pane, false,
            Lang.T("Écart-type des rendements logarithmiques, annualisé selon le nombre de périodes par an choisi."),
            [N("length", Lang.T("Longueur"), 10, 2), N("periods", Lang.T("Périodes par an (0 : selon l'unité de temps)"), 0, 0, 1000000)],
            [new("line", "HV", "#2962ff", 1, PlotKind.Line, "solid", true)], HistoricalVolatility),

        new("massIndex", "Mass Index", "Mass", Volat, StudyPlacement.Pane, false,
            Lang.T("Somme des rapports de deux EMA de l'amplitude : au-dessus de 27 puis sous 26,5, un retournement se prépare."),
            [N("length", Lang.T("Longueur"), 25)],
            [new("line", "Mass Index", "#2962ff", 1, PlotKind.Line, "solid", true),
             Lvl("upperLine", "27"), Lvl("lowerLine", Lang.T("26,5"))], MassIndex),

        new("rviVol", "Relative Volatility Index", "RVI", Volat, StudyPlacement.Pane, false,
            Lang.T("Le RSI de l'écart-type : la volatilité monte avec les hausses ou avec les baisses."),
            [N("stdev", Lang.T("Écart-type sur"), 10, 2), N("length", Lang.T("Lissage"), 14)],
            [new("line", "RVI", "#7e57c2", 1, PlotKind.Line, "solid", true),
             Lvl("upperLine", "80"), Lvl("lowerLine", "20")], RelativeVolatility),

        new("squeeze", "Squeeze Momentum", "Squeeze", Volat, StudyPlacement.Pane, false,
            Lang.T("Les bandes de Bollinger rentrées dans le canal de Keltner (points : compression), et le momentum qui en sortira."),
            [N("length", Lang.T("Longueur"), 20), F("bbMult", Lang.T("Bollinger (écarts-types)"), 2, .5, 5, .1), F("kcMult", Lang.T("Keltner (multiplicateur)"), 1.5, .5, 5, .1)],
            [new("value", Lang.T("Momentum"), "#26a69a", 1, PlotKind.Histogram, "solid", true),
             new("on", Lang.T("Compression"), "#ef5350", 3, PlotKind.Line, "dotted", true),
             new("off", Lang.T("Libérée"), "#5c6575", 3, PlotKind.Line, "dotted", true),
             new("down", Lang.T("Momentum négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true)], Squeeze),

        new("ulcer", "Ulcer Index", "Ulcer", Volat, StudyPlacement.Pane, false,
            Lang.T("Profondeur et durée des replis sous le dernier plus haut : le risque de baisse."),
            [N("length", Lang.T("Longueur"), 14)],
            [new("line", "Ulcer", "#2962ff", 1, PlotKind.Line, "solid", true)], Ulcer),

        new("vixFix", "Williams VIX Fix", "VIX Fix", Volat, StudyPlacement.Pane, false,
            Lang.T("Distance du plus bas au plus haut récent des clôtures : un « VIX » synthétique, qui grimpe dans les creux de panique."),
            [N("length", Lang.T("Longueur"), 22), N("bbLength", "Bollinger", 20), F("bbMult", Lang.T("Écarts-types"), 2, .5, 5, .1)],
            [new("value", "VIX Fix", "#5c6575", 1, PlotKind.Histogram, "solid", true),
             new("upper", Lang.T("Bande haute"), "#ef5350", 1, PlotKind.Line, "solid", true),
             new("down", Lang.T("Négatif"), "#5c6575", 1, PlotKind.Swatch, "solid", true)], VixFix),

        new("atrBands", Lang.T("Bandes ATR"), Lang.T("Bandes ATR"), Volat, StudyPlacement.Overlay, false,
            Lang.T("La clôture plus et moins N fois l'ATR."),
            [N("length", "ATR", 14), F("upper", Lang.T("Multiplicateur haut"), 2, .1, 20, .1), F("lower", Lang.T("Multiplicateur bas"), 2, .1, 20, .1)],
            [new("upper", Lang.T("Bande haute"), "#26a69a", 1, PlotKind.Line, "dashed", true),
             new("lower", Lang.T("Bande basse"), "#ef5350", 1, PlotKind.Line, "dashed", true)], AtrBands),
    ];
}
