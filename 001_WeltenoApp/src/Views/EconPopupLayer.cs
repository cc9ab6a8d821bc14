using System.Diagnostics;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// The floating alert popup: shown near the top right of the layer, and draggable. Its
/// dwell does not run down while the button is held, but it still disappears on its own.
/// </summary>
public sealed class EconPopupLayer : Canvas
{
    private const double DefaultRight = 340;  // offset from the layer's right edge
    private const double DefaultTop = 70;     // offset from its top edge

    private readonly HostController _host;
    private readonly Border _popup;
    private readonly StackPanel _lines = new() { Spacing = 4 };
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromMilliseconds(100) };
    private readonly Stopwatch _watch = Stopwatch.StartNew();
    private PausableCountdown? _countdown;
    private Point? _grab;
    private (double X, double Y)? _dropped;  // the one drag's last spot, kept alongside _grab

    /// <summary>True while the popup is showing.</summary>
    public bool IsPopupVisible => _popup.IsVisible;

    /// <summary>True while the dwell is suspended (button held).</summary>
    public bool IsCountdownPaused => _countdown?.IsPaused ?? false;

    public EconPopupLayer(HostController host)
    {
        _host = host;
        var close = Ui.Btn("✕", Lang.T("Fermer"), Hide);
        close.Name = "econ-popup-close";
        close.VerticalAlignment = Avalonia.Layout.VerticalAlignment.Top;
        var header = new DockPanel();
        DockPanel.SetDock(close, Dock.Right);
        header.Children.Add(close);
        header.Children.Add(_lines);

        _popup = new Border
        {
            Name = "econ-popup",
            IsVisible = false,
            Width = 320,
            Padding = new Avalonia.Thickness(10, 8),
            CornerRadius = new Avalonia.CornerRadius(10),
            BorderThickness = new Avalonia.Thickness(1),
            Background = Ui.Bar,
            BorderBrush = Ui.Border,
            Child = header,
            Cursor = new Cursor(StandardCursorType.SizeAll)
        };
        ToolTip.SetTip(_popup, Lang.T("Glisser pour le déplacer : le chrono s'arrête tant que le bouton reste appuyé"));
        Children.Add(_popup);

        _popup.PointerPressed += OnPressed;
        _popup.PointerMoved += OnMoved;
        _popup.PointerReleased += (_, e) => { e.Pointer.Capture(null); EndDrag(); };
        _popup.PointerCaptureLost += (_, _) => EndDrag();

        // Checked every 100 ms, so the popup outlives its dwell by at most about a tenth of a
        // second. A paused countdown is expected not to expire, which keeps the popup up while
        // held.
        _timer.Tick += (_, _) => { if (_countdown?.Expired == true) Hide(); };
        host.EconAlertRaised += Show;
    }

    private void Show(EconAlert alert)
    {
        var title = Ui.Label("⚠ " + alert.Name,
            Ui.Brush(alert.Rank == 2 ? "#ef5350" : alert.Rank == 1 ? "#f59e0b" : "#94a3b8"), 13, Avalonia.Media.FontWeight.SemiBold);
        title.TextWrapping = Avalonia.Media.TextWrapping.Wrap;
        // Alerts pile up in the open popup rather than replacing one another; Hide is what clears
        // them.
        _lines.Children.Add(title);
        var body = new TextBlock { Text = alert.Text, Foreground = Ui.Text, FontSize = 12, TextWrapping = Avalonia.Media.TextWrapping.Wrap };
        _lines.Children.Add(body);

        // A repeat refreshes the dwell; the drag that may be in flight is not interrupted.
        var seconds = TimeSpan.FromSeconds(_host.EconPopupSeconds);
        // The countdown reads the layer's own stopwatch, so time passed while paused is left out
        // of the dwell.
        if (_countdown == null)
            _countdown = new PausableCountdown(seconds, () => _watch.Elapsed);
        else
            _countdown.Restart(seconds);

        // Placement happens only on first showing, so a repeat arriving mid-drag does not snap the
        // popup away from the pointer.
        if (!_popup.IsVisible)
        {
            Place();
            _popup.IsVisible = true;
            _timer.Start();
        }
    }

    private void Hide()
    {
        _popup.IsVisible = false;
        _timer.Stop();
        // Dropping the countdown makes the next alert build a fresh one, and clearing _grab makes
        // a later release or capture loss end no drag.
        _countdown = null;
        _grab = null;
        _lines.Children.Clear();
    }

    private void Place()
    {
        // Without a saved spot it sits 340 from the right edge, e.g. at 660 on a layer 1000 wide,
        // and never left of 0.
        var (x, y) = _host.EconPopupPosition
            ?? (Math.Max(0, Bounds.Width - DefaultRight), DefaultTop);
        Move(x, y);
    }

    private void Move(double x, double y)
    {
        // Clamped so the whole 320-wide popup stays inside horizontally, while at least 40 of its
        // height stays visible at the bottom.
        SetLeft(_popup, Math.Clamp(x, 0, Math.Max(0, Bounds.Width - _popup.Width)));
        SetTop(_popup, Math.Clamp(y, 0, Math.Max(0, Bounds.Height - 40)));
    }

    private void OnPressed(object? sender, PointerPressedEventArgs e)
    {
        // Only the left button starts a drag; other buttons neither move the popup nor pause its
        // dwell.
        if (!e.GetCurrentPoint(_popup).Properties.IsLeftButtonPressed) return;
        _grab = e.GetPosition(_popup);
        // Cleared so that a press with no movement publishes no position at the end.
        _dropped = null;
        // Capture keeps moves and the release arriving when the pointer outruns the popup.
        e.Pointer.Capture(_popup);
        _countdown?.Pause();
        e.Handled = true;
    }

    private void OnMoved(object? sender, PointerEventArgs e)
    {
        if (_grab is not { } grab) return;
        var pos = e.GetPosition(this);
        Move(pos.X - grab.X, pos.Y - grab.Y);
        // The clamped spot is kept, not the raw pointer, so the published position is one Move
        // accepted.
        _dropped = (GetLeft(_popup), GetTop(_popup));
    }

    private void EndDrag()
    {
        // Release and capture loss can both fire for one drag; this guard keeps the position
        // published and Resume called only once.
        if (_grab is null) return;
        _grab = null;
        // Publish the one spot the drag ended on, not the jittery move in between.
        if (_dropped is { } dropped) _host.EconPopupPosition = dropped;
        _countdown?.Resume();
    }
}
