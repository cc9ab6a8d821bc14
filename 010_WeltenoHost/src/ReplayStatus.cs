/*
 * Immutable replay status: file, paused flag, speed and an At timestamp that may be null.
 */
namespace Welteno.Host;

public sealed record ReplayStatus(string File, bool Paused, double Speed, DateTimeOffset? At);
