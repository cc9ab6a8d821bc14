namespace Welteno.Host;

/// <summary>
/// A position's protection legs as an intent: stop and target prices for one
/// account and symbol, with optional baskets for each leg.
/// </summary>
/// <param name="Id">Identifier of the intent.</param>
/// <param name="Account">Account, verbatim.</param>
/// <param name="Symbol">Symbol, verbatim.</param>
/// <param name="Cycle">Cycle number per (account, symbol).</param>
/// <param name="Long">True for a long position.</param>
/// <param name="Quantity">Protected size.</param>
/// <param name="StopPrice">Protective stop trigger price.</param>
/// <param name="TargetPrice">Profit-target price.</param>
/// <param name="At">Intent time.</param>
/// <param name="StopBasket">Basket of the stop leg, if any.</param>
/// <param name="TargetBasket">Basket of the target leg, if any.</param>
public sealed record ProtectionIntent(
  string Id,
  string Account,
  string Symbol,
  int Cycle,
  bool Long,
  long Quantity,
  double StopPrice,
  double TargetPrice,
  DateTimeOffset At,
  string? StopBasket = null,
  string? TargetBasket = null);
