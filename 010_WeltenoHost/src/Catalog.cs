using Welteno.Analytics.Engine;

namespace Welteno.Host
{
    // What the UI <input> wants: a label, min/max, default, and which bucket it lands in.
    public sealed record InputDef(
        string Key,
        string Label,
        double Min,
        double Max,
        double Default,
        double Step = 1,
        string[]? Choices = null,   // if set → a select, else a number
        bool InTitle = true,         // shows in the gear popup header
        bool Style = false);         // true → "style" bucket instead of "inputs"

    // Color/width/kind for one export series.
    public sealed record PlotDef(
        string Key,
        string Label,
        string Color = "#2962ff",
        int Width = 1,
        PlotKind Kind = PlotKind.Line,
        string? Line = "solid",
        bool Scales = true,          // false → drawn but invisible to autoscale
        bool Hidden = false);

    /// <summary>
    /// Describes one study; Compute returns one series per entry in Plots, built from the candles
    /// and a lookup from input Key to its current value.
    /// </summary>
    public sealed record StudyDef(
        string   Type,
        string   Name,
        string?  Short,
        string   Category,
        StudyPlacement Placement,
        bool     IsStrategy,
        string?  Description,
        InputDef[] Inputs,
        PlotDef[]  Plots,
        Func<UiCandle[], Func<string, double>, double[][]> Compute)   // pure. inputs in → series out
    {
        /// <summary>
        /// Optional; when null no warm-up rule is given. Called with the same input lookup as
        /// Compute.
        /// </summary>
        public Func<Func<string, double>, Lookback>? Lookback { get; init; }

        /// <summary>
        /// Optional per-plot shift: takes the input lookup and a plot index, returns that plot's
        /// offset in bars.
        /// </summary>
        public Func<Func<string, double>, int, int>? PlotShift { get; init; }
    }

    // Pure lookup: symbol → market params.
    // Tick = minimum price increment. PointValue = $ per full price point.
    public sealed record ProductContext(double Tick, double PointValue);
}
