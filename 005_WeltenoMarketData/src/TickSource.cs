namespace Welteno.MarketData;

/// <summary>
/// Un tick du source local, avec le côté de l'agresseur et, s'il est connu,
/// le meilleur prix de chaque côté.
/// </summary>
/// <param name="Ts">Le temps du tic, en secondes.</param>
/// <param name="Bid">La meilleure offre.</param>
public readonly record struct LocalTick(
    double Ts,
    double Price,
    long Size,
    Aggressor Aggressor,
    double Bid = 0,
    double Ask = 0,
    long BidSize = 0,
    long AskSize = 0);

/// <summary>
/// Le fournisseur de ticks historiques local.
/// </summary>
public interface ITickSource
{
    /// <summary>Les jours disponibles du produit, du plus ancien au plus récent.</summary>
    Task<IReadOnlyList<DateOnly>> DaysAsync(string product,
        CancellationToken ct = default);

    /// <summary>Le train-tape d'un jour, conformé.</summary>
    Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day,
        CancellationToken ct = default);

    /// <summary>
    /// Une page d'un jour à partir d'un curseur. Par défaut, le jour entier,
    /// sans décompte.
    /// </summary>
    /// <param name="offset">
    /// Le curseur : le nombre de tics déjà lus depuis le début du jour. Un
    /// curseur au-delà du jour rend <see cref="TickOffsetLostException"/>,
    /// et l'appelant repart du début du jour.
    /// </param>
    async Task<TickPage> ReadDayFromAsync(string product, DateOnly day,
        long offset, CancellationToken ct = default)
        => new(await ReadDayAsync(product, day, ct), null);
}

/// <summary>
/// Total is null when the source gives no count, as in the default whole-day read.
/// </summary>
public sealed record TickPage(List<LocalTick> Ticks, long? Total = null);

/// <summary>
/// Un curseur au-delà du décompte du jour : le fichier y livre un jour plus
/// court. L'appelant reprend l'état à zéro et repart du début du jour.
/// </summary>
public sealed class TickOffsetLostException(string message) : Exception(message);
