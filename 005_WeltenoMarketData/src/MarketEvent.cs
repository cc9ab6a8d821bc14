namespace Welteno.MarketData;

/// <summary>
/// Orders is 0 when the feed sends no order count for the level.
/// </summary>
public readonly record struct BookLevel(double Price, long Size, int Orders);

public abstract record MarketEvent(string Symbol, DateTimeOffset Time);

/// <summary>
/// CumulativeVolume is null when the print carries no volume field.
/// </summary>
public sealed record TradeEvent(
    string Symbol,
    DateTimeOffset Time,
    double Price,
    long Size,
    Aggressor Aggressor,
    bool IsSnapshot = false,
    long? CumulativeVolume = null) : MarketEvent(Symbol, Time);

/// <summary>
/// Session metadata: the cumulative volume/VWAP carried by a
/// <c>LAST_TRADE</c> print, or the open/high/low carried by a statistics
/// message.
/// </summary>
public sealed record SessionStatsEvent(
    string Symbol,
    DateTimeOffset Time,
    double? Vwap,
    long? CumulativeVolume,
    double? SessionOpen,
    double? SessionHigh,
    double? SessionLow) : MarketEvent(Symbol, Time);

/// <summary>
/// Each side's Has*Update and *Cleared flags are independent. A price on a side with neither flag
/// carries no meaning.
/// </summary>
public sealed record BboEvent(
    string Symbol,
    DateTimeOffset Time,
    bool HasBidUpdate,
    bool BidCleared,
    double BidPrice,
    long? BidSize,
    int? BidOrders,
    bool HasAskUpdate,
    bool AskCleared,
    double AskPrice,
    long? AskSize,
    int? AskOrders,
    bool IsSnapshot) : MarketEvent(Symbol, Time);

/// <summary>
/// The bids and asks keep the feed's array order. They are not sorted here.
/// </summary>
public sealed record BookUpdateEvent(
    string Symbol,
    DateTimeOffset Time,
    BookUpdateType UpdateType,
    IReadOnlyList<BookLevel> Bids,
    IReadOnlyList<BookLevel> Asks) : MarketEvent(Symbol, Time);

/// <summary>
/// Volume by price, ascending, folded from one or more volume-at-price
/// responses with
/// <see cref="MarketEventNormalizer.FromVolumeAtPrice(IEnumerable{Renlarex.ResponseGetVolumeAtPrice}, DateTimeOffset)"/>.
/// </summary>
public sealed record VolumeAtPriceEvent(
    string Symbol,
    DateTimeOffset Time,
    (double Price, long Volume)[] Levels) : MarketEvent(Symbol, Time);
