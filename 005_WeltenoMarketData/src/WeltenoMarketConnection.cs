/*
 * Wraps a protocol client as a market connection. The constructor builds the client and a
 * market-data service over it and, when depth by order is asked for, an order-level feed whose
 * rebuilt depth is published through that service. Status, metrics and raw frames pass straight
 * through to the client. StartAsync signs in with the credentials held since construction.
 */
using System.Net.WebSockets;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Stream market data from Welteno R-Protocol — subscribe real-time live prices to Welteno market information.
/// </summary>
public sealed class WeltenoMarketConnection : IMarketConnection, IAsyncDisposable
{
    private readonly Welteno.Protocol.WeltenoClient _client;
    private readonly WeltenoCredentials _credentials;
    private readonly MboFeed? _mbo;

    public WeltenoMarketConnection(WeltenoClientOptions options, FrameTransportFactory transport,
        WeltenoCredentials credentials, ILogSink? log = null, bool depthByOrder = false)
    {
        _credentials = credentials;
        _client = new Welteno.Protocol.WeltenoClient(options, transport, null, log);
        var market = new MarketDataService(_client, [], log);
        Market = market;
        if (depthByOrder)
        {
            _mbo = new MboFeed(_client, log);
            // Rebuilt depth reaches subscribers through the same Market feed as other data, not
            // through a separate channel.
            _mbo.DepthRebuilt += market.Publish;
        }
    }

    public ConnectionStatus Status => _client.Status;
    public event Action<ConnectionStatus>? StatusChanged
    {
        // Handlers attach to the client's own event, so removing one needs the same delegate
        // instance.
        add => _client.StatusChanged += value;
        remove => _client.StatusChanged -= value;
    }
    public ProtocolMetrics Metrics => _client.Metrics;

    public IMarketFeed Market { get; }

    public IDepthByOrderFeed? DepthByOrder => _mbo;

    public event Action<byte[], DateTimeOffset>? RawFrameReceived
    {
        add => _client.RawFrameReceived += value;
        remove => _client.RawFrameReceived -= value;
    }

    public Task StartAsync() => _client.StartAsync(_credentials);

    public async ValueTask DisposeAsync()
    {
        // The order-level feed is released before the client it was built on.
        _mbo?.Dispose();
        await _client.DisposeAsync().ConfigureAwait(false);
    }
}
