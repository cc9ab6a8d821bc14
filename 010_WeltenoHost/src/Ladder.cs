using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>One DOM row: both sides and the best-price marks already decided.</summary>
public readonly record struct LadderRow(double Price, long? Bid, int? BidOrders, long? Ask, int? AskOrders, long Traded, bool IsBestBid, bool IsBestAsk);

/// <summary>
/// The DOM in ladder form, keyed by TICKS rather than floats, so the same price never fragments
/// across rows as the exchange's float drifts. The tick key is the canonical identity.
/// </summary>
public sealed class Ladder
{
    public Dictionary<long, UiLevel> Bids { get; } = [];
    public Dictionary<long, UiLevel> Asks { get; } = [];
    /// <summary>Traded volume per row key.</summary>
    public IReadOnlyDictionary<long, long> Traded { get; private init; } = new Dictionary<long, long>();
    public long? BestBid { get; private init; }
    public long? BestAsk { get; private init; }
    /// <summary>Best ask, falling back to best bid and then to last, so the centre stays defined before the first quote.</summary>
    public long? Center { get; private init; }
    public long MaxSize { get; private set; } = 1;
    public long MaxTraded { get; private init; } = 1;
    /// <summary>The tick key a price falls in.</summary>
    public static long Key(double price, double tick) => TickMath.ToTicks(price, tick);

    /// <summary>The row a price belongs to at the given grouping.</summary>
    public static long RowKey(double price, double tick, int group)
    {
        if (group <= 1) return Key(price, tick);
        // floor, not truncate, so negative keys fall into the row below.
        var k = Key(price, tick);
        // Math.DivRem truncates toward zero, so a negative remainder needs one subtracted from the
        // quotient. With group 4, key -5 gives quotient -1 and remainder -1, and the row becomes
        // -2.
        var q = Math.DivRem(k, group, out var r);
        return r < 0 ? q - 1 : q;
    }
    /// <summary>Ticks kept on each side of the anchor.</summary>
    public const int HalfTicks = 50_000;
    public const int ReanchorMargin = 5_000;
    public static long AnchorTop(long center) => center + HalfTicks;
    /// <summary>
    /// Clamped to 0 to 100001 rows. A top below the full span shortens the ladder, so no index maps
    /// to a negative tick.
    /// </summary>
    public static long Count(long top) => Math.Max(0, Math.Min(2 * HalfTicks + 1, top));
    /// <summary>Top is the one addressing invariant: the same tick always sits at the same index.</summary>
    public static bool NeedsReanchor(long? top, long center) =>
        top is not { } t || (t - center) is var up && (up < ReanchorMargin || up > Count(t) - ReanchorMargin);
    /// <summary>Where to scroll so the centre row sits in the middle of the viewport.</summary>
    public static double CenterScroll(long top, long center, double rowH, double viewport) =>
        Math.Max(0, (top - center) * rowH - viewport / 2 + rowH);

    /// <summary>Where to scroll, or nothing: manual never scrolls; follow recenters once the drift
    /// exceeds half a row; recenter waits until the centre row enters the edge band of the viewport.</summary>
    public static double? RecenterScroll(string mode, double scrollTop, double viewport, double rowH, long top, long center, int edgePercent)
    {
        if (mode == "manual") return null;
        var place = CenterScroll(top, center, rowH, viewport);
        // The half-row dead zone stops a follow from re-scrolling on sub-row jitter.
        if (mode == "follow") return Math.Abs(scrollTop - place) > rowH / 2 ? place : null;
        // dy is the centre row's offset from the top of the viewport. It only triggers when the
        // row leaves the inner band on either side.
        var dy = (top - center) * rowH - scrollTop;
        var edge = viewport * edgePercent / 100;
        return dy < edge || dy + rowH > viewport - edge ? place : null;
    }
    public static Ladder Build(UiBook? book, double tickSize, IReadOnlyDictionary<long, long>? traded = null, double? lastPrice = null, int group = 1)
    {
        // Depth levels snap to their row's key and SUM, so levels that share a row add up
        // rather than overwrite one another.
        void Fill(Dictionary<long, UiLevel> side, UiLevel[] levels, Func<double, long> key, double rowSize)
        {
            foreach (var l in levels)
            {
                var k = key(l.P);
                // The first level in a row is re-priced to the row's start, so P matches the row
                // key and not the first level's own price.
                side[k] = side.TryGetValue(k, out var c) ? c with { S = c.S + l.S, O = c.O + l.O } : l with { P = k * rowSize };
            }
        }
        // Takes the first element as best, so it assumes bids and asks arrive best-first.
        var bestBid = book?.Bids is { Length: > 0 } b ? RowKey(b[0].P, tickSize, group) : (long?)null;
        var bestAsk = book?.Asks is { Length: > 0 } a ? RowKey(a[0].P, tickSize, group) : (long?)null;
        var lp = lastPrice is { } last && double.IsFinite(last) ? RowKey(last, tickSize, group) : (long?)null;
        // Maxima computed here, so no caller walks the rows to find them.
        long maxSize = 1, maxTraded = 1;
        foreach (var x in book?.Bids ?? []) maxSize = Math.Max(maxSize, x.S);
        foreach (var x in book?.Asks ?? []) maxSize = Math.Max(maxSize, x.S);
        if (traded != null) foreach (var t in traded.Values) maxTraded = Math.Max(maxTraded, t);
        var d = new Ladder { Traded = traded ?? new Dictionary<long, long>(), BestBid = bestBid, BestAsk = bestAsk, Center = bestAsk ?? bestBid ?? lp, MaxSize = maxSize, MaxTraded = maxTraded };
        // At group 1 every tick is its own row, so the level survives untouched, queue included.
        if (group <= 1) { foreach (var l in book?.Bids ?? []) d.Bids[Key(l.P, tickSize)] = l; foreach (var l in book?.Asks ?? []) d.Asks[Key(l.P, tickSize)] = l; return d; }
        Fill(d.Bids, book?.Bids ?? [], p => RowKey(p, tickSize, group), tickSize * group);
        Fill(d.Asks, book?.Asks ?? [], p => RowKey(p, tickSize, group), tickSize * group);
        long ms = 1;
        foreach (var v in d.Bids.Values) ms = Math.Max(ms, v.S);
        foreach (var v in d.Asks.Values) ms = Math.Max(ms, v.S);
        d.MaxSize = ms;
        return d;
    }

    /// <summary>Both sides of one row at one grouping, with the two marks already decided.</summary>
    public LadderRow RowAt(long key, double tickSize)
    {
        Bids.TryGetValue(key, out var bid);
        Asks.TryGetValue(key, out var ask);
        // A zero order count becomes null, so an absent count and an empty queue look alike.
        return new(key * tickSize, bid?.S, bid is { O: > 0 } ? bid.O : null, ask?.S, ask is { O: > 0 } ? ask.O : null, Traded.GetValueOrDefault(key), key == BestBid, key == BestAsk);
    }
}
