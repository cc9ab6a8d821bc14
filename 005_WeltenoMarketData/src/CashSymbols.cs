using System.Collections.ObjectModel;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Symboles au comptant : indices de volatilité (VIX, VXN), indices, actions
/// ou ETF des sous-jacents.
/// </summary>
public static class CashSymbols
{
    /// <summary>
    /// VIX and VXN have no entry in FutureOf, so HasOptions is false for both, while IsCash is
    /// still true because they are listed in All.
    /// </summary>
    public const string Vix = "VIX";
    public const string Vxn = "VXN";

    /// <summary>Pas d'un point de cash.</summary>
    public const double TickSize = 0.01;

    /// <summary>Le produit est-il un symbole au comptant ?</summary>
    public static bool IsCash(string product) => All.Contains(product);

    /// <summary>Produit de futures du sous-jacent d'un symbole au comptant,
    /// <c>null</c> s'il n'en a pas.</summary>
    public static string? FutureOf(string symbol) => symbol switch
    {
        "QQQ" or "NDX" => "NQ",
        "SPX" or "SPY" => "ES",
        _ => null,
    };

    /// <summary>Le symbole a-t-il un produit de futures sous-jacent ?</summary>
    public static bool HasOptions(string symbol) => FutureOf(symbol) != null;

    /// <summary>
    /// Any symbol without a case is returned unchanged instead of raising an error, so callers
    /// always get a displayable label.
    /// </summary>
    public static string Describe(string symbol) => symbol switch
    {
        "QQQ" => Lang.T("QQQ, ETF du Nasdaq 100"),
        "NDX" => Lang.T("NDX, indice Nasdaq 100"),
        "SPX" => Lang.T("SPX, indice S&P 500"),
        "SPY" => Lang.T("SPY, ETF du S&P 500"),
        Vix => Lang.T("VIX, volatilité attendue du S&P 500"),
        Vxn => Lang.T("VXN recalculé, volatilité attendue du Nasdaq 100"),
        _ => symbol,
    };

    /// <summary>Symboles du groupe au comptant, dans l'ordre du catalogue.</summary>
    public static IReadOnlyList<string> All { get; } =
        new ReadOnlyCollection<string>(["QQQ", "NDX", "SPX", "SPY", Vix, Vxn]);
}
