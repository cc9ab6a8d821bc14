/*
 * Debounces requests for a blocking full garbage collection that also compacts the large object
 * heap, running it once calls stop arriving for Delay.
 */
namespace Welteno.Analytics.Engine;

public static class MemoryRelief
{
    // Large-heap free pages can remain committed until the next compacting gen-2 GC.
    public static TimeSpan Delay { get; set; } = TimeSpan.FromSeconds(10);
    public static int Compactions { get; private set; }
    private static readonly object Gate = new();
    private static Timer? _timer;

    public static void Request()
    {
        lock (Gate)
        {
            _timer?.Dispose();
            // Each call cancels the pending countdown and starts a new one-shot timer, so calls
            // one second apart with a 10s Delay give one compaction ten seconds after the last
            // call.
            _timer = new Timer(static _ => Compact(), null, Delay, Timeout.InfiniteTimeSpan);
        }
    }

    private static void Compact()
    {
        lock (Gate)
        {
            _timer?.Dispose();
            _timer = null;
        }
        System.Runtime.GCSettings.LargeObjectHeapCompactionMode =
            System.Runtime.GCLargeObjectHeapCompactionMode.CompactOnce;
        GC.Collect(2, GCCollectionMode.Aggressive, true, true);
        Compactions++;
    }
}
