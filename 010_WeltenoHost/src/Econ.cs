/*
 * Flags economic news items as red and declares immutable records for an econ view, journal
 * entries and alerts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>
/// The actual check needs spaces around the word, so a title that begins or ends with Actual still
/// counts as red.
/// </summary>
public static class EconNewsRules
{
    // Breaking red: critical or breaking-flagged items with no actual yet.
    public static bool IsRed(EconNews n)
        => (n.Breaking || n.Level.Contains("critical", StringComparison.OrdinalIgnoreCase))
           && !n.Title.Contains(" Actual ", StringComparison.OrdinalIgnoreCase);
}

public sealed record EconView(IReadOnlyList<EconPill> Pills, string Note);
public sealed record EconJournalEntry(string Key, long At, string Name, int Rank, string Text);
public sealed record EconAlert(string Name, string Text, int Rank);
