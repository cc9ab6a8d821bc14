using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// The side that took liquidity. The values are the ones stored on disk (two bits in
/// <see cref="TickCodec"/>, an integer column in the caches), so they must not move.
/// </summary>
public enum Aggressor : byte
{
    Unknown = 0,
    Buy = 1,
    Sell = 2,
}

/// <summary>
/// What a <see cref="BookUpdateEvent"/> does to the book. Values 1 to 7 are the plant's own
/// <c>OrderBook.UpdateType</c> numbers, which the normalizer casts as they come; the others are
/// set by the feeds that build their own depth. The plant's clear opens its snapshot (the image
/// follows), so <see cref="Snapshot"/> is the same value.
/// </summary>
public enum BookUpdateType : byte
{
    Unspecified = 0,
    Clear = 1,
    Snapshot = Clear,
    NoBook = 2,
    SnapshotImage = 3,
    Begin = 4,
    Middle = 5,
    End = 6,
    Solo = 7,
    New = 8,
    Change = 9,
    Reset = 10,
    Best = 12,
    NoChange = 13,
    SnapshotBegin = 14,
    SnapshotComplete = 15,
}

/// <summary>The market data of one connection, whichever broker serves it.</summary>
public interface IMarketFeed
{
    IReadOnlyCollection<ContractInfo> Contracts { get; }
    string? ProblemOf(string product);
    event Action<ContractInfo>? ContractResolved;
    event Action<ContractInfo>? ContractReleased;
    event Action<MarketEvent>? MarketEventReceived;
    event Action<string>? StreamInterrupted;
    event Action<string>? Error;
    void SetWanted(IEnumerable<string> products);
    Task<IReadOnlyList<(string Exchange, string Code, string Name)>> ListProductsAsync(
        string exchange, CancellationToken ct = default);
    Task ResubscribeAsync(string symbol, CancellationToken ct = default);
}

/// <summary>A broker connection that serves market data.</summary>
public interface IMarketConnection : IAsyncDisposable
{
    ConnectionStatus Status { get; }
    event Action<ConnectionStatus>? StatusChanged;
    ProtocolMetrics Metrics { get; }
    IMarketFeed Market { get; }
    /// <summary>Null when the connection builds no order-by-order book.</summary>
    IDepthByOrderFeed? DepthByOrder { get; }
    event Action<byte[], DateTimeOffset>? RawFrameReceived;
    Task StartAsync();
}

/// <summary>The order-by-order books of a connection.</summary>
public interface IDepthByOrderFeed : IDisposable
{
    TimeSpan RebuildEvery { get; set; }
    IReadOnlyCollection<string> Watched { get; }
    MboBook? BookOf(string symbol);
    void Watch(ContractInfo contract);
    void Unwatch(string symbol);
    bool IsTopOfBook(string symbol);
    bool IsServed(string symbol);
    bool IsRebuilt(string symbol);
    void SetRebuildable(IReadOnlyCollection<ContractInfo> contracts);
}

/// <summary>
/// Pages of trades from a source other than the History Plant. A page is oldest first;
/// the flag says that it was cut at the page size, so more lies beyond it.
/// </summary>
public interface ITickPageSource
{
    Task<(List<TradeEvent> Trades, bool TickLevel)> FetchAsync(
        ContractInfo contract, DateTimeOffset start, DateTimeOffset finish,
        bool latestFirst, int pageSize, bool firstPage, CancellationToken ct);
}

/// <summary>What rested on the passive side when a trade printed.</summary>
public interface IPassiveLookup
{
    /// <summary>
    /// The largest resting order the trade at <paramref name="timeMicros"/> and
    /// <paramref name="priceTicks"/> filled against, or null when the book cannot tell.
    /// </summary>
    long? PassiveSize(long timeMicros, long priceTicks, bool buyer, long size);
}
