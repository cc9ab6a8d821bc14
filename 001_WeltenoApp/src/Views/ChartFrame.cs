using Avalonia;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.MarketData.Trading;

namespace Welteno.App.Views;

/// <summary>Everything the chart needs for one repaint.</summary>
public sealed record ChartFrame(UiCandle[] Candles, UiCandle[] Display, StudyFrame[] Studies,
    UiProfile Profile, UiSession Session, IReadOnlyList<Drawing> Drawings, Drawing? Preview, string SelectedId,
    IReadOnlyDictionary<long, UiFootprintCandle> Footprint,
    ChartLook Look, double Tick, int Timeframe, ChartGeometry Geometry,
    Point? Crosshair = null, double? CrosshairPrice = null, CursorMode Cursor = CursorMode.Cross)
{
    /// <summary>
    /// Record equality covers this flag and every property below, not just the constructor
    /// parameters, so changing any of them makes two frames unequal and triggers a repaint. Arrays,
    /// lists and dictionaries compare by reference, not by contents. A frame rebuilt with fresh but
    /// identical collections therefore still counts as changed. To let an unchanged frame skip its
    /// repaint, keep the same collection instances. The flag defaults to false and can only be set
    /// in an object initializer or a with expression. Copying a frame with with keeps its current
    /// value unless the initializer sets it again.
    /// </summary>
    public bool CrosshairApart { get; init; }

    /// <summary>First study of a given type.</summary>
    public StudyFrame? Find(string type) => Array.Find(Studies, s => s.Study.Type == type);

    /// <summary>All study frames of a given type.</summary>
    public IEnumerable<StudyFrame> All(string type) => Studies.Where(s => s.Study.Type == type);

    /// <summary>Order lines for this contract.</summary>
    public IReadOnlyList<OrderLine> Orders { get; init; } = Array.Empty<OrderLine>();

    /// <summary>Completed round trips this session.</summary>
    public IReadOnlyList<RoundTrip> Trades { get; init; } = Array.Empty<RoundTrip>();

    /// <summary>Per-trade tip strings.</summary>
    public string[] TradeTip { get; init; }

    /// <summary>Range profiles keyed by mode.</summary>
    public IReadOnlyDictionary<string, UiProfile> RangeProfiles { get; init; } =
        new Dictionary<string, UiProfile>();

    /// <summary>Per-bar TPO volume profiles.</summary>
    public IReadOnlyDictionary<long, UiProfile> TpoVolumes { get; init; } = new Dictionary<long, UiProfile>();

    /// <summary>An order line being dragged to a new price: the line's key and the
    /// target price.</summary>
    public (string SourceId, double Price)? OrderDrag { get; init; }

    /// <summary>The trading pair's live state keyed by symbol.</summary>
    public IReadOnlyDictionary<string, PairSignal> Pair { get; init; } =
        new Dictionary<string, PairSignal>();

    /// <summary>The live order-rate burn per symbol.</summary>
    public IReadOnlyDictionary<string, BurnInfo> Burn { get; init; } =
        new Dictionary<string, BurnInfo>();

    /// <summary>The GEX view; null with the feature off.</summary>
    public GexView? Gex { get; init; }

    /// <summary>Per-symbol recent book activity.</summary>
    public IReadOnlyDictionary<string, IReadOnlyList<BookAct>> BookActs { get; init; } =
        new Dictionary<string, IReadOnlyList<BookAct>>();

    /// <summary>Anchored VWAP sigma views keyed by symbol.</summary>
    public IReadOnlyDictionary<string, VwapSigmaView> Sigma { get; init; } =
        new Dictionary<string, VwapSigmaView>();

    /// <summary>Stacked imbalance zones per instrument.</summary>
    public IReadOnlyDictionary<string, IReadOnlyList<StackedZone>> Stacked { get; init; } =
        new Dictionary<string, IReadOnlyList<StackedZone>>();

    /// <summary>Big trades per instrument.</summary>
    public IReadOnlyDictionary<string, IReadOnlyList<BigTrade>> BigTrades { get; init; } =
        new Dictionary<string, IReadOnlyList<BigTrade>>();

    /// <summary>Deep trades per instrument.</summary>
    public IReadOnlyDictionary<string, IReadOnlyList<DeepTrade>> DeepTrades { get; init; } =
        new Dictionary<string, IReadOnlyList<DeepTrade>>();

    /// <summary>Liquidity voids per instrument.</summary>
    public IReadOnlyDictionary<string, IReadOnlyList<LiquidityVoid>> Voids { get; init; } =
        new Dictionary<string, IReadOnlyList<LiquidityVoid>>();

    /// <summary>Economic event views.</summary>
    public IReadOnlyDictionary<string, EconView> Econ { get; init; } =
        new Dictionary<string, EconView>();

    /// <summary>Whether the right edge is the live frontier.</summary>
    public bool Following { get; init; } = true;

    /// <summary>Value of one point.</summary>
    public double PointValue { get; init; }

    /// <summary>The anchors of a polyline still being drawn.</summary>
    public IReadOnlyList<Anchor> PolylinePreview { get; init; }

    /// <summary>Session profiles, each over its own range.</summary>
    public IReadOnlyList<(long Start, long End, UiProfile Profile)> SessionProfiles
    { get; init; } = Array.Empty<(long, long, UiProfile)>();

    /// <summary>Composite profiles keyed by mode.</summary>
    public IReadOnlyDictionary<string, UiProfile> CompositeProfile { get; init; } =
        new Dictionary<string, UiProfile>();

    /// <summary>Study sessions keyed by mode.</summary>
    public IReadOnlyDictionary<string, StudySessions> StudySessions { get; init; } =
        new Dictionary<string, StudySessions>();

    /// <summary>The cash session window in clock minutes.</summary>
    public (int From, int To) Cash { get; init; } = CashHours.Default;

    /// <summary>Period profiles, each over its own range.</summary>
    public IReadOnlyList<(long Start, long End, UiProfile Profile)> ChartProfiles
    { get; init; } = Array.Empty<(long, long, UiProfile)>();

    /// <summary>Scattered profile flags per origin key.</summary>
    public IReadOnlyDictionary<long, string> ScatteredProfiles
    { get; init; } = new Dictionary<long, string>();

    /// <summary>Ranges absorbed from scatter.</summary>
    public IReadOnlyList<(long From, long To, string Session)> AbsorbedSessions
    { get; init; } = Array.Empty<(long, long, string)>();

    /// <summary>Volume node sessions per range key.</summary>
    public IReadOnlyDictionary<string, IReadOnlyList<VolumeNodeSession>> VolumeNodes
    { get; init; } = new Dictionary<string, IReadOnlyList<VolumeNodeSession>>();

    /// <summary>Exit buttons for open positions.</summary>
    public IReadOnlyList<ExitButtons> Exits { get; init; } = Array.Empty<ExitButtons>();

    /// <summary>The primary instrument's open position — signed net quantity and
    /// average fill price.</summary>
    public (long Net, double Avg)? Position { get; init; }
}
