/*
 * Fetches one page of historical trades for a contract through the client's streamed
 * time-and-sales requests. FetchAsync resolves the contract id and price scale, which are cached
 * per symbol until the next SessionReady. It widens the window to whole seconds, sends one
 * request, and turns the collected reports into TradeEvents sorted by time. Open requests live in
 * _pending, keyed by request id. OnMessage appends each incoming report and completes the request
 * when its stream ends or fails, and OnConnectionLost faults every open request. TickLevel is
 * returned as false on every path that returns.
 */
using System.Collections.Concurrent;
using Historical2;
using Metadata2;
using WebAPI2;
using MarketData2;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Quarevia.WebApi
{
    /// <summary>
    /// Historique de ticks par RPCs WebAPI2 : TimeAndSalesRequest.
    /// Requêtes streamées (une demande peut compter plusieurs réponses, arrêt sur IsReportComplete),
    /// contrats résolus une fois par symbole.
    /// </summary>
    public sealed class QuareviaTickHistory : ITickPageSource
    {
        private readonly QuareviaClient _client;
        private readonly ILogSink _log;
        /// <summary>
        /// Starts at 0 and is set to 1 the first time a truncated report is seen, so the depth
        /// warning is logged once per instance even across concurrent fetches.
        /// </summary>
        private int _depthSaid;

        /// <summary>Borne dure par réponse : une session froide peut mettre du temps avant de
        /// honorer la première demande d'un morceau perdu.</summary>
        public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(90);

        /// <summary>
        /// An entry is added before the request is sent, so a reply that arrives right after
        /// SendAsync still finds it. The finally in RequestAsync removes it.
        /// </summary>
        private readonly ConcurrentDictionary<uint, Pending> _pending = new();
        /// <summary>
        /// Keyed by the caller's symbol, ignoring case, and cleared on every SessionReady, so
        /// contracts are resolved again in a new session.
        /// </summary>
        private readonly ConcurrentDictionary<string, Resolved> _contracts = new(StringComparer.OrdinalIgnoreCase);
        private readonly TaskCompletionSource _ready =
            new(TaskCreationOptions.RunContinuationsAsynchronously);

        /// <summary>
        /// Completes at the first SessionReady; later SessionReady events leave it completed
        /// because TrySetResult does nothing the second time.
        /// </summary>
        public Task Ready => _ready.Task;

        public QuareviaTickHistory(QuareviaClient client, ILogSink? log = null)
        {
            _client = client;
            _log = log ?? NullLogSink.Instance;
            _client.MessageReceived += OnMessage;
            _client.SessionReady += _ => { _contracts.Clear(); _ready.TrySetResult(); return Task.CompletedTask; };
            _client.ConnectionLost += OnConnectionLost;
        }

        /// <summary>
        /// Scale is the contract's CorrectPriceScale, handed to ToTrade for each quote.
        /// QuareviaSymbol falls back to the requested symbol when the metadata has none.
        /// </summary>
        private sealed record Resolved(uint Id, double Scale, string QuareviaSymbol);

        /// <summary>
        /// Reports accumulates the streamed reports for one request id under a lock, and Done
        /// receives a copy once the stream is over. Asynchronous continuations keep the awaiting
        /// fetch from running inside OnMessage's lock.
        /// </summary>
        private sealed class Pending
        {
            public readonly List<TimeAndSalesReport> Reports = new();
            public readonly TaskCompletionSource<List<TimeAndSalesReport>> Done =
                new(TaskCreationOptions.RunContinuationsAsynchronously);
        }

        /// <summary>in_from/in_to en temps UTC ; latestFirst ignoré : QUAREVIA renvoie croissant.</summary>
        public async Task<(List<TradeEvent> Trades, bool TickLevel)> FetchAsync(
            ContractInfo contract, DateTimeOffset start, DateTimeOffset finish,
            bool latestFirst, int pageSize, bool firstPage, CancellationToken ct)
        {
            var r = await ResolveAsync(contract, ct).ConfigureAwait(false);

            // QUAREVIA n'accepte pas la fraction de seconde : on borne une seconde dehors pour ne
            // rien raser.
            var from = new DateTimeOffset(start.UtcTicks - start.UtcTicks % TimeSpan.TicksPerSecond, TimeSpan.Zero);
            // Both ends are truncated to the second, and one second is added to the end. For
            // example, 10:00:05.700 → 10:00:09.200 becomes 10:00:05 → 10:00:10, and an end of
            // exactly 10:00:09 also becomes 10:00:10.
            var to = new DateTimeOffset(finish.UtcTicks - finish.UtcTicks % TimeSpan.TicksPerSecond, TimeSpan.Zero).AddSeconds(1);

            var reports = await RequestAsync(r.Id, from, to, ct).ConfigureAwait(false);

            var trades = new List<TradeEvent>();
            // Holds the latest quote time seen across all reports. Quotes without their own time
            // reuse it, and trades before any time has been seen are skipped.
            var last = default(DateTimeOffset);
            int corrections = 0;
            foreach (var report in reports)
            {
                var rc = (Historical2.TimeAndSalesReport.Types.ResultCode)report.ResultCode;
                // Plage en dehors des données côté QUAREVIA : l'indisponibilité se voit dans le log.
                bool outside = rc is Historical2.TimeAndSalesReport.Types.ResultCode
                        .OutsideAllowedRange
                        or Historical2.TimeAndSalesReport.Types.ResultCode.NotFound;
                // The first report in range error ends the whole fetch with an empty list,
                // whatever earlier reports held. It is logged only for the first page.
                if (outside)
                {
                    if (firstPage) _log.Log("info", $"historique QUAREVIA {contract.Symbol} : rien sur le serveur " +
                        $"(code {report.ResultCode}) pour {from:yyyy-MM-dd HH:mm:ss}Z → {to:yyyy-MM-dd HH:mm:ss}Z");
                    return (new List<TradeEvent>(), false);
                }
                // Any other non-success code throws, carrying the server's detail text when it has
                // one.
                if (rc != Historical2.TimeAndSalesReport.Types.ResultCode.Success)
                {
                    var detail = report.Details is { HasText_: true } d ? d.Text_ : Lang.T("sans précision");
                    throw new QuareviaException(Lang.T($"historique QUAREVIA {contract.Symbol} refusé (code {report.ResultCode}) : {detail}"));
                }

                if (report.Truncated && Interlocked.Exchange(ref _depthSaid, 1) == 0)
                    _log.Log("info", $"historique QUAREVIA {contract.Symbol} : demande en partie hors de la profondeur " +
                        $"permise ({from:yyyy-MM-dd HH:mm}Z), le serveur l'a coupée");

                // Corrections are only counted for the log and are not applied to the trades.
                corrections += report.Corrections.Count;
                foreach (var q in report.Quotes)
                {
                    if (q.HasQuoteUtcTime) last = _client.TimeOf(q.QuoteUtcTime);
                    if (q.Type != (uint)MarketData2.Quote.Types.Type.Trade || last == default) continue;
                    // ToTrade can yield null, and those quotes are dropped.
                    if (QuareviaMarketFeed.ToTrade(q, contract.Symbol, last, r.Scale, false) is { } t)
                        trades.Add(t);
                }
            }
            if (corrections > 0)
                _log.Log("info", $"historique QUAREVIA {contract.Symbol} : {corrections} correction(s) " +
                    $"ignorée(s) pour {from:yyyy-MM-dd HH:mm}Z → {to:yyyy-MM-dd HH:mm}Z");
            if (firstPage) _log.Log("info", $"historique QUAREVIA {contract.Symbol} ({r.QuareviaSymbol}) : " +
                $"{trades.Count} trades pour {from:yyyy-MM-dd HH:mm:ss}Z → {to:yyyy-MM-dd HH:mm:ss}Z");
            // Reports are concatenated, so the trades are sorted ascending here; latestFirst does
            // not change the order.
            trades.Sort((a, b) => a.Time.CompareTo(b.Time));
            return (trades, false);
        }

        private async Task<Resolved> ResolveAsync(ContractInfo contract, CancellationToken ct)
        {
            // Two concurrent calls for an uncached symbol both go to the server, and the later
            // write to the cache stands.
            if (_contracts.TryGetValue(contract.Symbol, out var hit)) return hit;
            // The request is built from product, symbol and today's UTC date, and null means the
            // expiry could not be read.
            var asked = QuareviaSymbols.ContractRequest(contract.Product, contract.Symbol, DateOnly.FromDateTime(DateTime.UtcNow))
                ?? throw new QuareviaException(Lang.T($"échéance de {contract.Symbol} illisible pour QUAREVIA"));

            var res = await _client.RequestAsync(
                r => r.SymbolResolutionRequest = new SymbolResolutionRequest { Symbol = asked }, ct)
                .ConfigureAwait(false);
            // The status comes from the last response, while the metadata comes from the last
            // response that actually carries some.
            var last = res.LastOrDefault()
                ?? throw new QuareviaException(Lang.T($"pas de réponse pour {asked}"));
            if (last.StatusCode != (uint)InformationReport.Types.StatusCode.Success)
                throw new QuareviaException(Lang.T($"{asked} refusé par QUAREVIA (code {last.StatusCode}) : " +
                    $"{(last.HasTextMessage ? last.TextMessage : Lang.T("sans précision"))}"));

            var meta = res.Select(r => r.SymbolResolutionReport?.ContractMetadata)
                .LastOrDefault(m => m != null)
                ?? throw new QuareviaException(Lang.T($"QUAREVIA ne décrit pas {asked}"));
            var resolved = new Resolved(meta.ContractId, meta.CorrectPriceScale,
                meta.HasContractSymbol ? meta.ContractSymbol : asked);
            _contracts[contract.Symbol] = resolved;
            _log.Log("info", $"historique QUAREVIA : {contract.Symbol} = {resolved.QuareviaSymbol} (contrat {resolved.Id})");
            return resolved;
        }

        private async Task<List<TimeAndSalesReport>> RequestAsync(
            uint contractId, DateTimeOffset from, DateTimeOffset to, CancellationToken ct)
        {
            // The id is registered before SendAsync so OnMessage can match the very first report.
            var id = _client.NextRequestId();
            var pending = new Pending();
            _pending[id] = pending;
            try
            {
                await _client.SendAsync(new ClientMsg
                {
                    TimeAndSalesRequests =
                    {
                        new TimeAndSalesRequest
                        {
                            RequestId = id,
                            RequestType = (uint)TimeAndSalesRequest.Types.RequestType.Get,
                            TimeAndSalesParameters = new TimeAndSalesParameters
                            {
                                ContractId = contractId,
                                Level = (uint)TimeAndSalesParameters.Types.Level.Trades,
                                FromUtcTime = _client.FromBase(from),
                                ToUtcTime = _client.FromBase(to),
                            }
                        }
                    }
                }, ct).ConfigureAwait(false);

                try
                {
                    // WaitAsync throws TimeoutException after RequestTimeout and
                    // OperationCanceledException when ct fires. A connection loss surfaces as the
                    // QuareviaException set by OnConnectionLost.
                    return await pending.Done.Task.WaitAsync(RequestTimeout, ct).ConfigureAwait(false);
                }
                catch (Exception ex) when (ex is OperationCanceledException or TimeoutException)
                {
                    // Not awaited, since DropAsync logs its own send errors; the finally below
                    // still removes the entry.
                    _ = DropAsync(id);
                    if (ex is TimeoutException)
                        throw new QuareviaException(Lang.T($"historique QUAREVIA : pas de réponse en {RequestTimeout.TotalSeconds:0} s"));
                    // Cancellation is rethrown unchanged. Only a timeout becomes a QuareviaException.
                    throw;
                }
            }
            finally { _pending.TryRemove(id, out _); }
        }

        /// <summary>Demande délibérément abandonnée : le serveur continue sinon d'envoyer des
        /// réponses (jetées, faute de pending). Les erreurs d'envoi sont seulement journalisées :
        /// le flux peut déjà être mort.</summary>
        private async Task DropAsync(uint id)
        {
            try
            {
                // Sent with no token, so the drop still goes out when the caller's token is what
                // ended the wait.
                await _client.SendAsync(new ClientMsg
                {
                    TimeAndSalesRequests =
                    {
                        new TimeAndSalesRequest
                        {
                            RequestId = id,
                            RequestType = (uint)TimeAndSalesRequest.Types.RequestType.Drop,
                        }
                    }
                }, default).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is not OutOfMemoryException)
            { _log.Log("info", "historique QUAREVIA, abandon d'une demande : " + ex.Message); }
        }

        private void OnMessage(ServerMsg message)
        {
            foreach (var report in message.TimeAndSalesReports)
            {
                // Reports for ids no longer pending, whether finished, dropped or timed out, are
                // discarded.
                if (!_pending.TryGetValue(report.RequestId, out var pending)) continue;
                lock (pending.Reports)
                {
                    pending.Reports.Add(report);
                    // The stream ends when the complete flag is absent, is true, or the code is
                    // not Success. For example, flags false, false, true give Done all three
                    // reports. ToList hands out a copy, so later late reports do not alter it.
                    if (!report.HasIsReportComplete || report.IsReportComplete || report.ResultCode != (uint)Historical2.TimeAndSalesReport.Types.ResultCode.Success)
                        pending.Done.TrySetResult(pending.Reports.ToList());
                }
            }
        }

        private void OnConnectionLost(string reason)
        {
            // Faults every open request, and each waiting RequestAsync then removes its own entry
            // in its finally.
            foreach (var p in _pending.Values)
                p.Done.TrySetException(new QuareviaException(Lang.T($"connexion QUAREVIA perdue : {reason}")));
        }
    }
}
