/*
 * Immutable records that carry candle, order book level, best bid and offer, and trade values,
 * with no behavior of their own.
 */
namespace Welteno.Analytics.Engine;
public sealed record UiCandle(
    long Time,
    double Open,
    double High,
    double Low,
    double Close,
    long Volume,
    long Buy,
    long Sell,
    long Delta,
    long Cvd,
    double Vwap,
    double VwapSd = 0)
{
    public long DeltaMin { get; init; }
    public long DeltaMax { get; init; }
}
public sealed record UiLevel(double P, long S, int O);
public sealed record UiBook(string State, string StaleReason, long Version,
    UiLevel[] Bids, UiLevel[] Asks, bool Crossed);
/// <summary>
/// The prices are nullable, so a side can have no price, while its size is always a plain long.
/// </summary>
public sealed record UiBbo(double? Bid, long BidSize, double? Ask, long AskSize);
public sealed record UiTrade(long N, double T, double P, long S, string A, bool I);
