/*
 * Plain data records for stacked zones: each zone holds its price span, side, level count and
 * volume, plus per-row bands.
 */
namespace Welteno.Analytics;

public sealed record StackedRow(double Low, double High, double Mid, long? EndAt = null, bool Touched = false);

public sealed record StackedZone(long Time, double Low, double High, bool Buy, int Levels, double MinRatio, long Volume, long? BrokenAt = null)
{
    /// <summary>
    /// Defaults to an empty array when not set.
    /// </summary>
    public IReadOnlyList<StackedRow> Rows { get; init; } = Array.Empty<StackedRow>();
}
