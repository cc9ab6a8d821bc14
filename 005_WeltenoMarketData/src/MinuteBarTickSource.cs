using System.Diagnostics;

namespace Welteno.MarketData;

/// <summary>
/// Source de rejeu par séance à partir de l'historique : les transactions du cache local
/// quand il couvre toute la séance, sinon les barres d'une minute avec profil de volume,
/// chaque niveau du profil devenant une à trois transactions synthétiques (acheteur,
/// vendeur, neutre) ; repli sur les barres d'une minute simples (quatre transactions
/// neutres par barre) quand le profil est refusé ou vide.
/// </summary>
public sealed class MinuteBarTickSource : ITickSource
{
    private readonly HistoryService _service;
    private readonly HistoryCache _cache;
    private readonly Func<string, ContractInfo?> _currentContract;
    private readonly Welteno.Protocol.ILogSink? _log;
    private readonly Func<DateTimeOffset> _clock;

    public MinuteBarTickSource(HistoryService service, HistoryCache cache,
        Func<string, ContractInfo?> currentContract, Welteno.Protocol.ILogSink? log = null,
        Func<DateTimeOffset>? clock = null)
    {
        _service = service;
        _cache = cache;
        _currentContract = currentContract;
        _log = log;
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
    }

    /// <remarks>
    /// Tous les jours du lundi au vendredi de la période d'historique, jusqu'au lendemain
    /// du début de la séance en cours ; la liste ne dépend pas des données disponibles.
    /// </remarks>
    public Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default)
    {
        if (_currentContract(product) is null)
            return Task.FromResult<IReadOnlyList<DateOnly>>(Array.Empty<DateOnly>());
        // The day after the current session start is included because an evening session start
        // falls on the previous calendar day; weekends are skipped only by day of week, so
        // holidays still appear.
        var today = DateOnly.FromDateTime(ContractChain.CurrentSessionStart(_clock()).UtcDateTime).AddDays(1);
        var days = new List<DateOnly>();
        for (var day = today.AddDays(-(int)HistorySync.MaxLookback.TotalDays); day <= today; day = day.AddDays(1))
            if (day.DayOfWeek is not (DayOfWeek.Saturday or DayOfWeek.Sunday)) days.Add(day);
        return Task.FromResult<IReadOnlyList<DateOnly>>(days);
    }

    public async Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default)
    {
        var contract = _currentContract(product);
        if (contract is null) return new List<LocalTick>();
        // The symbol is chosen for the replayed day relative to today, so an older session can
        // read an expired contract rather than the current one.
        var c = contract with { Symbol = WeltenoTickSource.SymbolOn(contract, day, DateOnly.FromDateTime(_clock().UtcDateTime)) };
        var start = ContractChain.SessionStart(day);
        // A session is taken as 23 hours long; a session still in progress is cut at the clock so
        // no future minutes are requested.
        var end = start.AddHours(23);
        var now = _clock();
        if (start >= now) return new List<LocalTick>();
        if (end > now) end = now;
        var cached = _cache.ReadIndex(c.Symbol);
        // The cache is used only when its index spans the whole window (its newest trade may stop
        // short of the end by the closure tolerance) and no hole is recorded inside it; otherwise
        // the session is rebuilt from bars.
        if (cached.Oldest is { } oldest && cached.Newest is { } newest
            && oldest <= start && newest >= end - HistoryCoverage.ClosureTolerance && !_cache.HasHole(c.Symbol, start, end))
            return _cache.Read(c.Symbol, start, end).Where(t => t.Time < end).Select(WeltenoSessionStore.ToTick).ToList();
        var from = start.ToUnixTimeSeconds();
        var to = end.ToUnixTimeSeconds();
        var loaded = Stopwatch.StartNew();
        try
        {
            var profiled = await _service.ProfileMinuteBarsAsync(c, start, end, ct).ConfigureAwait(false);
            var ts = new List<LocalTick>();
            var inRange = 0;
            var levelCount = 0;
            foreach (var bar in profiled)
            {
                // The marker is taken as the minute's end, so subtracting 60 s gives its start; a
                // marker of 1000 places the minute at 940.
                var minute = bar.Marker - 60;
                if (minute < from || minute >= to) continue;
                ts.AddRange(ToTicks(minute, bar));
                inRange++;
                levelCount += bar.Levels.Count;
            }
            // An empty profile result falls through to plain bars just like a refused request, so
            // a day never returns empty because of the profile path alone.
            if (inRange > 0)
            {
                _log?.Log("info", $"séance du {day:dd/MM} {c.Symbol} lue en barres d'une minute avec profil (version de démonstration) : {inRange} minutes, {levelCount} prix, {ts.Count} lignes en {loaded.Elapsed.TotalSeconds:0.0} s");
                return ts;
            }
        }
        catch (Protocol.WeltenoException ex)
        {
            _log?.Log("warn", $"séance du {day:dd/MM} {c.Symbol} : barres avec profil refusées ({ex.Message}), repli sur les barres d'une minute simples");
        }
        // Aligning with no trades only normalises the bars; the trade-side result is discarded.
        var bars = MinuteBars.Align(await _service.MinuteBarsAsync(c, start, end, ct).ConfigureAwait(false), Array.Empty<TradeEvent>()).Item1;
        var inRangeSimple = bars.Where(b => b.Start >= from && b.Start < to).ToList();
        _log?.Log("info", $"séance du {day:dd/MM} {c.Symbol} lue en barres d'une minute (version de démonstration) : {inRangeSimple.Count} barres");
        return ToTicks(inRangeSimple);
    }

    /// <summary>
    /// Quatre transactions neutres par barre, à 15 s d'intervalle : ouverture, puis plus
    /// bas et plus haut dans l'ordre du sens de la barre (plus bas d'abord si elle est
    /// haussière, plus haut d'abord sinon), puis clôture. Chacune reçoit un quart du
    /// volume (au moins 1), la clôture le reste (au moins 1).
    /// </summary>
    public static List<LocalTick> ToTicks(IEnumerable<WaitingBar> bars)
    {
        var ticks = new List<LocalTick>();
        foreach (var b in bars)
        {
            var haussiere = b.Close >= b.Open;
            var prix = new[] { b.Open, haussiere ? b.Low : b.High, haussiere ? b.High : b.Low, b.Close };
            // Integer division: a volume of 10 gives 2, 2, 2 and a close of 4; a volume of 2 gives
            // 1, 1, 1, 1, so the synthetic total can exceed the real volume.
            var part = Math.Max(1, b.Volume / 4);
            var reste = Math.Max(1, b.Volume - part * 3);
            for (var i = 0; i < 4; i++)
                ticks.Add(new LocalTick(b.Start + i * 15, prix[i], i == 3 ? reste : part, Aggressor.Unknown));
        }
        return ticks;
    }

    /// <summary>
    /// Transactions d'une minute à partir de son profil : le niveau du prix d'ouverture
    /// d'abord, puis les autres prix en s'éloignant de l'ouverture (vers le bas d'abord
    /// si la barre est haussière, vers le haut d'abord sinon), enfin le niveau de la
    /// clôture. Chaque niveau donne une transaction acheteuse, vendeuse et neutre selon
    /// ses volumes. Si l'ouverture et la clôture sont au même prix, la dernière
    /// transaction de l'ouverture est reportée en fin de minute. Sans profil, repli sur
    /// la barre simple. Les transactions sont réparties sur 59 s.
    /// </summary>
    public static List<LocalTick> ToTicks(long start, ProfileMinuteBar bar)
    {
        var prints = new List<(double Price, long Size, Aggressor Flow)>();
        void Level(ProfileLevel l)
        {
            if (l.Buy > 0) prints.Add((l.Price, l.Buy, Aggressor.Buy));
            if (l.Sell > 0) prints.Add((l.Price, l.Sell, Aggressor.Sell));
            if (l.Neutral > 0) prints.Add((l.Price, l.Neutral, Aggressor.Unknown));
        }
        var levels = bar.Levels.Where(l => l.Total > 0).ToList();
        if (levels.Count == 0) return ToTicks(new WaitingBar[] { new(start, bar.Open, bar.High, bar.Low, bar.Close, bar.Volume) });
        var open = levels.FirstOrDefault(l => Same(l.Price, bar.Open));
        var close = levels.FirstOrDefault(l => Same(l.Price, bar.Close));
        var haussiere = bar.Close >= bar.Open;
        // Middle levels exclude both the open and close prices so those are emitted only at their
        // fixed positions.
        var middle = levels.Where(l => !Same(l.Price, bar.Open) && !Same(l.Price, bar.Close)).ToList();
        var before = middle.Where(l => l.Price < bar.Open).OrderByDescending(l => l.Price);
        var after = middle.Where(l => l.Price > bar.Open).OrderBy(l => l.Price);
        var order = (haussiere ? before.Concat(after) : after.Concat(before)).ToList();
        // This flag is true when open and close share a price, despite its name; the close level
        // is then not emitted separately.
        var hasClose = Same(bar.Open, bar.Close);
        if (open.Total > 0) Level(open);
        var openPrints = prints.Count;
        foreach (var l in order) Level(l);
        if (!hasClose && close.Total > 0) Level(close);
        else if (hasClose && openPrints > 0)
        {
            var last = prints[openPrints - 1];
            // A single open print of size 5 becomes 4 at the start and 1 at the end, so the minute
            // still closes on the close price; a size of 1 cannot be split and stays first.
            if (last.Size > 1 && openPrints == 1) { prints[0] = (last.Price, last.Size - 1, last.Flow); prints.Add((last.Price, 1, last.Flow)); }
            else if (openPrints > 1) { prints.RemoveAt(openPrints - 1); prints.Add(last); }
        }
        var ticks = new List<LocalTick>(prints.Count);
        // Dividing 59 s rather than 60 keeps the last print before the next minute starts; 4
        // prints land at 0, 14.75, 29.5 and 44.25 s.
        var gap = 59.0 / Math.Max(1, prints.Count);
        for (var i = 0; i < prints.Count; i++) ticks.Add(new LocalTick(start + i * gap, prints[i].Price, prints[i].Size, prints[i].Flow));
        return ticks;
    }

    /// <summary>
    /// Prices are compared with a small tolerance because profile and bar prices are doubles that
    /// may differ by rounding.
    /// </summary>
    internal static bool Same(double a, double b) => Math.Abs(a - b) < 1e-9;
}
