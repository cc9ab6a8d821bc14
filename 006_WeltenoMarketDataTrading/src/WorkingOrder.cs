namespace Welteno.MarketData.Trading;

/// <summary>
/// Live state of one working order. One row per open order.
/// Quantities are contract integers.
/// </summary>
public sealed record WorkingOrder(
    string BasketId,
    string Account,
    string Symbol,
    string Exchange,
    OrderSide Side,
    OrderKind Kind,
    long Quantity,
    long Filled,
    double? Price,
    double? Trigger,
    string? ParentBasket,
    int TrailTicks = 0)
{
    /// <summary>
    /// The order's single price level: the trigger for stop kinds, the price
    /// for all others. Orders without one (market orders) report null.
    /// </summary>
    public double? Level => Kind is OrderKind.StopMarket or OrderKind.StopLimit ? Trigger : Price;

    /// <summary>
    /// Clamped at zero so an overfill (Filled greater than Quantity) reports nothing left rather
    /// than a negative amount. Example: Quantity 5, Filled 7 gives 0; Quantity 5, Filled 2 gives 3.
    /// Filled is not checked against zero here, so a negative Filled would raise Remaining above
    /// Quantity.
    /// </summary>
    public long Remaining => Math.Max(0, Quantity - Filled);
}

/// <summary>
/// Consolidated per-(Account, Symbol) position in contracts.
/// Net positive = net long, negative = net short, zero = flat.
/// Exchange is null where the source does not report one.
/// </summary>
public sealed record PositionInfo(
    string Account,
    string Symbol,
    long Net,
    double AvgPrice,
    double DayPnl,
    long Fills,
    string? Exchange = null);

/// <summary>Per-account scalars.</summary>
public sealed record AccountMetrics(double? Balance, double? BuyingPower, double? Commission);

/// <summary>
/// One fill, in contracts.
/// </summary>
public sealed record FillInfo(
    string Account,
    string Symbol,
    OrderSide Side,
    long Quantity,
    double Price,
    DateTimeOffset At,
    string Id,
    double Commission,
    DateTime? WallClock = null,
    bool Reliable = true)
{
    /// <summary>
    /// Ordering key in ticks: the UTC ticks of <see cref="At"/> for reliable
    /// fills; for unreliable ones the ticks of <see cref="WallClock"/>,
    /// falling back to the UTC ticks of <see cref="At"/> when it is absent.
    /// </summary>
    public long SortKey => Reliable ? At.UtcTicks : (WallClock?.Ticks ?? At.UtcTicks);
}
