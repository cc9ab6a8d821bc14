using Welteno.Host;
using Welteno.MarketData.Trading;

namespace Welteno.Tests.P010;

/// <summary>Which working order can still take a stop or an objective of its own (the entry buttons of the chart).</summary>
public sealed class TradingRuleTests
{
    /// <summary>
    /// Limit orders get a limit price of 5000 and stop-market orders a stop price of 5010. Other
    /// kinds carry neither. Only the fill and the trail vary between cases.
    /// </summary>
    private static WorkingOrder Order(OrderSide side, OrderKind kind = OrderKind.Limit, long filled = 0, int trail = 0) =>
        new("B1", "SIM-ACCOUNT", "ESM6", "CME", side, kind, 2, filled, kind == OrderKind.Limit ? 5000 : null,
            kind == OrderKind.StopMarket ? 5010 : null, null, trail);

    [Test]
    public void UntouchedEntryWhileFlatTakesABracket()
    {
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Buy), 0, false), Is.True);
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Buy, OrderKind.StopMarket), 0, false), Is.True);
    }

    [Test]
    public void PartFilledTrailingOrMarketOrdersDoNot()
    {
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Buy, filled: 1), 0, false), Is.False);
        // A trail of 4 is enough to rule the order out, even unfilled while flat.
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Buy, OrderKind.StopMarket, trail: 4), 0, false), Is.False);
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Buy, OrderKind.Market), 0, false), Is.False);
    }

    [Test]
    public void OrderReducingThePositionIsNoEntryUnlessItTurnsItAround()
    {
        // With a long of one, a sell counts as an entry only when the flag is set. A buy that adds
        // to the long counts either way.
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Sell), 1, false), Is.False);
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Sell), 1, true), Is.True);
        Assert.That(TradingCoordinator.IsBareEntry(Order(OrderSide.Buy), 1, false), Is.True);
    }
}
