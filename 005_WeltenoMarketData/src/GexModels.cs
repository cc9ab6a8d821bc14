using System;

namespace Welteno.MarketData;

/// <summary>
/// One named option-greek level for a product: its price, the series colour, and the pane it's
/// shown in, such as "combined" or "0dte".
///
/// <see cref="Gex"/> is the level's signed share of its pane's absolute dollar gamma, in [-1, 1].
/// Positive means dealer-long, negative means dealer-short. <see cref="Notional"/> holds the raw
/// call/put breakdown. <see cref="Strike"/> is the option strike the level sits on, or null where
/// the level isn't an explicit strike. These fields are null on levels that don't carry them.
/// </summary>
public sealed record GexLevel(
    string  Name,
    double  Price,
    string  Color,
    string  Kind,
    double? Gex,
    double? Strike   = null,
    GexNotional? Notional = null);

/// <summary>
/// The dollar dealer-gamma contribution of one <see cref="GexLevel"/>, split by option class.
/// <see cref="Total"/> = <see cref="Calls"/> + <see cref="Puts"/>.
/// </summary>
public sealed record GexNotional(double Total, double Calls, double Puts);

/// <summary>
/// A product's gamma structure joined to its underlying: the underlying it is anchored to, the
/// overlay mode, the product-to-underlying basis or ratio with its observation time, and the
/// levels themselves.
/// </summary>
public sealed record GexLinked(
    string          Product,
    string          Underlying,
    string          Mode,
    double?         Basis,       // product − underlying
    double?         Ratio,       // product / underlying
    DateTimeOffset? BasisAsOf,   // basis observation time
    GexLevels       Levels,
    bool            Live = true)
{
    /// <summary>Convenience: <c>Mode == "ratio"</c>. The overlay is an approximation, not the
    /// option's own underlying.</summary>
    public bool Approximate => Mode == "ratio";
}
