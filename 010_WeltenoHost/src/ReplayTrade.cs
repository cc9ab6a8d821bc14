namespace Welteno.Host;

/// One trade with its excursion, when one was captured.
public sealed record ReplayTrade(TradeLine Trade, Excursion? Excursion)
{
    /// Dollar value of the adverse excursion.
    public double? AdverseDollars => Excursion is { } x ? TradeExcursions.Dollars(Trade, x.Adverse) : null;
    /// Dollar value of the favorable excursion.
    public double? FavorableDollars => Excursion is { } x ? TradeExcursions.Dollars(Trade, x.Favorable) : null;
}
