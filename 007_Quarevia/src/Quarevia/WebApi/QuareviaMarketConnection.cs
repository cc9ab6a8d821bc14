using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.MarketData.Trading;

namespace Quarevia.WebApi;

/// <summary>
/// The QUAREVIA vendor connection, seen through the vendor-neutral ports.
///
/// It owns the <see cref="QuareviaClient"/> and exposes market data (the neutral <see cref="IMarketFeed"/>),
/// tick history (<see cref="QuareviaTickHistory"/>) and the trading gateway (<see cref="QuareviaTradingGateway"/>).
///
/// Lifecycle: construct with the transport and the account credentials, then <see cref="StartAsync"/> once.
/// </summary>
public sealed class QuareviaMarketConnection : IMarketConnection, IAsyncDisposable
{
    private readonly QuareviaClient _client;
    private readonly QuareviaCredentials _credentials;

    /// <summary>The QUAREVIA system name on which orders are submitted.</summary>
    public const string QuareviaDemoSystem = "QUAREVIA démo";

    public QuareviaMarketConnection(
        QuareviaClientOptions options,
        FrameTransportFactory transport,
        QuareviaCredentials credentials,
        ILogSink? log = null)
    {
        // The credentials are held until StartAsync, which passes them to the client; construction
        // alone opens nothing.
        _credentials = credentials;
        // The client is built first because the market feed, tick history and trading gateway all
        // take it and share this one instance.
        _client = new QuareviaClient(options, transport, log);
        Market = new QuareviaMarketFeed(_client, log);
        History = new QuareviaTickHistory(_client, log);
        // Every order goes through the fixed demo system, so no other system can be chosen per
        // connection.
        Trading = new QuareviaTradingGateway(_client, QuareviaDemoSystem, log);
    }

    /// <summary>The trading gateway.</summary>
    public QuareviaTradingGateway Trading { get; }

    /// <summary>The tick-history adapter.</summary>
    public QuareviaTickHistory History { get; }

    /// <summary>The connection state.</summary>
    public ConnectionStatus Status => _client.Status;

    /// <summary>Fires on every connection-state change.</summary>
    public event Action<ConnectionStatus>? StatusChanged
    {
        // Handlers attach straight to the client's event, so subscribers see the client's changes
        // with no re-raise in between.
        add => _client.StatusChanged += value;
        remove => _client.StatusChanged -= value;
    }

    /// <summary>The client's metrics counter group.</summary>
    public ProtocolMetrics Metrics => _client.Metrics;

    /// <summary>The L1 market-data feed.</summary>
    public IMarketFeed Market { get; }

    /// <summary>The L2 order-by-order feed. Not offered by this connection; always null.</summary>
    public IDepthByOrderFeed? DepthByOrder => null;

    /// <summary>Raw received frames. This connection does not raise it.</summary>
    public event Action<byte[], DateTimeOffset>? RawFrameReceived;

    /// <summary>Opens the connection and authenticates. Call once.</summary>
    public Task StartAsync() => _client.StartAsync(_credentials);

    /// <summary>
    /// Disposing the client ends the connection that the feed, history and gateway all share.
    /// </summary>
    public ValueTask DisposeAsync() => _client.DisposeAsync();
}
