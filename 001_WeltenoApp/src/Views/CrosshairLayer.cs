using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Welteno.App.Rendering;
using SkiaSharp;

namespace Welteno.App.Views;

/// <summary>
/// The crosshair shared between chart panes: which pane last reported a hover, for which
/// product, and at what time and price. Any pane may report; every other pane shows it.
/// </summary>
public static class CrosshairLink
{
    public sealed record Spot(object Source, string Product, double Time, double? Price);

    public static Spot Current { get; private set; }
    public static event Action Changed;

    public static void Say(object source, string product, double time, double? price)
    {
        var c = Current;
        // Skipping an identical report keeps a pane that reports every pointer move at the same
        // spot from repainting every pane again.
        if (c != null && c.Source == source && c.Product == product && c.Time == time && c.Price == price) return;
        Current = new Spot(source, product, time, price);
        Changed?.Invoke();
    }

    public static void Leave(object source)
    {
        // Only the pane that made the current report may clear it, so a pane leaving late cannot
        // erase another pane's newer hover.
        if (Current == null || Current.Source != source) return;
        Current = null;
        Changed?.Invoke();
    }
}

/// <summary>
/// The crosshair of one pane, and the other panes' crosshairs reflected into it.
/// </summary>
public sealed class CrosshairLayer : Control
{
    private readonly ChartView _chart;
    private readonly Func<string> _product;
    private readonly Func<bool> _shared;

    public CrosshairLayer(ChartView chart, Func<string> product, Func<bool> shared)
    {
        _chart = chart;
        _product = product;
        _shared = shared;
        IsHitTestVisible = false;
        // This layer draws the crosshair, so the chart's own one is turned off.
        chart.CrosshairApart = true;
    }

    /// <summary>
    /// The other pane's spot, if sharing is on and another pane is hovering.
    /// </summary>
    internal CrosshairLink.Spot Remote => _shared() && CrosshairLink.Current is { } r && r.Source != this ? r : null;

    protected override void OnAttachedToVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnAttachedToVisualTree(e);
        _chart.CrosshairMoved += OnMoved;
        CrosshairLink.Changed += OnLink;
    }

    protected override void OnDetachedFromVisualTree(Avalonia.VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        _chart.CrosshairMoved -= OnMoved;
        CrosshairLink.Changed -= OnLink;
        // A chart being torn down must be heard out too, or its last crosshair stays on
        // every other one.
        CrosshairLink.Leave(this);
    }

    private void OnMoved()
    {
        if (_shared() && _chart.CrosshairSpot() is var (time, price))
            CrosshairLink.Say(this, _product(), time, price);
        else if (!_chart.Crosshair.HasValue || !_shared())
            CrosshairLink.Leave(this);
        InvalidateVisual();
    }

    private void OnLink()
    {
        // This pane sent it.
        if (CrosshairLink.Current?.Source == this) return;
        InvalidateVisual();
    }

    public override void Render(DrawingContext context)
    {
        // A pane smaller than 20 by 20 draws no crosshair at all, its own or a reflected one.
        if (Bounds.Width < 20 || Bounds.Height < 20) return;
        var frame = _chart.CrosshairFrame();
        if (frame == null) return;
        var remote = Remote;
        // With neither a local nor a remote crosshair there is nothing to draw, so the Skia
        // operation is not queued.
        if (frame.Crosshair == null && remote == null) return;
        // The price is shown only for the same product; the time is always shared.
        var samePrice = remote != null && remote.Product == _product()
            ? remote.Price
            : null;

        var renderer = _chart.Renderer;
        context.Custom(new SkiaDrawOp(new Rect(Bounds.Size), (canvas, _) =>
        {
            // The remote crosshair is drawn first, so this pane's own crosshair lies on top of it.
            if (remote != null)
                renderer.DrawRemoteCrosshair(canvas, frame, remote.Time, samePrice);
            renderer.DrawCrosshair(canvas, frame);
        }, "CrosshairLayer", null));
    }
}
