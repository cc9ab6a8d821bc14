using MarketData = Welteno.MarketData;
using Analytics = Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// The DxFeed fallback. It covers a product from DxFeed when Welteno
/// does not serve it at launch, and fills Welteno outages from DxFeed.
/// It talks to the core through callbacks: one that runs an action on
/// the UI thread, one for notices, one for status lines and one that
/// tracks the tasks it starts.
/// </summary>
internal sealed class DxFeedRelay
{
    // How long launch coverage waits for Welteno before it falls back.
    private static readonly TimeSpan StartGrace = TimeSpan.FromSeconds(20);

    // How long launch coverage keeps waiting past the grace while Welteno
    // is connected and reports no problem for the product.
    private static readonly TimeSpan StartPatience = TimeSpan.FromSeconds(120);

    /// <summary>
    /// One Welteno outage. <see cref="RestoredAt"/> is an interlocked
    /// 64-bit value because it is written on the status thread and read
    /// by the fill running on another.
    /// </summary>
    private sealed class Outage
    {
        private long _restoredTicks;

        /// <summary>
        /// UTC time the outage ended, or <c>null</c> while it still
        /// has not.
        /// </summary>
        public DateTimeOffset? RestoredAt
        {
            get
            {
                long ticks = Interlocked.Read(in _restoredTicks);
                // Zero or less means not restored: the setter stores 0 for null, so a restore time
                // is never confused with an open outage.
                return ticks <= 0 ? null : new DateTimeOffset(ticks, TimeSpan.Zero);
            }
            // UtcTicks keeps the stored value in UTC whatever offset the caller passes; the getter
            // rebuilds it with a zero offset.
            set => Interlocked.Exchange(
                ref _restoredTicks,
                value.HasValue ? value.Value.UtcTicks : 0L);
        }
    }

    private readonly TickSourceCatalog _feeds;
    private readonly AppConfig _config;
    private readonly ILogSink _log;
    private readonly Action<Action> _ui;
    private readonly Action<string> _notice;
    private readonly Action<string, string> _status;
    private readonly Action<Task> _track;
    private readonly Func<IReadOnlyCollection<string>> _wanted;
    private readonly Action<string> _contractChanged;

    /// <summary>
    /// Starts launch coverage for one product in the current session.
    /// Null outside a session.
    /// </summary>
    private Action<string>? _coverStart;

    private int _outageNotified;
    private int _startNotified;

    /// <summary>
    /// Outages no DxFeed source could fill, each with its contract, the
    /// time Welteno stopped and its outage record. Locked on itself.
    /// </summary>
    private readonly List<(MarketData.ContractInfo Contract,
        DateTimeOffset Since, Outage Outage)> _uncovered = [];

    internal DxFeedRelay(
        TickSourceCatalog feeds, AppConfig config, ILogSink log,
        Action<Action> ui, Action<string> notice,
        Action<string, string> status,
        Action<Task> track,
        Func<IReadOnlyCollection<string>> wanted,
        Action<string> contractChanged)
    {
        _feeds = feeds;
        _config = config;
        _log = log;
        _ui = ui;
        _notice = notice;
        _status = status;
        _track = track;
        _wanted = wanted;
        _contractChanged = contractChanged;
    }

    /// <summary>
    /// Fallback at launch: each wanted product is covered from DxFeed once
    /// Welteno goes down, once <see cref="StartGrace"/> has passed, or,
    /// while Welteno is connected and reports no problem for it, once
    /// <see cref="StartPatience"/> has passed. Coverage stops as soon as
    /// Welteno reports the product's contract.
    /// </summary>
    internal void WatchStart(
        MarketData.IMarketConnection client, MarketData.IMarketFeed md,
        Analytics.Engine.MarketEngine engine, CancellationToken ct)
    {
        var down = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        void OnStatus(ConnectionStatus s)
        {
            if (s.State is ConnectionState.Failed or ConnectionState.Disconnected)
            {
                down.TrySetResult();
            }
        }

        client.StatusChanged += OnStatus;
        // Checks the current status once, since a connection already down before the subscription
        // would raise no event.
        OnStatus(client.Status);
        // Resets the once-per-session launch notice so a new session can show it again.
        Interlocked.Exchange(ref _startNotified, 0);

        // Each product is covered once per session: the first call takes
        // it, the rest do nothing.
        var covered = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // Products without a DxFeed listing are skipped before they are marked covered, so they
        // never take a slot in the set.
        Action<string> startCover = product =>
        {
            if (ct.IsCancellationRequested || !MarketData.Instruments.HasDxFeed(product))
            {
                return;
            }

            // Locked because startCover runs from WatchStart and from Cover, possibly on different
            // threads.
            lock (covered)
            {
                if (!covered.Add(product))
                {
                    return;
                }
            }

            // Stops the fallback task the moment Welteno reports this
            // product's contract.
            var resolved = CancellationTokenSource.CreateLinkedTokenSource(ct);

            void OnResolved(MarketData.ContractInfo c)
            {
                if (c.Product == product)
                {
                    resolved.Cancel();
                }
            }

            // Subscribes before checking the existing contracts, so a contract resolved between
            // the two is still caught by one of them.
            md.ContractResolved += OnResolved;
            if (md.Contracts.Any(c => c.Product == product))
            {
                resolved.Cancel();
            }

            _track(Task.Run(async () =>
            {
                try
                {
                    await CoverStartAsync(product, down.Task, engine,
                        // Welteno connected and reporting no problem for
                        // this product: keep waiting up to StartPatience.
                        () => client.Status.State is ConnectionState.LoggedIn or ConnectionState.Streaming
                            && md.ProblemOf(product) is null,
                        resolved.Token);
                }
                finally
                {
                    // Unsubscribes before disposing, so a late ContractResolved cannot cancel a
                    // disposed source.
                    md.ContractResolved -= OnResolved;
                    resolved.Dispose();
                }
            }));
        };

        _coverStart = startCover;
        foreach (string p in _wanted())
        {
            startCover(p);
        }
    }

    /// <summary>
    /// Starts launch coverage for one more product in the current
    /// session, if there is one.
    /// </summary>
    internal void Cover(string product) => _coverStart?.Invoke(product);

    /// <summary>
    /// Later calls to Cover do nothing; coverage tasks already started keep running until their
    /// token is cancelled.
    /// </summary>
    internal void Stop() => _coverStart = null;

    /// <summary>
    /// Waits for Welteno as <see cref="WatchStart"/> describes, then shows
    /// <paramref name="product"/> from DxFeed with its history backfilled.
    /// When it ends, the fallback display is dropped and the core is told
    /// the product's contract changed.
    /// </summary>
    private async Task CoverStartAsync(
        string product, Task down, Analytics.Engine.MarketEngine engine,
        Func<bool> answering, CancellationToken ct)
    {
        string key = $"{product} repli";
        bool showing = false;
        try
        {
            TimeSpan waited = TimeSpan.Zero;
            // Example: with Welteno answering, the loop waits up to 120 one-second steps;
            // otherwise it leaves after 20, or at once when Welteno goes down.
            while (!down.IsCompleted
                   && (waited < StartGrace || answering() && waited < StartPatience))
            {
                // WaitAsync makes cancellation end the wait even while down is still pending.
                await Task.WhenAny(down, Task.Delay(TimeSpan.FromSeconds(1), ct)).WaitAsync(ct);
                // Counts one second per step even when down completed early; the loop then ends on
                // the next check, so the overcount never matters.
                waited += TimeSpan.FromSeconds(1);
            }

            // Also reached when the loop ends because Welteno went down, so the fallback starts at
            // once in that case.
            MarketData.ITickSource? tb = await _feeds.FallbackSourceAsync(product, ct);
            if (tb is null)
            {
                return;
            }

            // The source lookup may return after the contract resolved; this stops before the
            // notice and the display change.
            ct.ThrowIfCancellationRequested();
            _log.Log("warn", $"{product} : Welteno absent au lancement, repli sur DxFeed");
            // Only the first product to fall back in a session shows the notice; the rest only log
            // and set status.
            if (Interlocked.Exchange(ref _startNotified, 1) == 0)
            {
                _ui(() => _notice(Lang.T("Welteno ne répond pas : le graphique affiche DxFeed, avec environ une minute de retard et sans carnet d'ordres, jusqu'à ce que Welteno réponde.")));
            }

            _status(key, Lang.T("Welteno absent, DxFeed en repli"));
            engine.ShowFallback(product);
            // Set only after ShowFallback, so the finally block undoes the display only when it
            // was shown.
            showing = true;
            string symbol = Analytics.Engine.MarketEngine.FallbackSymbol(product);
            var fill = new MarketData.OutageFill(tb, _log);
            await fill.RunAsync(
                product, symbol,
                DateTimeOffset.UtcNow - _config.HistoryMemory(DateTimeOffset.UtcNow),
                restoredAt: () => null,
                merge: batch => Task.Run(
                    () => engine.MergeHistory(symbol, batch, duringLive: true),
                    CancellationToken.None),
                progress: count => _status(key, Lang.T($"Welteno absent, DxFeed en repli ({count} trades)")),
                ct: ct);
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            _log.Log("warn", $"repli {product} : {ex.Message}");
            _status(key, Lang.T("repli DxFeed en échec"));
        }
        finally
        {
            if (showing)
            {
                engine.ForgetFallback(product);
                // Reports a return only when the engine already follows another contract than the
                // fallback symbol.
                if (engine.ContractFor(product) != Analytics.Engine.MarketEngine.FallbackSymbol(product))
                {
                    _status(key, Lang.T("Welteno revenu, DxFeed en complément"));
                }

                // Runs even after a failure, so the core always re-reads the product's contract on
                // the UI thread.
                _ui(() => _contractChanged(product));
            }
        }
    }

    /// <summary>
    /// Whenever Welteno goes down, fills each current contract from
    /// DxFeed until Welteno connects again.
    /// </summary>
    internal void WatchOutages(
        MarketData.IMarketConnection client, MarketData.IMarketFeed md,
        Analytics.Engine.MarketEngine engine, CancellationToken ct)
    {
        bool down = false;
        Outage? outage = null;
        client.StatusChanged += s =>
        {
            if (ct.IsCancellationRequested)
            {
                return;
            }

            // The down flag makes repeated Error or Disconnected events start only one set of
            // fills per outage.
            if (s.State is ConnectionState.Failed or ConnectionState.Disconnected && !down)
            {
                down = true;
                // Each outage gets its own record, so fills of an earlier outage keep their own
                // restore time.
                var current = outage = new Outage();
                DateTimeOffset at = DateTimeOffset.UtcNow;
                foreach (MarketData.ContractInfo contract
                         in md.Contracts.ToList())
                {
                    _track(Task.Run(() => CoverOutageAsync(
                        contract, engine,
                        engine.LastTradeTime(contract.Symbol) ?? at,
                        current, ct), ct));
                }
            }
            else if (s.State is ConnectionState.LoggedIn or ConnectionState.Streaming && down)
            {
                // The coverage tasks are still awaiting their own feeds;
                // only this side decides that their outages ended.
                down = false;
                // Only the latest outage is marked restored; earlier records were already set when
                // their outage ended.
                outage?.RestoredAt = DateTimeOffset.UtcNow;
            }
        };
    }

    /// <summary>
    /// Takes the unfilled outages that have ended, each with its
    /// contract, start and end.
    /// </summary>
    internal List<(MarketData.ContractInfo Contract, DateTimeOffset Since, DateTimeOffset Until)> TakeUncovered()
    {
        lock (_uncovered)
        {
            // Outages still running stay in the list until Welteno connects again.
            var ended = _uncovered.Where(u => u.Outage.RestoredAt is not null).ToList();
            foreach (var u in ended)
            {
                _uncovered.Remove(u);
            }

            // RestoredAt is read again here; once set it is only ever set to a later time, never
            // back to null.
            return ended.Select(u => (u.Contract, u.Since, u.Outage.RestoredAt!.Value)).ToList();
        }
    }

    internal void ForgetUncovered()
    {
        lock (_uncovered)
        {
            _uncovered.Clear();
        }
    }

    /// <summary>
    /// Fills one contract's Welteno outage from DxFeed, from
    /// <paramref name="since"/> until the outage ends. With no DxFeed
    /// source the outage is kept for <see cref="TakeUncovered"/>.
    /// </summary>
    private async Task CoverOutageAsync(
        MarketData.ContractInfo contract, Analytics.Engine.MarketEngine engine,
        DateTimeOffset since, Outage outage, CancellationToken ct)
    {
        string key = $"{contract.Product} repli";
        try
        {
            MarketData.ITickSource? tb = await _feeds.FallbackSourceAsync(contract.Product, ct);

            if (tb is null)
            {
                // No DxFeed source: keep the outage so it can be filled
                // later.
                lock (_uncovered)
                {
                    // Kept with the same outage record, so TakeUncovered sees when it ends.
                    _uncovered.Add((contract, since, outage));
                }
                _log.Log("warn",
                    $"{contract.Symbol} : Welteno coupé depuis {since:HH:mm:ss}Z, aucune source DxFeed pour combler la coupure");
                return;
            }

            _log.Log("warn",
                $"{contract.Symbol} : Welteno coupé depuis {since:HH:mm:ss}Z, repli sur DxFeed");
            // Shown once while any fill is running; the finally block rearms it when a fill ends.
            if (Interlocked.Exchange(ref _outageNotified, 1) == 0)
            {
                _ui(() => _notice(Lang.T(@"Welteno a décroché : le graphique continue avec DxFeed, avec environ une minute de retard et sans carnet d'ordres, jusqu'au retour de Welteno.")));
            }

            _status(key, Lang.T("Welteno coupé, DxFeed en repli"));
            var fill = new MarketData.OutageFill(tb, _log);
            await fill.RunAsync(
                contract.Product, contract.Symbol, since,
                // The outage ends when Welteno connects again.
                restoredAt: () => outage.RestoredAt,
                merge: batch => Task.Run(
                    () => engine.MergeHistory(contract.Symbol, batch, duringLive: true),
                    ct),
                progress: count => _status(key, Lang.T($"Welteno coupé, DxFeed en repli ({count} trades)")),
                ct: ct);
            _status(key, Lang.T($"coupure comblée par DxFeed ({fill.Filled} trades)"));
        }
        catch (OperationCanceledException)
        {
        }
        catch (Exception ex)
        {
            _log.Log("warn", $"repli {contract.Symbol} : {ex.Message}");
            _status(key, Lang.T("repli DxFeed en échec"));
        }
        finally
        {
            // Rearms the notice whatever way the fill ended, so the next outage can tell the user
            // again.
            Interlocked.Exchange(ref _outageNotified, 0);
        }
    }
}
