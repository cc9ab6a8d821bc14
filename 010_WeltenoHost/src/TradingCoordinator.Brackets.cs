using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

public sealed partial class TradingCoordinator : IProtectionExecution
{
    /// <summary>
    /// Couvre la position ouverte par un stop ou un objectif au prix arrondi. Une seule sortie de la même jambe
    /// suivie est agrandie de ce qui manque, puis déplacée si son niveau diffère. Sinon une nouvelle sortie est
    /// posée. Une position déjà couverte par une seule sortie n'a que son niveau ajusté, et par plusieurs, le
    /// refus n'est levé que pour le compte principal.
    /// </summary>
    private async Task CoverPositionAsync(ITradingGateway owner, string accountId, bool mine,
        string symbol, string exchange, string product, bool target, double rounded)
    {
        long net = owner.Book.Position(accountId, symbol)?.Net ?? 0L;
        if (net == 0L)
        {
            // Only the main account is refused; other accounts silently skip when flat.
            if (mine)
            {
                throw new TradingRefusedException(Lang.T("Aucune position ouverte sur ce contrat."));
            }
            return;
        }
        // Exits sit on the opposite side of the position: sell for a long, buy for a short.
        OrderSide side = net > 0L ? OrderSide.Sell : OrderSide.Buy;
        // Stop distance is checked only for the main account's own request; followed accounts take
        // the level as given.
        if (mine && !target)
        {
            string? problem = StopProblem(product, side, rounded);
            if (problem != null)
            {
                throw new TradingRefusedException(problem);
            }
        }
        // Limits that would reverse the position are excluded from both legs, so they never count
        // as coverage.
        HashSet<string> beyond = ReversingLimits(owner, accountId, symbol);
        List<WorkingOrder> sameLeg = owner.Book.Orders(accountId)
            .Where(o => o.Symbol == symbol && o.Remaining > 0L && o.Side == side
                && (o.Kind is OrderKind.StopMarket or OrderKind.StopLimit) != target
                && !beyond.Contains(o.BasketId))
            .ToList();
        // Quantity still uncovered: absolute net minus what same-leg exits already hold. Net -3
        // with one stop for 1 remaining gives 2 missing.
        long missing = Math.Abs(net) - sameLeg.Sum(o => o.Remaining);

        if (missing > 0L)
        {
            // A single tracked exit is grown rather than doubled by a second order; its total
            // quantity, not its remaining, is raised by the missing amount.
            if (sameLeg.Count == 1 && Follows(owner, accountId, symbol, sameLeg[0]))
            {
                await owner.ModifyQuantityAsync(sameLeg[0].BasketId, sameLeg[0].Quantity + missing, accountId);
                // Levels closer than 1e-09 count as equal, so floating-point noise does not
                // trigger a needless modify.
                if (sameLeg[0].Level is double level && Math.Abs(level - rounded) >= 1e-09)
                {
                    await owner.ModifyAsync(sameLeg[0].BasketId, rounded, accountId);
                }
                return;
            }
            List<WorkingOrder> otherLeg = owner.Book.Orders(accountId)
                .Where(o => o.Symbol == symbol && o.Remaining > 0L && o.Side == side
                    && (o.Kind is OrderKind.StopMarket or OrderKind.StopLimit) == target
                    && !beyond.Contains(o.BasketId))
                .ToList();
            // Paired only when nothing on this leg exists and the other leg is exactly one tracked
            // exit sized to the whole position, so the new exit can be linked to it.
            bool paired = sameLeg.Count == 0 && missing == Math.Abs(net) && otherLeg.Count == 1
                && otherLeg[0].Remaining == missing && Follows(owner, accountId, symbol, otherLeg[0]);
            OrderRequest request = !target
                ? new OrderRequest(symbol, exchange, side, OrderKind.StopMarket, missing, null, rounded, null, 0, null)
                : new OrderRequest(symbol, exchange, side, OrderKind.Limit, missing, rounded, null, null, 0, null);
            await owner.PlaceExitAsync(request, accountId, paired);
            return;
        }

        // Already fully covered: with one exit only its level is aligned, with several nothing is
        // touched here.
        if (sameLeg.Count == 1)
        {
            if (sameLeg[0].Level is double level && Math.Abs(level - rounded) >= 1e-09)
            {
                await owner.ModifyAsync(sameLeg[0].BasketId, rounded, accountId);
            }
            return;
        }
        // Several exits on the leg make the intended one ambiguous, so the main account is told to
        // move or cancel instead.
        if (mine)
        {
            string message = !target
                ? Lang.T($"La position est déjà couverte par {sameLeg.Count} stops : déplace-les, ou annule-en un pour en poser un autre.")
                : Lang.T($"La position est déjà couverte par {sameLeg.Count} objectifs : déplace-les, ou annule-en un pour en poser un autre.");
            throw new TradingRefusedException(message);
        }
    }

    /// <summary>
    /// Pose un stop ou un objectif sur un ordre d'entrée encore en attente. Le niveau voulu est converti en ticks
    /// depuis le niveau de l'entrée ; une jambe déjà prévue est simplement déplacée, sinon l'entrée est reposée
    /// avec son bracket complété.
    /// </summary>
    private async Task AttachToEntryAsync(ITradingGateway service, string account, string basket,
        string product, double price, bool target, string onAccount)
    {
        WorkingOrder entry = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket && o.Remaining > 0L)
            ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));
        long net = service.Book.Position(account, entry.Symbol)?.Net ?? 0L;
        if (!IsBareEntry(entry, net, ReversingLimits(service, account, entry.Symbol).Contains(basket)))
        {
            throw new TradingRefusedException(Lang.T("Cet ordre ne peut pas recevoir de stop ni d'objectif (ordre en partie servi, stop suiveur, ou ordre qui réduit la position)."));
        }
        double level = entry.Level!.Value;
        double tick = OrderSpec(entry.Symbol).TickSize;
        int sign = entry.Side == OrderSide.Buy ? 1 : -1;
        double wanted = OrderPrice(product, price);
        // Distance in whole ticks on the side that matches the leg. Buy entry at 100.00, tick
        // 0.25, target 101.00 gives +4; a stop at 101.00 gives -4 and is refused.
        int ticks = (int)Math.Round((target ? (wanted - level) * sign : (level - wanted) * sign) / tick);
        if (ticks <= 0)
        {
            throw new TradingRefusedException(target
                ? Lang.T("L'objectif doit être du côté du gain par rapport à l'entrée.")
                : Lang.T("Le stop doit être du côté de la perte par rapport à l'entrée."));
        }
        BracketPlan? pending = PendingBracketOf(basket);
        // A leg already planned on the pending entry is moved in place, avoiding a cancel and
        // resubmit.
        if (pending is not null && (target ? pending.TargetTicks : pending.StopTicks) > 0)
        {
            MovePendingBracket(product, basket, target ? "TP" : "SL", price, onAccount);
            return;
        }
        BracketPlan plan = pending is not null
            ? (target ? pending with { TargetTicks = ticks } : pending with { StopTicks = ticks })
            : new BracketPlan(target ? 0 : ticks, target ? ticks : 0, 0, 0, 0);
        await ReplaceEntryEverywhere(service, account, entry, net, plan);
    }

    /// <summary>
    /// Retire le stop (« SL », avec ses déclencheurs suiveur et de mise à zéro) ou l'objectif du bracket prévu
    /// d'une entrée qui n'a encore rien servi ; l'entrée est reposée sans bracket s'il ne reste aucune jambe.
    /// </summary>
    private async Task DropEntryLegAsync(ITradingGateway service, string account, string entryBasket, string role)
    {
        WorkingOrder entry = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == entryBasket && o.Remaining > 0L)
            ?? throw new TradingRefusedException(Lang.T("L'ordre d'entrée n'est plus en cours."));
        // Only an untouched limit or stop-market entry with a known level may have its bracket
        // changed.
        bool bare = entry is { Filled: 0L, Level: not null, Kind: OrderKind.Limit or OrderKind.StopMarket };
        if (!bare)
        {
            throw new TradingRefusedException(Lang.T("Cet ordre est déjà en partie servi : son bracket ne peut plus être changé."));
        }
        BracketPlan? pending = PendingBracketOf(entryBasket);
        if (pending is null)
        {
            return;
        }
        // Removing the stop also clears its trailing and break-even triggers, which have no
        // meaning without a stop.
        BracketPlan plan = role == "SL"
            ? pending with { StopTicks = 0, TrailTriggerTicks = 0, BreakEvenTriggerTicks = 0 }
            : pending with { TargetTicks = 0 };
        await ReplaceEntryEverywhere(service, account, entry,
            service.Book.Position(account, entry.Symbol)?.Net ?? 0L,
            plan.StopTicks > 0 || plan.TargetTicks > 0 ? plan : null);
    }

    /// <summary>
    /// Annule l'entrée, attend la confirmation de l'annulation, vérifie que la position n'a pas bougé entre-temps,
    /// puis repose la même entrée au même niveau avec le bracket donné. Renvoie la base du nouvel ordre.
    /// </summary>
    private async Task<string> ResubmitEntryAsync(ITradingGateway owner, string accountId, WorkingOrder old, long net,
        BracketPlan? plan)
    {
        double level = old.Level!.Value;
        await owner.CancelAsync(old.BasketId, accountId);
        long deadline = Environment.TickCount64 + (long)EntryCancelSettle.TotalMilliseconds;
        // Poll the local book every 20 ms until the cancelled basket has no remaining quantity or
        // the settle time runs out; resubmitting while the old order may still work would leave
        // two live entries.
        while (Environment.TickCount64 < deadline
            && owner.Book.Orders(accountId).Any(o => o.BasketId == old.BasketId && o.Remaining > 0L))
        {
            await Task.Delay(20);
        }
        if (owner.Book.Orders(accountId).Any(o => o.BasketId == old.BasketId && o.Remaining > 0L))
        {
            throw new TradingRefusedException(Lang.T("L'annulation de l'ordre n'est pas confirmée : rien n'a été reposé, vérifie tes ordres."));
        }
        // A change in net position since the caller read it means the entry filled during the
        // cancel, so resubmitting would open a second position; refuse instead.
        if ((owner.Book.Position(accountId, old.Symbol)?.Net ?? 0L) != net)
        {
            throw new TradingRefusedException(Lang.T("L'ordre a été servi pendant le changement : rien n'a été reposé, pose les sorties depuis la position."));
        }
        // A stop-market entry carries its level as the trigger price; other kinds carry it as the
        // limit price.
        OrderRequest request = old.Kind != OrderKind.StopMarket
            ? new OrderRequest(old.Symbol, old.Exchange, old.Side, old.Kind, old.Remaining, level, null, plan, 0, null)
            : new OrderRequest(old.Symbol, old.Exchange, old.Side, old.Kind, old.Remaining, null, level, plan, 0, null);
        string basket = await owner.SubmitAsync(request, accountId);
        RememberBracket(basket, plan);
        return basket;
    }
}
