/*
 * Picks a replay file; Day and StartAt are null when the caller leaves them out.
 */
namespace Welteno.Host;

public sealed record ReplayChoice(string File, DateOnly? Day = null, TimeSpan? StartAt = null);
