using Welteno.MarketData;

namespace Welteno.Analytics;

/// <summary>One aggregated trade print, timestamped in microseconds.</summary>
public readonly record struct TradePrint(
    long TimeMicros, long PriceTicks, long Size, Aggressor Aggressor, bool Inferred = false);

/// <summary>One candle: OHLCV plus buy/sell split, delta and running cumulative delta.</summary>
public sealed class Candle
{
    /// <summary>
    /// Start of the bar in Unix seconds; this value is also the footprint dictionary key for the
    /// bar.
    /// </summary>
    public long Time { get; init; }              // bar start
    public double Open { get; set; }
    public double High { get; set; }
    public double Low { get; set; }
    public double Close { get; set; }
    public long Volume { get; set; }
    public long BuyVolume { get; set; }          // lifted the ask
    public long SellVolume { get; set; }         // hit the bid
    /// <summary>
    /// Computed on each read from the two sides, so it always agrees with them; a bar with no
    /// prints has delta 0.
    /// </summary>
    public long Delta => BuyVolume - SellVolume;
    public long DeltaMin { get; set; }           // lowest intrabar delta
    public long DeltaMax { get; set; }           // highest intrabar delta
    /// <summary>
    /// Cumulative delta carries across bars and includes this bar's own delta, so the previous
    /// bar's value plus this delta equals this value.
    /// </summary>
    public long Cvd { get; set; }                // cumulative delta incl. this bar
    public double Vwap { get; set; }             // volume-weighted avg price
    /// <summary>
    /// Stays meaningful only together with Vwap; a zero here does not by itself mean the bar had no
    /// price spread.
    /// </summary>
    public double VwapSd { get; set; }           // volume-weighted std dev around VWAP
    public int Trades { get; set; }
    /// <summary>The trading session this bar belongs to.</summary>
    public DateOnly Session { get; set; }
}

/// <summary>
/// Footprint cell: volume traded at one price within a candle, split by aggressor.
/// <para>
/// <b>Buy</b> = trades that lifted the ask (a market order aggressed against the
/// offer) — printed on the <i>right</i>. <b>Sell</b> = trades that hit the bid
/// (aggressed against the bid) — printed on the <i>left</i>.
/// </para>
/// </summary>
public readonly record struct FootprintCell(double Price, long BuyVolume, long SellVolume)
{
    /// <summary>Total volume traded at this price (buy + sell).</summary>
    public long Total => BuyVolume + SellVolume;

    /// <summary>Signed delta at this price: buy minus sell. Positive = net buying.</summary>
    public long Delta => BuyVolume - SellVolume;
}

/// <summary>One footprint cell set: the per-price cells of a candle, ready to render.</summary>
public sealed record FootprintCandle(
    long Time, IReadOnlyList<FootprintCell> Cells);
