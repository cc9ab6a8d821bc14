/*
 * Connects a client, resolves the current contract for the requested product, subscribes to market
 * data and depth-by-order updates, asks for the book snapshot, then listens for the given duration
 * and returns what it saw. Two event handlers fill shared state under one lock: frame counts per
 * template, snapshot order ids, per-order updates with arrival times, and a trade count. Two
 * completion sources link the handlers to the main flow: login unblocks the contract request, and
 * a successful snapshot reply opens the capture window. Other errors become a failed result, but a
 * cancellation of the token is rethrown to the caller.
 */
using System.Diagnostics;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Écoute du carnet d'ordres par ordre : l'image, puis les mises à jour le
/// temps d'une durée donnée.
/// <b>L'ordre des requêtes</b> : abonnement aux mises à jour, puis demande de
/// l'image ; le rythme et les trames ne sont comptés qu'une fois l'image reçue.
/// Le symbole n'est pas codé en dur : le contrat du moment est résolu avant
/// l'abonnement.
/// Une seule passe pour les deux questions : diversité d'order_id et
/// rythme + taille des échanges.
/// </summary>
public static class MboListener
{
    public static async Task<MboListenResult> RunAsync(
        string name,
        WeltenoClientOptions options,
        FrameTransportFactory transport,
        WeltenoCredentials credentials,
        InstrumentSpec spec,
        TimeSpan duration,
        CancellationToken ct)
    {
        var client = new WeltenoClient(options, transport);
        // Continuations run asynchronously so that completing these sources inside an event
        // handler does not resume RunAsync on the thread that raised the event.
        var loggedIn = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        var snapshotDone = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        client.StatusChanged += s =>
        {
            if (s.State == ConnectionState.LoggedIn) loggedIn.TrySetResult();
            else if (s.State == ConnectionState.Failed)
                loggedIn.TrySetException(new WeltenoException(s.Detail));
        };

        // Guards every collection and counter below, because the handlers run on the client's
        // receive path while RunAsync reads the results at the end.
        var gate = new object();
        var snapshot = new HashSet<string>(StringComparer.Ordinal);
        var updates = new List<MboSeen>();
        var symbol = "";
        long trades = 0;

        // Keyed by template id and holding a frame count and total bytes per key; template 0 also
        // collects frames whose id could not be read.
        var frames = new Dictionary<int, (int count, long bytes)>();

        // Elapsed milliseconds since the listener started, one entry per depth message counted
        // after the snapshot completed.
        var arrivals = new List<double>();
        int messages = 0, maxEntries = 0;
        var clock = Stopwatch.StartNew();

        client.RawFrameReceived += (frame, _) =>
        {
            // Frames are counted only after the snapshot completed successfully, so the snapshot
            // burst does not inflate the per-template totals.
            if (!snapshotDone.Task.IsCompletedSuccessfully) return; // Rejete le snapshot

            int templateId;
            try { templateId = MessageRouter.PeekTemplateId(frame); }
            catch (Exception) { templateId = 0; } 
            lock (gate)
            {
                var (count, bytes) = frames.GetValueOrDefault(templateId);
                frames[templateId] = (count + 1, bytes + frame.Length);
            }
        };

        client.MessageReceived += m =>
        {
            switch (m.Message)
            {
                case Renlarex.DepthByOrder d when d.Symbol == symbol:
                    lock (gate)
                    {
                        // Time in microseconds, taken from the source fields when present,
                        // otherwise from the send fields, otherwise 0; for example 1000 seconds
                        // and 250 microseconds give 1_000_000_250.
                        var sourceTs = d.HasSourceSsboe
                            ? d.SourceSsboe * 1_000_000L + d.SourceUsecs
                            : d.HasSsboe
                                 ? d.Ssboe * 1_000_000L + d.Usecs
                                 : 0L;

                        // IsCompleted is true once the snapshot reply has been handled, whether it
                        // succeeded or failed; only then do the rhythm counters move, while
                        // updates are always recorded with this flag.
                        var inSnapshotWindow = snapshotDone.Task.IsCompleted;
                        if (inSnapshotWindow)
                        {
                            messages++;
                            maxEntries = Math.Max(maxEntries, d.UpdateType.Count);
                            arrivals.Add(clock.Elapsed.TotalMilliseconds);
                        }

                        // Bounded by the shortest of the three required lists, so entries beyond
                        // it are dropped rather than indexed out of range.
                        for (var i = 0; i < d.UpdateType.Count
                                        && i < d.ExchangeOrderId.Count
                                        && i < d.DepthPrice.Count; i++)
                        {
                            // Any update type other than New or Change is recorded as Delete.
                            var kind = d.UpdateType[i] == Renlarex.DepthByOrder.Types.UpdateType.New
                                ? MboUpdateKind.New
                                : d.UpdateType[i] == Renlarex.DepthByOrder.Types.UpdateType.Change
                                    ? MboUpdateKind.Change
                        : MboUpdateKind.Delete;

                            // When the side is missing for an entry it defaults to Buy, so the
                            // order counts as a bid.
                            var isBid = (i < d.TransactionType.Count
                                ? (int)d.TransactionType[i]
                                : (int)Renlarex.DepthByOrder.Types.TransactionType.Buy)
                                        == (int)Renlarex.DepthByOrder.Types.TransactionType.Buy;

                            // The 64-bit size is preferred, then the 32-bit size, and 0 if neither
                            // list reaches this index.
                            var size = i < d.DepthSize64.Count ? (long)d.DepthSize64[i]
                                     : i < d.DepthSize.Count ? d.DepthSize[i] : 0;
                                
                            updates.Add(new MboSeen(
                                d.ExchangeOrderId[i], kind, isBid, d.DepthPrice[i],
                                size ,
                                sourceTs, inSnapshotWindow));
                        }
                    }
                    break;

                case Renlarex.ResponseDepthByOrderSnapshot r:
                    lock (gate)
                    {
                        // Ids are added before the status check, so chunks with no status code
                        // still contribute their orders.
                        foreach (var id in r.ExchangeOrderId) snapshot.Add(id);
                    }
                    if (r.RpCode.Count == 0) break; // subsequent chunks aren't status messages
                    // A first code of "0" marks success; any other code fails the wait in RunAsync
                    // with the joined codes in the message.
                    if (r.RpCode[0] == "0") snapshotDone.TrySetResult();
                    else snapshotDone.TrySetException(
                        new WeltenoException(
                            "image du carnet refusée (" + string.Join(" ", r.RpCode) + ")"));
                    break;

                // Failed to subscribe
                case Renlarex.ResponseDepthByOrderUpdates u
                    when u.RpCode.Count > 0 && u.RpCode[0] != "0":
                    snapshotDone.TrySetException(
                        new WeltenoException(
                            "abonnement refusé (" + string.Join(" ", u.RpCode) + ")"));
                    // A rejected subscription fails the same completion source, so RunAsync stops
                    // waiting for a snapshot that will not arrive.
                    break;

                // Only trades with a positive size on the resolved symbol after a successful
                // snapshot are counted; Interlocked is used because this branch takes no lock.
                case Renlarex.LastTrade lt when lt.Symbol == symbol
                    && (lt.TradeSize64 > 0 || lt.TradeSize > 0)
                    && snapshotDone.Task.IsCompletedSuccessfully:
                    Interlocked.Increment(ref trades);
                    break;
            }
        };

        // Stays at zero elapsed time unless the snapshot succeeds and the capture starts.
        var captureClock = new Stopwatch();

        Exception? err = null;
        try
        {
            client.StartAsync(credentials);
            // Login is observed through the status handler, with a 15-second limit whose timeout
            // is reported as no response.
            await loggedIn.Task.WaitAsync(TimeSpan.FromSeconds(15), ct).ConfigureAwait(false);

            var conn = client.Current ?? throw new WeltenoException("connexion perdue");

            var front = await conn.RequestAsync(
                new Renlarex.RequestFrontMonthContract
                {
                    // Request front month contract info
                    TemplateId = TemplateIds.RequestFrontMonthContract,
                    Symbol = spec.Product,
                    Exchange = spec.Exchange,
                    NeedUpdates = false
                }, TimeSpan.FromSeconds(5), ct).ConfigureAwait(false);
            // The reply may hold several messages; only the first front-month response is used.
            var contrat = front.OfType<Renlarex.ResponseFrontMonthContract>().FirstOrDefault();

            if (contrat is not { TradingSymbol: { Length: > 0 } })
                throw new WeltenoException("contrat du moment inconnu");

            // Falls back to the exchange from the spec when the contract does not name one.
            var exchange = string.IsNullOrEmpty(contrat.TradingExchange)
                ? spec.Exchange
                : contrat.TradingExchange;

            // Written under the lock because the handlers compare incoming symbols against this
            // field.
            lock (gate)
            {
                symbol = contrat.TradingSymbol;
            }
            // Request market data update
            await conn.SendAsync(new Renlarex.RequestMarketDataUpdate
            {
                TemplateId = TemplateIds.RequestMarketDataUpdate,
                Symbol = symbol,
                Exchange = exchange,
                Request = Renlarex.RequestMarketDataUpdate.Types.Request.Subscribe,
                UpdateBits = 1
            }).ConfigureAwait(false);

            // Request depth by order update
            await conn.SendAsync(new Renlarex.RequestDepthByOrderUpdates
            {
                TemplateId = TemplateIds.RequestDepthByOrderUpdates,
                Symbol = symbol,
                Exchange = exchange,
                Request = Renlarex.RequestDepthByOrderUpdates.Types.Request.Subscribe
            }).ConfigureAwait(false);

            // Request snapshot order book depth
            await conn.SendAsync(new Renlarex.RequestDepthByOrderSnapshot
            {
                TemplateId = TemplateIds.RequestDepthByOrderSnapshot,
                Symbol = symbol,
                Exchange = exchange
            }).ConfigureAwait(false);

            // Completes on a "0" snapshot reply or faults on a rejected snapshot or subscription,
            // with a 30-second limit.
            await snapshotDone.Task.WaitAsync(TimeSpan.FromSeconds(30), ct).ConfigureAwait(false);

            // The image is received and it marks the beginning of the capture
            captureClock = Stopwatch.StartNew();
            await Task.Delay(duration, ct).ConfigureAwait(false);
        }
        catch (Exception e) when (e is not OperationCanceledException || !ct.IsCancellationRequested)
        {
            // The filter lets an OperationCanceledException from the caller's token escape after
            // disposal; other cancellations, timeouts and protocol errors land here.
            err = e;
        }
        finally
        {
            // Disposal errors are swallowed so that they cannot replace the outcome already
            // recorded.
            try { await client.DisposeAsync().ConfigureAwait(false); }
            catch (Exception) { }
        }

        // The failed result still reports whether login had succeeded.
        if (err != null)
            return MboListenResult.Failed(name, loggedIn.Task.IsCompletedSuccessfully,
                err is TimeoutException ? "pas de réponse" : err.Message);

        lock (gate)
        {
            // Collections are copied under the lock so that the result does not share them with
            // the handlers; the capture time runs on through disposal because its stopwatch is
            // never stopped.
            return new MboListenResult(
                name,
                LoggedIn: true,
                Problem: null,
                symbol,
                snapshot.ToHashSet(StringComparer.Ordinal),
                updates.ToArray(),
                Interlocked.Read(ref trades),
                captureClock.Elapsed.TotalSeconds,
                new MboRhythm(
                    new Dictionary<int, (int, long)>(frames),
                    messages,
                    maxEntries,
                    arrivals.ToArray()
                ));
        }
    }
}
