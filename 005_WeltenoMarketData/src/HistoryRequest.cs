using System;

namespace Welteno.MarketData;

/// <summary>Parameters for a single backfill request over a time range.</summary>
/// <param name="Contract">What to backfill.</param>
/// <param name="Until">Rooting time for paging.</param>
/// <param name="MaxSpan">Per-request span.</param>
/// <param name="MaxTicks">Per-call tick cap.</param>
/// <param name="PageSize">Ticks per page.</param>
/// <param name="Lookback">How far back from <paramref name="Until"/> to fetch ticks; <c>null</c> when not given.</param>
public sealed record HistoryRequest(
    ContractInfo Contract,
    DateTimeOffset Until,
    TimeSpan MaxSpan,
    int MaxTicks,
    int PageSize = 10_000,
    TimeSpan? Lookback = null);
