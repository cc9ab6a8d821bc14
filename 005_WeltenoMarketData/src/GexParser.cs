using System;
using System.Collections.Generic;

namespace Welteno.MarketData;

/// <summary>
/// The gamma structure for a product: all levels, the 0DTE levels, and the dealer-gamma notional
/// of each pane.
/// </summary>
public sealed record GexLevels(
    string Symbol,
    DateTimeOffset? AsOf,
    IReadOnlyList<GexLevel> All,
    IReadOnlyList<GexLevel> ZeroDte,
    GexNotional? Notional = null,        // dealer-gamma notional of the big "Combined" pane
    GexNotional? NotionalZeroDte = null);// dealer-gamma notional of the 0dte pane

/// <summary>
/// One strike row of a dealer-gamma datafeed: strike <paramref name="Price"/>, open-interest
/// measure <paramref name="Oi"/> and volume <paramref name="Vol"/>.
/// </summary>
public sealed record GexStrike(double Price, double Oi, double Vol);

/// <summary>
/// A product's parsed gamma page: <see cref="AsOf"/> is the timestamp read from the page,
/// <see cref="Rows"/> the strike rows.
/// </summary>
public sealed record GexProfile(string Symbol, DateTimeOffset? AsOf, IReadOnlyList<GexStrike> Rows);
