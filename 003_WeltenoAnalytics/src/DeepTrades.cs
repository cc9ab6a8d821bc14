using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.MarketData;

namespace Welteno.Analytics;

/// <summary>A trade cluster rebuilt from the raw tape: prints of one aggressor side, close together in time and price.</summary>
public sealed record DeepTrade(
    double Time, double Price, long Size, bool Buy, DeepTradeKind Kind,
    int Orders, int Fills, long LargestOrder, long LargestFill, int Ticks,
    bool Confirmed = false, long LargestPassive = 0);

/// <summary>How one trade cluster should be read.</summary>
public enum DeepTradeKind
{
    /// <summary>Nothing in the book answered it: a slippage burst.</summary>
    Scattered,
    /// <summary>One order climbing through the levels of the queue behind it.</summary>
    Block,
    /// <summary>A resting order absorbing a run of small aggressor prints.</summary>
    Wall,
    /// <summary>A big order against at least as much on the other side.</summary>
    Battle,
}

/// <summary>What is worth keeping out of a day's tape.</summary>
public sealed record DeepTradeSettings(
    long MinSize, long MaxSize, long Lot, int WindowMs, int SpreadTicks, int Intensity, int Max);

/// <summary>Trade-first deep-book clusters: the tape drives, the book tries to explain each cluster.</summary>
public static class DeepTrades
{
    /// <summary>The clusters in time order, whether or not the book could explain them. Clusters the book did not confirm carry LargestPassive == 0.</summary>
    public static List<DeepTrade> Reconstruct(IReadOnlyList<TradePrint> prints, double tickSize, int windowMs, int spreadTicks, IPassiveLookup? passive = null)
    {
        var clusters = new List<DeepTrade>();
        var s = new Stream(tickSize, windowMs, spreadTicks);
        s.Add(prints, 0, prints.Count, passive, clusters);
        s.AddOpen(clusters);
        // Closed clusters of the two sides interleave, and the open ones are appended last, so
        // time order has to be restored here.
        clusters.Sort((a, b) => a.Time.CompareTo(b.Time));
        return clusters;
    }

    /// <summary>The size a cluster has to reach to be shown: the 99th, 99.7th or 99.9th percentile of cluster sizes as the intensity rises, at least 2.</summary>
    public static long AutoThreshold(IReadOnlyList<DeepTrade> all, int intensity)
    {
        if (all.Count == 0) return 2;
        // Any intensity above 1 uses the strictest cut.
        double keep = intensity switch { <= 0 => 0.99, 1 => 0.997, _ => 0.999 };
        var sorted = all.Select(t => t.Size).Order().ToArray();
        // The index is floor(n * keep), clamped to the last element. With 500 clusters at 0.99 it
        // is 495. With 10 clusters it is 9, the largest.
        return Math.Max(2, sorted[Math.Min(sorted.Length - 1, (int)Math.Floor(sorted.Length * keep))]);
    }

    /// <summary>What one reading over the whole day gives: a threshold at each intensity, and the number of clusters.</summary>
    public static (long High, long Medium, long Low, int Count) Analyze(IReadOnlyList<TradePrint> prints, double tickSize, int windowMs, int spreadTicks)
    {
        var all = Reconstruct(prints, tickSize, windowMs, spreadTicks);
        return (AutoThreshold(all, 0), AutoThreshold(all, 1), AutoThreshold(all, 2), all.Count);
    }

    /// <summary>How to read one cluster against the size that counts as a lot.</summary>
    public static DeepTradeKind Classify(DeepTrade t, long lot)
    {
        if (t.Confirmed)
            // Trade against trade: the aggressor's volley met what was on the book.
            return (t.LargestOrder >= lot, t.LargestPassive >= lot) switch
            {
                (true, true) => DeepTradeKind.Battle, // a big order into a big resting order
                (true, false) => DeepTradeKind.Block, // an order climbing through the queue
                (false, true) => DeepTradeKind.Wall,  // a big resting order meeting small aggressors
                _ => DeepTradeKind.Scattered,         // nobody answered at all
            };
        // An unconfirmed cluster can only be judged by its own fills and orders.
        if (t.LargestFill < lot)
            // No single fill reached a lot: a large order is a block, several orders at one price a wall.
            return t.LargestOrder >= lot ? DeepTradeKind.Block
                : t.Ticks == 1 && t.Orders >= 2 ? DeepTradeKind.Wall : DeepTradeKind.Scattered;
        // Reached only when some single fill was at least a lot.
        return DeepTradeKind.Battle; // an order that large did trade hands: a battle
    }

    /// <summary>The size that counts as a lot: the setting, or else half the threshold, at least 2.</summary>
    public static long LotOf(DeepTradeSettings s, long threshold)
        => s.Lot > 0 ? s.Lot : Math.Max(2, (threshold + 1) / 2);

    /// <summary>Whether a cluster survives the size filters: big enough, not so big it blots everything else out.</summary>
    public static bool Kept(DeepTrade t, long threshold, DeepTradeSettings s)
        => t.Size >= threshold && (s.MaxSize <= 0 || t.Size <= s.MaxSize);

    /// <summary>Every trade cluster across a day, kept biggest-first when there are too many to draw, and read against the book.</summary>
    public static (List<DeepTrade> All, long Threshold) Find(IReadOnlyList<TradePrint> prints, double tickSize, DeepTradeSettings s, IPassiveLookup? passive = null)
    {
        var all = Reconstruct(prints, tickSize, s.WindowMs, s.SpreadTicks, passive);
        // A positive MinSize overrides the percentile threshold entirely.
        long threshold = s.MinSize > 0 ? s.MinSize : AutoThreshold(all, s.Intensity);
        long lot = LotOf(s, threshold);
        // Kind is filled in only here; Reconstruct always leaves it Scattered.
        var kept = all.Where(t => Kept(t, threshold, s)).Select(t => t with { Kind = Classify(t, lot) }).ToList();
        if (kept.Count > s.Max)
            kept = kept.OrderByDescending(t => t.Size).Take(s.Max).OrderBy(t => t.Time).ToList();
        return (kept, threshold);
    }

    /// <summary>The clusters drawn from the tape, one open per side, extendable live. A new print joins the open cluster of its side while it lies inside the window after its last order and within the spread in ticks of its price range (0: no limit).</summary>
    public sealed class Stream
    {
        private sealed class Cluster
        {
            public long Start, Last, Low, High, Size, Fills, Orders;
            public long OrderSize, LargestOrder, LargestFill, LargestPassive;
            /// <summary>
            /// Without a passive lookup, a cluster can never be confirmed, whatever its Confirmed
            /// flag says.
            /// </summary>
            public bool Tracked; // the book was known at its start, so every order has a chance of a match
            public double PriceVolume;
            /// <summary>
            /// A shallow copy is enough because every field is a value type.
            /// </summary>
            public Cluster Copy() => (Cluster)MemberwiseClone();

            // Whether the book has answered every fill so far.
            public bool Confirmed = true;
        }

        // The open cluster of each side: 1 for buys, 0 for the rest.
        private readonly Cluster[] _open = new Cluster[2];

        public Stream(double tickSize, int windowMs, int spreadTicks)
        {
            TickSize = tickSize; _windowMs = windowMs; _spreadTicks = spreadTicks;
            // The window is kept in microseconds to match print times: 250 ms becomes 250000.
            _window = _windowMs * 1000L;
        }

        public double TickSize { get; }
        private readonly int _windowMs;
        private readonly int _spreadTicks;

        private readonly long _window;

        private DeepTrade Made(Cluster c, int side)
            => new(c.Start / 1e6, Math.Round(c.PriceVolume / c.Size) * TickSize, c.Size, side == 1, DeepTradeKind.Scattered,
                   Orders: (int)c.Orders, Fills: (int)c.Fills, LargestOrder: c.LargestOrder, LargestFill: c.LargestFill,
                   Ticks: (int)(c.High - c.Low + 1), Confirmed: c.Tracked && c.Confirmed,
                   LargestPassive: c.Tracked && c.Confirmed ? c.LargestPassive : 0);

        /// <summary>Folds prints[from..to) into the open clusters, closing any it leaves behind. Prints of one side that share an instant count as one order.</summary>
        public void Add(IReadOnlyList<TradePrint> prints, int from, int to, IPassiveLookup? passive, List<DeepTrade> closed)
        {
            for (int i = from; i < to; i++)
            {
                var p = prints[i];
                // Prints with zero or negative size are dropped, which keeps Size positive for the
                // average price.
                if (p.Size <= 0) continue;
                int side = p.Aggressor == Aggressor.Buy ? 1 : 0;
                var c = _open[side];
                // A print at the same instant as the last one belongs to the same order and never closes the cluster.
                if (c != null && p.TimeMicros != c.Last)
                {
                    // Lateness is measured from the last order, not the start, so a steady run of
                    // prints can keep one cluster open indefinitely.
                    bool late = p.TimeMicros - c.Last > _window;
                    // The range is tested with the new print included. With a spread of 2, prints
                    // at 100 and 103 split the cluster, but prints at 100 and 102 stay together.
                    bool wide = _spreadTicks > 0 && Math.Max(c.High, p.PriceTicks) - Math.Min(c.Low, p.PriceTicks) > _spreadTicks;
                    if (late || wide) { closed.Add(Made(c, side)); _open[side] = null; }
                }
                c = _open[side];
                if (c == null)
                    _open[side] = c = new Cluster { Start = p.TimeMicros, Last = long.MinValue,
                        Low = p.PriceTicks, High = p.PriceTicks, Tracked = passive != null };
                // A new instant starts a new order, so OrderSize only ever sums prints of one side
                // at one time.
                if (p.TimeMicros != c.Last) { c.Orders++; c.OrderSize = 0; c.Last = p.TimeMicros; }
                c.OrderSize += p.Size;
                c.LargestOrder = Math.Max(c.LargestOrder, c.OrderSize);
                c.LargestFill = Math.Max(c.LargestFill, p.Size);
                // The cluster stays confirmed only while the book can answer every fill.
                if (c.Confirmed && passive?.PassiveSize(p.TimeMicros, p.PriceTicks, side == 1, p.Size) is { } ps)
                    c.LargestPassive = Math.Max(c.LargestPassive, ps);
                else
                    c.Confirmed = false;
                c.Size += p.Size;
                c.Fills++;
                c.PriceVolume += (double)p.PriceTicks * p.Size;
                c.Low = Math.Min(c.Low, p.PriceTicks);
                c.High = Math.Max(c.High, p.PriceTicks);
            }
        }

        /// <summary>The still-open clusters appended to <paramref name="into"/>, side 0 before side 1.</summary>
        public void AddOpen(List<DeepTrade> into)
        {
            // Side 0 is emitted before side 1, so callers that need time order must sort
            // afterwards.
            for (int side = 0; side < 2; side++)
                if (_open[side] is { } c)
                    into.Add(Made(c, side));
        }

        /// <summary>An independent copy of the stream and its open clusters.</summary>
        public Stream Clone()
        {
            var s = new Stream(TickSize, _windowMs, _spreadTicks);
            for (int i = 0; i < 2; i++)
                s._open[i] = _open[i]?.Copy();
            return s;
        }
    }
}
