using Welteno.Protocol;
using System;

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
    }
}
