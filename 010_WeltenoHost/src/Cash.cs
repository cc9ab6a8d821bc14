using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Un acte d'exécution reçu du DOM, consigné pour les jours de session.
/// </summary>
public sealed class BookActLog : IDisposable
{
    public BookActLog(string folder, ILogSink? log = null)
    {
        Folder = folder;
        _log = log;
        _flush = new Timer(_ => Flush(), null,
            TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
    }

    private readonly Timer _flush;
    private readonly ILogSink? _log;
    private bool _failed;

    /// <summary>
    /// Une ligne par acte, écrite sur le disque à la seconde près — les
    /// actes arrivent par rafales, on ne tient pas un fichier ouvert.
    /// </summary>
    private readonly ConcurrentQueue<string> _lines = new();
    private readonly object _writing = new();

    public string Folder { get; }

    public void Add(string product, BookAct act) =>
        _lines.Enqueue(string.Join('\t',
            DateTimeOffset.FromUnixTimeMilliseconds((long)(act.Time * 1000)).ToLocalTime()
                .ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture),
            product, act.Kind, act.Buyers ? "acheteurs" : "vendeurs",
            act.Price.ToString("0.####", CultureInfo.InvariantCulture),
            act.Volume.ToString(CultureInfo.InvariantCulture), act.Detail,
            "n" + act.Id.ToString(CultureInfo.InvariantCulture)));

    public void AddStart(string product, BookActSettings settings) =>
        _lines.Enqueue(string.Join('\t',
            DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture),
            product, "détection démarrée", settings.ToString()));

    public void Flush()
    {
        // The timer fires every second even when nothing has been logged. This check skips the
        // lock and the disk when the queue is empty.
        if (_lines.IsEmpty)
            return;
        lock (_writing)
        {
            try
            {
                Directory.CreateDirectory(Folder);
                using var file = new StreamWriter(
                    Path.Combine(Folder, $"carnet-{DateTime.Now:yyyyMMdd}.log"), true);
                // Lines enqueued while this loop runs are written in the same pass. The queue lets
                // Add continue without waiting on the lock.
                while (_lines.TryDequeue(out var line))
                    file.WriteLine(line);
                _failed = false;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                // Only the first failure in a row is logged. The flag resets after the next
                // successful write, so a full disk does not warn every second.
                if (!_failed)
                    _log?.Log("warn", "journal du carnet : écriture impossible (" + e.Message + ")");
                _failed = true;
            }
        }
    }

    public void Prune(DateTime today, int keptDays)
    {
        if (!Directory.Exists(Folder))
            return;
        foreach (var path in Directory.EnumerateFiles(Folder, "carnet-*.log"))
        {
            // le nom du fichier est sa date — rien d'autre à lire
            var raw = Path.GetFileNameWithoutExtension(path)["carnet-".Length..];
            if (!DateTime.TryParseExact(raw, "yyyyMMdd", CultureInfo.InvariantCulture,
                    DateTimeStyles.None, out var day))
                continue;
            // A file exactly keptDays old is kept. If today carries a time of day, it counts too:
            // with keptDays 7 and today at 10:00, a file dated 7 days and 10 hours ago is deleted.
            if (today - day <= TimeSpan.FromDays(keptDays))
                continue;
            try { File.Delete(path); }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException) { _log?.Log("warn", "journal du carnet : " + e.Message); }
        }
    }

    public void Dispose()
    {
        // The timer is stopped first so this last Flush empties the queue. A callback already
        // running is serialized with it by the lock.
        _flush.Dispose();
        Flush();
    }
}

/// <summary>
/// Ce que le graphique affiche du cash en ce moment — en miroir de
/// CashState côté Qt.
/// </summary>
public sealed record CashView(
    string Note,
    long? LastBar,
    bool Live,
    IReadOnlyList<(DateOnly Day, int Missing)> Holes);

/// <summary>
/// Un jour d'options sur le sous-jacent demandé.
/// </summary>
public sealed record OptionsFlowView(
    string Symbol,
    DateOnly? Day,
    IReadOnlyList<FlowPoint> Points,
    bool Loaded);

/// <summary>
/// Les règles du cash, réunies pour qu'elles soient testées — le serveur
/// fait l'E/S, ces calculs sont purs. Reprises de la session Qt.
/// </summary>
public static class CashBarRules
{
    private static readonly TimeZoneInfo NewYork = FindNewYork();

    private static TimeZoneInfo FindNewYork()
    {
        foreach (var id in new[] { "America/New_York", "Eastern Standard Time" })
        {
            try { return TimeZoneInfo.FindSystemTimeZoneById(id); }
            catch (TimeZoneNotFoundException) { }
        }
        // This fallback has a fixed offset of −5 hours and no daylight saving, so in summer every
        // session bound comes out one hour off.
        return TimeZoneInfo.CreateCustomTimeZone("ET",
            TimeSpan.FromHours(-5), "ET", "ET");
    }

    /// <summary>
    /// Instants UTC du 9h30 et du 16h de la journée, en heure de NY — les
    /// bornes partagées par les barres 1 min et la récolte en tick.
    /// </summary>
    public static (long Open, long Close) Session(DateOnly day)
    {
        long At(int hour, int minute)
        {
            var wall = day.ToDateTime(new TimeOnly(hour, minute), DateTimeKind.Unspecified);
            // The wall time is Unspecified, so GetUtcOffset reads it as New York time. The offset
            // therefore follows daylight saving for that day: 9:30 is 13:30 UTC in summer and
            // 14:30 UTC in winter.
            return new DateTimeOffset(wall, NewYork.GetUtcOffset(wall)).ToUnixTimeSeconds();
        }
        return (At(9, 30), At(16, 0));
    }

    public const int Minute = 60;

    /// <summary>
    /// Jour de bourse portant un instant, en heure de New York. Un samedi
    /// ou un dimanche n'a pas de jour de bourse — la session du vendredi
    /// ne déborde pas sur le dimanche soir.
    /// </summary>
    public static DateOnly? SessionOf(long time)
    {
        var ny = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(time), NewYork);
        if (ny.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday)
            return null;
        var minute = ny.Hour * Minute + ny.Minute;
        // 570 is 9×60+30 and 960 is 16×60. A time at exactly 16:00 is already outside the session.
        return minute is >= 570 and < 960 ? DateOnly.FromDateTime(ny.DateTime) : null;
    }

    // l'échelle descend jusqu'à 1 min — rien en dessous n'est mesurable
    public static int Timeframe(int timeframe) => Math.Max(timeframe, Minute);

    public const int SessionMinutes = 390; // 9h30-16h00

    /// <summary>
    /// Marge tolérée par jour avant de reconsommer un jour proche que le tick
    /// n'a pas couvert entièrement (séance tardive, compteur qui a sauté un
    /// instant). Sans elle, la moitié de la récolte est jetée à l'aveugle.
    /// </summary>
    public const int HoleTolerance = 2;

    /// <summary>
    /// Origine de la bougie contenant l'instant, en accrochant au 9h30 de
    /// NY les échelles qui ne tombent pas pile sur la base UTC — la
    /// séance de bourse commence ainsi à la première bougie de chaque jour.
    /// </summary>
    public static long? BucketStart(long time, int timeframe)
    {
        if (SessionOf(time) is not { } day)
            return null;
        var open = Session(day).Open;
        timeframe = Timeframe(timeframe);
        // Timeframes of a day or more collapse into one candle that starts at the open. Otherwise
        // buckets count from the open. For example, with timeframe 300 a time at open+437 gives
        // open+300.
        return timeframe >= 86_400 ? open : open + (time - open) / timeframe * timeframe;
    }

    /// <summary>
    /// Barres 1 min → bougies : les échelles sous 1 min n'existent pas, le
    /// 1 min reste la base, comme dans l'aperçu offline.
    /// </summary>
    public static UiCandle[] Aggregate(IReadOnlyList<CashBar> bars, int timeframe)
    {
        var candles = new List<UiCandle>();
        // This sentinel means no bucket is open yet, so the first bar always starts a candle and
        // an empty input yields no candle.
        long current = long.MinValue;
        double open = 0, high = 0, low = 0, close = 0;

        void Flush()
        {
            if (current != long.MinValue)
                candles.Add(Candle(current, open, high, low, close));
        }

        foreach (var bar in bars)
        {
            // Bars outside 9:30–16:00 New York time or on weekends are dropped, so they never open
            // a candle.
            if (BucketStart(bar.Time, timeframe) is not { } bucket)
                continue; // en dehors de la séance de bourse
            if (bucket != current)
            {
                Flush();
                current = bucket;
                open = bar.Open;
                high = bar.High;
                low = bar.Low;
            }
            else
            {
                high = Math.Max(high, bar.High);
                low = Math.Min(low, bar.Low);
            }
            close = bar.Close;
        }
        Flush();
        return candles.ToArray();
    }

    /// <summary>
    /// L'instant à l'échelle donnée, agrégé depuis les barres 1 min — null
    /// hors séance de bourse ou sans barre dans cet instant.
    /// </summary>
    public static UiCandle? Bucket(IReadOnlyList<CashBar> bars, long time, int timeframe)
    {
        if (BucketStart(time, timeframe) is not { } start)
            return null;

        // les barres sont triées : dichotomie sur l'origine, puis avance
        // tant que l'instant reste le même
        var i = LowerBound(bars, start);
        UiCandle? candle = null;
        // This relies on bars being sorted by time. The loop stops at the first bar of another
        // bucket or one outside the session.
        while (i < bars.Count && BucketStart(bars[i].Time, timeframe) == start)
        {
            var bar = bars[i];
            candle = candle is null
                ? Candle(start, bar.Open, bar.High, bar.Low, bar.Close)
                : candle with
                {
                    High = Math.Max(candle.High, bar.High),
                    Low = Math.Min(candle.Low, bar.Low),
                    Close = bar.Close,
                };
            i++;
        }
        return candle;
    }

    private static UiCandle Candle(long time, double open, double high, double low, double close) =>
        new(time, open, high, low, close, 0, 0, 0, 0, 0, double.NaN, 0);

    /// <summary>
    /// La barre à sa place, chronologique — et remplacée si l'instant est
    /// déjà là, comme côté Qt (un accroissement déjà agrégé repasse par là).
    /// </summary>
    public static void Merge(List<CashBar> bars, CashBar bar)
    {
        // Live bars arrive in order, so appending is the common path and avoids the search.
        if (bars.Count == 0 || bar.Time > bars[^1].Time)
        {
            bars.Add(bar); // l'ordre de marche du flux
            return;
        }
        var i = LowerBound(bars, bar.Time);
        // Replacing instead of inserting keeps at most one bar per instant. Aggregate and
        // MissingMinutes count on that.
        if (i < bars.Count && bars[i].Time == bar.Time)
            bars[i] = bar;
        else
            bars.Insert(i, bar);
    }

    /// <summary>
    /// Index de la première barre à l'instant donné ou après.
    /// </summary>
    public static int LowerBound(IReadOnlyList<CashBar> bars, long time)
    {
        var lo = 0;
        var hi = bars.Count;
        while (lo < hi)
        {
            // lo + hi cannot overflow for a list whose Count fits in an int.
            var mid = (lo + hi) / 2;
            if (bars[mid].Time < time)
                lo = mid + 1;
            else
                hi = mid;
        }
        return lo;
    }

    /// <summary>
    /// Minutes manquantes dans les barres du jour, sur la séance écoulée.
    /// </summary>
    public static int MissingMinutes(IReadOnlyList<CashBar> bars, DateOnly day, long now)
    {
        var (open, close) = Session(day);
        if (now <= open)
            return 0;
        // Only whole elapsed minutes count, capped at 390. For example, now = open+125 s expects 2
        // bars.
        var expected = (int)Math.Min(SessionMinutes, (Math.Min(now, close) - open) / Minute);
        var lo = LowerBound(bars, open);
        var hi = LowerBound(bars, close);
        // Every bar in [open, close) is counted, including those after now. The count can then
        // exceed the expected minutes, so the result is floored at zero.
        return Math.Max(0, expected - (hi - lo));
    }

}
