namespace Welteno.Protocol.Simulation;

/// <summary>
///     Fabrique de flux simulés : un <see cref="SyntheticMarketFeed" /> par couple symbole/exchange
///     demandé, rejoué comme un vrai flux — l'état initial puis un pas à chaque cadence, horloge avancée (horaires T&amp;S
///     corrects).
/// </summary>
public static class SyntheticFeedRunner
{
    public static Func<SimulatedSubscription, SimulatedTransport, CancellationToken, Task> Create(
        TimeProvider time, TimeSpan interval, Func<string, double> startPrice,
        TimeSpan history = default, Func<string, double>? tickSize = null, bool flat = false)
    {
        // Un réabonnement sur la même connexion reprend le même marché là où il en est, comme un vrai
        // serveur : l'état du carnet, puis la suite. Seul le premier abonnement part de « maintenant - history ».
        var markets = new ResumedMarkets<SyntheticMarketFeed>();
        return (sub, transport, ct) => markets.RunAsync(sub, () =>
            {
                // Germe stable : String.GetHashCode est randomisé par process
                var seed = sub.Symbol.Aggregate(17, (h, c) => h * 31 + c) & 0xFFFF;
                // Le flux démarre à « maintenant - history »
                return new SyntheticMarketFeed(sub.Symbol, sub.Exchange, startPrice(sub.Symbol), tickSize?.Invoke(sub.Symbol) ?? 0.25, seed, time.GetUtcNow() - history, flat: flat);
            }, async feed =>
            {
                foreach (var message in feed.Initial()) transport.Push(message);

                // Pré-roll : rejoue l'historique demandé par pas de 250 ms jusqu'à l'heure courante, pour que le
                // flux soit déjà vivant quand le client se branche.
                var preRoll = TimeSpan.FromMilliseconds(250);
                // The feed starts history back and catches up in 250 ms steps; with default history, or
                // a market resumed by a resubscribe, it is already about current and the loop is short.
                while (feed.Clock < time.GetUtcNow() && !transport.IsClosed)
                    foreach (var message in feed.Step(preRoll)) transport.Push(message);

                // The timer uses the given TimeProvider, so tests can drive cadence with a fake clock.
                using var timer = new PeriodicTimer(interval, time);
                try
                {
                    // Cancellation ends the loop quietly; a dropped transport ends it at the next
                    // tick.
                    while (!transport.IsClosed && await timer.WaitForNextTickAsync(ct).ConfigureAwait(false))
                        foreach (var message in feed.Step(interval)) transport.Push(message);
                }
                catch (OperationCanceledException)
                {
                }
            }, ct);
    }
}
