/*
 * Record of one session's open, high, low, close, prior close and optional partial-start time.
 */
namespace Welteno.Analytics;

public sealed record SessionLevels(
    DateOnly Session,
    double Open,
    double High,
    double Low,
    double Close,
    double? PreviousClose,
    DateTimeOffset? PartialFrom = null);
