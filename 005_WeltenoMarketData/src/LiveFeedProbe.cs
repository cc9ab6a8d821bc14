namespace Welteno.MarketData;

using System.Diagnostics;
using Welteno.Protocol;
using Renlarex;

/// <summary>
/// Le palpage d'une passerelle : connexion (10 s au plus), ping médian,
/// puis l'attente d'un carnet sur le contrat de tête du produit.
/// </summary>
public static class LiveFeedProbe
{
    /// <summary>Pings du palpage — la médiane est retenue.</summary>
    const int Pings = 5;

    /// <summary>
    /// Se connecte, mesure le temps médian d'un ping et attend un carnet.
    /// </summary>
    /// <param name="depthWait">
    /// Le temps accordé aux premiers ordres au prix pour paraître ; sans
    /// contrepartie (nuit, week-end) aucun marché n'existe encore.
    /// </param>
    public static async Task<LiveFeedProbeResult> RunAsync(
        WeltenoClientOptions options,
        FrameTransportFactory transport,
        WeltenoCredentials credentials,
        InstrumentSpec spec,
        TimeSpan depthWait,
        CancellationToken ct)
    {
        // The client is disposed in the finally block whatever happens, so each probe leaves no
        // connection open for the next one.
        var client = new WeltenoClient(options, transport);
        // Continuations run asynchronously so that event handlers on client threads never resume
        // the probe inline.
        var loggedIn = new TaskCompletionSource(
            TaskCreationOptions.RunContinuationsAsynchronously);
        var book = new TaskCompletionSource(
            TaskCreationOptions.RunContinuationsAsynchronously);
        client.StatusChanged += status =>
        {
            // Only the first login or failure counts; TrySet ignores later status changes.
            if (status.State == ConnectionState.LoggedIn) loggedIn.TrySetResult();
            else if (status.State == ConnectionState.Failed)
                loggedIn.TrySetException(new WeltenoException(status.Detail));
        };
        // Distinct prices are gathered across updates, so one repeated level never completes the
        // book.
        var bids = new HashSet<double>();
        var asks = new HashSet<double>();
        client.MessageReceived += message =>
        {
            if (message.Message is not OrderBook level) return;
            // Both sets are guarded by the one lock on bids, because the handler may run on two
            // threads at once.
            lock (bids) // les deux flux, deux threads
            {
                foreach (var bid in level.BidPrice) bids.Add(bid);
                foreach (var ask in level.AskPrice) asks.Add(ask);
                // Two distinct prices on either side are enough, for example bids 100.25 and 100.5
                // with no asks.
                if (bids.Count >= 2 || asks.Count >= 2) book.TrySetResult();
            }
        };
        try
        {
            // The start task is not awaited; login success or failure arrives through
            // StatusChanged instead.
            _ = client.StartAsync(credentials);
            await loggedIn.Task.WaitAsync(TimeSpan.FromSeconds(10), ct)
                .ConfigureAwait(false);
            // The connection can drop between login and this read, so null is treated as a
            // failure.
            var connection = client.Current
                ?? throw new WeltenoException("connexion perdue");
            var rtt = await MedianRoundTripAsync(connection, ct)
                .ConfigureAwait(false);
            var sawBook = await SawBookAsync(connection, spec, book.Task,
                depthWait, ct).ConfigureAwait(false);
            return new LiveFeedProbeResult(true, rtt, sawBook, null);
        }
        catch (Exception e) when (e is not OperationCanceledException
            || !ct.IsCancellationRequested)
        {
            // LoggedIn stays true when login worked but a later step threw, so the picker can
            // still use this gateway.
            return new LiveFeedProbeResult(loggedIn.Task.IsCompletedSuccessfully,
                null, false, e.Message);
        }
        finally
        {
            // A dispose error is swallowed so it cannot replace the probe's own result or
            // exception.
            try { await client.DisposeAsync().ConfigureAwait(false); }
            catch (Exception) { /* le palpage suivant n'en dépend pas */ }
        }
    }

    /// <summary>Le temps médian d'un HeartbeatReq — 3 s, jamais plus.</summary>
    static async Task<TimeSpan?> MedianRoundTripAsync(WeltenoConnection conn,
        CancellationToken ct)
    {
        var samples = new List<TimeSpan>();
        for (var i = 0; i < Pings; i++)
        {
            var watch = Stopwatch.StartNew();
            try
            {
                await conn.RequestAsync(new RequestHeartbeat
                {
                    TemplateId = TemplateIds.RequestHeartbeat,
                }, TimeSpan.FromSeconds(3), ct).ConfigureAwait(false);
            }
            catch (TimeoutException) { continue; }
            // Timed-out pings are skipped rather than counted as 3 s, so the median uses only
            // answered pings.
            samples.Add(watch.Elapsed);
        }
        // With 4 answered pings, index 2 takes the upper of the two middle values; null means none
        // answered.
        return samples.Count == 0 ? null
            : samples.Order().ElementAt(samples.Count / 2);
    }

    /// <summary>
    /// Le contrat de tête du produit puis un carnet — le temps de paraître
    /// bloque seul, l'accusé de la demande non.
    /// </summary>
    static async Task<bool> SawBookAsync(WeltenoConnection conn,
        InstrumentSpec spec, Task book, TimeSpan wait, CancellationToken ct)
    {
        var front = (await conn.RequestAsync(new RequestFrontMonthContract
        {
            TemplateId = TemplateIds.RequestFrontMonthContract,
            Symbol = spec.Product,
            Exchange = spec.Exchange,
            NeedUpdates = false,
        }, TimeSpan.FromSeconds(5), ct).ConfigureAwait(false))
            .OfType<ResponseFrontMonthContract>().FirstOrDefault();
        // With no front-month symbol, no book is waited for and the result is false instead of an
        // error.
        if (front?.TradingSymbol is not { Length: > 0 }) return false;
        await conn.RequestAsync(new RequestMarketDataUpdate
        {
            TemplateId = TemplateIds.RequestMarketDataUpdate,
            Symbol = front.TradingSymbol,
            Exchange = string.IsNullOrEmpty(front.TradingExchange)
                ? spec.Exchange : front.TradingExchange,
            Request = RequestMarketDataUpdate.Types.Request.Subscribe,
            UpdateBits = 47u,
        }, TimeSpan.FromSeconds(5), ct).ConfigureAwait(false);
        // Only the book wait is bounded by depthWait; the subscribe acknowledgement has its own 5
        // s limit.
        try { await book.WaitAsync(wait, ct).ConfigureAwait(false); return true; }
        catch (TimeoutException) { return false; }
    }
}
