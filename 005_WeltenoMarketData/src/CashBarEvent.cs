namespace Welteno.MarketData;

/// <summary>
/// Bougie indicateur d'un symbole au comptant. <see cref="Closed"/> vrai
/// désigne la bougie achevée.
/// </summary>
public sealed record CashBarEvent(string Symbol, CashBar Bar, bool Closed);
