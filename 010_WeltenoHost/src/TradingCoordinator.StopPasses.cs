/*
 * Runs periodic passes over each trading service whose order book is ready, to manage protective
 * stops. The break-even watch sends a bracket's stop to a break-even level once price has moved
 * far enough in the position's favour. The Stop Win pass hands a bracket stop over to trailing
 * done by the application. The trail pass moves trailing stop-market orders toward the last price,
 * and their copies with them. Before any asynchronous call starts, the key is put into a busy set,
 * so later passes skip anything still in flight.
 */
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

public sealed partial class TradingCoordinator : IProtectionExecution
{
    static readonly TimeSpan BracketRefusalWindow = TimeSpan.FromSeconds(30);
    internal static readonly TimeSpan TradeMismatchGrace = TimeSpan.FromSeconds(3);
    internal static TimeSpan ReduceSettle { get; set; } = TimeSpan.FromSeconds(3);
    internal static TimeSpan EntryCancelSettle { get; set; } = TimeSpan.FromSeconds(3);

    /// <summary>
    /// Each watch entry is keyed by account and symbol and holds the bracket plan whose break-even
    /// thresholds are checked against the last price.
    /// </summary>
    void BreakEvenWatchPass(DateTime now)
    {
        if (_breakEvenWatch.Count == 0) return;
        foreach (var service in Services)
        {
            if (!service.OrdersReady || !service.PositionsReady) continue;
            foreach (var account in service.Accounts)
            {
                // The matching entries are copied to a list first because the loop removes entries
                // from the dictionary it would otherwise be enumerating.
                foreach (var ((acct, symbol), watch) in _breakEvenWatch.Where(w => w.Key.Account == account.AccountId).ToList())
                {
                    if (_breakEvenBusy.Contains((acct, symbol))) continue;
                    // Only bracket children that still have quantity left count as working orders
                    // here.
                    var working = service.Book.Orders(account.AccountId)
                        .Where(o => o.Symbol == symbol && o.Remaining > 0 && o.ParentBasket is not null).ToList();
                    var position = service.Book.Position(account.AccountId, symbol);
                    // Plus de position : la veille est devenue caduque. On la
                    // garde encore un moment tant que des ordres du bracket
                    // travaillent, puis on l'oublie.
                    if (position is null || position.Net == 0)
                    {
                        // The watch is dropped only after it is more than 10 seconds old and no
                        // bracket order is still working.
                        if (now - watch.At > TimeSpan.FromSeconds(10) && working.Count == 0) _breakEvenWatch.Remove((acct, symbol));
                        continue;
                    }
                    var longPos = position.Net > 0;
                    var exit = longPos ? OrderSide.Sell : OrderSide.Buy;
                    // Un ordre de sortie travaille déjà : la veille n'a plus lieu d'être.
                    if (working.Any(o => o.Side == exit)) { _breakEvenWatch.Remove((acct, symbol)); continue; }
                    var spec = Engine.SpecFor(symbol); if (spec is null) continue;
                    if (LastPrice(spec.Product) is not { } lpBE) continue;
                    // Profit is measured in ticks in the position's direction. Example: long at
                    // 100, tick 0.25, last price 101 gives 4 ticks, so a trigger of 4 passes. The
                    // epsilon keeps floating-point rounding from missing an exact hit.
                    if ((lpBE - position.AvgPrice) * (longPos ? 1 : -1) / spec.TickSize < watch.Plan.BreakEvenTriggerTicks - 1e-9) continue;
                    var follows = watch.Plan.TrailTriggerTicks > 0;
                    // For a long at 100 with a 1-tick offset and a 0.25 tick, the new stop level
                    // is 100.25. For a short it sits below the average price.
                    var level = TickMath.RoundToTick(position.AvgPrice + (longPos ? 1 : -1) * watch.Plan.BreakEvenOffsetTicks * spec.TickSize, spec.TickSize);
                    // The follow distance is the part of the trigger beyond the offset, so trigger
                    // 4 and offset 1 give 3, with a floor of 1 tick.
                    var distance = Math.Max(1, watch.Plan.BreakEvenTriggerTicks - watch.Plan.BreakEvenOffsetTicks);
                    // The key leaves the watch and is marked busy before the call starts, so the
                    // next pass cannot send the same break-even twice.
                    _breakEvenWatch.Remove((acct, symbol));
                    _breakEvenBusy.Add((acct, symbol));
                    _ = Guarded(account.AccountId, () => CrossBreakEvenAsync(service, account.AccountId, symbol, exit, level, distance, follows));
                }
            }
        }
    }

    /// <summary>
    /// Applies only to bracket stops whose plan sets both a break-even and a trail trigger. It
    /// switches the stop to application trailing once StopWinDistance returns a distance.
    /// </summary>
    void StopWinPass()
    {
        foreach (var service in Services)
        {
            if (!service.OrdersReady || !service.PositionsReady) continue;
            foreach (var account in service.Accounts)
            {
                foreach (var order in service.Book.Orders(account.AccountId))
                {
                    // A nonzero TrailTicks means the order already trails, so it is left alone.
                    if (order is null || order.Remaining <= 0 || order.TrailTicks != 0) continue;
                    if (order.Kind is not OrderKind.StopMarket || order.Trigger is not { } stop) continue;
                    if (order.ParentBasket is not { } parent) continue;
                    var plan = PendingBracketOf(parent);
                    if (plan is null) continue;
                    if (plan.BreakEvenTriggerTicks <= 0 || plan.TrailTriggerTicks <= 0) continue;
                    // Each basket is handed over once; the _appTrailed set remembers the ones
                    // already converted.
                    if (AppTrailed(order.BasketId)) continue;
                    var position = service.Book.Position(account.AccountId, order.Symbol);
                    if (position is null || position.Net == 0) continue;
                    var spec = Engine.SpecFor(order.Symbol); if (spec is null) continue;
                    if (LastPrice(spec.Product) is not { } last) continue;
                    if (StopWinDistance(plan, position.Net > 0, position.AvgPrice, stop, last, spec.TickSize) is not { } distance) continue;
                    service.Book.NoteTrailing(order.BasketId, distance);
                    lock (_appTrailed) _appTrailed.Add(order.BasketId);
                    _tradingDirty = true;
                    _log.Log("info", $"Stop Win : stop {order.BasketId} à break-even sur {order.Symbol}, il suit maintenant le prix à {distance} ticks");
                    _host.LogNotice(Lang.T($"Stop Win : le stop de {spec.Product} est à break-even, il suit maintenant le prix à {distance} ticks. C'est l'application qui le déplace : elle doit rester ouverte et connectée."));
                }
            }
        }
    }

    /// <summary>
    /// Le stop qui suit le prix, mais qui ne recule jamais : le nouveau
    /// déclencheur, à <paramref name="ticks"/> ticks du dernier cours, n'est
    /// rendu que s'il fait avancer le stop d'au moins un tick ; sinon null.
    /// </summary>
    public static double? TrailedTrigger(OrderSide side, double trigger, double last, int ticks, double tickSize)
    {
        // Without a positive tick count and tick size there is nothing to compute.
        if (ticks <= 0 || tickSize <= 0) return null;
        // Example for a sell stop: last 105, 4 ticks of 0.25 gives 104. Against a trigger of 103.5
        // the advance is 0.5, which is at least one tick, so 104 is returned.
        var candidate = TickMath.RoundToTick(side == OrderSide.Sell ? last - ticks * tickSize : last + ticks * tickSize, tickSize);
        var advance = side == OrderSide.Sell ? candidate - trigger : trigger - candidate;
        return advance >= tickSize - 1e-9 ? candidate : null;
    }

    /// <summary>
    /// Moves stops whose own TrailTicks is positive, and bracket stops handed over to the
    /// application, keeping per-basket move timestamps.
    /// </summary>
    void TrailPass(DateTime now)
    {
        // Collects every trailing basket still live this pass so timestamps of vanished orders can
        // be pruned at the end.
        var alive = new HashSet<string>();
        foreach (var service in Services)
        {
            if (!service.OrdersReady) continue;
            foreach (var account in service.Accounts)
            {
                foreach (var order in service.Book.Orders(account.AccountId))
                {
                    if (order is null || order.Remaining <= 0 || order.TrailTicks <= 0) continue;
                    if (order.Kind is not OrderKind.StopMarket || order.Trigger is not { } trigger) continue;
                    if (order.ParentBasket is not null && !AppTrailed(order.BasketId)) continue; // le bracket est le suiveur de la plateforme
                    alive.Add(order.BasketId);
                    var spec = Engine.SpecFor(order.Symbol); if (spec is null) continue;
                    if (LastPrice(spec.Product) is not { } last) continue;
                    if (TrailedTrigger(order.Side, trigger, last, order.TrailTicks, spec.TickSize) is not { } next) continue;
                    // An order already being moved is skipped until MoveTrailing clears its busy
                    // mark.
                    if (_trailBusy.Contains(order.BasketId)) continue;
                    // Moves of one basket are throttled to one per TrailEvery interval.
                    if (_trailMoved.TryGetValue(order.BasketId, out var moved) && now - moved < TrailEvery) continue;
                    // The timestamp and busy mark are set before the move is launched without
                    // awaiting it.
                    _trailMoved[order.BasketId] = now;
                    _trailBusy.Add(order.BasketId);
                    _ = MoveTrailing(service, account.AccountId, order, next);
                }
            }
        }
        foreach (var id in _trailMoved.Keys.Where(k => !alive.Contains(k)).ToList()) _trailMoved.Remove(id);
    }

    /// <summary>
    /// Moves the primary order first and then each copy of it. If the primary modify throws, no
    /// copy is moved.
    /// </summary>
    async Task MoveTrailing(global::Welteno.MarketData.Trading.ITradingGateway service, string account, WorkingOrder order, double next)
    {
        try
        {
            await service.ModifyAsync(order.BasketId, next, account);
            foreach (var (follower, target, followerBasket) in CopiesOf(account, order.BasketId, order))
                await Guarded(target, () => follower.ModifyAsync(followerBasket, next, target));
        }
        // L'ordre n'existe plus : il n'y a rien à déplacer.
        catch (TradingRefusedException) when (OrderGone(service, account, order.BasketId)) { }
        catch (Exception e) when (e is TradingRefusedException or WeltenoException or TimeoutException or OperationCanceledException)
        {
            // Expected trading failures are only logged; the busy mark is still cleared in finally
            // on the UI side.
            _log.Log("warn", $"stop suiveur {order.BasketId} non déplacé : {e.Message}");
        }
        finally { _host.Ui(() => _trailBusy.Remove(order.BasketId)); }
    }

    /// <summary>
    /// Splits a packed 0xRRGGBB value: 0x123456 gives (18, 52, 86). The shifts bind tighter than
    /// the masks.
    /// </summary>
    internal static (int R, int G, int B) RgbOf(int v) => (v >> 16 & 255, v >> 8 & 255, v & 255);

    /// <summary>
    /// Fill ids start with the basket id followed by a bar. The bar stops basket 12 from matching
    /// fills of basket 123.
    /// </summary>
    static bool HasFills(string basket, WorkingOrder? o, IReadOnlyList<FillInfo> fills)
        => (o is not null && o.Filled > 0) || fills.Any(f => f.Id.StartsWith(basket + "|", StringComparison.Ordinal));

    /// <summary>
    /// Failures are turned into user notices instead of being thrown, so one connection's error
    /// does not stop the caller. Out-of-memory errors still propagate.
    /// </summary>
    async Task FlattenService(global::Welteno.MarketData.Trading.ITradingGateway service)
    {
        try { await service.FlattenAllAsync(); }
        catch (TradingRefusedException e) { _host.LogNotice(e.Message); }
        catch (Exception e) when (e is not OutOfMemoryException) { _host.LogNotice(Lang.T($"Tout fermer ({service.System}) : erreur inattendue, vérifie les positions de cette connexion : {e.Message}")); }
    }

    sealed record TagCache(IReadOnlyDictionary<string, KnownAccount> View, HashSet<string> Connected, Dictionary<string, (string Basket, int Ticks)> Tags);
    sealed record OcoPair(string Account, string Symbol, string First, string Second, bool Server);
}
