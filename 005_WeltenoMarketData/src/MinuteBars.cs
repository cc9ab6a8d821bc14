namespace Welteno.MarketData;

/// <summary>An OHLCV bar for one minute, keyed by its time marker in Unix seconds.</summary>
public sealed record MinuteBar(long Marker, double Open, double High, double Low, double Close, long Volume);

/// <summary>An OHLCV bar keyed by its aligned start time in Unix seconds.</summary>
public sealed record WaitingBar(long Start, double Open, double High, double Low, double Close, long Volume);

/// <summary>Volume traded at one price, split into buy, sell and neutral volume.</summary>
public readonly record struct ProfileLevel(double Price, long Buy, long Sell, long Neutral)
{
    public long Total => Buy + Sell + Neutral;
}

public sealed record ProfileMinuteBar(long Marker, double Open, double High, double Low, double Close,
    long Volume, IReadOnlyList<ProfileLevel> Levels);

public static class MinuteBars
{
    /// <summary>Aligns bars against known trades. Known trade sizes are summed
    /// per minute and each bar's volume is compared with the sum for its own
    /// minute and for the minute before; if the previous minute matches at
    /// least as often, the bars are moved back one minute. Empty bars are
    /// dropped, one bar is kept per start, and both scores are returned.</summary>
    public static (List<WaitingBar> Bars, int Score, int ScoreMinus1m) Align(IReadOnlyList<MinuteBar> bars,
        IReadOnlyList<TradeEvent> known)
    {
        var counts = new Dictionary<long, long>();
        foreach (TradeEvent k in known)
        {
            // Rounds down to the minute start, e.g. 125 becomes 120.
            long start = k.Time.ToUnixTimeSeconds() / 60 * 60;
            counts[start] = counts.GetValueOrDefault(start) + k.Size;
        }

        // The first and last known minutes may be incomplete, so they are not compared.
        if (counts.Count > 0) counts.Remove(counts.Keys.Min());
        if (counts.Count > 0) counts.Remove(counts.Keys.Max());

        int score = 0, minus1 = 0;
        foreach (MinuteBar b in bars)
        {
            long start = b.Marker / 60 * 60;
            if (counts.TryGetValue(start, out long v) && v == b.Volume) score++;
            if (counts.TryGetValue(start - 60, out long w) && w == b.Volume) minus1++;
        }

        // A tie, including both scores zero, picks the one-minute shift, so only a strict win for
        // the bar's own minute keeps the markers as they are.
        int shift = score > minus1 ? 0 : 60;
        var aligned = bars.Where(b => b.Volume > 0)
            .Select(b => new WaitingBar(b.Marker / 60 * 60 - shift, b.Open, b.High, b.Low, b.Close, b.Volume))
            .GroupBy(b => b.Start).Select(g => g.Last()).OrderBy(b => b.Start).ToList();
        return (aligned, score, minus1);
    }

    /// <summary>Builds higher-timeframe bars from minute bars; a timeframe
    /// that starts before the first bar is skipped.</summary>
    public static List<WaitingBar> Aggregate(IReadOnlyList<WaitingBar> bars, int timeframe)
    {
        var result = new List<WaitingBar>();
        // A timeframe below one minute or not a whole number of minutes yields no bars.
        if (bars.Count == 0 || timeframe < 60 || timeframe % 60 != 0) return result;

        long waitingStart = bars[0].Start;
        foreach (var g in bars.GroupBy(b => b.Start / timeframe * timeframe))
        {
            // Any group keyed before the first bar's start began before the data, so it would be
            // partial and is left out; e.g. timeframe 300 with a first start of 120 skips the
            // group at 0.
            if (g.Key < waitingStart) continue;
            var group = g.ToList();
            // Open and close come from the first and last bars in input order, so bars must
            // already be sorted by start, as Align returns them.
            result.Add(new WaitingBar(g.Key, group[0].Open, group.Max(b => b.High), group.Min(b => b.Low),
                group[^1].Close, group.Sum(b => b.Volume)));
        }
        return result;
    }
}
