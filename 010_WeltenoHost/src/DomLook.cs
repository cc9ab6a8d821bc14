namespace Welteno.Host;

/// <summary>
/// Snapshot of every user-configurable DOM value — colors, sizes, fonts, visibility
/// toggles, order-flow thresholds and click actions. Immutable: change a value with
/// a <c>with</c> expression.
/// </summary>
public sealed record DomLook
{
    // DOM scroll settings.

    /// <summary>"edge" to recenter when the quote nears the DOM's top/bottom edge; "center" to always keep the inside quote centered. Range: edge, center. Default: edge.</summary>
    public string Recenter { get; init; } = "edge";
    /// <summary>Opacity (%) of bar interiors — the quantity bars drawn behind the DOM numbers. Range: 5–100. Default: 43.</summary>
    [Bounds(5, 100)] public int BarOpacity { get; init; } = 43;
    /// <summary>DOM grouping — consecutive ladder levels are summed into one DOM row this many levels at a time (1 = no grouping).
    /// Range: 1–100. Default: 1.</summary>
    [Bounds(1, 100)] public int GroupTicks { get; init; } = 1;
    /// <summary>Mouse-wheel ticks jump this number of DOM rows. Range: 1–50. Default: 10.</summary>
    [Bounds(1, 50)] public int WheelRows { get; init; } = 10;
    /// <summary>Smooth wheel scrolling: set on, trackpad deltas scroll a row at a time while classic wheel ticks still jump <c>WheelRows</c> rows. Default: on.</summary>
    public bool SmoothWheel { get; init; } = true;
    /// <summary>Percent of the DOM height: recentering triggers when the quote drifts within this margin of the top or bottom edge. Range: 5–45. Default: 20.</summary>
    [Bounds(5, 45)] public int EdgePercent { get; init; } = 20;
    /// <summary>Seconds to wait after manual scrolling before resuming quote tracking (0 = resume instantly). Range: 0–600. Default: 0.</summary>
    [Bounds(0, 600)] public int ResumeSec { get; init; } = 0;
    /// <summary>Mirror manual scroll position onto other open DOMs. off solo · on linked. Default: off.</summary>
    public bool LinkScroll { get; init; } = false;

    // Display settings.
    /// <summary>Extra ladder rows shown beyond the exchange's own depth. Range: 0–1000. Default: 0.</summary>
    [Bounds(0, 1000)] public int DepthLevels { get; init; } = 0;
    /// <summary>Row height in px at 100% display scale. Range: 2–32. Default: 17.</summary>
    [Bounds(2, 32)] public int RowHeight { get; init; } = 17;
    /// <summary>Font size in px at 100% display scale. Range: 1–18. Default: 11.</summary>
    [Bounds(1, 18)] public int FontSize { get; init; } = 11;
    /// <summary>Show bids column. on / off. Default: on.</summary>
    public bool ShowBid { get; init; } = true;
    /// <summary>Show prices column. on / off. Default: on.</summary>
    public bool ShowPrice { get; init; } = true;
    /// <summary>Show offers column. on / off. Default: on.</summary>
    public bool ShowAsk { get; init; } = true;
    /// <summary>Show orders. on / off. Default: on.</summary>
    public bool ShowOrders { get; init; } = true;
    /// <summary>Show ask orders. on / off. Default: on.</summary>
    public bool ShowAskOrders { get; init; } = true;
    /// <summary>Show the order-flow column. on / off. Default: on.</summary>
    public bool ShowFlow { get; init; } = true;
    /// <summary>Flag icebergs — refill-confirmed repeated prints at one price. off hide · on show. Default: on.</summary>
    public bool FlowIceberg { get; init; } = true;
    /// <summary>Flag sweeps — volume traded across several ladder levels in a short window. off hide · on show. Default: on.</summary>
    public bool FlowSweep { get; init; } = true;
    /// <summary>Flag absorption — volume traded against a defended level that holds. off hide · on show. Default: on.</summary>
    public bool FlowAbsorption { get; init; } = true;
    /// <summary>Flag spoofing — size that appears away from the inside and is pulled without trading. off hide · on show. Default: on.</summary>
    public bool FlowSpoofing { get; init; } = true;
    /// <summary>Flag layering — size stacked across a cluster of prices on one side and then pulled. off hide · on show. Default: on.</summary>
    public bool FlowLayering { get; init; } = true;
    /// <summary>Flag walls — a level holding far more size than its neighbours. off hide · on show. Default: on.</summary>
    public bool FlowWall { get; init; } = true;
    /// <summary>Flag pulls — abrupt drops in the book. off hide · on show. Default: on.</summary>
    public bool FlowPull { get; init; } = true;
    /// <summary>Flag failed pushes (broken support / broken resistance). off hide · on show. Default: on.</summary>
    public bool FlowBroken { get; init; } = true;
    /// <summary>Flag stuffing — several large prints pushing into one side within a short window. off hide · on show. Default: on.</summary>
    public bool FlowStuffing { get; init; } = true;
    /// <summary>Flag exhaustion — a one-direction push that runs out of momentum. off hide · on show. Default: on.</summary>
    public bool FlowExhaustion { get; init; } = true;
    /// <summary>Flag trapped traders — a one-direction press followed by a reversal against it. off hide · on show. Default: on.</summary>
    public bool FlowTrapped { get; init; } = true;
    /// <summary>Iceberg marker colour. Default: #22d3ee.</summary>
    public string FlowIcebergColor { get; init; } = "#22d3ee";
    /// <summary>Sweep marker colour. Default: #f59e0b.</summary>
    public string FlowSweepColor { get; init; } = "#f59e0b";
    /// <summary>Absorption marker colour. Default: #a78bfa.</summary>
    public string FlowAbsorptionColor { get; init; } = "#a78bfa";
    /// <summary>Spoofing marker colour. Default: #ef5350.</summary>
    public string FlowSpoofingColor { get; init; } = "#ef5350";
    /// <summary>Layering marker colour. Default: #f472b6.</summary>
    public string FlowLayeringColor { get; init; } = "#f472b6";
    /// <summary>Wall marker colour. Default: #60a5fa.</summary>
    public string FlowWallColor { get; init; } = "#60a5fa";
    /// <summary>Pull marker colour. Default: #94a3b8.</summary>
    public string FlowPullColor { get; init; } = "#94a3b8";
    /// <summary>Failed push marker colour. Default: #fb923c.</summary>
    public string FlowBrokenColor { get; init; } = "#fb923c";
    /// <summary>Stuffing marker colour. Default: #facc15.</summary>
    public string FlowStuffingColor { get; init; } = "#facc15";
    /// <summary>Exhaustion marker colour. Default: #2dd4bf.</summary>
    public string FlowExhaustionColor { get; init; } = "#2dd4bf";
    /// <summary>Trapped trader marker colour. Default: #a3e635.</summary>
    public string FlowTrappedColor { get; init; } = "#a3e635";
    /// <summary>Flow window in seconds. Range: 1–3600. Default: 60.</summary>
    [Bounds(1, 3600)] public int FlowSeconds { get; init; } = 60;
    /// <summary>Ladder levels a sweep must touch. Range: 2–50. Default: 3.</summary>
    [Bounds(2, 50)] public int FlowSweepLevels { get; init; } = 3;
    /// <summary>Contracts a sweep must carry. Range: 1–100000. Default: 20.</summary>
    [Bounds(1, 100000)] public int FlowSweepVolume { get; init; } = 20;
    /// <summary>Window in which the sweep volume must arrive. Range: 10–5000. Default: 250.</summary>
    [Bounds(10, 5000)] public int FlowSweepMs { get; init; } = 250;
    /// <summary>Iceberg: contracts traded at the level. Range: 1–100000. Default: 10.</summary>
    [Bounds(1, 100000)] public int FlowIcebergVolume { get; init; } = 10;
    /// <summary>Iceberg: traded volume must exceed this percentage of the level's visible size — 150 means above 1.5x displayed size. Range: 100–2000. Default: 150.</summary>
    [Bounds(100, 2000)] public int FlowIcebergRatio { get; init; } = 150;
    /// <summary>Iceberg: refills needed before the level is flagged. Range: 1–100. Default: 2.</summary>
    [Bounds(1, 100)] public int FlowIcebergRefills { get; init; } = 2;
    /// <summary>Iceberg: tip size. Range: 0–100. Default: 20.</summary>
    [Bounds(0, 100)] public int FlowIcebergTip { get; init; } = 20;
    /// <summary>Absorption: contracts traded against the defended side. Range: 1–100000. Default: 10.</summary>
    [Bounds(1, 100000)] public int FlowAbsorptionVolume { get; init; } = 10;
    /// <summary>Absorption: defended levels that must hold. Range: 0–1000. Default: 3.</summary>
    [Bounds(0, 1000)] public int FlowAbsorptionLevels { get; init; } = 3;
    /// <summary>Absorption: verdict window. Range: 100–120000. Default: 10000.</summary>
    [Bounds(100, 120000)] public int FlowAbsorptionVerdictMs { get; init; } = 10000;
    /// <summary>Absorption watch window in minutes. Range: 1–600. Default: 30.</summary>
    [Bounds(1, 600)] public int FlowAbsorptionWatchMinutes { get; init; } = 30;
    /// <summary>Absorption pierce: contracts traded through the defended price that void the signature. Range: 1–100. Default: 10.</summary>
    [Bounds(1, 100)] public int FlowAbsorptionPierce { get; init; } = 10;
    /// <summary>Window for the pierce rule. Range: 0–60000. Default: 500.</summary>
    [Bounds(0, 60000)] public int FlowAbsorptionPierceMs { get; init; } = 500;
    /// <summary>Absorption: hold period an absorption call needs. Range: 100–120000. Default: 3000.</summary>
    [Bounds(100, 120000)] public int FlowAbsorptionHoldMs { get; init; } = 3000;
    /// <summary>Absorption defended-level tolerance, in ticks. Range: 1–20. Default: 3.</summary>
    [Bounds(1, 20)] public int FlowAbsorptionZoneTicks { get; init; } = 3;
    /// <summary>Absorption defended-level share against the opposite side, in percent. Range: 10–100. Default: 50.</summary>
    [Bounds(10, 100)] public int FlowAbsorptionZoneShare { get; init; } = 50;
    /// <summary>Absorption fight gap: an opposing run that starts this long after the one before it is a new fight. Range: 100–120000. Default: 5000.</summary>
    [Bounds(100, 120000)] public int FlowFightGapMs { get; init; } = 5000;
    /// <summary>Wall: contracts a level must be holding. Range: 1–100000. Default: 30.</summary>
    [Bounds(1, 100000)] public int FlowWallVolume { get; init; } = 30;
    /// <summary>Wall: how many times larger than its neighbours a level must be. Range: 1–100. Default: 3.</summary>
    [Bounds(1, 100)] public int FlowWallRatio { get; init; } = 3;
    /// <summary>Pull: percentage of the level's volume that must go. Range: 10–100. Default: 70.</summary>
    [Bounds(10, 100)] public int FlowPullRatio { get; init; } = 70;
    /// <summary>Spoofing: contracts a level must hold before it can be an event. Range: 1–100000. Default: 50.</summary>
    [Bounds(1, 100000)] public int FlowSpoofVolume { get; init; } = 50;
    /// <summary>Spoofing: percent of the level's volume gone. Range: 10–100. Default: 70.</summary>
    [Bounds(10, 100)] public int FlowSpoofDrop { get; init; } = 70;
    /// <summary>Spoofing: window the drop has to happen in. Range: 10–60000. Default: 1000.</summary>
    [Bounds(10, 60000)] public int FlowSpoofDropMs { get; init; } = 1000;
    /// <summary>Spoofing: require that somebody trades toward the level before it pulls. Default: on.</summary>
    public bool FlowSpoofApproach { get; init; } = true;
    /// <summary>Spoofing: distance from the inside, in ticks. Range: 1–200. Default: 2.</summary>
    [Bounds(1, 200)] public int FlowSpoofTicks { get; init; } = 2;
    /// <summary>Traded share threshold, in percent. Range: 0–100. Default: 30.</summary>
    [Bounds(0, 100)] public int FlowTradedShare { get; init; } = 30;
    /// <summary>Delay before a flow call is judged. Range: 0–10000. Default: 250.</summary>
    [Bounds(0, 10000)] public int FlowJudgeDelayMs { get; init; } = 250;
    /// <summary>Window in which a refill counts. Range: 10–60000. Default: 1000.</summary>
    [Bounds(10, 60000)] public int FlowRefillWindowMs { get; init; } = 1000;
    /// <summary>Wall: cooldown before a level is flagged again. Range: 0–600000. Default: 10000.</summary>
    [Bounds(0, 600000)] public int FlowWallCooldownMs { get; init; } = 10000;
    /// <summary>Most flow events kept. Range: 10–100000. Default: 2000.</summary>
    [Bounds(10, 100000)] public int FlowMaxKept { get; init; } = 2000;
    /// <summary>Flow marker size. Range: 0–40. Default: 0.</summary>
    [Bounds(0, 40)] public int FlowIconSize { get; init; } = 0;
    /// <summary>Spoofing: maximum time in seconds. Range: 1–3600. Default: 600.</summary>
    [Bounds(1, 3600)] public int FlowSpoofMaxSeconds { get; init; } = 600;
    /// <summary>Layering: ladder levels the cluster spans on the same side of the inside. Range: 2–50. Default: 3.</summary>
    [Bounds(2, 50)] public int FlowLayerLevels { get; init; } = 3;
    /// <summary>Layering: window the cluster has to build in. Range: 50–60000. Default: 1000.</summary>
    [Bounds(50, 60000)] public int FlowLayerMs { get; init; } = 1000;
    /// <summary>Stuffing: contracts needed within one second. Range: 10–1000000. Default: 1500.</summary>
    [Bounds(10, 1000000)] public int FlowStuffingRate { get; init; } = 1500;
    /// <summary>Exhaustion: window the push has to happen in. Range: 100–60000. Default: 3000.</summary>
    [Bounds(100, 60000)] public int FlowExhaustPushMs { get; init; } = 3000;
    /// <summary>Exhaustion: price ticks a push must cover. Range: 1–200. Default: 2.</summary>
    [Bounds(1, 200)] public int FlowExhaustTicks { get; init; } = 2;
    /// <summary>Exhaustion: tip threshold, in percent. Range: 0–100. Default: 20.</summary>
    [Bounds(0, 100)] public int FlowExhaustTip { get; init; } = 20;
    /// <summary>Exhaustion: minimum post-push recoil, ticks. Range: 1–100. Default: 2.</summary>
    [Bounds(1, 100)] public int FlowExhaustRecoil { get; init; } = 2;
    /// <summary>Exhaustion: beyond threshold. Range: 0–100. Default: 1.</summary>
    [Bounds(0, 100)] public int FlowExhaustBeyond { get; init; } = 1;
    /// <summary>Exhaustion: watch window after the push. Range: 100–120000. Default: 5000.</summary>
    [Bounds(100, 120000)] public int FlowExhaustWatchMs { get; init; } = 5000;
    /// <summary>Trapped traders: press volume multiple. Range: 10–10000. Default: 250.</summary>
    [Bounds(10, 10000)] public int FlowTrappedMultiple { get; init; } = 250;
    /// <summary>Trapped traders: recoil, ticks. Range: 1–200. Default: 3.</summary>
    [Bounds(1, 200)] public int FlowTrappedRecoil { get; init; } = 3;
    /// <summary>Trapped traders: post-press move window. Range: 1000–600000. Default: 30000.</summary>
    [Bounds(1000, 600000)] public int FlowTrappedMs { get; init; } = 30000;
    /// <summary>Show P&amp;L line. on / off. Default: on.</summary>
    public bool ShowPnl { get; init; } = true;
    /// <summary>Keep the last average shown when flat. Default: off.</summary>
    public bool PositionAtFlat { get; init; } = false;
    /// <summary>Fade the P&amp;L display. on fade · off stay. Default: on.</summary>
    public bool PnlFade { get; init; } = true;
    /// <summary>Show traded volume. Default: on.</summary>
    public bool ShowTraded { get; init; } = true;
    /// <summary>Show order notes. on / off. Default: on.</summary>
    public bool ShowNotes { get; init; } = true;
    /// <summary>Draw note lines. on / off. Default: on.</summary>
    public bool NoteLines { get; init; } = true;
    /// <summary>Mark the day high and day low. on draw · off hide. Default: on.</summary>
    public bool ShowDayHighLow { get; init; } = true;
    /// <summary>Day-high line colour. Default: #26a69a.</summary>
    public string DayHighColor { get; init; } = "#26a69a";
    /// <summary>Day-low line colour. Default: #ef5350.</summary>
    public string DayLowColor { get; init; } = "#ef5350";
    /// <summary>Mark the price when it is off the top or bottom of the DOM. on draw · off hide. Default: on.</summary>
    public bool ShowPriceOffscreen { get; init; } = true;
    /// <summary>Off-screen price marker colour. Default: #f0b429.</summary>
    public string PriceOffscreenColor { get; init; } = "#f0b429";
    /// <summary>Show pending orders. on show · off hide. Default: on.</summary>
    public bool ShowPendingOrders { get; init; } = true;
    /// <summary>Show level counts. on show · off hide. Default: off.</summary>
    public bool ShowLevelCounts { get; init; } = false;
    /// <summary>Show Bid x Ask Inside and Outside. on / off. Default: off.</summary>
    public bool ShowBidAsk { get; init; } = false;
    /// <summary>Show Change in Bid x Ask Inside and Outside. on / off. Default: off.</summary>
    public bool ShowDelta { get; init; } = false;
    /// <summary>Show footprint. on / off. Default: off.</summary>
    public bool ShowFootprint { get; init; } = false;
    /// <summary>Show Last Buy and Sell Fill. on / off. Default: off.</summary>
    public bool ShowLast { get; init; } = false;
    /// <summary>Footprint persists maximum bid and offer for the timeframe. on show · off hide. Default: off.</summary>
    public bool FootprintHold { get; init; } = false;
    /// <summary>Default value for timeframe input box. Range: 1–86400. Default: 60.</summary>
    [Bounds(1, 86400)] public int FootprintTimeframe { get; init; } = 60;
    /// <summary>Show quantity numbers. on show · off hide. Default: on.</summary>
    public bool QuantityNumbers { get; init; } = true;
    /// <summary>Show values. on show · off hide. Default: on.</summary>
    public bool ShowValues { get; init; } = true;
    /// <summary>Mark large orders on the ladder. on on · off off. Default: off.</summary>
    public bool BigOrders { get; init; } = false;
    /// <summary>Contracts an order needs to count as large. Range: 1–100000. Default: 30.</summary>
    [Bounds(1, 100000)] public int BigOrderSize { get; init; } = 30;
    /// <summary>Large-order marker colour. Default: #f0b429.</summary>
    public string BigOrderColor { get; init; } = "#f0b429";
    /// <summary>Bid fill. Default: #26a69a.</summary>
    public string BidColor { get; init; } = "#26a69a";
    /// <summary>Ask fill. Default: #ef5350.</summary>
    public string AskColor { get; init; } = "#ef5350";
    /// <summary>Last trade highlight colour. Default: @accent.</summary>
    public string LastColor { get; init; } = "@accent";
    /// <summary>Text on the last trade highlight. Default: @onAccent.</summary>
    public string LastTextColor { get; init; } = "@onAccent";
    /// <summary>Price levels shown on the DOM. Default: "auto".</summary>
    public string Rows { get; init; } = "auto";
    /// <summary>Inside-pair highlight and zebra banding. Default: #0e1116.</summary>
    public string ZebraColor { get; init; } = "#0e1116";
    /// <summary>Column dividers and tier separators. Default: #3a4456.</summary>
    public string SeparatorColor { get; init; } = "#3a4456";
    /// <summary>Border of the frame around the inside quote. Default: #7d8899.</summary>
    public string PriceFrameColor { get; init; } = "#7d8899";
    /// <summary>Stored DOM column order. Default: empty.</summary>
    public string ColumnOrder { get; init; } = "";
    /// <summary>Stored DOM column widths. Default: empty.</summary>
    public string ColumnWidths { get; init; } = "";
    /// <summary>Pending buy orders list. on list · off hide. Default: on.</summary>
    public bool ShowPending { get; init; } = true;
    /// <summary>Pending sell orders list. on list · off hide. Default: on.</summary>
    public bool ShowSellPending { get; init; } = true;
    /// <summary>Left order menu when bid is above price. Default: market.</summary>
    public string LeftBidAbove { get; init; } = "market";
    /// <summary>Left order menu when bid is under price. Default: limit.</summary>
    public string LeftBidBelow { get; init; } = "limit";
    /// <summary>Left order menu when ask is above price. Default: limit.</summary>
    public string LeftAskAbove { get; init; } = "limit";
    /// <summary>Left order menu when ask is under price. Default: market.</summary>
    public string LeftAskBelow { get; init; } = "market";
    /// <summary>Right order menu when bid is above price. Default: stop.</summary>
    public string RightBidAbove { get; init; } = "stop";
    /// <summary>Right order menu when bid is under price. Default: alert.</summary>
    public string RightBidBelow { get; init; } = "alert";
    /// <summary>Right order menu when ask is above price. Default: alert.</summary>
    public string RightAskAbove { get; init; } = "alert";
    /// <summary>Right order menu when ask is under price. Default: stop.</summary>
    public string RightAskBelow { get; init; } = "stop";
    /// <summary>Left action on a line. Default: none.</summary>
    public string LeftLine { get; init; } = "none";
    /// <summary>Right action on a line. Default: alert.</summary>
    public string RightLine { get; init; } = "alert";
    /// <summary>
    /// Left click action on a working order. It is a plain string with no Bounds attribute, so this
    /// record sets no allowed range; like the other click-action settings it holds a keyword.
    /// Default: cancel.
    /// </summary>
    public string LeftOnOrder { get; init; } = "cancel";
    /// <summary>
    /// Right click action on a pending order. Unlike its left partner it names pending rather than
    /// working orders, so the two are separate settings. Free-form string, no Bounds range here.
    /// Default: quantity.
    /// </summary>
    public string RightOnPendingOrder { get; init; } = "quantity";
    /// <summary>
    /// Left click action on the position. It pairs with RightOnPosition; the two sides are stored
    /// separately so each can be changed alone with a with expression. Free-form string, no Bounds
    /// range here. Default: normal.
    /// </summary>
    public string LeftPosition { get; init; } = "normal";
    /// <summary>
    /// Right click action on the position. Free-form string, no Bounds range here. Default: menu.
    /// </summary>
    public string RightOnPosition { get; init; } = "menu";
}
