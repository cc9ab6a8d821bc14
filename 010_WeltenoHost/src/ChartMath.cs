/*
 * Pure static math for a bar chart whose bars sit at integer "logical" indices, with the newest
 * bar at the right edge shifted by an offset counted in bars. X and Logical convert between bar
 * index and pixel, and the pan, zoom and clamp helpers keep that offset consistent. VisibleRange,
 * VisiblePriceRange and WithMargin chain together to auto-fit the price axis. Bars and SessionBars
 * rebuild time candles into renko, range, kagi, line-break, point-and-figure or per-session bars,
 * and HeikinAshi smooths candles one for one. The only shared state is the readonly step tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.Analytics;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

public static class ChartMath
{
    /// <summary>
    /// WithMargin adds this fraction of the range on each side, so a 100–110 range becomes
    /// 99.2–110.8.
    /// </summary>
    public const double AutoMargin = 0.08;
    /// <summary>
    /// Candidate time-axis label spacings in seconds. They must stay ascending, because
    /// TimeInterval returns the first one that fits.
    /// </summary>
    private static readonly int[] Intervals =
    [
        1, 5, 15, 30, 60, 120, 300, 600, 900, 1800, 3600,
        7200, 14400, 21600, 43200, 86400, 172800, 604800
    ];

    /// <summary>
    /// With no center, or in "follow" mode, the middle tracks the last price. In "manual" mode it
    /// stays put. Otherwise it jumps to the last price only once the price leaves an inner band.
    /// Example: span 100 and edgePercent 20 give edge 50 − 20 = 30, so the view recentres when the
    /// last price is more than 30 from the center.
    /// </summary>
    public static double RecenteredMiddle(string mode, double? center, double last, double span, int edgePercent)
    {
        if (!center.HasValue || mode == "follow")
            return last;
        if (mode == "manual")
            return center.Value;

        // edgePercent is clamped to 5–45, which keeps edge positive at between 5% and 45% of the
        // span.
        double edge = span / 2 - span * Math.Clamp(edgePercent, 5, 45) / 100;
        return Math.Abs(last - center.Value) > edge ? last : center.Value;
    }

    public static (double Low, double High) PriceRangeAfterWheel(double lo, double hi, double delta, double minHalf)
    {
        double centre = (lo + hi) / 2;
        // A positive delta shrinks the half-range (zooms in) by 1.1 per unit, and a negative delta
        // widens it. The range stays centred, and minHalf stops it from collapsing.
        double half = Math.Max((hi - lo) / 2 * Math.Pow(1.1, -delta), minHalf);
        return (centre - half, centre + half);
    }

    /// <summary>
    /// Snaps a price to the nearest of the bar's open, high, low and close. Because the comparison
    /// is strict, a tie keeps the earlier candidate, with open first.
    /// </summary>
    public static double MagnetPrice(double open, double high, double low, double close, double price)
    {
        double best = open;
        foreach (double candidate in new[] { high, low, close })
        {
            if (Math.Abs(candidate - price) < Math.Abs(best - price))
                best = candidate;
        }
        return best;
    }

    /// <summary>
    /// Picks a grid step near range/lines from 1, 2, 2.5, 5 or 10 times a power of ten, then rounds
    /// it to a whole number of ticks, never below one tick. Example: range 730 and 5 lines give raw
    /// 146, magnitude 100, step 200.
    /// </summary>
    public static double NiceStep(double range, int lines, double tick)
    {
        if (range <= 0 || lines <= 0)
            return tick;

        double raw = range / lines;
        double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
        // This is the fallback if no multiple reaches raw. Since 10·magnitude always exceeds raw,
        // the loop always replaces it.
        double step = magnitude * 10;
        foreach (double multiple in new[] { 1, 2, 2.5, 5, 10 })
        {
            if (multiple * magnitude >= raw)
            {
                step = multiple * magnitude;
                break;
            }
        }

        return Math.Max(tick, Math.Round(step / tick) * tick);
    }

    /// <summary>
    /// With fixedTicks set, steps are fixedTicks·tick times 1, 2 or 5 times powers of ten. It
    /// returns the first step whose labels, each minPixels tall, fit in height. Example: range 100,
    /// height 400 and minPixels 18 need a step of at least 4.5. Invalid input falls back to
    /// NiceStep with one line per 60 px, at least 2.
    /// </summary>
    public static double AxisStep(double range, double height, double tick, int fixedTicks, double minPixels = 18)
    {
        if (fixedTicks <= 0 || range <= 0 || height <= 0 || tick <= 0)
            return NiceStep(range, Math.Max(2, (int)(height / 60)), tick);

        double basic = fixedTicks * tick;
        for (double magnitude = 1; magnitude < 1e9; magnitude *= 10)
        {
            foreach (int multiple in new[] { 1, 2, 5 })
            {
                double step = basic * multiple * magnitude;
                if (range / step * minPixels <= height)
                    return step;
            }
        }
        return basic;
    }

    public static int TimeInterval(int timeframe, double barSpacing, double minPixels)
    {
        // Time covered per pixel. Spacing is floored at 0.01 to avoid dividing by zero.
        double secondsPerPixel = timeframe / Math.Max(0.01, barSpacing);
        foreach (int candidate in Intervals)
        {
            // An interval shorter than one bar is skipped. Example: timeframe 60 and spacing 6
            // give 10 s/px, and minPixels 80 then needs 800 s, so 900 is chosen.
            if (candidate >= timeframe && candidate / secondsPerPixel >= minPixels)
                return candidate;
        }
        return Intervals[^1];
    }

    public static (double Low, double High) WithMargin(double lo, double hi, double tick)
    {
        // Non-finite bounds, including the (+∞, −∞) that VisiblePriceRange returns for an empty
        // range, or an inverted range, reset to 0–1.
        if (!double.IsFinite(lo) || !double.IsFinite(hi) || lo > hi)
            return (0, 1);
        // A flat or sub-tick range is widened by two ticks each side before padding, so the axis
        // never has zero height.
        if (hi - lo < tick)
        {
            lo -= tick * 2;
            hi += tick * 2;
        }

        double pad = (hi - lo) * AutoMargin;
        return (lo - pad, hi + pad);
    }

    /// <summary>
    /// Returns bar indices from one bar beyond the left edge to one beyond the right edge, clamped
    /// to existing bars. With count 0 this gives (0, −1), an empty range. Example: count 100, width
    /// 600, spacing 6 and offset 0 give (0, 99).
    /// </summary>
    public static (int From, int To) VisibleRange(int count, double width, double spacing, double offset)
    {
        int from = (int)Math.Floor(count - 1 + offset - width / spacing - 1);
        int to = (int)Math.Ceiling(count - 1 + offset + 1);
        return (Math.Max(0, from), Math.Min(count - 1, to));
    }

    /// <summary>
    /// Maps a bar index to the pixel centre of that bar. The last bar sits offset + 0.5 bar widths
    /// left of the right edge, so a positive offset leaves empty space on the right. Logical is the
    /// exact inverse.
    /// </summary>
    public static double X(double logical, int count, double width, double spacing, double offset)
    {
        return width - (count - 1 - logical + offset + 0.5) * spacing;
    }

    public static double Logical(double x, int count, double width, double spacing, double offset)
    {
        return count - 1 + offset + 0.5 - (width - x) / spacing;
    }

    /// <summary>
    /// Limits scrolling so that at least keep bars stay on screen. The lower bound keeps the first
    /// keep bars at the right edge, and the upper bound keeps the last keep bars at the left edge.
    /// Example: 100 bars visible, count 500 and keep 3 give −497…97.
    /// </summary>
    public static double ClampOffset(double offset, int count, double width, double spacing, int keepVisible = 3)
    {
        double visible = width / spacing;
        int keep = Math.Min(keepVisible, Math.Max(1, count));
        return Math.Clamp(offset, Math.Min(keep - count, 0), Math.Max(visible - keep, 0));
    }

    public static double CapZoomOutOffset(double zoomed, double previous, double oldSpacing, double newSpacing, double rightOffset)
    {
        // Only when zooming out (spacing shrinks) from a non-negative offset is the right-side gap
        // capped at the larger of the previous offset and rightOffset, so zooming out does not
        // keep widening the empty area.
        return newSpacing < oldSpacing && previous >= 0 ? Math.Min(zoomed, Math.Max(previous, rightOffset)) : zoomed;
    }

    public static double OffsetAfterPan(double offset, double pixels, double spacing)
    {
        // Dragging right by positive pixels lowers the offset and reveals older bars. Example: 30
        // px at spacing 6 moves 5 bars.
        return offset - pixels / spacing;
    }

    /// <summary>
    /// Keeps the bar under pixel x fixed while spacing changes. It takes that bar's logical index
    /// at the old spacing, then solves X(logical) = x for the offset at the new spacing.
    /// </summary>
    public static double OffsetAfterZoom(double x, int count, double width, double oldSpacing, double newSpacing, double offset)
    {
        double logical = Logical(x, count, width, oldSpacing, offset);
        return (width - x) / newSpacing - (count - 1 - logical) - 0.5;
    }

    /// <summary>
    /// Dispatches on the chart type string. Box, range and reversal sizes come from look settings
    /// in ticks, each at least 1. Empty input, a non-positive tick or an unknown type returns the
    /// input array unchanged.
    /// </summary>
    public static UiCandle[] Bars(UiCandle[] c, string type, ChartLook look, double tick)
    {
        if (c.Length == 0 || tick <= 0)
            return c;
        return type switch
        {
            "renko" => Renko(c, Math.Max(1, look.RenkoTicks) * tick),
            "range" => RangeBars(c, Math.Max(1, look.RangeTicks) * tick),
            "kagi" => Kagi(c, Math.Max(1, look.KagiTicks) * tick),
            "linebreak" => LineBreak(c, Math.Max(1, look.LineBreakLines)),
            "pnf" => PointFigure(c, Math.Max(1, look.PnfBoxTicks) * tick, Math.Max(1, look.PnfReversal)),
            _ => c
        };
    }

    /// <summary>
    /// Merges candles into one bar per trading session, or per cash-hours window when cash is
    /// given. The bar is stamped with the window start. Candles outside the window are dropped. The
    /// window starts at MinValue bounds, so the first candle always opens a new bar.
    /// </summary>
    public static UiCandle[] SessionBars(UiCandle[] c, (int OpenMinute, int CloseMinute)? cash)
    {
        var bars = new List<UiCandle>();
        long from = long.MinValue;
        long until = long.MinValue;
        foreach (var candle in c)
        {
            if (candle.Time >= from && candle.Time < until)
            {
                var prior = bars[^1];
                // Extremes and flow totals accumulate. Close, Cvd and Vwap are running values, so
                // they take the latest candle's values instead of being summed.
                bars[^1] = prior with
                {
                    High = Math.Max(prior.High, candle.High),
                    Low = Math.Min(prior.Low, candle.Low),
                    Close = candle.Close,
                    Volume = prior.Volume + candle.Volume,
                    Buy = prior.Buy + candle.Buy,
                    Sell = prior.Sell + candle.Sell,
                    Delta = prior.Delta + candle.Delta,
                    Cvd = candle.Cvd,
                    Vwap = candle.Vwap
                };
                continue;
            }

            var time = DateTimeOffset.FromUnixTimeSeconds(candle.Time);
            var session = SessionProfileRules.TradingSession(SessionCalendar.SessionDate(time));
            (long start, long end) = cash is { } hours ? CashHours.Bounds(session.Start, hours) : (session.Start, session.End);
            if (candle.Time >= start && candle.Time < end)
            {
                (from, until) = (start, end);
                bars.Add(candle with { Time = from });
            }
        }

        return bars.ToArray();
    }

    /// <summary>
    /// Builds a derived bar from a source candle. High and low are widened to contain open and
    /// close, and Delta is recomputed as buy − sell.
    /// </summary>
    private static UiCandle Bar(UiCandle src, double open, double high, double low, double close, long volume, long buy, long sell)
    {
        return src with
        {
            Open = open,
            High = Math.Max(high, Math.Max(open, close)),
            Low = Math.Min(low, Math.Min(open, close)),
            Close = close,
            Volume = volume,
            Buy = buy,
            Sell = sell,
            Delta = buy - sell
        };
    }

    /// <summary>
    /// Bricks sit on a grid of brick-sized steps that starts from the first close floored.
    /// Continuing in the same direction needs a one-brick move, while a reversal needs two, and the
    /// reversal brick starts at the far edge of the previous brick. Example: brick 1, down brick
    /// 101→100, anchor 100, so the next up threshold is 102 and a close of 102.3 draws 101→102.
    /// </summary>
    private static UiCandle[] Renko(UiCandle[] c, double brick)
    {
        var bars = new List<UiCandle>();
        double anchor = Math.Floor(c[0].Close / brick) * brick;
        long volume = 0, buy = 0, sell = 0;
        int direction = 0;
        foreach (var candle in c)
        {
            volume += candle.Volume;
            buy += candle.Buy;
            sell += candle.Sell;
            // A single candle can emit several bricks. Volume gathered so far goes to the first
            // brick, and the reset below leaves later bricks from the same candle with zero
            // volume.
            while (true)
            {
                double up = anchor + brick * (direction < 0 ? 2 : 1);
                double down = anchor - brick * (direction > 0 ? 2 : 1);
                if (candle.Close >= up)
                {
                    double open = direction < 0 ? anchor + brick : anchor;
                    bars.Add(Bar(candle, open, open + brick, open, open + brick, volume, buy, sell));
                    anchor = open + brick;
                    direction = 1;
                }
                else if (candle.Close <= down)
                {
                    double open = direction > 0 ? anchor - brick : anchor;
                    bars.Add(Bar(candle, open, open, open - brick, open - brick, volume, buy, sell));
                    anchor = open - brick;
                    direction = -1;
                }
                else
                {
                    break;
                }
                volume = buy = sell = 0;
            }
        }

        // Leftover volume, or the case where no brick formed at all, produces a trailing partial
        // bar from the last brick close (or the anchor) to the last close.
        if (c.Length > 0 && (volume > 0 || bars.Count == 0))
        {
            var last = c[^1];
            double prior = bars.Count == 0 ? anchor : bars[^1].Close;
            bars.Add(Bar(last, prior, Math.Max(prior, last.Close), Math.Min(prior, last.Close), last.Close, volume, buy, sell));
        }
        return bars.ToArray();
    }

    /// <summary>
    /// Walks each candle's open, high, low and close in that order. A bar closes at the price whose
    /// high−low span first reaches range, so gaps can overshoot it, and the next bar opens at that
    /// price. Example: range 2 and prices 100, 101.5, 99.5 give bar 100/101.5/99.5/99.5.
    /// </summary>
    private static UiCandle[] RangeBars(UiCandle[] c, double range)
    {
        var bars = new List<UiCandle>();
        double? open = null;
        double high = 0, low = 0;
        long volume = 0, buy = 0, sell = 0;
        UiCandle? source = null;
        foreach (var candle in c)
        {
            foreach (double price in new[] { candle.Open, candle.High, candle.Low, candle.Close })
            {
                // ??= evaluates its right side only while open is null, so high and low are seeded
                // only by the very first price.
                open ??= high = low = price;
                high = Math.Max(high, price);
                low = Math.Min(low, price);
                if (high - low < range)
                    continue;

                double close = price;
                bars.Add(Bar(candle, open.Value, high, low, close, volume, buy, sell));
                open = close;
                high = low = close;
                volume = buy = sell = 0;
            }
            // A candle's volume is added after its prices are walked, so bars closed inside it
            // carry only earlier candles' volume, and its own volume goes to the next bar.
            volume += candle.Volume;
            buy += candle.Buy;
            sell += candle.Sell;
            source = candle;
        }
        if (open is { } value && source is { } candidate)
            bars.Add(Bar(candidate, value, high, low, candidate.Close, volume, buy, sell));
        return bars.ToArray();
    }

    /// <summary>
    /// Uses closes only. The first line starts once price moves reversal away from the first close,
    /// then extends while price makes new extremes. A move of reversal against the extreme finishes
    /// the line at that extreme. Example: reversal 5 and closes 100, 106, 110, 104 finish 100→110,
    /// then start down from 110.
    /// </summary>
    private static UiCandle[] Kagi(UiCandle[] c, double reversal)
    {
        var bars = new List<UiCandle>();
        double open = c[0].Close, extreme = open;
        int direction = 0;
        long volume = 0, buy = 0, sell = 0;
        UiCandle? source = null;
        foreach (var candle in c)
        {
            volume += candle.Volume;
            buy += candle.Buy;
            sell += candle.Sell;
            source = candle;
            double price = candle.Close;
            if (direction == 0)
            {
                if (Math.Abs(price - open) >= reversal)
                {
                    direction = price > open ? 1 : -1;
                    extreme = price;
                }
            }
            else if (direction > 0 && price > extreme)
            {
                extreme = price;
            }
            else if (direction < 0 && price < extreme)
            {
                extreme = price;
            }
            else if (Math.Abs(price - extreme) >= reversal)
            {
                bars.Add(Bar(candle, open, Math.Max(open, extreme), Math.Min(open, extreme), extreme, volume, buy, sell));
                open = extreme;
                extreme = price;
                direction = -direction;
                volume = buy = sell = 0;
            }
        }
        // The unfinished line is always appended. If no move ever reached reversal, it is a flat
        // bar at the first close.
        if (source is { } candidate)
            bars.Add(Bar(candidate, open, Math.Max(open, extreme), Math.Min(open, extreme), extreme, volume, buy, sell));
        return bars.ToArray();
    }

    /// <summary>
    /// Candles whose close equals their open are skipped until the first line. If every candle is
    /// like that, the result is empty.
    /// </summary>
    private static UiCandle[] LineBreak(UiCandle[] c, int lines)
    {
        var bars = new List<UiCandle>();
        long volume = 0, buy = 0, sell = 0;
        foreach (var candle in c)
        {
            volume += candle.Volume;
            buy += candle.Buy;
            sell += candle.Sell;
            if (bars.Count == 0)
            {
                if (candle.Close != candle.Open)
                {
                    bars.Add(Bar(candle, candle.Open, Math.Max(candle.Open, candle.Close), Math.Min(candle.Open, candle.Close), candle.Close, volume, buy, sell));
                    volume = buy = sell = 0;
                }
                continue;
            }
            // A new line needs a close beyond the highest or lowest body among the last `lines`
            // lines. Closes in between are skipped, and their volume carries forward.
            var recent = bars.Skip(Math.Max(0, bars.Count - lines)).ToList();
            double max = recent.Max(b => Math.Max(b.Open, b.Close));
            double min = recent.Min(b => Math.Min(b.Open, b.Close));
            var last = bars[^1];
            bool bullish = last.Close >= last.Open;
            if (candle.Close > max)
                bars.Add(Bar(candle, bullish ? last.Close : Math.Max(last.Open, last.Close), candle.Close, bullish ? last.Close : Math.Max(last.Open, last.Close), candle.Close, volume, buy, sell));
            else if (candle.Close < min)
                bars.Add(Bar(candle, bullish ? Math.Min(last.Open, last.Close) : last.Close, bullish ? Math.Min(last.Open, last.Close) : last.Close, candle.Close, candle.Close, volume, buy, sell));
            else
                continue;
            volume = buy = sell = 0;
        }
        return bars.ToArray();
    }

    /// <summary>
    /// Column tops are floored to the box grid and bottoms ceiled. A column continues on a one-box
    /// extension and reverses once price moves reversal boxes against its extreme. Example: box 1,
    /// reversal 3 and an X top of 110, then a low of 106.5 ≤ 107, emit the X column and start an O
    /// column from 109 down to 107.
    /// </summary>
    private static UiCandle[] PointFigure(UiCandle[] c, double box, int reversal)
    {
        var bars = new List<UiCandle>();
        int direction = 0;
        double high = Math.Floor(c[0].Close / box) * box;
        double low = high;
        long volume = 0, buy = 0, sell = 0;
        UiCandle? source = null;
        foreach (var candle in c)
        {
            volume += candle.Volume;
            buy += candle.Buy;
            sell += candle.Sell;
            source = candle;
            if (direction == 0)
            {
                if (candle.High >= high + box)
                {
                    direction = 1;
                    high = Math.Floor(candle.High / box) * box;
                }
                else if (candle.Low <= low - box)
                {
                    direction = -1;
                    low = Math.Ceiling(candle.Low / box) * box;
                }
            }
            else if (direction > 0)
            {
                if (candle.High >= high + box)
                {
                    high = Math.Floor(candle.High / box) * box;
                }
                else if (candle.Low <= high - box * reversal)
                {
                    // A finished X column is a rising bar from its bottom to its top. The new O
                    // column begins one box below that top.
                    bars.Add(Bar(candle, low, high, low, high, volume, buy, sell));
                    volume = buy = sell = 0;
                    direction = -1;
                    low = Math.Ceiling(candle.Low / box) * box;
                    high -= box;
                }
            }
            else if (candle.Low <= low - box)
            {
                low = Math.Ceiling(candle.Low / box) * box;
            }
            else if (candle.High >= low + box * reversal)
            {
                // A finished O column is a falling bar from its top to its bottom. The new X
                // column begins one box above that bottom.
                bars.Add(Bar(candle, high, high, low, low, volume, buy, sell));
                volume = buy = sell = 0;
                direction = 1;
                high = Math.Floor(candle.High / box) * box;
                low += box;
            }
        }
        // The open column is appended only if a column ever started. If price never moved a full
        // box, the result is empty.
        if (source is { } candidate && direction != 0)
            bars.Add(direction > 0
                ? Bar(candidate, low, high, low, high, volume, buy, sell)
                : Bar(candidate, high, high, low, low, volume, buy, sell));
        return bars.ToArray();
    }

    /// <summary>
    /// Returns a new array of the same length with all other fields copied. Each close is the OHLC
    /// average, and each open is the midpoint of the previous smoothed open and close. The first
    /// open is the midpoint of the raw open and close.
    /// </summary>
    public static UiCandle[] HeikinAshi(UiCandle[] c)
    {
        var result = new UiCandle[c.Length];
        double open = 0, close = 0;
        for (int i = 0; i < c.Length; i++)
        {
            double nextClose = (c[i].Open + c[i].High + c[i].Low + c[i].Close) / 4;
            double nextOpen = i == 0 ? (c[i].Open + c[i].Close) / 2 : (open + close) / 2;
            result[i] = c[i] with
            {
                Open = nextOpen,
                Close = nextClose,
                High = Math.Max(c[i].High, Math.Max(nextOpen, nextClose)),
                Low = Math.Min(c[i].Low, Math.Min(nextOpen, nextClose))
            };
            open = nextOpen;
            close = nextClose;
        }
        return result;
    }

    /// <summary>
    /// Scans indices from through to inclusive, which must lie within candles. When from &gt; to it
    /// returns (+∞, −∞).
    /// </summary>
    public static (double Low, double High) VisiblePriceRange(UiCandle[] candles, int from, int to)
    {
        double low = double.PositiveInfinity;
        double high = double.NegativeInfinity;
        for (int i = from; i <= to; i++)
        {
            if (candles[i].Low < low)
                low = candles[i].Low;
            if (candles[i].High > high)
                high = candles[i].High;
        }
        return (low, high);
    }
}
