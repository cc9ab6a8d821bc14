/*
 * Tests the normalizer by building protocol messages with chosen fields, wrapping each with a
 * receive time in an InboundMessage, and checking the fields of the event returned. They cover
 * timestamp priority and fallback, trade size and aggressor, alignment of book levels and mapping
 * of the update type, and how presence bits, Has flags and clear bits decide which trade, session
 * and quote fields count. Each test awaits its assertions one at a time and shares no state with
 * the others.
 */
using Google.Protobuf;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Protocol.Renlarex;

namespace Welteno.MarketData.Tests;

public sealed class MarketEventNormalizerTests
{
    [Test]
    public async Task TradeUsesExchangeTimestampCumulativeVolumeAndAggressor()
    {
        // Both Ssboe and SourceSsboe are set so the source stamp can be seen winning; TradeSize64
        // is the size FromTrade prefers.
        var trade = new LastTrade
        {
            Symbol = "MESZ5",
            TradePrice = 5_600.25,
            TradeSize64 = 2,
            Aggressor = LastTrade.Types.TransactionType.Buy,
            Ssboe = 1_800_000_000,
            Usecs = 1_230_000,
            SourceSsboe = 1_800_000_001,
            SourceUsecs = 2_000_000,
            Volume = 10_000,
            IsSnapshot = true
        };

        // The receive time is far later than both stamps, so a matching time can't come from the
        // fallback.
        var received = DateTimeOffset.FromUnixTimeSeconds(1_900_000_000);

        var normalized = MarketEventNormalizer.Normalize(new InboundMessage(trade, received));

        await Assert.That(normalized).IsTypeOf<TradeEvent>();
        var value = (TradeEvent)normalized!;

        await Assert.That(value.Symbol).IsEqualTo("MESZ5");
        // SourceUsecs 2_000_000 times 10 is 20_000_000 ticks, two seconds after SourceSsboe; the
        // Ssboe value is not used.
        await Assert.That(value.Time).IsEqualTo(DateTimeOffset.FromUnixTimeSeconds(1_800_000_001).AddTicks(20_000_000));
        await Assert.That(value.Price).IsEqualTo(5_600.25);
        await Assert.That(value.Size).IsEqualTo(2);
        await Assert.That(value.Aggressor).IsEqualTo(Aggressor.Buy);
        await Assert.That(value.IsSnapshot).IsTrue();
        // Comes from HasVolume on the trade itself, with no presence bits set.
        await Assert.That(value.CumulativeVolume).IsEqualTo(10_000);
    }

    [Test]
    public async Task MissingTimestampFallsBackToReceiveTime()
    {
        // No Ssboe is set, and quotes never use a source stamp, so Timestamp falls through to the
        // receive time.
        var quote = new BestBidOffer
        {
            Symbol = "MESZ5",
            BidPrice = 5_600,
            BidSize64 = 10,
            AskPrice = 5_600.25,
            AskSize64 = 12
        };

        var received = DateTimeOffset.FromUnixTimeSeconds(1_900_000_000);

        var normalized = MarketEventNormalizer.Normalize(new InboundMessage(quote, received));

        await Assert.That(normalized).IsTypeOf<BboEvent>();
        var value = (BboEvent)normalized!;

        await Assert.That(value.Time).IsEqualTo(received);
        await Assert.That(value.BidPrice).IsEqualTo(5_600);
        await Assert.That(value.BidSize).IsEqualTo(10);
        await Assert.That(value.AskPrice).IsEqualTo(5_600.25);
        await Assert.That(value.AskSize).IsEqualTo(12);
    }

    [Test]
    public async Task BookLevelsFollowPriceArrays()
    {
        // Solo must reach BookUpdateType.Solo through the numeric cast in FromBook.
        var book = new OrderBook
        {
            Symbol = "MESZ5",
            UpdateType = OrderBook.Types.UpdateType.Solo,
            BidPrice = { 5_600, 5_599.75 },
            BidSize64 = { 10, 20 },
            AskPrice = { 5_600.25 },
            AskSize64 = { 12 }
        };

        var normalized = MarketEventNormalizer.Normalize(new InboundMessage(book, DateTimeOffset.UtcNow));

        await Assert.That(normalized).IsTypeOf<BookUpdateEvent>();
        var value = (BookUpdateEvent)normalized!;
        await Assert.That(value.UpdateType).IsEqualTo(BookUpdateType.Solo);
        await Assert.That(value.Bids.Count).IsEqualTo(2);
        await Assert.That(value.Asks.Count).IsEqualTo(1);
        await Assert.That(value.Bids[0].Price).IsEqualTo(5_600);
        // Sizes pair with prices by index: the second bid, 5_599.75, gets 20.
        await Assert.That(value.Bids[1].Size).IsEqualTo(20);
        await Assert.That(value.Asks[0].Size).IsEqualTo(12);
    }

    [Test]
    public async Task OrderBookUpdateTypeIsPreserved()
    {
        // A book with no levels still normalizes; ClearOrderBook becomes Clear only if both enums
        // give it the same number.
        var reset = new OrderBook
        {
            Symbol = "MESZ5",
            UpdateType = OrderBook.Types.UpdateType.ClearOrderBook
        };

        var normalized = MarketEventNormalizer.Normalize(new InboundMessage(reset, DateTimeOffset.UtcNow));

        await Assert.That(normalized).IsTypeOf<BookUpdateEvent>();
        await Assert.That(((BookUpdateEvent)normalized!).UpdateType).IsEqualTo(BookUpdateType.Clear);
    }

    [Test]
    public async Task LastTradePresenceBitsGatePriceSizeAndAggressor()
    {
        // PresenceBits 2 lacks the trade bit 1, so the print is dropped even though price, size
        // and aggressor are set.
        var withoutTradeBit = new InboundMessage(
            new LastTrade { Symbol = "MESZ5", TradePrice = 5_600, TradeSize64 = 2, Aggressor = LastTrade.Types.TransactionType.Buy, PresenceBits = 2 },
            DateTimeOffset.UtcNow);

        // Presence bits without the trade bit carry no print.
        await Assert.That(MarketEventNormalizer.Normalize(withoutTradeBit)).IsNull();

        // Bit 1 alone passes the gate, and the remaining fields are read as usual.
        var live = new InboundMessage(
            new LastTrade { Symbol = "MESZ5", TradePrice = 5_600.25, TradeSize64 = 2, Aggressor = LastTrade.Types.TransactionType.Buy, PresenceBits = 1 },
            DateTimeOffset.UtcNow);

        var normalized = (TradeEvent)MarketEventNormalizer.Normalize(live)!;

        await Assert.That(normalized.Price).IsEqualTo(5_600.25);
        await Assert.That(normalized.Size).IsEqualTo(2);
        await Assert.That(normalized.Aggressor).IsEqualTo(Aggressor.Buy);
    }

    [Test]
    public async Task SessionStatsFromTradeRequireExplicitPresenceBits()
    {
        var received = DateTimeOffset.UnixEpoch.AddSeconds(1_900_000_000);
        // Both stamps are positive, so Timestamp never reaches the receive time; the tuple only
        // feeds the message fields.
        var times = (SourceSsboe: 1_800_000_001, SourceUsecs: 0, Ssboe: 1_800_000_001, Usecs: 0);

        // No presence bits: volume present, a VWAP of 0 means absent
        // and must be skipped.
        var zeroVwap = new LastTrade { Symbol = "MESZ6", SourceSsboe = times.SourceSsboe, Ssboe = times.Ssboe, Volume = 12_345, Vwap = 0 };

        var stats = (SessionStatsEvent)MarketEventNormalizer.SessionStatsFromTrade(zeroVwap, received)!;
        await Assert.That(stats.CumulativeVolume).IsEqualTo(12_345);
        await Assert.That(stats.Vwap).IsNull();

        // A positive VWAP with no presence bits is taken from the set fields.
        var withVwap = new LastTrade { Symbol = "MESZ6", SourceSsboe = times.SourceSsboe, Ssboe = times.Ssboe, Volume = 42, Vwap = 5_601.75 };

        // Without presence bits the mask comes from HasVwap and HasVolume, so both values come
        // through: 5_601.75 and 42.
        var legacy = (SessionStatsEvent)MarketEventNormalizer.SessionStatsFromTrade(withVwap, received)!;
        await Assert.That(legacy.Vwap).IsEqualTo(5_601.75);
        await Assert.That(legacy.CumulativeVolume).IsEqualTo(42);

        // Explicit presence bits are authoritative.
        var bothBits = new LastTrade
        {
            Symbol = "MESZ6",
            SourceSsboe = times.SourceSsboe,
            Ssboe = times.Ssboe,
            Volume = 99,
            Vwap = 5_599.25,
            PresenceBits = 8 | 16
        };

        // Mask 8 | 16 is 24, selecting both volume and VWAP.
        var next = (SessionStatsEvent)MarketEventNormalizer.SessionStatsFromTrade(bothBits, received)!;
        await Assert.That(next.CumulativeVolume).IsEqualTo(99);
        await Assert.That(next.Vwap).IsEqualTo(5_599.25);

        // No bits and no volume or VWAP: nothing to carry.
        var empty = new LastTrade { Symbol = "MESZ6", SourceSsboe = times.SourceSsboe, Ssboe = times.Ssboe };
        // No Has flags and no bits leave both fields null, so null comes back instead of an empty
        // event.
        await Assert.That(MarketEventNormalizer.SessionStatsFromTrade(empty, received)).IsNull();
    }

    [Test]
    public async Task BestBidOfferPresenceBitsGateSidesLocallyAndForBroadcast()
    {
        // With no presence bits, the set bid and ask prices build mask 1 | 2, so both sides report
        // an update; ClearBits stays 0.
        var both = new InboundMessage(
            new BestBidOffer { Symbol = "MESZ5", BidPrice = 5_600, AskPrice = 5_600.25 },
            DateTimeOffset.UtcNow);

        var normalized = (BboEvent)MarketEventNormalizer.Normalize(both)!;

        await Assert.That(normalized.HasBidUpdate).IsTrue();
        await Assert.That(normalized.HasAskUpdate).IsTrue();
        await Assert.That(normalized.BidCleared).IsFalse();
        await Assert.That(normalized.AskCleared).IsFalse();
        await Assert.That(normalized.BidPrice).IsEqualTo(5_600);
        await Assert.That(normalized.AskPrice).IsEqualTo(5_600.25);

        // PresenceBits 1 marks only the bid; the ask price passes through as 0 because it was
        // never set.
        var bidOnly = new InboundMessage(
            new BestBidOffer { Symbol = "MESZ5", BidPrice = 5_600.25, BidSize64 = 3, PresenceBits = 1 },
            DateTimeOffset.UtcNow);

        normalized = (BboEvent)MarketEventNormalizer.Normalize(bidOnly)!;

        await Assert.That(normalized.HasBidUpdate).IsTrue();
        await Assert.That(normalized.HasAskUpdate).IsFalse();
        await Assert.That(normalized.AskPrice).IsEqualTo(0);

        // Clear bits mark a side as no quote; an ask clear leaves the bid
        // untouched.
        var askCleared = new InboundMessage(
            new BestBidOffer { Symbol = "MESZ5", ClearBits = 2 },
            DateTimeOffset.UtcNow);

        // ClearBits 2 matches AskBit; with no presence bits and no prices, neither side reports an
        // update.
        normalized = (BboEvent)MarketEventNormalizer.Normalize(askCleared)!;
        await Assert.That(normalized.HasBidUpdate).IsFalse();
        await Assert.That(normalized.AskCleared).IsTrue();
        await Assert.That(normalized.HasAskUpdate).IsFalse();

        var bidCleared = new InboundMessage(
            new BestBidOffer { Symbol = "MESZ5", ClearBits = 1 },
            DateTimeOffset.UtcNow);

        // ClearBits 1 matches BidBit, and the ask still shows no update.
        normalized = (BboEvent)MarketEventNormalizer.Normalize(bidCleared)!;
        await Assert.That(normalized.BidCleared).IsTrue();
        await Assert.That(normalized.HasAskUpdate).IsFalse();
    }
}
