/*
 * Handles loss of the market feed on the live client. WatchForFeedLossAsync repeatedly probes the
 * other accounts until the home feed recovers or a responding account takes over through
 * SwapFeedAsync. It then starts a return watch, in which WatchFeedReturnAsync probes the home
 * account until it stays logged in long enough and swaps back. Both loops share _feed, _feedHome,
 * _mode and _client, and they stop as soon as the mode leaves "live" or the client they were
 * started for is no longer current.
 */
using Welteno.MarketData;
using Welteno.Protocol;
using System.Linq;

namespace Welteno.Host;

public sealed partial class HostController
{
    /// <summary>
    /// Après la perte du flux : sonde les autres comptes Welteno jusqu'à ce que le flux revienne
    /// ou qu'un compte qui répond le reprenne.
    /// </summary>
    async Task WatchForFeedLossAsync(ConnectionStatus status, IMarketConnection client, CancellationToken ct)
    {
        // Without a current feed there is no home account to recover from, so nothing is watched.
        if (_feed is not { } home) return;

        var homeName = FeedName(home.Credentials);
        // Measures the outage; its elapsed time is compared with FeedLossDelay and reported in
        // logs and notices.
        var dropped = System.Diagnostics.Stopwatch.StartNew();
        // Ensures the "nobody responds" warning and notice are raised only once per outage, not on
        // every probe round.
        var noAlternativeLogged = false;
        _log.Log("warn", $"flux de marché perdu sur {homeName} ({status.State} : {status.Detail}) : essai des autres comptes");

        while (true)
        {
            ct.ThrowIfCancellationRequested();
            // A mode change or client replacement means another path now owns the feed, so this
            // watcher exits quietly.
            if (_mode != "live" || !ReferenceEquals(_client, client)) return;

            var candidates = OtherFeeds();
            if (candidates.Count == 0)
            {
                _log.Log("info", "flux de marché perdu : aucun autre compte Welteno pour le reprendre");
                return;
            }

            // Results come back index-aligned with candidates, and the checks below rely on that.
            var results = await ProbeFeedsAsync(candidates, ct);
            ct.ThrowIfCancellationRequested();
            // Rechecked after the await, because the state may have changed while probing.
            if (_mode != "live" || !ReferenceEquals(_client, client)) return;

            var latest = client.Status;
            // A login Welteno declares dead will not come back by waiting, so it skips the
            // FeedLossDelay grace below.
            bool feedRefused = latest.State == ConnectionState.Failed && WeltenoLogins.IsDead(latest.Detail ?? "");

            // The home feed recovering on its own ends the watch without switching accounts.
            if (latest.State is ConnectionState.LoggedIn or ConnectionState.Streaming)
            {
                _log.Log("info", $"flux de marché revenu sur {homeName} après {dropped.Elapsed.TotalSeconds:0} s : aucun changement de compte");
                return;
            }

            for (var i = 0; i < candidates.Count; i++)
                _log.Log("info",
                    $"flux perdu, essai {FeedName(candidates[i].Credentials)} : {(results[i].LoggedIn ? "répond" : "ne répond pas")}"
                    + (results[i].RoundTrip is { } rtt ? $", aller-retour {rtt.TotalMilliseconds:0} ms" : "")
                    + (results[i].Problem is { } p ? $" ({p})" : ""));

            // Keeps candidate indices, not results, so the chosen result can be mapped back to its
            // credentials.
            var working = Enumerable.Range(0, candidates.Count).Where(i => results[i].LoggedIn).ToList();
            if (working.Count == 0)
            {
                if (!noAlternativeLogged)
                {
                    noAlternativeLogged = true;
                    _log.Log("warn", "flux de marché perdu : aucun compte Welteno ne répond, la perte vient du réseau");
                    NoticeRaised?.Invoke(Lang.T(
                        "Aucun de tes comptes Welteno ne répond : la perte du marché vient sans doute de ta connexion réseau."));
                }
            }
            else if (feedRefused || dropped.Elapsed >= FeedLossDelay)
            {
                // LiveFeedPicker returns an index into the filtered list, which is translated back
                // through working to an index into candidates.
                var chosen = working[LiveFeedPicker.Pick(working.Select(i => results[i]).ToList())];
                var target = candidates[chosen];
                _log.Log("warn",
                    $"flux de marché : {homeName} {(feedRefused ? "refusé par Welteno" : $"sans réponse depuis {dropped.Elapsed.TotalSeconds:0} s")}, le marché passe par {FeedName(target.Credentials)}");
                await SwapFeedAsync(target);
                NoticeRaised?.Invoke(feedRefused
                    ? Lang.T($"Le marché passe par {FeedName(target.Credentials)} : Welteno refuse la connexion de {homeName}.")
                    : Lang.T($"Le marché passe par {FeedName(target.Credentials)} : {homeName} ne répond plus depuis {dropped.Elapsed.TotalSeconds:0} s."));
                // When the home login was refused, the replacement becomes the home, so the return
                // watch does not aim at a dead login.
                if (feedRefused && _feedHome?.Credentials.LoginKey() == home.Credentials.LoginKey())
                    _feedHome = target;
                StartFeedReturnWatch();
                return;
            }

            // While still inside the grace period with working alternatives, the loop waits only
            // until the delay runs out, but never longer than FeedProbeEvery. For example, with a
            // 30 s delay, 12 s elapsed and a 5 s probe interval, it waits 5 s rather than 18 s.
            var wait = dropped.Elapsed < FeedLossDelay && working.Count > 0
                ? FeedLossDelay - dropped.Elapsed
                : FeedProbeEvery;
            await Task.Delay(wait < FeedProbeEvery ? wait : FeedProbeEvery, ct);
        }
    }

    /// <summary>
    /// Tant que le marché passe par un autre compte : y revient dès que le compte d'origine
    /// répond de nouveau de façon stable.
    /// </summary>
    async Task WatchFeedReturnAsync((WeltenoClientOptions Options, WeltenoCredentials Credentials) home, IMarketConnection client, CancellationToken ct)
    {
        var homeName = FeedName(home.Credentials);
        // Null while the home login is not responding, and started on the first successful probe,
        // so it measures an unbroken run of successes.
        System.Diagnostics.Stopwatch? loggedInFor = null;
        while (true)
        {
            // Waits before each probe, so the first check happens one interval after the swap.
            await Task.Delay(FeedProbeEvery, ct);
            if (_mode != "live" || !ReferenceEquals(_client, client)) return;

            var probe = (await ProbeFeedsAsync([home], ct))[0];
            ct.ThrowIfCancellationRequested();
            if (_mode != "live" || !ReferenceEquals(_client, client)) return;

            // A dead home login will not return, so the current feed is adopted as home and the
            // watch ends.
            if (probe.Problem is { } refused && WeltenoLogins.IsDead(refused))
            {
                _log.Log("warn", $"flux de marché : {homeName} est refusé par Welteno, le marché reste où il est");
                _feedHome = _feed;
                return;
            }
            // Any failed probe resets the stability clock.
            if (!probe.LoggedIn) { loggedInFor = null; continue; }

            loggedInFor ??= System.Diagnostics.Stopwatch.StartNew();
            if (loggedInFor.Elapsed < FeedReturnStable) continue;

            _log.Log("info", $"flux de marché : {homeName} répond de nouveau depuis {loggedInFor.Elapsed.TotalSeconds:0} s, le marché y revient");
            // Swaps only after the login has answered continuously for FeedReturnStable.
            await SwapFeedAsync(home);
            NoticeRaised?.Invoke(Lang.T($"Le marché revient sur {homeName}, stable depuis {loggedInFor.Elapsed.TotalSeconds:0} s."));
            return;
        }
    }
}
