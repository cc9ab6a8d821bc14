namespace Welteno.Host;

/// <summary>The persisted chart look. Canvas colors are hex strings; numeric settings carry
/// their bounds as attributes.</summary>
public sealed record ChartLook
{
    public string ChartType { get; init; } = "candles";
    public string Background { get; init; } = "#0e1116";

    // Grid, independent on each axis.
    public bool Grid { get; init; } = true;
    public bool GridHorizontal { get; init; } = true;
    public bool GridVertical { get; init; } = true;
    /// <summary>
    /// Zero sits inside the bounds while 1440 equals the minutes in a day; the zero case is left to
    /// the code that draws the grid.
    /// </summary>
    [Bounds(0, 1440)] public int GridVerticalMinutes { get; init; } = 0;
    public string GridColor { get; init; } = "#1a1f29";
    /// <summary>
    /// Opacity settings are whole percentages; each floor keeps the element from going fully
    /// invisible, here at 5.
    /// </summary>
    [Bounds(5, 100)] public int GridOpacity { get; init; } = 100;
    [Bounds(1, 4)] public int GridWidth { get; init; } = 1;
    public string GridStyle { get; init; } = "solid";

    [Bounds(1, 16)] public int FontSize { get; init; } = 11;

    // Candles and bars and histogram
    public string Up { get; init; } = "#26a69a";
    public string Down { get; init; } = "#ef5350";
    public string LineColor { get; init; } = "#26a69a";
    public string TpoLetterColor { get; init; } = "#26a69a";
    public string TpoPocColor { get; init; } = "#f0b429";
    public string TpoIbColor { get; init; } = "#4aa3ff";
    public string TpoVolumeColor { get; init; } = "#7d8899";
    public string TpoVolumePocColor { get; init; } = "#ff7043";

    public string PositionGainColor { get; init; } = "#26a69a";
    public string PositionLossColor { get; init; } = "#ef5350";

    // Time axis
    public bool SecondsVisible { get; init; } = false;
    public bool Magnet { get; init; } = false;
    public bool SharedCrosshair { get; init; } = true;
    [Bounds(0, 100)] public int RightOffset { get; init; } = 8;

    // Trades
    public string TradeMatching { get; init; } = "fifo";
    public bool TradeMarks { get; init; } = true;
    public string TradeMarkShape { get; init; } = "triangle";
    [Bounds(2, 30)] public int TradeMarkSize { get; init; } = 5;
    [Bounds(10, 100)] public int TradeMarkOpacity { get; init; } = 100;
    public string TradeBuyColor { get; init; } = "#26a69a";
    public string TradeSellColor { get; init; } = "#ef5350";
    public bool TradeLinks { get; init; } = true;
    [Bounds(1, 6)] public int TradeLinkWidth { get; init; } = 1;
    public string TradeWinColor { get; init; } = "#26a69a";
    public string TradeLossColor { get; init; } = "#ef5350";
    public bool PositionZones { get; init; } = true;
    /// <summary>
    /// Zones stay faint, from 2 to 60 percent, at 12 by default.
    /// </summary>
    [Bounds(2, 60)] public int PositionZoneOpacity { get; init; } = 12;

    public bool PositionAtFlat { get; init; } = false;

    public bool ShowRiskReward { get; init; } = true;

    public bool OrderLabelsLeft { get; init; } = false;

    public bool HeaderDayChange { get; init; } = false;

    public string Recenter { get; init; } = "edge";
    [Bounds(5, 45)] public int EdgePercent { get; init; } = 20;

    /// <summary>
    /// Zero is the default and lower bound, a separate setting from any step of one or more ticks.
    /// </summary>
    [Bounds(0, 100000)] public int PriceStepTicks { get; init; } = 0;

    // TPO
    [Bounds(5, 240)] public int TpoPeriodMinutes { get; init; } = 30;
    public bool TpoInitialBalance { get; init; } = true;
    public bool TpoVolume { get; init; } = false;
    public bool TpoSplit { get; init; } = false;
    public string TpoProfile { get; init; } = "eth";
    [Bounds(5, 1440)] public int TpoProfileMinutes { get; init; } = 30;
    /// <summary>
    /// Zero is allowed here although TpoProfileMinutes and the box sizes below start at one.
    /// </summary>
    [Bounds(0, 400)] public int TpoVolumeTicks { get; init; } = 0;
    public bool TpoVolumeFacing { get; init; } = true;

    // Overlay on the active chart type; empty leaves the active type alone.
    public string OverlayType { get; init; } = "";
    [Bounds(10, 100)] public int OverlayOpacity { get; init; } = 80;

    /// <summary>The overlay type when it can be drawn over the chart type, otherwise null.</summary>
    public string Overlay() => ChartTypes.CanOverlay(ChartType, OverlayType) ? OverlayType : null;

    /// <summary>Whether the given type is drawn, as the chart type or as its overlay.</summary>
    public bool Shows(string type) => ChartType == type || Overlay() == type;

    // Volume profile
    public string VpSession { get; init; } = "eth";
    public bool VpColumns { get; init; } = true;

    /// <summary>Whether a vp chart draws its profile as columns.</summary>
    public bool SessionColumns() => ChartType == "vp" && VpColumns;

    public string VpRight { get; init; } = "volume";
    public string VpLeft { get; init; } = "stacked";
    /// <summary>
    /// The value area share in percent, 70 by default, bounded from 30 to 100.
    /// </summary>
    [Bounds(30, 100)] public int VpValueArea { get; init; } = 70;
    /// <summary>
    /// VpRows, VpCount and VpLevelsDepth all start at one, so none of them can be zero.
    /// </summary>
    [Bounds(1, 40)] public int VpRows { get; init; } = 1;
    [Bounds(1, 250)] public int VpCount { get; init; } = 60;
    [Bounds(20, 100)] public int VpWidth { get; init; } = 90;
    [Bounds(0, 100)] public int VpFade { get; init; } = 0;
    [Bounds(10, 60)] public int VpSideShare { get; init; } = 30;
    public bool VpOutline { get; init; } = true;
    public bool VpPocLine { get; init; } = true;
    public bool VpValueLines { get; init; } = false;
    public bool VpLabels { get; init; } = false;
    public bool VpYesterday { get; init; } = true;
    public bool VpNakedPoc { get; init; } = true;
    public bool VpPastValue { get; init; } = false;
    public bool VpHideTouched { get; init; } = true;
    [Bounds(1, 250)] public int VpLevelsDepth { get; init; } = 20;

    /// <summary>Sessions the naked-POC and past-value watches walk back over; one when
    /// neither is on.</summary>
    public int VpWatchedSessions() => !VpNakedPoc && !VpPastValue ? 1 : VpLevelsDepth;

    public string VpBarColor { get; init; } = "#8a8f98";
    public string VpValueColor { get; init; } = "#f5a623";
    public string VpPocColor { get; init; } = "#ff3b30";
    public string VpBuyColor { get; init; } = "#2ecc40";
    public string VpSellColor { get; init; } = "#8e44ff";
    public string VpLevelColor { get; init; } = "#5ab0ff";
    public string VpNakedColor { get; init; } = "#d946ef";
    public string VpMergedColor { get; init; } = "#00bcd4";

    public bool CandleColorByDelta { get; init; } = false;

    // "renko" and "range" box sizes in ticks.
    [Bounds(1, 400)] public int RenkoTicks { get; init; } = 10;
    [Bounds(1, 400)] public int RangeTicks { get; init; } = 10;

    // "kagi": reversal size in ticks.
    [Bounds(1, 400)] public int KagiTicks { get; init; } = 10;

    // "line_break": number of prior lines a close must exceed.
    [Bounds(1, 10)] public int LineBreakLines { get; init; } = 3;

    // "pnf": box size in ticks and boxes needed for a reversal.
    [Bounds(1, 400)] public int PnfBoxTicks { get; init; } = 4;
    /// <summary>
    /// Counted in boxes of PnfBoxTicks, so the defaults need a 3 × 4 = 12 tick move against the
    /// column.
    /// </summary>
    [Bounds(1, 10)] public int PnfReversal { get; init; } = 3;
}
