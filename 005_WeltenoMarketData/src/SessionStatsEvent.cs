/*
 * Market event holding session statistics; each figure is nullable, so any may be absent.
 */
namespace Welteno.MarketData;

public sealed record SessionStatsEvent(
    string Symbol,
    DateTimeOffset Time,
    double? Vwap,
    long? Volume,
    double? Open,
    double? High,
    double? Low) : MarketEvent(Symbol, Time);
