namespace Welteno.Host;

/// <summary>
/// The protective stop and profit target of one position, each with its basket.
/// </summary>
/// <param name="Account">Account, verbatim.</param>
/// <param name="Symbol">Symbol, verbatim.</param>
/// <param name="Cycle">Cycle number per (account, symbol).</param>
/// <param name="Long">True for a long position.</param>
/// <param name="Quantity">Protected size.</param>
/// <param name="StopBasket">Basket of the stop leg.</param>
/// <param name="TargetBasket">Basket of the target leg.</param>
/// <param name="StopPrice">Protective stop trigger price.</param>
/// <param name="TargetPrice">Profit-target price.</param>
public sealed record ProtectionPair(
  string Account,
  string Symbol,
  int Cycle,
  bool Long,
  long Quantity,
  string StopBasket,
  string TargetBasket,
  double StopPrice,
  double TargetPrice);
