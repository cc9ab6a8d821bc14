/*
 * Immutable market event carrying top-of-book bid and ask price, size and order count, with
 * separate presence and cleared flags per side.
 */
namespace Welteno.MarketData;

public sealed record BboEvent(
    string Symbol,
    DateTimeOffset Time,
    bool HasBid,
    bool BidCleared,
    double BidPrice,
    long BidSize,
    int BidOrders,
    bool HasAsk,
    bool AskCleared,
    double AskPrice,
    long AskSize,
    int AskOrders,
    bool IsSnapshot) : MarketEvent(Symbol, Time);
