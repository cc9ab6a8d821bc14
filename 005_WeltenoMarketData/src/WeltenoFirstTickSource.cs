namespace Welteno.MarketData;

/// <summary>
/// Serves a session off the copies kept on disk before the inner source is asked for it.
/// </summary>
public sealed class WeltenoFirstTickSource(WeltenoSessionStore store, ITickSource? inner) : ITickSource, IDisposable
{
    /// <summary>The source asked when the store holds no readable copy.</summary>
    public ITickSource? Inner => inner;

    /// <summary>The days a product can be read off the disk for, where the source names the days it holds — a day is listed when either holds it, since what is in either folder is read without the other's help.</summary>
    public async Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default)
    {
        var kept = store.Days(product);
        if (inner is null) return kept;
        var named = await inner.DaysAsync(product, ct);
        // With nothing kept the source's list is returned as is; otherwise the union is sorted so
        // callers get ordered, distinct days.
        return kept.Count == 0 ? named : kept.Union(named).Order().ToList();
    }

    /// <summary>The store's copy of <paramref name="day"/>, or the source's answer to it — with no source, nothing.</summary>
    public async Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default)
    {
        if (store.Has(product, day))
        {
            // Decoding runs off the calling thread, since the file is read and decompressed
            // synchronously.
            var kept = await Task.Run(() => store.Read(product, day), ct);
            // An unreadable copy falls through to the inner source instead of failing the read.
            if (kept is not null) return kept;
        }
        return inner is null ? new List<LocalTick>() : await inner.ReadDayAsync(product, day, ct);
    }

    /// <summary>The kept session is returned whole in the first page — resuming from an offset is the source's business.</summary>
    public async Task<TickPage> ReadDayFromAsync(string product, DateOnly day, long offset, CancellationToken ct = default)
    {
        if (store.Has(product, day))
        {
            var kept = await Task.Run(() => store.Read(product, day), ct);
            // The offset is ignored for a kept copy: it is always the whole session from its first
            // trade.
            if (kept is not null) return new TickPage(kept);
        }
        return inner is null
            ? new TickPage(new List<LocalTick>())
            : await inner.ReadDayFromAsync(product, day, offset, ct);
    }

    /// <summary>
    /// Disposing this source disposes the inner one, so the inner source must not be owned
    /// elsewhere.
    /// </summary>
    public void Dispose() => (inner as IDisposable)?.Dispose();
}
