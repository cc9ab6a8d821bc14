/*
 * An immutable record of display settings for the Bookmap heatmap, where each property's
 * initializer gives its default and the Bounds attributes declare the allowed integer ranges.
 * Every property is init-only, so changed settings come from object initializers or
 * with-expressions that build a new record. RowMaxSize is the only member that computes anything,
 * and it reads MaxSize and RowTicks. The string properties hold mode names and colors that nothing
 * in the record checks.
 */
#nullable enable
namespace Welteno.Host;

/// Visual preferences for the Bookmap heatmap.
public sealed record BookmapLook
{
    /// <summary>
    /// Has no initializer, so it defaults to false, unlike most of the other flags.
    /// </summary>
    public bool PositionAtFlat { get; init; }
    [Bounds(20, 800)]
    public int VisibleTicks { get; init; } = 120;
    [Bounds(1, 100)]
    public int RowTicks { get; init; } = 1;
    /// <summary>
    /// Scales MaxSize by the number of ticks grouped into one row. The defaults give 200 * 1 = 200,
    /// and RowTicks 5 gives 1000. Math.Max treats a RowTicks of zero or less as 1, so a value
    /// outside its declared range cannot zero the result or flip its sign.
    /// </summary>
    public int RowMaxSize() => MaxSize * Math.Max(1, RowTicks);
    [Bounds(5, 5000)]
    public int MaxSize { get; init; } = 200;
    [Bounds(1, 60)]
    public int SecondsPerColumn { get; init; } = 1;
    [Bounds(1, 12)]
    public int ColumnPixels { get; init; } = 3;
    public bool FollowPrice { get; init; } = true;
    public bool AutoRecenter { get; init; } = true;
    public bool Smooth { get; init; } = true;
    [Bounds(4, 80)]
    public int LiveGapPixels { get; init; } = 24;
    [Bounds(5, 100)]
    public int BubbleOpacity { get; init; } = 100;
    [Bounds(25, 400)]
    public int BubbleScale { get; init; } = 100;
    public bool ShowTrades { get; init; } = true;
    public bool ShowVolume { get; init; } = true;
    public bool ShowCvd { get; init; } = true;
    public bool ShowCob { get; init; } = true;
    public bool ShowCvp { get; init; } = true;
    public bool ShowSvp { get; init; } = true;
    [Bounds(40, 300)]
    public int CobWidth { get; init; } = 84;
    [Bounds(40, 300)]
    public int CvpWidth { get; init; } = 84;
    [Bounds(40, 300)]
    public int SvpWidth { get; init; } = 84;
    /// <summary>
    /// Free-form mode text with "split" as the default; the record does not check it against any
    /// set of allowed values.
    /// </summary>
    public string ProfileMeasure { get; init; } = "split";
    public string ProfileBidSide { get; init; } = "left";
    public bool ProfilePoc { get; init; } = true;
    public bool ProfileValueArea { get; init; } = true;
    [Bounds(10, 99)]
    public int ProfileValueAreaPercent { get; init; } = 70;
    public string ProfilePocColor { get; init; } = "#e0b13c";
    public string ProfileValueAreaColor { get; init; } = "#eaf2f6";
    public string ProfileTotalColor { get; init; } = "#8b9aa0";
    [Bounds(5, 100)]
    public int SideOpacity { get; init; } = 78;
    public bool SideNumbers { get; init; } = true;
    public string CobScale { get; init; } = "book";
    public string CobCurve { get; init; } = "linear";
    public bool CobLargest { get; init; }
    public string CobLargestColor { get; init; } = "#f2c14e";
    [Bounds(30, 300)]
    public int CvdHeight { get; init; } = 64;
    public string CvdScale { get; init; } = "compact";
    [Bounds(1, 6)]
    public int CvdLineWidth { get; init; } = 1;
    public bool CvdArea { get; init; }
    public bool CvdZeroLine { get; init; } = true;
    /// <summary>
    /// Defaults to 0, and its declared range starts at 0, so 0 is an allowed setting.
    /// </summary>
    [Bounds(0, 1_440)]
    public int CvdResetMinutes { get; init; }
    public string CvdUpColor { get; init; } = "#2fe07a";
    public string CvdDownColor { get; init; } = "#ff6b5e";
    [Bounds(0, 100)]
    public int MemoryOpacity { get; init; } = 50;
    /// <summary>
    /// No initializer, so it defaults to 0, the lower end of its declared range.
    /// </summary>
    [Bounds(0, 5000)]
    public int BubbleMinSize { get; init; }
    public string BubbleMode { get; init; } = "total";
    public bool ShowBidAskLines { get; init; } = true;
    public string BidLineColor { get; init; } = "#2fe07a";
    public string AskLineColor { get; init; } = "#ff3b30";
    [Bounds(0, 100)]
    public int BidAskLineOpacity { get; init; } = 90;
    public string GridColor { get; init; } = "#ffffff";
    [Bounds(0, 100)]
    public int GridOpacity { get; init; } = 18;
    public string PriceLineColor { get; init; } = "#ffffff";
    [Bounds(0, 100)]
    public int PriceLineOpacity { get; init; } = 35;
    public string PriceLabels { get; init; } = "last";
    public string BubbleBuy { get; init; } = "#2fe07a";
    public string BubbleSell { get; init; } = "#ff3b30";
    public string ColorMap { get; init; } = "bookmap";
    [Bounds(0, 100)]
    public int Contrast { get; init; } = 50;
    [Bounds(0, 100)]
    public int Brightness { get; init; } = 50;
    /// <summary>
    /// Defaults to 0, the bottom of its 0 to 100 range.
    /// </summary>
    [Bounds(0, 100)]
    public int Threshold { get; init; }
    /// <summary>
    /// LowColor, Color2, Color3, Color4 and HighColor are five hex color strings listed in order
    /// from low to high.
    /// </summary>
    public string LowColor { get; init; } = "#070b12";
    public string Color2 { get; init; } = "#16587f";
    public string Color3 { get; init; } = "#2f86ad";
    public string Color4 { get; init; } = "#d8b52e";
    public string HighColor { get; init; } = "#e5241b";
}
