/*
 * Paints one chart frame onto a Skia canvas in a fixed back-to-front order, and draws the user's
 * drawings with their selection handles and alert bells. Draw first clears the per-frame
 * collections, then draws the main plot inside a clip, then the study panes, axes, queued axis
 * tags and annotation studies. The shared paints on _kit (Smooth, Round, Fill) and the shared
 * _path are changed by every element that uses them, so each draw sets colour, width and path
 * effect before stroking. Horizontal lines and rays queue their axis tags during the clipped pass,
 * and those tags are painted after the price axis so they sit over it.
 */
using Avalonia;

namespace Welteno.App.Rendering;

using System.Collections.Generic;
using System.Linq;
using Welteno.Analytics.Engine;
using Welteno.App.Views;
using Welteno.Host;
using System;
using SkiaSharp;

public sealed partial class ChartRenderer
{
    /// <summary>
    /// Call order is paint order: anything drawn later covers what came before, and everything
    /// between the Save and the Restore is clipped to the main plot rectangle.
    /// </summary>
    public void Draw(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        var l = f.Look;
        // Font sizes are set before any drawing so every measurement and label in this frame uses
        // the look's current size.
        _kit.MonoFont.Size = (float)l.FontSize;
        _kit.SansFont.Size = (float)l.FontSize;
        c.Clear(Palette.Parse(l.Background));
        // These collections persist across frames, so without this reset the previous frame's axis
        // tags and labels would be drawn again.
        _axisTagsPending.Clear();
        _labels.Clear();
        LabelsDrawn.Clear();
        UseTextStyle(null);
        if (l.Grid) DrawGrid(c, f);
        c.Save();
        // This clip is undone by the Restore further down, after trades; panes and axes are drawn
        // outside it.
        c.ClipRect(g.Main, SKClipOperation.Intersect, false);
        // A vpDerivative study draws nothing unless the frame has footprint data.
        foreach (var vp in f.All("vpDerivative"))
            if (f.Footprint.Count > 0) DrawVpDerivative(c, f, vp);
        foreach (var v in f.All("volume")) DrawVolume(c, Own(f, v), v);
        ProfileAreas.Clear();
        // A footprint study with data replaces the ordinary price series; otherwise the series is
        // drawn in the look's chart type, plus an optional second type layered on top.
        if (f.Find("footprint") != null && f.Footprint.Count > 0)
            DrawFootprint(c, f);
        else
        {
            DrawSeries(c, f, f.Look.ChartType);
            if (f.Look.Overlay() is { } second)
            {
                // Opacity is a percentage clamped to 10–100 and scaled to an alpha byte: 40 gives
                // 102, and 5 clamps to 10, which gives 25. The layer is composited at that alpha
                // when restored.
                using var layer = new SKPaint { Color = SKColors.White.WithAlpha((byte)(Math.Clamp(f.Look.OverlayOpacity, 10, 100) * 2.55)) };
                c.SaveLayer(layer);
                // The second series is drawn with Display set to the frame's Candles, not the
                // Display the first series used.
                DrawSeries(c, f with { Display = f.Candles }, second);
                c.Restore();
            }
        }
        foreach (var s in f.Studies)
            if (s.Def.Placement == StudyPlacement.Overlay)
            {
                UseTextStyle(s);
                DrawOverlay(c, Own(f, s), s);
            }
        foreach (var p in f.All("profile"))
        {
            UseTextStyle(p);
            DrawProfile(c, f, p);
        }
        UseTextStyle(null);
        // Plot labels are laid out and drawn once, after overlays and profiles, within the plot
        // width down to the bottom of the main area.
        _labels.Draw(c, _kit, new SKRect(0, 0, g.PlotWidth, g.Main.Bottom), LabelsDrawn);
        DrawDrawings(c, f);
        DrawTrades(c, f);
        // Ends the main-area clip begun above.
        c.Restore();
        // A pane is drawn only when a study in the frame has the pane's id; other panes stay
        // empty.
        foreach (var (id, rect) in g.Panes)
            if (Array.Find(f.Studies, s => s.Study.Id == id) is { } sf)
            {
                UseTextStyle(sf);
                DrawPane(c, Own(f, sf), sf, rect);
            }
        UseTextStyle(null);
        DrawPartialMarker(c, f);
        DrawPriceAxis(c, f);
        // Tags queued by drawings are painted after the price axis so they cover its values, then
        // cleared so they are not drawn twice.
        foreach (var (level, text, color) in _axisTagsPending) AxisTag(c, f, text, level, color);
        _axisTagsPending.Clear();
        DrawOverlayTags(c, f);
        // Gives each study of one type its own text style and its own candles, then restores the
        // global style for whatever follows.
        void Each(string type, Action<SKCanvas, ChartFrame, StudyFrame> draw)
        {
            foreach (var s in f.All(type))
            {
                UseTextStyle(s);
                draw(c, Own(f, s), s);
            }
            UseTextStyle(null);
        }
        // These annotation layers stack in call order, each over the one before.
        Each("gexLevels", DrawGex);
        Each("econCalendar", DrawEcon);
        Each("bookActs", DrawBookActs);
        Each("strat.vwapSigma", DrawVwapSigma);
        Each("stackedImbalance", DrawStacked);
        Each("sessionZones", DrawSessionZones);
        Each("roundNumbers", DrawRoundNumbers);
        Each("liquidityVoids", DrawVoids);
        Each("volumeNodes", DrawVolumeNodes);
        Each("bigTrades", DrawBigTrades);
        Each("deepTrades", DrawDeepTrades);
        Each("timers", DrawTimers);
        Each("burnLine", DrawBurnLine);
        // Orders sit above trades.
        DrawOrders(c, f);
        foreach (var s in f.All("esMarker")) DrawPairMarker(c, f, s);
        DrawTimeAxis(c, f);
        DrawRecenterButton(c, f);
        // The crosshair is skipped while the frame marks it as apart.
        if (!f.CrosshairApart) DrawCrosshair(c, f);
        DrawTradeTip(c, f);
    }

    /// <summary>One renderer draws every chart; the frame it hands a study must already say
    /// which bars it means, or a study on a renko ribbon computes on the candles beside it.
    /// A study without candles of its own gets the frame as handed.</summary>
    static ChartFrame Own(ChartFrame f, StudyFrame s) => s.Candles is { } own ? f with { Candles = own } : f;

    /// <summary>Put the study's own text colours on the kit before any draw function reads them.
    /// A null study or an unset colour leaves the global style.</summary>
    void UseTextStyle(StudyFrame? s)
    {
        // OR-ing in 0xFF000000 forces full opacity on an RGB value, so 0x336699 becomes
        // 0xFF336699. The background opacity is a percentage: 50 gives alpha 127.
        _kit.TextColor = s?.Study.TextColor is { } t ? new SKColor((uint)(0xFF000000 | t)) : null;
        _kit.TextBack = s?.Study.TextBack is { } b
            ? new SKColor((uint)(b.Rgb | 0xFF000000)).WithAlpha((byte)(b.Opacity * 2.55)) : null;
    }

    /// <summary>Whole pixels for a line the bitmap has to blend across. At a thin stroke three
    /// traces half a pixel apart are one half-strength line instead of three: the trace that
    /// looked flat was the one sitting on .5.</summary>
    static float Px(double v) => (float)Math.Round(v);

    /// <summary>One study's own fixed text style, as the strip's swatches dress a row. Null
    /// where the study has no entry, so the global palette shows through.</summary>
    static (SKColor? Color, SKColor? Back) TextStyleOf(Study s) =>
        (s.TextColor is { } c ? new SKColor((uint)(0xFF000000 | c)) : null,
         s.TextBack is { } b ? new SKColor((uint)(b.Rgb | 0xFF000000)).WithAlpha((byte)(b.Opacity * 2.55)) : null);

    /// <summary>One label per plot at the last moment it has a value, straight off the buffers
    /// the renderer already holds. Level plots are labelled only when asked for.</summary>
    void CollectLabels(PlotLabels into, ChartFrame f, StudyFrame s, Func<double, float> y, bool levels, Func<double, string> value)
    {
        // Mode 0 means no labels. Mode 2 adds the value after the name, and any other nonzero mode
        // shows the name alone.
        var mode = s.Study.PlotLabels;
        if (mode == 0) return;
        var g = f.Geometry;
        var (ink, back) = TextStyleOf(s.Study);
        var left = s.Study.PlotLabelsLeft ? PlotLabelPlace.LeftEdge : PlotLabelPlace.After;
        // Bounded by both arrays, so a definition with more plots than computed value arrays never
        // indexes past Values.
        for (var p = 0; p < s.Def.Plots.Length && p < s.Values.Length; p++)
        {
            var def = s.Def.Plots[p];
            // Line plots are always eligible and level plots only when levels is true. Either kind
            // also needs a style entry marked visible.
            if (def.Kind == PlotKind.Line || (levels && def.Kind == PlotKind.Level))
                if (s.Study.Plots.TryGetValue(def.Key, out var st) && st.Visible)
                {
                    var line = s.Values[p];
                    var shift = Studies.ShiftOf(s.Study, s.Def, p);
                    // Engine arrays are bar-indexed; the draw is in drawing indices.
                    var last = -1;
                    // A value at engine index i is drawn at index i + shift, so the visible range
                    // From..To maps back by subtracting the shift. With From 100, To 199 and shift
                    // 2, indices 197 down to 98 are scanned, and the first finite value found is
                    // the latest visible one.
                    for (var i = Math.Min(line.Length - 1, g.To - shift); i >= Math.Max(0, g.From - shift); i--)
                        if (double.IsFinite(line[i])) { last = i; break; }
                    // No finite value in view means no label for this plot.
                    if (last < 0) continue;
                    var label = Studies.PlotName(s.Study, s.Def, p);
                    into.Add(new PlotLabels.Label((float)g.CandleX(last + shift), y(line[last]),
                        mode == 2 ? $"{label}  {value(line[last])}" : label,
                        Palette.Parse(st.Color), left, ink, back));
                }
        }
    }

    /// <summary>
    /// Only "dashed" and "dotted" map to a shared effect; any other value draws solid.
    /// </summary>
    SKPathEffect? Effect(string line) => line switch
    {
        "dashed" => _dash,
        "dotted" => _dot,
        _ => null,
    };

    /// <summary>The colour a strip swatch shows for a plot: chosen, else the study's default.</summary>
    static SKColor Swatch(StudyFrame s, string key, string fallback) =>
        Palette.Parse(Array.Exists(s.Def.Plots, p => p.Key == key) && s.Study.Plots.TryGetValue(key, out var style) ? style.Color : fallback);

    /// <summary>
    /// Blends each channel linearly, with t = 0 giving a and 1 giving b; a red of 200 mixed toward
    /// 100 at 0.25 gives 175. The result is opaque, because this three-byte constructor sets alpha
    /// to 255.
    /// </summary>
    static SKColor Mix(SKColor a, SKColor b, float t) => new(
        (byte)(a.Red + (b.Red - a.Red) * t),
        (byte)(a.Green + (b.Green - a.Green) * t),
        (byte)(a.Blue + (b.Blue - a.Blue) * t));

    /// <summary>Keep a level rule's label inside the chart's left edge.</summary>
    float LabelX(ChartGeometry g, float x, string label)
        => Math.Max(2, Math.Min(x + 3, g.PlotWidth - _kit.SansFont.MeasureText(label) - 4));

    /// <summary>
    /// Writes a dim monospaced value just right of the plot, in the price-axis gutter.
    /// </summary>
    void AxisValue(SKCanvas c, ChartFrame f, string text, float y) =>
        _kit.Text(c, text, f.Geometry.PlotWidth + 4, y, SKTextAlign.Left, _kit.MonoFont, Palette.Dim);

    /// <summary>Filled chit in the axis gutter, dark text: legible on red, green or blue.</summary>
    void AxisTag(SKCanvas c, ChartFrame f, string text, float y, SKColor color)
    {
        // The chit is font size plus 5 pixels tall, centred on y and 66 pixels wide from the
        // plot's right edge. The 0.36 × font-size baseline offset puts the text roughly in the
        // middle.
        var g = f.Geometry;
        var h = f.Look.FontSize + 5f;
        // Every drawn tag's y is recorded in _tagYs.
        _tagYs.Add(y);
        _kit.Rect(c, g.PlotWidth, y - h / 2f, 66, h, color);
        _kit.Text(c, text, g.PlotWidth + 4, y + f.Look.FontSize * 0.36f, SKTextAlign.Left,
            _kit.MonoFont, Palette.TextOn(color));
    }

    /// <summary>
    /// A point whose time has no x breaks the line: the next visible point starts a new subpath
    /// with MoveTo. For points A, B (off-chart) and C, A and C are never joined. The stroke uses
    /// whatever Smooth paint the caller set.
    /// </summary>
    void DrawPolyline(SKCanvas c, ChartGeometry g, IReadOnlyList<Anchor> points,
        SKColor color, bool handles)
    {
        // _path is shared across draw functions, so it must be reset before building.
        _path.Reset();
        var open = false;
        foreach (var a in points)
        {
            if (g.X(a.Time) is not { } x) { open = false; continue; }
            var y = (float)g.PriceY(a.Price);
            if (open) _path.LineTo((float)x, y);
            else _path.MoveTo((float)x, y);
            open = true;
        }
        c.DrawPath(_path, _kit.Smooth);
        if (handles)
            foreach (var a in points)
                if (g.X(a.Time) is { } x)
                    Handle(c, (float)x, (float)g.PriceY(a.Price), color);
    }

    void DrawDrawings(SKCanvas c, ChartFrame f)
    {
        // The in-progress polyline is drawn dashed in a fixed blue, with handles. The effect is
        // cleared afterwards so the next Smooth stroke is solid.
        if (f.PolylinePreview is { Count: > 0 } pending)
        {
            _kit.Smooth.Color = Palette.Parse("#4aa3ff");
            _kit.Smooth.StrokeWidth = 1.5f;
            _kit.Smooth.PathEffect = _dash;
            DrawPolyline(c, f.Geometry, pending, Palette.Parse("#4aa3ff"), true);
            _kit.Smooth.PathEffect = null;
        }
        // A drawing with the preview's id is skipped here, so an edited drawing appears once, as
        // the preview, and on top of the others.
        foreach (var d in f.Drawings)
            if (f.Preview is not { } shown || shown.Id != d.Id)
                DrawOne(c, f, d, false);
        // The preview is dashed only when its id is literally "preview"; otherwise it keeps its
        // own line style.
        if (f.Preview is { } preview) DrawOne(c, f, preview, preview.Id == "preview");
    }

    void DrawOne(SKCanvas c, ChartFrame f, Drawing d, bool preview)
    {
        var g = f.Geometry;
        var color = Palette.Parse(d.Color);
        var selected = d.Id == f.SelectedId;
        _kit.Smooth.Color = color;
        // A selected drawing is stroked 1.5 pixels wider than its width, and an unselected one 0.5
        // wider.
        _kit.Smooth.StrokeWidth = d.Width + (selected ? 1.5f : 0.5f);
        _kit.Smooth.PathEffect = preview ? _dash : Effect(d.Line);
        switch (d)
        {
            case HLineDrawing hl:
            {
                var y = (float)g.PriceY(hl.Price);
                c.DrawLine(0, y, g.PlotWidth, y, _kit.Smooth);
                if (d.Label.Length > 0) _kit.Text(c, d.Label, 6, y - 4, SKTextAlign.Left, _kit.SansFont, color);
                // The axis option defaults to on. A tag is queued only when the line's y lies
                // between 0 and the bottom of the main area.
                if (d.Option("axis", 1) != 0 && y >= 0 && y <= g.Main.Bottom)
                    _axisTagsPending.Add((y, Format.Price(hl.Price, f.Tick), color));
                break;
            }
            case HRayDrawing ray:
            {
                // If the ray's start time has no x, nothing of the ray is drawn.
                if (g.X(ray.At.Time) is not { } x) break;
                var y = (float)g.PriceY(ray.At.Price);
                c.DrawLine((float)x, y, g.PlotWidth, y, _kit.Smooth);
                if (selected) _kit.Rect(c, (float)x - 3, y - 3, 6, 6, color);
                if (d.Label.Length > 0) _kit.Text(c, d.Label, (float)x + 6, y - 4, SKTextAlign.Left, _kit.SansFont, color);
                if (d.Option("axis", 1) != 0 && y >= 0 && y <= g.Main.Bottom)
                    _axisTagsPending.Add((y, Format.Price(ray.At.Price, f.Tick), color));
                break;
            }
            case VLineDrawing vl:
                if (g.X(vl.Time) is { } vx) c.DrawLine((float)vx, 0, (float)vx, g.Main.Bottom, _kit.Smooth);
                break;
            case PolylineDrawing poly:
            {
                DrawPolyline(c, g, poly.Points, color, selected);
                if (d.Label.Length <= 0) break;
                // The label follows the last point and is drawn only if that point has an x.
                var end = poly.Points[poly.Points.Count - 1];
                if (g.X(end.Time) is { } ex)
                    _kit.Text(c, d.Label, (float)ex + 6, (float)g.PriceY(end.Price) - 4, SKTextAlign.Left, _kit.SansFont, color);
                break;
            }
            case TrendDrawing trend:
            {
                if (g.X(trend.A.Time) is not { } ax || g.X(trend.B.Time) is not { } bx) break;
                float x1 = (float)ax, y1 = (float)g.PriceY(trend.A.Price);
                float x2 = (float)bx, y2 = (float)g.PriceY(trend.B.Price);
                // Flooring the length at 1 keeps the division below finite when both anchors land
                // on the same pixel.
                var len = Math.Max(1f, MathF.Sqrt((x2 - x1) * (x2 - x1) + (y2 - y1) * (y2 - y1)));
                // Extensions run from the left end to the right end, whichever anchor came first.
                var (lx, ly, rx, ry) = x1 <= x2 ? (x1, y1, x2, y2) : (x2, y2, x1, y1);
                // Unit direction from left to right: anchors (0,0) and (30,40) give length 50 and
                // u = (0.6, 0.8).
                var ux = (rx - lx) / len;
                var uy = (ry - ly) / len;
                // An extension pushes the end 100000 pixels along the line, well past any plot;
                // the main-area clip trims it.
                if (d.Option("extendLeft", 0) == 1) { lx -= ux * 100000f; ly -= uy * 100000f; }
                if (d.Option("extendRight", 0) == 1) { rx += ux * 100000f; ry += uy * 100000f; }
                c.DrawLine(lx, ly, rx, ry, _kit.Smooth);
                // The label sits at anchor B even when B is the left end.
                if (d.Label.Length > 0) _kit.Text(c, d.Label, x2 + 6, y2 - 4, SKTextAlign.Left, _kit.SansFont, color);
                break;
            }
            case RectDrawing box:
            {
                if (g.X(box.A.Time) is not { } ax || g.X(box.B.Time) is not { } bx) break;
                // Standardized orders the corners, so the box draws whichever way it was dragged.
                var rect = new SKRect((float)ax, (float)g.PriceY(box.A.Price), (float)bx, (float)g.PriceY(box.B.Price)).Standardized;
                // Fill is a percentage with default 15, which gives alpha 38, the same as
                // DrawBox's own default.
                DrawBox(c, rect, color, (byte)(d.Option("fill", 15) * 2.55));
                if (d.Label.Length > 0) _kit.Text(c, d.Label, rect.Left + 4, rect.Top + 13, SKTextAlign.Left, _kit.SansFont, color);
                break;
            }
            case ShapeDrawing shape:
                if (g.X(shape.A.Time) is { } sa && g.X(shape.B.Time) is { } sb)
                    DrawShape(c, f, shape, (float)sa, (float)sb, color);
                break;
            case TextDrawing text:
            {
                // A note is a filled rounded bubble with a tail, instead of bare text. Its break
                // skips the plain-text path below.
                if (d.Option("note", 0) == 1 && g.X(text.At.Time) is { } nx)
                {
                    var ny = (float)g.PriceY(text.At.Price);
                    var lines = text.Text.Split('\n');
                    // Width is the widest line plus 14. Height is lines × (font size + 4) + 10, so
                    // two lines at font size 12 give 42.
                    var w = lines.Max(line => _kit.SansFont.MeasureText(line)) + 14;
                    var h = lines.Length * (f.Look.FontSize + 4) + 10;
                    // The bubble sits 10 pixels above the anchor and TipIndent to its right. The
                    // tail's triangle runs from the anchor to the bubble's lower-left edge.
                    var bubble = new SKRect((float)nx + TipIndent, ny - h - 10, (float)nx + TipIndent + w, ny - 10);
                    _kit.Round.Color = color.WithAlpha(230);
                    c.DrawRoundRect(new SKRoundRect(bubble, 6), _kit.Round);
                    _path.Reset();
                    _path.MoveTo((float)nx, ny);
                    _path.LineTo(bubble.Left + 4, bubble.Bottom);
                    _path.LineTo(bubble.Left + 16, bubble.Bottom);
                    _path.Close();
                    c.DrawPath(_path, _kit.Round);
                    for (var i = 0; i < lines.Length; i++)
                        _kit.Text(c, lines[i], bubble.Left + 7, bubble.Top + 5 + (i + 1) * (f.Look.FontSize + 4) - 4,
                            SKTextAlign.Left, _kit.SansFont, SKColors.Black);
                    if (selected) c.DrawRoundRect(new SKRoundRect(bubble, 6), _kit.Smooth);
                    break;
                }
                if (g.X(text.At.Time) is { } tx)
                {
                    var ty = (float)g.PriceY(text.At.Price);
                    _kit.Text(c, text.Text, (float)tx, ty, SKTextAlign.Left, _kit.SansFont, color);
                    if (selected)
                        c.DrawRect((float)tx - 2, ty - 14, _kit.SansFont.MeasureText(text.Text) + 4, 17, _kit.Smooth);
                }
                break;
            }
        }
        // Cleared so later users of Smooth do not inherit a dash from this drawing.
        _kit.Smooth.PathEffect = null;
        // An armed alert shows a bell 13 pixels above the first handle that has a position;
        // previews never show one.
        if (!preview && DrawingAlerts.IsArmed(d) && ChartView.Handles(g, d).FirstOrDefault(h => h.HasValue) is { } bell)
            Bell(c, (float)bell.X, (float)bell.Y - 13);
        // A selected channel gets one extra handle beyond its regular ones.
        if (selected && d is ShapeDrawing { Kind: ShapeKind.Channel } channel && ChartView.ChannelHandle(g, channel) is { } ch)
            Handle(c, (float)ch.X, (float)ch.Y, color);
        if (selected)
            foreach (var h in ChartView.Handles(g, d))
                if (h is { } pt) Handle(c, (float)pt.X, (float)pt.Y, color);
    }

    /// <summary>
    /// A background disc first, so the bell stays readable over lines, then the bell glyph in the
    /// warning colour.
    /// </summary>
    void Bell(SKCanvas c, float x, float y)
    {
        _kit.Round.Color = Palette.Bg;
        c.DrawCircle(x, y, 8, _kit.Round);
        _kit.Round.Color = Palette.Warn;
        c.DrawCircle(x, y - 1, 4, _kit.Round);
        c.DrawRect(x - 5, y + 1, 10, 2.2f, _kit.Round);
        c.DrawCircle(x, y + 5, 1.4f, _kit.Round);
    }

    /// <summary>
    /// The background fill hides the line beneath, then the ring is stroked. This leaves Smooth at
    /// this colour and width 1.5, so any later stroke must set its own.
    /// </summary>
    void Handle(SKCanvas c, float x, float y, SKColor color)
    {
        _kit.Round.Color = Palette.Bg;
        c.DrawCircle(x, y, 4.5f, _kit.Round);
        _kit.Smooth.Color = color;
        _kit.Smooth.StrokeWidth = 1.5f;
        c.DrawCircle(x, y, 4.5f, _kit.Smooth);
    }

    /// <summary>
    /// The translucent fill goes first, and the outline is stroked over it with the caller's
    /// current Smooth colour, width and effect.
    /// </summary>
    void DrawBox(SKCanvas c, SKRect rect, SKColor color, byte alpha = 38)
    {
        _kit.Fill.Color = color.WithAlpha(alpha);
        c.DrawRect(rect, _kit.Fill);
        c.DrawRect(rect, _kit.Smooth);
    }
}
