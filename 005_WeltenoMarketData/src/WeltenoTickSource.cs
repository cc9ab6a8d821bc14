using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Reads a trading session off Welteno's own time-and-sale service, for a product whose history the public feed does not carry.
/// </summary>
public sealed class WeltenoTickSource(
    HistoryService service,
    HistoryCache cache,
    Func<string, ContractInfo?> currentContract,
    ILogSink? log = null,
    Func<DateTimeOffset>? clock = null,
    int pageSize = 10_000,
    WeltenoSessionStore? kept = null)
    : ITickSource
{
    private readonly Func<DateTimeOffset> _clock = clock ?? (() => DateTimeOffset.UtcNow);

    /// <summary>Every weekday from the start of the lookback window through the day after the current session, since the service answers any range and reports nothing ahead of time.</summary>
    public Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default)
    {
        if (currentContract(product) is null)
            return Task.FromResult<IReadOnlyList<DateOnly>>(Array.Empty<DateOnly>());
        // The last listed day is the day after the current session began, so the running session
        // is always included.
        var last = DateOnly.FromDateTime(ContractChain.CurrentSessionStart(_clock()).UtcDateTime).AddDays(1);
        var days = new List<DateOnly>();
        for (var d = last.AddDays(-(int)HistorySync.MaxLookback.TotalDays); d <= last; d = d.AddDays(1))
            if (d.DayOfWeek is not (DayOfWeek.Sunday or DayOfWeek.Saturday))
                days.Add(d);
        return Task.FromResult<IReadOnlyList<DateOnly>>(days);
    }

    /// <summary>
    /// Reads a session off the kept copies, else off the cache when it covers the whole session, else pages it back off the service; a finished session is kept for the next run.
    /// </summary>
    public async Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default)
    {
        var current = currentContract(product);
        if (current is null) return new List<LocalTick>();
        // The continuous series is the level of whichever contract is current, so a past day is read off the contract that was current then.
        var contract = current with { Symbol = SymbolOn(current, day, DateOnly.FromDateTime(_clock().UtcDateTime)) };

        var start = ContractChain.SessionStart(day);
        var end = start.AddHours(23);
        var now = _clock();
        // A session that has not begun yet has no trades to read.
        if (start >= now) return new List<LocalTick>();

        // A session this machine already holds is served off its own disk.
        if (kept is not null && kept.Has(product, day))
        {
            var reassembled = kept.Read(product, day);
            if (reassembled is not null) return reassembled;
        }
        var finished = WeltenoSessionStore.IsFinished(day, now);
        // A running session is read only up to now; it is not kept, since finished is false.
        if (end > now) end = now;

        if (cache.ReadIndex(contract.Symbol) is { Oldest: { } oldest, Newest: { } newest } index)
            if (oldest <= start && newest >= end - HistoryCoverage.ClosureTolerance
                && !cache.HasHole(contract.Symbol, start, end))
            {
                var trades = cache.Read(contract.Symbol, start, end).Where(t => t.Time < end).ToList();
                if (finished && kept is not null) kept.Write(product, day, trades);
                return trades.Select(WeltenoSessionStore.ToTick).ToList();
            }

        // Pages run newest-first, so the day is reassembled back to front.
        var pages = new List<List<TradeEvent>>();
        // Starting ten ticks before end keeps the end instant itself out of the range read.
        await foreach (var page in service.BackwardAsync(contract, end.AddTicks(-10), start, pageSize: pageSize, ct: ct).ConfigureAwait(false))
        {
            pages.Add(page.Where(t => t.Time >= start && t.Time < end).ToList());
            // The page's first trade is its oldest; once it reaches the session start nothing
            // older is needed.
            if (page[0].Time <= start) break; // the range is in hand
        }
        // Pages arrived newest first; reversing them gives oldest-to-newest order, assuming trades
        // within each page are already oldest first.
        pages.Reverse();
        var sorted = pages.SelectMany(p => p).ToList();
        log?.Log("info", $"séance du {day:dd/MM} {contract.Symbol} lue sur Welteno (pas de DxFeed) : {sorted.Count} trades");

        if (finished && kept is not null) kept.Write(product, day, sorted);
        return sorted.Select(WeltenoSessionStore.ToTick).ToList();
    }

    /// <summary>
    /// The contract that was current on <paramref name="day"/>, walked back from the one current on <paramref name="today"/>.
    /// </summary>
    public static string SymbolOn(ContractInfo current, DateOnly day, DateOnly today)
    {
        var entry = ContractChain.TryParse(current.Product, current.Symbol, today);
        if (entry is null) return current.Symbol;
        var at = ContractChain.SessionStart(day);
        // At most twelve rolls back are walked, bounding the loop when a day lies far in the past.
        for (var i = 0; i < 12; i++)
        {
            var previous = ContractChain.Previous(entry);
            // The walk stops once the day falls on or after the previous contract's roll session.
            if (at >= ContractChain.SessionStart(previous.RuleRoll)) break; // already the contract of that day
            entry = previous;
        }
        return entry.Symbol;
    }
}
