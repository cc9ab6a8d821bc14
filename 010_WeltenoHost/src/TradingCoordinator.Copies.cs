#pragma warning disable CA1416 // les sous-systèmes de trading sont cadrés Windows seulement

using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder.Storage;
using Welteno.MarketData.Trading;

namespace Welteno.Host;

/// <summary>
/// Chef d'orchestre de l'exécution des ordres : il tient la carte des sous-systèmes
/// de trading (FIX pour Welteno, API de QUAREVIA) et route chaque ordre vers la
/// plate-forme du compte choisi.
/// </summary>
public sealed partial class TradingCoordinator : IProtectionExecution
{
    /// <summary>Ordres à cours encore en place — attente de remplissage, leur cours
    /// du bloc — sur tous les comptes. Ce que la barre « Au marché » annule avant de
    /// solder, à part (« seulement attente ») ou avec la position (« et solder ») :
    /// ordre reçu mais pas exécuté (limite, ou marché bloqué d'une seconde offre),
    /// jamais un stop, jamais un ordre en file d'attente.</summary>
    public IReadOnlyList<PendingEntry> PendingEntries()
    {
        var entries = new List<PendingEntry>();
        foreach (var service in Services.ToList())
            foreach (var account in service.Accounts.Select(a => a.AccountId).Distinct())
            {
                // Entrées d'une même plate-forme : stop exclu. Un ordre qui réduit
                // la position est exclu aussi, sauf une limite qui la retourne.
                foreach (var entries_ in service.Book.Orders(account)
                    .Where(o => o.Remaining > 0 && (o.Kind is OrderKind.Limit or OrderKind.Market)
                        && o.ParentBasket is null)
                    .GroupBy(o => o.Symbol))
                {
                    // A missing position counts as flat.
                    var net = service.Book.Position(account, entries_.Key)?.Net ?? 0;
                    var reducing = ReversingLimits(service, account, entries_.Key);
                    foreach (var o in entries_)
                        if (net == 0 || ((net > 0) != (o.Side == OrderSide.Sell)) || reducing.Contains(o.BasketId))
                            entries.Add(new PendingEntry(account, AccountLabel(account), o.Symbol,
                                o.BasketId, o.Side, o.Kind, o.Remaining, o.Level.Value));
                }
            }
        return entries;
    }

    /// <summary>Annule les entrées données (les cours peuvent avoir bougé depuis
    /// l'affichage) et attend que la plate-forme ait confirmé leur disparition ou un
    /// remplissage pendant l'attente, jusqu'à <paramref name="wait"/>. Rend ce qui reste.</summary>
    public async Task<IReadOnlyList<PendingEntry>> CancelEntriesAsync(
        IReadOnlyList<PendingEntry> entries, TimeSpan wait)
    {
        foreach (var entry in entries)
        {
            var service = ServiceOf(entry.Account);
            if (service is null) continue;
            // All cancels are sent first, then a single wait covers them together, instead of one
            // wait per order.
            try { await service.CancelAsync(entry.Basket, entry.Account); }
            // refusé à l'envoi (ordre déjà parti, compte lent à répondre) :
            // l'attente qui suit tranche, et l'entrée revient alors à solder
            catch (Exception ex) when (ex is not OutOfMemoryException)
            { _log.Log("warn", $"fermeture : annulation de {entry.Basket} sur {entry.Account} refusée : {ex.Message}"); }
        }

        var until = DateTime.UtcNow + wait;
        IReadOnlyList<PendingEntry> left;
        while (true)
        {
            // An entry stays in the list while its basket still has quantity left; a fill or a
            // cancel both take it out.
            left = entries.Where(e =>
            {
                var service = ServiceOf(e.Account);
                return service is not null && service.Book.Orders(e.Account)
                    .Any(o => o.BasketId == e.Basket && o.Remaining > 0);
            }).ToList();
            // The list is checked once more after the deadline, so a wait of zero still reports
            // what is left.
            if (left.Count == 0 || DateTime.UtcNow >= until) break;
            await Task.Delay(100);
        }
        _log.Log(left.Count == 0 ? "info" : "warn",
            $"fermeture : {entries.Count - left.Count} ordre(s) en attente annulé(s), {left.Count} encore en cours");
        return left;
    }

    /// <summary>Solde tout depuis la position réelle sur chaque plate-forme, sans
    /// attendre le cache.</summary>
    public void FlattenEverything() => _host.Guard(async () =>
        await Task.WhenAll(Services.ToList().Select(async service =>
        {
            // The positions are refreshed before closing, so the close works from the platform's
            // state rather than a cache that may be stale.
            await service.RefreshAsync(TimeSpan.FromSeconds(15));
            foreach (var label in service.Accounts.Select(a => a.AccountId).Distinct())
                await CloseAllAsync(service, label, DemoAccount);
        })));

    /// <summary>Envoie un ordre au compte verrouillé d'un ticket. Sur le compte leader
    /// d'une copie, les suiveurs reçoivent le même ordre.</summary>
    private async Task Trade(string onAccount, Func<ITradingGateway, string, Task> action)
    {
        var service = ServiceOf(onAccount)
            ?? throw new TradingRefusedException($"le compte {onAccount.UntilComma()} n'est sur aucune plate-forme reliée");
        await Guarded(onAccount, async () =>
        {
            await action(service, onAccount);
            // Followers run only after the leader's action succeeds; if the leader's action
            // throws, Guarded logs it and no follower order is sent.
            await ForFollowers(onAccount, (follower, account, f) => action(follower, account));
        });
    }

    /// <summary>Exécute le geste sur les comptes suiveurs d'un ordre parti du leader.
    /// Les suiveurs passent par <see cref="Guarded"/> : un refus sur l'un ne brise pas
    /// le routage de l'ordre leader déjà parti plus bas dans la pile.</summary>
    private async Task ForFollowers(string account, Func<ITradingGateway, string, CopyFollower, Task> action)
    {
        // Only the current leader's orders are copied; this does nothing for any other account.
        if (Copy.Leader != account) return;
        // The follower list is copied first, so a change to the copy settings during the awaits
        // does not affect this loop.
        foreach (var f in Copy.Followers.ToList())
        {
            var follower = ServiceOf(f.Account);
            if (follower is null) continue;
            await Guarded(f.Account, () => action(follower, f.Account, f));
        }
    }

    /// <summary>Exécute une action portant sur un compte en rapportant un refus de
    /// plateforme sous forme de log plutôt qu'entre les mains de l'utilisateur.</summary>
    private async Task Guarded(string account, Func<Task> action)
    {
        try { await action(); }
        catch (OutOfMemoryException) { throw; }
        catch (Exception ex) { _log.Log("warn", $"{account.UntilComma()} : {ex.Message}"); }
    }

    /// <summary>Ordres copiés encore en cours sur les comptes suiveurs — pour le
    /// moment où le leader s'est placé à plat : sans cela, une limite posée par le
    /// leader puis annulée avant d'être remplie laisserait chez chaque suiveur un
    /// ordre Working que plus rien ne surveille. Un copié encore Working chez son
    /// suiveur n'est annulé que si la position du suiveur sur son symbole est à plat ;
    /// les annulations partent en parallèle, dans le budget donné.</summary>
    internal async Task CancelPendingCopiesAsync(TimeSpan budget)
    {
        var doomed = new List<(ITradingGateway Service, string Account, string Basket, string Symbol)>();
        // Targets are chosen under the lock, but the cancels are sent after it is released, so no
        // network wait happens while holding it.
        lock (_copied)
            foreach (var group in _copied.Values)
                foreach (var (account, basket) in group)
                {
                    var service = ServiceOf(account);
                    if (service is null) continue;
                    var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket);
                    if (order is null || order.Remaining <= 0) continue;
                    // A copy is only cancelled on a flat follower; with a position open it may be
                    // working as that position's protection.
                    if ((service.Book.Position(account, order.Symbol)?.Net ?? 0) == 0)
                        doomed.Add((service, account, basket, order.Symbol));
                }
        if (doomed.Count == 0) return;
        var result = System.Threading.Tasks.Task.WhenAll(doomed.Select(async d =>
        {
            try { await d.Service.CancelAsync(d.Basket, d.Account); }
            catch (TimeoutException ex) { return $"{d.Account.UntilComma()} : {ex.Message}"; }
            catch (Exception ex) { return $"{d.Account.UntilComma()} : {ex.Message}"; }
            return null;
        }));
        try
        {
            // On timeout the cancels keep running in the background; only this wait gives up.
            var remaining = (await result.WaitAsync(budget)).OfType<string>().ToList();
            _log.Log(remaining.Count == 0 ? "info" : "warn",
                $"fermeture : {doomed.Count - remaining.Count} ordre(s) copié(s) en attente annulé(s) sur les comptes suiveurs" +
                (remaining.Count > 0
                    ? $" ; {remaining.Count} non annulé(s), à vérifier ({string.Join(" ; ", remaining)})"
                    : ""));
        }
        catch (TimeoutException)
        {
            _log.Log("warn", $"fermeture : l'annulation de {doomed.Count} ordre(s) copié(s) n'a pas abouti à temps, à vérifier sur les comptes suiveurs");
        }
    }

    private void RememberCopy(string leaderBasket, string account, string basket)
    {
        lock (_copied)
        {
            if (!_copied.TryGetValue(leaderBasket, out var group)) _copied[leaderBasket] = group = [];
            group.Add((account, basket));
        }
    }

    /// <summary>Ordres des suiveurs liés à un ordre du leader : celui qui annule ou
    /// déplace le bloc vaut pour sa composante suiveur, et l'annulation du leader
    /// doit aller chercher chaque cible au même bloc-parent que l'ordre posé — sans
    /// quoi un suiveur absent du dictionnaire en mémoire resterait à vivre seul.</summary>
    private List<(ITradingGateway Service, string Account, string Basket)> CopiesOf(
        string account, string basket, WorkingOrder? order)
    {
        var result = new List<(ITradingGateway, string, string)>();
        if (Copy.Leader != account) return result;
        lock (_copied)
        {
            if (_copied.TryGetValue(basket, out var direct))
                foreach (var (followerAccount, followerBasket) in direct)
                {
                    var service = ServiceOf(followerAccount);
                    if (service is not null) result.Add((service, followerAccount, followerBasket));
                }
            var leaderParent = order?.ParentBasket;
            // Bracket legs are matched through the parent: each follower parent recorded under the
            // leader's parent is searched for working orders of the same kind as the leader's leg.
            if (leaderParent is not null && _copied.TryGetValue(leaderParent, out var siblings))
                foreach (var (followerAccount, followerParent) in siblings)
                {
                    var service = ServiceOf(followerAccount);
                    if (service is null) continue;
                    foreach (var follower in service.Book.Orders(followerAccount)
                        .Where(o => o.ParentBasket == followerParent && o.Kind == order!.Kind))
                        result.Add((service, followerAccount, follower.BasketId));
                }
        }
        return result;
    }

    /// <summary>Leader de la copie de trades.</summary>
    public void SetCopyLeader(string account) =>
        Copy = Copy with { Leader = account, Followers = Copy.Followers.Where(f => f.Account != account).ToList() };

    /// <summary>Fixe ou retire (ratio nul) le ratio d'un compte suiveur.</summary>
    public void SetCopyFollower(string account, double ratio)
    {
        // Any earlier entry for the account is removed first, so each account appears at most
        // once.
        var followers = Copy.Followers.Where(f => f.Account != account);
        Copy = Copy with
        {
            Followers = ratio > 0 ? followers.Append(new CopyFollower(account, ratio)).ToList() : followers.ToList(),
            Leader = Copy.Leader == account ? null : Copy.Leader,
        };
    }

    /// <summary>Fixe ou retire les lots fixes d'un compte suiveur (nul = ratio).</summary>
    public void SetCopyFollowerLots(string account, int lots)
    {
        var followers = Copy.Followers.Where(f => f.Account != account);
        Copy = Copy with
        {
            Followers = lots > 0
                ? followers.Append(new CopyFollower(account, 1) { Lots = Math.Min(lots, 999) }).ToList()
                : followers.ToList(),
            Leader = Copy.Leader == account ? null : Copy.Leader,
        };
    }

    /// <summary>Assistant de protection, créé à la première demande avec les
    /// réglages de risque courants.</summary>
    public ProtectionAssistant Assistant => _assistant ??=
        new ProtectionAssistant(this, _store, _log,
            text => _host.Ui(() => _host.RaiseNotice(text)),
            () => AssistantClock())
        { Settings = TradingLimits };

    /// <summary>État de l'assistant pour un produit sur un compte (la démo par défaut).</summary>
    public string AssistantStatus(string product, string? onAccount = null)
    {
        var contract = Engine.ContractFor(product);
        if (contract is null) return "inactif";
        return Assistant.StatusOf(onAccount ?? DemoAccount, contract);
    }

    /// <summary>Transmet à l'assistant les transactions réelles (hors instantanés) et
    /// les meilleures offres encore présentes.</summary>
    internal void AssistantObserve(MarketEvent e)
    {
        // Nothing is built or fed until the assistant is switched on or already exists.
        if (_assistant is null && !TradingLimits.Assistant) return;
        switch (e)
        {
            // Snapshots and zero-size trades are not real trades and are left out.
            case TradeEvent trade when !trade.IsSnapshot && trade.Size > 0:
                Assistant.OnMarket(trade.Symbol, trade.Price, false);
                break;
            case BboEvent bbo when (bbo.HasBidUpdate && !bbo.BidCleared) || (bbo.HasAskUpdate && !bbo.AskCleared):
                Assistant.OnMarket(bbo.Symbol, null, true);
                break;
        }
    }

    /// <summary>Passe de l'assistant, au plus une fois par seconde sauf si forcée :
    /// évalue chaque position ouverte et chaque paire déjà suivie.</summary>
    internal void AssistantPass(DateTime now, bool force = false)
    {
        // The time is recorded even if the assistant is off, so the once-per-second limit still
        // holds.
        if (!force && now - _lastAssistantPass < TimeSpan.FromSeconds(1)) return;
        _lastAssistantPass = now;
        if (_assistant is null && !TradingLimits.Assistant) return;
        var assistant = Assistant;
        var pairs = new HashSet<(string Account, string Symbol)>();
        foreach (var service in Services)
            foreach (var account in service.Accounts)
                foreach (var position in service.Book.Positions(account.AccountId))
                    if (position.Net != 0)
                        pairs.Add((account.AccountId, position.Symbol));
        // Pairs already tracked stay under evaluation after their position goes flat.
        foreach (var pair in assistant.Pairs.Values)
            pairs.Add((pair.Account, pair.Symbol));
        foreach (var (account, symbol) in pairs)
            _ = assistant.EvaluateAsync(account, symbol);
    }

    ProtectionContext? IProtectionExecution.Read(string account, string symbol)
    {
        var service = ServiceOf(account);
        if (service is null) return null;
        var position = service.Book.Position(account, symbol);
        var tickSize = OrderSpec(symbol).TickSize;
        return new ProtectionContext(account, symbol, tickSize, position?.Net ?? 0, position?.AvgPrice ?? 0,
            service.Book.Orders(account).Where(o => o.Symbol == symbol).ToList(),
            service.OrdersReady && service.PositionsReady);
    }

    private static bool OrderGone(ITradingGateway service, string account, string basket)
    {
        var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket);
        return order is null || order.Remaining <= 0;
    }

    /// <summary>Annule les jambes de bracket restées seules (parent disparu) sur une
    /// position à plat, une fois que leur ensemble est resté stable le temps de
    /// <see cref="OrphanSettle"/>.</summary>
    private void OrphanLegPass(DateTime now)
    {
        var seen = new HashSet<(string, string)>();
        foreach (var service in Services)
        {
            // Before orders and positions are loaded, a leg could look orphaned or a position flat
            // when it is not.
            if (!service.OrdersReady || !service.PositionsReady) continue;
            foreach (var account in service.Accounts)
            {
                var orders = service.Book.Orders(account.AccountId);
                var working = orders.Where(o => o.Remaining > 0).Select(o => o.BasketId).ToHashSet();
                foreach (var legs in orders
                    .Where(o => o.Remaining > 0 && o.ParentBasket is { } parent && !working.Contains(parent))
                    .GroupBy(o => o.Symbol))
                {
                    // Legs on an open position are left alone; only a flat position makes them
                    // leftovers.
                    if ((service.Book.Position(account.AccountId, legs.Key)?.Net ?? 0) != 0) continue;
                    var key = (account.AccountId, legs.Key);
                    seen.Add(key);
                    // The signature is the ordinal-sorted list of leg baskets, so the same set of
                    // legs always gives the same text whatever order the book returns them in; any
                    // change restarts the settle timer.
                    var signature = string.Join(",", legs.Select(o => o.BasketId).Order(StringComparer.Ordinal));
                    if (!_orphanWatch.TryGetValue(key, out var watch) || watch.Item1 != signature)
                        _orphanWatch[key] = (signature, now);
                    else if (now - watch.Item2 >= OrphanSettle)
                    {
                        // MaxValue means now minus the stamp is never at least OrphanSettle, so
                        // the same set is cancelled only once while it stays unchanged.
                        _orphanWatch[key] = (signature, DateTime.MaxValue);
                        foreach (var leg in legs.ToList())
                        {
                            _log.Log("info", $"{(IsStop(leg) ? "stop" : "objectif")} {leg.BasketId} annulé : jambe de bracket restée seule, position fermée sur {leg.Symbol}");
                            _ = Guarded(account.AccountId, async () =>
                            {
                                try { await service.CancelAsync(leg.BasketId, account.AccountId); }
                                catch (TradingRefusedException) when (OrderGone(service, account.AccountId, leg.BasketId)) { }
                            });
                        }
                    }
                }
            }
        }
        // Entries not seen in this pass are dropped, so a pair that reappears starts its settle
        // time again.
        foreach (var key in _orphanWatch.Keys.Where(k => !seen.Contains(k)).ToList())
            _orphanWatch.Remove(key);
    }

    /// <summary>Distance en ticks du Stop Win quand le stop est au moins au niveau de
    /// l'entrée décalée du plan et que le dernier cours a franchi les deux seuils
    /// (break-even et suivi) ; nul sinon, ou si le plan ou le tick sont invalides.</summary>
    public static int? StopWinDistance(BracketPlan plan, bool longPosition,
        double entry, double stop, double last, double tickSize)
    {
        if (plan.BreakEvenTriggerTicks <= 0 || plan.TrailTriggerTicks <= 0 || tickSize <= 0) return null;
        var direction = longPosition ? 1 : -1;
        var placed = entry + direction * plan.BreakEvenOffsetTicks * tickSize;
        // Stop must sit at or beyond the shifted entry, with half a tick of slack for price
        // rounding. Example: long, entry 100, offset 2 ticks of 0.25 puts the placed level at
        // 100.50, so a stop at 100.40 still passes but 100.30 does not.
        if ((stop - placed) * direction < -tickSize / 2) return null;
        // The price must have moved past the larger of the two triggers; the 1e-9 stops a move of
        // exactly that many ticks being lost to floating-point error. Example: entry 100, last
        // 101, tick 0.25 gives 4 ticks, which passes a trigger of 4.
        if ((last - entry) * direction / tickSize <
            Math.Max(plan.TrailTriggerTicks, plan.BreakEvenTriggerTicks) - 1e-9) return null;
        // Never below one tick, even when the offset equals or exceeds the break-even trigger.
        return Math.Max(1, plan.BreakEvenTriggerTicks - plan.BreakEvenOffsetTicks);
    }

    private void WatchBreakEven(string account, string symbol, TicketSettings ticket)
    {
        // sans stop dans le bracket, la cible porte le calcul : mise à zéro sans
        // destination → protection court-circuitée dans le bloc
        if (!ticket.Bracket || ticket.StopTicks > 0 || ticket.BreakEvenTriggerTicks <= 0) return;
        var plan = new BracketPlan(0, ticket.TargetTicks, ticket.TrailTriggerTicks,
            ticket.BreakEvenTriggerTicks, Math.Min(ticket.BreakEvenOffsetTicks, ticket.BreakEvenTriggerTicks - 1));
        _host.Ui(() =>
        {
            _breakEvenWatch[(account, symbol)] = (plan, DateTime.UtcNow);
            _log.Log("info", $"Stop Win sans stop de départ sur {symbol} : stop posé par l'application à {plan.BreakEvenTriggerTicks} ticks de gain, à l'entrée {plan.BreakEvenOffsetTicks:+0;-0} ticks");
        });
    }
}
