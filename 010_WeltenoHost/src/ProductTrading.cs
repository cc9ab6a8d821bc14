using static Welteno.Protocol.Lang;

namespace Welteno.Host;

/// <summary>
/// Un symbole tradé ce jour-là : position nette + ordres actifs du groupe du compte.
/// PointValue = valeur monétaire d'un point du produit (le cash d'une limite en = ΔPx × Net × PointValue).
/// 0 = indisponible.
///
/// FlatPrice = le prix sur lequel une position ouverte peut être ré-ancrée (voir AtFlat). FromFlat marque
/// une position déjà ré-ancrée sur ce prix : elle ne l'est pas une seconde fois.
///
/// Beyond = les baskets dont la cible ou le stop dépasse le prix d'entrée, donc du mauvais côté : ils ne
/// couvrent rien QUELLE QUE SOIT la quantité. OCO = les baskets jumelles d'entrées limites.
///
/// Problem ≠ null = données inexploitables. On sait le dire, pas inventer.
/// </summary>
public sealed record ProductTrading(string Account, bool IsDemo, string Symbol, long Net, double AvgPrice,
    double? OpenPnl, double? DayPnl, IReadOnlyList<Welteno.MarketData.Trading.WorkingOrder> Orders, string Problem, double PointValue = 0)
{
    public static readonly ProductTrading None = new("", false, null, 0, 0, null, null, Array.Empty<Welteno.MarketData.Trading.WorkingOrder>(), T("Ordres indisponibles."));

    public double? FlatPrice { get; init; }
    public bool FromFlat { get; init; }

    /// <summary>
    /// Ré-ancre une position ouverte sur FlatPrice : AvgPrice prend ce prix et OpenPnl est décalé de
    /// l'écart de prix correspondant. Sans position, sans FlatPrice ou déjà ré-ancrée : inchangée.
    /// </summary>
    public ProductTrading AtFlat()
    {
        // A flat position has nothing to move, and a position already re-anchored keeps its first
        // shift rather than being shifted twice.
        if (Net == 0 || FlatPrice is not { } p || FromFlat) return this;
        // OpenPnl gains (old AvgPrice − FlatPrice) × Net × PointValue: long 2 at 100 re-anchored
        // on 98 with PointValue 50 adds 400. A null OpenPnl stays null; PointValue 0 moves the
        // price but not the cash.
        return this with { AvgPrice = p, OpenPnl = OpenPnl + (AvgPrice - p) * Net * PointValue, FromFlat = true };
    }

    /// <summary>
    /// Coverage is compared to |Net|, so a short of −3 needs 3 target contracts just as a long of 3
    /// does.
    /// </summary>
    public bool NeedsTarget => Net != 0 && Covered(false) < Math.Abs(Net);
    public bool NeedsStop => Net != 0 && Covered(true) < Math.Abs(Net);

    /// <summary>
    /// Stop orders (market or limit) count as stops, every other kind as targets; only orders
    /// that reduce the position add their Remaining.
    /// </summary>
    public long Covered(bool stops) => Orders.Where(o => Reduces(o) && (o.Kind is Welteno.MarketData.Trading.OrderKind.StopMarket or Welteno.MarketData.Trading.OrderKind.StopLimit) == stops).Sum(o => o.Remaining);

    public IReadOnlySet<string> Beyond { get; init; } = new HashSet<string>();
    public IReadOnlySet<string> Oco { get; init; } = new HashSet<string>();

    /// <summary>
    /// A long is reduced by sells and a short by buys; baskets listed in Beyond never count,
    /// whatever their quantity.
    /// </summary>
    public bool Reduces(Welteno.MarketData.Trading.WorkingOrder o) => Net != 0 && (Net > 0) == (o.Side == Welteno.MarketData.Trading.OrderSide.Sell) && !Beyond.Contains(o.BasketId);
}
