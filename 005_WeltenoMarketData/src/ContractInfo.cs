/*
 * Immutable contract description with exchange, tick size and point value; unlike the others, not
 * a MarketEvent.
 */
namespace Welteno.MarketData;

public sealed record ContractInfo(
    string Product,
    string Symbol,
    string Exchange,
    double TickSize,
    double PointValue);
