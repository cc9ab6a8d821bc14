/*
 * Collects protocol counters shared across threads: each update is a single Interlocked operation,
 * time is summed in Stopwatch ticks and converted to microseconds only on read, and Snapshot reads
 * the counters one by one, so its fields may come from slightly different moments.
 */
using System.Diagnostics;
using System.Threading;

namespace Welteno.Protocol;

/// <summary>
/// Compteurs internes du protocole. Thread-safe.
/// </summary>
public sealed class ProtocolMetrics
{
    private long _received, _processed, _rejected, _processingTicks, _maxProcessingTicks, _reconnects;

    public long Received => Interlocked.Read(ref _received);
    public long Processed => Interlocked.Read(ref _processed);
    public long Rejected => Interlocked.Read(ref _rejected);
    public long Reconnects => Interlocked.Read(ref _reconnects);

    public double AverageProcessingMicros
    {
        get
        {
            var n = Processed;
            // Zero processed returns 0 instead of dividing by zero; with a 10,000,000 Hz Stopwatch
            // and 300 ticks over 3 frames, 300 × 1,000,000 / 10,000,000 / 3 = 10 µs.
            return n == 0 ? 0 : Interlocked.Read(ref _processingTicks) * 1_000_000.0 / Stopwatch.Frequency / n;
        }
    }

    public double MaxProcessingMicros =>
        Interlocked.Read(ref _maxProcessingTicks) * 1_000_000.0 / Stopwatch.Frequency;

    public void OnReceived() => Interlocked.Increment(ref _received);
    public void OnRejected() => Interlocked.Increment(ref _rejected);
    public void OnReconnect() => Interlocked.Increment(ref _reconnects);

    public void OnProcessed(long elapsedTicks)
    {
        Interlocked.Increment(ref _processed);
        Interlocked.Add(ref _processingTicks, elapsedTicks);
        long current;
        // Compare-and-swap loop: the maximum only rises, and the loop retries when another thread
        // changed it between the read and the write.
        do
        {
            current = Interlocked.Read(ref _maxProcessingTicks);
            if (elapsedTicks <= current) break;
        } while (Interlocked.CompareExchange(ref _maxProcessingTicks, elapsedTicks, current) != current);
    }

    public MetricsSnapshot Snapshot() =>
        new(Received, Processed, Rejected, AverageProcessingMicros, MaxProcessingMicros, Reconnects);
}

/// <summary>Relevé des compteurs de <see cref="ProtocolMetrics"/> à un instant.</summary>
public sealed record MetricsSnapshot(long Received, long Processed, long Rejected,
    double AvgProcessingMicros, double MaxProcessingMicros, long Reconnects);
