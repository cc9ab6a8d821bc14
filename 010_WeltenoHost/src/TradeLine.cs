using Welteno.Analytics;

namespace Welteno.Host;

// One round turn of a position: where and when it was entered, where and when it was left, and what it came to.

public sealed record TradeLine(
    string Account,
    bool Demo,
    string Symbol,
    bool Long,
    long Quantity,
    DateTimeOffset EntryAt,
    double EntryPrice,
    DateTimeOffset? ExitAt,
    double? ExitPrice,
    double Points,
    double Pnl,
    double Fees = 0,
    bool FeesKnown = true,
    string EntryKey = "",
    string? ExitKey = null)
{
    // What was made after the fees have been paid. Unknown fees count as zero, which overstates this figure.
    public double Net => Pnl - Fees;

    /// <summary>
    /// Openness depends on ExitAt alone; an exit price without an exit time still counts as open.
    /// </summary>
    public bool Open => ExitAt is null;

    // How long it was on; null while it still is.
    public TimeSpan? Duration => ExitAt is { } exit ? exit - EntryAt : null;

    // The identity a trade's stored data is keyed by: its entry and its exit, or "open" while it has none.
    public string Key => $"{EntryKey}+{ExitKey ?? "open"}";

    // The session a trade's result belongs to — its exit's, or its entry's if it is still on.
    public DateOnly Session => SessionCalendar.SessionDate(ExitAt ?? EntryAt);
}
