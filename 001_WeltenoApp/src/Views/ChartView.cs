/*
 * The interactive chart control. It holds candles, studies, overlays and drawings as settable
 * properties and turns pointer and key input into view changes (pan, zoom, manual price scale,
 * pane heights). It also turns input into drawing edits and trading requests, reporting them
 * through events rather than changing Items or orders itself. SetCandles and the Look setter
 * rebuild derived bars and adjust the scroll offset, and handlers call FreshGeometry or read
 * _geometry to map pixels to time and price. A drag runs from press to release: OnPointerPressed
 * records a Drag and captures the pointer, OnPointerMoved applies it to fields or to a _preview
 * drawing, and OnPointerReleased commits or discards the result.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Input;
using Avalonia.Interactivity;
using Welteno.App.Rendering;
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Views;

public sealed partial class ChartView : Avalonia.Controls.Control
{
    /// <summary>
    /// Candle spacing is in pixels per bar and is bounded by MinZoom and MaxZoom; DefaultPaneHeight
    /// is the pixel height of an oscillator pane that was never resized.
    /// </summary>
    private const double MinSpacing = 0.5, MaxSpacing = 120, DefaultSpacing = 7, DefaultPaneHeight = 90;
    private readonly ChartRenderer _renderer = new();
    /// <summary>
    /// Heights set by dragging pane separators, keyed by study id; a study without an entry uses
    /// DefaultPaneHeight.
    /// </summary>
    private readonly Dictionary<string, double> _paneHeights = new();
    /// <summary>
    /// Per-study values cache. Candles, Study and TheirCandles are compared by reference to decide
    /// reuse. OwnValues holds the values on the foreign grid before remapping, and Aligned the twin
    /// candles on the chart grid; both are null when unused.
    /// </summary>
    private readonly Dictionary<string, (Welteno.Analytics.Engine.UiCandle[] Candles, Study Study, double[][] Values,
            Welteno.Analytics.Engine.UiCandle[] TheirCandles, double[][] OwnValues, Welteno.Analytics.Engine.UiCandle[] Aligned)>
        _cache = new();

    private System.IDisposable? _memoryStats;
    /// <summary>
    /// _candles is the displayed bar series that BuildBars derives from _source; _revision is -1
    /// until the first SetCandles.
    /// </summary>
    private Welteno.Analytics.Engine.UiCandle[] _candles = System.Array.Empty<Welteno.Analytics.Engine.UiCandle>();
    private long _revision = -1;
    /// <summary>
    /// _offset is the scroll position, in bars, handed to ChartMath; NaN means the view follows the
    /// latest bar at RightMargin.
    /// </summary>
    private double _spacing = DefaultSpacing, _offset = double.NaN;
    /// <summary>
    /// _manualPrice fixes the price scale. _centerSpan instead keeps a fixed price height recentred
    /// on the last close, and _centerAt remembers the last centre used.
    /// </summary>
    private (double Lo, double Hi)? _manualPrice;
    private double? _centerSpan;
    private double? _centerAt;

    /// <summary>
    /// Mémoire retenue par l'état du graphique : valeurs des indicateurs en cache,
    /// bougies et footprints. Le bilan mesuré passe par MemoryStats.
    /// </summary>
    public string MemoryReport()
    {
        // Counts the stored doubles of both computed and own values and converts them at 8 bytes
        // each to MiB; for example, 131,072 doubles report 1.0 Mo.
        var values = _cache.Values.Sum(c => c.Values.Sum(v => (long)v.Length)
            + (c.OwnValues?.Sum(v => (long)v.Length) ?? 0));
        return $"graphique {Format.TimeframeLabel(Timeframe)} : {_candles.Length:N0} bougies, " +
            $"{_cache.Count} indicateurs en cache ({values * 8 / 1048576.0:0.0} Mo de valeurs), " +
            $"{Footprint.Count:N0} footprints";
    }

    public ChartLook Look { get => _look;
        set
        {
            // Compared before _look is replaced, since both sides need the old settings.
            var columns = value.SessionColumns() != _look.SessionColumns();
            // Any change that alters the bar series (session columns, VpSession, chart type, or
            // the Renko, Range, Kagi, LineBreak or Pnf settings) rebuilds _candles from _source.
            // Other look changes do not invalidate the control here.
            var rebuild = columns || value.VpSession != _look.VpSession || value.ChartType != _look.ChartType
                || value.RenkoTicks != _look.RenkoTicks || value.RangeTicks != _look.RangeTicks
                || value.KagiTicks != _look.KagiTicks || value.LineBreakLines != _look.LineBreakLines
                || value.PnfBoxTicks != _look.PnfBoxTicks || value.PnfReversal != _look.PnfReversal;
            _look = value;
            // Switching between candles and session columns restores that mode's default spacing
            // and returns to following.
            if (columns) { _spacing = value.SessionColumns() ? ColumnSpacing : DefaultSpacing; _offset = double.NaN; }
            // Les colonnes et bougies dérivées changent avec le réglage ; les valeurs
            // des études sont recalculées au prochain rendu, alignées sur les colonnes.
            if (rebuild) { _candles = BuildBars(_source); InvalidateVisual(); }
        } }
    private ChartLook _look = new();
    private Welteno.Analytics.Engine.UiCandle[] _source = System.Array.Empty<Welteno.Analytics.Engine.UiCandle>();
    /// <summary>
    /// Session columns take precedence and aggregate source bars per session, limited to cash hours
    /// when VpSession is "rth". Otherwise bar-based chart types derive their own bars, and
    /// time-based types use the source as is.
    /// </summary>
    private Welteno.Analytics.Engine.UiCandle[] BuildBars(Welteno.Analytics.Engine.UiCandle[] source) => !Look.SessionColumns()
        ? (ChartTypes.IsBarBased(Look.ChartType) ? ChartMath.Bars(source, Look.ChartType, Look, Tick) : source)
        : ChartMath.SessionBars(source, Look.VpSession == "rth" ? Cash : null);

    // Bornes du zoom selon le mode d'affichage (bougies ou colonnes par session).
    private double MinZoom => Look.SessionColumns() ? MinColumnSpacing : MinSpacing;
    private double MaxZoom => Look.SessionColumns() ? MaxColumnSpacing : MaxSpacing;

    public Welteno.Analytics.Engine.UiProfile? Profile { get; set; }

    public Welteno.Analytics.Engine.UiSession? Session { get; set; }

    /// <summary>Gamma exposure : niveaux affichés par les études qui s'en servent.</summary>
    public Welteno.Host.GexView? Gex { get; set; }

    /// <summary>
    /// BuildStudies keeps this order for frames, and therefore for the stacking of panes.
    /// </summary>
    public IReadOnlyList<Study> Studies { get; set; } = System.Array.Empty<Study>();

    /// <summary>Signal nouveau sur le contrat actif (son).</summary>
    public event System.Action? SignalFired;

    /// <summary>Alimente la fenêtre d'alertes.</summary>
    public event System.Action<string>? StudyAlert;

    /// <summary>Bougies d'un autre pas ou d'un autre contrat pour les études qui en ont besoin.</summary>
    public System.Func<Study, int, Welteno.Analytics.Engine.UiCandle[]?>? CandlesOf { get; set; }

    /// <summary>Contexte de produit sur lequel une étude travaille : le jumelé s'il est choisi.
    /// Null pour les études qui travaillent sur le contrat actif.</summary>
    public System.Func<Study, Welteno.Host.ProductContext?>? TwinOf { get; set; }

    /// <summary>Aligne des bougies d'un autre graphe sur la grille du graphique : une bougie
    /// n'apparaît qu'à son propre instant, les autres pas restent sans volume.</summary>
    private static Welteno.Analytics.Engine.UiCandle[] Align(Welteno.Analytics.Engine.UiCandle[] source,
        Welteno.Analytics.Engine.UiCandle[] target)
    {
        // Two-pointer merge over time-sorted arrays. Each target slot gets the source candle with
        // exactly the same time, or else the target candle with every volume and delta field
        // zeroed. Example: source times 60 and 180 against target times 60, 120 and 180 give
        // source[0], target[1] zeroed, then source[1].
        var result = new Welteno.Analytics.Engine.UiCandle[target.Length];
        int i = 0;
        for (int j = 0; j < target.Length; j++)
        {
            while (i < source.Length && source[i].Time < target[j].Time) i++;
            // Bougie absente : rien à afficher ; on ne copie pas l'ouverture de la
            // bougie courante, qui donnait du volume à un instant jamais atteint.
            result[j] = i < source.Length && source[i].Time == target[j].Time
                ? source[i] : target[j] with { Volume = 0, Buy = 0, Sell = 0, Delta = 0,
                    Cvd = 0, DeltaMin = 0, DeltaMax = 0 };
        }
        return result;
    }

    /// <summary>Rapporte les valeurs d'un graphe, étudié sur sa grille, sur la grille fine
    /// du graphique : NaN avant que l'étude en produise.</summary>
    private static double[][] Remap(double[][] values, Welteno.Analytics.Engine.UiCandle[] source,
        Welteno.Analytics.Engine.UiCandle[] target)
    {
        // For each series, each chart bar takes the value of the latest source bar at or before
        // its time, so a coarser study steps across the finer bars. Example: source times 0 and
        // 300 with values 5 and 7, against targets 0, 60 and 300, give 5, 5, 7. Targets before the
        // first source bar, or past the values array, get NaN.
        var result = new double[values.Length][];
        for (int series = 0; series < values.Length; series++)
        {
            double[] local = new double[target.Length];
            // index only moves forward, which relies on both arrays being in ascending time order.
            int index = -1;
            for (int i = 0; i < target.Length; i++)
            {
                while (index + 1 < source.Length && source[index + 1].Time <= target[i].Time) index++;
                // Dernière valeur connue à cet instant.
                local[i] = index >= 0 && index < values[series].Length ? values[series][index] : double.NaN;
            }
            result[series] = local;
        }
        return result;
    }

    public System.Collections.Generic.IReadOnlyDictionary<string, Welteno.Analytics.Engine.UiProfile> RangeProfiles { get; set; }
        = new System.Collections.Generic.Dictionary<string, Welteno.Analytics.Engine.UiProfile>();
    public System.Collections.Generic.IReadOnlyDictionary<long, Welteno.Analytics.Engine.UiProfile> TpoVolumes { get; set; }
        = new System.Collections.Generic.Dictionary<long, Welteno.Analytics.Engine.UiProfile>();
    public System.Collections.Generic.IReadOnlyDictionary<long, Welteno.Analytics.Engine.UiFootprintCandle> Footprint { get; set; }
        = new System.Collections.Generic.Dictionary<long, Welteno.Analytics.Engine.UiFootprintCandle>();
    public System.Collections.Generic.IReadOnlyDictionary<string, Welteno.Host.PairSignal> Pair { get; set; }
        = new System.Collections.Generic.Dictionary<string, Welteno.Host.PairSignal>();
    public System.Collections.Generic.IReadOnlyDictionary<string, Welteno.Host.BurnInfo> Burn { get; set; }
        = new System.Collections.Generic.Dictionary<string, Welteno.Host.BurnInfo>();
    public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.MarketData.BookAct>> BookActs { get; set; }
        = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.MarketData.BookAct>>();
    public System.Collections.Generic.IReadOnlyDictionary<string, Welteno.Host.VwapSigmaView> Sigma { get; set; }
        = new System.Collections.Generic.Dictionary<string, Welteno.Host.VwapSigmaView>();
    public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.StackedZone>> Stacked { get; set; }
        = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.StackedZone>>();
    public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.BigTrade>> BigTrades { get; set; }
        = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.BigTrade>>();
    public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.DeepTrade>> DeepTrades { get; set; }
        = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.DeepTrade>>();
    public System.Collections.Generic.IReadOnlyDictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.LiquidityVoid>> Voids { get; set; }
        = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.IReadOnlyList<Welteno.Analytics.LiquidityVoid>>();
    /// <summary>
    /// Per-study replacement series for plot 0 of bookImbalance studies, used only when its length
    /// equals the candle count.
    /// </summary>
    public System.Collections.Generic.IReadOnlyDictionary<string, double[]> BookImbalance { get; set; }
        = new System.Collections.Generic.Dictionary<string, double[]>();
    public System.Collections.Generic.IReadOnlyDictionary<string, Welteno.Host.EconView> Econ { get; set; }
        = new System.Collections.Generic.Dictionary<string, Welteno.Host.EconView>();

    public IReadOnlyList<(long From, long To, Welteno.Analytics.Engine.UiProfile Profile)> SessionProfiles { get; set; }
        = System.Array.Empty<(long From, long To, Welteno.Analytics.Engine.UiProfile Profile)>();
    public System.Collections.Generic.IReadOnlyDictionary<string, Welteno.Analytics.Engine.UiProfile> CompositeProfile { get; set; }
        = new System.Collections.Generic.Dictionary<string, Welteno.Analytics.Engine.UiProfile>();
    public System.Collections.Generic.IReadOnlyDictionary<string, StudySessions> StudySessions { get; set; }
        = new System.Collections.Generic.Dictionary<string, StudySessions>();

    /// <summary>Heures de la session cash du contrat.</summary>
    public (int Open, int Close) Cash { get; set; } = Welteno.Host.CashHours.Default;
    // dernier croisement annoncé par tracé : instant de la bougie et numéro du tracé
    private readonly Dictionary<string, (long Time, int Index)> _crossAnnounced = new();

    public IReadOnlyList<(long From, long To, Welteno.Analytics.Engine.UiProfile Profile)> ChartProfiles { get; set; }
        = System.Array.Empty<(long From, long To, Welteno.Analytics.Engine.UiProfile Profile)>();
    public IReadOnlyDictionary<long, string> ScatteredProfiles { get; set; } = new Dictionary<long, string>();
    public IReadOnlyList<(long From, long To, string Id)> AbsorbedSessions { get; set; }
        = System.Array.Empty<(long From, long To, string Id)>();
    public IReadOnlyDictionary<string, IReadOnlyList<Welteno.Host.VolumeNodeSession>> VolumeNodes { get; set; }
        = new Dictionary<string, IReadOnlyList<Welteno.Host.VolumeNodeSession>>();
    /// <summary>
    /// Latest signal time handled per strategy study; 0 records a study that was checked with no
    /// signal found.
    /// </summary>
    private readonly Dictionary<string, long> _announced = new();

    /// <summary>
    /// Used to round anchors and hotkey prices, to floor manual price ranges at two ticks, and as
    /// the half-tick threshold for order and exit moves.
    /// </summary>
    public double Tick { get; set; } = 0.25;

    /// <summary>Pas des bougies en secondes ; négatif = bougies en nombre de transactions.</summary>
    public int Timeframe { get; set; } = 60;

    public Welteno.Analytics.Engine.UiCandle[] Candles => _candles;
    public System.Collections.Generic.IReadOnlyList<Welteno.Host.Drawing> Items { get; set; } = System.Array.Empty<Welteno.Host.Drawing>();

    /// <summary>Barre courante sous le curseur ; -1 hors graphe.
    /// Sert à ne prévenir que lorsqu'on change de barre, pas à chaque pixel.</summary>
    private int _hoverIndex = -1;

    public IReadOnlyList<OrderLine> OrderLines { get; set; } = System.Array.Empty<OrderLine>();
    /// <summary>
    /// Keys currently down, gathered from the top-level window. Cleared on deactivation or detach
    /// so a key released elsewhere does not stay held.
    /// </summary>
    private readonly HashSet<Key> _held = new();
    public IReadOnlyList<Welteno.MarketData.Trading.RoundTrip> Trades { get; set; }
        = System.Array.Empty<Welteno.MarketData.Trading.RoundTrip>();
    public IReadOnlyList<ExitButtons> Exits { get; set; } = System.Array.Empty<ExitButtons>();
    /// <summary>
    /// Points of the polyline being placed; committed on a double click or by FinishPolyline.
    /// </summary>
    private readonly List<Anchor> _polyline = new();

    public CursorMode CursorStyle { get; set; }
    public string? SelectedId { get; set; }
    public bool DrawingsLocked { get; set; }
    public bool DrawingsHidden { get; set; }

    /// <summary>Garde l'outil de tracé actif après avoir posé un objet.</summary>
    public bool StayInDrawMode { get; set; }
    public ChartGeometry Geometry => _geometry;

    /// <summary>Indicateurs visibles ; ce sont eux que rend le rendu, de sorte que
    /// leurs bulles et alertes suivent l'affichage.</summary>
    public IReadOnlyList<StudyFrame> ActiveStudies => _frames;
    private ChartGeometry _geometry;
    private StudyFrame[] _frames = System.Array.Empty<StudyFrame>();
    /// <summary>
    /// Last pointer position over the control; null after the pointer leaves or the control
    /// detaches.
    /// </summary>
    private Avalonia.Point? _crosshair;
    public Avalonia.Point? Crosshair => _crosshair;
    internal bool CrosshairApart { get; set; }
    internal event System.Action? CrosshairMoved;
    /// <summary>Instant et prix sous le curseur du dernier rendu ; null hors du graphe
    /// ou en curseur flèche.</summary>
    internal (double Time, double? Price)? CrosshairSpot()
    {
        if (_lastFrame is not { } frame || _crosshair is not { } at
            || CursorStyle == CursorMode.Arrow) return null;
        var g = frame.Geometry;
        // Points on the price axis, on the 22 px time axis strip, or over a chart without candles
        // give no spot.
        if (at.X >= g.PlotWidth || at.Y >= g.Height - 22 || g.Count == 0) return null;
        if (g.TimeAt(at.X) is not { } time) return null;
        return (time, CrossPrice(g, frame.Candles));
    }

    /// <summary>
    /// Price at the crosshair height, or null below the main area. With Look.Magnet on, the price
    /// is snapped by MagnetPrice against the candle under the crosshair; the Control flip is not
    /// applied here.
    /// </summary>
    private double? CrossPrice(ChartGeometry geometry, Welteno.Analytics.Engine.UiCandle[] candles)
    {
        if (_crosshair is not { } at || at.Y > geometry.Main.Bottom) return null;
        var price = geometry.YPrice(at.Y);
        if (Look.Magnet && candles.Length > 0)
        {
            var candle = candles[geometry.IndexAt(at.X)];
            price = ChartMath.MagnetPrice(candle.Open, candle.High, candle.Low, candle.Close, price);
        }
        return price;
    }

    /// <summary>Le dernier rendu, avec le curseur courant : sa géométrie correspond toujours
    /// à ses bougies.</summary>
    internal ChartFrame? CrosshairFrame()
    {
        if (_lastFrame is not { } frame) return null;
        // The with-copy keeps the last render's candles and geometry, so only the cursor fields
        // may be newer than that render.
        return frame with
        {
            Crosshair = _crosshair,
            CrosshairPrice = CrossPrice(frame.Geometry, frame.Candles),
            Cursor = CursorStyle,
        };
    }
    private ChartFrame? _lastFrame;

    /// <summary>Largeur d'une bougie sur le mode à bougies par session (pixels écran,
    /// au zoom d'origine).</summary>
    public const double ColumnSpacing = 240;
    /// <summary>Plancher du zoom manuel en mode à bougies par session.</summary>
    public const double MinColumnSpacing = 40;
    /// <summary>Plafond du zoom manuel en mode à bougies par session.</summary>
    public const double MaxColumnSpacing = 1200;

    /// <summary>
    /// True while Control is held; it inverts Look.Magnet for anchors built by ToAnchor.
    /// </summary>
    private bool _magnetFlip;
    private Avalonia.Controls.TopLevel? _keyTop;
    /// <summary>
    /// _exitDrag and _orderDrag are separate drag states; while either is set, only _orderDragPrice
    /// follows the pointer.
    /// </summary>
    private (ExitButtons Button, bool IsTarget)? _exitDrag;
    private OrderLine? _orderDrag;
    private double _orderDragPrice;
    /// <summary>
    /// Tooltip lines for the point under the pointer, rebuilt on each move; null shows no tooltip.
    /// </summary>
    private string[]? _tradeTip;
    /// <summary>
    /// _drag is the gesture between press and release. _preview is the drawing shown during it, and
    /// _dragAnchor the start anchor of a two-point shape.
    /// </summary>
    private Drag? _drag;
    private Drawing? _preview;
    private Anchor _dragAnchor;

    public event System.Action<IReadOnlyList<Drawing>>? DrawingsEdited;
    public event System.Action<Drawing>? DrawingEditRequested;
    public event System.Action<string?>? SelectionChanged;
    public event System.Action? ToolFinished;
    public event System.Action<Avalonia.Point, Anchor>? TextRequested;
    public event System.Action<Avalonia.Point, Anchor>? NoteRequested;
    public event System.Action<long, long>? VisibleRangeChanged;
    public event System.Action? OldestApproached;
    /// <summary>Le cadre du rendu a été envoyé.</summary>
    public event System.Action? FramePrepared;

    /// <summary>
    /// Key hooks and the memory report registration exist only while the control is in the visual
    /// tree; ??= avoids a second registration on a repeated attach.
    /// </summary>
    public ChartView()
    {
        ClipToBounds = true;
        Focusable = true;
        AttachedToVisualTree += (_, _) =>
        {
            HookKeys();
            _memoryStats ??= MemoryStats.Register(MemoryReport);
        };
        DetachedFromVisualTree += (_, _) =>
        {
            UnhookKeys();
            _memoryStats?.Dispose();
            _memoryStats = null;
        };
    }

    /// <summary>
    /// Ignores a call with the same source array and revision. Otherwise it rebuilds the bars, and
    /// when the view is scrolled back past the margin, it subtracts the bars added on the right
    /// from _offset. Bars prepended on the left are removed from that count first. Example: 1000
    /// bars becoming 1203, with 200 older ones prepended, gives added = 203 − 200 = 3.
    /// </summary>
    public void SetCandles(Welteno.Analytics.Engine.UiCandle[] candles, long revision)
    {
        if (candles == _source && revision == _revision) return;
        _source = candles;
        candles = BuildBars(candles);
        int added = candles.Length - _candles.Length;
        // Historique ajouté à gauche : seules les bougies nouvelles à droite décalent la vue.
        if (_candles.Length > 0 && candles.Length > 0 && candles[0].Time < _candles[0].Time)
        {
            long first = _candles[0].Time;
            // The comparer treats the null search value as the old first time. The result, or its
            // complement when that time is absent, is the number of new bars before it.
            int index = System.Array.BinarySearch(candles, null!,
                Comparer<Welteno.Analytics.Engine.UiCandle>.Create((a, b) => (a?.Time ?? first).CompareTo(b?.Time ?? first)));
            added -= index >= 0 ? index : ~index;
        }
        bool changed = revision != _revision;
        if (!double.IsNaN(_offset) && added > 0 && _offset < RightMargin - 1) _offset -= added;
        // On the first load after -1, the view starts in following mode whatever offset was set.
        if (changed && _revision == -1) _offset = double.NaN;
        _candles = candles;
        _revision = revision;
        InvalidateVisual();
    }

    /// <summary>
    /// Session columns keep no right margin; candle charts keep Look.RightOffset as the following
    /// offset.
    /// </summary>
    private double RightMargin => Look.SessionColumns() ? 0 : Look.RightOffset;

    private double Offset => double.IsNaN(_offset) ? RightMargin : _offset;

    public void ResetView()
    {
        _offset = double.NaN;
        _manualPrice = null;
        _centerSpan = null;
        _spacing = Look.SessionColumns() ? ColumnSpacing : DefaultSpacing;
        InvalidateVisual();
    }

    /// <summary>
    /// Returns null where the x position maps to no time. With the effective magnet (Look.Magnet
    /// inverted while Control is held), the anchor takes the candle's time and a MagnetPrice snap.
    /// The price is always rounded to Tick.
    /// </summary>
    private Anchor? ToAnchor(ChartGeometry g, Avalonia.Point p)
    {
        if (g.TimeAt(p.X) is not { } time) return null;
        var price = g.YPrice(p.Y);
        if (Look.Magnet != _magnetFlip && _candles.Length > 0)
        {
            var candle = _candles[g.IndexAt(p.X)];
            time = candle.Time;
            price = ChartMath.MagnetPrice(candle.Open, candle.High, candle.Low, candle.Close, price);
        }
        return new Anchor(time, Welteno.MarketData.TickMath.RoundToTick(price, Tick));
    }

    /// <summary>
    /// Following means not scrolled and no manual price range; a recentred span still counts as
    /// following.
    /// </summary>
    private bool IsFollowing => double.IsNaN(_offset) && _manualPrice is null;

    /// <summary>Centre du bouton « recentrer » en pixels du composant.</summary>
    public Avalonia.Point RecenterButton
    {
        get
        {
            // Rebuilds studies and geometry on every read, so the position matches the current
            // size.
            var r = FreshGeometry().RecenterButton;
            return new(r.MidX, r.MidY);
        }
    }

    /// <summary>Ramène le graphe sur le présent et recentre l'axe des prix sur le dernier cours.</summary>
    public void Recenter()
    {
        // Geometry is rebuilt first so the captured span is the height shown now; an empty or
        // inverted range leaves no span, which falls back to automatic scaling.
        var geometry = FreshGeometry();
        _offset = double.NaN;
        _manualPrice = null;
        _centerSpan = geometry.Hi > geometry.Lo ? geometry.Hi - geometry.Lo : null;
        _centerAt = null;
        InvalidateVisual();
    }

    /// <summary>Échelle courante de l'axe des prix quand le cadrage est manuel (glisser
    /// l'axe, molette sur l'axe).</summary>
    public (double Lo, double Hi)? ManualPriceRange => _manualPrice;

    /// <summary>Espacement courant entre les bougies.</summary>
    public double CandleSpacing => _spacing;

    /// <summary>
    /// On the price axis above the main bottom, the wheel rescales the price range with a two-tick
    /// floor. With Shift it pans by five candle widths per wheel unit. Otherwise it zooms by 1.15
    /// per unit around the pointer, within the zoom bounds; for example, spacing 7 with Delta.Y 1
    /// becomes 8.05.
    /// </summary>
    protected override void OnPointerWheelChanged(PointerWheelEventArgs e)
    {
        base.OnPointerWheelChanged(e);
        var g = FreshGeometry();
        var p = e.GetPosition(this);
        if (p.X >= g.PlotWidth)
        {
            if (p.Y <= g.Main.Bottom)
                _manualPrice = ChartMath.PriceRangeAfterWheel(g.Lo, g.Hi, e.Delta.Y, Tick * 2);
        }
        else if ((e.KeyModifiers & KeyModifiers.Shift) != 0)
        {
            _offset = ChartMath.ClampOffset(ChartMath.OffsetAfterPan(Offset, e.Delta.Y * 5 * _spacing, _spacing),
                g.Count, g.PlotWidth, _spacing);
        }
        else
        {
            var spacing = System.Math.Clamp(_spacing * System.Math.Pow(1.15, e.Delta.Y), MinZoom, MaxZoom);
            var raw = ChartMath.OffsetAfterZoom(System.Math.Min(p.X, g.PlotWidth), g.Count, g.PlotWidth, _spacing,
                spacing, Offset);
            // La dernière bougie doit rester visible quand on dézoome.
            _offset = ChartMath.ClampOffset(ChartMath.CapZoomOutOffset(raw, Offset, _spacing, spacing, (int)RightMargin),
                g.Count, g.PlotWidth, spacing);
            // Assigned last, because OffsetAfterZoom and CapZoomOutOffset both need the old
            // spacing.
            _spacing = spacing;
        }
        e.Handled = true;
        InvalidateVisual();
    }

    /// <summary>
    /// A separator lies 1.5 px above each pane's top, and a point within 3 px of it grabs that
    /// pane.
    /// </summary>
    private static string? SeparatorAt(ChartGeometry g, Avalonia.Point p)
    {
        foreach (var (studyId, rect) in g.Panes)
            if (System.Math.Abs(p.Y - (rect.Top - 1.5f)) <= 3) return studyId;
        return null;
    }

    /// <summary>VWAP ancré touché : près de sa courbe ou de son point d'ancrage.</summary>
    private Drawing? HitAnchoredVwap(ChartGeometry g, Avalonia.Point p)
    {
        // La courbe ne se lit que jusqu'à la dernière bougie connue.
        var last = _candles.Length - 1;
        // Tests the segments between consecutive VWAP points from the anchor bar onward within the
        // visible range, then the anchor point itself within 7 px.
        foreach (var item in VisibleItems)
        {
            if (item is not ShapeDrawing shape || shape.Kind != ShapeKind.AnchoredVwap) continue;
            if (Welteno.Host.Drawings.AnchoredVwap(_candles, shape.A.Time) is not { } vwap) continue;
            var (begin, series) = vwap;
            // Stops before the last bar, since each segment also reads bar i + 1.
            for (int i = System.Math.Max(begin, g.From); i < last && i <= g.To; i++)
            {
                var x1 = g.CandleX(i);
                var y1 = g.PriceY(series[i - begin]);
                var x2 = g.CandleX(i + 1);
                var y2 = g.PriceY(series[i + 1 - begin]);
                if (Welteno.Host.Drawings.DistanceToSegment(p.X, p.Y, x1, y1, x2, y2) <= 6) return item;
            }
            if (g.X(shape.A.Time) is { } ax && System.Math.Abs(ax - p.X) <= 7
                && System.Math.Abs(g.PriceY(shape.A.Price) - p.Y) <= 7) return item;
        }
        return null;
    }

    /// <summary>
    /// Checks handles from last to first, so the later handle wins where two overlap; the index is
    /// stored in the Drag for Point edits.
    /// </summary>
    private int? HandleAt(ChartGeometry g, Avalonia.Point p)
    {
        if (SelectedId is null) return null;
        var drawing = Items.FirstOrDefault(d => d.Id == SelectedId);
        if (drawing is null) return null;
        var handles = Handles(g, drawing);
        for (int i = handles.Count - 1; i >= 0; i--)
        {
            if (handles[i] is { X: var x, Y: var y } && System.Math.Abs(x - p.X) <= 7 && System.Math.Abs(y - p.Y) <= 7) return i;
        }
        return null;
    }

    /// <summary>
    /// One handle per editable point: mid plot width for a horizontal line, mid main height for a
    /// vertical line, one per polyline point, one for arrows and anchored VWAP, and the two
    /// endpoints otherwise. An entry is null when its time maps to no x.
    /// </summary>
    public static IReadOnlyList<Avalonia.Point?> Handles(ChartGeometry g, Drawing d)
    {
        Avalonia.Point? Xy(Welteno.Host.Anchor a) => g.X(a.Time) is { } x ? new Avalonia.Point(x, g.PriceY(a.Price)) : null;
        return d switch
        {
            HLineDrawing h => [new Avalonia.Point(g.PlotWidth / 2f, g.PriceY(h.Price))],
            HRayDrawing r => [Xy(r.At)],
            VLineDrawing v => [g.X(v.Time) is { } x ? new Avalonia.Point(x, (g.Main.Top + g.Main.Bottom) / 2) : null],
            PolylineDrawing p => [.. p.Points.Select(Xy)],
            ShapeDrawing { Kind: ShapeKind.AnchoredVwap or ShapeKind.Arrow } s => [Xy(s.A)],
            _ => Welteno.Host.Drawings.Endpoints(d) is { } ends ? [Xy(ends.Item1), Xy(ends.Item2)] : [],
        };
    }

    /// <summary>Poignée de décalage d'un canal : la glisser déplace le tracé parallèle
    /// par rapport à ses points.</summary>
    public static Avalonia.Point? ChannelHandle(ChartGeometry g, ShapeDrawing s)
    {
        // Both anchors must map to x. The grip sits midway between them, at the channel middle
        // plus Offset, or at the first anchor's price plus Offset for AnchoredVwap and AnchoredVp;
        // other kinds have no grip.
        if (!(g.X(s.A.Time) is { } x1 && g.X(s.B.Time) is { } x2)) return null;
        return s.Kind switch
        {
            ShapeKind.Channel =>
                new Avalonia.Point((x1 + x2) / 2, g.PriceY((s.A.Price + s.B.Price) / 2 + s.Offset)),
            ShapeKind.AnchoredVwap or ShapeKind.AnchoredVp =>
                new Avalonia.Point((x1 + x2) / 2, g.PriceY(s.A.Price + s.Offset)),
            _ => null,
        };
    }

    public event System.Action<double>? PriceRightClicked;
    public event System.Action<string, double>? OrderMoved;
    public event System.Action<OrderLine, Avalonia.Point>? OrderClicked;
    public event System.Action<Welteno.MarketData.Trading.OrderSide, double>? HotkeyTrade;
    public event System.Action? FlatRequested;
    /// <summary>Touches réglées dans le bandeau : achat, vente, flat.</summary>
    public (Key Buy, Key Sell, Key Flat)? Hotkeys { get; set; }

    private void HookKeys()
    {
        // Registered on the top level in the tunnel phase with handled events included, so keys
        // are tracked even when a focused child handles them; _keyTop blocks a second
        // registration.
        if (_keyTop is not null || Avalonia.Controls.TopLevel.GetTopLevel(this) is not { } top) return;
        _keyTop = top;
        top.AddHandler<KeyEventArgs>(InputElement.KeyDownEvent, OnTopKeyDown, RoutingStrategies.Tunnel, true);
        top.AddHandler<KeyEventArgs>(InputElement.KeyUpEvent, OnTopKeyUp, RoutingStrategies.Tunnel, true);
        if (top is Avalonia.Controls.WindowBase window) window.Deactivated += OnTopDeactivated;
    }

    private void UnhookKeys()
    {
        _keyTop?.RemoveHandler<KeyEventArgs>(InputElement.KeyDownEvent, OnTopKeyDown);
        _keyTop?.RemoveHandler<KeyEventArgs>(InputElement.KeyUpEvent, OnTopKeyUp);
        if (_keyTop is Avalonia.Controls.WindowBase window) window.Deactivated -= OnTopDeactivated;
        _keyTop = null;
        _held.Clear();
    }

    private void OnTopDeactivated(object? sender, System.EventArgs e) => _held.Clear();

    protected override void OnPointerCaptureLost(PointerCaptureLostEventArgs e)
    {
        base.OnPointerCaptureLost(e);
        // Losing capture mid-gesture drops any order, exit or drawing drag without raising a
        // commit event.
        if (_orderDrag is null && _exitDrag is null && _drag is null) return;
        _orderDrag = null;
        _exitDrag = null;
        _drag = null;
        InvalidateVisual();
    }

    private void OnTopKeyDown(object? sender, KeyEventArgs e)
    {
        // Keys typed into a TextBox are ignored. _held.Add fails on auto-repeat, so a key held
        // down acts once. Flat fires only with the pointer over this chart; buy and sell keys are
        // only read on click.
        if (Hotkeys is not { } keys || e.Source is Avalonia.Controls.TextBox) return;
        if (!_held.Add(e.Key)) return;
        if (e.Key == keys.Flat && IsPointerOver)
        {
            FlatRequested?.Invoke();
            e.Handled = true;
        }
    }

    private void OnTopKeyUp(object? sender, KeyEventArgs e) => _held.Remove(e.Key);

    public event System.Action<string>? AlertRemoved;
    public double PointValue { get; set; }
    public (long Quantity, double Price)? Position { get; set; }
    public event System.Action<string>? OrderCancelRequested;
    public event System.Action<long, double>? ProfileRightClicked;
    public event System.Action<Drawing, Avalonia.Point>? DrawingMenuRequested;
    public event System.Action<ExitButtons, bool, double>? ExitPlaced;

    /// <summary>
    /// Handles one press, checked in this priority order: recenter button, right-click cancel or
    /// menus, exit pills, order and alert crosses, hotkey orders, order line drag, tool placement,
    /// then a drag kind chosen from where the press lands.
    /// </summary>
    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        var pointer = e.GetCurrentPoint(this).Properties;
        var p = e.GetPosition(this);
        // Control held at press time inverts the magnet for anchors of this gesture;
        // OnPointerMoved refreshes it on each move.
        _magnetFlip = (e.KeyModifiers & KeyModifiers.Control) != 0;
        if (pointer.IsLeftButtonPressed && FreshGeometry().RecenterButton.Contains((float)p.X, (float)p.Y))
        {
            Recenter();
            e.Handled = true;
            return;
        }
        if (pointer.IsRightButtonPressed && Tool == DrawingTool.None)
        {
            var g = FreshGeometry();
            var p0 = e.GetPosition(this);
            // Right clicks on the axes or panes do nothing and leave the event unhandled.
            if (p0.X >= g.PlotWidth || p0.Y > g.Main.Bottom) return;
            // Le clic droit sur un ordre ou un stop l'annule ; sinon, menu du tracé ou du prix.
            if (OrderLines.FirstOrDefault(o => o.Basket is not null && !o.IsAlert
                && System.Math.Abs(g.PriceY(o.Price) - p0.Y) <= 5) is { } order)
                OrderCancelRequested?.Invoke(order.Basket!);
            else
            {
                Drawing? item = null;
                if (!DrawingsHidden)
                    item = HitAnchoredVwap(g, p0)
                        ?? Welteno.Host.Drawings.HitTest(VisibleItems, p0.X, p0.Y, g, 6);
                // Étude ou profil ancré : l'outil se règle depuis son menu ; les autres tracés
                // seulement quand ils sont sélectionnés.
                bool interactive = item is not null && ((item is ShapeDrawing s2 && s2.Kind is ShapeKind.AnchoredVwap or ShapeKind.AnchoredVp)
                    || (!DrawingsLocked && item.Id == SelectedId));
                if (interactive)
                    DrawingMenuRequested?.Invoke(item!, p0);
                else
                {
                    // Volume : hors d'un tracé, le menu vise le profil sous le curseur.
                    var area = Look.Shows("vp")
                        ? _renderer.ProfileAreas.FirstOrDefault(a => a.Area.Contains((float)p0.X, (float)p0.Y))
                        : default;
                    // An empty default area has To == 0, which is how "no profile under the
                    // cursor" is detected.
                    if (area.To > 0)
                        ProfileRightClicked?.Invoke(area.From, g.YPrice(p0.Y));
                    else
                        PriceRightClicked?.Invoke(g.YPrice(p0.Y));
                }
            }
            e.Handled = true;
            return;
        }
        if (!pointer.IsLeftButtonPressed) return;
        var g2 = FreshGeometry();
        Focus();
        var p2 = e.GetPosition(this);
        // Les pastilles de sortie passent avant tout.
        if (Tool == DrawingTool.None && ExitButtons.Hit(Exits, p2, g2.PlotWidth, g2.PriceY, Look.OrderLabelsLeft) is { } exit)
        {
            _exitDrag = exit;
            _orderDragPrice = exit.Item1.Price;
            e.Pointer.Capture(this);
            return;
        }
        if (Tool == DrawingTool.None && p2.Y <= g2.Main.Bottom)
        {
            // Un clic sur une croix ferme l'ordre ou retire l'alerte.
            if (OrderLines.FirstOrDefault(o => o.HasCross && OrderLine.OnCross(p2, g2.PlotWidth, g2.PriceY(o.Price), Look.FontSize + 5))
                is { } cancel)
            {
                if (cancel.IsAlert) AlertRemoved?.Invoke(cancel.Basket!);
                else OrderCancelRequested?.Invoke(cancel.Basket!);
                e.Handled = true;
                return;
            }
            // Ordre depuis le graphique : touches réglées dans le bandeau.
            if (Hotkeys is { } keys && p2.X < g2.PlotWidth && p2.Y <= g2.Main.Bottom
                && (_held.Contains(keys.Buy) || _held.Contains(keys.Sell)))
            {
                HotkeyTrade?.Invoke(_held.Contains(keys.Buy) ? Welteno.MarketData.Trading.OrderSide.Buy : Welteno.MarketData.Trading.OrderSide.Sell,
                    Welteno.MarketData.TickMath.RoundToTick(g2.YPrice(p2.Y), Tick));
                e.Handled = true;
                return;
            }
        }
        // Any line with a basket within 5 px, alerts included, starts an order drag; the release
        // then decides between a move and a click.
        if (Tool == DrawingTool.None && p2.X < g2.PlotWidth && p2.Y <= g2.Main.Bottom
            && OrderLines.FirstOrDefault(o => o.Basket is not null && System.Math.Abs(g2.PriceY(o.Price) - p2.Y) <= 5) is { } ord)
        {
            _orderDrag = ord;
            _orderDragPrice = ord.Price;
            e.Pointer.Capture(this);
            return;
        }
        if (Tool != DrawingTool.None && p2.X < g2.PlotWidth && p2.Y <= g2.Main.Bottom)
        {
            ToolPressed(p2, g2, e);
            return;
        }
        var kind = DragKind.Pan;
        string? paneId = null;
        Drawing? original = null;
        Welteno.Host.Anchor? moveStart = null;
        int point = -1;
        bool copy = false;
        // Without a tool, the press position picks the drag: the price axis, the time axis strip,
        // a pane separator, and then, inside the main area, a channel grip, a handle of the
        // selection or a drawing body. Anything else pans.
        if (p2.X >= g2.PlotWidth)
        {
            // Glisser l'axe des prix en échelle manuelle ; double-clic le rend automatique.
            if (e.ClickCount == 2) { _manualPrice = null; _centerSpan = null; InvalidateVisual(); return; }
            kind = DragKind.PriceAxis;
        }
        else if (p2.Y >= g2.Height - 22)
        {
            // Axe du temps : double-clic remet le zoom d'origine, rendu automatique.
            if (e.ClickCount == 2) { ResetView(); return; }
            kind = DragKind.TimeAxis;
        }
        else if (SeparatorAt(g2, p2) is { } paneId2)
        {
            kind = DragKind.PaneSeparator;
            paneId = paneId2;
        }
        else if (p2.Y <= g2.Main.Bottom && !DrawingsLocked && !DrawingsHidden)
        {
            var current = Items.FirstOrDefault(d => d.Id == SelectedId);
            if (current is ShapeDrawing s && !current.Locked && ChannelHandle(g2, s) is { } grip
                && System.Math.Abs(grip.X - p2.X) <= 7 && System.Math.Abs(grip.Y - p2.Y) <= 7)
            {
                kind = DragKind.ChannelOffset;
                original = s;
            }
            else if (current is not null && !current.Locked && HandleAt(g2, p2) is { } h)
            {
                kind = DragKind.Point;
                point = h;
                original = current;
            } else
            {
                // Un tracé touché se sélectionne et se glisse aussitôt ; avec Maj, on en
                // glisse une copie.
                var hit = HitAnchoredVwap(g2, p2)
                    ?? Welteno.Host.Drawings.HitTest(VisibleItems, p2.X, p2.Y, g2, 6);
                // Clicking empty space clears the selection and reports null.
                if (hit?.Id != SelectedId) { SelectedId = hit?.Id; SelectionChanged?.Invoke(hit?.Id); InvalidateVisual(); }
                if (hit is not null && e.ClickCount == 2) { DrawingEditRequested?.Invoke(hit); return; }
                // A Shift copy may start from a locked drawing; a plain move needs the drawing
                // unlocked.
                copy = hit is not null && (e.KeyModifiers & KeyModifiers.Shift) != 0;
                if ((hit is not null && !hit.Locked) || copy)
                {
                    kind = DragKind.MoveDrawing;
                    original = hit;
                    // Move deltas are measured from this start time and price.
                    moveStart = g2.TimeAt(p2.X) is { } t ? new Welteno.Host.Anchor(t, g2.YPrice(p2.Y)) : null;
                }
            }
        }
        // The Drag snapshots spacing, offset and price range at press time, so later moves are
        // computed from the start rather than accumulated.
        _drag = new Drag(kind, p2, _spacing, Offset, g2.Lo, g2.Hi,
            paneId is null ? 0 : _paneHeights.GetValueOrDefault(paneId, DefaultPaneHeight), paneId, original, moveStart, point, copy);
        e.Pointer.Capture(this);
    }

    /// <summary>
    /// Single-click tools commit through Commit at once, while Note and Text only request input and
    /// end the tool. Polyline adds a point per single click and finishes on a double click once it
    /// has two points. Other tools start a DrawShape drag from this anchor.
    /// </summary>
    private void ToolPressed(Avalonia.Point p, ChartGeometry g, PointerPressedEventArgs e)
    {
        if (ToAnchor(g, p) is not { } a) return;
        switch (Tool)
        {
            case DrawingTool.HLine: Commit(new HLineDrawing(Welteno.Host.Drawings.NewId(), a.Price, "#e0b341")); break;
            case DrawingTool.HRay: Commit(new HRayDrawing(Welteno.Host.Drawings.NewId(), a, "#e0b341")); break;
            case DrawingTool.VLine: Commit(new VLineDrawing(Welteno.Host.Drawings.NewId(), a.Time, "#e0b341")); break;
            case DrawingTool.AnchoredVwap: Commit(new ShapeDrawing(Welteno.Host.Drawings.NewId(), ShapeKind.AnchoredVwap, a, a, "#ff8a65")); break;
            case DrawingTool.Arrow:
                // Le sens suit la position du clic : sous la clôture de la bougie, signal haussier.
                Commit(new ShapeDrawing(Welteno.Host.Drawings.NewId(), ShapeKind.Arrow, a, a, "#f0b429")
                    { Options = new Dictionary<string, double> { ["up"] = _candles.Length > 0 && a.Price < _candles[g.IndexAt(p.X)].Close ? 1 : 0 } }); break;
            case DrawingTool.Note:
                NoteRequested?.Invoke(p, a); ToolFinished?.Invoke(); break;
            case DrawingTool.Polyline:
                if (e.ClickCount >= 2 && _polyline.Count >= 2) { FinishPolyline(commit: true); break; }
                if (e.ClickCount < 2) { _polyline.Add(a); InvalidateVisual(); }
                break;
            case DrawingTool.Text: TextRequested?.Invoke(p, a); ToolFinished?.Invoke(); break;
            default:
                _dragAnchor = a;
                _drag = new Drag(DragKind.DrawShape, p, _spacing, Offset, g.Lo, g.Hi, 0);
                e.Pointer.Capture(this); break;
        }
    }

    /// <summary>
    /// Order and exit drags only update the price. Otherwise the drag is applied, the cursor and
    /// tooltip updated, and the chart redrawn. With a detached crosshair and nothing to redraw,
    /// only CrosshairMoved fires, plus FramePrepared when the hovered bar changes.
    /// </summary>
    protected override void OnPointerMoved(PointerEventArgs e)
    {
        base.OnPointerMoved(e);
        var p2 = e.GetPosition(this);
        // Ordre ou sortie en cours de glisser : seul le prix suit la souris.
        if ((_orderDrag is not null || _exitDrag is not null) && _geometry is { } og)
        {
            // Left unrounded; the release compares it with the original price using a half-tick
            // threshold.
            _orderDragPrice = og.YPrice(p2.Y);
            InvalidateVisual();
            return;
        }
        _magnetFlip = (e.KeyModifiers & KeyModifiers.Control) != 0;
        if (_geometry is { } g && _drag is { } d) ApplyDrag(g, d, p2);
        _crosshair = p2;
        var tradeBefore = _tradeTip;
        if (_geometry is { } g2) { UpdateCursor(g2, p2); ShowTradeTip(g2, p2); }
        // Curseur détaché sans rien à redessiner : on relaie seulement le survol.
        if (!CrosshairApart || _drag is not null || Tool != DrawingTool.None || _polyline.Count > 0 || _preview is not null
            || tradeBefore is not null || _tradeTip is not null) { InvalidateVisual(); return; }
        CrosshairMoved?.Invoke();
        var g3 = _geometry;
        int index = g3 is { Count: > 0 } && p2.X < g3.PlotWidth ? g3.IndexAt(p2.X) : -1;
        if (index != _hoverIndex) { _hoverIndex = index; FramePrepared?.Invoke(); }
    }

    /// <summary>
    /// Commits only with at least two points. A cancel always ends the tool; a commit ends it
    /// unless StayInDrawMode is set.
    /// </summary>
    public void FinishPolyline(bool commit)
    {
        if (commit && _polyline.Count >= 2)
            DrawingsEdited?.Invoke([.. Items, new PolylineDrawing(Welteno.Host.Drawings.NewId(), _polyline.ToList(), "#4aa3ff")]);
        _polyline.Clear();
        if (!StayInDrawMode || !commit) ToolFinished?.Invoke();
        InvalidateVisual();
    }

    /// <summary>
    /// No tooltip while dragging, with a tool active, or below the main area.
    /// </summary>
    private void ShowTradeTip(ChartGeometry g, Avalonia.Point p) =>
        _tradeTip = _drag is null && Tool == DrawingTool.None && p.Y <= g.Main.Bottom ? TradeTipAt(g, p) : null;

    /// <summary>Bulle du point survolé : annonces, activité du book, vides, gros ordres,
    /// zones empilées, trades VWAP σ, puis entrées et sorties ; à défaut, le P&L du trade
    /// dont le trait passe sous le curseur.</summary>
    private string[]? TradeTipAt(ChartGeometry g, Avalonia.Point p)
    {
        static string Price(double value) => value.ToString("0.####", CultureInfo.InvariantCulture);
        // Trade mark tolerances grow with the mark size: size 4 gives 8 px across and 12.4 px up
        // or down.
        double reachX = System.Math.Max(8, Look.TradeMarkSize + 3);
        double reachY = System.Math.Max(12, Look.TradeMarkSize * 2.6 + 2);
        var tips = new List<string>();
        // Econ pills are hit only within 70 px above the main bottom and 30 px across.
        if (p.Y >= g.Main.Bottom - 70)
            foreach (var pill in Econ.Values.SelectMany(e => e.Pills))
                if (g.X(pill.Time) is { } x && System.Math.Abs(x - p.X) <= 30) tips.Add(pill.Detail);
        foreach (var acts in BookActs.Values)
            foreach (var act in acts)
                if (g.X(act.Time) is { } x && System.Math.Abs(x - p.X) <= 16 && System.Math.Abs(g.PriceY(act.Price) - p.Y) <= 9)
                    tips.Add(BookActRules.Tip(act));
        foreach (var voids in Voids.Values)
            foreach (var gap in voids)
            {
                // A void, like a stacked zone below, is hit from 6 px left of its start while the
                // pointer is inside its price band, until the x of its fill or break time.
                if (g.X(gap.Time) is not { } x || p.X < x - 6 || p.Y < g.PriceY(gap.High) - 4 || p.Y > g.PriceY(gap.Low) + 4) continue;
                if (gap.FilledAt is { } filled && g.X(filled) is { } fx && p.X > fx) continue;
                tips.Add(FlowRules.VoidTip(gap));
            }
        foreach (var trades in BigTrades.Values)
            foreach (var big in trades)
                if (g.CandleXAt(big.Time) is { } x && System.Math.Abs(p.X - x) <= 8 && System.Math.Abs(p.Y - g.PriceY(big.Price)) <= 8)
                    tips.Add(FlowRules.BigTradeTip(big));
        foreach (var trades in DeepTrades.Values)
            foreach (var deep in trades)
                if (g.CandleXAt(deep.Time) is { } x && System.Math.Abs(p.X - x) <= 8 && System.Math.Abs(p.Y - g.PriceY(deep.Price)) <= 8)
                    tips.Add(FlowRules.DeepTradeTip(deep));
        foreach (var zones in Stacked.Values)
            foreach (var zone in zones)
            {
                if (g.X(zone.Time) is not { } x || p.X < x - 6 || p.Y < g.PriceY(zone.High) - 6 || p.Y > g.PriceY(zone.Low) + 6) continue;
                if (zone.BrokenAt is { } broken && g.X(broken) is { } bx && p.X > bx) continue;
                tips.Add(StackedRules.Tip(zone, 0));
            }
        foreach (var view in Sigma.Values.OfType<Welteno.Host.VwapSigmaView>())
            foreach (var trade in view.Trades)
            {
                bool near = (g.X(trade.EntryTime) is { } ex && System.Math.Abs(ex - p.X) <= 10 && System.Math.Abs(g.PriceY(trade.EntryPrice) - p.Y) <= 9)
                    || (g.X(trade.ExitTime) is { } xx && System.Math.Abs(xx - p.X) <= 10 && System.Math.Abs(g.PriceY(trade.ExitPrice) - p.Y) <= 9);
                if (near) tips.Add(VwapSigmaText.Tip(trade));
            }
        foreach (var trade in Look.TradeMarks ? Trades : System.Array.Empty<Welteno.MarketData.Trading.RoundTrip>())
        {
            // Trade times are converted to Unix seconds before CandleXAt maps them to x.
            if (g.CandleXAt(trade.EntryAt.ToUnixTimeSeconds()) is { } ex && System.Math.Abs(p.X - ex) <= reachX
                && System.Math.Abs(p.Y - g.PriceY(trade.EntryPrice)) <= reachY)
                tips.Add(Welteno.Protocol.Lang.T($"Entrée {(trade.Long ? "L" : "S")} - {trade.Quantity}@{Price(trade.EntryPrice)}"));
            if (trade.ExitAt is { } exitAt && trade.ExitPrice is { } exitPrice && g.CandleXAt(exitAt.ToUnixTimeSeconds()) is { } xx
                && System.Math.Abs(p.X - xx) <= reachX && System.Math.Abs(p.Y - g.PriceY(exitPrice)) <= reachY)
                tips.Add(Welteno.Protocol.Lang.T($"Sortie {(trade.Long ? "S" : "L")} - {trade.Quantity}@{Price(exitPrice)}"));
        }
        // Up to 8 distinct lines are returned; trade links are tested only when nothing else
        // matched.
        if (tips.Count > 0) return tips.Distinct().Take(8).ToArray();
        foreach (var trade in Look.TradeLinks ? Trades : System.Array.Empty<Welteno.MarketData.Trading.RoundTrip>())
        {
            if (trade.ExitAt is not { } exitAt || trade.ExitPrice is not { } exitPrice
                || g.CandleXAt(trade.EntryAt.ToUnixTimeSeconds()) is not { } x1 || g.CandleXAt(exitAt.ToUnixTimeSeconds()) is not { } x2)
                continue;
            if (DistanceToSegment(p, new Avalonia.Point(x1, g.PriceY(trade.EntryPrice)), new Avalonia.Point(x2, g.PriceY(exitPrice))) > 5)
                continue;
            // Points are signed by trade direction, and fees are charged per contract on entry and
            // exit. Example: long 2 at 100 exiting at 101 with point value 50 and fees of 1.5 each
            // gives 1 × 2 × 50 − 2 × 3 = 94.
            var points = (exitPrice - trade.EntryPrice) * (trade.Long ? 1 : -1);
            // Without a positive point value, only points are shown.
            if (PointValue <= 0) return [Welteno.Protocol.Lang.T($"P&L : {Price(points)} pts")];
            var money = points * trade.Quantity * PointValue - trade.Quantity * (trade.EntryFee + trade.ExitFee);
            return [Welteno.Protocol.Lang.T($"P&L : {money.ToString("0.##", CultureInfo.InvariantCulture)}$")];
        }
        return null;
    }

    /// <summary>
    /// Projects p onto segment ab, clamped to its ends; a zero-length segment measures the distance
    /// to a.
    /// </summary>
    private static double DistanceToSegment(Avalonia.Point p, Avalonia.Point a, Avalonia.Point b)
    {
        double dx = b.X - a.X, dy = b.Y - a.Y;
        double lengthSquared = dx * dx + dy * dy;
        double t = lengthSquared == 0 ? 0 : System.Math.Clamp(((p.X - a.X) * dx + (p.Y - a.Y) * dy) / lengthSquared, 0, 1);
        return System.Math.Sqrt(System.Math.Pow(p.X - (a.X + t * dx), 2) + System.Math.Pow(p.Y - (a.Y + t * dy), 2));
    }

    /// <summary>
    /// Most cases compute from the Drag snapshot, so the result depends on the total displacement
    /// since press. Drawing cases write only _preview, which the release commits.
    /// </summary>
    private void ApplyDrag(ChartGeometry g, Drag d, Avalonia.Point p)
    {
        switch (d.Kind)
        {
            case DragKind.Pan:
                _offset = ChartMath.ClampOffset(ChartMath.OffsetAfterPan(d.Offset, p.X - d.Start.X, _spacing), g.Count, g.PlotWidth, _spacing);
                // Le prix ne suit le glisser qu'au-delà de quelques pixels, ou s'il est déjà manuel.
                if (_manualPrice is null && System.Math.Abs(p.Y - d.Start.Y) <= 3) break;
                var shift = (p.Y - d.Start.Y) / g.Main.Height * (d.Hi - d.Lo);
                _manualPrice = (d.Lo + shift, d.Hi + shift);
                // Recentring is cleared because the scale is now manual.
                _centerSpan = null;
                break;
            case DragKind.PriceAxis:
                var middle = (d.Lo + d.Hi) / 2;
                // Each pixel downward widens the half-range by 1% and each pixel upward narrows
                // it, floored at two ticks; the middle stays fixed.
                var half = System.Math.Max((d.Hi - d.Lo) / 2 * System.Math.Pow(1.01, p.Y - d.Start.Y), Tick * 2);
                _manualPrice = (middle - half, middle + half);
                break;
            case DragKind.TimeAxis:
                // Dragging right zooms in by 1% per pixel, anchored at the right edge of the plot.
                var spacing = System.Math.Clamp(d.Spacing * System.Math.Pow(1.01, p.X - d.Start.X), MinZoom, MaxZoom);
                _offset = ChartMath.ClampOffset(ChartMath.OffsetAfterZoom(g.PlotWidth, g.Count, g.PlotWidth, _spacing, spacing, Offset),
                    g.Count, g.PlotWidth, spacing);
                _spacing = spacing;
                break;
            case DragKind.PaneSeparator:
                // Dragging up enlarges the pane; its height stays between 30 px and the control
                // height minus 140.
                _paneHeights[d.PaneId!] = System.Math.Clamp(d.Height - (p.Y - d.Start.Y), 30, System.Math.Max(30, Bounds.Height - 140));
                break;
            case DragKind.DrawShape:
                if (ToAnchor(g, p) is { } end)
                    _preview = Welteno.Host.Drawings.CreateTwoPoint(Tool, "preview", _dragAnchor, end);
                break;
            case DragKind.MoveDrawing:
                if (d.Original is { } moved && d.StartAnchor is { } start && g.TimeAt(p.X) is { } time)
                    _preview = Welteno.Host.Drawings.MoveBy(moved, time - start.Time,
                        Welteno.MarketData.TickMath.RoundToTick(g.YPrice(p.Y) - start.Price, Tick));
                if (d.Copy && _preview is { } copy)
                    _preview = copy with { Id = "copy" };
                break;
            case DragKind.ChannelOffset:
                if (d.Original is ShapeDrawing shape)
                {
                    var basis = shape.Kind switch
                    {
                        ShapeKind.AnchoredVwap or ShapeKind.AnchoredVp => shape.A.Price,
                        _ => (shape.A.Price + shape.B.Price) / 2,
                    };
                    _preview = shape with { Offset = Welteno.MarketData.TickMath.RoundToTick(g.YPrice(p.Y) - basis, Tick) };
                }
                break;
            case DragKind.Point:
                if (d.Original is { } edited && ToAnchor(g, p) is { } anchor)
                    _preview = Welteno.Host.Drawings.WithPoint(edited, d.Point, anchor);
                break;
        }
    }

    /// <summary>
    /// True where a press would start an order or exit drag; UpdateCursor shows a hand there.
    /// </summary>
    internal bool GrabsOrder(ChartGeometry g, Avalonia.Point p)
    {
        if (Tool != DrawingTool.None || p.X >= g.PlotWidth || p.Y > g.Main.Bottom) return false;
        if (_orderDrag is not null || _exitDrag is not null
            || ExitButtons.Hit(Exits, p, g.PlotWidth, g.PriceY, Look.OrderLabelsLeft) is not null) return true;
        return OrderLines.Any(o => o.Basket is not null && System.Math.Abs(g.PriceY(o.Price) - p.Y) <= 5);
    }

    private void UpdateCursor(ChartGeometry g, Avalonia.Point p)
    {
        StandardCursorType type;
        // First match wins: resize cursors over the axes or separators, a cross while a tool is
        // active, a hand over orders, the move cursor while panning, a hand over drawings, then
        // the CursorStyle default.
        if (p.X >= g.PlotWidth || SeparatorAt(g, p) is not null) type = StandardCursorType.SizeNorthSouth;
        else if (p.Y >= g.Height - 22) type = StandardCursorType.SizeWestEast;
        else if (Tool != DrawingTool.None) type = StandardCursorType.Cross;
        else if (GrabsOrder(g, p)) type = StandardCursorType.Hand;
        else if (_drag?.Kind == DragKind.Pan) type = StandardCursorType.SizeAll;
        else if (!DrawingsLocked && !DrawingsHidden && p.Y <= g.Main.Bottom
            && (HandleAt(g, p) is not null || HitAnchoredVwap(g, p) is not null
                || Welteno.Host.Drawings.HitTest(VisibleItems, p.X, p.Y, g, 6) is not null))
            type = StandardCursorType.Hand;
        else type = CursorStyle == CursorMode.Arrow ? StandardCursorType.Arrow : StandardCursorType.Cross;
        Cursor = new Cursor(type);
    }

    /// <summary>
    /// Exit and order drags commit only after a move of at least half a tick; a smaller move on a
    /// live, non-pending line with a side counts as a click. Other drags commit only after a 4 px
    /// move: new shapes get a fresh id, Shift copies become unlocked and selected, and moved
    /// drawings replace the original by id.
    /// </summary>
    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        if (_exitDrag is { } exit)
        {
            _exitDrag = null;
            e.Pointer.Capture(null);
            if (System.Math.Abs(_orderDragPrice - exit.Button.Price) >= Tick / 2)
                ExitPlaced?.Invoke(exit.Button, exit.IsTarget, _orderDragPrice);
            InvalidateVisual();
            return;
        }
        if (_orderDrag is { } order)
        {
            _orderDrag = null;
            e.Pointer.Capture(null);
            if (System.Math.Abs(_orderDragPrice - order.Price) >= Tick / 2)
                OrderMoved?.Invoke(order.Basket!, _orderDragPrice);
            else if (!order.IsAlert && !order.IsPending && order.Side is not null)
                OrderClicked?.Invoke(order, e.GetPosition(this));
            InvalidateVisual();
            return;
        }
        var drag = _drag;
        _drag = null;
        e.Pointer.Capture(null);
        var preview = _preview;
        _preview = null;
        // A press that never produced a preview, such as a pan, commits nothing.
        if (drag is null || preview is null)
        {
            InvalidateVisual();
            return;
        }
        var p = e.GetPosition(this);
        bool moved = System.Math.Sqrt(System.Math.Pow(p.X - drag.Start.X, 2) + System.Math.Pow(p.Y - drag.Start.Y, 2)) >= 4;
        if (moved && drag.Kind == DragKind.DrawShape)
        {
            DrawingsEdited?.Invoke([.. Items, preview with { Id = Welteno.Host.Drawings.NewId() }]);
            if (!StayInDrawMode) ToolFinished?.Invoke();
        }
        else if (moved && drag.Copy)
        {
            var copy = preview with { Id = Welteno.Host.Drawings.NewId(), Locked = false };
            DrawingsEdited?.Invoke([.. Items, copy]);
            SelectedId = copy.Id;
            SelectionChanged?.Invoke(copy.Id);
        }
        else if (moved && drag.Original is { } original)
            DrawingsEdited?.Invoke(Items.Select(x => x.Id == original.Id ? preview : x).ToList());
        InvalidateVisual();
    }

    /// <summary>
    /// Clears crosshair, tooltip and hovered bar so nothing stale stays drawn or reported.
    /// </summary>
    protected override void OnPointerExited(PointerEventArgs e)
    {
        base.OnPointerExited(e);
        _crosshair = null;
        _tradeTip = null;
        _hoverIndex = -1;
        InvalidateVisual();
        CrosshairMoved?.Invoke();
    }

    /// <summary>
    /// Raises DrawingsEdited with the current items plus the new one; Items itself is not changed
    /// here.
    /// </summary>
    private void Commit(Drawing drawing)
    {
        DrawingsEdited?.Invoke([.. Items, drawing]);
        if (!StayInDrawMode) ToolFinished?.Invoke();
    }

    /// <summary>
    /// Spacing, Offset, Lo and Hi are the values at press time. Height is the pane height at press
    /// for separator drags and 0 otherwise. Point indexes a handle for Point drags.
    /// </summary>
    private sealed record Drag(DragKind Kind, Avalonia.Point Start, double Spacing, double Offset, double Lo, double Hi,
        double Height, string? PaneId = null, Drawing? Original = null, Welteno.Host.Anchor? StartAnchor = null,
        int Point = -1, bool Copy = false);

    /// <summary>
    /// Chosen in OnPointerPressed or ToolPressed, and switched on by ApplyDrag.
    /// </summary>
    private enum DragKind
    {
        Pan,
        PriceAxis,
        TimeAxis,
        PaneSeparator,
        DrawShape,
        MoveDrawing,
        Point,
        ChannelOffset,
    }
}
