/*
 * Turns a QUAREVIA client's messages into common market events for a set of wanted products.
 * SetWanted stores the set under a lock and starts a background SyncAsync, and OnSessionReadyAsync
 * rebuilds the whole book after each login; both hold the single-slot _work semaphore, so their
 * passes never overlap. OpenAsync resolves a product, stores one Entry in two maps (by product and
 * by contract id), announces it and subscribes. OnMessage finds entries by contract id, turns
 * their quotes into trade, best-price, depth and session events, and marks each entry coherent on
 * its first snapshot. When every entry in the book is coherent, the client is told the stream is
 * healthy.
 */
using System.Collections.Concurrent;
using Welteno.MarketData;
using Welteno.Protocol;
using Shared1;

namespace Quarevia.WebApi;

/// QUAREVIA's market data, made into the common MarketEvents. Each wanted product
/// is resolved to the contract QUAREVIA gives for its root symbol. A refused
/// resolution or subscription is kept as a named problem, and the other
/// products keep running.
public sealed class QuareviaMarketFeed : IMarketFeed
{
    /// <summary>
    /// Raised by OpenAsync once the contract is stored in both maps, even if the subscription that
    /// follows fails.
    /// </summary>
    public event Action<ContractInfo>? ContractResolved;
    /// <summary>
    /// Raised when a product leaves the wanted set or its subscription is refused; a login clears
    /// the book without raising it.
    /// </summary>
    public event Action<ContractInfo>? ContractReleased;
    public event Action<MarketEvent>? MarketEventReceived;
    public event Action<string>? StreamInterrupted;
    /// <summary>
    /// Carries a reason starting with the product name, for failed resolutions, failed sends and
    /// refused subscriptions.
    /// </summary>
    public event Action<string>? Error;

    readonly QuareviaClient _client;
    readonly ILogSink _log;
    /// <summary>
    /// Both maps hold the same Entry objects: _byProduct is keyed case-insensitively by product,
    /// _byId by QUAREVIA's contract id, which is how incoming data finds its entry.
    /// </summary>
    readonly ConcurrentDictionary<string, Entry> _byProduct = new(StringComparer.OrdinalIgnoreCase);
    readonly ConcurrentDictionary<uint, Entry> _byId = new();
    /// <summary>
    /// Product to reason. SyncAsync skips products listed here, so a refused product is not tried
    /// again until it leaves the wanted set or the next login clears this map.
    /// </summary>
    readonly ConcurrentDictionary<string, string> _problems = new(StringComparer.OrdinalIgnoreCase);
    // The products wanted, guarded by _wantedGate. The resync runs from
    // several paths, and _work lets only one of them build at a time.
    readonly object _wantedGate = new();
    readonly HashSet<string> _wanted = new(StringComparer.OrdinalIgnoreCase);
    readonly SemaphoreSlim _work = new(1, 1);

    public QuareviaMarketFeed(QuareviaClient client, ILogSink? log = null)
    {
        _client = client;
        _log = log ?? NullLogSink.Instance;
        _client.SessionReady += OnSessionReadyAsync;
        _client.MessageReceived += OnMessage;
        // A lost connection only raises StreamInterrupted; the book is kept as it is until the
        // next session clears it.
        _client.ConnectionLost += reason => StreamInterrupted?.Invoke(reason);
    }

    /// <summary>
    /// A copy taken at the time of the call; later opens and closes do not change it.
    /// </summary>
    public IReadOnlyCollection<ContractInfo> Contracts => _byProduct.Values.Select(e => e.Contract).ToArray();

    /// The reason a product is not followed (a refused resolution or
    /// subscription). Null when the product is followed or has not been
    /// asked for.
    public string? ProblemOf(string product) => _problems.GetValueOrDefault(product);

    /// What to follow. The problems of products leaving the list are
    /// forgotten, and the subscriptions are brought in line in the background.
    public void SetWanted(IEnumerable<string> products)
    {
        lock (_wantedGate)
        {
            var next = products.ToHashSet(StringComparer.OrdinalIgnoreCase);
            // An unchanged set returns early: no sync is started and existing problems are kept.
            if (next.SetEquals(_wanted))
                return;
            _wanted.Clear();
            _wanted.UnionWith(next);
            // A product dropped from the list and wanted again later is then opened afresh, since
            // only products without a problem are opened.
            foreach (var problem in _problems.Keys.Where(p => !next.Contains(p)).ToList())
                _problems.TryRemove(problem, out _);
        }
        // The caller does not wait. Quick successive calls queue on _work, and each pass reads the
        // wanted set as it is when it runs.
        _ = Task.Run(SyncAsync);
    }

    async Task SyncAsync()
    {
        await _work.WaitAsync().ConfigureAwait(false);
        try
        {
            // Before login nothing is sent; the next session start opens every wanted product.
            if (!_client.IsLoggedIn)
                return;
            var wanted = Wanted();
            // Closing comes before opening. Example: wanted {ES, NQ} with ES and CL open closes
            // CL, then opens NQ.
            foreach (var entry in _byProduct.Values.Where(e =>
                         !wanted.Contains(e.Contract.Product, StringComparer.OrdinalIgnoreCase)).ToList())
                await CloseAsync(entry).ConfigureAwait(false);
            foreach (var product in wanted)
                if (!_problems.ContainsKey(product) && !_byProduct.ContainsKey(product))
                    await OpenAsync(product, CancellationToken.None).ConfigureAwait(false);
            // An empty book passes too, since All is true when there are no entries.
            ReportIfCoherent();
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            _log.Log("warn", $"QUAREVIA, abonnements : {e.Message}");
        }
        finally
        {
            _work.Release();
        }
    }

    string[] Wanted()
    {
        lock (_wantedGate)
            return _wanted.ToArray();
    }

    /// Right after (re)login : the book is rebuilt from the wanted products.
    async Task OnSessionReadyAsync(CancellationToken ct)
    {
        // Waits for a running SyncAsync, so the two never change the maps at the same time.
        await _work.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // After a login nothing is subscribed : the book starts over.
            _byProduct.Clear();
            _byId.Clear();
            // Problems are cleared as well, so every wanted product, refused before or not, is
            // tried again at each login.
            _problems.Clear();
            foreach (var product in Wanted())
                await OpenAsync(product, ct).ConfigureAwait(false);
            // Fresh entries are not yet coherent, so this only reports when nothing opened;
            // otherwise OnMessage reports once the last snapshot arrives.
            ReportIfCoherent();
        }
        finally
        {
            _work.Release();
        }
    }

    void ReportIfCoherent()
    {
        if (_byProduct.Values.All(e => e.Coherent))
            _client.ReportStreamHealthy();
    }

    /// Resolves the product's root symbol, registers the contract under its
    /// CME code and subscribes to its trades, best prices and depth.
    async Task OpenAsync(string product, CancellationToken ct)
    {
        try
        {
            // The root request, e.g. ES gives F.US.EP; an unknown product is sent upper-cased.
            var asked = QuareviaSymbols.RequestFor(product);
            var reports = await _client.RequestAsync(
                r => r.SymbolResolutionRequest = new() { Symbol = asked }, ct).ConfigureAwait(false);
            var report = reports.LastOrDefault()
                ?? throw new QuareviaException(Lang.T($"pas de réponse pour {asked}"));
            // Only status codes 0 and 1 go on; any other becomes an exception that the catch below
            // records as the product's problem.
            if (report.StatusCode != 0 && report.StatusCode != 1)
                throw new QuareviaException(Lang.T($"{asked} refusé par QUAREVIA (code {report.StatusCode}) : {(report.HasTextMessage ? report.TextMessage : Lang.T("sans précision"))}"));
            // The metadata comes from the last report that has any, which need not be the report
            // whose status was checked.
            var metadata = reports.Select(r => r.SymbolResolutionReport?.ContractMetadata).LastOrDefault(m => m is not null)
                ?? throw new QuareviaException(Lang.T($"QUAREVIA ne décrit pas {asked}"));
            // The tick size is also the divisor of the point value below.
            if (metadata.TickSize <= 0)
                throw new QuareviaException(Lang.T($"QUAREVIA ne donne pas le pas de cotation de {asked}"));
            // The exchange comes from InstrumentCatalog, then Instruments, and is CME when neither
            // knows the product.
            var exchange = InstrumentCatalog.Find(product)?.Exchange
                           ?? Instruments.Find(product)?.Exchange ?? "CME";
            // This is the value of one price point: for example a tick value of 12.5 on a tick of
            // 0.25 gives 50. It is 0 when QUAREVIA gives no tick value.
            var scale = metadata.TickValue > 0 ? metadata.TickValue / metadata.TickSize : 0;
            // An instrument already known keeps its spec, so the tick size and point value from
            // the catalogue win over QUAREVIA's.
            var spec = Instruments.Find(product) ?? Instruments.Register(
                new InstrumentSpec(product.ToUpperInvariant(), exchange, metadata.TickSize, scale));
            // QUAREVIA's own contract symbol, used only when no CME code can be built from the
            // maturity.
            var dialect = metadata.HasContractSymbol ? metadata.ContractSymbol : metadata.DialectContractSymbol;
            // CmeSymbol keeps the month letter and the last digit: a maturity starting with U and
            // ending in 6 gives ESU6 for ES.
            var cme = QuareviaSymbols.CmeSymbol(spec.Product, metadata.HasMaturityMonthYear ? metadata.MaturityMonthYear : null)
                      ?? dialect;
            var contract = new ContractInfo(spec.Product, cme, exchange, spec.TickSize, spec.PointValue);
            // The metadata price scale is the fallback for messages that carry none.
            var entry = new Entry(contract, metadata.ContractId, metadata.CorrectPriceScale);
            _byProduct[spec.Product] = entry;
            _byId[entry.Id] = entry;
            _log.Log("info", $"QUAREVIA : {product} = {dialect} (contrat {entry.Id}), suivi sous {cme}, " +
                             $"pas {metadata.TickSize}, point {scale}");
            // Announced before the subscription, so that the first updates
            // find their contract.
            ContractResolved?.Invoke(contract);
            // If this send throws, the catch below handles it like a failed resolution.
            await SubscribeAsync(entry, MarketData2.MarketDataSubscription.Types.Level.TradesBbaDom, ct).ConfigureAwait(false);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            // Undoes a registration made before the failure, so a product is either in the book or
            // a problem, never both.
            if (_byProduct.TryRemove(product, out var removed))
                _byId.TryRemove(removed.Id, out _);
            _problems[product] = e.Message;
            var reason = $"{product} : {e.Message}";
            _log.Log("error", $"QUAREVIA, {reason}");
            Error?.Invoke(reason);
        }
    }

    /// <summary>
    /// The same message subscribes and unsubscribes: level None stops the data, and session values
    /// are asked for only with a real level.
    /// </summary>
    Task SubscribeAsync(Entry entry, MarketData2.MarketDataSubscription.Types.Level level, CancellationToken ct)
        => _client.SendAsync(new WebAPI2.ClientMsg
        {
            MarketDataSubscriptions =
            {
                new MarketData2.MarketDataSubscription
                {
                    ContractId = entry.Id,
                    Level = (uint)level,
                    IncludeSessionMarketValues = level != MarketData2.MarketDataSubscription.Types.Level.None,
                },
            },
        }, ct);

    async Task CloseAsync(Entry entry)
    {
        // The entry leaves both maps before the unsubscribe is sent, so data still arriving is
        // dropped by OnMessage. A failed unsubscribe is only logged, and the contract is released
        // anyway.
        _byProduct.TryRemove(entry.Contract.Product, out _);
        _byId.TryRemove(entry.Id, out _);
        try { await SubscribeAsync(entry, MarketData2.MarketDataSubscription.Types.Level.None, CancellationToken.None).ConfigureAwait(false); }
        catch (Exception e) when (e is not OperationCanceledException)
        { _log.Log("warn", $"QUAREVIA, désabonnement {entry.Contract.Symbol} : {e.Message}"); }
        ContractReleased?.Invoke(entry.Contract);
    }

    public Task<IReadOnlyList<(string Exchange, string Code, string Name)>> ListProductsAsync(
        string exchange, CancellationToken ct = default) => Task.FromResult<IReadOnlyList<(string, string, string)>>(Array.Empty<(string, string, string)>());

    public async Task ResubscribeAsync(string symbol, CancellationToken ct = default)
    {
        // Matches the contract symbol (CME code or dialect), not the product name.
        var entry = _byProduct.Values.FirstOrDefault(e => e.Contract.Symbol.Equals(symbol, StringComparison.OrdinalIgnoreCase));
        if (entry is null || !_client.IsLoggedIn)
            return;
        // The subscription is set to None then back to full, which makes QUAREVIA send a fresh
        // snapshot. Coherent is not reset here.
        await SubscribeAsync(entry, MarketData2.MarketDataSubscription.Types.Level.None, ct).ConfigureAwait(false);
        await SubscribeAsync(entry, MarketData2.MarketDataSubscription.Types.Level.TradesBbaDom, ct).ConfigureAwait(false);
    }

    void OnMessage(WebAPI2.ServerMsg message)
    {
        // A subscription QUAREVIA refuses makes its product a named problem.
        foreach (var status in message.MarketDataSubscriptionStatuses)
        {
            // Status 0 counts as accepted; statuses for contract ids no longer in the book are
            // ignored.
            if (status.StatusCode == 0 || !_byId.TryGetValue(status.ContractId, out var entry))
                continue;
            var detail = status.Details is { HasText_: true } text ? text.Text_ : Lang.T("sans précision");
            var reason = Lang.T(
                $"{entry.Contract.Product} : abonnement refusé par QUAREVIA (code {status.StatusCode}) : {detail}");
            // Out of the book too, so that it no longer holds back the
            // coherence report.
            _byProduct.TryRemove(entry.Contract.Product, out _);
            _byId.TryRemove(entry.Id, out _);
            // Listed as a problem, the product is not reopened by SyncAsync until it leaves the
            // wanted set or a new login clears the problems.
            _problems[entry.Contract.Product] = reason;
            _log.Log("error", $"QUAREVIA, {reason}");
            Error?.Invoke(reason);
            ContractReleased?.Invoke(entry.Contract);
            ReportIfCoherent();
        }
        foreach (var data in message.RealTimeMarketData)
        {
            // Data for contracts no longer in the book, such as just-closed ones, is dropped.
            if (!_byId.TryGetValue(data.ContractId, out var entry))
                continue;
            // All of a snapshot's events are raised before the entry turns coherent and health is
            // reported.
            foreach (var evt in Normalize(data, entry))
                MarketEventReceived?.Invoke(evt);
            // The full snapshot closes the initial picture : from here the
            // updates are coherent with what has been shown since.
            if (!entry.Coherent && data.HasIsSnapshot && data.IsSnapshot)
            {
                entry.Coherent = true;
                ReportIfCoherent();
            }
        }
    }

    /// <summary>
    /// The price is ScaledPrice times scale: 21000 with a scale of 0.25 gives 5250.
    /// </summary>
    internal static TradeEvent? ToTrade(MarketData2.Quote q, string symbol, DateTimeOffset time, double scale, bool snapshot)
    {
        var volume = Volume(q);
        // Zero volume and off-market trades are dropped.
        if (volume <= 0 || q.Indicators.Contains((uint)MarketData2.Quote.Types.Indicator.OffMarket))
            return null;
        // With no sales condition present, 0 is cast and matched, and a value outside the four
        // listed ones gives Unknown.
        var aggressor = ((MarketData2.Quote.Types.SalesCondition)(q.HasSalesCondition ? (int)q.SalesCondition : 0)) switch
        {
            MarketData2.Quote.Types.SalesCondition.Take or MarketData2.Quote.Types.SalesCondition.BuySideAggressor => Aggressor.Buy,
            MarketData2.Quote.Types.SalesCondition.Hit or MarketData2.Quote.Types.SalesCondition.SellSideAggressor => Aggressor.Sell,
            _ => Aggressor.Unknown,
        };
        return new TradeEvent(symbol, time, q.ScaledPrice * scale, volume, aggressor, snapshot);
    }

    static long Volume(MarketData2.Quote q)
    {
        // A decimal volume wins over ScaledVolume: significand 15 with exponent 1 gives 150, and
        // rounding absorbs the floating-point error of Math.Pow.
        if (q.Volume is { } d)
            return (long)Math.Round(d.Significand * Math.Pow(10, d.Exponent));
        // With neither field present the volume is 0, which ToTrade drops and which a best-price
        // quote takes as a cleared side.
        return q.HasScaledVolume ? (long)q.ScaledVolume : 0;
    }

    IEnumerable<MarketEvent> Normalize(MarketData2.RealTimeMarketData data, Entry entry)
    {
        var symbol = entry.Contract.Symbol;
        // The message's own price scale overrides the one kept from the contract metadata.
        var scale = data.HasCorrectPriceScale ? data.CorrectPriceScale : entry.Scale;
        var snapshot = data.HasIsSnapshot && data.IsSnapshot;
        var bids = new List<BookLevel>();
        var asks = new List<BookLevel>();
        foreach (var q in data.Quotes)
        {
            // LastTime carries the latest quote time across messages; quotes without a time reuse
            // it, and before any time is known the local clock is used.
            if (q.HasQuoteUtcTime)
                entry.LastTime = _client.TimeOf(q.QuoteUtcTime);
            var time = entry.LastTime == default ? DateTimeOffset.UtcNow : entry.LastTime;
            var price = q.ScaledPrice * scale;
            var volume = Volume(q);
            switch ((MarketData2.Quote.Types.Type)q.Type)
            {
                case MarketData2.Quote.Types.Type.Trade:
                    // A trade is marked as snapshot history when the whole message is a snapshot
                    // or the quote carries the Past indicator.
                    if (ToTrade(q, symbol, time, scale,
                            snapshot || q.Indicators.Contains((uint)MarketData2.Quote.Types.Indicator.Past)) is { } trade)
                        yield return trade;
                    break;
                // Best bid and best ask arrive as separate one-sided BboEvents; a size of zero or
                // less marks that side cleared, and order counts are always 0.
                case MarketData2.Quote.Types.Type.Bestbid:
                    yield return new BboEvent(symbol, time, HasBidUpdate: true, BidCleared: volume <= 0,
                        BidPrice: price, BidSize: volume, BidOrders: 0, HasAskUpdate: false, AskCleared: false,
                        AskPrice: 0, AskSize: 0, AskOrders: 0, IsSnapshot: snapshot);
                    break;
                case MarketData2.Quote.Types.Type.Bestask:
                    yield return new BboEvent(symbol, time, HasBidUpdate: false, BidCleared: false, BidPrice: 0,
                        BidSize: 0, BidOrders: 0, HasAskUpdate: true, AskCleared: volume <= 0,
                        AskPrice: price, AskSize: volume, AskOrders: 0, IsSnapshot: snapshot);
                    break;
                // Depth levels are collected and sent together as one BookUpdateEvent after all
                // quotes.
                case MarketData2.Quote.Types.Type.Bid:
                    bids.Add(new BookLevel(price, volume, 0));
                    break;
                case MarketData2.Quote.Types.Type.Ask:
                    asks.Add(new BookLevel(price, volume, 0));
                    break;
            }
        }
        // Only DayIndex 0 values are reported, and VWAP is always null.
        foreach (var m in data.MarketValues.Where(m => m.DayIndex == 0))
        {
            var total = m.TotalVolume is { } d ? (long)Math.Round(d.Significand * Math.Pow(10, d.Exponent)) : (long?)null;
            yield return new SessionStatsEvent(symbol, entry.LastTime == default ? DateTimeOffset.UtcNow : entry.LastTime,
                Vwap: null, SessionOpen: m.HasScaledOpenPrice ? m.ScaledOpenPrice * scale : null,
                SessionHigh: m.HasScaledHighPrice ? m.ScaledHighPrice * scale : null,
                SessionLow: m.HasScaledLowPrice ? m.ScaledLowPrice * scale : null, CumulativeVolume: total);
        }
        // A snapshot always yields a book event, even one with no levels; other messages yield
        // one, of type Best, only when they carried depth levels.
        if (snapshot || bids.Count > 0 || asks.Count > 0)
            yield return new BookUpdateEvent(symbol, entry.LastTime == default ? DateTimeOffset.UtcNow : entry.LastTime,
                snapshot ? BookUpdateType.Snapshot : BookUpdateType.Best, bids.ToArray(), asks.ToArray());
    }

    /// <summary>
    /// Per-contract state. LastTime and Coherent are written by OnMessage; Coherent is read by
    /// ReportIfCoherent.
    /// </summary>
    sealed class Entry(ContractInfo contract, uint id, double scale)
    {
        public ContractInfo Contract { get; } = contract;
        public uint Id { get; } = id;
        public double Scale { get; } = scale;
        public DateTimeOffset LastTime;
        /// <summary>
        /// Set on the first snapshot and never cleared; entries built after a login start at false
        /// again.
        /// </summary>
        public bool Coherent;
    }
}
