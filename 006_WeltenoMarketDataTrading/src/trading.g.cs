using System.Globalization;

namespace Welteno.MarketData.Trading;

public sealed record OrderRequest(
    string Symbol,
    string Exchange,
    OrderSide Side,
    OrderKind Kind,
    long Quantity,
    double? Price = null,
    double? Trigger = null,
    BracketPlan? Bracket = null,
    int TrailTicks = 0,
    string? Origin = null
)
{
    public string Describe()
    {
        var inv = CultureInfo.InvariantCulture;
        string pricePart = Price is double price
            ? " à " + price.ToString("0.#####", inv)
            : Trigger is double trigger
                ? " déclenché à " + trigger.ToString("0.#####", inv)
                : "";
        string bracketPart = Bracket is { } bracket
            ? $" avec bracket (stop {bracket.StopTicks}, objectif {bracket.TargetTicks} ticks)"
            : "";
        string trailPart = TrailTicks > 0 && Bracket is null
            ? $" suiveur à {TrailTicks} ticks"
            : "";
        string originPart = Origin is null ? "" : ", depuis " + Origin;
        return $"{Side} {Quantity} {Symbol} {Kind}{pricePart}{bracketPart}{trailPart}{originPart}";
    }
}

public sealed record RiskLimits(
    double? MaxDailyLoss,
    double? MaxDailyGain
);
