using Welteno.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Welteno.MarketData
{
    /// <summary>
    /// Keeps the history service and cache used for a sync, with the merge batch and page sizes
    /// fixed at construction.
    /// </summary>
    public sealed class HistorySync
    {
        public const string NoRightsText = "le serveur refuse l'historique Welteno (droit absent ou quota atteint)";
        public const int MaxBufferedTrades = 1_000_000;

        /// <summary>
        /// The error carries code "13" so callers can tell a refused history from other server
        /// failures.
        /// </summary>
        static WeltenoException NoHistoryRights(string sym) => new(
            $"historique {sym} : {NoRightsText} (rp_code 13 « permission denied » sur toute période, séance en cours comprise)",
            "13");

        public static TimeSpan MaxLookback { get; } = TimeSpan.FromDays(400);
        readonly HistoryService _service;
        readonly HistoryCache _cache;
        readonly ILogSink _log;
        readonly int _mergeBatch;
        readonly int _pageSize;
        public bool CurrentSessionDenied { get; private set; }

        public HistorySync(HistoryService service, HistoryCache cache, ILogSink? log = null,
            int mergeBatch = 200_000, int pageSize = 10_000)
        {
            _service = service;
            _cache = cache;
            // Falls back to a sink that discards messages, so a null log never needs checking.
            _log = log ?? NullLogSink.Instance;
            _mergeBatch = mergeBatch;
            _pageSize = pageSize;
        }
        /// <summary>
        /// One pass over a contract. What the cache holds of the memory window is merged first;
        /// then what the server has since the cache's newest trade (the whole window, backward
        /// from <paramref name="now"/>, when the cache has nothing that recent), stored and
        /// merged, after which <paramref name="windowLoaded"/> is called; last, older trades are
        /// stored back to <paramref name="historyStart"/> (or <see cref="MaxLookback"/>), for the
        /// disk only. A refusal of the current session (rp_code 13) is reported through
        /// <paramref name="sessionDenied"/> with the session's start, and the older history is
        /// still asked for; refused there too, the pass fails with <see cref="NoRightsText"/>.
        /// </summary>
        public async Task RunAsync(ContractInfo contract, TimeSpan memoryWindow,
            Func<IReadOnlyList<TradeEvent>, Task> merge, Action<HistorySyncStatus>? status,
            DateTimeOffset now, CancellationToken ct, Action? windowLoaded,
            Action<DateTimeOffset>? sessionDenied, DateTimeOffset? historyStart, bool maxDepth)
        {
            var symbol = contract.Symbol;
            var windowStart = now - memoryWindow;
            long inMemory = 0;

            void Report(string phase, bool complete)
            {
                var i = _cache.ReadIndex(symbol);
                status?.Invoke(new HistorySyncStatus(symbol, phase, inMemory, i.Trades, i.Oldest, i.Newest, complete));
            }

            async Task Merge(IReadOnlyList<TradeEvent> trades)
            {
                var scoped = trades.Where(t => t.Time >= windowStart && t.Time <= now).ToList();
                for (var i = 0; i < scoped.Count; i += _mergeBatch)
                {
                    var chunk = scoped.GetRange(i, Math.Min(_mergeBatch, scoped.Count - i));
                    await merge(chunk).ConfigureAwait(false);
                    inMemory += chunk.Count;
                }
            }

            var index = _cache.ReadIndex(symbol);
            if (index.Newest is { } cachedNewest && cachedNewest >= windowStart)
                await Merge(_cache.Read(symbol, windowStart, now)).ConfigureAwait(false);
            Report("cache", false);

            try
            {
                if (index.Newest is { } newest && newest >= windowStart)
                {
                    await foreach (var page in _service.ForwardAsync(contract, newest, index.NewestCount, now, _pageSize, ct)
                                       .ConfigureAwait(false))
                    {
                        _cache.AppendNewer(symbol, page);
                        await Merge(page).ConfigureAwait(false);
                        Report("récent", false);
                    }
                }
                else
                {
                    // Pages come newest first; they are staged with rising numbers, so the stage
                    // commits oldest first onto the cache's newer edge. What lies between a stale
                    // cache and the window is not fetched now: it is recorded as a hole.
                    _cache.ClearStage(symbol);
                    long seq = 0, staged = 0;
                    await foreach (var page in _service.BackwardAsync(contract, now, windowStart, pageSize: _pageSize, ct: ct)
                                       .ConfigureAwait(false))
                    {
                        var fresh = index.Newest is { } edge ? page.Where(t => t.Time > edge).ToList() : page;
                        _cache.Stage(symbol, ++seq, fresh);
                        staged += fresh.Count;
                        // Past MaxBufferedTrades the walk still fills the cache but no longer the memory.
                        if (inMemory < MaxBufferedTrades)
                            await Merge(fresh).ConfigureAwait(false);
                        Report("fenêtre", false);
                    }
                    _log.Log("info", $"historique {symbol} : {_cache.CommitStage(symbol, _mergeBatch)} trades rangés sur {staged} reçus");
                    if (index.Newest is { } stale)
                        _cache.AddHole(symbol, stale, windowStart);
                }
            }
            catch (WeltenoException ex) when (ex.RpCode == "13")
            {
                CurrentSessionDenied = true;
                var sessionStart = ContractChain.CurrentSessionStart(now);
                _log.Log("warn", $"historique {symbol} : séance en cours refusée ({ex.Message}), l'historique antérieur au {sessionStart:yyyy-MM-dd HH:mm}Z est demandé seul");
                sessionDenied?.Invoke(sessionStart);
                if (_cache.ReadIndex(symbol).Newest is null)
                {
                    try
                    {
                        await foreach (var page in _service.BackwardAsync(contract, sessionStart, windowStart, pageSize: _pageSize, ct: ct)
                                           .ConfigureAwait(false))
                        {
                            _cache.PrependOlder(symbol, page);
                            await Merge(page).ConfigureAwait(false);
                        }
                    }
                    catch (WeltenoException again) when (again.RpCode == "13")
                    {
                        throw NoHistoryRights(symbol);
                    }
                }
            }
            windowLoaded?.Invoke();
            Report("fenêtre chargée", false);

            index = _cache.ReadIndex(symbol);
            var oldestWanted = historyStart ?? now - MaxLookback;
            if (!index.Complete && index.Oldest is { } oldest && oldest > oldestWanted)
            {
                await foreach (var page in _service.BackwardAsync(contract, oldest, oldestWanted, oldest, index.OldestCount,
                                   _pageSize, ct).ConfigureAwait(false))
                {
                    _cache.PrependOlder(symbol, page);
                    Report("ancien", false);
                }
                // A walk cut at the depth limit has not reached the start of the server's history.
                if (!maxDepth)
                    _cache.MarkComplete(symbol);
            }
            Report("terminé", true);
        }
    }
}
