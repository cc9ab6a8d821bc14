/*
 * Feeds a MarketEngine built for the ES spec with book images, quotes, trades and session
 * statistics of one contract. It then checks what the engine builds from them: candles with delta
 * and VWAP, the session, the volume profile, footprints, stacked imbalances, deep trades and the
 * market view. All events are timed from one fixed minute, so candle times are that minute's Unix
 * seconds plus multiples of 60.
 */
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Tests.P006;

/// <summary>
/// <see cref="MarketEngine"/> of 003 fed book updates and trades of one ES contract.
/// </summary>
public sealed class MarketEngineTests
{
    const string Symbol = "ESM6";
    // A Wednesday, Globex open.
    static readonly DateTimeOffset Minute = new(2025, 3, 12, 14, 30, 0, TimeSpan.Zero);
    static readonly long MinuteSeconds = Minute.ToUnixTimeSeconds();

    static MarketEngine NewEngine() => new([InstrumentSpec.Es]);

    /// <summary>
    /// A trade the given number of seconds after the fixed minute.
    /// </summary>
    static TradeEvent Trade(double seconds, double price, long size, Aggressor side) =>
        new(Symbol, Minute.AddSeconds(seconds), price, size, side);

    /// <summary>
    /// A quote with bid size 20 and ask size 12, the sizes the market view reports in the first
    /// test.
    /// </summary>
    static BboEvent Bbo(double bid, double ask) =>
        new(Symbol, Minute, true, false, bid, 20, 3, true, false, ask, 12, 2, false);

    [Test]
    public void Trades_and_book_updates_build_candles_footprint_profile_stacked_imbalances_and_deep_trades()
    {
        var engine = NewEngine();
        engine.Process(new BookUpdateEvent(Symbol, Minute, BookUpdateType.SnapshotImage,
            [new(5000.25, 20, 3), new(5000, 15, 2)], [new(5000.5, 12, 2), new(5000.75, 30, 4)]));
        engine.Process(Bbo(5000.25, 5000.5));
        // Three 1-lot sells at 5000, 5000.25 and 5000.5, then three 10-lot buys at 5000.25, 5000.5
        // and 5000.75, all in the first minute. The 3-lot sell at second 62 opens the next candle.
        foreach (var trade in new[]
                 {
                     Trade(5.00, 5000, 1, Aggressor.Sell), Trade(5.01, 5000.25, 1, Aggressor.Sell),
                     Trade(5.02, 5000.5, 1, Aggressor.Sell), Trade(10.0, 5000.25, 10, Aggressor.Buy),
                     Trade(10.1, 5000.5, 10, Aggressor.Buy), Trade(10.2, 5000.75, 10, Aggressor.Buy),
                     Trade(62, 5000.5, 3, Aggressor.Sell),
                 })
            engine.Process(trade);

        var snapshot = engine.BuildSnapshot("ES");
        Assert.That(snapshot.Contract, Is.EqualTo(Symbol));
        // First candle: volume 33, 30 bought and 3 sold, delta 27 after dipping to -3, and VWAP
        // (15000.75 + 150015) / 33 = 5000.4773. The second candle adds 3 lots at 5000.5, so the
        // running VWAP is 180017.25 / 36 = 5000.4792 and the cumulative delta is 27 - 3 = 24.
        Assert.That(snapshot.Candles, Is.EqualTo(new[]
        {
            new UiCandle(MinuteSeconds, 5000, 5000.75, 5000, 5000.75, 33, 30, 3, 27, 27, 5000.4773, 0.2164) { DeltaMin = -3, DeltaMax = 27 },
            new UiCandle(MinuteSeconds + 60, 5000.5, 5000.5, 5000.5, 5000.5, 3, 0, 3, -3, 24, 5000.4792, 0.2073) { DeltaMin = -3, DeltaMax = -3 },
        }));
        Assert.That(snapshot.Session, Is.EqualTo(new UiSession("2025-03-12", 5000, 5000.75, 5000, 5000.5, null, null)));
        // Volume by price is 1, 11, 14 and 10 from 5000 upwards. That makes 5000.5 the point of
        // control, and 5000.25 to 5000.75 holds 35 of the 36 lots.
        Assert.That((snapshot.Profile!.Poc, snapshot.Profile.Vah, snapshot.Profile.Val, snapshot.Profile.Total),
            Is.EqualTo(((double?)5000.5, (double?)5000.75, (double?)5000.25, 36L)));
        Assert.That(engine.TakeCandles("ES", 60)!.Candles, Has.Length.EqualTo(2));

        var footprint = engine.BuildFootprint("ES", 60, MinuteSeconds, MinuteSeconds + 60);
        var first = footprint.Candles[0];
        Assert.That(first.Cells, Is.EqualTo(new[]
        {
            new UiFootprintCell(5000, 0, 1), new UiFootprintCell(5000.25, 10, 1),
            new UiFootprintCell(5000.5, 10, 1), new UiFootprintCell(5000.75, 10, 0),
        }));
        // Each of these levels took 10 in buys, against at most 1 sold at any level of the candle.
        Assert.That(first.BuyImbalances, Is.EqualTo(new[] { 5000.25, 5000.5, 5000.75 }));
        Assert.That(first.SellImbalances, Is.Empty);

        var (cells, tick) = engine.FootprintCandles("ES", 60, MinuteSeconds, MinuteSeconds + 60, 10);
        // The three adjacent buy imbalances form one zone of three levels holding 30 lots.
        var zone = StackedImbalance.Find(cells, tick, 300, 5, 3).Single();
        Assert.That((zone.Time, zone.Buy, zone.Levels, zone.Low, zone.High, zone.Volume),
            Is.EqualTo((MinuteSeconds, true, 3, 5000.25, 5000.75, 30L)));

        var (prints, _) = engine.TradesBetween("ES", MinuteSeconds, MinuteSeconds + 120);
        // The three 10-lot buys, within 0.2 seconds and over three ticks, are reported as one
        // 30-lot deep trade at 5000.5, above the threshold of 20.
        var (deep, threshold) = DeepTrades.Find(prints, tick, new DeepTradeSettings(20, 0, 10, 500, 4, 0, 10));
        Assert.That(threshold, Is.EqualTo(20));
        Assert.That(deep.Single(), Is.EqualTo(new DeepTrade(MinuteSeconds + 10, 5000.5, 30, true, DeepTradeKind.Battle,
            Orders: 3, Fills: 3, LargestOrder: 10, LargestFill: 10, Ticks: 3)));

        var market = engine.BuildMarket("ES", includeProfile: false)!;
        Assert.That(market.Trades.Select(t => t.A), Is.EqualTo(new[] { "S", "S", "S", "B", "B", "B", "S" }));
        Assert.That(market.Book!.State, Is.EqualTo("Synchronized"));
        Assert.That(market.Book.Bids.Select(l => (l.P, l.S, l.O)), Is.EqualTo(new[] { (5000.25, 20L, 3), (5000.0, 15L, 2) }));
        Assert.That(market.Bbo, Is.EqualTo(new UiBbo(5000.25, 20, 5000.5, 12)));
    }

    [Test]
    public void A_trade_without_aggressor_is_classified_against_the_last_quote()
    {
        var engine = NewEngine();
        // Against the quote 5000 / 5000.25, the trade at the ask counts as bought and the trade at
        // the bid as sold.
        engine.Process(Bbo(5000, 5000.25));
        engine.Process(Trade(1, 5000.25, 4, Aggressor.Unknown));
        engine.Process(Trade(2, 5000, 2, Aggressor.Unknown));

        var market = engine.BuildMarket("ES", false)!;
        Assert.That(market.Trades.Select(t => (t.A, t.I)), Is.EqualTo(new[] { ("B", true), ("S", true) }));
        var candle = engine.BuildSnapshot("ES").Candles.Single();
        Assert.That((candle.Buy, candle.Sell, candle.Delta), Is.EqualTo((4L, 2L, 2L)));
    }

    [Test]
    public void A_late_trade_is_put_back_in_its_own_candle()
    {
        var engine = NewEngine();
        // The trade at second 20 arrives after one at second 70 has opened the next candle, so it
        // must be folded back into the first candle. That candle's low and close become 4999, its
        // volume 6 and its delta 1 - 5 = -4. The second candle's running delta becomes -4 + 1 =
        // -3, and the whole change counts as one edit.
        engine.Process(Trade(10, 5000, 1, Aggressor.Buy));
        engine.Process(Trade(70, 5001, 1, Aggressor.Buy));
        engine.Process(Trade(20, 4999, 5, Aggressor.Sell));

        var candles = engine.BuildSnapshot("ES").Candles;
        Assert.That(candles.Select(c => (c.Time, c.Low, c.Close, c.Volume, c.Cvd)), Is.EqualTo(new[]
        {
            (MinuteSeconds, 4999.0, 4999.0, 6L, -4L),
            (MinuteSeconds + 60, 5001.0, 5001.0, 1L, -3L),
        }));
        Assert.That(engine.TradeStamp("ES").Edits, Is.EqualTo(1));
    }

    [Test]
    public void The_session_vwap_goes_on_from_weltenos_figure_once_past_it()
    {
        var engine = NewEngine();
        // The session statistics at second 30 give 4990 over 1000 lots. The trade at second 70 is
        // added to that figure, while the earlier trade at second 10 is not counted again.
        engine.Process(Trade(10, 5000, 10, Aggressor.Buy));
        engine.Process(new SessionStatsEvent(Symbol, Minute.AddSeconds(30), 4990, 1000, null, null, null));
        engine.Process(Trade(70, 5000, 10, Aggressor.Buy));

        var candles = engine.BuildSnapshot("ES").Candles;
        // Before the figure, the known trades alone; after it, the figure plus the trades since.
        Assert.That(candles.Select(c => c.Vwap), Is.EqualTo(new[] { 5000, Math.Round((4990.0 * 1000 + 5000 * 10) / 1010, 4) }));
        Assert.That(candles[1].VwapSd, Is.Zero, "the figure carries no spread");
        // PartialFrom is the first trade's time in milliseconds.
        Assert.That(engine.BuildSnapshot("ES").Session!.PartialFrom, Is.EqualTo(Minute.AddSeconds(10).ToUnixTimeMilliseconds()));
    }
}
