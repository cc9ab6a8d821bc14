/*
 * Holds the trading panel's options as an immutable record whose constructor defaults apply to any
 * setting left out, with daily and per-trade loss or gain limits left null unless given.
 */
namespace Welteno.Host;

/// <summary>Safety switches for the trading panel — lock it against fat-fingered orders.</summary>
public sealed record TradingSettings(
    double? MaxDailyLoss = null,
    double? MaxDailyGain = null,
    double FeePerSideNq = 0,
    double FeePerSideMnq = 0,
    bool DemoRealistic = true,
    bool Hotkeys = false,
    string HotkeyBuy = "Z",
    string HotkeySell = "A",
    string HotkeyFlat = "D",
    bool Assistant = false,
    int AssistantWindowSeconds = 300,
    double AssistantStopPoints = 3,
    double AssistantTargetPoints = 2,
    double AssistantMinTargetPoints = 10,
    bool RelockOnExit = true,
    bool BookLog = true,
    int BookLogDays = 30,
    bool AutoUnlock = false,
    int MaxOrderQuantity = TradingSettings.DefaultMaxOrderQuantity,
    double? MaxTradeLoss = null,
    bool WarnPendingOnExit = true)
{
    /// <summary>
    /// Declared const because a C# parameter default must be a compile-time constant, which lets
    /// MaxOrderQuantity default to 50 by naming it.
    /// </summary>
    public const int DefaultMaxOrderQuantity = 50;
}
