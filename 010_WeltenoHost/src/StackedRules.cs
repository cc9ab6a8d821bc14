using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>Les règles d'affichage des stacked imbalances : étiquette, tracé, info-bulle et tranches de session.</summary>
public static class StackedRules
{
    public const string StudyType = "stackedImbalance";

    /// <summary>
    /// Label input 1 shows the minimum ratio, 2 the volume, 3 the number of levels; any other value
    /// shows nothing.
    /// </summary>
    public static string Label(Study s, StackedZone z) => (int)s.Input("label") switch
    {
        1 => double.IsPositiveInfinity(z.MinRatio) ? "∞" : $"×{z.MinRatio:0.0}",
        2 => z.Volume.ToString(System.Globalization.CultureInfo.InvariantCulture),
        3 => z.Levels.ToString(System.Globalization.CultureInfo.InvariantCulture),
        _ => "",
    };

    /// <summary>
    /// Draw input 0 means lines; any other value draws zones.
    /// </summary>
    public static bool Lines(Study s) => s.Input("draw") == 0;

    /// <summary>Ce que le pointeur laisse lire sur une zone.</summary>
    public static string Tip(StackedZone z, double tick) =>
        Lang.T($"Stacked imbalance {(z.Buy ? Lang.T("acheteur") : Lang.T("vendeur"))} : {z.Levels} rangées de {z.Low.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)} à {z.High.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)}, rapport mini {(double.IsPositiveInfinity(z.MinRatio) ? "∞" : z.MinRatio.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture))}, volume {z.Volume}, bougie de {DateTimeOffset.FromUnixTimeSeconds(z.Time).ToLocalTime():HH:mm}, {(z.BrokenAt is { } b ? Lang.T($"toutes les lignes touchées à {DateTimeOffset.FromUnixTimeSeconds(b).ToLocalTime():HH:mm}") : Lang.T($"{z.Rows.Count(r => !r.Touched)} ligne(s) non touchée(s)"))}");

    /// <summary>
    /// Les tranches de session, une par jour de session, des bougies à partir de <paramref name="from"/> ;
    /// aucune tranche n'est ouverte à partir de <paramref name="before"/>.
    /// </summary>
    public static List<(long From, long To)> Sessions(IReadOnlyList<UiCandle> candles, long from, long before, int timeframe)
    {
        var sessions = new List<(long, long)>();
        DateOnly? current = null;

        foreach (var x in candles)
        {
            // Candles are expected in time order: earlier ones are skipped, and a change of
            // session date opens a new tranche.
            if (x.Time < from) continue;
            var d = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(x.Time));
            // Each candle stretches the tranche to its own close. For example, candles at 100 and
            // 160 with a 60 s timeframe give (100, 220).
            if (d == current) { sessions[^1] = (sessions[^1].Item1, x.Time + timeframe); }
            else 
            {
                // Pas de nouvelle tranche à partir de la borne haute.
                if (x.Time >= before) break;
                current = d;
                sessions.Add((x.Time, x.Time + timeframe));
            }
        }
        return sessions;
    }

    /// <summary>Le début de la plus ancienne des <paramref name="sessions"/> dernières tranches, ou celui de la première bougie.</summary>
    public static long SessionsStart(IReadOnlyList<UiCandle> candles, int sessions)
    {
        if (candles.Count == 0) return 0;
        var kept = 0;
        DateOnly? current = null;
        // En remontant depuis la dernière bougie.
        for (var i = candles.Count - 1; i >= 0; i--)
        {
            var d = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(candles[i].Time));
            if (d == current) continue;
            current = d;
            // For example, with sessions = 2 and days A A B B C, walking back counts C, then B,
            // then A as the third; the result is the first B candle.
            if (++kept > sessions) return candles[i + 1].Time;
        }
        // Fewer distinct days than requested means every candle is kept.
        return candles[0].Time;
    }
}

/// <summary>Les tracés de ligne proposés.</summary>
public static class LineStyles
{
    public const string Solid = "solid", Dashed = "dashed", Dotted = "dotted";

    public static readonly (string Id, string Label)[] All =
    {
        (Solid, Lang.T("Continu")),
        (Dashed, Lang.T("Tirets")),
        (Dotted, Lang.T("Pointillés")),
    };
}
