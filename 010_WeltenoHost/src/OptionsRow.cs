using Welteno.MarketData;
namespace Welteno.Host;

/// <summary>One level row: name, price, optional gap, signed gamma (the bars' scale
/// data), and bar color; <see cref="IsPrice"/> marks the last-price row.</summary>
public sealed record OptionsRow(string Name, double Price, double? Gap, double? Gex,
    string Color, bool IsPrice = false, GexNotional? Notional = null);
