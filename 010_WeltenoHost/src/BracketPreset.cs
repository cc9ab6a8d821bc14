using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// A named pair of protective bracket distances - Stop Loss and Take Profit - plus the
/// exit-management values, in ticks. <c>SLT 20/50 3 2</c> is Stop 20, Take Profit 50,
/// Trail+BE at 3, BE offset 2.
///
/// <para>The exit-management values are the same as <see cref="TicketSettings.TrailTriggerTicks"/>
/// / <see cref="TicketSettings.BreakEvenTriggerTicks"/>, held per preset so a named preset can carry
/// its own pair. They default to 0 (both off).</para>
/// </summary>
public sealed record BracketPreset(string Name, int StopTicks, int TargetTicks, int TrailTriggerTicks = 0, int BreakEvenTriggerTicks = 0, int BreakEvenOffsetTicks = 1)
{
    /// <summary>Most presets kept.</summary>
    public const int MaxCount = 20;

    /// <summary>Longest preset name, in characters.</summary>
    public const int MaxName = 24;

    /// <summary>Stop Loss and Take Profit, followed by whichever exit management is turned on,
    /// so a plain SL/TP preset reads as just its two distances.</summary>
    public string Summary
    {
        get
        {
            // Example: Stop 20, Target 50, trail 3, BE 5 with offset 2 reads "SL 20 · TP 50 ·
            // <trail label> 3 · BE 5+2"; with both triggers at 0 it stays "SL 20 · TP 50".
            var text = $"SL {StopTicks} · TP {TargetTicks}";
            // The trail segment goes through Lang.T, so its wording follows the display language;
            // only positive triggers add a segment.
            if (TrailTriggerTicks > 0) text += $" · {Lang.T($"suiveur {TrailTriggerTicks}")}";
            // The offset is shown only with a break-even trigger above 0.
            return text + (BreakEvenTriggerTicks > 0 ? $" · BE {BreakEvenTriggerTicks}+{BreakEvenOffsetTicks}" : "");
        }
    }
}
