using System.Collections.Concurrent;

namespace Welteno.Protocol.Simulation;

/// <summary>
/// One market per connection and symbol: a resubscribe on the same connection resumes the market
/// where it stands, as a real server does, rather than starting it again. The run that the
/// resubscribe replaces was cancelled by the server; it hands the market on once its last message is
/// pushed.
/// </summary>
public sealed class ResumedMarkets<TFeed>
{
    private readonly ConcurrentDictionary<(int Connection, string Symbol), (TFeed Feed, SemaphoreSlim Turn)> _markets = new();

    /// <summary>Runs the subscription's market, made by <paramref name="create"/> on its first subscribe,
    /// once the run before it has ended; nothing runs when the subscription is cancelled meanwhile.</summary>
    public async Task RunAsync(SimulatedSubscription sub, Func<TFeed> create, Func<TFeed, Task> run, CancellationToken ct)
    {
        var (feed, turn) = _markets.GetOrAdd((sub.ConnectionNumber, sub.Symbol), _ => (create(), new SemaphoreSlim(1)));
        try { await turn.WaitAsync(ct).ConfigureAwait(false); }
        catch (OperationCanceledException) { return; }
        try { await run(feed).ConfigureAwait(false); }
        finally { turn.Release(); }
    }
}
