namespace Welteno.Host;

/// <summary>
/// A countdown that stops while it is not being watched — minimised or in the tray.
/// Pausing and resuming carry no visible movement, whatever the length of the pause.
///
/// The clock is passed as a function returning elapsed time, so the countdown
/// does not depend on the system date.
/// </summary>
public sealed class PausableCountdown
{
    /// <summary>
    /// Elapsed time from the clock function; it is never read as a date.
    /// </summary>
    private readonly Func<TimeSpan> clock;
    private TimeSpan remaining;
    /// <summary>
    /// Null while paused; remaining then holds the whole time left.
    /// </summary>
    private TimeSpan? since;                 // elapsed time when the countdown started running

    public PausableCountdown(TimeSpan duration, Func<TimeSpan> clock)
    {
        this.clock = clock;
        remaining = duration;
        // The countdown starts running as soon as it is built.
        since = clock();
    }

    public bool IsPaused => since is null;

    /// <summary>How much is left; negative once past the deadline.</summary>
    public TimeSpan Remaining =>
        since is { } start ? remaining - (clock() - start) : remaining;

    /// <summary>True once it has really run out — a pause past the deadline counts too.</summary>
    public bool Expired => Remaining <= TimeSpan.Zero;

    public void Pause()
    {
        // A second Pause must not recompute, or time would be counted twice.
        if (since is null) return;
        // Store what is left before clearing since; the pause gap is then never counted.
        remaining = Remaining;
        since = null;
    }

    public void Resume()
    {
        // Resuming while running would restart the base and drop time already spent, so it is
        // ignored.
        if (since is null) since = clock();
    }

    /// <summary>Starts over with a new duration, counted from now; a paused countdown stays paused.</summary>
    public void Restart(TimeSpan next)
    {
        remaining = next;
        // Rebasing keeps a running countdown counting from now; a paused one just gets the new
        // length.
        if (since is not null) since = clock();
    }
}
