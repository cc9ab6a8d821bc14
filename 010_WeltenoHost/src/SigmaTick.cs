namespace Welteno.Host;

/// <summary>One event of a day's feed, in time order: either a trade, with its
/// price and size, or a quote, with its bid and ask and no price. The spread
/// guard reads the quotes and the strategy tester replays the trades.</summary>
public readonly record struct SigmaTick(
    long TimeMicros, double Price, double Bid = double.NaN,
    double Ask = double.NaN, long Size = 1)
{
    /// <summary>A quote carries no trade.</summary>
    public bool IsQuote => double.IsNaN(Price);
}
