using System.Text.Json;
using Welteno.Analytics;
using Welteno.MarketData.Trading;
using Welteno.OrderBook;
using Welteno.Protocol;
using Welteno.Recorder;
using Welteno.Recorder.Storage;
using static Welteno.Protocol.Lang;

namespace Welteno.Host;

public sealed partial class TradingCoordinator : IProtectionExecution
{
    /// <summary>
    /// Places the follower's copy of a primary order again through the given
    /// action, as long as the copy is still working at a price, and remembers
    /// the new copy against the replaced primary basket.
    /// </summary>
    private async Task ReplayOnFollowerAsync(ITradingGateway follower, string followerAccount, string followerBasket, Func<ITradingGateway, string, WorkingOrder, long, Task<string?>> action, string? replaced)
    {
        var order = follower.Book.Orders(followerAccount).FirstOrDefault(o => o.BasketId == followerBasket && o.Remaining > 0);
        // A copy that is filled, cancelled or has no price is left alone.
        if (order?.Level is null) return;
        var basket = await action(follower, followerAccount, order, follower.Book.Position(followerAccount, order.Symbol)?.Net ?? 0);
        // The new copy is only remembered when both the replaced primary basket and the new basket
        // are known.
        if (replaced != null && basket != null) RememberCopy(replaced, followerAccount, basket);
    }

    /// <summary>
    /// Moves the stop or target of a pending entry's bracket to a new price and
    /// applies the same distance to the registered copies.
    /// </summary>
    private async Task CopyBracketUpdateAsync(ITradingGateway service, string account, string product, string entryBasket, double price, string role)
    {
        var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == entryBasket)
            ?? throw new TradingRefusedException(T("L'ordre d'entrée n'est plus en cours."));
        if (order.Level is not { } entry)
            throw new TradingRefusedException(T("L'ordre d'entrée n'a pas de prix."));
        double tickSize = OrderSpec(order.Symbol).TickSize;
        int sign = order.Side == Welteno.MarketData.Trading.OrderSide.Buy ? 1 : -1;
        double level = OrderPrice(product, price);
        bool stop = role == "SL";
        // Ticks are measured from the entry toward the loss side for a stop and the gain side for
        // a target. Example: a buy entry at 100.00, a stop at 99.50 and a tick of 0.25 give
        // (100.00 - 99.50) * 1 / 0.25 = 2 ticks.
        int ticks = (int)Math.Round((stop ? (entry - level) * sign : (level - entry) * sign) / tickSize);
        if (ticks <= 0) throw new TradingRefusedException(stop
            ? T("Le stop doit rester du côté de la perte par rapport à l'entrée.")
            : T("L'objectif doit rester du côté du gain par rapport à l'entrée."));
        // An unknown bracket falls back to all zeros, which the next check refuses, so a move is
        // never sent without a known current distance.
        var current = PendingBracketOf(entryBasket) ?? new BracketPlan(0, 0, 0, 0, 0);
        if ((stop ? current.StopTicks : current.TargetTicks) <= 0)
            throw new TradingRefusedException(T("Distance actuelle du bracket inconnue : déplacement non envoyé."));
        // The move is recorded before the await so the check after it can tell whether the entry
        // was cleared meanwhile; the new distance is only remembered if the record is still there.
        lock (_pendingBrackets) _bracketMoves[entryBasket] = (current, DateTime.UtcNow);
        await service.UpdateBracketAsync(entryBasket, current,
            stop ? ticks : null, stop ? null : ticks, account);
        lock (_pendingBrackets)
            if (_bracketMoves.ContainsKey(entryBasket)) RememberBracket(entryBasket, stop ? current with { StopTicks = ticks } : current with { TargetTicks = ticks });
        // Followers receive the same tick distance rather than the same price, so each copy keeps
        // the offset from its own entry.
        foreach (var (follower, target, followerBasket) in CopiesOf(account, entryBasket, order))
            await GuardedCopy(target, () => follower.UpdateBracketAsync(followerBasket, current,
                stop ? ticks : null, stop ? null : ticks, target));
        _tradingDirty = true;
    }

    /// <summary>
    /// Moves a working order and its registered copies through their own
    /// execution paths while refreshing the trailing offset of a trailing order.
    /// </summary>
    private async Task ModifyOrderPriceAsync(ITradingGateway service, string account, string product, string basket, double price)
    {
        double rounded = OrderPrice(product, price);
        var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket);
        // The trailing offset is the distance from the last price to the new price in whole ticks,
        // never below 1.
        if (order is not null && order.TrailTicks > 0 && LastPrice(product) is { } last)
            service.Book.NoteTrailing(basket,
                TrailDistance(last, rounded, OrderSpec(order.Symbol).TickSize));
        await service.ModifyAsync(basket, rounded, account);
        foreach (var (follower, target, followerBasket) in CopiesOf(account, basket, order))
            await GuardedCopy(target, () => follower.ModifyAsync(followerBasket, rounded, target));
    }

    /// <summary>
    /// Cancels a working order, then its registered copies through their own
    /// execution paths.
    /// </summary>
    private async Task CancelWorkingOrderAsync(ITradingGateway service, string account, string basket)
    {
        var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket);
        // Copies are collected before the primary cancel, while the order may still be in the
        // book; looking them up afterwards could find no order to match against.
        var copies = CopiesOf(account, basket, order);
        await service.CancelAsync(basket, account);
        foreach (var (follower, target, followerBasket) in copies)
            await GuardedCopy(target, () => follower.CancelAsync(followerBasket, target));
    }
}
