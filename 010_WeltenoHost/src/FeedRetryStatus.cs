/*
 * Immutable record of one account's feed retry: attempt number, Max, retry state and delay.
 */
namespace Welteno.Host;

public sealed record FeedRetryStatus(string Account, int Attempt, int Max, FeedRetryState State, TimeSpan Delay);
