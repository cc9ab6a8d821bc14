/*
 * Market event listing volume per price as an array of (Price, Volume) tuples.
 */
namespace Welteno.MarketData;

public sealed record VolumeAtPriceEvent(
    string Symbol,
    DateTimeOffset Time,
    (double Price, long Volume)[] Levels) : MarketEvent(Symbol, Time);
