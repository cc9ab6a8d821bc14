using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>
/// The trades seen live that a history load showed at once, before the server answered: the spans
/// they cover ([from, to[), so that the server's trades replace them exactly, and the counts of both
/// over those spans, for the log.
/// </summary>
internal sealed class ProvisionalTrades
{
    private readonly object _lock = new();
    private readonly List<(DateTimeOffset From, DateTimeOffset To)> _spans = [];
    private readonly List<TradeEvent> _live = [];
    private long _serverTrades, _serverLots, _liveTrades, _liveLots;

    /// <summary>Whether live trades were shown at all.</summary>
    public bool Started { get; private set; }

    /// <summary>Live trades (in time order) now on the chart, ahead of the server's.</summary>
    public void Add(IReadOnlyList<TradeEvent> live)
    {
        if (live.Count == 0) return;
        lock (_lock)
        {
            Started = true;
            _live.AddRange(live);
            // One microsecond past the last trade, so the half-open span holds it.
            _spans.Add((live[0].Time, live[^1].Time.AddTicks(10)));
        }
    }

    /// <summary>
    /// A chunk from the server: over the live spans it replaces what was shown (and those parts are
    /// no longer provisional), elsewhere it is merged. Returns the trades added.
    /// </summary>
    public int MergeOver(MarketEngine engine, string symbol, IReadOnlyList<TradeEvent> chunk)
    {
        if (chunk.Count == 0) return 0;
        var lo = chunk.Min(t => t.Time);
        var hi = chunk.Max(t => t.Time).AddTicks(10);
        var added = 0;
        List<TradeEvent> rest;
        lock (_lock)
        {
            rest = [.. chunk];
            for (int i = _spans.Count - 1; i >= 0; i--)
            {
                var (from, to) = _spans[i];
                var start = from > lo ? from : lo;
                var end = to < hi ? to : hi;
                if (start >= end) continue;
                var server = chunk.Where(t => t.Time >= start && t.Time < end).ToList();
                var live = _live.Where(t => t.Time >= start && t.Time < end).ToList();
                _serverTrades += server.Count; _serverLots += server.Sum(t => t.Size);
                _liveTrades += live.Count; _liveLots += live.Sum(t => t.Size);
                added += engine.ReplaceHistory(symbol, start, end, server).Added;
                rest.RemoveAll(t => t.Time >= start && t.Time < end);
                // What the server covered is no longer provisional; the sides left stay so.
                _spans.RemoveAt(i);
                if (from < start) _spans.Add((from, start));
                if (end < to) _spans.Add((end, to));
            }
        }
        if (rest.Count > 0) added += engine.MergeHistory(symbol, rest);
        return added;
    }

    /// <summary>The spans still provisional (the server returned nothing there), forgotten.</summary>
    public IReadOnlyList<(DateTimeOffset From, DateTimeOffset To)> Clear()
    {
        lock (_lock)
        {
            var spans = _spans.ToList();
            _spans.Clear();
            _live.Clear();
            return spans;
        }
    }

    /// <summary>Over the spans the server covered: trades and lots seen live, then returned by the server.</summary>
    public (long LiveTrades, long LiveLots, long ServerTrades, long ServerLots) Compared
    {
        get { lock (_lock) return (_liveTrades, _liveLots, _serverTrades, _serverLots); }
    }
}
