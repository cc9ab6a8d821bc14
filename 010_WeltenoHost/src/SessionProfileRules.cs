using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>
/// The rules of session profiles: a session's bounds (Globex, 17:00 to 16:00 Chicago), whether the
/// profile the engine holds covers the whole session, which profile is shown, and the merging and
/// touch tests the charts draw from.
/// </summary>
public static class SessionProfileRules
{
    /// <summary>The longest pause in the trades that still counts as a whole session.</summary>
    public const long MaxGapSeconds = 30 * 60;

    /// <summary>The bounds of a session day, in Unix seconds: from its 17:00 open on the eve to the
    /// 16:00 close, an hour before the next session opens.</summary>
    public static (long Start, long End) TradingSession(DateOnly day) =>
        (ContractChain.SessionStart(day).ToUnixTimeSeconds(), ContractChain.SessionStart(day.AddDays(1)).ToUnixTimeSeconds() - 3600);

    /// <summary>The session before the one that holds <paramref name="time"/> (a session start
    /// belongs to its own session), weekends skipped.</summary>
    public static (long Start, long End) PreviousSession(long time) =>
        TradingSession(DailyCard.PreviousSession(SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(time))));

    /// <summary>Whether the profile kept in memory must be rebuilt from the engine: none yet; trades
    /// came in while the session is running; or, once it has closed, trades changed (history loaded)
    /// and the kept one is older than <paramref name="maxAge"/>.</summary>
    public static bool MemoryStale(long? keptTrades, long trades, bool expired, TimeSpan age, TimeSpan maxAge) =>
        keptTrades is not { } kept || kept != trades && (!expired || age >= maxAge);

    /// <summary>Whether the engine's trades make the whole session: they reach back to its start and
    /// pause nowhere longer than <see cref="MaxGapSeconds"/>.</summary>
    public static bool IsComplete(long? oldest, long start, long largestGap) =>
        oldest is { } first && first <= start && largestGap <= MaxGapSeconds;

    /// <summary>The profile shown for a session the engine does not hold whole: the published one,
    /// else the engine's when its trades reach back to the session start; null while neither.</summary>
    public static UiProfile? Pick(UiProfile? memory, long? oldest, long start, UiProfile? published) =>
        published ?? (memory is { Levels.Length: > 0 } && oldest is { } first && first <= start ? memory : null);

    /// <summary>Walks back <paramref name="count"/> sessions, keeping those that have a profile.</summary>
    public static List<VolumeNodeSession> Collect(int count, Func<int, (VolumeNodeSession? Session, bool Pending)> previous)
    {
        var sessions = new List<VolumeNodeSession>();
        for (int i = 0; i < count; i++)
            if (previous(i).Session is { } session) sessions.Add(session);
        return sessions;
    }

    /// <summary>The profiles added price by price, with the control price and a value area of
    /// <paramref name="vaPercent"/> % worked out again as the engine does.</summary>
    public static UiProfile Merge(IEnumerable<UiProfile> profiles, double vaPercent)
    {
        var levels = profiles.SelectMany(p => p.Levels).GroupBy(l => l.P)
            .Select(g => new UiProfileLevel(g.Key, g.Sum(l => l.V), g.Sum(l => l.B), g.Sum(l => l.S)))
            .OrderBy(l => l.P).ToArray();
        long total = levels.Sum(l => l.V);
        if (levels.Length == 0) return new UiProfile([], null, null, null, 0);
        // The control price: the largest volume, a tie going to the level nearest the middle.
        double center = (levels.Length - 1) / 2.0;
        int poc = 0;
        for (int i = 1; i < levels.Length; i++)
            if (levels[i].V > levels[poc].V || levels[i].V == levels[poc].V && Math.Abs(i - center) < Math.Abs(poc - center))
                poc = i;
        // Widened towards the larger neighbour until the share is reached, a tie going up.
        long target = (long)Math.Ceiling(total * vaPercent / 100), sum = levels[poc].V;
        int lo = poc, hi = poc;
        while (sum < target && (lo > 0 || hi < levels.Length - 1))
        {
            long up = hi < levels.Length - 1 ? levels[hi + 1].V : -1, down = lo > 0 ? levels[lo - 1].V : -1;
            sum += up >= down ? levels[++hi].V : levels[--lo].V;
        }
        return new UiProfile(levels, levels[poc].P, levels[hi].P, levels[lo].P, total);
    }

    /// <summary>Whether any of the profiles traded at <paramref name="price"/>.</summary>
    public static bool Touched(double price, IEnumerable<UiProfile> profiles) =>
        profiles.Any(p => p.Levels.Length > 0 && p.Levels.Min(l => l.P) <= price && p.Levels.Max(l => l.P) >= price);

    /// <summary>The first session, from index <paramref name="from"/> on, whose profile traded at
    /// <paramref name="price"/>; -1 when none did.</summary>
    public static int FirstTouch(double price, IReadOnlyList<(long From, long To, UiProfile Profile)> profiles, int from)
    {
        for (int i = Math.Max(0, from); i < profiles.Count; i++)
            if (Touched(price, [profiles[i].Profile])) return i;
        return -1;
    }
}
