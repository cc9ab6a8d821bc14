// Stand-in for the broker's Welteno gateways: the wss:// servers WeltenoClient reaches through
// WebSocketTransport (system and gateway discovery, then the Ticker, History, Order, PnL and
// Repository plants). It serves the first commit's own simulation of them, SimulatedWeltenoServer
// (008_Welteno), over a real secure WebSocket on 127.0.0.1, one binary protobuf message a frame,
// as WebSocketTransport sends and reads them. The certificate is made at start and written out
// as PEM, so a run trusts it (SSL_CERT_FILE=<file>); the program's certificate check is unchanged.
//
// Start:  dotnet run --project stubs/broker -- [--port 8780] [--user trader] [--password secret]
//             [--system "Welteno Paper Trading"]... [--agreement "CME-1=CME Market Data"]...
//             [--account BROKER-1] [--cert FILE]
// Only --user with --password logs in; any other pair is refused (rp_code 13). Each --agreement is
// pending until accepted (pro / non-pro), and until then every plant but the Repository Plant
// refuses the login. Each contract has one market, made as the demo account's is (SyntheticFeedRunner),
// started HistoryHours before the stand-in and kept going: every subscription is fed from it, and
// its trades are the History Plant's tick history, so the history ends where the feed goes on.
// The program's instruments are served under their current quarterly contracts, and one product
// the program's catalogue lacks (LBR, lumber) is served too. Orders fill at the fed prices.
// Prints "listening <port>" once ready (--port 0 picks a free port), then "certificate <file>".

using System.Collections.Concurrent;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Security.Authentication;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Google.Protobuf;
using Renlarex;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;

namespace Welteno.Stubs.Broker;

public sealed class BrokerStandIn : IAsyncDisposable
{
    private readonly TcpListener _listener;
    private readonly CancellationTokenSource _stop = new();
    private readonly string _user, _password;
    private readonly Dictionary<string, InstrumentSpec> _specs = new(StringComparer.OrdinalIgnoreCase);
    private Task _accepting = Task.CompletedTask;
    private Task _recording = Task.CompletedTask;
    private Func<SimulatedSubscription, SimulatedTransport, CancellationToken, Task> _runner = null!;
    /// <summary>Each contract's market, subscribed on a connection of the stand-in's own.</summary>
    private readonly Dictionary<string, (SimulatedSubscription Sub, SimulatedTransport Transport)> _markets = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>The run of each market in progress.</summary>
    private readonly ConcurrentDictionary<string, CancellationTokenSource> _runs = new();
    /// <summary>The connections each market feeds, one key per subscription.</summary>
    private readonly ConcurrentDictionary<string, ConcurrentDictionary<object, SimulatedTransport>> _watchers = new();

    /// <summary>The hours of tick history made before the stand-in's start.</summary>
    public const int HistoryHours = 8;

    /// <summary>A product the program's catalogue lacks, served beside its instruments.</summary>
    private static readonly (InstrumentSpec Spec, string Name, double Price)[] Extra =
        [(new InstrumentSpec("LBR", "CME", 0.5, 27.5), "Lumber", 600)];

    public BrokerStandIn(int port, string user, string password, IReadOnlyList<string> systems,
        IReadOnlyList<(string Id, string Title)> agreements)
    {
        _user = user;
        _password = password;
        Server = new SimulatedWeltenoServer { Systems = systems.ToArray(), RefuseLoginUntilAgreementsAccepted = agreements.Count > 0 };
        foreach (var (id, title) in agreements)
            Server.PendingAgreements.Add((id, title, "usage capacity", $"<p>{WebUtility.HtmlEncode(title)}</p><p>Accord de démonstration du courtier simulé.</p>"));
        Serve();
        _listener = new TcpListener(IPAddress.Loopback, port);
        _listener.Start();
        Port = ((IPEndPoint) _listener.LocalEndpoint).Port;
        Certificate = MakeCertificate(Port);
    }

    public SimulatedWeltenoServer Server { get; }

    public X509Certificate2 Certificate { get; }

    public int Port { get; }

    /// <summary>The address the program logs in to.</summary>
    public Uri Gateway => new($"wss://127.0.0.1:{Port}/");

    public void Start() => _accepting = AcceptAsync(_stop.Token);

    public static async Task<int> Main(string[] args)
    {
        int port = 8780;
        string user = "trader", password = "secret", account = "BROKER-1", cert = Path.Combine(Path.GetTempPath(), "broker-stand-in.pem");
        var systems = new List<string>();
        var agreements = new List<(string, string)>();
        for (var i = 0; i + 1 < args.Length; i += 2)
        {
            var value = args[i + 1];
            switch (args[i])
            {
                case "--port": port = int.Parse(value); break;
                case "--user": user = value; break;
                case "--password": password = value; break;
                case "--system": systems.Add(value); break;
                case "--agreement":
                    var cut = value.IndexOf('=');
                    agreements.Add(cut > 0 ? (value[..cut], value[(cut + 1)..]) : (value, value));
                    break;
                case "--account": account = value; break;
                case "--cert": cert = value; break;
                default: Console.Error.WriteLine("option inconnue : " + args[i]); return 2;
            }
        }
        await using var broker = new BrokerStandIn(port, user, password, systems.Count > 0 ? systems : new SimulatedWeltenoServer().Systems, agreements);
        broker.Server.Orders.Account = account;
        File.WriteAllText(cert, broker.Certificate.ExportCertificatePem() + "\n");
        broker.Start();
        Console.WriteLine($"listening {broker.Port}");
        Console.WriteLine($"certificate {Path.GetFullPath(cert)}");
        Console.WriteLine($"gateway {broker.Gateway}, systems {string.Join(", ", broker.Server.Systems)}, user {user}, account {account}");
        var ended = new TaskCompletionSource();
        Console.CancelKeyPress += (_, e) => { e.Cancel = true; ended.TrySetResult(); };
        AppDomain.CurrentDomain.ProcessExit += (_, _) => ended.TrySetResult();
        await ended.Task;
        return 0;
    }

    /// <summary>The products, contracts and feed, as the demo account's server has them.</summary>
    private void Serve()
    {
        Server.FrontMonths.Clear();
        Server.ReferenceData.Clear();
        Server.ProductCodes.Clear();
        Server.SearchableContracts.Clear();
        var today = DateOnly.FromDateTime(DateTime.UtcNow);
        var prices = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        foreach (var (spec, given, price) in InstrumentSpec.Defaults.Select(s => (s, (string?) null, InstrumentSpec.SyntheticPrice(s.Product))).Concat(Extra.Select(e => (e.Spec, (string?) e.Name, e.Price))))
        {
            var front = ContractChain.Current(spec.Product, today);
            var name = given ?? InstrumentCatalog.Find(spec.Product)?.Common ?? spec.Product;
            Server.FrontMonths[spec.Product] = front.Symbol;
            Server.ReferenceData[spec.Product] = (spec.TickSize, spec.PointValue, $"{name} {front.Expiration:yyyy-MM-dd}");
            Server.ProductCodes.Add((spec.Exchange, spec.Product, name));
            Server.SearchableContracts.Add((spec.Product, front.Symbol, $"{front.Expiration:yyyyMMdd}"));
            _specs[front.Symbol] = spec;
            prices[front.Symbol] = price;
        }
        // Each market starts HistoryHours back and catches up to now here, before the stand-in listens.
        _runner = SyntheticFeedRunner.Create(TimeProvider.System, TimeSpan.FromMilliseconds(100),
            symbol => prices.GetValueOrDefault(symbol, 21000), TimeSpan.FromHours(HistoryHours), symbol => SpecOf(symbol).TickSize);
        Server.OnSubscribe = WatchAsync;
        var recordings = new List<Task>();
        foreach (var (symbol, spec) in _specs)
        {
            var market = (SimulatedTransport) Server.CreateTransport();
            _stop.Token.Register(market.Drop);
            _markets[symbol] = (new SimulatedSubscription(symbol, spec.Exchange, 0, 0), market);
            _watchers[symbol] = new();
            Server.HistoryBySymbol[symbol] = [];
            recordings.Add(RecordAsync(symbol, market));
            Run(symbol);
        }
        _recording = Task.WhenAll(recordings);
        // The simulation's own account id is the one the program keeps for its demo account.
        Server.Orders.Account = "BROKER-1";
        Server.Orders.TickSizeOf = symbol => SpecOf(symbol).TickSize;
        Server.Orders.PointValueOf = symbol => SpecOf(symbol).PointValue;
    }

    private InstrumentSpec SpecOf(string symbol) => _specs.GetValueOrDefault(symbol) ?? InstrumentSpec.Nq;

    /// <summary>(Re)starts a contract's market: a restart goes on where it stands, from a fresh image of the book.</summary>
    private void Run(string symbol)
    {
        var (sub, market) = _markets[symbol];
        var run = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
        lock (market)
        {
            if (_runs.TryGetValue(symbol, out var previous)) previous.Cancel();
            _runs[symbol] = run;
        }
        _ = _runner(sub, market, run.Token);
    }

    /// <summary>A subscription: the connection is fed the contract's market, from an image of its book,
    /// until it unsubscribes or drops.</summary>
    private async Task WatchAsync(SimulatedSubscription sub, SimulatedTransport transport, CancellationToken ct)
    {
        if (!_watchers.TryGetValue(sub.Symbol, out var watchers)) return;
        var key = new object();
        watchers[key] = transport;
        Run(sub.Symbol);
        try { await Task.Delay(Timeout.Infinite, ct); }
        catch (OperationCanceledException) { }
        finally { watchers.TryRemove(key, out _); }
    }

    /// <summary>Hands the market's frames to the connections it feeds and writes its trades down, as
    /// the tick replay serves them.</summary>
    private async Task RecordAsync(string symbol, SimulatedTransport market)
    {
        await Task.Yield();
        var ticks = Server.HistoryBySymbol[symbol];
        while (await market.ReceiveAsync(CancellationToken.None) is { } frame)
        {
            foreach (var watcher in _watchers[symbol].Values) watcher.PushRaw(frame);
            if (MessageRouter.PeekTemplateId(frame) != TemplateIds.LastTrade) continue;
            var trade = LastTrade.Parser.ParseFrom(frame);
            lock (ticks) ticks.Add((UnixMicros.ToTime(trade.Ssboe * 1_000_000L + trade.Usecs), trade.TradePrice, trade.TradeSize64,
                trade.Aggressor == LastTrade.Types.TransactionType.Sell));
        }
    }

    /// <summary>Self-signed for 127.0.0.1; the port in its name keeps two stand-ins' certificates
    /// apart in one trusted file.</summary>
    private static X509Certificate2 MakeCertificate(int port)
    {
        using var key = RSA.Create(2048);
        var request = new CertificateRequest($"CN=127.0.0.1, OU=broker stand-in {port}", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        var names = new SubjectAlternativeNameBuilder();
        names.AddIpAddress(IPAddress.Loopback);
        names.AddDnsName("localhost");
        request.CertificateExtensions.Add(names.Build());
        request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension([new Oid("1.3.6.1.5.5.7.3.1")], false));
        var now = DateTimeOffset.UtcNow;
        return request.CreateSelfSigned(now.AddDays(-1), now.AddDays(30));
    }

    private async Task AcceptAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested)
        {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(ct); }
            catch (Exception) when (ct.IsCancellationRequested) { return; }
            _ = Task.Run(() => ConnectionAsync(client, ct));
        }
    }

    /// <summary>One gateway connection: TLS, the WebSocket upgrade, then frames both ways
    /// between the socket and a transport of the simulated server.</summary>
    private async Task ConnectionAsync(TcpClient client, CancellationToken ct)
    {
        using var _ = client;
        var transport = (SimulatedTransport) Server.CreateTransport();
        try
        {
            await using var tls = new SslStream(client.GetStream());
            await tls.AuthenticateAsServerAsync(new SslServerAuthenticationOptions { ServerCertificate = Certificate }, ct);
            if (!await UpgradeAsync(tls, ct)) return;
            using var socket = WebSocket.CreateFromStream(tls, new WebSocketCreationOptions { IsServer = true, KeepAliveInterval = TimeSpan.FromSeconds(15) });
            await transport.ConnectAsync(Gateway, ct);
            var sending = SendAsync(socket, transport, ct);
            var buffer = new byte[65536];
            using var message = new MemoryStream();
            while (socket.State == WebSocketState.Open)
            {
                var result = await socket.ReceiveAsync(buffer.AsMemory(), ct);
                if (result.MessageType == WebSocketMessageType.Close) break;
                message.Write(buffer, 0, result.Count);
                if (!result.EndOfMessage) continue;
                var frame = message.ToArray();
                message.SetLength(0);
                if (!Refused(transport, frame)) await transport.SendAsync(frame, ct);
            }
            await transport.CloseAsync(ct);
            await sending;
            if (socket.State is WebSocketState.Open or WebSocketState.CloseReceived)
                await socket.CloseAsync(WebSocketCloseStatus.NormalClosure, "bye", ct);
        }
        catch (Exception ex) when (ex is IOException or WebSocketException or AuthenticationException or InvalidProtocolBufferException or OperationCanceledException)
        {
        }
        finally
        {
            await transport.DisposeAsync();
        }
    }

    /// <summary>Reads the HTTP upgrade request and answers it; false when it is not one.</summary>
    private static async Task<bool> UpgradeAsync(Stream stream, CancellationToken ct)
    {
        var header = new StringBuilder();
        var one = new byte[1];
        while (!header.ToString().EndsWith("\r\n\r\n", StringComparison.Ordinal))
        {
            if (await stream.ReadAsync(one, ct) == 0 || header.Length > 16384) return false;
            header.Append((char) one[0]);
        }
        var key = header.ToString().Split("\r\n")
            .Select(line => line.Split(':', 2))
            .FirstOrDefault(parts => parts.Length == 2 && parts[0].Trim().Equals("Sec-WebSocket-Key", StringComparison.OrdinalIgnoreCase))?[1].Trim();
        if (key is null) return false;
        var accept = Convert.ToBase64String(SHA1.HashData(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
        await stream.WriteAsync(Encoding.ASCII.GetBytes(
            $"HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: {accept}\r\n\r\n"), ct);
        return true;
    }

    /// <summary>The server's frames to the socket. The gateways it names are this stand-in's own
    /// address; its trades and quotes also price the orders.</summary>
    private async Task SendAsync(WebSocket socket, SimulatedTransport transport, CancellationToken ct)
    {
        try
        {
            while (await transport.ReceiveAsync(ct) is { } frame)
            {
                switch (MessageRouter.PeekTemplateId(frame))
                {
                    case TemplateIds.ResponseWeltenoSystemGatewayInfo:
                        var info = ResponseWeltenoSystemGatewayInfo.Parser.ParseFrom(frame);
                        for (var i = 0; i < info.GatewayUri.Count; i++) info.GatewayUri[i] = Gateway.ToString();
                        frame = info.ToByteArray();
                        break;
                    case TemplateIds.LastTrade:
                        var trade = LastTrade.Parser.ParseFrom(frame);
                        if (!trade.IsSnapshot) Server.Orders.OnTrade(trade.Symbol, trade.TradePrice, (long) trade.TradeSize64);
                        break;
                    case TemplateIds.BestBidOffer:
                        var bbo = BestBidOffer.Parser.ParseFrom(frame);
                        Server.Orders.OnBbo(bbo.Symbol, bbo.HasBidPrice ? bbo.BidPrice : null, bbo.HasAskPrice ? bbo.AskPrice : null, (long) bbo.BidSize64, (long) bbo.AskSize64);
                        break;
                }
                await socket.SendAsync(frame, WebSocketMessageType.Binary, endOfMessage: true, ct);
            }
        }
        catch (Exception ex) when (ex is IOException or WebSocketException or OperationCanceledException)
        {
        }
        // The server dropped the connection: the socket goes with it.
        if (socket.State == WebSocketState.Open)
            try { await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "bye", ct); }
            catch (Exception ex) when (ex is IOException or WebSocketException or OperationCanceledException) { }
    }

    /// <summary>A login with another user or password is refused here, as the broker refuses it.</summary>
    private bool Refused(SimulatedTransport transport, byte[] frame)
    {
        if (MessageRouter.PeekTemplateId(frame) != TemplateIds.RequestLogin) return false;
        var login = RequestLogin.Parser.ParseFrom(frame);
        if (login.User == _user && login.Password == _password) return false;
        var refusal = new ResponseLogin { TemplateId = TemplateIds.ResponseLogin };
        refusal.UserMsg.AddRange(login.UserMsg);
        refusal.RpCode.Add("13");
        refusal.RpCode.Add("permission denied");
        transport.Push(refusal);
        return true;
    }

    public async ValueTask DisposeAsync()
    {
        _stop.Cancel();
        _listener.Stop();
        await _accepting;
        await _recording;
        Certificate.Dispose();
    }
}
