namespace Welteno.App.Views;

/// <summary>
/// Calculs par colonne de la carte de liquidité : le CVD remis à zéro par tranche de minutes,
/// et la zone de valeur d'un profil de rangées.
/// </summary>
internal static class HeatmapColumns
{
    /// <summary>
    /// Le CVD des colonnes (la 0 est la plus récente, les heures en millisecondes). Sans remise à
    /// zéro, le CVD cumulé tel quel ; avec, le delta cumulé depuis le début de la tranche de
    /// <paramref name="resetMinutes"/> où tombe chaque colonne.
    /// </summary>
    public static long[] Cvd(long[] cvd, long[] buy, long[] sell, double[] times, int resetMinutes)
    {
        if (resetMinutes <= 0) return cvd;
        var window = resetMinutes * 60_000d;
        var result = new long[cvd.Length];
        long running = 0;
        var current = double.NaN;
        // From the oldest column to the newest, the running delta restarts with each new window.
        for (var i = cvd.Length - 1; i >= 0; i--)
        {
            var slot = Math.Floor(times[i] / window);
            if (slot != current) { current = slot; running = 0; }
            running += buy[i] - sell[i];
            result[i] = running;
        }
        return result;
    }

    /// <summary>
    /// Le POC et la zone de valeur (<paramref name="percent"/> % du volume) des rangées, ou null sans
    /// volume. Le POC départage les égalités vers le milieu ; la zone s'étend du côté du plus gros
    /// voisin, vers le haut à égalité.
    /// </summary>
    public static (long Poc, long Low, long High)? ValueArea(IReadOnlyList<(long Row, long Volume)> rows, int percent)
    {
        var sorted = rows.Where(r => r.Volume > 0).OrderBy(r => r.Row).ToArray();
        if (sorted.Length == 0) return null;
        var target = sorted.Sum(r => r.Volume) * Math.Clamp(percent, 1, 100) / 100d;
        var poc = 0;
        var middle = (sorted.Length - 1) / 2d;
        for (var i = 1; i < sorted.Length; i++)
            if (sorted[i].Volume > sorted[poc].Volume
                || sorted[i].Volume == sorted[poc].Volume && Math.Abs(i - middle) < Math.Abs(poc - middle))
                poc = i;
        int low = poc, high = poc;
        double sum = sorted[poc].Volume;
        while (sum < target && (low > 0 || high < sorted.Length - 1))
        {
            var below = low > 0 ? sorted[low - 1].Volume : -1;
            var above = high < sorted.Length - 1 ? sorted[high + 1].Volume : -1;
            if (above >= below) sum += sorted[++high].Volume;
            else sum += sorted[--low].Volume;
        }
        return (sorted[poc].Row, sorted[low].Row, sorted[high].Row);
    }
}
