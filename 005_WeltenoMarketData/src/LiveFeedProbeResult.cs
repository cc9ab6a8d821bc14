/*
 * Declares one immutable record type that compares by value.
 */
namespace Welteno.MarketData;

/// <summary>
/// Problem defaults to null when omitted; RoundTrip is nullable too.
/// </summary>
public sealed record LiveFeedProbeResult(bool LoggedIn, TimeSpan? RoundTrip, bool HasDepth, string? Problem = null);
