using System.Text.Json.Serialization;

namespace Welteno.Host;

/// <summary>
/// The order-ticket configuration - the right-hand panel of the order ticket: where
/// Quantity, Bracket, Trail / BE, Tick SL / TP, Click Trading and Oco live.
///
/// It holds only the settings, not the order itself: the price an order is placed at
/// travels separately.
///
/// Pure data (JSON-friendly, record semantics) so the configuration a user trades with
/// can be snapshotted and round-tripped.
/// </summary>
/// <param name="Quantity">Number of contracts per order, the QTY field of the ticket.</param>
/// <param name="Bracket">Attach the Stop Loss and Take Profit to the entry, making it
/// a bracket order.</param>
/// <param name="StopTicks">Stop-loss distance in ticks, the SL field.</param>
/// <param name="TargetTicks">Take-profit distance in ticks, the TP field.</param>
/// <param name="TrailTriggerTicks">Profit distance, in ticks, past which the protective
/// stop starts trailing. 0 disables trailing.</param>
/// <param name="BreakEvenTriggerTicks">Profit distance, in ticks, past which the
/// protective stop moves to break-even plus the offset. 0 disables break-even.</param>
/// <param name="BreakEvenOffsetTicks">Ticks beyond break-even the stop is moved to once
/// break-even is triggered.</param>
/// <param name="ClickTrading">Whether clicking a ladder row sends an order, the <c>ACTIVE</c> switch of the
/// ticket. Serialized as <c>clickActive</c>.</param>
/// <param name="TrailingStops">Whether a stop placed from the ticket follows the market at the distance it
/// has when placed, moved by this app. Off by default.</param>
/// <param name="Oco">Whether the next two orders placed are tied, the first filled cancelling the other;
/// unticked once the pair is placed. Off by default.</param>
public sealed record TicketSettings(
    int Quantity = 1,
    bool Bracket = false,
    int StopTicks = 40,
    int TargetTicks = 80,
    int TrailTriggerTicks = 0,
    int BreakEvenTriggerTicks = 0,
    int BreakEvenOffsetTicks = 1,
    [property: JsonPropertyName("clickActive")] bool ClickTrading = true,
    bool TrailingStops = false,
    bool Oco = false);
