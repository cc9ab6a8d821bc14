/*
 * Turns a UI snapshot (session profile, one footprint candle and the trade tape) into per-row
 * dictionaries keyed by Ladder.RowKey of price, tick and group. Build sums the sold and bought
 * volume of levels that fall in the same row. The maxima give the largest values to scale bars
 * against.
 */
namespace Welteno.Host;

/// <summary>Une répartition agressive acheteur/vendeur d'un niveau de prix sur une période, en contrats.</summary>
public readonly record struct SideVolume(long Sold, long Bought)
{
    /// <summary>
    /// Positive when aggressive buying dominates, e.g. Bought 12, Sold 5 gives 7.
    /// </summary>
    public long Delta => Bought - Sold;
    public long Total => Bought + Sold;
}

/// <summary>Mesures dérivées pour l'affichage DOM : profils de volume par niveau et leurs maxima.</summary>
public sealed record DomAnalysis(
    IReadOnlyDictionary<long, SideVolume> Session,
    IReadOnlyDictionary<long, SideVolume> Footprint,
    IReadOnlyDictionary<long, (long Size, bool Buy)> LastTrades)
{
    /// <summary>
    /// DefaultIfEmpty(1) makes an empty dictionary yield 1 instead of Max throwing.
    /// </summary>
    public long MaxSession { get; } = Session.Values.Select(v => v.Total).DefaultIfEmpty(1).Max();
    public long MaxDelta { get; } = Session.Values.Select(v => Math.Abs(v.Delta)).DefaultIfEmpty(1).Max();
    public long MaxFootprint { get; } = Footprint.Values.Select(v => v.Total).DefaultIfEmpty(1).Max();

    /// <summary>Construit les profils depuis l'instantané UI : profil de session, plage footprint et dernières transactions.</summary>
    public static DomAnalysis Build(Analytics.Engine.UiProfile? profile,
        Analytics.Engine.UiFootprintCandle? footprint,
        IReadOnlyList<Analytics.Engine.UiTrade> tape,
        double tick,
        int recentTrades = 300,
        int group = 1)
    {
        static void Add(Dictionary<long, SideVolume> rows, long key, long sell, long buy)
        {
            // Summing on collision is what merges several prices grouped into one row.
            rows[key] = rows.TryGetValue(key, out var v)
                ? new SideVolume(v.Sold + sell, v.Bought + buy)
                : new SideVolume(sell, buy);
        }

        var session = new Dictionary<long, SideVolume>();
        // A null profile or footprint simply produces no rows.
        foreach (var level in profile?.Levels ?? Array.Empty<Analytics.Engine.UiProfileLevel>())
            Add(session, Ladder.RowKey(level.P, tick, group), level.S, level.B);

        var fp = new Dictionary<long, SideVolume>();
        foreach (var level in footprint?.Cells ?? Array.Empty<Analytics.Engine.UiFootprintCell>())
            Add(fp, Ladder.RowKey(level.P, tick, group), level.S, level.B);

        var last = new Dictionary<long, (long Size, bool Buy)>();
        // Only the first recentTrades tape entries are read, and TryAdd keeps the earliest of them
        // per row. Buy is true only when A equals "B".
        for (int i = 0; i < tape.Count && i < recentTrades; i++)
            last.TryAdd(Ladder.RowKey(tape[i].P, tick, group), (tape[i].S, tape[i].A == "B"));
        return new DomAnalysis(session, fp, last);
    }

    /// <summary>
    /// Holds three empty dictionaries, so each maximum is 1.
    /// </summary>
    public static readonly DomAnalysis Empty = new(
        new Dictionary<long, SideVolume>(),
        new Dictionary<long, SideVolume>(),
        new Dictionary<long, (long, bool)>());
}
