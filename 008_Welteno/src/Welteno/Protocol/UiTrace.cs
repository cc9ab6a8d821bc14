using System.Collections.Concurrent;

namespace Welteno.Protocol;

/// Étape courante de l'interface, et octets alloués par le fil UI sous chaque étape.
public static class UiTrace
{
    public const string Untraced = "hors des étapes suivies";

    static string? _allocLabel;
    static long _allocFrom;
    static long _lastRefreshTimestamp;

    /// Temps écoulé depuis la dernière entrée dans une étape.
    public static TimeSpan SinceLastDrawing =>
        System.Diagnostics.Stopwatch.GetElapsedTime(System.Threading.Volatile.Read(ref _lastDrawing));

    public static void BindUiThread()
    {
        _uiThread = Environment.CurrentManagedThreadId;
        // Sets the starting point so the first recorded step does not count allocations made
        // before binding.
        _allocFrom = GC.GetAllocatedBytesForCurrentThread();
        _allocLabel = null;
    }

    static void SwitchAllocation(string? next)
    {
        // Seul le fil UI est mesuré : le compteur d'allocations est propre au fil appelant.
        if (Environment.CurrentManagedThreadId != _uiThread)
        {
            return;
        }
        var now = GC.GetAllocatedBytesForCurrentThread();
        // Bytes since the previous switch are charged to the step that was active before this
        // call, or to Untraced if none.
        var spent = now - _allocFrom;
        if (spent > 0)
        {
            _allocated.AddOrUpdate(_allocLabel ?? Untraced, spent, (_, total) => total + spent);
        }
        _allocLabel = next;
        _allocFrom = now;
    }

    /// Rend et remet à zéro les allocations par étape, les plus lourdes d'abord.
    public static IReadOnlyList<(string Label, long Bytes)> TakeAllocations()
    {
        var taken = new List<(string Label, long Bytes)>();
        foreach (var label in _allocated.Keys)
        {
            // TryRemove lets a concurrent AddOrUpdate land either in this batch or in the next
            // one.
            if (_allocated.TryRemove(label, out var bytes) && bytes > 0)
            {
                taken.Add((label, bytes));
            }
        }
        return [.. taken.OrderByDescending(t => t.Bytes)];
    }

    public static void Mark(string label)
    {
        var now = System.Diagnostics.Stopwatch.GetTimestamp();
        SwitchAllocation(label);
        System.Threading.Volatile.Write(ref _step, new(label, now));
        // Only labels containing ".Refresh " with both spaces update the refresh time.
        if (label.Contains(".Refresh ", StringComparison.Ordinal))
        {
            System.Threading.Volatile.Write(ref _lastRefreshTimestamp, now);
        }
    }

    /// Temps écoulé depuis le dernier rafraîchissement marqué ; MaxValue s'il n'y en a eu aucun.
    public static TimeSpan SinceLastRefresh
    {
        get
        {
            var at = System.Threading.Volatile.Read(ref _lastRefreshTimestamp);
            // 0 is the field's initial value, meaning no refresh has been marked yet.
            if (at == 0)
            {
                return TimeSpan.MaxValue;
            }
            return System.Diagnostics.Stopwatch.GetElapsedTime(at);
        }
    }

    /// Marque l'entrée dans un site de l'interface, pour le nommer au tableau de bord.
    public static Scope Enter(string label)
    {
        // Read before Mark overwrites it, so Dispose can restore the caller's step and start time.
        var previous = System.Threading.Volatile.Read(ref _step);
        Mark(label);
        System.Threading.Volatile.Write(ref _lastDrawing, System.Diagnostics.Stopwatch.GetTimestamp());
        return new(previous);
    }

    public static void Clear()
    {
        SwitchAllocation(null);
        System.Threading.Volatile.Write(ref _step, new(null, System.Diagnostics.Stopwatch.GetTimestamp()));
    }

    public static (string? Label, TimeSpan Elapsed) Current
    {
        get
        {
            var s = System.Threading.Volatile.Read(ref _step);
            return (s.Label, System.Diagnostics.Stopwatch.GetElapsedTime(s.Since));
        }
    }

    /// Nom lisible d'un délégué : type englobant hors classes générées, puis méthode.
    public static string NameOf(Delegate work)
    {
        var method = work.Method;
        var type = method.DeclaringType;
        // Walks out of nested types whose names start with '<' to reach a readable enclosing type.
        while (type != null && type.IsNested && type.Name.StartsWith('<'))
        {
            type = type.DeclaringType;
        }
        return type?.Name + "." + method.Name;
    }

    static Step _step = new(null, System.Diagnostics.Stopwatch.GetTimestamp());
    static long _lastDrawing = System.Diagnostics.Stopwatch.GetTimestamp();
    static int _uiThread = -1;
    static readonly ConcurrentDictionary<string, long> _allocated = new();

    sealed record Step(string? Label, long Since);

    /// Rétablit l'étape précédente à la sortie du site.
    public readonly struct Scope : IDisposable
    {
        private readonly object? _before;

        internal Scope(object? before)
        {
            _before = before;
        }

        public void Dispose()
        {
            if (_before is not Step before)
            {
                return;
            }
            SwitchAllocation(before.Label);
            System.Threading.Volatile.Write(ref _step, before);
        }
    }
}
