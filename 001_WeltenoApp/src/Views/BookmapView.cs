/*
 * Draws a scrolling price-by-time heat map of resting book sizes, with trade bubbles, volume bars,
 * a CVD pane, study overlays, side profiles, order lines and exit buttons, and turns pointer input
 * into panning, zooming and order edits. Push takes each market state, closes elapsed time columns
 * through Commit into ring arrays and a pending list, and also records one-second change lists
 * through CommitBase. Rescale replays those seconds on a background task when the column duration
 * changes. Render copies the visible slice into a BookmapOverlay; Draw pastes pending columns into
 * a persistent surface and blits the visible part of it. _gate guards the pending and replay
 * lists, and _surfaceGate guards the surface against Dispose.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Rendering.SceneGraph;
using Welteno.Protocol;
using Welteno.Analytics.Engine;
using Welteno.App.Rendering;
using Welteno.Host;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteno.App.Views;

/// <summary>The Bookmap and its sides, drawn in Skia on the GPU.</summary>
public sealed partial class BookmapView : Control, IDisposable
{
    // The map lives on a persistent surface: each new column is pasted into it,
    // then the surface is shifted as the price anchor moves away from the
    // current price.
    const int HeatW = 4096, HeatH = 2048, ShiftMargin = 256;
    /// <summary>
    /// Layout sizes in pixels. SideWidths keeps at least MinPlot for the map beside the axis. The
    /// CVD pane is dropped when keeping it would leave the map under MinMapHeight. TimeHeight is
    /// also reused as the width taken by an order line's cross and as the height of the last-price
    /// label box.
    /// </summary>
    const float AxisWidth = 66f, PaneHeight = 70f, TimeHeight = 18f, VolumeHeight = 46f;
    const float MinPlot = 260f, MinMapHeight = 220f;
    /// <summary>
    /// DrawColumn paints this colour over a whole column strip before it places levels, so a row
    /// with no level reads as empty rather than keeping an older pixel.
    /// </summary>
    static readonly SKColor HeatBg = SKColor.Parse("#070b12");
    static readonly SKColor PaneBg = SKColor.Parse("#070b12");
    /// <summary>
    /// Only set once a drag has moved at least 3 pixels; release and capture loss set the cursor
    /// back to null.
    /// </summary>
    static readonly Cursor PanCursor = new(StandardCursorType.SizeAll);
    /// <summary>
    /// Shared paints and fonts whose colour, size, stroke and path effect are changed by each draw
    /// routine, so every routine sets what it uses before it draws.
    /// </summary>
    readonly DrawKit _kit = new();
    readonly object _gate = new();
    /// <summary>
    /// Columns committed by Push but not yet pasted into the surface. Every access holds _gate, and
    /// ApplyColumns drains the list in one swap per paint.
    /// </summary>
    readonly List<(long, long)[]> _pendingColumns = new();
    /// <summary>
    /// Empty until ApplyRendering first runs, and LevelColor returns null while it is empty, so
    /// columns pasted before then carry no levels.
    /// </summary>
    SKColor[] _palette = Array.Empty<SKColor>();
    /// <summary>
    /// The colour settings last applied, joined with '|'. A different key rebuilds the palette and
    /// repaints every column in _history.
    /// </summary>
    string _renderKey = "";
    /// <summary>
    /// For each surface x, the column last pasted there, so Reanchor and ApplyRendering can redraw
    /// the surface after its anchor or palette changes.
    /// </summary>
    readonly (long, long)[][] _history = new (long, long)[HeatW][];
    /// <summary>
    /// Trade aggregates in column order, newest last. Merge only scans the tail, and Commit tests
    /// the first entry before trimming, so both rely on this ordering.
    /// </summary>
    readonly List<Bubble> _bubbles = new();
    /// <summary>
    /// Ring arrays indexed by column number modulo HeatW. The slot just past the newest column
    /// collects the trades of the live column, which is why Commit zeroes it.
    /// </summary>
    readonly long[] _volumeBuy = new long[HeatW], _volumeSell = new long[HeatW];
    readonly long[] _cvd = new long[HeatW], _bestBid = new long[HeatW], _bestAsk = new long[HeatW];
    /// <summary>
    /// Total buys and sells per price key since the last ResetMap, shown in the CVP side. Nothing
    /// in this class trims it on rescale or trim, only on reset.
    /// </summary>
    readonly Dictionary<long, (long Buy, long Sell)> _traded = new();
    /// <summary>
    /// Last known size per price key, maintained by HeatmapMath.UpdateMemory. Push turns each entry
    /// into a level of the current column.
    /// </summary>
    readonly Dictionary<long, long> _memory = new();
    readonly (long, long)[][] _columns = new (long, long)[HeatW][];
    (long, long)[][] _repaint = Array.Empty<(long, long)[]>();
    /// <summary>
    /// Index into _repaint of the next rebuilt column to replay, counting down to 0; -1 when no
    /// replay is pending.
    /// </summary>
    int _repaintNext = -1;
    /// <summary>
    /// One entry per elapsed second, oldest first, holding only level changes. Rebuild needs
    /// _baseStart plus every change in order to recover a level state.
    /// </summary>
    readonly Queue<BaseColumn> _base = new();
    readonly List<Bubble> _baseBubbles = new();
    /// <summary>
    /// Level state before the oldest second still in _base. CommitBase folds each trimmed second's
    /// changes into it, so a replay from here stays correct.
    /// </summary>
    readonly Dictionary<long, long> _baseStart = new();
    /// <summary>
    /// Level state after the newest second. ColumnChanges diffs the next second's column against
    /// it, and CommitBase then applies that diff.
    /// </summary>
    readonly Dictionary<long, long> _baseLast = new();
    /// <summary>
    /// Sequence numbers of seconds: _baseFirstIndex belongs to the head of _base, and
    /// _baseNextIndex is the number the still-open second will get. _baseBubbles use these numbers
    /// as their Column.
    /// </summary>
    long _baseFirstIndex = 1, _baseNextIndex = 1;
    /// <summary>
    /// Held around each draw and around disposal of the surface, so Dispose waits for a paint in
    /// progress and later paints see _disposed.
    /// </summary>
    readonly object _surfaceGate = new();
    /// <summary>
    /// Price span of one map row: tick size times RowTicks, set by Push. Every key in the maps and
    /// dictionaries is a price divided by this value.
    /// </summary>
    double _tick = 0.25;
    /// <summary>
    /// Time in milliseconds of each ring slot, from the trade clock Push derives.
    /// </summary>
    readonly double[] _columnTimes = new double[HeatW];
    IReadOnlyList<OverlaySeries> _series = Array.Empty<OverlaySeries>();
    IReadOnlyList<PriceMarker> _markers = Array.Empty<PriceMarker>();
    readonly PlotLabels _studyLabels = new();
    readonly SKPath _path = new();
    /// <summary>
    /// Dash patterns chosen when a study plot's Line style is "dashed" or "dotted".
    /// </summary>
    readonly SKPathEffect _dash = SKPathEffect.CreateDash(new[] { 6f, 4f }, 0);
    readonly SKPathEffect _dot = SKPathEffect.CreateDash(new[] { 1.5f, 3f }, 0);
    /// <summary>
    /// _runningCvd is buys minus sells since reset, and Commit snapshots it per column. _currentBid
    /// and _currentAsk are the row keys of the best quotes, 0 until a book arrives.
    /// </summary>
    long _runningCvd, _currentBid, _currentAsk;
    /// <summary>
    /// Pixels per column as of the last Draw. The pan handler converts pointer movement to columns
    /// with it, so a drag matches the scale on screen.
    /// </summary>
    int _columnPx = 3;
    /// <summary>
    /// Newest column number shown when time is panned; null while following the present.
    /// </summary>
    long? _viewEnd;
    long? _viewCenter;
    /// <summary>
    /// True only when FixCenter set _viewCenter because following was off. Turning following back
    /// on clears such a centre but leaves one set by panning.
    /// </summary>
    bool _centerLockedBySetting;
    (Avalonia.Point Point, long End, long Centre, bool Dragged)? _panning;
    SKSurface _heat;
    bool _disposed;
    GRContext _heatContext;
    /// <summary>
    /// Number of committed columns. Column n lives in ring slot n % HeatW, so column numbers start
    /// at 1 and slot 0 is used only after wrapping.
    /// </summary>
    long _columnsQueued;
    (ExitButtons Exit, bool Below)? _exitDrag;
    OrderLine _movingOrder;
    double _movingPrice;
    /// <summary>
    /// Map height and plot right edge from the last Draw. The pointer handlers use them, and stay
    /// inactive while the height is still 0.
    /// </summary>
    float _plotHeight, _plotWidth;

    public BookmapView()
    {
        // Drawing beyond the control's bounds, such as bubbles near the edges, is cut off.
        ClipToBounds = true;
    }

    /// <summary>The study labels drawn on the last paint.</summary>
    public List<string> LabelsDrawn { get; } = new();
    /// <summary>
    /// Raised with the price under a right-click that is not within 5 pixels of a working order's
    /// line.
    /// </summary>
    public event Action<double> PriceRightClicked;
    /// <summary>The basket, and the price it was dropped at.</summary>
    public event Action<string, double> OrderMoved;
    /// <summary>An alert's cross was clicked.</summary>
    public event Action<string> AlertRemoved;
    /// <summary>A working order's cross was clicked, or its line right-clicked.</summary>
    public event Action<string> OrderCancelRequested;
    /// <summary>An exit button dragged to a new price: the button, the side that
    /// was picked, and the price it was dropped at.</summary>
    public event Action<ExitButtons, bool, double> ExitPlaced;
    /// <summary>
    /// Right edge of the plot as last drawn; the price axis starts here.
    /// </summary>
    public double PlotWidth => _plotWidth;
    /// <summary>True while neither time nor price has been panned away from the present.</summary>
    public bool Following => _viewEnd is null && _viewCenter is null;
    // The reading's centre: the panned centre, or the last price before anyone
    // has panned.
    long CenterTick => _viewCenter ?? _lastTick;

    /// <summary>The reading centre, settled once per paint. Following re-aligns it
    /// with the current price; closed, it is whatever centre was last kept, set at
    /// start-up from the first price and anchored by panning.</summary>
    void FixCenter(BookmapLook look, long last)
    {
        // While following, FixCenter only undoes a centre it set itself. A centre set by panning
        // is kept until Recenter.
        if (look.FollowPrice)
        {
            if (_centerLockedBySetting) { _viewCenter = null; _centerLockedBySetting = false; }
            return;
        }
        // With following off and no centre yet, the first price becomes the fixed centre. Example:
        // last 5000 gives _viewCenter 5000 with the lock flag set.
        if (_viewCenter is null && last != 0) { _viewCenter = last; _centerLockedBySetting = true; }
        // Example: VisibleTicks 200, centre 5000, last 5101: the gap 101 exceeds 100, so the
        // centre jumps to 5101; at 5100 it stays put.
        if (look.AutoRecenter && _viewCenter is { } c && last != 0 && Math.Abs(last - c) > look.VisibleTicks / 2)
            _viewCenter = last;
    }

    /// <summary>The furthest the reading's centre may be from the anchor before the
    /// surface has to move: the surface's half-height, less half the reading and a
    /// row of margin. Beyond it a row lands outside the surface and is painted
    /// nowhere.</summary>
    int Room(BookmapLook look) => Math.Max(0, HeatH / 2 - look.VisibleTicks / 2 - 1);

    /// <summary>Rebuilds the paste surface around the reading's centre and replays
    /// every column still on record.</summary>
    void Reanchor(long center, BookmapLook look)
    {
        // Without a surface or a price nothing can be placed. Otherwise every recorded column is
        // redrawn against the new anchor, up to HeatW DrawColumn calls in one paint.
        if (_heat is null || center == 0) return;
        _anchor = center;
        _heat.Canvas.Clear(HeatBg);
        for (int i = 0; i < HeatW; i++)
            if (_history[i] is { } col) DrawColumn(_heat.Canvas, i, col, look);
    }

    /// <summary>The price under a height on the bookmap.</summary>
    double PriceAtY(double y)
        => (CenterTick + Look.VisibleTicks / 2f - y / (_plotHeight / Look.VisibleTicks)) * _tick;
    /// <summary>The height of a price on the bookmap.</summary>
    public double YAtPrice(double price) => (CenterTick + Look.VisibleTicks / 2f - price / _tick) * (_plotHeight / Look.VisibleTicks);

    // The recenter button, bottom right of the map, as last drawn.
    SKRect _recenter;
    /// <summary>
    /// Centre of the recenter button in control coordinates, taken from the rectangle stored by the
    /// last Draw.
    /// </summary>
    public Avalonia.Point RecenterButton => new(_recenter.MidX, _recenter.MidY);
    /// <summary>Back to the present, centred on the current price.</summary>
    public void Recenter()
    {
        // Clears both pans. With following off, FixCenter re-fixes the centre on the next paint,
        // at the last price.
        _viewEnd = null;
        _viewCenter = null;
        InvalidateVisual();
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        // Before the first full Draw nothing has been laid out, so PriceAtY would divide by a zero
        // height.
        if (_plotHeight <= 0) return;
        var p = e.GetCurrentPoint(this);
        // Only the map is live; the panes, the CVD and the time band below it are not.
        if (p.Position.Y > _plotHeight) return;
        // The button sits inside the map, so it is tested before the order lines and the pan that
        // could also claim this press.
        if (p.Properties.IsLeftButtonPressed && _recenter.Contains((float)p.Position.X, (float)p.Position.Y))
        {
            Recenter();
            e.Handled = true;
            return;
        }
        // Right-clicks never start a drag. Alerts are left out of the order test, so a right-click
        // on an alert line offers an entry at its price.
        if (p.Properties.IsRightButtonPressed)
        {
            // A right click on a working order's line cancels it; anywhere else it
            // offers an entry at that price.
            var onOrder = OrderLines.FirstOrDefault(o => o.Basket != null && !o.IsAlert
                && Math.Abs(YAtPrice(o.Price) - p.Position.Y) <= 5);
            if (onOrder != null) OrderCancelRequested?.Invoke(onOrder.Basket);
            else PriceRightClicked?.Invoke(PriceAtY(p.Position.Y));
            e.Handled = true;
            return;
        }
        // Exit buttons are dragged: press on one, follow the pointer, drop to set
        // it. Tested before the orders, which can sit on the same lines.
        if (p.Properties.IsLeftButtonPressed
            && ExitButtons.Hit(Exits, p.Position, _plotWidth, YAtPrice, false) is (var exit, var pickedBelow))
        {
            // Keeps the chosen side and starts the drag at the button's current price, so a press
            // without movement is later treated as a click.
            _exitDrag = (exit, pickedBelow);
            _movingPrice = exit.Price;
            // Capturing the pointer keeps move and release events coming even when the pointer
            // leaves the control during the drag.
            e.Pointer.Capture(this);
            return;
        }
        // A line's cross shares it with the editing drag, which would otherwise
        // take the click; test it first: it removes an alert or cancels an order.
        if (p.Properties.IsLeftButtonPressed && OrderLines.FirstOrDefault(o => o.HasCross
                && OrderLine.OnCross(p.Position, _plotWidth, YAtPrice(o.Price), 16)) is { } crossed)
        {
            // The cross is tested with a 16-pixel size, the same value passed to DrawCross in
            // Draw.
            if (crossed.IsAlert) AlertRemoved?.Invoke(crossed.Basket);
            else OrderCancelRequested?.Invoke(crossed.Basket);
            e.Handled = true;
            return;
        }
        // Press on a working order's line to drag it: the line follows the pointer
        // and the new price is sent on release.
        if (p.Properties.IsLeftButtonPressed
            && OrderLines.FirstOrDefault(o => o.Basket != null && Math.Abs(YAtPrice(o.Price) - p.Position.Y) <= 5) is { } picked)
        {
            // The order keeps its price until release; Draw shows _movingPrice as the line and the
            // old price dashed.
            _movingOrder = picked;
            _movingPrice = picked.Price;
            e.Pointer.Capture(this);
            return;
        }
        // A left click on the bookmap itself pans it: time on the horizontal axis,
        // price on the vertical one.
        if (p.Properties.IsLeftButtonPressed && p.Position.X <= _plotWidth)
        {
            // Records where the drag started, together with the time end and centre in force then,
            // so each move is computed from the start rather than cumulatively.
            _panning = (p.Position, _viewEnd ?? _columnsQueued, CenterTick, false);
            e.Pointer.Capture(this);
        }
    }

    protected override void OnPointerMoved(PointerEventArgs e)
    {
        base.OnPointerMoved(e);
        // Panning takes precedence over order and exit drags; only one of these is ever started by
        // a press.
        if (_panning is { } drag)
        {
            var at = e.GetPosition(this);
            var dx = at.X - drag.Point.X; var dy = at.Y - drag.Point.Y;
            // A click is not a pan: a few pixels of movement are ignored.
            if (!drag.Dragged && Math.Abs(dx) + Math.Abs(dy) < 3) return;
            _panning = drag with { Dragged = true };
            Cursor = PanCursor;
            // Oldest column that may be shown, kept 10 inside what the ring still holds. Example:
            // 10000 columns queued gives 10000 − 4096 + 10 = 5914.
            var floor = Math.Max(1, _columnsQueued - HeatW + 10);
            // Dragging right shows older columns. Example: dx 30 at 3 pixels per column moves the
            // end 10 columns back from its value at the press, clamped between the floor and the
            // newest column.
            _viewEnd = Math.Clamp(drag.End - (long)Math.Round(dx / _columnPx), floor, Math.Max(floor, _columnsQueued));
            // The centre follows the drag, which leaves the reading fixed.
            var rows = _plotHeight / Look.VisibleTicks;
            // The price grabbed stays under the pointer. Example: 2 pixels per row and dy 20 move
            // the centre up 10 rows, so the content follows the pointer down.
            _viewCenter = drag.Centre + (long)Math.Round(dy / rows);
            InvalidateVisual();
            return;
        }
        if (_movingOrder == null && _exitDrag == null) return;
        // PriceAtY inverts the row mapping without rounding. Example: centre 5000, 200 visible
        // ticks and a 400-pixel map give 2 pixels per row; y 100 is row 5000 + 100 − 50 = 5050,
        // which at a 0.25 row span is price 1262.5.
        _movingPrice = PriceAtY(e.GetPosition(this).Y);
        InvalidateVisual();
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        // A pan ends silently; the panned view simply stays.
        if (_panning is not null)
        {
            _panning = null;
            Cursor = null;
            e.Pointer.Capture(null);
            return;
        }
        if (_exitDrag is { } drag)
        {
            _exitDrag = null;
            e.Pointer.Capture(null);
            // A button dropped where it already is is just a click.
            if (Math.Abs(_movingPrice - drag.Exit.Price) >= _tick / 2)
                ExitPlaced?.Invoke(drag.Exit, drag.Below, _movingPrice);
            InvalidateVisual();
            return;
        }
        if (_movingOrder is not { } moved) return;
        _movingOrder = null;
        e.Pointer.Capture(null);
        // Only a real drag moves the order's price.
        if (Math.Abs(_movingPrice - moved.Price) >= _tick / 2) OrderMoved?.Invoke(moved.Basket, _movingPrice);
        InvalidateVisual();
    }

    protected override void OnPointerCaptureLost(PointerCaptureLostEventArgs e)
    {
        base.OnPointerCaptureLost(e);
        // Losing capture abandons every drag without raising an event, so an order or exit being
        // dragged keeps its old price.
        if (_panning is not null || _exitDrag is not null || _movingOrder is not null)
        {
            _panning = null;
            _exitDrag = null;
            _movingOrder = null;
            Cursor = null;
            InvalidateVisual();
        }
    }

    protected override void OnPointerWheelChanged(PointerWheelEventArgs e)
    {
        base.OnPointerWheelChanged(e);
        e.Handled = true;
        // Over the axis and the sides the wheel changes the price span; over the map it changes
        // the time span of a column.
        if (e.GetPosition(this).X > _plotWidth)
        {
            // Each notch scales the span by 0.9. Example: 200 ticks with delta 1 gives 180, and
            // delta −1 gives 222; the result is clamped to 20–800.
            var ticks = (int)Math.Clamp(Look.VisibleTicks * Math.Pow(0.9, e.Delta.Y), 20, 800);
            Look = Look with { VisibleTicks = ticks };
            ZoomChanged?.Invoke(ticks);
            InvalidateVisual();
        }
        else
        {
            // HeatmapMath.NextColumnSeconds picks the next duration; an unchanged result means the
            // wheel hit a limit, and nothing happens.
            var seconds = HeatmapMath.NextColumnSeconds(Look.SecondsPerColumn, e.Delta.Y);
            if (seconds == Look.SecondsPerColumn) return;
            Look = Look with { SecondsPerColumn = seconds };
            // Rescale runs before the field update. Once _bucketMilliseconds matches, Push sees no
            // change and does not start a second rebuild.
            Rescale(BucketMilliseconds(Look));
            _bucketMilliseconds = BucketMilliseconds(Look);
            SecondsChanged?.Invoke(seconds);
        }
    }

    /// <summary>The seconds per column, changed with the wheel.</summary>
    public event Action<int> SecondsChanged;
    public event Action<int> ZoomChanged; // Bookmap wheel: the tick span
    public long ColumnCount => _columnsQueued;
    /// <summary>
    /// Count of one-second base columns held for rebuilding, at most MaxBaseSeconds.
    /// </summary>
    public int CachedSeconds => _base.Count;
    public BookmapLook Look { get; set; } = new();
    public IReadOnlyList<OrderLine> OrderLines { get; set; } = Array.Empty<OrderLine>();
    public IReadOnlyList<ExitButtons> Exits { get; set; } = Array.Empty<ExitButtons>();
    long _lastTick;
    ProductState _lastState;
    double _lastTradeTime;
    /// <summary>
    /// Wall-clock moment the newest trade time was seen, used to advance the trade clock between
    /// trades.
    /// </summary>
    double _timeWall;
    string _contract;
    bool _clearMap;
    IDisposable _memoryStats;
    long _bucket;
    /// <summary>
    /// Rebuild keeps only buckets within this many of the newest. The rebuilt columns then fit the
    /// ring below HeatW, with slots left for the live column.
    /// </summary>
    const int MaxRedrawn = HeatW - 8;
    // Price×time map outside the 4096-column live surface. One second per column
    // gives 24 hours; the change cap is a memory guard, not a retention setting.
    const int MaxBaseSeconds = 24 * 60 * 60, MaxBaseChanges = 12_000_000;
    /// <summary>
    /// _baseBucket is the current second, and _baseBuy and _baseSell are its trades.
    /// _bucketMilliseconds is the column duration the ring was built with, 0 until the first Push.
    /// </summary>
    long _baseChanges, _baseBucket, _baseBuy, _baseSell, _bucketMilliseconds;
    (long, long)[] _currentColumn;
    /// <summary>
    /// Upper bound of rebuilt columns replayed into the surface per paint, so a rebuild spreads
    /// over several frames.
    /// </summary>
    const int RepaintPerFrame = 500;
    /// <summary>
    /// Counts background rebuilds whose completion has not yet run. The count is changed with
    /// Interlocked and read with Volatile.
    /// </summary>
    public bool Rescaling => System.Threading.Volatile.Read(ref _rescalesRunning) > 0;
    /// <summary>
    /// Bumped by every Rescale and by ResetMap. A finished rebuild is applied only if its
    /// generation is still the latest, so results from older scales are dropped.
    /// </summary>
    int _rescaleGeneration, _rescalesRunning;

    public void SetOverlays(IReadOnlyList<OverlaySeries> series, IReadOnlyList<PriceMarker> markers)
    {
        // Only stored; they take effect on the next paint, which this method does not request.
        _series = series;
        _markers = markers;
    }

    /// <summary>Takes a new market state: closes the columns whose time has passed,
    /// builds the current column from the book and its memory, and records the trades.</summary>
    public void Push(ProductState p)
    {
        // The same state object pushed twice is ignored, so trades are not counted twice.
        if (ReferenceEquals(p, _lastState)) return;
        _lastState = p;
        // Example: tick size 0.25 with RowTicks 4 gives rows of 1.0; RowTicks 0 or below counts as
        // 1.
        double rowTick = p.TickSize * Math.Max(1, Look.RowTicks);
        // Allows a thousandth of a tick for floating-point noise when comparing the row span with
        // the previous one.
        bool rowsChanged = _contract != null && p.Contract == _contract && Math.Abs(rowTick - _tick) > p.TickSize / 1000;
        _tick = rowTick;
        // Keys from another contract or row span are in other units, so all recorded data is
        // dropped. The first contract only sets _contract, as there is nothing to drop yet.
        if (p.Contract != _contract || rowsChanged)
        {
            if (_contract != null) ResetMap();
            _contract = p.Contract;
        }
        double wall = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        if (p.Tape.Length != 0 && p.Tape[0].T > _lastTradeTime)
        {
            _lastTradeTime = p.Tape[0].T;
            _timeWall = wall;
        }
        // Time is the newest trade time advanced by wall time since it was first seen. Example: a
        // trade at T, then 300 ms later, gives T + 300. Before any trade the wall clock is used.
        double now = _lastTradeTime > 0 ? _lastTradeTime + (wall - _timeWall) : wall;
        long second = (long)(now / 1000);
        // When the second rolls over, the live column closes the previous second with that
        // second's start as its time. The very first second only sets _baseBucket.
        if (_currentColumn is { } finished && _baseBucket != 0 && second > _baseBucket)
            CommitBase(finished, _baseBucket * 1000d);
        if (second > _baseBucket) _baseBucket = second;
        long milliseconds = BucketMilliseconds(Look);
        // Catches a column duration changed through Look from outside the wheel handler and
        // rebuilds the ring at the new duration.
        if (_bucketMilliseconds != 0 && milliseconds != _bucketMilliseconds) Rescale(milliseconds);
        _bucketMilliseconds = milliseconds;
        long bucket = (long)(now / milliseconds);
        // A clock that runs backwards resets the bucket to 0, leaving ColumnsToAdd to decide how
        // many columns that closes.
        if (bucket < _bucket) _bucket = 0;
        int add = HeatmapMath.ColumnsToAdd(_bucket, bucket, HeatW);
        if (_currentColumn is { } column)
            for (int n = 0; n < add; n++) Commit(column, (double)(bucket - add + n) * milliseconds);
        if (bucket > _bucket) _bucket = bucket;
        var book = p.Book;
        if (book != null && book.Bids.Length + book.Asks.Length > 0)
        {
            // Best quotes become row keys, so they compare directly with level keys; a side with
            // no levels keeps its previous quote.
            if (book.Bids.Length != 0) _currentBid = Ladder.Key(book.Bids[0].P, _tick);
            if (book.Asks.Length != 0) _currentAsk = Ladder.Key(book.Asks[0].P, _tick);
            var levels = RowLevels(book, _tick);
            HeatmapMath.UpdateMemory(_memory, levels, levels[0].Item1, 768);
            // Range of rows currently present in the book, used to tell live levels from
            // remembered ones.
            long low = long.MaxValue, high = long.MinValue;
            foreach (var (t, _) in levels)
            {
                low = Math.Min(low, t);
                high = Math.Max(high, t);
            }
            // Levels still in the book keep their size; remembered ones are negative.
            var current = new (long, long)[_memory.Count];
            int i = 0;
            // Example: book rows 4990 to 5010 and a remembered level at 4980 with size 30 give
            // (4980, −30); levels inside the range keep a positive size.
            foreach (var (t, s) in _memory) current[i++] = (t, t >= low && t <= high ? s : -s);
            // The very first column is committed at once, so the surface gets an anchor and
            // something to draw before a bucket closes.
            if (_columnsQueued == 0) Commit(current, now);
            _currentColumn = current;
            // Seeds the last price from the best bid, or from the best ask when there are no bids,
            // until a trade sets it.
            if (_lastTick == 0) _lastTick = Ladder.Key(book.Bids.Length != 0 ? book.Bids[0].P : book.Asks[0].P, _tick);
        }
        // HeatmapMath.RecentTrades filters LastTrades with the value 2000 before each trade is
        // added as a bubble and as volume.
        foreach (var trade in HeatmapMath.RecentTrades(p.LastTrades, 2000))
            AddTrade(Ladder.Key(trade.P, _tick), trade.S, trade.A == "B");
        // The last price ends as the key of the final entry of LastTrades.
        foreach (var trade in p.LastTrades) _lastTick = Ladder.Key(trade.P, _tick);
        InvalidateVisual();
    }

    /// <summary>The book's sizes summed per row of <paramref name="rowTick"/>.</summary>
    internal static (long, long)[] RowLevels(UiBook book, double rowTick)
    {
        // Levels from both sides whose prices share a row key are summed into one entry. Entries
        // stay in order of first appearance, bids before asks, so the first entry is the first
        // bid's row when bids exist.
        var levels = new List<(long, long)>(book.Bids.Length + book.Asks.Length);
        var at = new Dictionary<long, int>();
        void AddLevel(UiLevel l)
        {
            long key = Ladder.Key(l.P, rowTick);
            if (at.TryGetValue(key, out int i))
            {
                levels[i] = (key, levels[i].Item2 + l.S);
                return;
            }
            at[key] = levels.Count;
            levels.Add((key, l.S));
        }
        foreach (var l in book.Bids) AddLevel(l);
        foreach (var l in book.Asks) AddLevel(l);
        return levels.ToArray();
    }

    /// <summary>
    /// Smooth mode splits a column's seconds over its pixels. Example: 60 seconds at 3 pixels gives
    /// 20000 ms; never below 50 ms. Otherwise 60 seconds gives 60000 ms.
    /// </summary>
    static long BucketMilliseconds(BookmapLook look)
        => look.Smooth
            ? Math.Max(50L, look.SecondsPerColumn * 1000L / Math.Max(1, look.ColumnPixels))
            : look.SecondsPerColumn * 1000L;

    /// <summary>
    /// Snapshots the base data on the UI thread; the start state is copied because Rebuild applies
    /// changes to it. The decrement sits in finally, so Rescaling drops back even if Rebuild
    /// throws.
    /// </summary>
    void Rescale(long milliseconds)
    {
        var generation = ++_rescaleGeneration;
        var bases = _base.ToArray();
        var start = new Dictionary<long, long>(_baseStart);
        var bubbles = _baseBubbles.ToArray();
        var first = _baseFirstIndex;
        var next = _baseNextIndex;
        System.Threading.Interlocked.Increment(ref _rescalesRunning);
        _ = System.Threading.Tasks.Task.Run(() =>
        {
            RebuiltMap map = null;
            try { map = Rebuild(bases, start, bubbles, first, next, milliseconds, () => generation != System.Threading.Volatile.Read(ref _rescaleGeneration)); }
            finally { Avalonia.Threading.Dispatcher.UIThread.Post(() =>
            {
                System.Threading.Interlocked.Decrement(ref _rescalesRunning);
                if (map is not null && generation == _rescaleGeneration) ApplyRebuilt(map);
            }); }
        });
    }
    /// <summary>
    /// Replays the seconds from the start state, folding seconds that share a bucket into one
    /// column. Each column's book is the state after the bucket's last second; its volumes are the
    /// sum over that bucket.
    /// </summary>
    static RebuiltMap Rebuild(BaseColumn[] bases, Dictionary<long, long> state,
        Bubble[] bubbles, long firstIndex, long nextIndex, long milliseconds, Func<bool> cancelled)
    {
        var columns = new List<RebuiltColumn>();
        var buckets = new Dictionary<long, int>(); // bucket -> 1-based column slot
        // First bucket kept: the newest bucket less MaxRedrawn plus one. Older buckets still
        // advance the state but produce no column.
        long oldest = bases.Length == 0 ? 0 : (long)(bases[^1].Time / milliseconds) - MaxRedrawn + 1;
        long? last = null; long sumBuy = 0, sumSell = 0;
        for (int i = 0; i < bases.Length; i++)
        {
            // Cancellation is checked every 64 seconds, to keep the cost of the check small on
            // long replays.
            if (i % 64 == 0 && cancelled()) return null;
            var c = bases[i];
            HeatmapMath.ApplyChanges(state, c.Changes);
            sumBuy += c.Buy; sumSell += c.Sell;
            long bucket = (long)(c.Time / milliseconds);
            // When the next second falls in the same bucket, the state and volumes carry on, and
            // the snapshot waits for the bucket's last second.
            if (i + 1 < bases.Length && (long)(bases[i + 1].Time / milliseconds) == bucket)
                continue; // fold this second into the coarser one
            if (bucket >= oldest)
            {
                var copy = new (long, long)[state.Count];
                int n = 0;
                foreach (var (t, s) in state) copy[n++] = (t, s);
                // Buckets with no recorded second are filled with copies of the previous column at
                // their own times and zero volume, so the ring has no holes.
                if (last is long prev)
                    for (long b = prev + 1; b < bucket; b++)
                        columns.Add(columns[^1] with { Time = b * (double)milliseconds, Buy = 0, Sell = 0 });
                columns.Add(new RebuiltColumn(copy, bucket * (double)milliseconds, sumBuy, sumSell, c.Cvd, c.Bid, c.Ask));
                // Maps each bucket to its 1-based column number, the same numbering ApplyRebuilt
                // uses for ring slots.
                buckets[bucket] = columns.Count;
                last = bucket;
            }
            sumBuy = 0; sumSell = 0;
        }
        // Column number of the live column after the rebuild, one past the last rebuilt column.
        long index = columns.Count + 1; // past every column still on record
        var live = new List<Bubble>();
        var seen = new Dictionary<(long, long), int>();
        // Merges bubbles that land on the same column and price, since several seconds can fold
        // into one column.
        void Add(long column, Bubble b)
        {
            if (seen.TryGetValue((column, b.Tick), out var k))
                live[k] = live[k] with { Buy = live[k].Buy + b.Buy, Sell = live[k].Sell + b.Sell, Count = live[k].Count + b.Count };
            else
            {
                seen[(column, b.Tick)] = live.Count;
                live.Add(b with { Column = column });
            }
        }
        foreach (var b in bubbles)
        {
            long at;
            // A bubble numbered at or past nextIndex belongs to the still-open second and goes to
            // the live column.
            if (b.Column >= nextIndex) at = index; // still being written
            else
            {
                // Offset of the bubble's second within the snapshot; bubbles from trimmed seconds,
                // or from buckets older than the kept range, are dropped.
                long gone = b.Column - firstIndex;
                if (gone < 0 || gone >= bases.Length) continue;
                if (!buckets.TryGetValue((long)(bases[gone].Time / milliseconds), out int k)) continue;
                at = k;
            }
            Add(at, b);
        }
        return new RebuiltMap(columns.ToArray(), live);
    }
    /// <summary>
    /// Replaces the ring with the rebuilt columns, placing column i+1 in slot i+1 as Commit would,
    /// since their count stays below HeatW.
    /// </summary>
    void ApplyRebuilt(RebuiltMap map)
    {
        var columns = map.Columns;
        Array.Clear(_volumeBuy); Array.Clear(_volumeSell);
        Array.Clear(_cvd); Array.Clear(_bestBid); Array.Clear(_bestAsk); Array.Clear(_columns);
        for (int i = 0; i < columns.Length; i++)
        {
            int slot = i + 1; // 1-based ring slot
            _columns[slot] = columns[i].Column;
            _columnTimes[slot] = columns[i].Time;
            _volumeBuy[slot] = columns[i].Buy;
            _volumeSell[slot] = columns[i].Sell;
            _cvd[slot] = columns[i].Cvd;
            _bestBid[slot] = columns[i].Bid;
            _bestAsk[slot] = columns[i].Ask;
        }
        // The column count restarts at the rebuilt length, so new columns continue the numbering
        // in the bucket array.
        _columnsQueued = columns.Length;
        long liveSlot = _columnsQueued + 1;
        // The live slot takes the volumes of the current second.
        _volumeBuy[liveSlot % HeatW] = _baseBuy;
        _volumeSell[liveSlot % HeatW] = _baseSell;
        _bubbles.Clear(); _bubbles.AddRange(map.Bubbles);
        // Pending columns are from the old scale and are dropped; the rebuilt columns are queued
        // for replay into the surface under the same lock.
        lock (_gate) { _pendingColumns.Clear(); _repaint = columns.Select(k => k.Column).ToArray(); }
        // Clearing _bucket makes the next Push start bucket counting afresh; _clearMap makes the
        // next Draw wipe the surface and start the replay.
        _bucket = 0; _viewEnd = null; _clearMap = true; InvalidateVisual();
    }

    /// <summary>
    /// Empties every record, base and view state for a new contract or row span. _clearMap makes
    /// the next Draw wipe the surface.
    /// </summary>
    void ResetMap()
    {
        // Without this, a rebuild started before the reset could still be applied afterwards.
        _rescaleGeneration++; // a rebuild under way for an older scale is discarded
        lock (_gate) { _pendingColumns.Clear(); _repaint = Array.Empty<(long, long)[]>(); }
        _bubbles.Clear(); _traded.Clear(); _memory.Clear(); _base.Clear();
        _baseBubbles.Clear(); _baseStart.Clear(); _baseLast.Clear();
        _baseFirstIndex = 1; _baseNextIndex = 1; _baseChanges = 0; _baseBucket = 0; _baseBuy = 0; _baseSell = 0; _currentColumn = null;
        _bucket = 0; _columnsQueued = 0; _runningCvd = 0; _lastTick = 0; _lastTradeTime = 0;
        Array.Clear(_volumeBuy); Array.Clear(_volumeSell); Array.Clear(_cvd); Array.Clear(_bestBid); Array.Clear(_bestAsk); Array.Clear(_columns);
        _currentBid = _currentAsk = 0;
        _viewEnd = null;
        _viewCenter = null;
        _panning = null;
        _clearMap = true;
    }

    void CommitBase((long, long)[] column, double time)
    {
        // Only the levels that differ from the previous second are stored, and _baseLast moves on
        // so the next diff is against this one.
        var changes = HeatmapMath.ColumnChanges(_baseLast, column);
        HeatmapMath.ApplyChanges(_baseLast, changes);
        _base.Enqueue(new BaseColumn(changes, time, _baseBuy, _baseSell, _runningCvd, _currentBid, _currentAsk));
        _baseChanges += changes.Length; _baseBuy = 0; _baseSell = 0; _baseNextIndex++;
        bool trimmed = false;
        // Oldest seconds are dropped past 24 hours or past the change cap, but one second is
        // always kept. Each dropped second's changes move into _baseStart, so replays from it stay
        // valid.
        while (_base.Count > 1 && (_base.Count > MaxBaseSeconds || _baseChanges > MaxBaseChanges))
        {
            var old = _base.Dequeue();
            HeatmapMath.ApplyChanges(_baseStart, old.Changes);
            _baseChanges -= old.Changes.Length; _baseFirstIndex++; trimmed = true;
        }
        // Bubbles of dropped seconds cannot be placed by Rebuild any more, so they are removed.
        if (trimmed) _baseBubbles.RemoveAll(b => b.Column < _baseFirstIndex);
    }

    /// <summary>Records a finished column in the ring arrays and queues it for the
    /// paint pass, which pastes it into the surface.</summary>
    void Commit((long, long)[] column, double time)
    {
        // Queued under the lock for the surface, then recorded in the ring arrays.
        lock (_gate) { _pendingColumns.Add(column); }
        _columnsQueued++;
        // Example: the count reaching 4097 writes slot 1, overwriting column 1, and zeroes slot 2
        // for the next column's trades.
        int i = (int)(_columnsQueued % HeatW);
        _columnTimes[i] = time;
        _columns[i] = column;
        _cvd[i] = _runningCvd;
        _bestBid[i] = _currentBid;
        _bestAsk[i] = _currentAsk;
        int reset = (i + 1) % HeatW;
        _volumeBuy[reset] = _volumeSell[reset] = 0; // the slot the next column's trades land in
        // Trades older than what is still drawn leave memory rather than accrue
        long oldest = _columnsQueued - HeatW;
        // Bubbles older than the ring are removed. The first bubble is tested first because the
        // list is in column order, which skips the scan when nothing is old.
        if (_bubbles.Count > 0 && _bubbles[0].Column < oldest) _bubbles.RemoveAll(b => b.Column < oldest);
    }
    void AddTrade(long tick, long size, bool buy)
    {
        // A trade belongs to the live column, one past the last committed one.
        long column = _columnsQueued + 1; // the column this trade lands in
        int slot = (int)(column % HeatW);
        // The same trade is counted three ways: in the ring's live slot, in the current second for
        // the base map, and in the running CVD.
        if (buy) { _volumeBuy[slot] += size; _baseBuy += size; _runningCvd += size; }
        else { _volumeSell[slot] += size; _baseSell += size; _runningCvd -= size; }
        // The base copy of the bubble is numbered by second, so Rebuild can place it at any column
        // duration.
        Merge(_baseBubbles, _baseNextIndex, tick, size, buy);
        var v = _traded.GetValueOrDefault(tick);
        _traded[tick] = buy ? (v.Buy + size, v.Sell) : (v.Buy, v.Sell + size);
        Merge(_bubbles, column, tick, size, buy);
    }
    /// <summary>
    /// Walks back only over bubbles of this column at the end of the list; a price not found there
    /// gets a new bubble with a count of 1.
    /// </summary>
    static void Merge(List<Bubble> bubbles, long column, long tick, long size, bool buy)
    {
        // Each price keeps one bubble per column, updated in place.
        for (int i = bubbles.Count - 1; i >= 0 && bubbles[i].Column == column; i--)
            if (bubbles[i].Tick == tick)
            {
                var b = bubbles[i];
                bubbles[i] = b with { Buy = b.Buy + (buy ? size : 0), Sell = b.Sell + (buy ? 0 : size), Count = b.Count + 1 };
                return;
            }
        bubbles.Add(new(column, tick, buy ? size : 0, buy ? 0 : size, 1));
    }

    /// <summary>The widths of the book, traded-volume and session-profile sides, as
    /// many as fit beside the axis and the smallest plot.</summary>
    static (float Cob, float Cvp, float Svp) SideWidths(BookmapLook look, float w)
    {
        // Room beside the axis and the smallest plot; each wanted side takes its width only if it
        // still fits.
        float room = w - AxisWidth - MinPlot;
        float Take(bool wanted, int width)
        {
            // An unwanted side, or one that no longer fits, gets 0 width, and its width stays in
            // the room for the sides after it.
            if (!wanted || room < width) return 0;
            room -= width;
            return width;
        }
        // Sides are offered in the order COB, SVP, CVP. Example: width 1000 leaves 674; COB 120
        // leaves 554; SVP 200 leaves 354; a CVP of 400 no longer fits and gets 0.
        float cob = Take(look.ShowCob, look.CobWidth);
        float svp = Take(look.ShowSvp, look.SvpWidth);
        float cvp = Take(look.ShowCvp, look.CvpWidth);
        return (cob, cvp, svp);
    }

    /// <summary>
    /// Copies everything the paint reads into locals and an overlay record here, then defers the
    /// drawing to a Skia callback.
    /// </summary>
    public override void Render(DrawingContext context)
    {
        using var trace = UiTrace.Enter("BookmapView.Render");
        if (Bounds.Width < 20 || Bounds.Height < 20) return;
        var look = Look;
        long last = _lastTick;
        double tick = _tick;
        long columnsQueued = _columnsQueued;
        // The bubbles are copied to an array so the drawing does not read the live list.
        var bubbles = look.ShowTrades ? _bubbles.ToArray() : Array.Empty<Bubble>();
        float w = (float)Bounds.Width;
        float h = (float)Bounds.Height;
        var sides = SideWidths(look, w);
        // Plot width after the axis and the sides, never under 10 pixels.
        float plotWidth = Math.Max(10f, w - AxisWidth - sides.Cob - sides.Cvp - sides.Svp);
        long floor = Math.Max(1, columnsQueued - HeatW + 10);
        // A panned end that has fallen out of the ring is pulled forward and kept there.
        if (_viewEnd is long end && end < floor) _viewEnd = floor;
        // While following, the view ends at the newest column; otherwise the panned end is clamped
        // into the ring.
        long viewEnd = Math.Clamp(_viewEnd ?? columnsQueued, Math.Min(floor, columnsQueued), columnsQueued);
        // The centre is settled before the overlay copies it, so the map and the sides use the
        // same centre.
        FixCenter(look, last);
        long center = _viewCenter ?? last;
        // Columns shown: no more than exist back to column 1, than the ring still holds behind the
        // end, or than fit the plot. Example: 5000 queued, end 4000, 900 pixels at 3 per column
        // gives min(4000, 3096, 300) = 300.
        int count = (int)Math.Max(0f, Math.Min((float)Math.Min(viewEnd, HeatW - (columnsQueued - viewEnd)),
            plotWidth / (look.Smooth ? 1 : Math.Max(1, look.ColumnPixels))));
        var times = new double[count];
        var buy = new long[count];
        var sell = new long[count];
        var cvd = new long[count];
        var bestBid = new long[count];
        var bestAsk = new long[count];
        for (int t = 0; t < count; t++)
        {
            // Index 0 is the newest column shown, so x positions count leftwards from the plot's
            // right edge.
            int slot = (int)((viewEnd - t) % HeatW);
            times[t] = _columnTimes[slot];
            buy[t] = _volumeBuy[slot];
            sell[t] = _volumeSell[slot];
            cvd[t] = _cvd[slot];
            bestBid[t] = _bestBid[slot];
            bestAsk[t] = _bestAsk[slot];
        }
        var overlay = new BookmapOverlay(_series, _markers, times, buy, sell, cvd, _lastState?.Book, _traded.ToArray(),
            _lastState?.Profile, sides, bestBid, bestAsk, viewEnd, center, Following, _currentBid, _currentAsk);
        // The callback checks _disposed under the lock, so a surface disposed between Render and
        // the callback is not drawn on.
        context.Custom(new SkiaDrawOp(new Rect(Bounds.Size), (c, gr) =>
        {
            lock (_surfaceGate)
            {
                if (_disposed) return;
                Draw(c, gr, w, h, look, last, tick, columnsQueued, bubbles, overlay);
            }
        }, "BookmapView", null));
    }

    /// <summary>
    /// Draws one frame. It lays out the map, the panes, the CVD and the time band, updates the
    /// surface, blits the shown columns, then draws everything else on top.
    /// </summary>
    void Draw(SKCanvas c, GRContext gr, float w, float fullHeight, BookmapLook look, long last, double tick, long columnsQueued, Bubble[] bubbles, BookmapOverlay overlay)
    {
        var panes = overlay.Series.Where(s => s.Def.Placement == StudyPlacement.Pane).ToList();
        // Panes share the height left after 120 pixels, at most PaneHeight each. Example: 600
        // pixels and 2 panes give min(70, 240) = 70 each.
        float paneH = panes.Count == 0 ? 0 : Math.Min(PaneHeight, (fullHeight - 120) / panes.Count);
        // Example: 600 − 140 − 18 − 80 = 362, which is at least 220, so an 80-pixel CVD pane is
        // kept; under 220 it would get 0.
        int cvdH = look.ShowCvd && fullHeight - paneH * panes.Count - TimeHeight - look.CvdHeight >= MinMapHeight ? look.CvdHeight : 0;
        float h = fullHeight - paneH * panes.Count - cvdH - TimeHeight;
        // Smooth mode uses one pixel per column, since BucketMilliseconds already split the
        // seconds over pixels.
        _columnPx = look.Smooth ? 1 : Math.Max(1, look.ColumnPixels);
        c.Clear(Palette.Bg);
        var k = _kit;
        k.MonoFont.Size = 11;
        k.SansFont.Size = 10;
        EnsureSurface(gr);
        if (_heat is null) return;
        // After a reset or a rebuild the surface is cleared, then the replayed columns take x 0
        // onward. The head is set past them so later columns follow.
        if (_clearMap)
        {
            _clearMap = false;
            _heat.Canvas.Clear(HeatBg);
            _anchor = 0;
            _head = 0;
            Array.Clear(_history);
            lock (_gate)
            {
                _head = _repaint.Length % HeatW;
                _repaintNext = _repaint.Length - 1;
                // The anchor is the last price, or, with no price yet, the first level key of the
                // newest rebuilt column.
                if (_repaint.Length != 0) _anchor = last == 0 ? _repaint[^1].FirstOrDefault().Item1 : last;
            }
        }
        // The palette is settled before new columns are pasted, so they use the current colours.
        ApplyRendering(look);
        ApplyColumns(look, last);
        if (_repaintNext >= 0)
        {
            ApplyRendering(look);
            (long, long)[][] repaint;
            lock (_gate) repaint = _repaint;
            // A rebuilt map is replayed a slice per frame, newest first.
            for (int budget = RepaintPerFrame; budget > 0 && _repaintNext >= 0 && _repaintNext < repaint.Length; budget--, _repaintNext--)
            {
                _history[_repaintNext] = repaint[_repaintNext];
                DrawColumn(_heat.Canvas, _repaintNext, repaint[_repaintNext], look);
            }
            // Requests another paint while part of the replay remains, so it keeps going without
            // new market data.
            if (_repaintNext >= 0) Avalonia.Threading.Dispatcher.UIThread.Post(InvalidateVisual);
        }
        // Returning here leaves _plotHeight unset on the first frames, so pointer input stays off
        // until the map has an anchor.
        if (_anchor == 0)
        {
            k.SansFont.Size = 12;
            k.Text(c, Lang.T("En attente du carnet…"), w / 2, h / 2, SKTextAlign.Center, k.SansFont, Palette.Dim);
            return;
        }
        var sides = overlay.Sides;
        var plot = new SKRect(0, 0, Math.Max(10f, w - AxisWidth - sides.Cob - sides.Cvp - sides.Svp), h);
        k.Rect(c, plot.Left, plot.Top, plot.Width, plot.Height, HeatBg);
        // The live column is drawn in a gap of LiveGapPixels to the right of the map.
        var heat = new SKRect(plot.Left, plot.Top, plot.Right - look.LiveGapPixels, plot.Bottom);
        long center = overlay.Center;
        // Room from the example of 200 visible ticks is 1024 − 100 − 1 = 923 rows; a centre
        // further than that from the anchor redraws the surface around the centre.
        if (center != 0 && Math.Abs(center - _anchor) > Room(look)) Reanchor(center, look);
        // Surface row at the top of the reading, from HeatmapMath.Row of the centre less half the
        // visible ticks.
        int rowsTop = HeatmapMath.Row(center, _anchor, HeatH) - look.VisibleTicks / 2;
        int shown = Math.Min((int)(heat.Width / _columnPx), overlay.Times.Length);
        // Surface x just past the end column: the head minus how far the view lags the newest
        // column. The double modulo keeps it non-negative, and 0 means the surface's right edge.
        int end = (int)(((_head - (columnsQueued - overlay.ViewEnd)) % HeatW + HeatW) % HeatW);
        if (end == 0) end = HeatW;
        int start = end - shown;
        float left = heat.Right - shown * _columnPx;
        // Example of a wrap: end 100 with 300 shown gives start −200, so x 3896 to 4096 are pasted
        // first, and x 0 to 100 follow 200 columns further right.
        if (start >= 0) Blit(start, end, left);
        else
        {
            // The shown columns wrap around the end of the surface.
            Blit(HeatW + start, HeatW, left);
            Blit(0, end, left - start * _columnPx);
        }
        // The live column is drawn only when time is not panned back.
        if (overlay.ViewEnd >= columnsQueued)
            DrawLiveColumn(c, heat.Right + 1, look.LiveGapPixels - 2, h, rowsTop, look);
        float rowH = h / look.VisibleTicks;
        var buy = Palette.Parse(look.BubbleBuy);
        var sell = Palette.Parse(look.BubbleSell);
        var times = overlay.Times;
        c.Save();
        c.ClipRect(plot);
        DrawTimeGrid(c, times, heat, Palette.Parse(look.GridColor).WithAlpha((byte)(look.GridOpacity * 255 / 100)));
        if (look.ShowVolume) DrawVolume(c, overlay, heat, buy, sell);
        if (look.ShowBidAskLines)
        {
            var alpha = (byte)(look.BidAskLineOpacity * 255 / 100);
            DrawQuoteLine(c, overlay.BestBid, heat, RowY, Palette.Parse(look.BidLineColor).WithAlpha(alpha), plot.Right);
            DrawQuoteLine(c, overlay.BestAsk, heat, RowY, Palette.Parse(look.AskLineColor).WithAlpha(alpha), plot.Right);
        }
        // Joins the bubbles in list order, which is column order, tracing the path of trading
        // through time.
        if (bubbles.Length > 1)
        {
            _path.Reset();
            _path.MoveTo(ColumnX(bubbles[0].Column), RowY(bubbles[0].Tick));
            for (int i = 1; i < bubbles.Length; i++) _path.LineTo(ColumnX(bubbles[i].Column), RowY(bubbles[i].Tick));
            k.Smooth.Color = SKColors.White.WithAlpha(70);
            k.Smooth.StrokeWidth = 1;
            c.DrawPath(_path, k.Smooth);
        }
        var opacity = (byte)(look.BubbleOpacity * 255 / 100);
        var buyFill = buy.WithAlpha(opacity);
        var sellFill = sell.WithAlpha(opacity);
        foreach (var b in bubbles)
        {
            float x = ColumnX(b.Column), y = RowY(b.Tick);
            if (x < -20 || y < -20 || y > h + 20) continue;
            long size = HeatmapMath.BubbleSize(b.Buy, b.Sell, look.BubbleMode, look.BubbleMinSize);
            if (size == 0) continue;
            // Radius grows with the square root of size, capped at 16 before scaling. Example:
            // size 100 gives 1.6 + 8 = 9.6, times BubbleScale percent.
            float r = MathF.Min(16, 1.6f + 0.8f * MathF.Sqrt(size)) * look.BubbleScale / 100f;
            if (look.BubbleMode == "pie" && b.Buy > 0 && b.Sell > 0)
            {
                var box = new SKRect(x - r, y - r, x + r, y + r);
                // Example: 30 bought and 10 sold give a 270-degree buy slice starting at the top,
                // with the sell slice filling the remaining 90 degrees.
                float sweep = 360f * b.Buy / (b.Buy + b.Sell);
                k.Round.Color = buyFill;
                c.DrawArc(box, -90, sweep, true, k.Round);
                k.Round.Color = sellFill;
                c.DrawArc(box, -90 + sweep, 360 - sweep, true, k.Round);
            }
            else
            {
                k.Round.Color = b.Buy >= b.Sell ? buyFill : sellFill;
                c.DrawCircle(x, y, r, k.Round);
            }
        }
        float lastY = RowY(last);
        var priceLine = Palette.Parse(look.PriceLineColor).WithAlpha((byte)(look.PriceLineOpacity * 255 / 100));
        k.Hairline(c, 0, lastY, plot.Right, lastY, priceLine);
        if (bubbles.Length != 0)
        {
            var newest = bubbles[^1];
            // The newest bubble's total and its trade count are shown next to the last-price line.
            k.Text(c, $"{newest.Buy + newest.Sell} ({newest.Count})", plot.Right - 6, lastY - 4, SKTextAlign.Right, k.MonoFont, SKColors.White);
        }
        foreach (var s in overlay.Series)
            if (s.Def.Placement == StudyPlacement.Overlay) DrawStudy(c, s, overlay.Times, plot, PriceY, FormatPrice);
        LabelsDrawn.Clear();
        _studyLabels.Draw(c, k, plot, LabelsDrawn);
        // Session level markers with these labels are drawn as dashed lines across the map when a
        // session-level or profile study is present, once per such study.
        foreach (var s in overlay.Series)
            if (s.Study.Type is "sessionLevels" or "profile")
                foreach (var m in overlay.Markers.Where(marker => marker.Label is "Ouv." or "Haut" or "Bas" or "POC" or "VAH" or "VAL" or "Clôt."))
                {
                    k.Dashed.Color = Palette.Parse(m.Color);
                    c.DrawLine(0, PriceY(m.Price), plot.Right, PriceY(m.Price), k.Dashed);
                }
        c.Restore();
        // The sides get the reading centre where the parameter is named last, so their rows line
        // up with the map.
        DrawSides(c, overlay, look, plot.Right + AxisWidth, h, center, tick, rowH, lastY, buy, sell, priceLine);
        k.Hairline(c, plot.Right, 0, plot.Right, h, Palette.Border);
        // Price labels every nice step in rows. Example: centre 5000, 200 visible and 20-row steps
        // give labels from 4920 up to just below 5100.
        double step = ChartMath.NiceStep(look.VisibleTicks * tick, Math.Max(2, (int)(h / 60)), tick);
        long stepTicks = Math.Max(1, (long)Math.Round(step / tick));
        long bottom = center - look.VisibleTicks / 2;
        for (long t = bottom - bottom % stepTicks + stepTicks; t < center + look.VisibleTicks / 2; t += stepTicks)
            k.Text(c, Format.Price(t * tick, tick), plot.Right + 4, RowY(t) + 4, SKTextAlign.Left, k.MonoFont, Palette.Dim);
        foreach (var m in overlay.Markers)
        {
            float y = PriceY(m.Price);
            if (y < 0 || y > h) continue;
            var color = Palette.Parse(m.Color);
            k.Rect(c, plot.Right, y - 8, AxisWidth, 16, color);
            k.Text(c, Format.Price(m.Price, tick), plot.Right + 4, y + 4, SKTextAlign.Left, k.MonoFont, Palette.TextOn(color));
            k.Text(c, Lang.T(m.Label), plot.Right - 4, y - 2, SKTextAlign.Right, k.SansFont, color);
        }
        // Saved only after a full layout, for the pointer handlers to map positions on the next
        // input.
        _plotHeight = h;
        _plotWidth = plot.Right;
        foreach (var o in OrderLines)
        {
            // The line being dragged is shown at the drag price, with its old price dashed and
            // labelled, because the order still works there until the move is accepted.
            bool moving = _movingOrder is { } mo && o.Basket == mo.Basket;
            double price = moving ? _movingPrice : o.Price;
            var color = Palette.Parse(o.Color);
            if (moving)
            {
                // Where the order still works until the new price is accepted.
                float was = PriceY(o.Price);
                if (was >= 0 && was <= h)
                {
                    k.Dashed.Color = color.WithAlpha(150);
                    c.DrawLine(0, was, plot.Right, was, k.Dashed);
                    k.Text(c, OrderLine.StillActive, 4, was - 3, SKTextAlign.Left, k.SansFont, color);
                }
            }
            float y = PriceY(price);
            if (y < 0 || y > h) continue;
            // Provisional stop and target roles are drawn dashed; other orders get a solid
            // hairline.
            if (o.Role is "SL?" or "TP?")
            {
                k.Dashed.Color = color;
                c.DrawLine(0, y, plot.Right, y, k.Dashed);
            }
            else k.Hairline(c, 0, y, plot.Right, y, color);
            float labelW = k.SansFont.MeasureText(o.Label) + 6;
            // The label moves left by the cross's width when a cross is drawn at the line's right
            // end.
            float right = plot.Right - (o.HasCross ? TimeHeight : 0);
            k.Rect(c, right - labelW - 2, y - 8, labelW, 16, color);
            k.Text(c, o.Label, right - labelW + 1, y + 4, SKTextAlign.Left, k.SansFont, SKColors.White);
            if (o.HasCross) OrderLine.DrawCross(c, k, color, plot.Right, y, 16);
            k.Rect(c, plot.Right, y - 8, AxisWidth, 16, color);
            k.Text(c, Format.Price(price, tick), plot.Right + 4, y + 4, SKTextAlign.Left, k.MonoFont, SKColors.White);
        }
        foreach (var exit in Exits)
        {
            float y = PriceY(exit.Price);
            if (y >= 0 && y <= h) ExitButtons.Draw(c, k, exit, plot.Right, y, false);
        }
        if (_exitDrag is { } drag)
        {
            var color = Palette.Parse(drag.Below ? "#26a69a" : "#f0b429");
            float y = PriceY(_movingPrice);
            k.Hairline(c, 0, y, plot.Right, y, color);
            k.Rect(c, plot.Right, y - 8, AxisWidth, 16, color);
            k.Text(c, Format.Price(_movingPrice, tick), plot.Right + 4, y + 4, SKTextAlign.Left, k.MonoFont, SKColors.White);
        }
        // "bidAsk" hides the last-price label and "last" hides the quote labels; any other setting
        // shows both.
        if (look.PriceLabels != "bidAsk")
        {
            // The label is clamped to stay within the map even when the last price is off screen.
            float y = Math.Max(9f, Math.Min(lastY, h - 9));
            k.Rect(c, plot.Right, y - 9, AxisWidth, TimeHeight, buy);
            k.Rect(c, plot.Right + 1, y - 8, 64, 16, Palette.Bg);
            k.Text(c, Format.Price(last * tick, tick), plot.Right + 4, y + 4, SKTextAlign.Left, k.MonoFont, SKColors.White);
        }
        if (look.PriceLabels != "last" && overlay.CurrentBid != 0 && overlay.CurrentAsk != 0)
        {
            // HeatmapMath.SeparateLabels adjusts the two y positions so the ask and bid labels can
            // be drawn together, with 16, 8 and h − 8 as its settings.
            var (askY, bidY) = HeatmapMath.SeparateLabels(RowY(overlay.CurrentAsk), RowY(overlay.CurrentBid), 16, 8, h - 8);
            QuoteLabel(askY, overlay.CurrentAsk, Palette.Parse(look.AskLineColor));
            QuoteLabel(bidY, overlay.CurrentBid, Palette.Parse(look.BidLineColor));
        }
        // Stored for the press handler's hit test; highlighted while the view is panned away from
        // the present.
        _recenter = new SKRect(plot.Right - 72, h - 24, plot.Right - 6, h - 6);
        k.Rect(c, _recenter.Left, _recenter.Top, _recenter.Width, _recenter.Height,
            !overlay.Following ? Palette.Parse("#4aa3ff").WithAlpha(210) : Palette.Bg.WithAlpha(190));
        k.Text(c, Lang.T("Recentrer"), _recenter.MidX, _recenter.Bottom - 5, SKTextAlign.Center, k.SansFont,
            overlay.Following ? Palette.Dim : SKColors.White);
        for (int i = 0; i < panes.Count; i++)
            DrawPane(c, panes[i], overlay.Times, new SKRect(0, h + i * paneH, plot.Right, h + (i + 1) * paneH), w);
        // The CVD pane sits below the study panes, and the time band takes the last TimeHeight
        // pixels.
        float cvdTop = h + paneH * panes.Count;
        if (cvdH > 0)
            DrawCvd(c, HeatmapColumns.Cvd(overlay.Cvd, overlay.BuyVolume, overlay.SellVolume, overlay.Times, look.CvdResetMinutes),
                new SKRect(0, cvdTop, plot.Right, cvdTop + cvdH), w, look);
        DrawTimeLabels(c, times, plot, fullHeight - TimeHeight);

        // Pastes surface columns sx0..sx1 at dx0, scaled to the reading.
        void Blit(float sx0, float sx1, float dx0)
        {
            // Maps surface pixels to the screen: one surface column to _columnPx pixels and one
            // surface row to a screen row. With RowTicks above 1 the image moves up half a row,
            // matching the live column.
            float rows = h / look.VisibleTicks;
            c.Save();
            c.ClipRect(new SKRect(dx0, 0, dx0 + (sx1 - sx0) * _columnPx, h));
            c.Translate(dx0, look.RowTicks > 1 ? -rows / 2 : 0);
            c.Scale(_columnPx, rows);
            // Drawing at −sx0 and −rowsTop puts source column sx0 and the reading's top row at the
            // clip's origin; the clip keeps other columns out.
            _heat.Draw(c, -sx0, -rowsTop, null);
            c.Restore();
        }
        // Screen mappings shared by this frame. A column is centred in its pixels, half a column
        // left of its right edge.
        float RowY(long t) => (center + look.VisibleTicks / 2f - t) * rowH;
        float ColumnX(long column) => heat.Right - _columnPx * (overlay.ViewEnd - column + 0.5f);
        float PriceY(double price) => (float)((center + look.VisibleTicks / 2f - price / tick) * rowH);
        string FormatPrice(double v) => Format.Price(v, tick);
        void QuoteLabel(float y, long value, SKColor color)
        {
            k.Rect(c, plot.Right, y - 8, AxisWidth, 16, color);
            k.Text(c, Format.Price(value * tick, tick), plot.Right + 4, y + 4, SKTextAlign.Left, k.MonoFont, Palette.TextOn(color));
        }
    }

    /// <summary>A best-quote line as steps, its newest point extended to the axis.</summary>
    void DrawQuoteLine(SKCanvas c, long[] ticks, SKRect plot, Func<long, float> y, SKColor color, float extendTo)
    {
        // Draws a step line from the newest column leftwards. A 0 quote, meaning none was
        // recorded, breaks the line.
        _path.Reset();
        bool drawing = false, first = true;
        float previous = 0;
        for (int i = 0; i < ticks.Length; i++)
        {
            if (ticks[i] == 0) { drawing = false; continue; }
            float x = plot.Right - _columnPx * (i + 0.5f);
            float at = y(ticks[i]);
            if (!drawing) _path.MoveTo(x, at);
            else
            {
                _path.LineTo(x, previous);
                _path.LineTo(x, at);
            }
            if (first)
            {
                // The newest point also gets a flat segment to the axis, then drawing resumes from
                // that point.
                _path.LineTo(extendTo, at);
                _path.MoveTo(x, at);
                first = false;
            }
            previous = at;
            drawing = true;
        }
        _kit.Smooth.Color = color;
        _kit.Smooth.StrokeWidth = 1;
        c.DrawPath(_path, _kit.Smooth);
    }

    /// <summary>The columns where a round time step begins, with that step in seconds.</summary>
    (int Index, int Step)[] TimeMarks(double[] times, SKRect plot)
    {
        // Picks a round step from the seconds per pixel. Example: 301 columns over 300 seconds at
        // 3 pixels gives 1/3 second per pixel, passed with 110 to HeatmapMath.TimeStep.
        if (times.Length < 2) return Array.Empty<(int, int)>();
        int step = HeatmapMath.TimeStep(Math.Max(0.001, (times[0] - times[^1]) / 1000 / (times.Length - 1) / _columnPx), 110);
        var marks = new List<(int, int)>();
        for (int i = 0; i + 1 < times.Length; i++)
            if (Math.Floor(times[i] / 1000 / step) != Math.Floor(times[i + 1] / 1000 / step))
                marks.Add((i, step));
        return marks.ToArray();
    }

    /// <summary>
    /// Draws a dashed vertical line at each time mark across the map.
    /// </summary>
    void DrawTimeGrid(SKCanvas c, double[] times, SKRect plot, SKColor color)
    {
        var k = _kit;
        k.Dashed.Color = color;
        foreach (var (index, _) in TimeMarks(times, plot))
        {
            float x = plot.Right - _columnPx * (index + 0.5f);
            c.DrawLine(x, 0, x, plot.Bottom, k.Dashed);
        }
    }

    /// <summary>
    /// Draws the time band's top border and a label under each time mark.
    /// </summary>
    void DrawTimeLabels(SKCanvas c, double[] times, SKRect plot, float top)
    {
        var k = _kit;
        k.Hairline(c, 0, top, plot.Right, top, Palette.Border);
        foreach (var (index, step) in TimeMarks(times, plot))
        {
            string label = Format.Time(times[index], false);
            // For steps of a minute or more only the first five characters of the formatted time
            // are kept.
            if (step >= 60) label = label.Substring(0, 5);
            k.Text(c, label, plot.Right - _columnPx * (index + 0.5f), top + 13, SKTextAlign.Center, k.MonoFont, Palette.Dim);
        }
    }

    void DrawVolume(SKCanvas c, BookmapOverlay o, SKRect plot, SKColor buy, SKColor sell)
    {
        // Bars span about 6 pixels. Example: 3 pixels per column gives 2-column bars, 1 pixel
        // gives 6, and 7 pixels gives 1.
        int width = Math.Max(1, 6 / _columnPx);
        var bars = VolumeBars(o.ViewEnd, o.BuyVolume, o.SellVolume, width);
        if (bars.Count == 0) return;
        // Heights are relative to the tallest bar shown; the floor of 1 avoids dividing by zero
        // when there is no volume.
        long max = Math.Max(1, bars.Max(bar => bar.Buy + bar.Sell));
        c.Save();
        c.ClipRect(plot);
        foreach (var (offset, b, s) in bars)
        {
            if (b + s == 0) continue;
            float height = VolumeHeight * (b + s) / max;
            _kit.Rect(c, plot.Right - (offset + width) * _columnPx + 1, plot.Bottom - height, width * _columnPx - 1, height,
                (b >= s ? buy : sell).WithAlpha(170));
        }
        c.Restore();
    }

    /// <summary>The columns' volumes grouped into bars of <paramref name="width"/>
    /// columns aligned on absolute column numbers, so bars do not shimmer as time
    /// goes by: each bar's offset from the view's end, its buys and its sells.</summary>
    internal static List<(long Offset, long Buy, long Sell)> VolumeBars(long viewEnd, long[] buy, long[] sell, int width)
    {
        // Groups columns by floor division of their absolute number. Example: end 10 and width 4:
        // columns 10, 9 and 8 share group 2 at offset −1, and column 7 opens group 1 at offset 3.
        var bars = new List<(long Offset, long Buy, long Sell)>();
        width = Math.Max(1, width);
        long group = long.MinValue;
        for (int i = 0; i < buy.Length; i++)
        {
            long g = Math.DivRem(viewEnd - i, (long)width, out long remainder);
            // DivRem rounds towards zero, so a negative remainder is moved down a group to get
            // floor division.
            if (remainder < 0) g--;
            if (g != group)
            {
                group = g;
                bars.Add((viewEnd - (g * width + width - 1), 0, 0));
            }
            var bar = bars[^1];
            bars[^1] = (bar.Offset, bar.Buy + buy[i], bar.Sell + sell[i]);
        }
        return bars;
    }

    /// <summary>
    /// Draws the CVD pane: a background, a title with the reset period, an optional zero line,
    /// optional area bars and a line coloured by sign.
    /// </summary>
    void DrawCvd(SKCanvas c, long[] cvd, SKRect pane, float width, BookmapLook look)
    {
        var k = _kit;
        k.Rect(c, pane.Left, pane.Top, width, pane.Height, PaneBg);
        k.Hairline(c, 0, pane.Top, width, pane.Top, Palette.Border);
        k.Text(c, look.CvdResetMinutes > 0 ? $"CVD {look.CvdResetMinutes} min" : "CVD", 6, pane.Top + 13, SKTextAlign.Left, k.SansFont, Palette.Dim);
        if (cvd.Length < 2) return;
        // CvdScales.Range turns the shown minimum and maximum into the pane's range according to
        // the scale setting.
        var (lo, hi) = CvdScales.Range(look.CvdScale, cvd.Min(), cvd.Max());
        float Y(double v) => pane.Bottom - 4 - (float)((v - lo) / (hi - lo)) * (pane.Height - 8);
        float X(int i) => pane.Right - _columnPx * (i + 0.5f);
        var up = Palette.Parse(look.CvdUpColor);
        var down = Palette.Parse(look.CvdDownColor);
        float zero = Math.Clamp(Y(0), pane.Top, pane.Bottom);
        if (look.CvdZeroLine && lo < 0 && hi > 0)
            k.Hairline(c, 0, zero, pane.Right, zero, Palette.Dim.WithAlpha(120));
        if (look.CvdArea)
        {
            using var area = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true };
            for (int i = 0; i < cvd.Length; i++)
            {
                area.Color = (cvd[i] >= 0 ? up : down).WithAlpha(60);
                float y = Y(cvd[i]);
                c.DrawRect(new SKRect(X(i) - _columnPx * 0.5f, Math.Min(y, zero), X(i) + _columnPx * 0.5f, Math.Max(y, zero)), area);
            }
        }
        k.Smooth.StrokeWidth = (float)look.CvdLineWidth;
        for (int i = 1; i < cvd.Length; i++)
        {
            // Each segment is coloured by the sign of its two endpoints' sum, so a crossing takes
            // the colour of the larger side.
            k.Smooth.Color = cvd[i - 1] + cvd[i] >= 0 ? up : down;
            c.DrawLine(X(i - 1), Y(cvd[i - 1]), X(i), Y(cvd[i]), k.Smooth);
        }
        // The figure shown is the newest value, index 0.
        k.Text(c, cvd[0].ToString("#,0", Ui.French), pane.Right + 4, pane.Top + 13, SKTextAlign.Left, k.MonoFont, cvd[0] >= 0 ? up : down);
    }

    /// <summary>The book, traded-volume and session-profile sides, their rows
    /// grouped so that each stays legible.</summary>
    void DrawSides(SKCanvas c, BookmapOverlay o, BookmapLook look, float left, float h, long last, double tick, float rowH, float lastY, SKColor buy, SKColor sell, SKColor priceLine)
    {
        // Draws the side panels right of the axis, each with rows grouped into blocks so that each
        // stays legible.
        var sides = o.Sides;
        float total = sides.Cob + sides.Cvp + sides.Svp;
        if (total <= 0) return;
        var k = _kit;
        k.Rect(c, left, 0, total, h, SideBg);
        // HeatmapMath.RowStep gives how many map rows form one side row, from the row height and
        // 13.
        int step = HeatmapMath.RowStep(rowH, 13);
        float height = Math.Max(1f, step * rowH - 1);
        // Reaches one block past the reading on each side, so partly visible blocks still draw.
        long low = last - look.VisibleTicks / 2 - step;
        long high = last + look.VisibleTicks / 2 + step;
        // Floors towards minus infinity. Example: a step of 4 maps −3 to −4 and 7 to 4.
        long RowOf(long t) => (long)Math.Floor((double)t / step) * step;
        // Centre of a block of step rows in screen pixels, using the same centre as the map.
        float SideY(long row) => (last + look.VisibleTicks / 2f - row - step / 2f) * rowH;
        bool InRange(KeyValuePair<long, (long, long)> l) => l.Key >= low && l.Key <= high;
        static (long, long, long) Row(KeyValuePair<long, (long, long)> l) => (l.Key, l.Value.Item1, l.Value.Item2);
        c.Save();
        c.ClipRect(new SKRect(left, 0, left + total, h));
        float x = left;
        if (sides.Cob > 0)
        {
            var rows = new Dictionary<long, (long, long)>();
            foreach (var l in o.Book?.Bids ?? Array.Empty<UiLevel>())
            {
                // Bids add to the first value and asks to the second, so a row holding both keeps
                // them apart.
                long row = RowOf(Ladder.Key(l.P, tick));
                var v = rows.GetValueOrDefault(row);
                rows[row] = (v.Item1 + l.S, v.Item2);
            }
            foreach (var l in o.Book?.Asks ?? Array.Empty<UiLevel>())
            {
                long row = RowOf(Ladder.Key(l.P, tick));
                var v = rows.GetValueOrDefault(row);
                rows[row] = (v.Item1, v.Item2 + l.S);
            }
            DrawBookRows(c, x, sides.Cob, h, rows.Where(InRange).Select(Row).ToList(), SideY, height, buy, sell, look);
            x += sides.Cob;
        }
        if (sides.Cvp > 0)
        {
            var rows = new Dictionary<long, (long, long)>();
            // Traded totals since reset, regrouped into blocks of the current step.
            foreach (var (t, traded) in o.Traded)
            {
                long row = RowOf(t);
                var v = rows.GetValueOrDefault(row);
                rows[row] = (v.Item1 + traded.Item1, v.Item2 + traded.Item2);
            }
            DrawSideRows(c, "CVP", x, sides.Cvp, h, rows.Where(InRange).Select(Row).ToList(), SideY, height, buy, sell, look);
            x += sides.Cvp;
        }
        if (sides.Svp > 0)
        {
            var rows = new Dictionary<long, (long, long)>();
            foreach (var l in o.Profile?.Levels ?? Array.Empty<UiProfileLevel>())
            {
                long row = RowOf(Ladder.Key(l.P, tick));
                var v = rows.GetValueOrDefault(row);
                rows[row] = (v.Item1 + l.B, v.Item2 + l.S);
            }
            DrawSideRows(c, "SVP", x, sides.Svp, h, rows.Where(InRange).Select(Row).ToList(), SideY, height, buy, sell, look);
        }
        k.Hairline(c, left, lastY, left + total, lastY, priceLine);
        c.Restore();
    }

    /// <summary>
    /// Draws one profile side. The measure setting chooses between split buy and sell bars,
    /// absolute delta, or total volume.
    /// </summary>
    void DrawSideRows(SKCanvas c, string title, float left, float width, float h, List<(long Row, long Buy, long Sell)> rows, Func<long, float> rowY, float height, SKColor green, SKColor red, BookmapLook look)
    {
        var k = _kit;
        k.Hairline(c, left, 0, left, h, Palette.Border);
        var alpha = (byte)(look.SideOpacity * 255 / 100);
        string measure = look.ProfileMeasure;
        // Example: 30 bought and 10 sold measure 20 under "delta" and 40 otherwise; bars scale to
        // the largest measure shown.
        long Measure((long Row, long Buy, long Sell) r) => measure == "delta" ? Math.Abs(r.Buy - r.Sell) : r.Buy + r.Sell;
        long max = Math.Max(1, rows.Count == 0 ? 1 : rows.Max(r => Measure(r)));
        var total = Palette.Parse(look.ProfileTotalColor).WithAlpha(alpha);
        foreach (var row in rows)
        {
            var (_, b, s) = row;
            float top = rowY(row.Row) - height / 2;
            float x = left + 2;
            if (measure == "split")
            {
                // In split mode, sells are drawn first when ProfileBidSide is "left", buys first
                // otherwise; the two segments sit side by side.
                var (first, firstColor, second, secondColor) = look.ProfileBidSide == "left"
                    ? (s, red, b, green)
                    : (b, green, s, red);
                float firstW = (width - 4) * first / max;
                if (first > 0) k.Rect(c, x, top, firstW, height, firstColor.WithAlpha(alpha));
                if (second > 0) k.Rect(c, x + firstW, top, (width - 4) * second / max, height, secondColor.WithAlpha(alpha));
            }
            else if (Measure(row) > 0)
                k.Rect(c, x, top, (width - 4) * Measure(row) / max, height,
                    measure == "total" ? total : (b >= s ? green : red).WithAlpha(alpha));
            long value = measure == "delta" ? b - s : b + s;
            if (look.SideNumbers && height >= 9 && Measure(row) > 0)
                k.Text(c, value.ToString(), left + 4, top + height / 2 + 4, SKTextAlign.Left, k.MonoFont, Palette.Strong);
        }
        if (look.ProfilePoc || look.ProfileValueArea)
        {
            // The value area is computed on buy plus sell totals. Its first item outlines the
            // point-of-control row; the value-area lines mark the top edge of the third item's row
            // and the bottom edge of the second's.
            if (HeatmapColumns.ValueArea(rows.Select(r => (r.Row, r.Buy + r.Sell)).ToList(), look.ProfileValueAreaPercent) is { } area)
            {
                using var line = new SKPaint { Style = SKPaintStyle.Stroke, IsAntialias = true, StrokeWidth = 1 };
                if (look.ProfileValueArea)
                {
                    line.Color = Palette.Parse(look.ProfileValueAreaColor).WithAlpha(150);
                    foreach (var y in new[] { rowY(area.Item3) - height / 2 - 0.5f, rowY(area.Item2) + height / 2 + 0.5f })
                        c.DrawLine(left + 1, y, left + width - 1, y, line);
                }
                if (look.ProfilePoc)
                {
                    line.Color = Palette.Parse(look.ProfilePocColor);
                    line.StrokeWidth = 1.5f;
                    c.DrawRect(new SKRect(left + 1.5f, rowY(area.Item1) - height / 2, left + width - 1.5f, rowY(area.Item1) + height / 2), line);
                }
            }
        }
        // The title strip is painted last so rows never cover it.
        k.Rect(c, left + 1, 0, width - 1, 16, SideBg);
        k.Text(c, title, left + width / 2, 12, SKTextAlign.Center, k.SansFont, Palette.Dim);
    }

    /// <summary>
    /// Draws the book side. Bids and asks in the same block are both drawn from the left edge, asks
    /// over bids.
    /// </summary>
    void DrawBookRows(SKCanvas c, float left, float width, float h, List<(long Row, long Bid, long Ask)> rows, Func<long, float> rowY, float height, SKColor green, SKColor red, BookmapLook look)
    {
        var k = _kit;
        k.Hairline(c, left, 0, left, h, Palette.Border);
        var alpha = (byte)(look.SideOpacity * 255 / 100);
        long maxBid = Math.Max(1, rows.Count == 0 ? 1 : rows.Max(r => r.Bid));
        long maxAsk = Math.Max(1, rows.Count == 0 ? 1 : rows.Max(r => r.Ask));
        long max = Math.Max(maxBid, maxAsk);
        // "side" scales each side to its own largest size; otherwise both share the larger.
        // Example: largest bid 100 and ask 400 make a 100 bid full width under "side", a quarter
        // otherwise.
        bool perSide = look.CobScale == "side";
        foreach (var (row, bid, ask) in rows)
        {
            float top = rowY(row) - height / 2;
            if (bid > 0)
                k.Rect(c, left + 2, top, (float)((width - 4) * LengthCurves.Fraction(look.CobCurve, bid, perSide ? maxBid : max)), height, green.WithAlpha(alpha));
            if (ask > 0)
                k.Rect(c, left + 2, top, (float)((width - 4) * LengthCurves.Fraction(look.CobCurve, ask, perSide ? maxAsk : max)), height, red.WithAlpha(alpha));
            if (look.SideNumbers && height >= 9 && bid + ask > 0)
                k.Text(c, (bid + ask).ToString(), left + 4, top + height / 2 + 4, SKTextAlign.Left, k.MonoFont, Palette.Strong);
        }
        if (look.CobLargest && rows.Count > 0)
        {
            using var paint = new SKPaint { Style = SKPaintStyle.Stroke, IsAntialias = true, StrokeWidth = 1.5f, Color = Palette.Parse(look.CobLargestColor) };
            // Outlines the block with the largest bid and the block with the largest ask, skipping
            // an empty row.
            foreach (var largest in new[] { rows.MaxBy(r => r.Bid), rows.MaxBy(r => r.Ask) })
                if (largest.Bid + largest.Ask > 0)
                    c.DrawRect(new SKRect(left + 1.5f, rowY(largest.Row) - height / 2, left + width - 1.5f, rowY(largest.Row) + height / 2), paint);
        }
        k.Rect(c, left + 1, 0, width - 1, 16, SideBg);
        k.Text(c, "COB", left + width / 2, 12, SKTextAlign.Center, k.SansFont, Palette.Dim);
    }

    /// <summary>A study drawn over the price: its lines, arrows and labels.</summary>
    void DrawStudy(SKCanvas c, OverlaySeries s, double[] times, SKRect plot, Func<double, float> priceY, Func<double, string> price)
    {
        // Packed RGB values become opaque colours.
        static SKColor? Rgb(int? rgb) => rgb is int v ? new SKColor(0xFF000000 | (uint)v) : null;
        if (s.Candles.Length == 0 || s.Values.Length == 0) return;
        var k = _kit;
        int labels = s.Study.PlotLabels;
        // The background opacity is a percentage scaled to a byte. Example: 50 gives 127.
        SKColor? back = s.Study.TextBack is { } textBack
            ? new SKColor(0xFF000000 | (uint)textBack.Item1).WithAlpha((byte)(textBack.Item2 * 2.55))
            : null;
        for (int i = 0; i < s.Def.Plots.Length && i < s.Values.Length; i++)
        {
            var def = s.Def.Plots[i];
            var style = s.Study.Plots[def.Key];
            if (!style.Visible || def.Kind == PlotKind.Swatch) continue;
            bool arrows = def.Kind is PlotKind.BuyMarker or PlotKind.SellMarker;
            // Studies.ShiftOf gives the offset passed to Studies.ValueAt for this plot.
            int shift = Studies.ShiftOf(s.Study, s.Def, i);
            _path.Reset();
            bool drawing = false;
            (float X, float Y, double Value)? labelPoint = null;
            for (int u = 0; u < times.Length; u++)
            {
                int candle = StudyOverlays.CandleAt(s.Candles, times[u]);
                // Columns without a candle break the line.
                if (candle < 0) { drawing = false; continue; }
                double value = Studies.ValueAt(s.Values[i], candle, shift);
                float x = plot.Right - _columnPx * (u + 0.5f);
                if (arrows)
                {
                    // One arrow per candle, on its newest column.
                    int next = u + 1 < times.Length ? StudyOverlays.CandleAt(s.Candles, times[u + 1]) : -1;
                    // One arrow per candle: it is drawn only where the next column in the array
                    // maps to another candle.
                    if (double.IsFinite(value) && next != candle)
                        Arrow(c, x, priceY(value), Palette.Parse(style.Color), def.Kind == PlotKind.BuyMarker);
                }
                else if (!double.IsFinite(value)) drawing = false;
                else
                {
                    float y = priceY(value);
                    if (drawing) _path.LineTo(x, y);
                    else _path.MoveTo(x, y);
                    drawing = true;
                    // The first finite point is the newest, so plot labels sit at the right end of
                    // each line.
                    labelPoint ??= (x, y, value);
                }
            }
            if (arrows) continue;
            if (labels > 0 && def.Kind == PlotKind.Line && labelPoint is { } at)
            {
                string name = Studies.PlotName(s.Study, s.Def, i);
                // A labels setting of 2 adds the price to the name.
                _studyLabels.Add(new PlotLabels.Label(at.X, at.Y, labels == 2 ? name + "  " + price(at.Value) : name,
                    Palette.Parse(style.Color), s.Study.PlotLabelsLeft ? PlotLabelPlace.LeftEdge : PlotLabelPlace.After,
                    Rgb(s.Study.TextColor), back));
            }
            k.Smooth.Color = Palette.Parse(style.Color);
            k.Smooth.StrokeWidth = (float)style.Width;
            k.Smooth.PathEffect = style.Line switch { "dashed" => _dash, "dotted" => _dot, _ => null };
            c.DrawPath(_path, k.Smooth);
            // The shared paint's path effect is cleared so later draws are not dashed.
            k.Smooth.PathEffect = null;
        }
    }

    /// <summary>
    /// A 10-pixel triangle 6 pixels off the price: below and pointing up for buys, above and
    /// pointing down for sells.
    /// </summary>
    void Arrow(SKCanvas c, float x, float y, SKColor color, bool buy)
    {
        float tip = y + (buy ? 6 : -6);
        float baseY = tip + (buy ? 7.5f : -7.5f);
        _path.Reset();
        _path.MoveTo(x, tip);
        _path.LineTo(x - 5, baseY);
        _path.LineTo(x + 5, baseY);
        _path.Close();
        _kit.Round.Color = color;
        c.DrawPath(_path, _kit.Round);
    }

    /// <summary>A study in its own pane below the map, scaled to what is shown.</summary>
    void DrawPane(SKCanvas c, OverlaySeries s, double[] times, SKRect pane, float width)
    {
        // Draws a study in its own pane, scaled to the values of the candles shown.
        var k = _kit;
        k.Hairline(c, 0, pane.Top, width, pane.Top, Palette.Border);
        k.Text(c, Studies.Title(s.Study), 6, pane.Top + 12, SKTextAlign.Left, k.SansFont, Palette.Dim);
        if (s.Candles.Length == 0 || s.Values.Length == 0) return;
        double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
        float Y(double at) => pane.Bottom - 2 - (float)((at - lo) / (hi - lo)) * (pane.Height - 4);
        var candles = new int[times.Length];
        for (int i = 0; i < times.Length; i++) candles[i] = StudyOverlays.CandleAt(s.Candles, times[i]);
        bool histogram = false;
        for (int p = 0; p < s.Def.Plots.Length; p++)
        {
            if (!s.Study.Plots[s.Def.Plots[p].Key].Visible) continue;
            histogram |= s.Def.Plots[p].Kind == PlotKind.Histogram;
            // The range covers every visible plot at the candles shown, ignoring non-finite
            // values.
            foreach (int candle in candles)
                if (candle >= 0 && double.IsFinite(s.Values[p][candle]))
                {
                    lo = Math.Min(lo, s.Values[p][candle]);
                    hi = Math.Max(hi, s.Values[p][candle]);
                }
        }
        // With no finite value nothing is plotted beyond the title.
        if (!double.IsFinite(lo)) return;
        if (histogram)
        {
            // Histograms keep their zero: centred when they go negative.
            if (lo < 0)
            {
                // Example: a histogram from −3 to 5 is drawn from −5 to 5 so zero sits in the
                // middle; one that never goes negative starts at 0.
                double m = Math.Max(Math.Abs(lo), Math.Abs(hi));
                lo = -m;
                hi = m;
            }
            else lo = 0;
        }
        // A flat range is widened by 1 each way, so the scale never divides by zero.
        if (hi <= lo)
        {
            lo -= 1;
            hi += 1;
        }
        c.Save();
        c.ClipRect(pane);
        for (int p = 0; p < s.Def.Plots.Length; p++)
        {
            var def = s.Def.Plots[p];
            var style = s.Study.Plots[def.Key];
            if (!style.Visible) continue;
            var color = Palette.Parse(style.Color);
            _path.Reset();
            bool drawing = false;
            for (int t = 0; t < candles.Length; t++)
            {
                if (candles[t] < 0 || !double.IsFinite(s.Values[p][candles[t]])) { drawing = false; continue; }
                double v = s.Values[p][candles[t]];
                float x = pane.Right - _columnPx * (t + 0.5f);
                if (def.Kind == PlotKind.Histogram)
                {
                    float zero = Y(0), y = Y(v);
                    k.Rect(c, x, Math.Min(y, zero), 1, Math.Max(1f, Math.Abs(y - zero)),
                        v >= 0 || ChartRenderer.OwnHistogramColors(s.Def) ? color : NegativeColor(s));
                }
                else
                {
                    if (drawing) _path.LineTo(x, Y(v));
                    else _path.MoveTo(x, Y(v));
                    drawing = true;
                }
            }
            if (def.Kind != PlotKind.Histogram)
            {
                k.Smooth.Color = color;
                k.Smooth.StrokeWidth = (float)style.Width;
                k.Smooth.PathEffect = style.Line switch { "dashed" => _dash, "dotted" => _dot, _ => null };
                c.DrawPath(_path, k.Smooth);
                k.Smooth.PathEffect = null;
            }
        }
        c.Restore();
        // The value shown is the first plot at the newest column, or NaN without a candle there.
        double latest = candles.Length != 0 && candles[0] >= 0 ? s.Values[0][candles[0]] : double.NaN;
        k.Text(c, Studies.Value(latest), pane.Right + 4, pane.Top + 12, SKTextAlign.Left, k.MonoFont,
            Palette.Parse(s.Study.Plots[s.Def.Plots[0].Key].Color));
    }

    /// <summary>
    /// Uses the first of the keys "histDown" and "down" that the study defines and styles, else a
    /// fixed palette colour.
    /// </summary>
    static SKColor NegativeColor(OverlaySeries s)
    {
        foreach (var key in new[] { "histDown", "down" })
            if (Array.Exists(s.Def.Plots, d => d.Key == key) && s.Study.Plots.TryGetValue(key, out var style))
                return Palette.Parse(style.Color);
        return Palette.LevelLow;
    }

    /// <summary>The paste surface, made again when the GPU context changes.</summary>
    void EnsureSurface(GRContext gr)
    {
        // The surface belongs to a GPU context, so it is remade when the context changes. Without
        // a context a raster surface is used.
        if (_heat != null && ReferenceEquals(_heatContext, gr)) return;
        _heat?.Dispose();
        var info = new SKImageInfo(HeatW, HeatH, SKColorType.Rgba8888, SKAlphaType.Premul);
        _heat = gr != null ? SKSurface.Create(gr, false, info) : SKSurface.Create(info);
        _heatContext = gr;
        _heat?.Canvas.Clear(HeatBg);
        // Resetting the anchor makes ApplyColumns choose a new one for the blank surface.
        _anchor = 0;
    }

    /// <summary>One column of the surface, a pixel per row.</summary>
    void DrawColumn(SKCanvas heat, int x, (long, long)[] column, BookmapLook look)
    {
        // Paints one surface column: cleared first, then one pixel per level row inside the
        // surface.
        var paint = _kit.Fill;
        paint.Color = HeatBg;
        heat.DrawRect(x, 0, 1, HeatH, paint);
        foreach (var (tick, size) in column)
        {
            int row = HeatmapMath.Row(tick, _anchor, HeatH);
            if (row >= 0 && row < HeatH && LevelColor(size, look) is { } color)
            {
                paint.Color = color;
                heat.DrawRect(x, row, 1, 1, paint);
            }
        }
    }

    /// <summary>The colour of a resting size on the map, from the palette by its intensity; null
    /// when it falls under the threshold.</summary>
    SKColor? LevelColor(long size, BookmapLook look)
    {
        // HeatmapMath.Intensity returns a palette index from the size and the contrast, brightness
        // and threshold settings; 0 means no colour. Indexes past the end use the last colour.
        int i = HeatmapMath.Intensity(size, look.RowMaxSize(), look.Contrast, look.Brightness, look.Threshold);
        return i == 0 || _palette.Length == 0 ? null : _palette[Math.Min(i, _palette.Length - 1)];
    }

    /// <summary>The column still being written, in the gap right of the map.</summary>
    void DrawLiveColumn(SKCanvas c, float x, float width, float h, int rowsTop, BookmapLook look)
    {
        // Draws the open column in screen rows rather than on the surface, so it changes every
        // frame without touching the surface.
        var column = _currentColumn;
        if (column == null || width <= 0) return;
        float rowH = h / look.VisibleTicks;
        _kit.Rect(c, x, 0, width, h, HeatBg);
        foreach (var (tick, size) in column)
        {
            int row = HeatmapMath.Row(tick, _anchor, HeatH) - rowsTop;
            // One row of slack on each side lets levels at the reading's edges show partly.
            if (row < -1 || row > look.VisibleTicks) continue;
            if (LevelColor(size, look) is { } color)
                _kit.Rect(c, x, row * rowH - (look.RowTicks > 1 ? rowH / 2 : 0), width, Math.Max(1f, rowH), color);
        }
    }

    /// <summary>Rebuilds the palette when the colour settings change, and repaints
    /// the surface with it.</summary>
    void ApplyRendering(BookmapLook look)
    {
        // Any change in these settings invalidates every pasted pixel.
        var key = $"{look.ColorMap}|{look.LowColor}|{look.Color2}|{look.Color3}|{look.Color4}|{look.HighColor}|{look.Contrast}|{look.Brightness}|{look.Threshold}|{look.RowMaxSize()}|{look.MemoryOpacity}";
        if (key == _renderKey) return;
        _renderKey = key;
        _palette = HeatmapMath.BuildPalette(look.ColorMap, look.LowColor, look.HighColor, new[] { look.Color2, look.Color3, look.Color4 })
            .Select(rgb => new SKColor(rgb.Item1, rgb.Item2, rgb.Item3)).ToArray();
        // The palette is still rebuilt without a surface or anchor, but there is then nothing to
        // repaint.
        if (_heat == null || _anchor == 0) return;
        for (int i = 0; i < HeatW; i++)
            if (_history[i] is { } column) DrawColumn(_heat.Canvas, i, column, look);
    }

    /// <summary>Pastes the columns queued since the last paint, shifting the
    /// surface first when the centre has moved too far from its anchor.</summary>
    void ApplyColumns(BookmapLook look, long last)
    {
        (long, long)[][] columns;
        // Takes the pending columns in one swap under the lock, then pastes them outside it.
        lock (_gate)
        {
            if (_pendingColumns.Count == 0) return;
            columns = _pendingColumns.ToArray();
            _pendingColumns.Clear();
        }
        var canvas = _heat.Canvas;
        foreach (var column in columns)
        {
            _history[_head] = column;
            long center = _viewCenter ?? last;
            // The first column anchors the surface at the reading's centre, or at its own first
            // level key when there is no price yet.
            if (_anchor == 0) _anchor = center != 0 ? center : column[0].Item1;
            else if (center != 0 && HeatmapMath.NeedsShift(center, _anchor, HeatH, ShiftMargin))
            {
                // When HeatmapMath.NeedsShift reports the centre too far from the anchor, the
                // whole surface is redrawn offset by the difference in rows, and the anchor moves
                // to the centre.
                int shift = (int)(center - _anchor);
                using (var image = _heat.Snapshot())
                {
                    canvas.Clear(HeatBg);
                    canvas.DrawImage(image, 0, shift);
                }
                _anchor = center;
            }
            DrawColumn(canvas, _head, column, look);
            // The head wraps at HeatW, so each new column overwrites the oldest x.
            _head = (_head + 1) % HeatW;
            _columnsDrawn++;
        }
    }

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        // Registers the memory report once, whatever the number of attachments; detaching
        // unregisters it.
        _memoryStats ??= MemoryStats.Register(MemoryReport);
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        _memoryStats?.Dispose();
        _memoryStats = null;
    }

    /// <summary>
    /// One line of counts for the memory statistics: base seconds and changes, bubbles, remembered
    /// levels, traded prices and columns.
    /// </summary>
    public string MemoryReport() =>
        $"heatmap {_contract ?? "?"} : cache {_base.Count} s / {_baseChanges:N0} changements, bulles {_bubbles.Count:N0} (+{_baseBubbles.Count:N0} en cache), niveaux {_memory.Count}, prix traités {_traded.Count}, colonnes {_columnsQueued:N0}";

    /// <summary>
    /// _head is the surface x the next column is pasted at.
    /// </summary>
    int _head;
    long _anchor; // price at the surface's anchor row
    long _columnsDrawn;

    /// <summary>
    /// Side panels use a fixed background depending on whether the light palette is active.
    /// </summary>
    static SKColor SideBg => Palette.Light ? Palette.Parse("#141820") : DarkSide;
    static readonly SKColor DarkSide = SKColor.Parse("#10161d");

    /// <summary>
    /// Disposal takes _surfaceGate, so a draw in progress completes first and later draws return
    /// early.
    /// </summary>
    public void Dispose()
    {
        _memoryStats?.Dispose();
        _memoryStats = null;
        lock (_surfaceGate) { _disposed = true; _heat?.Dispose(); _heat = null; }
    }
    /// <summary>
    /// Read under the same lock that Dispose takes.
    /// </summary>
    internal bool Disposed { get { lock (_surfaceGate) return _disposed; } }

    /// <summary>Trades at one price in one column.</summary>
    private record struct Bubble(long Column, long Tick, long Buy, long Sell, int Count);

    /// <summary>One second of the base map: the level changes since the previous
    /// second, its volumes, the running CVD and the best quotes.</summary>
    private sealed record BaseColumn((long, long)[] Changes, double Time, long Buy, long Sell, long Cvd, long Bid, long Ask);

    /// <summary>
    /// A rebuilt column: a full level state rather than changes, with its bucket's time, summed
    /// volumes and the last second's CVD and quotes.
    /// </summary>
    private sealed record RebuiltColumn((long, long)[] Column, double Time, long Buy, long Sell, long Cvd, long Bid, long Ask);

    /// <summary>
    /// The rebuilt columns, oldest first, and the bubbles renumbered to match them.
    /// </summary>
    private sealed record RebuiltMap(RebuiltColumn[] Columns, List<Bubble> Bubbles);

    /// <summary>Everything a paint reads, copied on the UI thread.</summary>
    private sealed record BookmapOverlay(
        IReadOnlyList<OverlaySeries> Series,
        IReadOnlyList<PriceMarker> Markers,
        double[] Times,
        long[] BuyVolume,
        long[] SellVolume,
        long[] Cvd,
        UiBook Book,
        KeyValuePair<long, (long, long)>[] Traded,
        UiProfile Profile,
        (float Cob, float Cvp, float Svp) Sides,
        long[] BestBid,
        long[] BestAsk,
        long ViewEnd,
        long Center,
        bool Following,
        long CurrentBid,
        long CurrentAsk);
}
