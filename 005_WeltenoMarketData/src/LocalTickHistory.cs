using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Comble les trous avec les fichiers locaux, puis rattrape le retard du dernier jour, que
/// l’enregistreur écrit toute la journée.
/// </summary>
public sealed class LocalTickHistory
{
    private ITickSource files;
    private Welteno.Protocol.ILogSink? log;

    /// <summary>
    /// Si le dernier prix de ces fichiers s’écarte du prix courant de plus que ceci (en relatif),
    /// ce ne sont pas les mêmes contrats.
    /// </summary>
    public const double ContractMismatchRatio = 0.005;

    public LocalTickHistory(ITickSource files, Welteno.Protocol.ILogSink? log = null)
    {
        this.files = files;
        this.log = log;
    }

    /// On attend que le seau en cours se ferme et soit appendé avant de revenir demander la fin.
    public TimeSpan CatchUpDelay { get; init; } = TimeSpan.FromSeconds(65);

    /// <summary>Tours de rattrapage supplémentaires si on a chargé jusque tout près de maintenant.</summary>
    public int CatchUpRounds { get; init; } = 2;

    /// Taille maximale d’un lot passé à la fusion.
    public const int MaxBatch = 1_000_000;

    /// Trades locaux chargés, pour les journaux d’exploitation.
    public long Loaded { get; private set; }

    /// <summary>Les prints périmés écartés (voir <see cref="LocalTickFiles.DropStale"/>).</summary>
    public long StaleDropped { get; private set; }

    /// Dernier cours chargé.
    public double? LastPrice { get; private set; }

    /// <summary>L’agresseur : celui enregistré, sinon la règle de Lee-Ready (au ask ou au-dessus = achat, au bid ou en dessous = vente, sinon inconnu).</summary>
    public static Aggressor AggressorOf(LocalTick t)
    {
        if (t.Aggressor != Aggressor.Unknown) return t.Aggressor;
        // Side is inferred only from a plausible quote: both sides positive and not crossed; zeros
        // from files without book columns fall through to Unknown.
        if (t.Bid > 0 && t.Ask > 0 && t.Bid <= t.Ask)
        {
            if (t.Price >= t.Ask) return Aggressor.Buy;
            if (t.Price <= t.Bid) return Aggressor.Sell;
        }
        return Aggressor.Unknown;
    }

    public static TradeEvent ToTrade(string symbol, LocalTick t) => new(
        symbol,
        DateTimeOffset.FromUnixTimeMilliseconds((long)Math.Round(t.Ts * 1000)),
        t.Price, t.Size, AggressorOf(t), false, null);

    /// <summary>
    /// Relit depuis <c>now − window</c> les fichiers locaux, puis quelques tours de rattrapage sur
    /// le dernier jour. <paramref name="status"/> est appelé à chaque étape pour un message dans l’interface.
    /// Voir <see cref="FillAsync"/> pour le remplissage limité à des trous précis.
    /// </summary>
    public Task RunAsync(
        string product,
        string symbol,
        TimeSpan window,
        DateTimeOffset now,
        Func<IReadOnlyList<TradeEvent>, Task> merge,
        Action<string> status,
        Func<double?>? livePrice = null,
        Action<double, double>? onMismatch = null,
        CancellationToken ct = default)
        => FillAsync(product, symbol, [new TimeRange(now - window, DateTimeOffset.MaxValue)], now, merge, status, livePrice, onMismatch, ct);

    /// <summary>
    /// Remplit seulement <paramref name="gaps"/> — les trous de l’échappée déjà chargée — sans
    /// jamais passer au-dessus. Les jours de l’archive sont choisis entre la veille du premier trou
    /// et le lendemain de maintenant.
    /// </summary>
    public async Task FillAsync(
        string product,
        string symbol,
        IReadOnlyList<TimeRange> gaps,
        DateTimeOffset now,
        Func<IReadOnlyList<TradeEvent>, Task> merge,
        Action<string> status,
        Func<double?>? livePrice = null,
        Action<double, double>? onMismatch = null,
        CancellationToken ct = default)
    {
        if (gaps.Count == 0) return;
        // One day is added on each side so that sessions dated in UTC still cover gap edges near
        // midnight.
        var fromDay = DateOnly.FromDateTime(gaps[0].From.UtcDateTime).AddDays(-1);
        var toDay = DateOnly.FromDateTime(now.UtcDateTime).AddDays(1);

        bool NeedsFill(DateOnly d) => d >= fromDay && d <= toDay;
        // A gap ending at MaxValue is open-ended; otherwise the end is exclusive.
        bool ChartedGap(double ts) => gaps.Any(g => ts >= g.From.ToUnixTimeMilliseconds() / 1000.0
            && (g.To == DateTimeOffset.MaxValue || ts < g.To.ToUnixTimeMilliseconds() / 1000.0));

        var days = (await files.DaysAsync(product, ct)).Where(NeedsFill).ToList();
        status(Welteno.Protocol.Lang.T("lecture des fichiers locaux"));
        var newest = double.NegativeInfinity;
        var batch = new List<TradeEvent>();
        // Loaded restarts on each call while StaleDropped keeps adding up across calls.
        Loaded = 0;
        foreach (var day in days)
        {
            var raw = await files.ReadDayAsync(product, day, ct);
            var kept = 0;
            foreach (var t in LocalTickFiles.DropStale(raw))
            {
                // Stale prints are counted after filtering but before the gap check, so prints
                // outside the gaps are not counted as stale.
                kept++;
                if (!ChartedGap(t.Ts))
                    continue;
                batch.Add(ToTrade(symbol, t));
                newest = Math.Max(newest, t.Ts);
                LastPrice = t.Price;
                // Merging in batches caps the memory held between merges at about MaxBatch trades.
                if (batch.Count >= MaxBatch)
                {
                    await merge(batch);
                    Loaded += batch.Count;
                    batch = [];
                }
            }
            StaleDropped += raw.Count - kept;
            // un jour tenu à la fois
            raw = null;
        }
        // The last partial batch is merged here; an empty run calls merge zero times.
        if (batch.Count > 0) { await merge(batch); Loaded += batch.Count; }

        status(this.Describe(days));
        log?.Log("info", $"historique local {product} : {Loaded} trades sur {days.Count} séances, {StaleDropped} prints périmés écartés");

        // Rattrapage seulement si le dernier trou touche les dernières minutes.
        if (days.Count > 0 && gaps[^1].To >= now - TimeSpan.FromMinutes(5))
        for (var round = 0; round < CatchUpRounds && days.Count > 0; round++)
        {
            // The wait gives the recorder time to close the current bucket and append it to the
            // day file before it is reread.
            await Task.Delay(CatchUpDelay, ct);
            // If no session exists any more, LastOrDefault yields the default date, whose file is
            // missing, so the read returns nothing.
            var latest = (await files.DaysAsync(product, ct)).LastOrDefault();
            var raw = await files.ReadDayAsync(product, latest, ct);
            // Only prints newer than the newest already merged are taken, so rereading the whole
            // day does not duplicate trades.
            var fresh = LocalTickFiles.DropStale(raw).Where(t => t.Ts > newest && ChartedGap(t.Ts)).ToList();
            if (fresh.Count > 0)
            {
                newest = fresh.Max(t => t.Ts);
                LastPrice = fresh[^1].Price;
                await merge([.. fresh.Select(t => ToTrade(symbol, t))]);
                Loaded += fresh.Count;
                status(Describe(days));
            }
            // The contract check runs once, on the first round, comparing the last local price
            // with the live price relative to the live one: 5000 vs 5030 gives 0.6 %, above 0.5 %.
            if (round == 0 && livePrice is not null && LastPrice is { } last
                && livePrice() is { } live && Math.Abs(live - last) / live > ContractMismatchRatio)
            {
                onMismatch?.Invoke(last, live);
            }
        }
    }

    private string Describe(IReadOnlyList<DateOnly> days)
        => days.Count == 0 ? Welteno.Protocol.Lang.T("aucune séance récente") : Welteno.Protocol.Lang.T($"{Loaded / 1000} k trades en complément, depuis le {days[0]:dd/MM}");
}
