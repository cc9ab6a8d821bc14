using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// Spread theorique entre l'actif analyse et une paire correlee — l'historique est le TRADE
/// (LAST_TRADE du feed), pas le mid : c'est ce qu'a dessine la barre du reve. UI < Host qui
/// trace a l'initiative du client parce que la requete doit naitre de l'interaction.
/// At-theoretical-value spread between the analysed product and a correlated pair, built from
/// the TRADE history by design — mid sampling lags fast tape, and this is a trade-based chart.
/// Equations in ANALYTICS.md §10.
/// <summary>Signal de paire a un instant donne. / Pair signal at a given instant.</summary>
public sealed record PairSignal(string Pair, double Now, double Implied, double EqPoints,
    double GapPoints, double RetPercent, bool Flat, string Window,
    double PairTicks, double OwnTicks, double GapTicks);

/// Tue en place le flux de trades du live (ReverieService) pour calculer les retours des deux
/// instruments. Trois modes de fenetre : par temps, par nombre de trades de la paire, ou par
/// seuil de ticks parcourus par la paire sur un horizon de recherche.
/// Taps the live trade flow consumed by ReverieService and computes either instrument's return
/// over a window: by time, by a count of pair trades, or by a tick threshold the pair must
/// travel within a lookback.
public sealed class PairTracker
{
    // symbole → produit ; produit → taille du tick
    // symbol → product; product → tick size
    private readonly Func<string, string> productOf;
    private readonly Func<string, double> tickOf;

    // Horizon utile : 11 minutes d'historique. Limite memoire explicite au-dela : les
    // symboles sont rigides (ADR-005), la capac volume admet des trades multi-tick, donc
    // une borne en NOMBRE de points seule pourrait menager dix secondes de donnees.
    // Useful horizon: 11 minutes of history. An explicit memory cap beyond that: symbols are
    // rigid (ADR-005), volume-capacity units allow multi-tick trades, so a count-bounded
    // buffer alone could keep mere seconds of data.
    private const long HorizonMicros = 660_000_000L;
    private const int MaxPoints = 40_000;

    private readonly object _gate = new();
    private readonly Dictionary<string, List<(long Micros, double Price)>> _prices = new();


    public PairTracker(Func<string, string> productOf, Func<string, double> tickOf)
    {
        this.productOf = productOf;
        this.tickOf = tickOf;
    }

    /// Paire par defaut de chaque produit.
    /// Default correlated pair for each product.
    public static string DefaultPair(string product) => product.ToUpperInvariant() switch
    {
        "NQ" or "MNQ" => "ES",      // la plus courante, et de loin
        "ES" or "MES" => "NQ",
        "GC" or "MGC" => "ES",      // or vs actions : le baromètre du risque off Overnight
        "CL" or "MCL" => "ES",
        _ => "ES",
    };

    public void OnEvent(MarketEvent e)
    {
        // Only live trades with positive size enter the history; snapshot replays and zero or
        // negative sizes are ignored.
        if (e is not TradeEvent trade || trade.IsSnapshot || trade.Size <= 0L) return;

        var product = productOf(trade.Symbol);
        var micros = UnixMicros.From(trade.Time);

        lock (_gate)
        {
            if (!_prices.TryGetValue(product, out var list))
                _prices[product] = list = new List<(long Micros, double Price)>();

            // horodatage monotone : un trade en retard prend l'heure du precedent
            if (list.Count > 0 && micros < list[^1].Micros)
                micros = list[^1].Micros;

            // Clamping keeps each list sorted by time, which the backward scans in Range and
            // PriceAt rely on to stop early.
            list.Add((micros, trade.Price));

            // Time trim runs first and always keeps the newest point; the count cap then cuts
            // further, so a busy tape can hold less than the horizon.
            var horizon = micros - HorizonMicros;
            int drop = 0;
            while (drop < list.Count - 1 && list[drop].Micros < horizon) drop++;
            // Example: 40 005 points left after the time trim means 5 more dropped from the front.
            if (list.Count - drop > MaxPoints) drop = list.Count - MaxPoints;
            if (drop > 0) list.RemoveRange(0, drop);
        }
    }

    /// Plus haut / plus bas des trades sur les dernieres secondes ; null si l'historique ne
    /// couvre pas toute la fenetre.
    /// High / low of trades over the last seconds; null when history does not cover the window.
    public (double High, double Low)? Range(string product, int seconds)
    {
        lock (_gate)
        {
            if (!_prices.TryGetValue(product, out var list) || list.Count == 0) return null;

            // Window is measured back from the product's last trade, not from wall-clock time.
            var from = list[^1].Micros - seconds * 1_000_000L;
            // Oldest kept point newer than the window start means the history does not span it, so
            // no range is reported.
            if (list[0].Micros > from) return null;

            double high = double.MinValue, low = double.MaxValue;
            for (int i = list.Count - 1; i >= 0 && list[i].Micros >= from; i--)
            {
                high = Math.Max(high, list[i].Price);
                low = Math.Min(low, list[i].Price);
            }
            return (high, low);
        }
    }

    /// <summary>
    /// Returns the last price at or before the given time; false when every point is later, so a
    /// reference older than the history yields no signal.
    /// </summary>
    private static bool PriceAt(List<(long Micros, double Price)> list, long micros, out double price)
    {
        price = 0d;
        for (int i = list.Count - 1; i >= 0; i--)
        {
            if (list[i].Micros <= micros)
            {
                price = list[i].Price;
                return true;
            }
        }
        return false;
    }

    /// mode 0 : fenetre en secondes ; 1 : en trades de la paire ; 2 : seuil de ticks de la
    /// paire dans l'horizon de recherche.
    /// mode 0: time window; 1: pair trade count; 2: pair tick threshold within the lookback.
    public PairSignal Compute(string product, string pair, int mode, double windowSeconds,
        int windowTrades, int tickThreshold, double lookbackSeconds, double beta, int flatTicks)
    {
        List<(long Micros, double Price)> own, other;
        lock (_gate)
        {
            // Returns null for a missing or empty history, so callers must handle null despite the
            // non-nullable return type.
            if (!_prices.TryGetValue(product, out var ownList) || !_prices.TryGetValue(pair, out var pairList)
                || ownList.Count == 0 || pairList.Count == 0)
                return null;
            // Copies are taken under the lock so the arithmetic below runs without blocking
            // incoming trades.
            own = ownList.ToList();
            other = pairList.ToList();
        }

        var pairTick = tickOf(pair);
        var ownTick = tickOf(product);
        var ownNow = own[^1].Price;
        var pairNow = other[^1].Price;
        // Later of the two last trade times, so a stale side does not shift the window.
        var now = Math.Max(own[^1].Micros, other[^1].Micros);

        long refMicros;
        double pairRef;
        bool moved = true;

        switch (mode)
        {
            case 1:
            {
                // At least one trade back; windowTrades 0 still compares with the previous pair
                // trade.
                var index = other.Count - 1 - Math.Max(1, windowTrades);
                if (index < 0) return null;
                (refMicros, pairRef) = other[index];
                break;
            }
            case 2:
            {
                // The small epsilon absorbs floating error so a move of exactly the threshold in
                // ticks counts.
                var threshold = tickThreshold * pairTick - 1e-9;
                var from = now - (long)(lookbackSeconds * 1e6);
                pairRef = pairNow;
                refMicros = now;
                moved = false;
                // Scans back from the newest pair trade and stops at the first one far enough from
                // the current price, i.e. the most recent qualifying move.
                for (int i = other.Count - 1; i >= 0 && other[i].Micros >= from; i--)
                {
                    if (Math.Abs(other[i].Price - pairNow) >= threshold)
                    {
                        (refMicros, pairRef) = other[i];
                        moved = true;
                        break;
                    }
                }
                break;
            }
            default:
                refMicros = now - (long)(windowSeconds * 1e6);
                if (!PriceAt(other, refMicros, out pairRef)) return null;
                break;
        }

        double ownRef;
        // No qualifying move leaves the own reference at the current price, giving a zero return
        // and an implied price equal to now.
        if (mode == 2 && !moved)
            ownRef = ownNow;
        else if (!PriceAt(own, refMicros, out ownRef))
            return null;

        // Non-positive prices would make the return undefined or invert its sign.
        if (pairRef <= 0d || ownRef <= 0d) return null;

        // Example: pair 5000 to 5010 gives ret 0.002; with beta 1.2 and ownRef 18000, implied is
        // 18043.2 and eqPoints 43.2.
        var ret = pairNow / pairRef - 1d;
        var implied = ownRef * (1d + beta * ret);
        var eqPoints = implied - ownRef;
        var gapPoints = implied - ownNow;
        // Flat when the implied move is under flatTicks ticks of the own product, e.g. 2 ticks of
        // 0.25 means below 0.5 points.
        var flat = Math.Abs(eqPoints) < flatTicks * ownTick;

        var window = mode switch
        {
            1 => $"{windowTrades} trades",
            2 => $"≥{tickThreshold}t/{(now - refMicros) / 1e6:0.0}s",
            _ => $"{windowSeconds:0}s",
        };

        return new PairSignal(pair, ownNow, implied, eqPoints, gapPoints, ret * 100d, flat, window,
            (pairNow - pairRef) / pairTick, (ownNow - ownRef) / ownTick, gapPoints / ownTick);
    }
}
