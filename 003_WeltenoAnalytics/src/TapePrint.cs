namespace Welteno.Analytics;

using Welteno.MarketData;

/// <summary>One decoded trade print: which side hit, and whether the aggressor
/// was actually reported or derived from the book at the print.</summary>
/// <param name="Seq">The print's sequence number.</param>
/// <param name="TimeMicros">Seconds since midnight, microseconds.</param>
/// <param name="Price">The print's price.</param>
/// <param name="Size">The print's size.</param>
/// <param name="Aggressor">Which side the trade hit.</param>
/// <param name="Inferred">True when <paramref name="Aggressor"/> was derived from the book rather than reported.</param>
public readonly record struct TapePrint(long Seq, long TimeMicros, double Price, long Size, Aggressor Aggressor, bool Inferred);
