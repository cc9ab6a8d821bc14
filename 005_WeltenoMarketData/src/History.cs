using System.IO.Compression;
using System.Security.Cryptography;
using System.Text.Json;
using Parquet.Serialization;

namespace Welteno.MarketData;

/// <summary>
/// Ce qu'un cache sait d'un instrument, assez pour décider sans aller le voir.
/// </summary>
/// <param name="Oldest">La journée la plus ancienne, si le cache n'est pas vide.</param>
/// <param name="OldestCount">Ce que l'hôte a rapporté de la journée la plus ancienne.</param>
/// <param name="Newest">La journée la plus récente, si le cache n'est pas vide.</param>
/// <param name="NewestCount">Ce que l'hôte a rapporté de la journée la plus récente.</param>
/// <param name="Complete">
/// Vrai si l'hôte a dit du passé qu'il n'en manque pas, et que de la
/// journée la plus récente il n'a pas de corrections en attente.
/// </param>
/// <param name="Trades">
/// Total du nombre de trades des journées en cache.
/// </param>
public sealed record HistoryCacheIndex(
    DateTimeOffset? Oldest, int OldestCount,
    DateTimeOffset? Newest, int NewestCount,
    bool Complete, long Trades)
{
    /// <summary>
    /// Shared instance for a cache with no days. Both dates are null, both counts are zero, and
    /// Complete is false, so an empty cache never passes for a complete one. Since records compare
    /// by value, any index built with these same six values equals Empty.
    /// </summary>
    public static HistoryCacheIndex Empty { get; } = new(null, 0, null, 0, false, 0);
}

/// <summary>Une journée connue du cache, comme le fichier qui la porte.</summary>
/// <param name="Format">Le format du fichier : <c>zst</c>, <c>parquet</c>, ou un autre.</param>
/// <param name="Bytes">Sa taille telle qu'elle est sur le disque.</param>
/// <param name="Sha256">Son empreinte, en hexadécimal minuscule.</param>
/// <param name="Trades">Le nombre de trades que l'hôte en a rapporté.</param>
public sealed record HistoryDayEntry(string Format, long Bytes, string Sha256, long Trades);
