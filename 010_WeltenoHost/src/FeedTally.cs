using System.Collections.Concurrent;
using System.Threading;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>
/// The attribution ledger of the feed path: what each subscription was actually handed.
/// </summary>
public sealed class FeedTally
{
    public sealed class Counts
    {
        internal long _trades, _quotes, _snapshots, _updates, _noBook;
        public long Trades => Interlocked.Read(ref _trades);
        public long Quotes => Interlocked.Read(ref _quotes);
        public long BookSnapshots => Interlocked.Read(ref _snapshots);
        public long BookUpdates => Interlocked.Read(ref _updates);
        /// <summary>Updates of the flagged kind "the server publishes no order book for this product".</summary>
        public long NoBook => Interlocked.Read(ref _noBook);

        /// <summary>Trades flowed but no book event of any kind arrived — the unhealthy state.</summary>
        public bool DepthMissing => Trades > 0 && BookSnapshots == 0 && BookUpdates == 0;
    }

    private readonly ConcurrentDictionary<string, Counts> _bySymbol = new();

    /// <summary>Start a fresh window for a symbol.</summary>
    public void Reset(string symbol) => _bySymbol[symbol] = new Counts();

    /// <summary>
    /// Asking for an unseen symbol creates an empty entry, so Describe on an unknown symbol reports
    /// all zeros.
    /// </summary>
    public Counts Of(string symbol) => _bySymbol.GetOrAdd(symbol, _ => new Counts());

    public void OnEvent(MarketEvent e)
    {
        var c = Of(e.Symbol);
        switch (e)
        {
            case TradeEvent tr:
                // Snapshot trades are excluded, so DepthMissing turns true only after a live
                // trade, not after a replayed one.
                if (!tr.IsSnapshot) Interlocked.Increment(ref c._trades);   // snapshot trades are replays, not activity
                break;
            case BboEvent:
                Interlocked.Increment(ref c._quotes);
                break;
            case BookUpdateEvent bu:
                switch (bu.UpdateType)
                {
                    case BookUpdateType.NoBook: Interlocked.Increment(ref c._noBook); break;
                    case BookUpdateType.Snapshot: Interlocked.Increment(ref c._snapshots); break;
                    // NoChange events are received but counted nowhere, so they never clear
                    // DepthMissing.
                    case BookUpdateType.NoChange: break;
                    // Every kind other than NoBook, Snapshot and NoChange counts as an update, so
                    // book kinds not named here still keep DepthMissing false.
                    default: Interlocked.Increment(ref c._updates); break;
                }
                break;
        }
    }

    public string Describe(string symbol)
    {
        var c = Of(symbol);
        // The no-book clause appears only when at least one such notice was counted.
        var nb = c.NoBook > 0 ? $", « pas de carnet » dit {c.NoBook} fois par le serveur" : "";
        return $"{c.Trades} trade(s), {c.Quotes} meilleur(s) prix, carnet par prix : {c.BookSnapshots} image(s) " +
               $"et {c.BookUpdates} mise(s) à jour{nb}";
    }
}
