using System.Collections.Concurrent;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Queues the trade ticks received live and writes them in batches to the history cache,
/// so the day's own trades survive a restart; ticks seen in an earlier run that no history
/// covers are merged back into the chart.
/// </summary>
public sealed class LiveTickJournal : IDisposable
{
    private ILogSink _log;
    public LiveTickJournal(ILogSink _log) => this._log = _log;

    /// <summary>Bound for the queue and the retry batch, so a locked cache cannot grow memory without end.</summary>
    const int LiveTicksCap = 500_000;
    readonly ConcurrentQueue<TradeEvent> _liveTicks = new();
    Timer? _liveFlush;
    List<TradeEvent>? _liveRetry;
    /// <summary>One flush at a time: a slow write can outlast the timer's period, and the last flush can meet a timer turn.</summary>
    readonly object _flushGate = new();

    /// <summary>Start the background flush; cache returns the cache to flush to.</summary>
    public void Start(Func<HistoryCache?> cache)
    {
        _liveFlush?.Dispose();
        // First flush after five seconds, then every five; the cache is asked for on each turn, so
        // a cache opened later is picked up.
        _liveFlush = new Timer(_ => Flush(cache()), null, TimeSpan.FromSeconds(5), TimeSpan.FromSeconds(5));
    }

    /// <summary>Stop the background flush.</summary>
    public void Dispose()
    {
        // Ticks still queued are not written here; a last Flush must be called before dropping the
        // journal.
        _liveFlush?.Dispose(); _liveFlush = null;
    }

    /// <summary>Records a trade tick for later flushing, up to the queue cap.</summary>
    public void Queue(TradeEvent t)
    {
        // The count is read without a lock, so concurrent callers can pass it together and exceed
        // the cap slightly; past the cap, new ticks are dropped.
        if (_liveTicks.Count < LiveTicksCap) _liveTicks.Enqueue(t);
    }

    // A failed database write keeps the batch and retries it on the next turn.
    public void Flush(HistoryCache? opened)
    {
        if (opened is not { } cache) return;
        lock (_flushGate)
        {
            // The kept batch is taken first so it is written before newer ticks, keeping their order.
            var batch = Interlocked.Exchange(ref _liveRetry, null) ?? [];
            while (batch.Count < LiveTicksCap && _liveTicks.TryDequeue(out var t)) batch.Add(t);
            // Nothing is written when no cache was given; ticks stay queued.
            if (batch.Count == 0) return;
            try { cache.AppendLive(batch); }
            catch (Microsoft.Data.Sqlite.SqliteException e)
            {
                // Only database errors keep the batch; a disposed or invalid cache drops it below.
                Volatile.Write(ref _liveRetry, batch);
                _log.Log("warn", $"enregistrement des ticks reçus : {batch.Count} tick(s) non écrit(s), nouvel essai au prochain passage ({e.Message})");
            }
            catch (Exception e) when (e is ObjectDisposedException or InvalidOperationException)
            {
                // This batch is lost; retrying against a closed cache would fail again.
                _log.Log("warn", "enregistrement des ticks reçus : " + e.Message);
            }
        }
    }

    /// <summary>Merges back just the ticks no history covers, within the given memory.</summary>
    public void MergeSeen(HistoryCache? opened, Func<MarketEngine> engine, string symbol, TimeSpan memory, CancellationToken ct)
    {
        if (ct.IsCancellationRequested || opened is not { } cache) return;
        try
        {
            // Taking the ticks removes them from the cache's store, so a failed merge later on
            // does not bring them back on the next run.
            var seen = cache.TakeUncoveredLive(symbol, DateTimeOffset.UtcNow - memory);
            if (seen.Count == 0) return;
            int merged = 0;
            // Ticks are merged in slices of 200,000 to bound each merge call.
            foreach (var slice in seen.Chunk(200_000))
                merged += engine().MergeHistory(symbol, slice, false);
            if (merged > 0) _log.Log("info", $"{symbol} : {merged} ticks vus lors d'une séance précédente remis dans le graphique");
        }
        catch (Exception e) when (e is Microsoft.Data.Sqlite.SqliteException or ObjectDisposedException or InvalidOperationException)
        {
            _log.Log("warn", "ticks déjà vus " + symbol + " : " + e.Message);
        }
    }
}
