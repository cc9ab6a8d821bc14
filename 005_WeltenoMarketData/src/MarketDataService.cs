using System.Collections.Concurrent;
using Google.Protobuf;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Data subscriptions over the live plant: it resolves the front month of
/// each instrument and turns the market data streams into MarketEvents.
/// </summary>
public sealed class MarketDataService : IMarketFeed
{
    private readonly WeltenoClient _client;
    private readonly IReadOnlyList<InstrumentSpec> _instruments;
    private readonly ILogSink _log;
    private readonly TimeSpan _timeout;

    private readonly ConcurrentDictionary<string, ContractInfo> _contractsBySymbol =
        new(StringComparer.OrdinalIgnoreCase);

    private readonly ConcurrentDictionary<string, bool> _coherent =
        new(StringComparer.OrdinalIgnoreCase);

    private readonly object _wantedGate = new();
    private readonly HashSet<string> _wanted = new(StringComparer.OrdinalIgnoreCase);

    private readonly ConcurrentDictionary<string, string> _problems =
        new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// One permit: the session sweep and incremental syncs run one at a time over the contract,
    /// coherence and problem tables.
    /// </summary>
    private readonly SemaphoreSlim _work = new(1, 1);

    /// <summary>
    /// A snapshot array, so callers can enumerate while subscriptions change.
    /// </summary>
    public IReadOnlyCollection<ContractInfo> Contracts =>
        _contractsBySymbol.Values.ToArray();

    /// <summary>WHY the product could not be subscribed, empty when it is. The status
    /// bar and the editor's marks both read it; keeping the reason with the product —
    /// not in a global error channel — is what stops a marks refresh from clearing it.</summary>
    public string ProblemOf(string product) => _problems.GetValueOrDefault(product);

    public event Action<ContractInfo>? ContractResolved;
    public event Action<ContractInfo>? ContractReleased;
    public event Action<MarketEvent>? MarketEventReceived;
    public event Action<string>? StreamInterrupted;
    public event Action<string>? Error;

    public MarketDataService(WeltenoClient client,
        IReadOnlyList<InstrumentSpec> instruments,
        ILogSink? log = null,
        TimeSpan? requestTimeout = null)
    {
        _client = client;
        _instruments = instruments;
        // The products the user subscribed to. The instruments list is not the
        // place to read this: connecting appends the whole catalogue there, so
        // after a reconnect it no longer holds just what was wanted.
        foreach (var s in instruments)
            _wanted.Add(s.Product);
        _log = log ?? NullLogSink.Instance;
        _timeout = requestTimeout ?? TimeSpan.FromSeconds(15);

        // The service handles session starts and the stream for its whole lifetime; these handlers
        // are never detached in the code shown.
        _client.SessionReady += OnSessionReadyAsync;
        _client.MessageReceived += OnMessage;
        // A lost connection is only relayed; the tables are reset at the next session-ready sweep.
        _client.ConnectionLost += reason => StreamInterrupted?.Invoke(reason);
    }

    /// <summary>
    /// Replaces the products to keep subscribed. A product dropped from the list
    /// also loses its recorded problem; the subscriptions follow in the background.
    /// </summary>
    public void SetWanted(IEnumerable<string> products)
    {
        lock (_wantedGate)
        {
            var next = products.ToHashSet(StringComparer.OrdinalIgnoreCase);
            // An unchanged set returns before the problems are pruned and before any sync is
            // started.
            if (next.SetEquals(_wanted))
                return;
            _wanted.Clear();
            _wanted.UnionWith(next);
            // Only problems of products no longer wanted are removed; a product still wanted keeps
            // its reason.
            foreach (var p in _problems.Keys.Where(p => !next.Contains(p)).ToList())
                _problems.TryRemove(p, out _);
        }
        // Started outside the lock, so the background sync never holds _wantedGate while it waits
        // on _work.
        _ = Task.Run(SyncAsync);
    }

    /// <summary>
    /// A copy taken under the lock, so callers iterate it without holding the gate while SetWanted
    /// changes the set.
    /// </summary>
    private string[] Wanted()
    {
        lock (_wantedGate)
            return _wanted.ToArray();
    }

    /// <summary>
    /// Incremental: what is no longer wanted is closed, and only what is wanted
    /// and not already subscribed is opened — every subscription left standing
    /// would otherwise be asked a second time, which Welteno treats as a fresh
    /// stream. A wanted product whose last opening failed waits for the next session.
    /// </summary>
    private async Task SyncAsync()
    {
        // Serialized with OnSessionReadyAsync, so a sync started by SetWanted cannot interleave
        // with a session sweep that clears the tables.
        await _work.WaitAsync().ConfigureAwait(false);
        try
        {
            var conn = _client.Current;
            // With no current connection nothing is done; the next session-ready sweep reads the
            // wanted set anyway.
            if (conn is null)
                return;

            var wanted = Wanted();
            // The list is copied first because CloseAsync removes entries from the dictionary
            // being read.
            foreach (var c in _contractsBySymbol.Values
                         .Where(c => !wanted.Contains(c.Product, StringComparer.OrdinalIgnoreCase))
                         .ToList())
                await CloseAsync(conn, c).ConfigureAwait(false);

            foreach (var product in wanted)
            {
                // A product with a recorded problem is skipped until the next session clears
                // _problems; a product already holding any contract is not asked again.
                if (!_problems.ContainsKey(product) &&
                    !_contractsBySymbol.Values.Any(c => c.Product.Equals(product, StringComparison.OrdinalIgnoreCase)))
                    await OpenAsync(conn, product, CancellationToken.None).ConfigureAwait(false);
            }

            ReportIfCoherent();
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _log.Log("warn", "abonnements : " + ex.Message);
        }
        finally
        {
            _work.Release();
        }
    }

    /// <summary>
    /// Catalogue of the exchange's products (request 111, verified against R|Data),
    /// page every page. Empty if the plant is down — the caller shows that rather
    /// than an error, since the catalogue is a convenience, not a requirement.
    /// </summary>
    public async Task<IReadOnlyList<(string Exchange, string Code, string Name)>> ListProductsAsync(
        string exchange, CancellationToken ct = default)
    {
        var conn = _client.Current;
        if (conn is null)
            return Array.Empty<(string, string, string)>();

        var replies = await conn.RequestAsync(new Renlarex.RequestProductCodes
        {
            TemplateId = 111,
            Exchange = exchange,
        }, _timeout, ct).ConfigureAwait(false);

        // A code repeated on two pages is listed once, under the exchange the
        // response names — the product is what matters, not the request that
        // fetched it.
        return replies
            .OfType<Renlarex.ResponseProductCodes>()
            .Where(r => !string.IsNullOrEmpty(r.ProductCode))
            .Select(r => (Exchange: string.IsNullOrEmpty(r.Exchange) ? exchange : r.Exchange,
                          Code: r.ProductCode,
                          Name: r.SymbolName ?? ""))
            .Distinct()
            .ToList();
    }

    /// <summary>
    /// Describes a product to Welteno itself (request 14, verified against R|Data):
    /// the updated spec, or what was already known if the answer carried nothing
    /// usable. This is what makes a product absent from the static list reachable.
    /// </summary>
    private async Task<InstrumentSpec> DescribeAsync(
        WeltenoConnection conn, string product, CancellationToken ct)
    {
        // The static list wins: its pricing tables are written down, not copied
        // from a catalogue that is thinner or badly filled in.
        var known = _instruments.FirstOrDefault(s =>
                s.Product.Equals(product, StringComparison.OrdinalIgnoreCase))
            ?? Instruments.Find(product);
        if (known is not null)
            return known;

        var entry = InstrumentCatalog.Find(product)
            ?? throw new WeltenoException(Lang.T(
                "actif absent du catalogue : cherche-le par « Tous les actifs… » pour l'ajouter"));

        // A contract is needed first: 14 is asked for a symbol, and a product
        // that is not subscribed has none. Identifying a product must not have to
        // subscribe to it.
        var contract = await ResolveContractAsync(conn,
            new InstrumentSpec(entry.Product, entry.Exchange, 0, 0), ct).ConfigureAwait(false);

        var replies = await conn.RequestAsync(new Renlarex.RequestReferenceData
        {
            TemplateId = 14,
            Symbol = contract.Symbol,
            Exchange = contract.Exchange,
        }, _timeout, ct).ConfigureAwait(false);

        // Only the first reference-data reply is read.
        var data = replies.OfType<Renlarex.ResponseReferenceData>().FirstOrDefault()
            ?? throw new WeltenoException(Lang.T($"données de référence absentes pour {contract.Symbol}"));
        var code = ResponseCode.From(data.RpCode);
        if (!code.IsOk)
            throw new WeltenoException(
                Lang.T($"données de référence de {contract.Symbol} refusées : {code}"), code.Code);

        // Only futures are accepted: anything else named by the reference data
        // is refused here.
        if (data.HasInstrumentType && data.InstrumentType.Length > 0 &&
            !data.InstrumentType.Contains("Future", StringComparison.OrdinalIgnoreCase))
            throw new WeltenoException(Lang.T(
                $"{contract.Symbol} n'est pas un future ({data.InstrumentType})"));

        // Without a tick size nothing can be priced, so it is required.
        if (!data.HasMinQpriceChange || data.MinQpriceChange <= 0)
            throw new WeltenoException(Lang.T(
                $"Welteno ne donne pas le pas de cotation de {contract.Symbol}"));

        // Unlike the tick size the point value is soft — a missing one costs the
        // P&L display, not the pricing.
        var value = data.HasSinglePointValue && data.SinglePointValue > 0
            ? data.SinglePointValue : 0d;
        if (value == 0)
            _log.Log("warn", contract.Symbol + " : valeur du point non fournie par Welteno, P&L en points seulement");

        // Replaces the static value too: a product derived from the catalogue is
        // created at 0, and every P&L computed on it afterwards would be 0.
        var registered = Instruments.Register(new InstrumentSpec(
            entry.Product, contract.Exchange, data.MinQpriceChange, value));
        _log.Log("info",
            $"{entry.Product} décrit par Welteno : {contract.Symbol}.{contract.Exchange}, " +
            $"pas {registered.TickSize}, point {registered.PointValue}");
        return registered;
    }

    /// <summary>
    /// Resolves the front month of an instrument: 113 first, 109 as a fallback.
    /// 109 returns every maturity of the product and must be filtered.
    /// </summary>
    public async Task<ContractInfo> ResolveContractAsync(
        WeltenoConnection conn, InstrumentSpec spec, CancellationToken ct)
    {
        var replies = await conn.RequestAsync(new Renlarex.RequestFrontMonthContract
        {
            TemplateId = 113,
            Symbol = spec.Product,
            Exchange = spec.Exchange,
            NeedUpdates = false,
        }, _timeout, ct).ConfigureAwait(false);

        // Only the first reply is read; any later 113 replies are ignored.
        var fm = replies.OfType<Renlarex.ResponseFrontMonthContract>().FirstOrDefault();
        // A reply with an OK code but no trading symbol is treated like a failure and falls
        // through to the 109 search.
        if (fm is not null && ResponseCode.From(fm.RpCode).IsOk && !string.IsNullOrEmpty(fm.TradingSymbol))
        {
            return new ContractInfo(spec.Product, fm.TradingSymbol,
                string.IsNullOrEmpty(fm.TradingExchange) ? spec.Exchange : fm.TradingExchange,
                spec.TickSize, spec.PointValue);
        }
        // Logged rather than thrown: the 109 search still has a chance to find the contract.
        _log.Log("warn", $"{spec.Product} : front month indisponible ({(fm is null ? "pas de réponse" : ResponseCode.From(fm.RpCode).ToString())}), recherche 109");

        var search = await conn.RequestAsync(new Renlarex.RequestSearchSymbols
        {
            TemplateId = 109,
            SearchText = spec.Product,
            Exchange = spec.Exchange,
            ProductCode = spec.Product,
            InstrumentType = Renlarex.RequestSearchSymbols.Types.InstrumentType.Future,
            Pattern = Renlarex.RequestSearchSymbols.Types.Pattern.Contains,
        }, _timeout, ct).ConfigureAwait(false);

        // The 109 result list may mix maturities and other products; PickNearestFuture does the
        // filtering, and no match is an error.
        var chosen = PickNearestFuture(search.OfType<Renlarex.ResponseSearchSymbols>(), spec.Product)
            ?? throw new WeltenoException(Lang.T($"aucun contrat trouvé pour {spec.Product}"));

        return new ContractInfo(spec.Product, chosen.Symbol,
            string.IsNullOrEmpty(chosen.Exchange) ? spec.Exchange : chosen.Exchange,
            spec.TickSize, spec.PointValue);
    }

    /// <summary>
    /// Of the results of a 109 search, picks the instrument that is still live
    /// and expires the soonest. Internal spreads are ignored.
    /// </summary>
    public static Renlarex.ResponseSearchSymbols? PickNearestFuture(
        IEnumerable<Renlarex.ResponseSearchSymbols> results, string product)
    {
        // UTC, not local time: expiries are exchange dates. A few hours around
        // midnight is enough to change the answer near a maturity.
        var today = DateTime.UtcNow.ToString("yyyyMMdd");

        return results
            .Where(r => !string.IsNullOrEmpty(r.Symbol)
                        && (string.IsNullOrEmpty(r.ProductCode)
                            || r.ProductCode.Equals(product, StringComparison.OrdinalIgnoreCase)))
            // Expired contracts are ignored: during the rollover period the
            // date before the last Thursday can still be in the past, and only
            // a live contract delivers data.
            .Where(r => string.IsNullOrEmpty(r.ExpirationDate)
                        || string.CompareOrdinal(r.ExpirationDate, today) >= 0)
            // Missing expiration goes last, and the canonical code
            // (ESZ3 rather than ESZ3-CME) comes first at equal date.
            .OrderBy(r => string.IsNullOrEmpty(r.ExpirationDate) ? "99999999" : r.ExpirationDate)
            .ThenBy(r => r.Symbol.Length)
            .FirstOrDefault();
    }

    /// <summary>
    /// Request 100, subscribing or unsubscribing. A refused subscription is an
    /// error, not a detail: it would be invisible otherwise.
    /// </summary>
    public async Task SubscribeAsync(WeltenoConnection conn, ContractInfo contract,
        CancellationToken ct, bool subscribe = true)
    {
        var replies = await conn.RequestAsync(new Renlarex.RequestMarketDataUpdate
        {
            TemplateId = 100,
            Symbol = contract.Symbol,
            Exchange = contract.Exchange,
            Request = subscribe
                ? Renlarex.RequestMarketDataUpdate.Types.Request.Subscribe
                : Renlarex.RequestMarketDataUpdate.Types.Request.Unsubscribe,
            UpdateBits = 47u,
        }, _timeout, ct).ConfigureAwait(false);

        // A reply list holding no 101 is an error, so a silent subscribe or unsubscribe cannot
        // pass as success.
        var reply = replies.OfType<Renlarex.ResponseMarketDataUpdate>().FirstOrDefault()
            ?? throw new WeltenoException(Lang.T($"réponse 101 absente pour {contract.Symbol}"));
        var code = ResponseCode.From(reply.RpCode);
        if (!code.IsOk)
            throw new WeltenoException(Lang.T($"abonnement {contract.Symbol} refusé : {code}"), code.Code);

        _log.Log("info", $"{(subscribe ? "abonné" : "désabonné")} {contract.Symbol}.{contract.Exchange} (bits {47u})");
    }

    /// <summary>
    /// The day's volume at price, as a request/reply (119). It is not a
    /// streaming message.
    /// A product with no POC (some indices, some spreads) is legitimate:
    /// it is logged, never an error dialog.
    /// </summary>
    public async Task RequestVolumeAtPriceAsync(WeltenoConnection conn, ContractInfo contract, CancellationToken ct)
    {
        try
        {
            var replies = (await conn.RequestAsync(new Renlarex.RequestGetVolumeAtPrice
            {
                TemplateId = 119,
                Symbol = contract.Symbol,
                Exchange = contract.Exchange,
            }, _timeout, ct).ConfigureAwait(false)).OfType<Renlarex.ResponseGetVolumeAtPrice>().ToList();

            // The last decisive answer wins: Welteno appends a caching notice
            // after the real one, which carries no RpCode of its own.
            var final = replies.LastOrDefault(r => r.RpCode.Count > 0);
            if (final is not null)
            {
                var code = ResponseCode.From(final.RpCode);
                if (!code.IsOk)
                {
                    _log.Log("warn", $"volume par prix {contract.Symbol} : {ResponseCode.From(final.RpCode)}");
                    return;
                }
            }

            // Every reply, the caching notice included, is handed to the normalizer; a null
            // profile means nothing to publish.
            var profile = MarketEventNormalizer.FromVolumeAtPrice(replies, DateTimeOffset.UtcNow);
            if (profile is not null)
            {
                _log.Log("info", $"volume par prix {contract.Symbol} : {profile.Levels.Length} niveaux, {profile.Levels.Sum(l => l.Volume)} lots depuis l'ouverture");
                // Raised outside the contract filter used by Publish, so a profile can reach
                // subscribers for a contract closed meanwhile.
                MarketEventReceived?.Invoke(profile);
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _log.Log("warn", "volume par prix " + contract.Symbol + " : " + ex.Message);
        }
    }

    /// <summary>Products with a subscription in flight since the last session. A
    /// second one on top would be born already coherent — its adoption precedes
    /// its answer — and would tell the client to finalize a session built on
    /// nothing.</summary>
    private readonly ConcurrentDictionary<string, bool> _opening =
        new(StringComparer.Ordinal);

    /// <summary>
    /// Opens the subscriptions of the current session, then releases the
    /// history requests parked by the clients. This ordering is the whole
    /// point: history asked without live data piles up in the engine's
    /// resequencing under a rotating offset.
    /// </summary>
    private async Task OnSessionReadyAsync(WeltenoConnection conn, CancellationToken ct)
    {
        // Under the same work gate as SyncAsync: nothing else may update the
        // contract tables while this method clears and refills them. The method
        // is the single place that starts a session.
        await _work.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            // Coherence, contracts and problems are cleared together: a new session starts every
            // symbol untracked, and a symbol kept from the old one would count as coherent with no
            // snapshot on this connection.
            _coherent.Clear();
            _contractsBySymbol.Clear();
            _problems.Clear(); // the sweep below reports only what fails this time
            // Products are opened one after the other under the gate; a failure in one is caught
            // inside OpenAsync and does not stop the rest.
            foreach (var product in Wanted())
                await OpenAsync(conn, product, ct).ConfigureAwait(false);

            ReportIfCoherent();
        }
        finally
        {
            _work.Release();
        }
    }

    /// <summary>
    /// Latches the stream healthy once every tracked symbol is coherent. Shared
    /// by the session-ready sweep, the incremental sync and the stream path, which
    /// is where the last instrument decodes during startup — a healthy report that
    /// ran only at session-ready lost to that decode and never fired.
    /// </summary>
    private void ReportIfCoherent()
    {
        // With no tracked symbol All is true, so an empty or fully failed sweep still reports the
        // stream healthy.
        if (_coherent.Values.All(c => c))
            _client.ReportStreamHealthy();
    }

    /// <summary>
    /// Subscribes one product and asks for its volume at price. Running
    /// mid-session the ordering argument still holds, since only the new symbol
    /// is affected; running at session-ready it is what keeps the orders above.
    /// </summary>
    private async Task OpenAsync(WeltenoConnection conn, string product, CancellationToken ct)
    {
        // Null until the contract resolves, so the finally removes only a symbol this call itself
        // put in _opening.
        string? opening = null;
        try
        {
            // Declared before the await: the finally references it and must catch
            // a DescribeAsync/ResolveContractAsync failure too.
            var contract = await ResolveContractAsync(conn,
                await DescribeAsync(conn, product, ct).ConfigureAwait(false), ct).ConfigureAwait(false);
            // The symbol goes into _opening before the contract is published, so ResubscribeAsync
            // never sees it in the table without also seeing it in flight.
            _opening[opening = contract.Symbol] = true;
            _contractsBySymbol[contract.Symbol] = contract;
            ContractResolved?.Invoke(contract);
            // A product's first event can precede its answer, so the symbol
            // must be coherence-tracked while the subscription is in flight.
            _coherent[contract.Symbol] = false;
            // A first timeout is absorbed by one retry. A refused subscription is
            // not retried: it would refuse again.
            try { await SubscribeAsync(conn, contract, ct).ConfigureAwait(false); }
            catch (TimeoutException ex)
            {
                _log.Log("warn", $"abonnement {contract.Symbol} : {ex.Message} Nouvel essai.");
                await SubscribeAsync(conn, contract, ct).ConfigureAwait(false);
            }
            // Not awaited: a failure in the profile is logged inside RequestVolumeAtPriceAsync and
            // never marks the product as failed.
            _ = RequestVolumeAtPriceAsync(conn, contract, ct); // fire-and-forget: the profile lands later
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // A contract that could not be subscribed is withdrawn and released — it
            // would appear in status and on a chart while no data ever comes — and a
            // stream left marked incoherent would hold the connection unhealthy.
            foreach (var c in _contractsBySymbol.Values
                                                .Where(c => c.Product.Equals(product, StringComparison.OrdinalIgnoreCase))
                                                .ToList())
            {
                if (_contractsBySymbol.TryRemove(c.Symbol, out _))
                    ContractReleased?.Invoke(c);
                _coherent.TryRemove(c.Symbol, out _);
            }
            // WHY it failed is recorded with the product: the status code ignores
            // an empty error, so a refresh that passed one erased that reason.
            var msg = product + " : " + ex.Message;
            // The stored reason omits the product prefix; the log line and the Error event carry
            // it.
            _problems[product] = ex.Message;
            _log.Log("error", msg);
            Error?.Invoke(msg);
        }
        finally { if (opening is not null) _opening.TryRemove(opening, out _); }
    }

    /// <summary>Closes one live contract's data, then hands the contract off for
    /// history cleanup. The two notifications are separate on purpose: an
    /// incremental reset must not drop a destination while the same contract is
    /// still present under another product.</summary>
    private async Task CloseAsync(WeltenoConnection conn, ContractInfo contract)
    {
        // Removed from the table before the unsubscribe is sent, so stream events arriving
        // meanwhile are already filtered out.
        _contractsBySymbol.TryRemove(contract.Symbol, out _);
        _coherent.TryRemove(contract.Symbol, out _);
        try { await SubscribeAsync(conn, contract, CancellationToken.None, subscribe: false).ConfigureAwait(false); }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            // Caught here rather than in the drop list: one refused unsubscribe
            // must not abort the drops and additions around it. The contract is
            // released either way — no data arrives for it any more.
            _log.Log("warn", "désabonnement " + contract.Symbol + " : " + ex.Message);
        }
        // Raised after the unsubscribe attempt whether it succeeded or not.
        ContractReleased?.Invoke(contract);
    }

    /// <summary>
    /// Requests one symbol again, first dropping the previous subscription.
    /// </summary>
    public async Task ResubscribeAsync(string symbol, CancellationToken ct = default)
    {
        var conn = _client.Current;
        // Only symbols in the contract table can be requested again; an unknown symbol or no
        // connection is a silent return.
        if (conn is null || !_contractsBySymbol.TryGetValue(symbol, out var contract))
            return;
        // A symbol with a subscription in flight is skipped: its 101 would cross
        // the opening's own in the conn, and the first symbol's answer lands on the
        // second's request — the error surfaces on the wrong instrument, and the
        // symbol that provoked it keeps waiting on an answer that never comes.
        if (_opening.ContainsKey(symbol))
        {
            _log.Log("info", "réabonnement " + symbol + " écarté : son premier abonnement est en cours");
            return;
        }
        try
        {
            await SubscribeAsync(conn, contract, ct, false).ConfigureAwait(false);
        }
        // Only a connection gone or a refusal. Anything else is a program error
        // and must bubble to the host.
        catch (Exception ex) when (ex is WeltenoException or TimeoutException)
        {
            _log.Log("warn", "désabonnement " + symbol + " avant resynchronisation : " + ex.Message);
        }
        // The resubscribe is outside the catch: its failure reaches the caller, and the symbol
        // stays in the table either way.
        await SubscribeAsync(conn, contract, ct).ConfigureAwait(false);
    }

    /// <summary>Publishes with the same filters as the stream: only known symbols.</summary>
    internal void Publish(MarketEvent e)
    {
        if (!_contractsBySymbol.ContainsKey(e.Symbol)) return;
        MarketEventReceived?.Invoke(e);
        // Only a snapshot flips coherence here, and only for a symbol tracked as not yet coherent;
        // an untracked symbol is never added by this path.
        if (e is BookUpdateEvent { UpdateType: BookUpdateType.Snapshot }
            && _coherent.TryGetValue(e.Symbol, out var seen) && !seen)
        {
            _coherent[e.Symbol] = true;
            ReportIfCoherent();
        }
    }

    private void OnMessage(InboundMessage msg)
    {
        // Only these four stream templates are normalized into market events; every other
        // template, replies included, is left to the handlers that asked for it.
        if (msg.TemplateId is not (150 or 151 or 152 or 156))
            return;

        // Only the first kept event decides coherence: one message concerns one symbol, so its
        // first known event stands for the rest.
        MarketEvent? first = null;
        foreach (var e in MarketEventNormalizer.NormalizeAll(msg))
        {
            // Events for symbols not in the contract table are dropped, so a stream that outlives
            // its CloseAsync publishes nothing.
            if (!_contractsBySymbol.ContainsKey(e.Symbol)) continue;
            first ??= e;
            MarketEventReceived?.Invoke(e);
        }
        if (first is null) return;

        // A book snapshot or a ticker completes the initial state: the book is
        // incremental, and this is what the coherence notion of the interop
        // client is based on (snapshot + ticker).
        if ((first is BookUpdateEvent { UpdateType: BookUpdateType.Snapshot } or BboEvent)
            && _coherent.TryGetValue(first.Symbol, out var already) && !already)
        {
            _coherent[first.Symbol] = true;
            ReportIfCoherent();
        }
    }
}
