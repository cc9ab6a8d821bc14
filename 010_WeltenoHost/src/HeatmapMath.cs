/*
 * Integer math for a tick-by-time heatmap of per-tick sizes. Rows are placed relative to an anchor
 * tick at the middle row, and step presets are chosen for axis labels and column widths. Snapshots
 * of (tick, size) levels are diffed against caller-owned dictionaries, which ApplyChanges and
 * UpdateMemory mutate in place. Sizes map to a 0–255 intensity, and named colour stops expand into
 * a 256-entry linear palette.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

public static class HeatmapMath
{
    /// <summary>
    /// Column width presets in seconds, ascending, stepped through by NextColumnSeconds.
    /// </summary>
    private static readonly int[] ColumnSeconds = [1, 2, 5, 10, 15, 30, 60];

    /// <summary>
    /// The anchor tick sits on row height/2, and higher ticks get smaller row numbers. Example:
    /// height 200, anchor 5000 and tick 5010 give row 90.
    /// </summary>
    public static int Row(long tick, long anchor, int height)
    {
        return height / 2 - (int)(tick - anchor);
    }

    public static bool NeedsShift(long tick, long anchor, int height, int margin)
    {
        // True once a tick is within margin rows of the top or bottom. Example: height 200 and
        // margin 20 shift beyond 80 ticks from the anchor.
        return Math.Abs(tick - anchor) > height / 2 - margin;
    }

    /// <summary>
    /// The window is measured from the newest trade's T, not from a clock. The result is a deferred
    /// query over trades.
    /// </summary>
    public static IEnumerable<UiTrade> RecentTrades(IReadOnlyList<UiTrade> trades, double windowMs = 2000)
    {
        if (trades.Count == 0)
            return [];

        double newest = trades.Max(t => t.T);
        return trades.Where(t => newest - t.T <= windowMs);
    }

    /// <summary>
    /// Emits new or resized levels, plus (tick, 0) for each previous tick absent from current.
    /// Applying the result with ApplyChanges turns previous into current.
    /// </summary>
    public static (long Tick, long Size)[] ColumnChanges(IReadOnlyDictionary<long, long> previous, IReadOnlyList<(long Tick, long Size)> current)
    {
        var changes = new List<(long Tick, long Size)>();
        var present = new HashSet<long>();
        foreach (var level in current)
        {
            present.Add(level.Tick);
            if (!previous.TryGetValue(level.Tick, out var old) || old != level.Size)
                changes.Add(level);
        }
        foreach (long tick in previous.Keys)
        {
            if (!present.Contains(tick))
                changes.Add((tick, 0));
        }
        return changes.ToArray();
    }

    public static void ApplyChanges(Dictionary<long, long> state, IReadOnlyList<(long Tick, long Size)> changes)
    {
        foreach (var (tick, size) in changes)
        {
            // A size of 0 marks removal, so a level never stays stored at zero.
            if (size == 0)
                state.Remove(tick);
            else
                state[tick] = size;
        }
    }

    /// <summary>
    /// When two labels of the given height overlap, both are moved apart around their midpoint, and
    /// the pair is then kept within top…bottom. Example: height 14, 100 and 106 become 96 and 110.
    /// </summary>
    public static (float Upper, float Lower) SeparateLabels(float upper, float lower, float height, float top, float bottom)
    {
        if (lower - upper < height)
        {
            float centre = (upper + lower) / 2;
            upper = centre - height / 2;
            lower = centre + height / 2;
        }
        if (upper < top)
        {
            float old = top;
            lower = Math.Max(lower, top + height);
            upper = old;
        }
        if (lower > bottom)
        {
            float old = Math.Min(upper, bottom - height);
            lower = bottom;
            upper = old;
        }
        return (upper, lower);
    }

    public static int NextColumnSeconds(int current, double wheel)
    {
        // Snaps to the first preset at or above current, or to the largest. A positive wheel then
        // moves to a shorter preset and a negative one to a longer, clamped at the ends. Example:
        // 7 with a negative wheel gives 15.
        int index = Array.FindIndex(ColumnSeconds, s => s >= current);
        if (index < 0)
            index = ColumnSeconds.Length - 1;
        index = Math.Clamp(index + (wheel > 0 ? -1 : wheel < 0 ? 1 : 0), 0, ColumnSeconds.Length - 1);
        return ColumnSeconds[index];
    }

    public static long BubbleSize(long buy, long sell, string mode, int minSize)
    {
        // "delta" mode sizes by the buy−sell imbalance, and other modes by total volume. Anything
        // below minSize is suppressed as 0.
        long size = mode == "delta" ? Math.Abs(buy - sell) : buy + sell;
        return size == 0 || size < minSize ? 0 : size;
    }

    /// <summary>
    /// Keeps the last known size per tick. Entries inside the tick span of the new snapshot are
    /// replaced by it, so levels that vanished there are forgotten. Entries farther than keep from
    /// center are dropped. Example: span 4990–5010, center 5000 and keep 500 keep 4980, replace
    /// 5003 and drop 5600.
    /// </summary>
    public static void UpdateMemory(
        Dictionary<long, long> memory,
        IReadOnlyList<(long Tick, long Size)> levels,
        long center,
        int keep)
    {
        if (levels.Count == 0)
            return;
        long low = long.MaxValue, high = long.MinValue;
        foreach (var (tick, _) in levels)
        {
            if (tick < low)
                low = tick;
            if (tick > high)
                high = tick;
        }

        foreach (long tick in memory.Keys.ToList())
        {
            if ((tick >= low && tick <= high) || Math.Abs(tick - center) > keep)
                memory.Remove(tick);
        }

        foreach (var (tick, size) in levels)
        {
            if (size > 0)
                memory[tick] = size;
        }
    }

    /// <summary>
    /// Smallest preset row-label step whose height reaches minHeight pixels. Example: 3 px per tick
    /// gives 5 (15 px).
    /// </summary>
    public static int RowStep(double tickHeight, double minHeight = 13)
    {
        foreach (int step in new[] { 1, 2, 4, 5, 10, 20, 25, 50, 100, 200, 500 })
        {
            if (step * tickHeight >= minHeight)
                return step;
        }
        return 1000;
    }

    public static int TimeStep(double secondsPerPixel, double minPixels = 110)
    {
        // Example: 0.5 s/px with minPixels 110 rejects 30 (60 px) and returns 60 (120 px).
        foreach (int step in new[] { 1, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200 })
        {
            if (step / Math.Max(0.000001, secondsPerPixel) >= minPixels)
                return step;
        }
        return 14400;
    }

    /// <summary>
    /// A previous bucket of 0 means nothing has been drawn yet. Non-advancing buckets add nothing,
    /// and large jumps are capped at capacity.
    /// </summary>
    public static int ColumnsToAdd(long previousBucket, long bucket, int capacity)
    {
        return previousBucket == 0 || bucket <= previousBucket
            ? 0
            : (int)Math.Min(bucket - previousBucket, capacity);
    }

    public static int Intensity(long size, int maxSize)
    {
        return Intensity(size, maxSize, 50, 50, 0);
    }

    public static int Intensity(long size, int maxSize, int contrast, int brightness, int threshold)
    {
        if (size <= 0)
            return 0;

        // The size is taken relative to maxSize and capped at 1. threshold is a percentage below
        // which cells stay blank.
        double normalized = Math.Min(1, size / (double)Math.Max(1, maxSize));
        if (normalized * 100 < threshold)
            return 0;

        // Contrast 50 gives gamma 0.5, and each 25 points doubles or halves it. Brightness scales
        // gain the same way. Example with defaults: size 25 of 100 gives √0.25·255 ≈ 127, and any
        // positive size that passes threshold yields at least 1.
        double gamma = .5 * Math.Pow(2, (contrast - 50) / 25.0);
        double gain = Math.Pow(2, (brightness - 50) / 25.0);
        return (int)Math.Clamp(Math.Pow(normalized, gamma) * gain * 255, 1, 255);
    }

    public static (byte R, byte G, byte B)[] BuildPalette(
        string name,
        string lowColor = "#101a40",
        string highColor = "#ffe066",
        params string[] middle)
    {
        // "custom" builds its stops as lowColor, then the middle colours, then highColor. Unknown
        // names use the default stops, and every list has at least two.
        string[] stops = name switch
        {
            "bookmap" => ["#070b12", "#0b2c4a", "#16587f", "#2f86ad", "#d8b52e", "#f08a1c", "#e5241b"],
            "greenViolet" => ["#050d0a", "#0c3f2c", "#1c8a5a", "#58b9a0", "#9a6fe0", "#6a1fc0"],
            "thermal" => ["#0a0014", "#4a0f6b", "#b5244a", "#f2702a", "#ffe066"],
            "ice" => ["#040c1c", "#123a7a", "#1f8fd0", "#7fe0f0", "#ffffff"],
            "green" => ["#04140c", "#0c4a30", "#1f9a60", "#7fe0a0", "#f0fff0"],
            "mono" => ["#101010", "#ffffff"],
            "custom" => [lowColor, .. middle, highColor],
            _ => ["#000040", "#3a2a78", "#b08a50", "#ffd54a", "#ffffff"]
        };

        static (int R, int G, int B) Hex(string s)
        {
            // Expects "#" followed by six hex digits and reads each pair as one channel.
            return (Convert.ToInt32(s[1..3], 16), Convert.ToInt32(s[3..5], 16), Convert.ToInt32(s[5..7], 16));
        }

        var colors = stops.Select(Hex).ToArray();
        var palette = new (byte R, byte G, byte B)[256];
        for (int i = 0; i < 256; i++)
        {
            // Stops are spread evenly over 0–255. The index is capped at the second-to-last stop,
            // so entry 255 gets t = 1 and lands exactly on the last colour.
            double position = i / 255.0 * (colors.Length - 1);
            int index = Math.Min((int)position, colors.Length - 2);
            double t = position - index;
            byte Mix(int a, int b) => (byte)Math.Round(a + (b - a) * t);
            palette[i] = (Mix(colors[index].R, colors[index + 1].R),
                Mix(colors[index].G, colors[index + 1].G),
                Mix(colors[index].B, colors[index + 1].B));
        }
        return palette;
    }
}
