/*
 * Converts inbound protocol messages into the market event records. Normalize dispatches on the
 * message's runtime type to one converter per kind, and NormalizeAll adds the session statistics a
 * trade print can carry. Where a message sends presence bits, those bits decide which optional
 * fields count; without them, a mask is built from the Has flags so both cases go through one
 * test. Timestamp picks each event's time, and FromVolumeAtPrice folds responses the caller has
 * gathered. No state is kept between calls.
 */
using Welteno.Protocol;
using Renlarex;

namespace Welteno.MarketData;

public static class MarketEventNormalizer
{
    // Presence-bit masks for the broadcast messages this normalizer reads.
    private const uint BidBit = 1;
    /// <summary>
    /// Equal values mean different fields per message: 1 is the bid in a quote mask and the print
    /// in a trade mask, and FromBbo also reads its clear bits with BidBit and AskBit.
    /// </summary>
    private const uint AskBit = 2;
    private const uint LastTradeBit = 1;
    private const uint VolumeBit = 8;
    private const uint VwapBit = 16;

    /// <summary>
    /// Null comes back for any unmatched message type, and also for a trade or statistics message
    /// with nothing usable, so callers must handle null for known types too.
    /// </summary>
    public static MarketEvent? Normalize(InboundMessage msg) =>
        msg.Message switch
        {
            LastTrade t => FromTrade(t, msg.ReceivedAt),
            BestBidOffer b => FromBbo(b, msg.ReceivedAt),
            OrderBook o => FromBook(o, msg.ReceivedAt),
            TradeStatistics s => FromStatistics(s, msg.ReceivedAt),
            _ => null,
        };

    /// <summary>
    /// Every normalized event a message carries. A <c>LAST_TRADE</c> can
    /// yield two: the print itself and, when present, its cumulative
    /// volume/VWAP metadata.
    /// </summary>
    public static IEnumerable<MarketEvent> NormalizeAll(InboundMessage msg)
    {
        var primary = Normalize(msg);

        if (primary is not null)
            yield return primary;

        // A LAST_TRADE whose print was dropped can still yield its stats here, so the sequence may
        // hold only the SessionStatsEvent.
        if (msg.Message is LastTrade t && SessionStatsFromTrade(t, msg.ReceivedAt) is { } stats)
            yield return stats;
    }

    public static SessionStatsEvent? SessionStatsFromTrade(LastTrade t, DateTimeOffset receivedAt)
    {
        // Per field: the explicit presence bit when the message carries
        // presence bits, else whether the field is set. A VWAP must also be
        // positive, since 0 means absent.
        var presenceBits = t.HasPresenceBits
            ? t.PresenceBits
            : (t.HasVwap ? VwapBit : 0u) | (t.HasVolume ? VolumeBit : 0u);

        // Example: with no presence bits and Vwap 0, the Vwap > 0 test leaves vwap null whatever
        // the mask holds.
        var vwap = (presenceBits & VwapBit) != 0 && t.HasVwap && t.Vwap > 0
            ? t.Vwap
            : (double?)null;

        var cumulativeVolume = (presenceBits & VolumeBit) != 0 && t.HasVolume
            ? (long)t.Volume
            : (long?)null;

        // Null when neither field survived, so NormalizeAll adds nothing for bare prints.
        return vwap is null && cumulativeVolume is null
            ? null
            : new SessionStatsEvent(
                t.Symbol,
                Timestamp(t.HasSourceSsboe, t.SourceSsboe, t.SourceUsecs, t.HasSsboe, t.Ssboe, t.Usecs, receivedAt),
                vwap,
                cumulativeVolume,
                SessionOpen: null,
                SessionHigh: null,
                SessionLow: null);
    }

    /// <summary>
    /// Session open/high/low from a statistics message, each gated on its
    /// presence bit, or on whether it is set when no presence bits are
    /// sent. Statistics carry no VWAP.
    /// </summary>
    public static SessionStatsEvent? FromStatistics(TradeStatistics s, DateTimeOffset receivedAt)
    {
        // Bits 1, 2 and 4 stand for open, high and low; the fallback mask builds the same layout
        // from the Has flags.
        var presenceBits = s.HasPresenceBits
            ? s.PresenceBits
            : (s.HasOpenPrice ? 1u : 0u) | (s.HasHighPrice ? 2u : 0u) | (s.HasLowPrice ? 4u : 0u);

        // A field needs both its bit and its Has flag, so a bit sent for an unset field still
        // gives null.
        double? open = (presenceBits & 1u) != 0 && s.HasOpenPrice ? s.OpenPrice : null;
        double? high = (presenceBits & 2u) != 0 && s.HasHighPrice ? s.HighPrice : null;
        double? low = (presenceBits & 4u) != 0 && s.HasLowPrice ? s.LowPrice : null;

        return open is null && high is null && low is null
            ? null
            : new SessionStatsEvent(
                s.Symbol,
                Timestamp(s.HasSourceSsboe, s.SourceSsboe, s.SourceUsecs, s.HasSsboe, s.Ssboe, s.Usecs, receivedAt),
                Vwap: null,
                CumulativeVolume: null,
                open,
                high,
                low);
    }

    /// <summary>
    /// Folds a request's streamed <c>ResponseGetVolumeAtPrice</c> groups
    /// into one ascending <see cref="VolumeAtPriceEvent"/>. The 64-bit
    /// volume wins over the 32-bit one.
    /// Returns <see langword="null"/> when nothing arrived.
    /// </summary>
    public static VolumeAtPriceEvent? FromVolumeAtPrice(
        IEnumerable<ResponseGetVolumeAtPrice> responses,
        DateTimeOffset receivedAt)
    {
        // Keyed by exact price, so repeats are summed: 100.25 with 3, then 100.25 with 4, gives 7.
        var levels = new Dictionary<double, long>();
        string? symbol = null;
        DateTimeOffset? time = null;

        foreach (var response in responses)
        {
            // The last non-empty symbol wins; a response without one keeps the earlier value.
            if (!string.IsNullOrEmpty(response.Symbol))
                symbol = response.Symbol;

            // The last response with a positive Ssboe sets the time; Usecs times 10 turns
            // microseconds into ticks.
            if (response.HasSsboe && response.Ssboe > 0)
                time = DateTimeOffset.FromUnixTimeSeconds(response.Ssboe).AddTicks(response.Usecs * 10L);

            for (var i = 0; i < response.TradePrice.Count; i++)
            {
                // Per index: the 64-bit list if it reaches i, else the 32-bit list, else 0.
                var volume = i < response.VolumeAtPrice64.Count
                    ? (long)response.VolumeAtPrice64[i]
                    : i < response.VolumeAtPrice.Count
                        ? response.VolumeAtPrice[i]
                        : 0;

                levels[response.TradePrice[i]] = levels.GetValueOrDefault(response.TradePrice[i]) + volume;
            }
        }

        // An empty sequence, a missing symbol or no prices give null; OrderBy gives the ascending
        // order, since dictionary order is not defined.
        return symbol is null || levels.Count == 0
            ? null
            : new VolumeAtPriceEvent(
                symbol,
                time ?? receivedAt,
                levels.OrderBy(kv => kv.Key).Select(kv => (kv.Key, kv.Value)).ToArray());
    }

    public static DateTimeOffset Timestamp(
        bool hasSource,
        int sourceSsboe,
        int sourceUsecs,
        bool hasSsboe,
        int ssboe,
        int usecs,
        DateTimeOffset fallback)
    {
        // Seconds of zero or less count as absent. Example: 1_800_000_001 s and 2_000_000 µs add
        // 20_000_000 ticks, two seconds past that second.
        if (hasSource && sourceSsboe > 0)
            return DateTimeOffset.FromUnixTimeSeconds(sourceSsboe).AddTicks(sourceUsecs * 10L);

        if (hasSsboe && ssboe > 0)
            return DateTimeOffset.FromUnixTimeSeconds(ssboe).AddTicks(usecs * 10L);

        // Quotes and books pass hasSource false, so they reach here when Ssboe is unusable.
        return fallback;
    }

    public static TradeEvent? FromTrade(LastTrade t, DateTimeOffset receivedAt)
    {
        // Presence bits without the trade bit carry no print.
        if (t.HasPresenceBits && (t.PresenceBits & LastTradeBit) == 0)
            return null;

        if (!t.HasTradePrice)
            return null;

        // The 64-bit size is preferred; otherwise TradeSize is used, even if it was never set.
        var size = t.HasTradeSize64 ? (long)t.TradeSize64 : t.TradeSize;
        // Any value other than Buy maps to Sell; Unknown only when the field is absent.
        var aggressor = t.HasAggressor
            ? t.Aggressor == LastTrade.Types.TransactionType.Buy ? Aggressor.Buy : Aggressor.Sell
            : Aggressor.Unknown;

        var time = Timestamp(t.HasSourceSsboe, t.SourceSsboe, t.SourceUsecs, t.HasSsboe, t.Ssboe, t.Usecs, receivedAt);

        // CumulativeVolume here rests on HasVolume alone, not on the volume bit that
        // SessionStatsFromTrade checks.
        return new TradeEvent(
            t.Symbol,
            time,
            t.TradePrice,
            size,
            aggressor,
            t.IsSnapshot,
            t.HasVolume ? (long)t.Volume : null);
    }

    public static BboEvent FromBbo(BestBidOffer b, DateTimeOffset receivedAt)
    {
        var time = Timestamp(
            hasSource: false, 0, 0, b.HasSsboe, b.Ssboe, b.Usecs, receivedAt);

        // A side updates only when its presence bit is set, or its price is
        // set when no presence bits are sent; 64-bit sizes win over the
        // 32-bit ones.
        var presenceBits = b.HasPresenceBits
            ? b.PresenceBits
            : (b.HasBidPrice ? BidBit : 0u) | (b.HasAskPrice ? AskBit : 0u);

        // Clear bits independently mark either side as no-quote.
        var clearBits = b.ClearBits;

        // Prices, sizes and order counts pass through whether or not their side updated; the
        // update and clear flags are set independently of each other.
        return new BboEvent(
            b.Symbol,
            time,
            HasBidUpdate: (presenceBits & BidBit) != 0,
            BidCleared: (clearBits & BidBit) != 0,
            b.BidPrice,
            b.HasBidSize64 ? (long)b.BidSize64 : b.BidSize,
            b.BidOrders,
            HasAskUpdate: (presenceBits & AskBit) != 0,
            AskCleared: (clearBits & AskBit) != 0,
            b.AskPrice,
            b.HasAskSize64 ? (long)b.AskSize64 : b.AskSize,
            b.AskOrders,
            b.IsSnapshot);
    }

    public static BookUpdateEvent FromBook(OrderBook o, DateTimeOffset receivedAt)
    {
        var time = Timestamp(
            hasSource: false, 0, 0, o.HasSsboe, o.Ssboe, o.Usecs, receivedAt);

        // The update type is cast by numeric value, so the two enums' numbering must match; an
        // absent type becomes Unspecified.
        return new BookUpdateEvent(
            o.Symbol,
            time,
            (BookUpdateType)(o.HasUpdateType ? (byte)o.UpdateType : (byte)BookUpdateType.Unspecified),
            Levels(o.BidPrice, o.BidSize64, o.BidSize, o.BidOrders),
            Levels(o.AskPrice, o.AskSize64, o.AskSize, o.AskOrders));
    }

    /// <summary>
    /// One level per price; shorter size or order lists yield 0 for missing entries, and longer
    /// ones are cut at the price count.
    /// </summary>
    private static BookLevel[] Levels(
        Google.Protobuf.Collections.RepeatedField<double> prices,
        Google.Protobuf.Collections.RepeatedField<ulong> sizes64,
        Google.Protobuf.Collections.RepeatedField<int> sizes32,
        Google.Protobuf.Collections.RepeatedField<int> orders)
    {
        if (prices.Count == 0)
            return Array.Empty<BookLevel>();

        var levels = new BookLevel[prices.Count];

        for (var i = 0; i < prices.Count; i++)
        {
            var size = i < sizes64.Count ? (long)sizes64[i] : i < sizes32.Count ? sizes32[i] : 0;
            var count = i < orders.Count ? orders[i] : 0;

            levels[i] = new BookLevel(prices[i], size, count);
        }

        return levels;
    }
}
