using Welteno.Analytics;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder.Storage;
using Welteno.MarketData.Trading;

namespace Welteno.Host;

public sealed partial class HostController : ITradingHost, IHistoryHost, IFlowHost, IEconHost, ICashGexHost, IArchiveHost, IAsyncDisposable
{
    private async Task<AgreementCheck> ResolveAgreementsAsync
    (WeltenoClientOptions options, WeltenoCredentials credentials, bool manual)
    {
        // Without shell support for the agreement window the check is skipped and reported as
        // unreadable, so login carries on as it would after a failed check.
        if (!_shell.HandlesAgreements) return AgreementCheck.Unreadable;
        WeltenoAgreementSession session = null;
        try
        {
            IReadOnlyList<PendingAgreement> pending;
            // One budget covers both opening the session and listing agreements; when it runs out,
            // the cancellation lands in the catch below and is logged as "no answer".
            using (var budget = new CancellationTokenSource(AgreementCheckBudget))
            {
                // La vérification partage le transport avec le trading plutôt que d'ouvrir une
                // deuxième connexion.
                session = await WeltenoAgreementSession.OpenAsync(options, _liveTransport, credentials, cancellationToken: budget.Token);
                pending = await session.ListUnacceptedAsync(budget.Token);
            }
            _log.Log("info", $"accords Welteno ({credentials.SystemName}) : {pending.Count} en attente");
            // An empty list is only announced when the check was asked for by hand; the automatic
            // check at login stays silent.
            if (pending.Count == 0)
            {
                if (manual) NoticeRaised?.Invoke(Lang.T($"Accords Welteno : aucun accord en attente sur {credentials.SystemName}."));
                return AgreementCheck.None;
            }

            await _shell.ShowAgreementsAsync(new AgreementsRequest(credentials.SystemName, pending, session));
            return AgreementCheck.Shown;
        }
        catch (Exception ex)
        {
            // Statut facultatif : qu'il passe inaperçu ou qu'il soit illisible ne doit jamais
            // bloquer la connexion. La fenêtre ouverte à la main, elle, dit pourquoi.
            var message = ex is OperationCanceledException ? Lang.T("pas de réponse") : credentials.CreateRedactor().Redact(ex.Message);
            _log.Log("warn", $"accords Welteno ({credentials.SystemName}) : {message}");
            if (manual) NoticeRaised?.Invoke(Lang.T($"Accords Welteno illisibles sur {credentials.SystemName} ({message}). Ils peuvent être acceptés dans R Trader Pro."));
            return AgreementCheck.Unreadable;
        }
        finally
        {
            // The session is disposed here on every path, including after the window is shown, so
            // whatever the shell does with it must finish inside ShowAgreementsAsync.
            if (session is not null) await session.DisposeAsync();
        }
    }

    private async Task RestoreLiveMarketDataAsync(List<(string Key, WeltenoClientOptions Options, WeltenoCredentials Credentials)> takeovers)
    {
        // The previous login is captured before StopAsync and handed to SelectLiveFeedAsync so the
        // choice of feed can take it into account.
        var login = _liveLogin.HasValue ? _liveLogin.Value.Item2 : null;
        // The first takeover becomes the new live login; the caller must pass a non-empty list,
        // since index zero is read without a check.
        var took = takeovers[0];
        await StopAsync();
        _liveLogin = (took.Options, took.Credentials);
        var feed = await SelectLiveFeedAsync(took.Options, took.Credentials, login, _liveTransport);
        _feed = _feedHome = feed;
        // The owner named in the log and notice is the takeover whose gateway matches the chosen
        // feed, falling back to the feed's system name when none matches.
        var owner = takeovers.FirstOrDefault(item => item.Options.GatewayUri == feed.Options.GatewayUri).Key ?? feed.Credentials.SystemName;
        _log.Log("info", $"déconnexion de la connexion principale : le marché passe par {owner}");
        await StartConnectionAsync("live", new WeltenoMarketConnection(feed.Options, _liveTransport, feed.Credentials, _log, depthByOrder: true), null, true);
        // History restarts on the takeover login rather than on the feed, and only when market
        // data is already running.
        if (_config.HistoryEnabled && _marketData is { } md) History.Start(took.Options, _liveTransport, took.Credentials, md, _engine);
        NoticeRaised?.Invoke(Lang.T($"Connexion principale déconnectée : le marché passe par {owner}."));
    }

    /// <summary>
    /// Feeds a demo subscription from DxFeed. <paramref name="markets"/> holds the demo server's
    /// markets by connection and symbol: a resubscribe on the same connection (a recording started,
    /// a book asked again) resumes its market where it stands, as a real server does, rather than
    /// merging its history into the engine a second time.
    /// </summary>
    private async Task RelayDemoFeedAsync(ResumedMarkets<DemoTickFeed> markets, SimulatedSubscription sub, SimulatedTransport transport, CancellationToken ct)
    {
        // An instrument matches by product against the exchange or by any of its symbols; with no
        // match the subscription gets no prices at all.
        var spec = InstrumentSpec.Defaults.FirstOrDefault(candidate => String.Equals(candidate.Product, sub.Exchange, StringComparison.OrdinalIgnoreCase)
            || String.Equals(candidate.Product, Instruments.ProductOfSymbol(sub.Symbol), StringComparison.OrdinalIgnoreCase));
        if (spec is not null)
        {
            var engine = _engine;
            var key = $"{spec.Product} démo";
            await markets.RunAsync(sub, () => new DemoTickFeed(sub.Symbol, sub.Exchange, spec.TickSize, transport.Push,
                trades => Task.Run(() => engine.MergeHistory(sub.Symbol, trades)),
                _log) { Sync = _demoDelay }, async fallback =>
            {
                try
                {
                    // This first call only tests whether the product itself has a source; when it does
                    // not, the full-size product is read instead, or the same product when none is
                    // defined.
                    var source = await FallbackSourceAsync(spec.Product, ct);
                    (source as IDisposable)?.Dispose();
                    var branch = source is null
                        ? InstrumentSpec.FullSizeOf(spec.Product) ?? spec.Product
                        : spec.Product;
                    SetHistoryStatus(key, Lang.T("lecture de DxFeed"));
                    await fallback.RunAsync(branch, token => FallbackSourceAsync(branch, token),
                        DateTimeOffset.UtcNow - _config.HistoryMemory(DateTimeOffset.UtcNow), received => SetHistoryStatus(key, Lang.T($"DxFeed : {received} ticks")), ct);
                }
                catch (OperationCanceledException) { }
                catch (Exception ex) { _log.Log("warn", $"démo {spec.Product} : {ex.Message}"); SetHistoryStatus(key, Lang.T("DxFeed en échec : aucun prix")); }
            }, ct);
        }
    }

    /// <summary>
    /// A simulated server serving the program's instruments, each under its current quarterly
    /// contract: the first whose rule roll is still ahead of today.
    /// </summary>
    internal static SimulatedWeltenoServer DemoServer()
    {
        var server = new SimulatedWeltenoServer();
        server.FrontMonths.Clear();
        server.ReferenceData.Clear();
        server.ProductCodes.Clear();
        server.SearchableContracts.Clear();
        var today = DateOnly.FromDateTime(DateTime.UtcNow);
        foreach (var spec in InstrumentSpec.Defaults)
        {
            var front = ContractChain.Current(spec.Product, today);
            var name = InstrumentCatalog.Find(spec.Product)?.Common ?? spec.Product;
            server.FrontMonths[spec.Product] = front.Symbol;
            server.ReferenceData[spec.Product] = (spec.TickSize, spec.PointValue, $"{name} {front.Expiration:yyyy-MM-dd}");
            server.ProductCodes.Add((spec.Exchange, spec.Product, name));
            server.SearchableContracts.Add((spec.Product, front.Symbol, $"{front.Expiration:yyyyMMdd}"));
        }
        return server;
    }

    public async Task StartDemoAccountAsync()
    {
        await StopAsync();
        var settings = TickSources;
        // The delayed real feed is used with a local folder, or with a remote URL only when a
        // token is present too.
        DemoOnDxFeed = settings.Folder is not null || settings.RemoteUrl is not null && settings.HasToken;
        // A new demo feed replays its history again: it starts on a fresh engine, which keeps the
        // weekend trades of the simulated market.
        ResetEngine(synthetic: !DemoOnDxFeed);
        _demoDelay = new DemoDelay();
        var server = DemoServer();
        var markets = new ResumedMarkets<DemoTickFeed>();
        server.OnSubscribe = DemoOnDxFeed
            ? (sub, transport, ct) => RelayDemoFeedAsync(markets, sub, transport, ct)
            : SyntheticFeedRunner.Create(TimeProvider.System, TimeSpan.FromMilliseconds(100),
                symbol => InstrumentSpec.SyntheticPrice(SpecOfSymbol(symbol).Product),
                TimeSpan.FromHours(_config.DemoHistoryHours),
                symbol => SpecOfSymbol(symbol).TickSize,
                _config.DemoFlat);
        // Each demo start gets a fresh random login and password, so no two demo sessions share
        // credentials.
        var credentials = new WeltenoCredentials($"sim-{Guid.NewGuid():N}"[..10], Guid.NewGuid().ToString("N"),
            DemoOnDxFeed ? "DxFeed différé" : "Simulation");
        var options = _config.ToClientOptions();
        options.GatewayUri = new Uri("wss://simulation.local");
        await StartClientAsync("demo", options, server.CreateTransport, credentials, null, null);
        if (DemoOnDxFeed) NoticeRaised?.Invoke(Lang.T("Compte démo sur DxFeed : vrais prix, avec une à deux minutes de retard et seulement le meilleur Bid et le meilleur Ask."));
    }
}
