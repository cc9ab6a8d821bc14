using System;
using System.Collections.Generic;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>Consecutive session windows collapsed into one profile ("merged profiles").</summary>
public sealed record ProfileGroup(long From, long To, UiProfile Profile, IReadOnlyList<DateOnly> Days,
    bool Scattered = false)
{
    /// <summary>
    /// A single-day group still counts as a profile group but is not marked as merged.
    /// </summary>
    public bool Merged => Days.Count > 1;
    /// <summary>
    /// Invariant culture keeps the day/month label identical whatever the host's culture.
    /// </summary>
    public string Label => string.Join(" + ", Days.Select(d => d.ToString("dd/MM",
        System.Globalization.CultureInfo.InvariantCulture)));
}

/// <summary>A session window absorbed by a merged profile (not a second profile for the same
/// day).</summary>
public sealed record AbsorbedSession(long From, long To, DateOnly Day, ProfileGroup Into);
