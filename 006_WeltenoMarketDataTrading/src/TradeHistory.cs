namespace Welteno.MarketData.Trading;

using System.Globalization;

/// <summary>
/// Appariement d'exécutions en aller-retours — FIFO par défaut, LIFO sur option.
/// </summary>
/// <remarks>
/// FIFO apparie le premier lot ouvert avec la sortie. LIFO apparie le dernier.
/// </remarks>
public static class TradeHistory
{
    /// <param name="net">Position nette réelle à la fin. Donnée, elle sert à écarter les lots que l'historique
    /// ne justifie pas ; chacun est signalé à <paramref name="dropped"/>.</param>
    public static IReadOnlyList<RoundTrip> Build(IEnumerable<FillInfo> fills, bool lifo = false, long? net = null,
        Action<string>? dropped = null)
    {
        List<RoundTrip> result = [];
        LinkedList<(bool Long, long Quantity, DateTimeOffset Opened, double Price, double Fee, string Id)> open = new();

        // Fills are sorted on SortKey first; wall-clock time only breaks ties, and a missing wall
        // clock sorts those fills before the timed ones.
        List<FillInfo> ordered = fills
            .OrderBy(static f => f.SortKey)
            .ThenBy(static f => f.WallClock ?? DateTime.MinValue)
            .ToList();
        // On remonte depuis la position finale pour connaître la position attendue avant chaque fill
        long[]? after = null;
        if (net.HasValue)
        {
            // Walking back from the final net position gives the expected position just before
            // each fill: a buy of 2 with final net +3 gives +1 before it.
            long balance = net.GetValueOrDefault();
            after = new long[ordered.Count];
            for (int i = ordered.Count - 1; i >= 0; i--)
            {
                // A buy raises the position, so undoing it subtracts the quantity; undoing a sell
                // adds it back.
                balance -= ordered[i].Side == OrderSide.Buy ? ordered[i].Quantity : -ordered[i].Quantity;
                after[i] = balance;
            }
        }

        for (int i = 0; i < ordered.Count; i++)
        {
            FillInfo f = ordered[i];
            if (after is not null)
            {
                long target = after[i];
                // Reconcile runs before the fill is matched, so lots that the history cannot
                // justify are dropped before they can pair with this exit.
                Reconcile(target, $"avant l'exécution du {f.At:dd/MM HH:mm:ss}Z ({(f.Reliable ? "heure sûre" : "heure du serveur")})", open, dropped);
            }
            bool buy = f.Side == OrderSide.Buy;
            long remaining = f.Quantity;
            // The loop only consumes lots of the opposite side; once the chosen end of the list
            // holds a same-side lot, the rest of the fill opens a new lot.
            while (remaining > 0 && (lifo ? open.Last : open.First) is { } lot && lot.Value.Long != buy)
            {
                (bool Long, long Quantity, DateTimeOffset Opened, double Price, double Fee, string Id) o = lot.Value;
                long matched = Math.Min(o.Quantity, remaining);
                // The exit fee is per contract: a commission of 4.0 on a fill of 2 gives 2.0.
                // Max(1, ...) avoids dividing by zero on a zero-quantity fill.
                result.Add(new RoundTrip(f.Symbol, o.Long, matched, o.Opened, o.Price, f.At, f.Price, o.Fee, f.Commission / Math.Max(1, f.Quantity), o.Id, f.Id));
                remaining -= matched;
                if (matched == o.Quantity)
                {
                    open.Remove(lot);
                }
                else
                {
                    // A partial match keeps the lot in place with only its quantity reduced, so
                    // its entry time and price stay with the remainder.
                    lot.Value = o with { Quantity = o.Quantity - matched };
                }
            }
            if (remaining > 0)
            {
                // The leftover of a fill that reverses the position opens a lot on the new side at
                // this fill's price.
                open.AddLast((buy, remaining, f.At, f.Price, f.Commission / Math.Max(1, f.Quantity), f.Id));
            }
        }
        // À la fin, les lots ouverts doivent correspondre à la position réelle
        if (net.HasValue)
        {
            long balance = net.GetValueOrDefault();
            // The final check uses the real net position itself, not a value from the backward
            // walk.
            Reconcile(balance, "à la fin", open, dropped);
        }
        // Les lots restés ouverts sont rendus sans sortie
        result.AddRange(open.Select(o => ordered.FirstOrDefault() is { } first
            ? new RoundTrip(first.Symbol, o.Long, o.Quantity, o.Opened, o.Price, null, null, o.Fee, 0, o.Id) : null)
            .OfType<RoundTrip>());

        return result;
    }

    /// <summary>
    /// Ramène les lots ouverts à la position réelle <paramref name="target"/> : les lots de sens contraire,
    /// ou tous si elle est plate, sont écartés, puis l'excédent est retiré en FIFO.
    /// </summary>
    private static void Reconcile(long target, string when,
        LinkedList<(bool Long, long Quantity, DateTimeOffset Opened, double Price, double Fee, string Id)> open,
        Action<string>? dropped)
    {
        // Un lot de sens contraire à la position réelle ne peut pas y contribuer
        for (LinkedListNode<(bool Long, long Quantity, DateTimeOffset Opened, double Price, double Fee, string Id)>? n = open.First; n is not null;)
        {
            LinkedListNode<(bool Long, long Quantity, DateTimeOffset Opened, double Price, double Fee, string Id)>? next = n.Next;
            // When the target is flat, every lot is dropped; otherwise only lots whose side
            // disagrees with the sign of the target are dropped.
            if (target == 0 || n.Value.Long != target > 0)
            {
                Drop(n.Value, n.Value.Quantity, dropped, when, target);
                open.Remove(n);
            }
            n = next;
        }

        // Excess is counted against the absolute target: same-side lots of 5 against a target of
        // -3 drop 2 contracts, oldest first, whatever the matching mode.
        long excess = open.Sum(static o => o.Quantity) - Math.Abs(target);
        while (excess > 0 && open.First is { } at)
        {
            long taken = Math.Min(excess, at.Value.Quantity);
            Drop(at.Value, taken, dropped, when, target);
            if (taken == at.Value.Quantity)
            {
                open.RemoveFirst();
            }
            else
            {
                at.Value = at.Value with { Quantity = at.Value.Quantity - taken };
            }
            excess -= taken;
        }
    }

    /// <summary>
    /// The price is formatted with the invariant culture, so the decimal separator does not follow
    /// the machine locale.
    /// </summary>
    private static void Drop((bool Long, long Quantity, DateTimeOffset Opened, double Price, double Fee, string Id) o,
        long quantity, Action<string>? dropped, string when, long target) => dropped?.Invoke(
        $"{(o.Long ? "achat" : "vente")} {quantity}@{o.Price.ToString(CultureInfo.InvariantCulture)} du {o.Opened:dd/MM HH:mm:ss}Z ({o.Id}) écarté {when} : position réelle {target:+0;-0;0}");
}
