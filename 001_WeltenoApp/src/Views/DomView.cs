/*
 * Draws a price ladder where each row covers Group ticks and is identified by a row key whose
 * price is key × tick × group, and turns pointer input on that ladder into events. SetData
 * rebuilds the Ladder from the product's book and, while Following is on, keeps the ladder's
 * center on the middle row; the wheel scrolls instead and stops following until CenterNow. Render
 * lays out the columns into _cells and paints the rows from the top key downward. The pointer
 * handlers hit-test against that saved layout, so they act on the columns as last drawn. Column
 * moves, resizes and order drags are only reported through events, never applied here.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Welteno.Analytics.Engine;
using Welteno.App.Rendering;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// L'échelle du DOM : une rangée par prix (ou par groupe de ticks), les colonnes que
/// <see cref="DomColumns.Layout"/> dispose, le carnet, nos ordres, la position, l'analyse et le Flux.
/// Elle suit le prix tant que la molette ne l'a pas déplacée ; <see cref="CenterNow"/> l'y ramène.
/// </summary>
public sealed class DomView : Control
{
    /// <summary>
    /// Height of the column title strip; row positions and VisibleRows are measured from below it.
    /// </summary>
    private const double HeaderHeight = 20;

    private DomLook _look = new();
    private ProductState? _state;
    /// <summary>
    /// Placeholder ladder so Render has something to draw before the first SetData.
    /// </summary>
    private Ladder _ladder = Ladder.Build(null, 0.25);
    private IReadOnlyList<OrderLine> _orders = [];
    private IReadOnlyList<PriceMarker> _markers = [];
    private IReadOnlyList<Readout> _readouts = [];
    private DomAnalysis _analysis = DomAnalysis.Empty;
    /// <summary>
    /// Sizes to mark as large orders, looked up by side and the row key being drawn.
    /// </summary>
    private IReadOnlyDictionary<(bool Ask, long Ticks), long>? _large;
    private IReadOnlyList<BookAct> _flow = [];
    /// <summary>
    /// Time of the newest Flow act when ClearFlow ran; only acts strictly later than this are
    /// shown.
    /// </summary>
    private double _flowClearedAt;
    private long _net;
    private double _avg;
    private double _pointValue;
    /// <summary>
    /// Row key of the top visible row; row i below the header has key _topKey - i, so prices fall
    /// going down the ladder.
    /// </summary>
    private long _topKey;
    /// <summary>
    /// Column rectangles from the latest Render, reused by the pointer handlers for hit-testing.
    /// </summary>
    private IReadOnlyList<DomCell> _cells = [];
    /// <summary>
    /// Header drag in progress: the column grabbed and whether its edge (resize) or its body (move)
    /// was taken.
    /// </summary>
    private (DomColumn Column, bool Resize)? _headerDrag;
    private string? _movingBasket;
    /// <summary>
    /// Row and column where the order drag started, used on release to tell a click from a move.
    /// </summary>
    private (long Key, DomColumn Column) _movingFrom;

    /// <summary>La vue suit le prix (pas de défilement manuel en cours).</summary>
    public bool Following { get; private set; } = true;

    /// <summary>Nombre de repères du Flux affichés.</summary>
    public int FlowCount => VisibleFlow().Count();

    /// <summary>
    /// Carries the price of the row clicked and the column hit.
    /// </summary>
    public event Action<double, DomColumn>? LeftClicked;
    public event Action<double, DomColumn>? RightClicked;
    public event Action<bool>? FollowingChanged;
    public event Action? FootprintMenuRequested;
    public event Action? FootprintResetRequested;
    public event Action<string, double>? OrderMoved;
    public event Action<string>? OrderCancelRequested;
    public event Action? NotesMenuRequested;
    public event Action? FlowMenuRequested;
    public event Action<string>? ColumnOrderChanged;
    public event Action<string>? ColumnWidthsChanged;

    public DomView()
    {
        ClipToBounds = true;
        Focusable = true;
    }

    private double RowHeight => _look.RowHeight;
    /// <summary>
    /// Ticks per row, never below 1 so row prices and keys never collapse to zero.
    /// </summary>
    private int Group => Math.Max(1, _look.GroupTicks);
    private double Tick => _state?.TickSize ?? 0.25;

    public void SetLook(DomLook look) { _look = look; InvalidateVisual(); }

    public void SetOverlays(IReadOnlyList<PriceMarker> markers, IReadOnlyList<Readout> readouts) { _markers = markers; _readouts = readouts; }

    public void SetAnalysis(DomAnalysis analysis) => _analysis = analysis;

    public void SetLargeOrders(IReadOnlyDictionary<(bool Ask, long Ticks), long>? large) => _large = large;

    public void SetFlow(IReadOnlyList<BookAct> acts, double now) => _flow = acts;

    /// <summary>Efface les repères du Flux déjà affichés : seuls les suivants reviennent.</summary>
    public void ClearFlow()
    {
        // With no acts the previous cutoff is kept, so clearing an empty Flow changes nothing.
        _flowClearedAt = _flow.Count > 0 ? _flow.Max(a => a.Time) : _flowClearedAt;
        InvalidateVisual();
    }

    public void SetOrders(IReadOnlyList<OrderLine> orders) => _orders = orders;

    public void SetPosition(long net, double avg, double pointValue) { _net = net; _avg = avg; _pointValue = pointValue; }

    public void SetTicket(long quantity, bool clickTrading) => Cursor = new Cursor(clickTrading ? StandardCursorType.Hand : StandardCursorType.Arrow);

    /// <summary>Le carnet du produit ; la vue se recentre si elle suit le prix.</summary>
    public void SetData(ProductState p)
    {
        _state = p;
        // The first tape entry's price is passed to the ladder as the last trade; an empty or
        // missing tape passes none.
        var last = p.Tape is { Length: > 0 } tape ? tape[0].P : (double?)null;
        _ladder = Ladder.Build(DomDepth.Limit(p.Book, _look.DepthLevels), p.TickSize, null, last, Group);
        // Half the visible rows above the center puts the center in the middle: with 30 rows and
        // center 18000 the top key is 18015 and the center is drawn as row 15.
        if (Following && _ladder.Center is { } center) _topKey = center + VisibleRows / 2;
        InvalidateVisual();
    }

    /// <summary>Recentre une fois sur le prix courant et reprend le suivi.</summary>
    public void CenterNow()
    {
        if (_ladder.Center is { } center) _topKey = center + VisibleRows / 2;
        SetFollowing(true);
        InvalidateVisual();
    }

    /// <summary>
    /// Whole rows that fit below the header, at least one: height 620 with 20-pixel rows gives 30.
    /// </summary>
    private int VisibleRows => Math.Max(1, (int)((Bounds.Height - HeaderHeight) / RowHeight));

    private void SetFollowing(bool on)
    {
        // Raises FollowingChanged only on a real change, so repeated wheel turns send one event.
        if (Following == on) return;
        Following = on;
        FollowingChanged?.Invoke(on);
    }

    private IEnumerable<BookAct> VisibleFlow() => _flow.Where(a => a.Time > _flowClearedAt);

    private double PriceOfRow(long key) => key * Tick * Group;

    protected override void OnPointerWheelChanged(PointerWheelEventArgs e)
    {
        // A positive wheel delta raises the top key and so shows higher prices; WheelRows sets how
        // many rows one notch moves.
        _topKey += (long)Math.Round(e.Delta.Y * _look.WheelRows);
        SetFollowing(false);
        InvalidateVisual();
        e.Handled = true;
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        var at = e.GetPosition(this);
        var right = e.GetCurrentPoint(this).Properties.IsRightButtonPressed;
        if (at.Y < HeaderHeight)
        {
            // Right presses on the header do nothing.
            if (right) return;
            var edge = DomColumns.EdgeAt(_cells, (float)at.X);
            var cell = _cells.FirstOrDefault(c => at.X >= c.X && at.X < c.X + c.Width);
            // An edge under the pointer means a resize; otherwise a cell with a positive width
            // means a move, and a zero width means nothing was hit.
            _headerDrag = edge is { } column ? (column, true) : (cell.Width > 0 ? (cell.Column, false) : null);
            e.Pointer.Capture(this);
            return;
        }
        var hit = _cells.FirstOrDefault(c => at.X >= c.X && at.X < c.X + c.Width);
        if (hit.Width <= 0) return;
        // The row under the pointer counted down from the top key: with top 18015, 20-pixel rows
        // and y = 85, (85 - 20) / 20 truncates to 3, giving key 18012.
        var key = _topKey - (long)((at.Y - HeaderHeight) / RowHeight);
        var price = PriceOfRow(key);
        // Un ordre à nous sur la rangée se déplace en glissant ; lâché hors de l'échelle, il est annulé.
        if (!right && hit.Column is DomColumn.BidOrders or DomColumn.AskOrders or DomColumn.BuyPending or DomColumn.SellPending
            && _orders.FirstOrDefault(o => o.Basket is not null && Ladder.RowKey(o.Price, Tick, Group) == key) is { } order)
        {
            // The pointer is captured so the release still arrives here when it lands outside the
            // control, which is what triggers a cancel.
            _movingBasket = order.Basket;
            _movingFrom = (key, hit.Column);
            e.Pointer.Capture(this);
        }
        else if (!right && hit.Column == DomColumn.Footprint && e.ClickCount == 2) FootprintResetRequested?.Invoke();
        else if (right && hit.Column == DomColumn.Footprint) FootprintMenuRequested?.Invoke();
        else if (right && hit.Column == DomColumn.Notes) NotesMenuRequested?.Invoke();
        else if (right && hit.Column == DomColumn.Flow) FlowMenuRequested?.Invoke();
        else if (right) RightClicked?.Invoke(price, hit.Column);
        else LeftClicked?.Invoke(price, hit.Column);
        // Reached for every branch, including presses that raised no event.
        e.Handled = true;
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        if (_movingBasket is { } basket)
        {
            // The drag ends before any event is raised, so a handler that starts a new interaction
            // sees no stale basket.
            _movingBasket = null;
            e.Pointer.Capture(null);
            var at = e.GetPosition(this);
            var key = _topKey - (long)((at.Y - HeaderHeight) / RowHeight);
            // Any release outside the control's bounds, the header strip included, cancels the
            // order.
            if (at.X < 0 || at.X > Bounds.Width || at.Y < HeaderHeight || at.Y > Bounds.Height) OrderCancelRequested?.Invoke(basket);
            else if (key == _movingFrom.Key) LeftClicked?.Invoke(PriceOfRow(key), _movingFrom.Column);   // pas bougé : un clic
            else OrderMoved?.Invoke(basket, PriceOfRow(key));
            return;
        }
        // Without a header drag there is nothing more to finish.
        if (_headerDrag is not { } drag) return;
        _headerDrag = null;
        e.Pointer.Capture(null);
        var x = (float)e.GetPosition(this).X;
        // Only the new widths or order are reported; they take effect once a new look comes back
        // through SetLook.
        if (drag.Resize) ColumnWidthsChanged?.Invoke(DomColumns.Resized(_look.ColumnWidths, _cells, drag.Column, x));
        else ColumnOrderChanged?.Invoke(DomColumns.Moved(_look.ColumnOrder, _cells, drag.Column, x));
    }

    public override void Render(DrawingContext context)
    {
        using var _t = UiTrace.Enter("DomView.Render");
        context.FillRectangle(Ui.Brush("#0e1116"), new Rect(Bounds.Size));
        // Layout is redone every frame so width changes and the presence of markers are reflected
        // before the pointer handlers use _cells.
        _cells = DomColumns.Layout(_look, (float)Bounds.Width, _markers.Count > 0);
        foreach (var cell in _cells)
            Text(context, DomColumns.Title(cell.Column), cell, 0, HeaderHeight, Ui.Dim);

        var rows = VisibleRows;
        // BarOpacity is a percentage mapped to an alpha byte: 60 gives 153.
        var bar = (byte)(_look.BarOpacity * 255 / 100);
        var markers = _markers.ToLookup(m => Ladder.RowKey(m.Price, Tick, Group));
        var orders = _orders.ToLookup(o => Ladder.RowKey(o.Price, Tick, Group));
        var flow = VisibleFlow().ToLookup(a => Ladder.RowKey(a.Price, Tick, Group));
        // Row of the average entry price while a position is open; with a flat position no row key
        // matches and nothing is highlighted.
        var netKey = _net != 0 ? Ladder.RowKey(_avg, Tick, Group) : (long?)null;
        // Flow icons are gathered during the row pass and drawn together afterwards so they sit
        // above every row.
        var icons = new List<(BookAct Act, float X, float Y)>();
        for (var i = 0; i < rows; i++)
        {
            var key = _topKey - i;
            var y = HeaderHeight + i * RowHeight;
            var row = _ladder.RowAt(key, Tick);
            // The average-price row gets its background before the cells, so cell bars and text
            // draw over it.
            if (key == netKey) context.FillRectangle(Ui.Brush("#1f5d99"), new Rect(0, y, Bounds.Width, RowHeight));
            foreach (var cell in _cells)
            {
                switch (cell.Column)
                {
                    case DomColumn.Price:
                        Text(context, Format.Price(PriceOfRow(key), Tick), cell, y, RowHeight,
                            row.IsBestBid || row.IsBestAsk ? Ui.Text : Ui.Dim);
                        break;
                    case DomColumn.Bid when row.Bid is { } size:
                        Bar(context, cell, y, size, _ladder.MaxSize, Color.FromArgb(bar, 0x26, 0xa6, 0x9a));
                        Text(context, Size(size, _large, false, key), cell, y, RowHeight, Ui.Text);
                        break;
                    case DomColumn.Ask when row.Ask is { } size:
                        Bar(context, cell, y, size, _ladder.MaxSize, Color.FromArgb(bar, 0xef, 0x53, 0x50));
                        Text(context, Size(size, _large, true, key), cell, y, RowHeight, Ui.Text);
                        break;
                    // Buy-side and pending-buy columns show every order that is not a sell.
                    case DomColumn.BidOrders or DomColumn.BuyPending:
                        Orders(context, orders[key].Where(o => o.Side != Welteno.MarketData.Trading.OrderSide.Sell), cell, y);
                        break;
                    case DomColumn.AskOrders or DomColumn.SellPending:
                        Orders(context, orders[key].Where(o => o.Side == Welteno.MarketData.Trading.OrderSide.Sell), cell, y);
                        break;
                    case DomColumn.Pnl when _net != 0:
                        // Profit if the market stood at this row: average 5000, row 5002.5, net 2
                        // and point value 50 give (2.5 × 2 × 50) = 250.
                        var pnl = (PriceOfRow(key) - _avg) * _net * _pointValue;
                        Text(context, Ui.Money(pnl), cell, y, RowHeight, Ui.Brush(pnl >= 0 ? "#26a69a" : "#ef5350"));
                        break;
                    case DomColumn.Notes when markers[key].FirstOrDefault() is { } marker:
                        Text(context, marker.Label, cell, y, RowHeight, Ui.Brush(marker.Color));
                        break;
                    case DomColumn.Flow when flow[key].Any():
                        // Un pictogramme par repère, côte à côte depuis la gauche de la cellule.
                        var step = (float)Math.Max(4, RowHeight - 4);
                        var ix = cell.X + 2 + step / 2;
                        foreach (var act in flow[key])
                        {
                            if (ix + step / 2 > cell.X + cell.Width) break;
                            icons.Add((act, ix, (float)(y + RowHeight / 2)));
                            ix += step + 2;
                        }
                        break;
                    case DomColumn.BidAsk when _analysis.Session.TryGetValue(key, out var s):
                        Bar(context, cell, y, s.Total, _analysis.MaxSession, Color.FromArgb(bar, 0x4a, 0xa3, 0xff));
                        Text(context, $"{s.Sold}x{s.Bought}", cell, y, RowHeight, Ui.Text);
                        break;
                    case DomColumn.Delta when _analysis.Session.TryGetValue(key, out var s):
                        Text(context, s.Delta.ToString(CultureInfo.InvariantCulture), cell, y, RowHeight, Ui.Brush(s.Delta >= 0 ? "#26a69a" : "#ef5350"));
                        break;
                    case DomColumn.Footprint when _analysis.Footprint.TryGetValue(key, out var f):
                        Bar(context, cell, y, f.Total, _analysis.MaxFootprint, Color.FromArgb(bar, 0x8b, 0x5c, 0xf6));
                        Text(context, $"{f.Sold}x{f.Bought}", cell, y, RowHeight, Ui.Text);
                        break;
                    case DomColumn.Last when _analysis.LastTrades.TryGetValue(key, out var last):
                        Text(context, last.Size.ToString(CultureInfo.InvariantCulture), cell, y, RowHeight, Ui.Brush(last.Buy ? "#26a69a" : "#ef5350"));
                        break;
                    case DomColumn.Traded when row.Traded > 0:
                        Bar(context, cell, y, row.Traded, _ladder.MaxTraded, Color.FromArgb(bar, 0x7d, 0x88, 0x99));
                        Text(context, row.Traded.ToString(CultureInfo.InvariantCulture), cell, y, RowHeight, Ui.Text);
                        break;
                }
            }
        }
        if (icons.Count > 0)
        {
            var size = (float)Math.Max(4, RowHeight - 4);
            var color = SkiaSharp.SKColor.Parse("#4aa3ff");
            // A single Skia operation over the whole control draws all collected icons at once.
            context.Custom(new SkiaDrawOp(new Rect(Bounds.Size), (c, _) =>
            {
                foreach (var (act, x, iy) in icons) BookActIcons.Draw(c, act.Kind, act.Buyers, x, iy, size, color, act.State);
            }, "dom-flow"));
        }
        // Readouts are painted last, left-aligned over the full width just below the header, one
        // row apart.
        var ry = HeaderHeight + 4;
        foreach (var readout in _readouts)
        {
            Text(context, $"{readout.Label} {readout.Value}", new DomCell(DomColumn.Notes, 4, (float)Bounds.Width), ry, RowHeight, Ui.Brush(readout.Color), left: true);
            ry += RowHeight;
        }
    }

    /// <summary>La taille d'un niveau, marquée quand elle fait partie des gros ordres.</summary>
    private static string Size(long size, IReadOnlyDictionary<(bool Ask, long Ticks), long>? large, bool ask, long key) =>
        large is not null && large.ContainsKey((ask, key)) ? $"● {size}" : size.ToString(CultureInfo.InvariantCulture);

    private void Orders(DrawingContext context, IEnumerable<OrderLine> lines, DomCell cell, double y)
    {
        // All orders on the row share one block filled with the first order's color and labelled
        // with their summed quantity.
        var list = lines.ToList();
        if (list.Count == 0) return;
        context.FillRectangle(Ui.Brush(list[0].Color), new Rect(cell.X + 1, y + 1, Math.Max(0, cell.Width - 2), RowHeight - 2), 3);
        Text(context, list.Sum(o => o.Quantity).ToString(CultureInfo.InvariantCulture), cell, y, RowHeight, Brushes.White);
    }

    private void Bar(DrawingContext context, DomCell cell, double y, long value, long max, Color color) =>
        context.FillRectangle(new SolidColorBrush(color), new Rect(cell.X, y + 1, cell.Width * Math.Min(1, value / (double)Math.Max(1, max)), RowHeight - 2));

    private void Text(DrawingContext context, string text, DomCell cell, double y, double height, IBrush brush, bool left = false)
    {
        var formatted = new FormattedText(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
            new Typeface(Ui.BodyFont), _look.FontSize, brush) { MaxTextWidth = Math.Max(1, cell.Width - 4), MaxLineCount = 1, Trimming = TextTrimming.CharacterEllipsis };
        // Centered horizontally unless left is set, and always centered vertically within the
        // given height.
        var x = left ? cell.X + 2 : cell.X + (cell.Width - formatted.Width) / 2;
        context.DrawText(formatted, new Point(x, y + (height - formatted.Height) / 2));
    }
}
