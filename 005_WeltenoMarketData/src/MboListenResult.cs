using System.Collections.Generic;

namespace Welteno.MarketData;

/// <summary>One run's MBO findings from the wire's point of view. No asserts: the caller judges.</summary>
public sealed record MboListenResult(string Name, bool LoggedIn, string Problem, string Symbol,
    IReadOnlySet<string> Snapshot, IReadOnlyList<MboSeen> Updates, long Trades, double Seconds,
    MboRhythm? Rhythm = null)
{
    /// <summary>
    /// Builds a result for a run that stopped early: empty symbol, no snapshot keys, no updates,
    /// zero trades and seconds, and no Rhythm, so callers read Problem and LoggedIn.
    /// </summary>
    public static MboListenResult Failed(string name, bool loggedIn, string problem)
        => new(name, loggedIn, problem, "", new HashSet<string>(), [], 0, 0);
}

/// <summary>The wire's own clock and size for one engine in a test: the MBO frames per template
/// (count, entries), the message count, the largest entry count, and the arrival times in
/// milliseconds, in arrival order. This record stays arithmetic-free.</summary>
public sealed record MboRhythm(IReadOnlyDictionary<int, (int N, long Entries)> Frames, int Messages, int MaxEntries,
    IReadOnlyList<double> ArrivalMs);
