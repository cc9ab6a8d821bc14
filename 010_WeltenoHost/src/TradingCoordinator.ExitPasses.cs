using System.Globalization;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

public sealed partial class TradingCoordinator : IProtectionExecution
{
    /// <summary>Where the working stops of a capped position belong so its loss stops at the cap,
    /// and what cannot reach there. Moves are the stops past the level; stops already on the
    /// favourable side are left alone. Uncovered is the size no stop covers.</summary>
    public sealed record MaxLossPlan(double Level, IReadOnlyList<string> Moves, long Uncovered);

    /// <summary>Trims the exits of a position down to what it holds beyond
    /// <paramref name="elsewhere"/>, taking from the exits farthest from the reference price first.
    /// A single exit that follows the position is resized to that amount instead.</summary>
    public static List<(string BasketId, long Remaining)> ExitSizes(long open,
        IReadOnlyList<WorkingOrder> exits, long elsewhere, Func<WorkingOrder, bool> follows,
        double reference)
    {
        var changes = new List<(string BasketId, long Remaining)>();
        // The amount the exits should cover is what the position holds beyond elsewhere, floored
        // at zero. For example, open 5 and elsewhere 2 give 3, while elsewhere 7 gives 0.
        long over = Math.Max(0L, open - elsewhere);
        // A lone exit that follows the position is resized up or down to the target. No change is
        // listed when it already matches.
        if (exits.Count == 1 && follows(exits[0]))
        {
            if (exits[0].Remaining != over)
                changes.Add((exits[0].BasketId, over));
            return changes;
        }

        // Exits are only ever cut here, never enlarged. If their total is already at or below the
        // target, needed is zero or less and the loop stops at once, giving an empty list.
        long needed = exits.Sum(o => o.Remaining) - over;
        // Exits without a level count as distance zero, so they are trimmed last. Ties keep their
        // input order. For example, exits of 2 and 3 with a target of 3 give needed 2, and the
        // farther one is cut by 2.
        foreach (var order in exits.OrderByDescending(o => Math.Abs((o.Level ?? reference) - reference)))
        {
            if (needed <= 0)
                break;
            long cut = Math.Min(order.Remaining, needed);
            // Remaining can come out as zero, meaning the exit is cut entirely.
            changes.Add((order.BasketId, order.Remaining - cut));
            needed -= cut;
        }

        return changes;
    }

    /// <summary>
    /// Both stop kinds count as stops. ReversingLimits and ReducingStops rely on this to tell stops
    /// from limits.
    /// </summary>
    private static bool IsStop(WorkingOrder o) => o.Kind is OrderKind.StopMarket or OrderKind.StopLimit;

    /// <summary>Which working limits on the closing side would reverse the position: those that are
    /// neither bracket legs nor known exits, beyond what the position still needs to close once the
    /// bracket legs and known exits are counted.</summary>
    public static HashSet<string> ReversingLimits(long net, IEnumerable<WorkingOrder> orders,
        Func<WorkingOrder, bool> knownExit)
    {
        var reversing = new HashSet<string>();
        if (net == 0)
            return reversing;
        // Closing orders are on the opposite side of the position: sells for a long, buys for a
        // short.
        OrderSide side = net > 0 ? OrderSide.Sell : OrderSide.Buy;
        var bySide = orders
            .Where(o => o.Remaining > 0 && o.Side == side && !IsStop(o)).ToList();
        // What is still left to close once bracket legs and known exits are counted. If those
        // already exceed the position, this goes negative and every free limit is flagged.
        long owed = Math.Abs(net) - bySide
            .Where(o => o.ParentBasket is not null || knownExit(o)).Sum(o => o.Remaining);
        // Free limits are taken nearest first: ascending price for a long and descending for a
        // short, because the level is multiplied by -1. Basket id breaks ties so the result is
        // stable.
        foreach (var order in bySide
            .Where(o => o.ParentBasket is null && !knownExit(o))
            .OrderBy(o => (o.Level ?? 0) * (net > 0 ? 1 : -1))
            .ThenBy(o => o.BasketId, StringComparer.Ordinal))
        {
            // The check is greedy. A limit larger than what is owed is flagged whole, but a later
            // smaller one can still fit. For example, net +3 with a bracket sell of 1 leaves 2
            // owed. A free sell of 2 at 101 fits, and one of 1 at 102 is then reversing.
            if (order.Remaining <= owed)
                owed -= order.Remaining;
            else
                reversing.Add(order.BasketId);
        }
        return reversing;
    }

    private HashSet<string> ReversingLimits(ITradingGateway service, string account, string symbol)
    {
        long net = service.Book.Position(account, symbol)?.Net ?? 0;
        if (net == 0)
            return new HashSet<string>();
        // Exits this service placed itself count as known, so they reduce what is owed rather than
        // being flagged.
        var mine = service.WorkingExits(account, symbol).Select(o => o.BasketId).ToHashSet();
        return ReversingLimits(net,
            service.Book.Orders(account).Where(o => o.Symbol == symbol), o => mine.Contains(o.BasketId));
    }

    internal void ExitPass(DateTime now)
    {
        // Throttles the whole pass, including the passes it calls below, to at most once every 100
        // ms.
        if (now - _lastExitPass < TimeSpan.FromMilliseconds(100))
            return;
        _lastExitPass = now;
        // Positions handled by the assistant's pairs are skipped here and in MaxLossPass.
        var assisted = _assistant?.Pairs.Values
            .Select(p => (p.Account, p.Symbol)).ToHashSet();
        var seen = new HashSet<(string Account, string Symbol)>();
        foreach (var service in Services)
        {
            if (!service.OrdersReady || !service.PositionsReady)
                continue;
            foreach (var account in service.Accounts)
            foreach (var position in service.Book.Positions(account.AccountId))
            {
                var key = (account.AccountId, position.Symbol);
                if (position.Net == 0 || assisted?.Contains(key) == true)
                    continue;
                // Only this app's exits that have no parent order are considered. Positions
                // without any are not tracked.
                var mine = service.WorkingExits(account.AccountId, position.Symbol)
                    .Where(o => o.ParentBasket is null).ToList();
                if (mine.Count == 0)
                    continue;
                seen.Add(key);
                long net = position.Net;
                // The signature is the net plus every working order in the symbol with its
                // remaining size, sorted by ordinal id. Any fill, new order or cancel therefore
                // changes it.
                string signature = net + "|" + string.Join(",", service.Book.Orders(account.AccountId)
                    .Where(o => o.Symbol == position.Symbol && o.Remaining > 0)
                    .OrderBy(o => o.BasketId, StringComparer.Ordinal)
                    .Select(o => $"{o.BasketId}:{o.Remaining}"));
                lock (_exitGate)
                {
                    // A position already being adjusted, by this pass or by MaxLossPass, is left
                    // alone.
                    if (_exitBusy.Contains(key))
                        continue;
                    // A new or changed signature restarts the settle timer instead of acting.
                    // Adjustments only run once the book has been stable for ExitSettle.
                    if (!_exitWatch.TryGetValue(key, out var watch) || watch.Signature != signature)
                    {
                        _exitWatch[key] = (signature, now, false);
                        continue;
                    }
                    // A watch marked flushed is not acted on again until its signature changes and
                    // the entry is recreated.
                    if (watch.Flushed || now - watch.Since < ExitSettle)
                        continue;
                    // The key is marked busy under the lock before the adjustment starts. This
                    // keeps later passes off the position until it is removed from _exitBusy.
                    _exitBusy.Add(key);
                }
                // Fire-and-forget, so the pass does not wait on the gateway.
                _ = AdjustLinkedExitsAsync(service, account.AccountId, position, mine, signature);
            }
        }
        // Orphan exits are cancelled only on services whose orders and positions have both loaded.
        foreach (var service in Services)
            if (service.OrdersReady && service.PositionsReady)
                foreach (var (account, symbol) in service.ExitKeys())
                    service.CancelOrphanExits(account, symbol);
        OrphanLegPass(now);
        MaxLossPass(now);
        StopWinPass();
        BreakEvenWatchPass(now);
        TrailPass(now);
        OcoPass();
        lock (_exitGate)
        {
            // Watches for positions no longer seen are dropped, except those still busy, so a
            // running adjustment keeps its entry.
            foreach (var key in _exitWatch.Keys.Where(k => !seen.Contains(k) && !_exitBusy.Contains(k)).ToList())
                _exitWatch.Remove(key);
            // Hand-sized marks are forgotten only when no position is watched or busy.
            if (_exitWatch.Count == 0 && _exitBusy.Count == 0)
                _sizedByHand.Clear();
        }
    }

    /// <summary>Replaces a linked stop by a free one at the same trigger, then re-places the partners
    /// the server cancelled along with it, once the position is unchanged.</summary>
    private async Task ReplaceLinkedStop(ITradingGateway service, string account, PositionInfo position,
        WorkingOrder stop, List<WorkingOrder> partners)
    {
        if (stop.Trigger is not double trigger)
            return;
        // The free stop is placed before the linked one is cancelled, so the size stays covered in
        // between. It keeps the same side, size and trigger but is a stop-market.
        string replacement = await service.PlaceExitAsync(new OrderRequest(stop.Symbol, stop.Exchange,
            stop.Side, OrderKind.StopMarket, stop.Remaining, null, trigger, null, 0, null), account, false);
        // A hand-sized stop passes that mark to its replacement.
        lock (_exitGate)
            if (_sizedByHand.Contains(stop.BasketId))
                _sizedByHand.Add(replacement);
        _log.Log("info", $"sorties fractionnées sur {stop.Symbol} : stop lié {stop.BasketId} remplacé par le stop libre {replacement}");
        try
        {
            await service.CancelAsync(stop.BasketId, account);
        }
        catch (TradingRefusedException) when (OrderGone(service, account, stop.BasketId))
        {
        }
        if (partners.Count == 0)
            return;
        // The wait gives the server time to cancel partners. If the net has changed in the
        // meantime, nothing is re-placed.
        await Task.Delay(TimeSpan.FromMilliseconds(1500));
        if ((service.Book.Position(account, stop.Symbol)?.Net ?? 0) != position.Net)
            return;
        foreach (var partner in partners)
        {
            // Only partners that actually disappeared and had a limit price are re-placed, as
            // plain limits at that price.
            if (!OrderGone(service, account, partner.BasketId) || partner.Price is not double price)
                continue;
            string again = await service.PlaceExitAsync(new OrderRequest(partner.Symbol, partner.Exchange,
                partner.Side, OrderKind.Limit, partner.Remaining, price, null, null, 0, null), account, false);
            lock (_exitGate)
                if (_sizedByHand.Contains(partner.BasketId))
                    _sizedByHand.Add(again);
            _log.Log("info", $"objectif {partner.BasketId} annulé par le serveur avec le stop lié : reposé ({again}) à {price}");
        }
    }

    private bool IsMaxLossStop(string basket)
    {
        lock (_exitGate)
            return _maxLossStops.Contains(basket);
    }

    public static MaxLossPlan? PlanMaxLoss(long net, double average, double maxLoss, double pointValue,
        double tick, double? last, IReadOnlyList<WorkingOrder> stops)
    {
        // Returns no plan when there is no position or any input is non-positive.
        if (net == 0 || maxLoss <= 0 || pointValue <= 0 || tick <= 0 || average <= 0)
            return null;
        int side = net > 0 ? 1 : -1;
        long size = Math.Abs(net);
        // This is the price at which the whole size loses exactly the cap. For example, long 2 at
        // 100 with cap 500, point value 50 and tick 0.25 gives 100 − 500/100 = 95, which is
        // already on a tick.
        double raw = average - side * maxLoss / (pointValue * size);
        // Rounding goes toward the average (ceiling for a long, floor for a short), so the stop
        // never allows more than the cap. The 1e-9 keeps a value that is already on a tick from
        // moving a tick through float error.
        double level = side > 0
            ? Math.Ceiling(raw / tick - 1e-9) * tick
            : Math.Floor(raw / tick + 1e-9) * tick;
        // The level stays at least one tick on the losing side of the average.
        if ((average - level) * side < tick)
            level = TickMath.RoundToTick(average - side * tick, tick);
        // When the last trade is within a tick of the level or beyond it, the level is moved one
        // tick past that trade on the losing side.
        if (last is double price && (price - level) * side < tick)
            level = TickMath.RoundToTick(price - side * tick, tick);
        // Only stops more than half a tick beyond the level on the losing side are moved. Stops
        // without a level are never included.
        var moves = stops
            .Where(o => o.Level is double at && (at - level) * side < -tick / 2)
            .Select(o => o.BasketId).ToList();
        // The uncovered size is the position minus all stop sizes, floored at zero.
        return new MaxLossPlan(level, moves, Math.Max(0L, size - stops.Sum(o => o.Remaining)));
    }

    private void MaxLossPass(DateTime now)
    {
        // A missing or non-positive cap turns the pass off and drops its watches.
        double cap = TradingLimits.MaxTradeLoss ?? 0;
        if (cap <= 0)
        {
            if (_maxLossWatch.Count > 0)
                lock (_exitGate)
                    _maxLossWatch.Clear();
            return;
        }
        var assisted = _assistant?.Pairs.Values
            .Select(p => (p.Account, p.Symbol)).ToHashSet();
        var seen = new HashSet<(string Account, string Symbol)>();
        foreach (var service in Services)
        {
            if (!service.OrdersReady || !service.PositionsReady)
                continue;
            foreach (var account in service.Accounts)
            {
                // Locked accounts are skipped unless they belong to the demo service.
                if (!ReferenceEquals(service, _demo) && IsLocked(account.AccountId))
                    continue;
                foreach (var position in service.Book.Positions(account.AccountId))
                {
                    var key = (account.AccountId, position.Symbol);
                    if (position.Net == 0 || assisted?.Contains(key) == true)
                        continue;
                    var spec = Engine.SpecFor(position.Symbol);
                    if (spec is null)
                        continue;
                    var stops = ReducingStops(service, account.AccountId, position);
                    var plan = PlanMaxLoss(position.Net, position.AvgPrice, cap,
                        spec.PointValue, spec.TickSize, LastPrice(spec.Product), stops);
                    // Positions whose plan needs no move and leaves nothing uncovered are not
                    // tracked, so their watch is pruned below.
                    if (plan is null || (plan.Moves.Count == 0 && plan.Uncovered == 0))
                        continue;
                    seen.Add(key);
                    // Invariant culture keeps the prices and levels in the signature formatted the
                    // same way on every machine, so a culture difference cannot fake a change.
                    string signature = string.Create(CultureInfo.InvariantCulture, $"{position.Net}|{position.AvgPrice}|")
                        + string.Join(",", stops.OrderBy(o => o.BasketId, StringComparer.Ordinal)
                            .Select(o => string.Create(CultureInfo.InvariantCulture, $"{o.BasketId}:{o.Remaining}:{o.Level}")));
                    lock (_exitGate)
                    {
                        // This shares _exitBusy with ExitPass, so the cap and exit adjustments
                        // never run on the same position at once.
                        if (_exitBusy.Contains(key))
                            continue;
                        if (!_maxLossWatch.TryGetValue(key, out var watch) || watch.Signature != signature)
                        {
                            _maxLossWatch[key] = (signature, now, false);
                            continue;
                        }
                        if (watch.Flushed || now - watch.Since < ExitSettle)
                            continue;
                        _exitBusy.Add(key);
                    }
                    _ = EnforceMaxLoss(service, account.AccountId, position, spec, cap, plan, stops, signature);
                }
            }
        }
        lock (_exitGate)
            foreach (var key in _maxLossWatch.Keys.Where(k => !seen.Contains(k) && !_exitBusy.Contains(k)).ToList())
                _maxLossWatch.Remove(key);
    }

    /// <summary>The working stops on the closing side of a position, leaving out those whose parent
    /// order is still working in the same symbol.</summary>
    private static List<WorkingOrder> ReducingStops(ITradingGateway service, string account,
        PositionInfo position)
    {
        OrderSide side = position.Net > 0 ? OrderSide.Sell : OrderSide.Buy;
        var inPosition = service.Book.Orders(account)
            .Where(o => o.Symbol == position.Symbol && o.Remaining > 0).ToList();
        // Ids of every working order in the symbol, used to spot stops whose parent has not
        // finished yet.
        var working = inPosition.Select(o => o.BasketId).ToHashSet();
        // A stop whose parent is still working is a leg that is not live yet, so it does not count
        // toward the closing side.
        return inPosition.Where(o => o.Side == side && IsStop(o)
            && !(o.ParentBasket is { } parent && working.Contains(parent))).ToList();
    }

    private bool AppTrailed(string basket)
    {
        // The set is its own lock, since TrailWorkingStops changes it.
        lock (_appTrailed)
            return _appTrailed.Contains(basket);
    }

    /// <summary>
    /// Turns the working stops of the product's position into stops this app trails at their
    /// current distance from the last trade, or stops trailing them.
    /// </summary>
    public void TrailWorkingStops(string product, bool on, string? onAccount = null)
        => _host.Guard(() => OnAccountAsync(onAccount, (service, account) =>
        {
            foreach (var position in service.Book.Positions(account))
            {
                // Products match by ordinal prefix of the symbol, so one product covers all of its
                // contracts.
                if (position.Net == 0 || !position.Symbol.StartsWith(product, StringComparison.Ordinal)) continue;
                var spec = Engine.SpecFor(position.Symbol);
                double? last = on && spec is not null ? LastPrice(spec.Product) : null;
                foreach (var stop in ReducingStops(service, account, position))
                {
                    // Turning trailing on skips stops without a trigger or when no last price is
                    // known. Turning it off resets every reducing stop.
                    if (on && (last is null || stop.Trigger is not { } trigger)) continue;
                    // The distance to trail is measured from the last trade to the trigger. Zero
                    // is passed when trailing is turned off. The spec is non-null here because the
                    // last price is only fetched when the spec exists.
                    var ticks = on ? TrailDistance(last!.Value, stop.Trigger!.Value, spec!.TickSize) : 0;
                    service.Book.NoteTrailing(stop.BasketId, ticks);
                    lock (_appTrailed)
                        if (on) _appTrailed.Add(stop.BasketId);
                        else _appTrailed.Remove(stop.BasketId);
                }
            }
            // Flags the trading state as changed after the stops are updated.
            _tradingDirty = true;
            return Task.CompletedTask;
        }));
}
