namespace Welteno.MarketData;

/// <summary>
/// Tranche d'une bougie indicateur d'un symbole au comptant : horodatage en
/// secondes UTC et OHLC.
/// </summary>
public readonly record struct CashBar(long Time, double Open, double High, double Low, double Close);
