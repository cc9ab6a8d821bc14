using SkiaSharp;

namespace Welteno.App.Rendering;

/// <summary>The SkiaSharp renderer for the Avalonia chart.</summary>
public sealed partial class ChartRenderer
{
    /// <summary>Profile display options, bundled: alignment, mode, value-area %, labels, the user-assigned colours,
    /// rows, opacity, plus the delta mode's buy/sell colours, outside fade and both-sides flag. Immutable: a change
    /// builds a new value.</summary>
    public readonly partial record struct ProfileOptions;
}
