namespace Welteno.MarketData;

/// <summary>What one history route answered over a period (<see cref="HistoryService.ProbeAsync"/>).</summary>
public sealed record HistoryProbeResult(
    string Symbol, string Kind, DateTimeOffset From, DateTimeOffset To, string Outcome,
    int Bars, long Volume, long BidVolume, long AskVolume, int Levels,
    DateTimeOffset? First, DateTimeOffset? Last);

/// <summary>One day of the history walked by <see cref="HistoryService.ProbeDepthAsync"/>.</summary>
public sealed record HistoryDay(
    DateOnly Day, long Trades, long Volume, long BuyVolume, long SellVolume, long OneLot,
    double Min, double Max, double MaxJump, long BigJumps, DateTimeOffset First, DateTimeOffset Last);

/// <summary>How far back the history of an instrument goes, day by day.</summary>
public sealed record HistoryDepthReport(
    string Symbol, DateTimeOffset? Oldest, DateTimeOffset? Newest, long Trades, int Pages,
    bool StoppedByLimit, IReadOnlyList<HistoryDay> Days);
