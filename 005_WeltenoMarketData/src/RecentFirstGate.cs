/*
 * Grants exclusive access one holder at a time: the first caller enters at once, and later callers
 * queue with a priority. Release hands the turn straight to the best waiter without clearing the
 * busy flag, so a newcomer cannot slip in between. Each completed WaitAsync must be matched by
 * exactly one Release. A cancelled waiter is removed from the queue, and one that is cancelled
 * while Release is running is skipped.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Welteno.MarketData;

/// <summary>Accès exclusif tour à tour : l'attente de plus haute priorité passe
/// d'abord, à priorité égale l'ordre d'arrivée.</summary>
public sealed class RecentFirstGate
{
    private readonly object _lock = new();
    private readonly List<(long Priority, long Order, TaskCompletionSource<bool> Turn)> _waiting = new();
    private bool _busy;
    /// <summary>
    /// An arrival counter that only increases, so the earliest waiter wins ties.
    /// </summary>
    private long _order;

    public int Waiting { get { lock (_lock) return _waiting.Count; } }

    public Task WaitAsync(long priority, CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();
        TaskCompletionSource<bool> turn;
        lock (_lock)
        {
            if (!_busy)
            {
                _busy = true;
                return Task.CompletedTask;
            }
            // Release completes this source inside its lock, and asynchronous continuations keep
            // the woken waiter's code from running on that thread under the lock.
            turn = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            _waiting.Add((priority, _order++, turn));
        }
        // Tokens that can never be cancelled skip the registration cost.
        return ct.CanBeCanceled ? WaitCancellableAsync(turn, ct) : turn.Task;
    }

    private async Task WaitCancellableAsync(TaskCompletionSource<bool> turn, CancellationToken ct)
    {
        using var registration = ct.Register(() =>
        {
            // The waiter is removed before cancelling so Release cannot pick it. If Release has
            // already completed it, TrySetCanceled fails and the caller holds the gate.
            lock (_lock) _waiting.RemoveAll(w => ReferenceEquals(w.Turn, turn));
            turn.TrySetCanceled(ct);
        });
        await turn.Task.ConfigureAwait(false);
    }

    public void Release()
    {
        TaskCompletionSource<bool>? next = null;
        lock (_lock)
        {
            while (_waiting.Count > 0)
            {
                // A linear scan: among (priority 5, order 2), (7, 3) and (7, 1), the entry (7, 1)
                // wins.
                var best = 0;
                for (var i = 1; i < _waiting.Count; i++)
                    if (_waiting[i].Priority > _waiting[best].Priority
                        || _waiting[i].Priority == _waiting[best].Priority
                        && _waiting[i].Order < _waiting[best].Order) best = i;
                var candidate = _waiting[best].Turn;
                _waiting.RemoveAt(best);
                // Attente annulée entre-temps : elle ne prend pas le tour.
                if (candidate.TrySetResult(true))
                {
                    next = candidate;
                    break;
                }
            }
            // The gate becomes free only when no live waiter is left to take the turn.
            if (next == null) _busy = false;
        }
    }
}
