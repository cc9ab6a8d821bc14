/*
 * Feeds hand-built best-bid-offer and trade events into a BookActDetector with default settings
 * and a 0.25 tick, then reads its Acts. Prints with no aggressor that climb from the ask are
 * expected to form one buyers' sweep. Repeated sell prints at one price are expected to form a
 * buyers' absorption that turns Ceded once a sell trades below it.
 */
using Welteno.MarketData;

namespace Welteno.Tests.P005;

public sealed class BookActDetectorTests
{
    private static readonly DateTimeOffset T0 = new(2026, 3, 2, 15, 0, 0, TimeSpan.Zero);

    [Test]
    public void PrintsWithoutSideClimbingThroughTheAskAreASweepByBuyers()
    {
        var detector = new BookActDetector(new BookActSettings(), 0.25);
        // The quote puts the ask at 100.25, where the first print lands.
        detector.Process(new BboEvent("ESM6", T0, true, false, 100, 5, 1, true, false, 100.25, 5, 1, false));

        // No aggressor from the feed: at or above the ask, the print is a buyer's.
        for (var i = 0; i < 3; i++)
            detector.Process(new TradeEvent("ESM6", T0.AddMilliseconds(50 * (i + 1)), 100.25 + 0.25 * i, 10, Aggressor.Unknown));

        var sweep = detector.Acts.Single(a => a.Kind == BookActKind.Sweep);
        Assert.That((sweep.Buyers, sweep.Volume, sweep.Price), Is.EqualTo((true, 30L, 100.75)));
    }

    [Test]
    public void SellersHeldAtOnePriceMakeAnAbsorptionThatCedesWhenTradedThrough()
    {
        var detector = new BookActDetector(new BookActSettings(), 0.25);
        // Nine sells of 4 lots at 100, 400 ms apart, end at 3.2 s. The sell below at 3.5 s follows
        // soon after.
        for (var i = 0; i <= 8; i++)
            detector.Process(new TradeEvent("ESM6", T0.AddMilliseconds(400 * i), 100, 4, Aggressor.Sell));

        var held = detector.Acts.Single(a => a.Kind == BookActKind.Absorption);
        Assert.That((held.Buyers, held.Price, held.State), Is.EqualTo((true, 100d, BookActState.Testing)));

        detector.Process(new TradeEvent("ESM6", T0.AddMilliseconds(3_500), 99.75, 6, Aggressor.Sell));

        Assert.That(detector.Acts.Single(a => a.Kind == BookActKind.Absorption).State, Is.EqualTo(BookActState.Ceded));
    }
}
