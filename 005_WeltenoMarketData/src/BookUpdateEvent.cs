/*
 * Immutable market event pairing an update type with bid and ask level arrays.
 */
namespace Welteno.MarketData;

public sealed record BookUpdateEvent(
    string Symbol,
    DateTimeOffset Time,
    BookUpdateType Type,
    BookLevel[] Bids,
    BookLevel[] Asks) : MarketEvent(Symbol, Time);
