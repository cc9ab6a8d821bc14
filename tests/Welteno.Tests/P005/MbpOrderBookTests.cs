/*
 * Builds an MbpOrderBook only from the BookUpdateEvents that MarketEventNormalizer makes of a
 * synthetic feed's messages. It then checks that the book ends synchronized, uncrossed and equal,
 * level by level, to the feed's own true bids and asks.
 */
using Welteno.MarketData;
using Welteno.OrderBook;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;

namespace Welteno.Tests.P005;

public sealed class MbpOrderBookTests
{
    [Test]
    public void BookBuiltFromTheNormalizedFeedMatchesTheServerBook()
    {
        var feed = new SyntheticMarketFeed("ESM6", "CME", 5_000, 0.25, 7, DateTimeOffset.UtcNow);
        var book = new MbpOrderBook("ESM6", 0.25);
        var messages = feed.Initial().ToList();
        // 200 steps of 250 ms, fifty seconds of feed after the initial messages.
        for (var i = 0; i < 200; i++)
            messages.AddRange(feed.Step(TimeSpan.FromMilliseconds(250)));

        var refused = 0;
        // Messages that normalize to anything other than a book update are skipped; every refused
        // update is counted.
        foreach (var message in messages)
            if (MarketEventNormalizer.Normalize(new InboundMessage(0, message, [], DateTimeOffset.UtcNow)) is BookUpdateEvent update
                && !book.Apply(update))
                refused++;

        // A depth of 1000 reaches every level the book holds.
        var snapshot = book.GetSnapshot(depth: 1_000);
        Assert.That(refused, Is.Zero);
        Assert.That(book.State, Is.EqualTo(BookState.Synchronized));
        Assert.That(snapshot.IsCrossed, Is.False);
        // Only true levels with a size above zero are compared.
        Assert.That(snapshot.Bids.ToDictionary(l => book.ToTicks(l.Price), l => l.Size),
            Is.EquivalentTo(feed.TrueBids.Where(l => l.Value > 0)));
        Assert.That(snapshot.Asks.ToDictionary(l => book.ToTicks(l.Price), l => l.Size),
            Is.EquivalentTo(feed.TrueAsks.Where(l => l.Value > 0)));
    }
}
