using Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Familles <b>« Niveaux »</b> et <b>« Chandeliers »</b> du studio : les zones que l'œil cherche au
/// prix avant de regarder les bougies. Les figures de chandeliers sont un repère — quelques
/// configurations classiques qu'un swing lit partout, pas une prédiction.
/// </summary>
public static class TaLevels
{
    private const string Trend = "Tendance";
    private const string Session = "Séance";

    /// <summary>Ratios des retracements de Fibonacci tracés entre les deux extrêmes.</summary>
    public static readonly double[] FibRatios = [0, 0.236, 0.382, 0.500, 0.618, 0.786, 1];

    public static StudyDef[] Defs() =>
    [
        new("autoFib", Lang.T("Fibonacci automatique"), Lang.T("Fibo auto"), Trend, StudyPlacement.Overlay,
            false,
            Lang.T("Retracements de Fibonacci entre le plus haut et le plus bas des N dernières bougies, dans le sens du dernier extrême : ils se recalculent avec le marché."),
            new[] { N("lookback", Lang.T("Bougies regardées"), 100, 10, 5000) },
            new[]
            {
                new PlotDef("f0", Lang.T("0 %"), "#787b86", 1, PlotKind.Line, "solid"),
                new PlotDef("f236", Lang.T("23,6 %"), "#f44336", 1, PlotKind.Line, "dashed"),
                new PlotDef("f382", Lang.T("38,2 %"), "#81c784", 1, PlotKind.Line, "dashed"),
                new PlotDef("f50", Lang.T("50 %"), "#4caf50", 1, PlotKind.Line, "dashed"),
                new PlotDef("f618", Lang.T("61,8 %"), "#009688", 2, PlotKind.Line, "solid"),
                new PlotDef("f786", Lang.T("78,6 %"), "#64b5f6", 1, PlotKind.Line, "dashed"),
                new PlotDef("f100", Lang.T("100 %"), "#787b86", 1, PlotKind.Line, "solid"),
            }, AutoFib),

        new("candlePatterns", Lang.T("Figures de chandeliers"), Lang.T("Chandeliers"), Trend, StudyPlacement.Overlay,
            false,
            Lang.T("Avalements, marteaux et étoiles filantes, étoiles du matin et du soir, et doji : un repère sous les figures haussières, au-dessus des baissières."),
            new[]
            {
                new InputDef("engulfing", Lang.T("Avalements"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")], false, false),
                new InputDef("hammer", Lang.T("Marteau, étoile filante"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")], false, false),
                new InputDef("stars", Lang.T("Étoiles du matin et du soir"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")], false, false),
                new InputDef("doji", "Doji", 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")], false, false),
            },
            new[]
            {
                new PlotDef("buy", Lang.T("Figure haussière"), "#26a69a", 1, PlotKind.BuyMarker, "solid", true, false),
                new PlotDef("sell", Lang.T("Figure baissière"), "#ef5350", 1, PlotKind.SellMarker, "solid", true, false),
                new PlotDef("doji", "Doji", "#9aa5b5", 1, PlotKind.SellMarker, "solid", true, false),
            }, CandlePatterns),

        new("roundNumbers", Lang.T("Nombres ronds"), Lang.T("Ronds"), Session, StudyPlacement.Special,
            false,
            Lang.T("Une ligne à chaque multiple du pas choisi (100 points par défaut) dans l'écran, avec son prix : les niveaux psychologiques."),
            new[]
            {
                new InputDef("step", Lang.T("Pas (points)"), 0.01, 100000, 100, 5, null, true, false),
                new InputDef("labels", Lang.T("Prix écrit"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")], false, false),
                new InputDef("half", Lang.T("Demi-pas en plus léger"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")], false, false),
            },
            new[] { new PlotDef("line", Lang.T("Nombre rond"), "#9aa5b5", 1, PlotKind.Line, "dashed", false, false), new PlotDef("halfLine", Lang.T("Demi-pas"), "#5c6575", 1, PlotKind.Line, "dotted", false, false) },
            (c, _) => new[] { Ta.Nan(c.Length), Ta.Nan(c.Length) }),
    ];

    /// <summary>
    /// Numeric input with step 1 and no choice list; min and max default to 1 and 500 unless given,
    /// as the lookback does with 10 to 5000.
    /// </summary>
    private static InputDef N(string key, string label, double def, double min = 1, double max = 500)
        => new(key, label, min, max, def, 1, null, true, false);

    public static double[][] AutoFib(UiCandle[] c, Func<string, double> i)
    {
        // sept lignes : 0 %, 23,6, 38,2, 50, 61,8, 78,6, 100 %
        var levels = new double[FibRatios.Length][];
        for (var k = 0; k < levels.Length; k++) levels[k] = Ta.Nan(c.Length);
        // The lookback is capped at the candle count, so a short history uses every bar; with
        // fewer than two bars all seven plots stay NaN.
        var n = Math.Min(c.Length, (int)i("lookback"));
        if (n < 2) return levels;
        var start = c.Length - n;
        var hi = start;
        var lo = start;
        for (var k = start; k < c.Length; k++)
        {
            // Using >= and <= keeps the latest bar when the high or low ties, so a retest moves
            // the anchor forward and can change the trend direction.
            if (c[k].High >= c[hi].High) hi = k;
            if (c[k].Low <= c[lo].Low) lo = k;
        }
        var top = c[hi].High;
        var bottom = c[lo].Low;
        // tendance : du plus bas vers le plus haut, 0 % est en haut et 100 % en bas, l'inverse sinon
        bool up = hi > lo;
        for (var k = 0; k < FibRatios.Length; k++)
        {
            // With top 110 and bottom 100 in an up swing, ratio 0.382 gives 110 - 10 × 0.382 =
            // 106.18; in a down swing it gives 100 + 3.82 = 103.82.
            var price = up ? top - (top - bottom) * FibRatios[k] : bottom + (top - bottom) * FibRatios[k];
            // Levels start at the earlier of the two extremes and run to the last bar, so bars
            // before the swing stay NaN and show no line.
            for (var b = Math.Min(hi, lo); b < c.Length; b++) levels[k][b] = price;
        }
        return levels;
    }

    /// <summary>
    /// Trois tracés d'un coup, l'ordre de <see cref="StudyDef.Plots"/> : repère sous une figure
    /// haussière, au-dessus d'une figure baissière, au-dessus d'un <b>doji</b> — une indécision,
    /// neutre comparée aux deux autres.
    /// </summary>
    public static double[][] CandlePatterns(UiCandle[] c, Func<string, double> i)
    {
        var buy = Ta.Nan(c.Length);
        var sell = Ta.Nan(c.Length);
        var doji = Ta.Nan(c.Length);
        // Each switch is on only at exactly 1; any other value turns that family off.
        var engulfing = i("engulfing") == 1;
        var hammer = i("hammer") == 1;
        var stars = i("stars") == 1;
        var doji0 = i("doji") == 1;
        // The loop starts at index 2 because the star patterns read two bars back; the first two
        // bars never get a marker, even for engulfing or doji.
        for (var k = 2; k < c.Length; k++)
        {
            var bar = c[k];
            var prev = c[k - 1];
            var prev2 = c[k - 2];
            var body = Math.Abs(bar.Close - bar.Open);
            var range = bar.High - bar.Low;
            // A bar whose high equals its low has no range, so it is skipped before the wick and
            // doji ratios are computed.
            if (range <= 0) continue;
            var upper = bar.High - Math.Max(bar.Open, bar.Close);
            var lower = Math.Min(bar.Open, bar.Close) - bar.Low;
            // avalement : le corps de la bougie englobe celui de la précédente
            if (engulfing && prev.Close < prev.Open && bar.Close > bar.Open && bar.Close >= prev.Open && bar.Open <= prev.Close)
                buy[k] = bar.Low;
            if (engulfing && prev.Close > prev.Open && bar.Close < bar.Open && bar.Close <= prev.Open && bar.Open >= prev.Close)
                sell[k] = bar.High;
            // marteau / étoile filante : longue mèche d'un côté, après une baisse / une hausse
            if (hammer && lower >= 2 * body && upper <= body && prev.Close < prev.Open)
                buy[k] = bar.Low;
            if (hammer && upper >= 2 * body && lower <= body && prev.Close > prev.Open)
                sell[k] = bar.High;
            // étoile du matin / du soir : après une baisse (hausse), une bougie minuscule,
            // puis une bougie qui dépasse le milieu du corps de la première
            var middle = Math.Abs(prev.Close - prev.Open);
            // The 1e-9 floor keeps the threshold positive when the middle bar has no range, so
            // only a zero body then counts as small.
            var small = middle <= 0.3 * Math.Max(1e-9, prev.High - prev.Low);
            // The star tests run after the hammer tests and write the same slot, so a bar matching
            // both keeps the same marker price; when patterns of opposite direction match one bar,
            // both buy and sell are set.
            if (stars && prev2.Close < prev2.Open && small && bar.Close > bar.Open && bar.Close > (prev2.Open + prev2.Close) / 2)
                buy[k] = bar.Low;
            if (stars && prev2.Close > prev2.Open && small && bar.Close < bar.Open && bar.Close < (prev2.Open + prev2.Close) / 2)
                sell[k] = bar.High;
            // doji : corps minuscule devant l'étendue de la bougie, l'ouverture presque au niveau de la clôture
            if (doji0 && body <= 0.1 * range && double.IsNaN(buy[k]) && double.IsNaN(sell[k]))
                doji[k] = bar.High;
        }
        // The order must match the three plots declared for this study: buy, sell, doji.
        return [buy, sell, doji];
    }

}
