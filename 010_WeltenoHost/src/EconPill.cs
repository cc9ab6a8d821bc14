namespace Welteno.Host;

/// <summary>
/// A pill on the chart's Econ ruler, at the time at which it happened.
/// </summary>
/// <param name="Rank">Rank of the event.</param>
public sealed record EconPill(double Time, string Label, string Detail, int Rank);
