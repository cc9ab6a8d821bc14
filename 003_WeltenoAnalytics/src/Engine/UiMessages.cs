namespace Welteno.Analytics.Engine;

public sealed record UiProfileLevel(double P, long V, long B, long S);

/// <summary>
/// Poc, Vah and Val are nullable, presumably for a profile with no levels.
/// </summary>
public sealed record UiProfile(UiProfileLevel[] Levels, double? Poc, double? Vah, double? Val, long Total);

public sealed record UiSession(
    string Session,
    double Open,
    double High,
    double Low,
    double Close,
    double? PrevClose,
    double? PartialFrom);

public sealed record UiFootprintCell(double P, long B, long S);

public sealed record UiFootprintCandle(
    long Time,
    UiFootprintCell[] Cells,
    double[] BuyImbalances,
    double[] SellImbalances);

/// <summary>
/// Records compare by value, but array members like Candles and Tape compare by reference, so two
/// snapshots with equal contents differ unless they share the same arrays.
/// </summary>
public sealed record UiSnapshot(
    string Type,
    string Symbol,
    string? Contract,
    int Timeframe,
    double TickSize,
    UiCandle[] Candles,
    UiProfile? Profile,
    UiSession? Session,
    UiTrade[] Tape);

/// <summary>
/// The live market of a product: new tape prints, book, best bid/offer, session levels and, on
/// request, the session profile. A null member leaves the previous value in place.
/// </summary>
public sealed record UiMarket(
    string Type,
    string Symbol,
    string? Contract,
    double TickSize,
    UiTrade[] Trades,
    UiBook? Book,
    UiBbo? Bbo,
    UiSession? Session,
    UiProfile? Profile);

/// <summary>The candles of a timeframe changed since the last message, oldest first.</summary>
public sealed record UiCandles(string Type, string Symbol, int Timeframe, UiCandle[] Candles);

/// <summary>The footprint candles of a timeframe over a time range, oldest first.</summary>
public sealed record UiFootprint(string Type, string Symbol, int Timeframe, UiFootprintCandle[] Candles);
