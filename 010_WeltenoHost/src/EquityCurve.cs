namespace Welteno.Host;

/// <summary>One point of a replay's equity curve: the time of the point,
/// the equity at that time and the bar's low.</summary>
public sealed record ReplayEquityPoint(DateTimeOffset At, double Equity, double Low);

/// <summary>An annotation pinned to a replay's equity curve: its text plus an
/// optional verdict, <see cref="Good"/>, on whether the marked point went
/// well.</summary>
public sealed record ReplayNote(string Text, bool? Good);
