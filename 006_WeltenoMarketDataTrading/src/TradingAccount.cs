namespace Welteno.MarketData.Trading;

/// <summary>Un compte de trading accessible.</summary>
public sealed record TradingAccount(
    string FcmId,
    string IbId,
    string AccountId,
    string Name,
    string? LossLimit = null);
