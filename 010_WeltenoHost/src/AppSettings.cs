using System.Collections.Generic;

namespace Welteno.Host;

/// <summary>The tape half: scrolling executions, their time, and a size floor. What someone with five minutes wants before
/// anything they don't; a retheme is the same TapeLook with a few colours replaced.</summary>
public sealed record TapeLook
{
    /// <summary>Pixel height of each tape row.</summary>
    [Bounds(12, 32)] public int RowHeight { get; init; } = 16;

    /// <summary>Point size of the tape's text. The row's geometry was set around 11.</summary>
    [Bounds(1, 18)] public int FontSize { get; init; } = 11;

    /// <summary>Whether a time column is drawn at all.</summary>
    public bool ShowTime { get; init; } = true;

    /// <summary>Millisecond precision on the time column — what separates tick-speed executions that share a second.</summary>
    public bool ShowMillis { get; init; } = true;

    /// <summary>Whether the lifter's side is named in text as well as by colour.</summary>
    public bool ShowAggressor { get; init; } = true;

    /// <summary>Hex colour for a row lifted on the offer — a purchase.</summary>
    public string BuyColor { get; init; } = "#26a69a";

    /// <summary>Hex colour for a row hit on the bid — a sale.</summary>
    public string SellColor { get; init; } = "#ef5350";
}

/// <summary>The gauge half: which of the library's indicators are drawn and how they behave, the reference window
/// over their sampled history, and the gauge's size and colours.</summary>
public sealed record GaugeLook
{
    /// <summary>Draw the price-change indicator.</summary>
    public bool ShowPriceChange { get; init; } = true;

    /// <summary>Draw the volume-imbalance indicator (aggressor volume on the lifts against the sells).</summary>
    public bool ShowVolumeImbalance { get; init; } = true;

    /// <summary>Draw the tape imbalance indicator.</summary>
    public bool ShowTapeImbalance { get; init; } = true;

    /// <summary>Draw the volume pressure indicator.</summary>
    public bool ShowVolumePressure { get; init; } = true;

    /// <summary>Draw the hidden-size pair — stock shown by executions beyond the displayed size, separately on each side.</summary>
    public bool ShowHidden { get; init; } = true;

    /// <summary>Draw the book imbalance (resting bid size against the ask).</summary>
    public bool ShowBookImbalance { get; init; } = true;

    /// <summary>Draw the hit/lift exchange pair — market volume sold into bids and bought off asks.</summary>
    public bool ShowHitLift { get; init; } = true;

    /// <summary>Draw the decaying volume-weighted delta.</summary>
    public bool ShowFlowDelta { get; init; } = true;

    /// <summary>Draw the cumulative volume delta.</summary>
    public bool ShowCvd { get; init; } = true;

    /// <summary>Seconds in which the event-driven gauges fall to half. Shorter makes them brisker and more erratic;
    /// longer holds them.</summary>
    [Bounds(1, 3600)] public int PulseHalfLife { get; init; } = 60;

    /// <summary>Minutes of sampled history the signed indicators' reference window spans.</summary>
    [Bounds(1, 240)] public int ReferenceMinutes { get; init; } = 10;

    /// <summary>Seconds in which the decaying delta (VDelta) falls to half — how quickly a print fades.</summary>
    [Bounds(1, 600)] public int FlowHalfLife { get; init; } = 10;

    /// <summary>Price levels the imbalance indicator reads from the inside outward.</summary>
    [Bounds(1, 60)] public int ImbalanceLevels { get; init; } = 10;

    /// <summary>Minutes the two hidden-size indicators hold their own reference window over, separate from
    /// ReferenceMinutes so hidden visibility can run long while the other signed indicators stay short.</summary>
    [Bounds(1, 120)] public int HiddenMinutes { get; init; } = 5;

    /// <summary>Occupied size of the gauge in pixels at 100% UI scale.</summary>
    [Bounds(70, 240)] public int Size { get; init; } = 112;

    /// <summary>Hex colour for the outward, off-centre sense — a rising needle, a high reading.</summary>
    public string BuyColor { get; init; } = "#26a69a";

    /// <summary>Hex colour for the inward, centred sense.</summary>
    public string SellColor { get; init; } = "#ef5350";

    /// <summary>Hex colour for the dial, needle and per-indicator track.</summary>
    public string TrackColor { get; init; } = "#3b4558";

    /// <summary>The IDs of the drawn indicators, in the library's order. The gauge pane fits itself to however many it
    /// is handed, so this list alone decides what is shown.</summary>
    public IReadOnlyList<string> Shown()
    {
        // A new list per call, so callers can't alter the settings' state through the result; with
        // every flag off it is empty, and the gauge pane is then handed nothing to draw.
        var shown = new List<string>();

        // Order of these checks is the drawing order, so moving a line reorders the gauges on
        // screen; the IDs are matched as exact strings and must keep their spelling and case.
        if (ShowPriceChange) shown.Add("pc");
        if (ShowVolumeImbalance) shown.Add("vpi");
        if (ShowTapeImbalance) shown.Add("poti");
        if (ShowVolumePressure) shown.Add("vp");
        // One flag adds two IDs, ask before bid, so the hidden pair is always drawn together and
        // adjacent; with all flags on the list holds eleven IDs from nine flags.
        if (ShowHidden) { shown.Add("hiddenAsk"); shown.Add("hiddenBid"); }
        if (ShowBookImbalance) shown.Add("imbalance");
        // Same pairing as the hidden flag: hit before lift, never one without the other.
        if (ShowHitLift) { shown.Add("hitBid"); shown.Add("liftAsk"); }
        // Only the flags decide membership; the half-life and window values above never drop an
        // indicator from this list.
        if (ShowFlowDelta) shown.Add("vDelta");
        if (ShowCvd) shown.Add("cvd");

        // Each ID appears at most once, since every flag is read a single time and no two flags
        // add the same ID.
        return shown;
    }
}
