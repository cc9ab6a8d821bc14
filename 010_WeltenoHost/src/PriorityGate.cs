namespace Welteno.Host;

/// <summary>
/// Semaphore with urgency: while a place is free, a waiter gets in at once; otherwise it
/// queues, and each release lets the first urgent waiter through (if none, the first in line).
/// </summary>
public sealed class PriorityGate
{
    private readonly List<(TaskCompletionSource wake, Func<bool> urgent)> _queue = [];
    private int _free;

    public PriorityGate(int places) => _free = places;

    public Task WaitAsync(Func<bool> urgent, CancellationToken ct)
    {
        lock (_queue)
        {
            // A free place is taken synchronously, so the queue only holds waiters when no places
            // are free.
            if (_free > 0) { _free--; return Task.CompletedTask; }
            // Continuations run asynchronously so that a waiter resumed from inside Release does
            // not run while the lock is held.
            var wake = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
            _queue.Add((wake, urgent));
            // Cancelled while waiting: out of the queue, immediate departure.
            var registration = ct.Register(() => wake.TrySetCanceled(ct));
            return Wait(wake, registration);
        }
    }

    public void Release()
    {
        lock (_queue)
        {
            while (_queue.Count > 0)
            {
                // Urgent in the queue? Otherwise the first in line.
                var urgent = _queue.FindIndex(q => SafeUrgent(q.urgent));
                if (urgent < 0) urgent = 0;
                var next = _queue[urgent].wake;
                _queue.RemoveAt(urgent);
                // TrySetResult fails for a waiter already cancelled; the place then passes to the
                // next waiter instead of being lost.
                if (next.TrySetResult()) return;      // slot passed on to it; otherwise: abandoned, we take the next
            }
            // Reached only when no waiter accepted, so the count rises just once per release.
            _free++;
        }
    }

    /// The gate never breaks anyone: an exploding probe counts as not urgent.
    private static bool SafeUrgent(Func<bool> urgent)
    {
        try { return urgent(); }
        catch (Exception) { return false; }
    }

    private async Task Wait(TaskCompletionSource wake, CancellationTokenRegistration registration)
    {
        try { await wake.Task.ConfigureAwait(false); }
        catch (OperationCanceledException) { lock (_queue) _queue.RemoveAll(q => ReferenceEquals(q.wake, wake)); throw; }
        finally { registration.Dispose(); }
    }
}
