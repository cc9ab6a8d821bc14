namespace Welteno.MarketData;

/// <summary>
/// Symboles suivis pour le flux d'options.
/// </summary>
public static class OptionsFlowSymbols
{
    public static IReadOnlyList<string> All { get; } = new[] { "NQ", "ES", "QQQ", "NDX", "SPX", "SPY" };

    /// <summary>
    /// The match is exact and case-sensitive.
    /// </summary>
    public static bool Has(string symbol) => All.Contains(symbol);
}

/// <summary>
/// Point du flux d'options : delta net, prime nette et montants des calls et des puts.
/// Le notionnel est leur somme (un montant absent compte pour zéro), absent si les deux
/// manquent.
/// </summary>
public readonly record struct FlowPoint(
    long Time, double NetDelta, double NetPremium, double? Calls, double? Puts)
{
    /// <summary>
    /// One missing side counts as zero, so calls of 5 with no puts give a notional of 5; only when
    /// both are missing is it null.
    /// </summary>
    public double? Notional => Calls is not null || Puts is not null
        ? (Calls ?? 0) + (Puts ?? 0) : null;
}

public sealed record OptionsFlowEvent(string Symbol, DateOnly Day, FlowPoint Cum);
