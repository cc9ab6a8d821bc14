namespace Welteno.Analytics;

/// <summary>One large trade: when, at what price, how big, and whether the buyer was the aggressor.</summary>
public sealed record BigTrade(double Time, double Price, long Size, bool Buy);
