using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>Suit un produit sur plusieurs mois, contrat par contrat.
///
/// <para>Cette classe reconstitue la série continue à partir du contrat actuel : les mois précédents
/// viennent de leurs propres contrats, chacun limité à son segment, et passent par le cache par jour
/// calendaire.</para>
///
/// <para>Une date de roll fixe peut être fausse : au moment du roll, le contrat qui finit détient parfois
/// encore plus de volume que le suivant. La FRONTIÈRE est donc lue sur les volumes quotidiens déjà
/// archivés des deux contrats ; le calendrier vaut en l'absence de données, notamment pour des mois
/// jamais vus.</para></summary>
public sealed class ContinuousHistory
{
    private readonly HistoryService _service;
    private readonly HistoryCache _cache;
    private readonly ILogSink _log;
    private readonly int _mergeBatch, _pageSize;

    // Contrat à chaque position : Segments[0] = contrat actuel, puis les précédents. Utilisé pour
    // choisir la source d'un jour et l'expiration d'un contrat sélectionnable.
    public IReadOnlyList<(string Symbol, DateTimeOffset From, DateTimeOffset To)> Segments { get; private set; }
        = Array.Empty<(string Symbol, DateTimeOffset From, DateTimeOffset To)>();

    /// <summary>Vrai dès qu'un passage a vu <c>PERMISSION_DENIED</c> sur le contrat actuel. Lu juste
    /// après <see cref="RunAsync"/>.</summary>
    public bool CurrentSessionDenied { get; private set; }
    public ContinuousHistory(HistoryService service, HistoryCache cache, ILogSink? log = null,
        int mergeBatch = 200_000, int pageSize = 10_000)
    {
        _service = service; _cache = cache; _log = log ?? NullLogSink.Instance;
        _mergeBatch = mergeBatch; _pageSize = pageSize;
    }

    public async Task RunAsync(ContractInfo current, int months, TimeSpan memoryWindow,
        Func<IReadOnlyList<TradeEvent>, Task> merge,
        Action<HistorySyncStatus>? status = null, DateTimeOffset? now = null,
        CancellationToken ct = default,
        Action? windowLoaded = null, Action<DateTimeOffset>? sessionDenied = null,
        TimeSpan? maxDepth = null)
    {
        var nowUtc = now ?? DateTimeOffset.UtcNow;
        var today = DateOnly.FromDateTime(nowUtc.UtcDateTime);

        // Les contrats à parcourir, du plus récent au plus ancien.
        var d0 = ContractChain.TryParse(current.Product, current.Symbol, today);
        var chain = d0 is null ? (IReadOnlyList<FutureExpiry>)Array.Empty<FutureExpiry>()
                               : ContractChain.PreviousChain(d0, today, months);

        // Une frontière par paire de contrats consécutifs.
        var boundaries = new List<DateTimeOffset>();
        var older = d0;
        // Boundaries follow the chain from newest to oldest. boundaries[i] separates chain[i] from
        // the contract just after it (d0 for i = 0).
        foreach (var prev in chain) { boundaries.Add(Boundary(prev, older)); older = prev; }

        var segs = new List<(string Symbol, DateTimeOffset From, DateTimeOffset To)>();
        // The current contract runs from the first boundary with no upper limit. Without a chain,
        // it starts at MinValue.
        segs.Add((current.Symbol.ToUpperInvariant(), boundaries.Count > 0 ? boundaries[0] : DateTimeOffset.MinValue,
            DateTimeOffset.MaxValue));
        // chain[i] takes the range [boundaries[i+1], boundaries[i]). The oldest contract has no
        // lower limit.
        for (int i = 0; i < chain.Count; i++) segs.Add((chain[i].Symbol, i + 1 < boundaries.Count
            ? boundaries[i + 1] : DateTimeOffset.MinValue, boundaries[i]));
        Segments = segs;

        // Chaque contrat ne fusionne que les trades de son segment : laisser arriver des trades du
        // contrat maintenant actif dans un calcul sur l'expiré les compterait deux fois.
        DateTimeOffset rollIn = segs[0].From;
        // The current contract is limited only by its roll-in time. No memory floor applies to it.
        Task Merge(IReadOnlyList<TradeEvent> chunk) => Merge2(chunk, rollIn, DateTimeOffset.MaxValue,
            DateTimeOffset.MinValue);
        Task Merge2(IReadOnlyList<TradeEvent> chunk, DateTimeOffset lower, DateTimeOffset upper,
            DateTimeOffset memoryFloor)
        {
            // The range is half-open, so a trade exactly at a boundary belongs to the newer
            // contract only. This keeps it from being merged twice.
            var scoped = chunk.Where(t => t.Time >= lower && t.Time < upper && t.Time >= memoryFloor)
                .ToList();
            return scoped.Count == 0 ? Task.CompletedTask : merge(scoped);
        }

        // Sans contrat précédent dans la chaîne, l'historique commence au dernier roll connu.
        DateTimeOffset? historyStart = d0 is not null && chain.Count == 0
            ? ContractChain.SessionStart(ContractChain.Previous(d0).RuleRoll) : null;
        // A start in the future is ignored.
        if (historyStart.HasValue && historyStart.Value > nowUtc) historyStart = null;
        var effectiveMaxDepth = false;
        if (maxDepth is { } depth)
        {
            var cutoff = nowUtc - depth;
            // The depth cutoff applies only when it is later than the roll start. It then becomes
            // the start and is flagged as a depth limit.
            if (historyStart is null || cutoff > historyStart) { historyStart = cutoff; effectiveMaxDepth = true; }
        }
        // Le contrat ACTUEL s'enrichit lui aussi : sa fenêtre en mémoire vient du serveur à chaque
        // ouverture, le streaming ne recouvrant pas un arrêt.
        var sync = new HistorySync(_service, _cache, _log, _mergeBatch, _pageSize);
        await sync.RunAsync(current, memoryWindow,
            Merge, status, nowUtc, ct, windowLoaded, sessionDenied, historyStart, effectiveMaxDepth)
            .ConfigureAwait(false);
        CurrentSessionDenied = sync.CurrentSessionDenied;
        // The floor comes from the newest cached tick of the current contract, or from now when
        // the cache is empty. Older contracts merge nothing below it.
        var memoryFloor = (_cache.ReadIndex(current.Symbol).Newest ?? nowUtc) - memoryWindow;

        for (int i = 0; i < chain.Count; i++)
        {
            ct.ThrowIfCancellationRequested();
            var c = chain[i];
            var seg = segs[i + 1];
            var (from, to) = (seg.From, seg.To);
            // Same contract details with the older symbol only.
            var contract = current with { Symbol = c.Symbol };
            // Le jour d'expiration complet doit être lu : la borne est le minuit qui le suit.
            var toUtc = new DateTimeOffset(c.Expiration.AddDays(1).ToDateTime(TimeOnly.MinValue),
                TimeSpan.Zero);
            // This is the span from the floor up to the end of the expiration day. Example: floor
            // on March 1 and toUtc on March 21 give 20 days. A toUtc before the floor gives a
            // negative span, which is clamped to zero.
            var memory = toUtc - memoryFloor;
            try
            {
                // A fresh sync per contract, run as if "now" were the end of its expiration day.
                // It skips the window, denial and depth callbacks.
                await new HistorySync(_service, _cache, _log, _mergeBatch, _pageSize).RunAsync(contract,
                    memory > TimeSpan.Zero ? memory : TimeSpan.Zero,
                    chunk => Merge2(chunk, from, to, memoryFloor), status, toUtc, ct,
                    null, null, null, false).ConfigureAwait(false);
            }
            catch (WeltenoException ex)
            {
                // Un contrat indisponible n'arrête pas la série : les autres mois gardent un
                // graphique continu.
                _log.Log("warn", $"historique {c.Symbol} indisponible : {ex.Message}");
                // Reports zero counts so the status consumer still sees an entry for the
                // unavailable contract.
                status?.Invoke(new HistorySyncStatus(c.Symbol, "indisponible", 0, 0, null, null, false));
            }
        }
        _log.Log("info", $"contrat continu {current.Product} : {string.Join(", ",
            segs.Select(s => $"{s.Symbol} depuis {s.From:yyyy-MM-dd HH:mm}Z"))}");
    }

    /// <summary>Frontière entre un contrat qui expire et le suivant : par les volumes quotidiens si les
    /// deux en ont dans le cache, sinon par la règle.</summary>
    private DateTimeOffset Boundary(FutureExpiry expiring, FutureExpiry next)
    {
        // Volume-based rolls need archived daily counts for both contracts. If either is empty,
        // the calendar rule applies.
        var va = DailyCounts(expiring.Symbol); var vb = DailyCounts(next.Symbol);
        return ContractChain.SessionStart(va.Count > 0 && vb.Count > 0
            ? ContractChain.VolumeRoll(expiring, va, vb) : expiring.RuleRoll);
    }

    /// <summary>Nombre de trades par jour d'un contrat, lu depuis le manifeste du cache.</summary>
    private Dictionary<DateOnly, long> DailyCounts(string symbol)
        => _cache.ReadManifest(symbol).ToDictionary(kv => DateOnly.ParseExact(kv.Key, "yyyy-MM-dd"),
            kv => kv.Value.Trades);
}
