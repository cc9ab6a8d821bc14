using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// The ticket's gestures: each one is routed to the platform of the chosen account (the demo
/// account by default), copied to the followers of a copy leader, and any refusal is shown to the
/// user instead of thrown.
/// </summary>
public sealed partial class TradingCoordinator
{
    /// <summary>
    /// Sends an entry for the product: at the market without a price, otherwise as the limit or
    /// stop the price gives against the last trade (or the forced kind), sized and bracketed by the
    /// panel's ticket.
    /// </summary>
    public void PlaceOrder(string product, OrderSide side, double? price = null, OrderKind? forced = null,
        string? onAccount = null, string? scope = null, string? origin = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            var ticket = TicketOf(scope);
            double? level = price is { } p ? OrderPrice(product, p) : null;
            var kind = forced ?? (level is { } at ? KindAt(product, side, at) ?? OrderKind.Limit : OrderKind.Market);
            var bracket = ticket.Bracket && (ticket.StopTicks > 0 || ticket.TargetTicks > 0)
                ? new BracketPlan(ticket.StopTicks, ticket.TargetTicks, ticket.TrailTriggerTicks,
                    ticket.BreakEvenTriggerTicks, ticket.BreakEvenOffsetTicks)
                : null;
            // With the ticket's Suiveur on, a stop follows the market at the distance it has when
            // placed, in whole ticks, never below 1.
            var trail = ticket.TrailingStops && kind == OrderKind.StopMarket && level is { } stopLevel && LastPrice(product) is { } last
                ? TrailDistance(last, stopLevel, OrderSpec(symbol).TickSize)
                : 0;
            // A stop carries its level as the trigger, a limit as its price; a market order has
            // neither.
            var request = new OrderRequest(symbol, ExchangeOf(symbol), side, kind, ticket.Quantity,
                kind is OrderKind.Limit or OrderKind.StopLimit ? level : null,
                kind is OrderKind.StopMarket or OrderKind.StopLimit ? level : null,
                bracket, trail, origin);
            CheckMaxQuantity(service, account, symbol, side, request.Quantity);
            var basket = await service.SubmitAsync(request, account);
            _host.PlaySound(SoundEvent.OrderPlaced);
            if (basket is not null && bracket is not null) RememberBracket(basket, bracket);
            WatchBreakEven(account, symbol, ticket);
            if (basket is not null && ticket.Oco) await PairOcoAsync(service, account, symbol, basket, scope);
            _tradingDirty = true;
            await ForFollowers(account, async (follower, followerAccount, f) =>
            {
                // A trailing copy is moved with its leader's stop (MoveTrailing), not on its own.
                var copy = await follower.SubmitAsync(request with { Quantity = f.QuantityFor(ticket.Quantity), TrailTicks = 0 }, followerAccount);
                if (basket is not null && copy is not null) RememberCopy(basket, followerAccount, copy);
            });
        }));

    /// <summary>Sets how many contracts a working order still has to fill; its copies follow.</summary>
    public void SetOrderQuantity(string basket, long remaining, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket && o.Remaining > 0)
                ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));
            if (remaining <= 0) throw new TradingRefusedException(Lang.T("La quantité doit rester d'au moins un contrat."));
            var copies = CopiesOf(account, basket, order);
            // The exits' passes keep a quantity set by hand instead of resizing it to the position.
            SizedByHand(basket, copies.Select(c => c.Basket));
            await service.ModifyQuantityAsync(basket, order.Filled + remaining, account);
            foreach (var (follower, target, followerBasket) in copies)
                await Guarded(target, async () =>
                {
                    var copy = follower.Book.Orders(target).FirstOrDefault(o => o.BasketId == followerBasket);
                    if (copy is not null) await follower.ModifyQuantityAsync(followerBasket, copy.Filled + remaining, target);
                });
            _tradingDirty = true;
        }));

    /// <summary>Takes the ticket's quantity off a working order; an order left with nothing is cancelled.</summary>
    public void ReduceOrder(string basket, string? onAccount = null, string? scope = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket && o.Remaining > 0)
                ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));
            var left = order.Remaining - TicketOf(scope).Quantity;
            if (left <= 0) await CancelWorkingOrderAsync(service, account, basket);
            else
            {
                SizedByHand(basket, []);
                await service.ModifyQuantityAsync(basket, order.Filled + left, account);
            }
            _tradingDirty = true;
        }));

    /// <summary>Closes the ticket's quantity of the product's position at the market, never more than it holds.</summary>
    public void ReducePosition(string product, string? onAccount = null, string? scope = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            var net = service.Book.Position(account, symbol)?.Net ?? 0;
            if (net == 0) throw new TradingRefusedException(Lang.T("Aucune position ouverte sur ce contrat."));
            var quantity = Math.Min(Math.Abs(net), TicketOf(scope).Quantity);
            var side = net > 0 ? OrderSide.Sell : OrderSide.Buy;
            await ReducePositionAsync(side, symbol, quantity, account);
            await ForFollowers(account, async (follower, followerAccount, f) =>
            {
                var followerNet = follower.Book.Position(followerAccount, symbol)?.Net ?? 0;
                if (followerNet != 0)
                    await ReducePositionAsync(side, symbol, Math.Min(Math.Abs(followerNet), f.QuantityFor(quantity)), followerAccount);
            });
        }));

    /// <summary>
    /// The position tool's order: an entry at its level with the stop and the objective drawn,
    /// turned into a bracket in ticks from the entry.
    /// </summary>
    public void PlacePositionOrder(string product, bool isLong, double entry, double stop, double target,
        long quantity, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            var tick = OrderSpec(symbol).TickSize;
            var level = OrderPrice(product, entry);
            var sign = isLong ? 1 : -1;
            var stopTicks = (int)Math.Round((level - OrderPrice(product, stop)) * sign / tick);
            var targetTicks = (int)Math.Round((OrderPrice(product, target) - level) * sign / tick);
            if (stopTicks <= 0 || targetTicks <= 0)
                throw new TradingRefusedException(Lang.T("Le stop doit être du côté de la perte et l'objectif du côté du gain."));
            var side = isLong ? OrderSide.Buy : OrderSide.Sell;
            CheckMaxQuantity(service, account, symbol, side, quantity);
            var kind = KindAt(product, side, level) ?? OrderKind.Limit;
            var bracket = new BracketPlan(stopTicks, targetTicks);
            var request = new OrderRequest(symbol, ExchangeOf(symbol), side, kind, quantity,
                kind == OrderKind.Limit ? level : null, kind == OrderKind.StopMarket ? level : null, bracket, 0, "position");
            var basket = await service.SubmitAsync(request, account);
            if (basket is not null) RememberBracket(basket, bracket);
            _host.PlaySound(SoundEvent.OrderPlaced);
            _tradingDirty = true;
        }));

    /// <summary>Covers the open position with a stop or an objective at the price, on the account and its followers.</summary>
    public void PlaceExit(string product, bool target, double price, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            var rounded = OrderPrice(product, price);
            await CoverPositionAsync(service, account, true, symbol, ExchangeOf(symbol), product, target, rounded);
            await ForFollowers(account, (follower, followerAccount, _) =>
                CoverPositionAsync(follower, followerAccount, false, symbol, ExchangeOf(symbol), product, target, rounded));
            _tradingDirty = true;
        }));

    /// <summary>Gives a pending entry a stop or an objective at the price.</summary>
    public void PlaceEntryExit(string product, string basket, bool target, double price, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            await AttachToEntryAsync(service, account, basket, product, price, target, onAccount ?? account);
            _tradingDirty = true;
        }));

    /// <summary>Moves a working order to a new price, with its copies.</summary>
    public void MoveOrder(string product, string basket, double price, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            await ModifyOrderPriceAsync(service, account, product, basket, price);
            _host.PlaySound(SoundEvent.OrderModified);
            _tradingDirty = true;
        }));

    /// <summary>Cancels a working order, with its copies.</summary>
    public void CancelOrder(string basket, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            await CancelWorkingOrderAsync(service, account, basket);
            _tradingDirty = true;
        }));

    /// <summary>Cancels every working order of the product on the account and its followers.</summary>
    public void CancelProductOrders(string product, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            await service.CancelSymbolAsync(symbol, account);
            await ForFollowers(account, (follower, followerAccount, _) => follower.CancelSymbolAsync(symbol, followerAccount));
            _tradingDirty = true;
        }));

    /// <summary>Closes the product's position at the market and cancels its orders, on the account and its followers.</summary>
    public void FlattenProduct(string product, string? onAccount = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            var exchange = ExchangeOf(symbol);
            await service.FlattenSymbolAsync(symbol, exchange, account);
            await ForFollowers(account, (follower, followerAccount, _) => follower.FlattenSymbolAsync(symbol, exchange, followerAccount));
            _tradingDirty = true;
        }));

    /// <summary>
    /// Turns the position around: its exits are cancelled, then twice its size goes at the market
    /// the other way.
    /// </summary>
    public void ReverseProduct(string product, string? onAccount = null, string? scope = null) =>
        _host.Guard(() => OnAccountAsync(onAccount, async (service, account) =>
        {
            var symbol = TradableSymbol(product);
            var net = service.Book.Position(account, symbol)?.Net ?? 0;
            if (net == 0) throw new TradingRefusedException(Lang.T("Aucune position ouverte à retourner sur ce contrat."));
            var side = net > 0 ? OrderSide.Sell : OrderSide.Buy;
            CheckMaxQuantity(service, account, symbol, side, 2 * Math.Abs(net));
            await service.CancelSymbolAsync(symbol, account);
            await service.SubmitAsync(new OrderRequest(symbol, ExchangeOf(symbol), side, OrderKind.Market, 2 * Math.Abs(net),
                Origin: "retournement"), account);
            _host.PlaySound(SoundEvent.OrderPlaced);
            _tradingDirty = true;
            await ForFollowers(account, async (follower, followerAccount, _) =>
            {
                var followerNet = follower.Book.Position(followerAccount, symbol)?.Net ?? 0;
                if (followerNet == 0) return;
                await follower.CancelSymbolAsync(symbol, followerAccount);
                await follower.SubmitAsync(new OrderRequest(symbol, ExchangeOf(symbol), followerNet > 0 ? OrderSide.Sell : OrderSide.Buy,
                    OrderKind.Market, 2 * Math.Abs(followerNet), Origin: "retournement"), followerAccount);
            });
        }));

    /// <summary>Closes everything an account holds on a platform; a refusal is reported, not thrown.</summary>
    private async Task CloseAllAsync(ITradingGateway service, string account, string demoAccount)
    {
        try { await service.FlattenAccountAsync(account); }
        catch (Exception ex) when (ex is TradingRefusedException or WeltenoException or TimeoutException)
        {
            _host.LogNotice(Lang.T($"Tout fermer ({(account == demoAccount ? "compte démo" : AccountLabel(account))}) : {ex.Message}"));
        }
        _tradingDirty = true;
    }

    /// <summary>
    /// Refuses, before it is sent, an order larger than the maximum quantity of the trading
    /// settings; an order that only reduces the position (opposite it, no larger) is never limited.
    /// </summary>
    private void CheckMaxQuantity(ITradingGateway service, string account, string symbol, OrderSide side, long quantity)
    {
        var max = TradingLimits.MaxOrderQuantity;
        var net = service.Book.Position(account, symbol)?.Net ?? 0;
        if (max <= 0 || quantity <= max || net != 0 && net > 0 == (side == OrderSide.Sell) && quantity <= Math.Abs(net)) return;
        throw new TradingRefusedException(Lang.T($"Ordre de {quantity} contrats refusé : la quantité maximale par ordre est de {max} (Réglages › Trading)."));
    }

    /// <summary>
    /// The second order of an OCO ticket is tied to the first one of the same contract: on the
    /// server when it can, otherwise by the app's OCO pass. Once paired, the ticket's OCO unticks.
    /// </summary>
    private async Task PairOcoAsync(ITradingGateway service, string account, string symbol, string basket, string? scope)
    {
        string? first;
        lock (_ocoFirst)
        {
            if (!_ocoFirst.Remove((account, symbol), out first) || OrderGone(service, account, first))
            {
                _ocoFirst[(account, symbol)] = basket;
                return;
            }
        }
        var server = await service.LinkAsync(first, basket, account);
        lock (_ocoPairs) _ocoPairs.Add(new OcoPair(account, symbol, first, basket, server));
        SetTicket(scope, TicketOf(scope) with { Oco = false });
        _log.Log("info", $"OCO {symbol} : {first} et {basket} liés {(server ? "par le serveur" : "par l'application")}");
    }

    /// <summary>The baskets an account has in an OCO pair.</summary>
    private IReadOnlySet<string> OcoBaskets(string account)
    {
        lock (_ocoPairs)
            return _ocoPairs.Where(p => p.Account == account).SelectMany(p => new[] { p.First, p.Second }).ToHashSet();
    }

    /// <summary>
    /// Ends the app-side OCO pairs: once one order of a pair is filled, the other is cancelled; a
    /// pair the server holds, or whose orders are both gone, is simply forgotten.
    /// </summary>
    private void OcoPass()
    {
        List<OcoPair> pairs;
        lock (_ocoPairs) pairs = _ocoPairs.ToList();
        foreach (var pair in pairs)
        {
            var service = ServiceOf(pair.Account);
            if (service is null || !service.OrdersReady) continue;
            var firstGone = OrderGone(service, pair.Account, pair.First);
            var secondGone = OrderGone(service, pair.Account, pair.Second);
            if (!firstGone && !secondGone) continue;
            lock (_ocoPairs) _ocoPairs.Remove(pair);
            if (pair.Server || firstGone && secondGone) continue;
            var (gone, survivor) = firstGone ? (pair.First, pair.Second) : (pair.Second, pair.First);
            if (!HasFills(gone, null, service.Book.Fills(pair.Account))) continue;
            _log.Log("info", $"OCO {pair.Symbol} : {gone} servi, {survivor} annulé");
            _ = Guarded(pair.Account, () => CancelWorkingOrderAsync(service, pair.Account, survivor));
        }
    }

    /// <summary>Marks the position as being reduced by hand while the action runs.</summary>
    private async Task WhileReducing(ITradingGateway service, string account, string symbol, Func<ITradingGateway, Task> action)
    {
        lock (_reducing) _reducing.Add((account, symbol));
        try { await action(service); }
        finally { lock (_reducing) _reducing.Remove((account, symbol)); }
    }

    /// <summary>
    /// Whether a working order is a plain entry that can take a stop or an objective: nothing
    /// filled, a limit or stop level, no native trailing, and not an order that only reduces the
    /// position (a limit that turns it around still counts as an entry).
    /// </summary>
    public static bool IsBareEntry(WorkingOrder entry, long net, bool reverses) =>
        entry is { Filled: 0, Level: not null, TrailTicks: 0, Kind: OrderKind.Limit or OrderKind.StopMarket }
        && (net == 0 || (net > 0) != (entry.Side == OrderSide.Sell) || reverses);

    /// <summary>Why a protective stop at this level would trigger at once: beyond the last trade on the exit side.</summary>
    private string? StopProblem(string product, OrderSide side, double level) =>
        LastPrice(product) is not { } last ? null
        : side == OrderSide.Sell && level >= last ? Lang.T($"Le stop d'une position acheteuse doit être sous le dernier prix ({last}).")
        : side == OrderSide.Buy && level <= last ? Lang.T($"Le stop d'une position vendeuse doit être au-dessus du dernier prix ({last}).")
        : null;

    /// <summary>Moves a leg of a pending entry's bracket to the price, on the account and its copies.</summary>
    private void MovePendingBracket(string product, string basket, string role, double price, string? onAccount) =>
        _host.Guard(() => OnAccountAsync(onAccount, (service, account) =>
            CopyBracketUpdateAsync(service, account, product, basket, price, role)));

    /// <summary>Places a pending entry again with a new bracket, then each of its copies the same way.</summary>
    private async Task ReplaceEntryEverywhere(ITradingGateway service, string account, WorkingOrder entry, long net, BracketPlan? plan)
    {
        // Copies are looked up before the leader's entry is cancelled, while it is still in the book.
        var copies = CopiesOf(account, entry.BasketId, entry);
        var basket = await ResubmitEntryAsync(service, account, entry, net, plan);
        foreach (var (follower, target, followerBasket) in copies)
            await Guarded(target, () => ReplayOnFollowerAsync(follower, target, followerBasket,
                async (f, a, order, followerNet) => await ResubmitEntryAsync(f, a, order, followerNet, plan), basket));
        _tradingDirty = true;
    }

    /// <summary>
    /// Puts the stop of a position at break-even plus the offset: the working stop is moved, or a
    /// stop is placed when the bracket had none, trailing afterwards when asked.
    /// </summary>
    private async Task CrossBreakEvenAsync(ITradingGateway service, string account, string symbol, OrderSide exit,
        double level, int distance, bool follows)
    {
        try
        {
            var net = Math.Abs(service.Book.Position(account, symbol)?.Net ?? 0);
            if (net == 0) return;
            var stop = service.Book.Orders(account).FirstOrDefault(o => o.Symbol == symbol && o.Side == exit
                && o.Remaining > 0 && o.Kind is OrderKind.StopMarket or OrderKind.StopLimit);
            string basket;
            if (stop is not null)
            {
                await service.ModifyAsync(stop.BasketId, level, account);
                basket = stop.BasketId;
            }
            else basket = await service.PlaceExitAsync(new OrderRequest(symbol, ExchangeOf(symbol), exit, OrderKind.StopMarket, net,
                null, level, null, 0, "break-even"), account) ?? "";
            if (follows && basket.Length > 0)
            {
                service.Book.NoteTrailing(basket, distance);
                lock (_appTrailed) _appTrailed.Add(basket);
            }
            _log.Log("info", $"break-even {symbol} sur {account} : stop à {level}{(follows ? $", suivi à {distance} ticks" : "")}");
        }
        finally
        {
            _breakEvenBusy.Remove((account, symbol));
            _tradingDirty = true;
        }
    }

    /// <summary>
    /// Caps a position's loss: the stops past the cap move to its level and the size no stop
    /// covers gets one there; the outcome is kept for the next pass like the exits' own.
    /// </summary>
    private async Task EnforceMaxLoss(ITradingGateway service, string account, PositionInfo position, InstrumentSpec spec,
        double cap, MaxLossPlan plan, List<WorkingOrder> stops, string signature)
    {
        var key = (account, position.Symbol);
        var failed = false;
        try
        {
            var level = TickMath.RoundToTick(plan.Level, spec.TickSize);
            foreach (var basket in plan.Moves)
                await service.ModifyAsync(basket, level, account);
            if (plan.Uncovered > 0)
            {
                var side = position.Net > 0 ? OrderSide.Sell : OrderSide.Buy;
                var placed = await service.PlaceExitAsync(new OrderRequest(position.Symbol, ExchangeOf(position.Symbol), side,
                    OrderKind.StopMarket, plan.Uncovered, null, level, null, 0, "perte max"), account, false);
                if (placed is not null) lock (_exitGate) _maxLossStops.Add(placed);
            }
            _log.Log("info", $"perte max {cap} sur {position.Symbol} ({account}) : {plan.Moves.Count} stop(s) ramené(s) à {level}, {plan.Uncovered} lot(s) couverts en plus");
        }
        catch (Exception ex) when (ex is TradingRefusedException or WeltenoException or TimeoutException or OperationCanceledException)
        {
            failed = true;
            _host.LogNotice(Lang.T($"Perte max de {position.Symbol} non posée : {ex.Message}"));
        }
        finally
        {
            lock (_exitGate)
            {
                _exitBusy.Remove(key);
                _maxLossWatch[key] = failed ? (signature, DateTime.UtcNow, true) : ("", DateTime.UtcNow, false);
            }
            _tradingDirty = true;
        }
    }

    Task<string> IProtectionExecution.PlaceExitAsync(string account, string symbol, OrderSide side, OrderKind kind, long quantity, double price) =>
        PlaceExitOrderAsync(symbol, side, kind, quantity, price, account);

    Task IProtectionExecution.ModifyQuantityAsync(string account, string basket, long remaining) =>
        ResizeExitAsync(basket, remaining, account);

    Task IProtectionExecution.CancelAsync(string account, string basket) => CancelOrderAsync(account, basket);

    Task IProtectionExecution.CloseAsync(string account, string symbol, OrderSide side, long quantity) =>
        ReducePositionAsync(side, symbol, quantity, account);
}

internal static class AccountText
{
    /// <summary>The text before the first comma: an account line's identifier without its label.</summary>
    public static string UntilComma(this string text) => text.IndexOf(',') is var at and >= 0 ? text[..at] : text;
}
