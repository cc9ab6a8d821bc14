namespace Welteno.Host;

/// <summary>
/// The chart indicators of clients from before the study list ("indicators" in a saved panel), which
/// <see cref="Studies.FromLegacy"/> turns into studies. Unset flags read as the studies a new chart
/// starts with (<see cref="Studies.Defaults"/>).
/// </summary>
public sealed record IndicatorSettings
{
    public bool Volume { get; init; } = true;
    public bool Vwap { get; init; } = true;
    public bool Ema { get; init; } = true;
    [Bounds(1, 2000)] public int EmaPeriod { get; init; } = 21;
    public bool Ema2 { get; init; }
    [Bounds(1, 2000)] public int Ema2Period { get; init; } = 50;
    public bool Delta { get; init; } = true;
    public bool Cvd { get; init; } = true;
    public bool Profile { get; init; } = true;
    public bool SessionLevels { get; init; } = true;
    public bool Footprint { get; init; }
}
