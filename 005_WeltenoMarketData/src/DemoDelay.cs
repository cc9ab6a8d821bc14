namespace Welteno.MarketData;

/// <summary>
/// One shared pace for reconnects during gap backfilling. Every instrument reports its missing span;
/// the pace follows the largest one and eases back (5% per report) once the needs shrink.
/// </summary>
public sealed class DemoDelay
{
    /// <summary>Longest pace the throttle may reach.</summary>
    public const double MaxSeconds = 300;

    /// <summary>Fraction the pace may fall by per report once no instrument needs more.</summary>
    public const double StepDownShare = 0.05;

    private readonly object _gate = new();
    private readonly Dictionary<string, double> _needs = new(StringComparer.Ordinal);
    private double _seconds;

    /// <summary>Current pace applied to every reconnect, in seconds.</summary>
    public double Seconds { get { lock (_gate) return _seconds; } }

    /// <summary>Registers one instrument's need and returns the shared pace to follow: at least it, or the easing allowance when the worst need has shrunk.</summary>
    public double Report(string product, double seconds)
    {
        lock (_gate)
        {
            // Negative needs become 0 and large ones are capped at 300 seconds. A product's later
            // report replaces its earlier one.
            _needs[product] = Math.Clamp(seconds, 0, MaxSeconds);
            double worst = _needs.Values.Max();
            // A larger worst need raises the pace at once. Otherwise the pace falls by at most 5%
            // per report and never below the worst need. From 100 with a worst of 40, the pace
            // becomes 95.
            return _seconds = worst >= _seconds ? worst : Math.Max(worst, _seconds * (1 - StepDownShare));
        }
    }
}
