using System;

namespace Welteno.MarketData
{
    /// <summary>Avancement d'une synchronisation d'historique, pour la barre	 d'état.</summary>
    public sealed record HistorySyncStatus(string Symbol, string Phase, long InMemory, long Cached,
        DateTimeOffset? Oldest, DateTimeOffset? Newest, bool Complete);
}
