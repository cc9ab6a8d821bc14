using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.Layout;
using Welteno.Analytics.Engine;
using Welteno.Host;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RMath = System.Math;
using System.Text.Json;

namespace Welteno.App.Views;


/// <summary>
/// Past holds earlier session profiles with their From/To bounds; Current is the running session's
/// profile, starting at CurrentFrom.
/// </summary>
public sealed record StudySessions(System.Collections.Generic.IReadOnlyList<(long From, long To, Welteno.Analytics.Engine.UiProfile Profile)> Past, Welteno.Analytics.Engine.UiProfile Current, long CurrentFrom);

// Chart geometry: getters mapping between plot coordinates and candle times and prices.
public sealed class ChartGeometry : IProjector
    {
        public const float AxisWidth = 66;
        public const float TimeHeight = 22;
        public const float PaneGap = 3;
        public required float Width { get; init; }
        public required float Height { get; init; }
        public required SkiaSharp.SKRect Main { get; init; }
        public required IReadOnlyList<(string Id, SkiaSharp.SKRect Area)> Panes { get; init; }
        public required double Lo { get; init; }
        public required double Hi { get; init; }
        public required double Spacing { get; init; }
        public required double Offset { get; init; }
        public required int From { get; init; }
        public required int To { get; init; }
        public required int Count { get; init; }
        public required int Timeframe { get; init; }
        // Ascending UTC `ts_ns` per candle — the anchor array drawing anchors ride between.
        public required long[] Times { get; init; }
        public bool BarsByCount { get; init; }
        public float PlotWidth => Main.Width;
        /// <summary>Half a candle slot: how far past the plot edge an open-ended line runs.</summary>
        public double Spacing2 => Spacing / 2;
        // Center of logical slot `logical` onto the plot; `logical` is fractional (slots can be off-screen
        // or between bars when a tool point is mapped for drawing).
        public double CandleX(double logical) => ChartMath.X(logical, Count, PlotWidth, Spacing, Offset);
        /// <summary>
        /// Lo maps to Main.Bottom and Hi to Main.Top; Hi equal to Lo divides by zero.
        /// </summary>
        public double PriceY(double price) => Main.Bottom - (price - Lo) / (Hi - Lo) * Main.Height;
        /// <summary>
        /// Pinned 6 units in from the plot's right and bottom edges, 66 wide and 18 tall.
        /// </summary>
        public SkiaSharp.SKRect RecenterButton => new(PlotWidth - 72, Main.Bottom - 24, PlotWidth - 6, Main.Bottom - 6);
        /// <summary>
        /// Inverse of PriceY over the same range.
        /// </summary>
        public double YPrice(double y) => Lo + (Main.Bottom - y) / Main.Height * (Hi - Lo);
        // Drawing anchors: times ride the array below, prices ride the Y axis directly.
        public double? X(double time) => Drawings.TimeToLogical(Times, time, Timeframe) is { } index ? CandleX(index) : null;
        // With bars by count, a time at or past the last bar is clamped to the last candle; otherwise
        // the time is placed at the candle it falls in.
        public double? CandleXAt(double time) => BarsByCount && Times.Length != 0 && time >= Times[^1] ? CandleX(Times.Length - 1) : (Drawings.TimeToLogical(Times, time, Timeframe) is { } index ? CandleX(RMath.Floor(index)) : null);
        public double? Y(double price) => PriceY(price);
        public double? TimeAt(double x) => Drawings.LogicalToTime(Times, ChartMath.Logical(x, Count, PlotWidth, Spacing, Offset), Timeframe);
        // The stamp of the candle nearest to this x. Off a side, extrapolated from the array's bounds by the timeframe.
        public double? CandleTimeAt(double x)
        {
            int count = Times.Length;
            if (count == 0) return null;
            // Rounding picks the nearest slot, so a cursor past the midpoint between bars snaps to
            // the next one.
            double rounded = RMath.Round(ChartMath.Logical(x, Count, PlotWidth, Spacing, Offset));
            // Left of the first bar, the stamp steps back by Timeframe per slot, e.g. slot -2
            // gives Times[0] - 2*Timeframe.
            if (rounded <= 0) return Times[0] + rounded * Timeframe;
            // Right of the last bar, it steps forward the same way, so empty future slots still
            // get times.
            if (rounded >= count - 1) return Times[count - 1] + (rounded - (count - 1)) * Timeframe;
            return Times[(int)rounded];
        }
        /// <summary>
        /// Clamped to 0..Count-1; with Count zero the upper bound is held at 0, so the result is
        /// always 0 and a caller must not index an empty series with it.
        /// </summary>
        public int IndexAt(double x) => (int)RMath.Clamp(RMath.Round(ChartMath.Logical(x, Count, PlotWidth, Spacing, Offset)), 0, RMath.Max(0, Count - 1));
    }
