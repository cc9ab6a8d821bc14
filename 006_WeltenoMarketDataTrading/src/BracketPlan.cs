namespace Welteno.MarketData.Trading;

/// <summary>
/// Plan d'un bracket en ticks : stop, objectif, déclenchement du suivi et du point mort.
/// </summary>
public sealed record BracketPlan
    (
    int StopTicks,
    int TargetTicks,
    int TrailTriggerTicks = 0,
    int BreakEvenTriggerTicks = 0,
    int BreakEvenOffsetTicks = 0);
