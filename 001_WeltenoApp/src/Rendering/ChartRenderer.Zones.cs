/*
 * Draws the analysis zones and the two-anchor drawing shapes onto a SkiaSharp canvas. Band is the
 * shared primitive: it fills a price span between two x positions and edges its top and bottom,
 * and the stacked-imbalance, liquidity-void and volume-node passes each read their study's list
 * from the ChartFrame by study id before calling it. DrawVpDerivative builds its own row volumes
 * from the frame's footprint cells. DrawShape turns a ShapeDrawing's two anchors into pixels and
 * draws it according to its kind, using the _kit paints, whose state carries over between calls.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welteno.Analytics.Engine;
using Welteno.App.Views;
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Rendering;

// Zones drawn from the analyses (stacked imbalances, liquidity voids, volume nodes, the volume
// profile's derivative) and the two-anchor shapes of the drawing tools.
public sealed partial class ChartRenderer
{
    /// <summary>A price band from x0 to x1, filled at the study's opacity and edged in its colour.</summary>
    private void Band(SKCanvas c, ChartGeometry g, float x0, float x1, double low, double high, SKColor color, byte fill)
    {
        // A band lying wholly left or right of the plot is skipped; one that only partly overlaps
        // is still drawn.
        if (x1 < 0 || x0 > g.PlotWidth) return;
        // The high price gives the top edge and the low gives the bottom; a band lying wholly
        // above or below the main area is then skipped.
        float top = (float)g.PriceY(high), bottom = (float)g.PriceY(low);
        if (bottom < 0 || top > g.Main.Bottom) return;
        // Width and height are floored at one pixel so that a band one tick tall or one candle
        // wide still shows.
        _kit.Rect(c, x0, top, Math.Max(1, x1 - x0), Math.Max(1, bottom - top), color.WithAlpha(fill));
        _kit.Hairline(c, x0, top, x1, top, color);
        _kit.Hairline(c, x0, bottom, x1, bottom, color);
    }

    /// <summary>Stacked imbalances: one zone per stack from its candle, up to the candle that broke it.</summary>
    private void DrawStacked(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        if (!f.Stacked.TryGetValue(s.Study.Id, out var zones)) return;
        var g = f.Geometry;
        // Opacity inputs are percentages scaled to a byte: 40 gives (byte)(40 × 2.55) = 102.
        var fill = (byte)(s.Study.Input("fillOpacity") * 2.55);
        var showBroken = s.Study.Input("showBroken") == 1;
        foreach (var z in zones)
        {
            // A broken stack is drawn only when showBroken is 1; an unbroken stack always is, as
            // long as its plot is visible and its candle has an x position.
            if (z.BrokenAt is not null && !showBroken) continue;
            var style = s.Study.Plots[z.Buy ? "buy" : "sell"];
            if (!style.Visible || g.X(z.Time) is not { } x0) continue;
            // The zone ends at the breaking candle, or at the right edge when the zone is unbroken
            // or the breaking candle has no x position.
            var x1 = z.BrokenAt is { } broken ? g.X(broken) ?? g.PlotWidth : g.PlotWidth;
            Band(c, g, (float)x0, (float)x1, z.Low, z.High, Palette.Parse(style.Color), fill);
        }
    }

    /// <summary>Liquidity voids: the band of prices traded through with almost no volume, until filled.</summary>
    private void DrawVoids(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        if (!f.Voids.TryGetValue(s.Study.Id, out var voids)) return;
        var g = f.Geometry;
        var style = s.Study.Plots["zone"];
        if (!style.Visible) return;
        var color = Palette.Parse(style.Color);
        var fill = (byte)(s.Study.Input("fillOpacity") * 2.55);
        var showFilled = s.Study.Input("showFilled") == 1;
        foreach (var v in voids)
        {
            if (v.FilledAt is not null && !showFilled) continue;
            if (g.X(v.Time) is not { } x0) continue;
            var x1 = v.FilledAt is { } filled ? g.X(filled) ?? g.PlotWidth : g.PlotWidth;
            // A filled void stays, faded.
            var tone = v.FilledAt is null ? color : color.WithAlpha(110);
            Band(c, g, (float)x0, (float)x1, v.Low, v.High, tone, v.FilledAt is null ? fill : (byte)(fill / 2));
            // The label is the void's tick count, written 3 px right of its start and 3 px above
            // its high.
            if (s.Study.Input("label") == 1)
                _kit.Text(c, v.Ticks.ToString(CultureInfo.InvariantCulture), (float)x0 + 3, (float)g.PriceY(v.High) - 3,
                    SKTextAlign.Left, _kit.SansFont, tone);
        }
    }

    /// <summary>Volume nodes: each high- or low-volume node of a session as a band over that session.</summary>
    private void DrawVolumeNodes(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        if (!f.VolumeNodes.TryGetValue(s.Study.Id, out var sessions)) return;
        var g = f.Geometry;
        foreach (var session in sessions)
        {
            // A session that starts before the view, or has no x position, begins at the plot's
            // left edge.
            var x0 = Math.Max(0, g.X(session.From) ?? 0);
            // The current session always reaches the right edge; a past one ends at its own end,
            // or at the edge when that has no x position.
            var x1 = session.Current ? g.PlotWidth : g.X(session.To) ?? g.PlotWidth;
            foreach (var node in session.Nodes)
            {
                var style = s.Study.Plots[node.Hvn ? "hvn" : "lvn"];
                if (!style.Visible) continue;
                var color = Palette.Parse(style.Color);
                Band(c, g, (float)x0, (float)x1, node.Low, node.High, color, 40);
                var y = (float)g.PriceY(node.Price);
                // The dashed paint is shared through _kit, so it is set up again for each node's
                // line.
                _kit.Dashed.Color = color;
                _kit.Dashed.PathEffect = Effect(style.Line);
                _kit.Dashed.StrokeWidth = style.Width;
                c.DrawLine((float)x0, y, (float)x1, y, _kit.Dashed);
            }
        }
        // The dash effect and width go back to their defaults after the loop so later dashed
        // drawing doesn't inherit the last node's style; the colour is left as set.
        _kit.Dashed.PathEffect = _dashDefault;
        _kit.Dashed.StrokeWidth = 1;
    }

    /// <summary>
    /// The derivative of the volume profile built from the anchor candle on: per row of prices,
    /// how the traded volume changes from the row below, smoothed, drawn as coloured rows from
    /// the anchor to the right edge — positive rows above neutral, negative below, faint rows as
    /// the weak colour.
    /// </summary>
    private void DrawVpDerivative(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        var g = f.Geometry;
        if (g.Count == 0) return;
        var at = new AnchorCandles { anchor = (int)s.Study.Input("anchor"), g = g, paris = ParisZone };
        // The last anchor candle in view (anchor 3: the whole display).
        var from = g.From;
        if (at.anchor != 3)
            for (var i = Math.Min(g.To, f.Candles.Length - 1); i >= g.From; i--)
                if (IsAnchorCandle(f.Candles[i], ref at)) { from = i; break; }
        // Rows are `rows` ticks tall (at least one): with tick 0.25 and rows 4 the step is 1.0,
        // and a cell at 4501.25 falls in row floor(4501.25 / 1.0) = 4501.
        var step = Math.Max(1, s.Study.Input("rows")) * f.Tick;
        var volume = new SortedDictionary<long, long>();
        for (var i = from; i < f.Candles.Length && i <= g.To; i++)
            if (f.Footprint.TryGetValue(f.Candles[i].Time, out var candle))
                foreach (var cell in candle.Cells)
                {
                    var row = (long)Math.Floor(cell.P / step);
                    volume[row] = volume.GetValueOrDefault(row) + cell.B + cell.S;
                }
        // A derivative needs two rows; with fewer, nothing is drawn.
        if (volume.Count < 2) return;
        var rows = volume.Keys.ToArray();
        var signed = s.Study.Input("signed") == 1;
        var raw = new double[rows.Length];
        // raw[0] stays 0, and each later entry is the change from the previous row that has
        // volume, which may be several steps lower when rows are missing.
        for (var i = 1; i < rows.Length; i++) raw[i] = volume[rows[i]] - volume[rows[i - 1]];
        // A centred moving average over `smooth` rows.
        var half = (int)Math.Max(1, s.Study.Input("smooth")) / 2;
        var d = new double[rows.Length];
        for (var i = 0; i < rows.Length; i++)
        {
            // With smooth 5, half is 2 and row 10 averages raw[8..12]; near the ends the window
            // shrinks, and smooth 1 gives half 0, so no smoothing.
            int lo = Math.Max(0, i - half), hi = Math.Min(rows.Length - 1, i + half);
            d[i] = raw.Skip(lo).Take(hi - lo + 1).Average();
            if (!signed) d[i] = Math.Abs(d[i]);
        }
        // The floor on max keeps the division below finite when every value is zero.
        var max = Math.Max(1e-9, d.Max(x => Math.Abs(x)));
        var levels = Math.Max(2, s.Study.Input("levels"));
        var opacity = (byte)(s.Study.Input("opacity") * 2.55);
        var x0 = (float)g.CandleX(from);
        for (var i = 0; i < rows.Length; i++)
        {
            // The strength is stepped into `levels` shades; the weakest step takes the weak colour.
            var strength = Math.Round(Math.Abs(d[i]) / max * (levels - 1)) / (levels - 1);
            // With levels 5 and |d| / max = 0.3, strength is round(1.2) / 4 = 0.25, which is below
            // 2/5 and so takes the weak colour; 0 is neutral, and only 0.5 or more is coloured by
            // sign.
            var key = strength == 0 ? "neutral" : strength < 1.0 / levels * 2 ? "weak" : d[i] >= 0 ? "pos" : "neg";
            if (!s.Study.Plots.TryGetValue(key, out var style) || !style.Visible) continue;
            // Each row covers its price span from rows[i] × step to the next step, from the anchor
            // candle to the right edge.
            float top = (float)g.PriceY((rows[i] + 1) * step), bottom = (float)g.PriceY(rows[i] * step);
            // Alpha scales with strength but never drops below a quarter of the opacity, so weak
            // rows stay visible.
            _kit.Rect(c, x0, top, g.PlotWidth - x0, Math.Max(1, bottom - top),
                Palette.Parse(style.Color).WithAlpha((byte)(opacity * Math.Max(0.25, strength))));
        }
    }

    /// <summary>
    /// A two-anchor drawing: lines, channels, Fibonacci levels, ranges, positions, anchored VWAP and
    /// volume profile, fans.
    /// </summary>
    private void DrawShape(SKCanvas c, ChartFrame f, ShapeDrawing shape, float x1, float x2, SKColor color)
    {
        var g = f.Geometry;
        var a = new DrawingPaint { c = c, f = f, g = g, s = shape };
        color = DrawingColor("line", color, ref a);
        float y1 = (float)g.PriceY(shape.A.Price), y2 = (float)g.PriceY(shape.B.Price);
        // The box spans both anchors whatever their order, so its left and top are always the
        // smaller coordinates.
        var box = new DrawingBox { box = new SKRect(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2)) };
        _kit.Smooth.Color = color;
        _kit.Smooth.StrokeWidth = (float)shape.Option("width", 1);
        var dx = x2 - x1; var dy = y2 - y1;
        // The point where the line from A through B leaves the plot, for rays and extended lines.
        (float X, float Y) Beyond(float x, float y, float sx, float sy)
        {
            // A direction with almost no horizontal part runs straight to the bottom of the main
            // area or to the top.
            if (Math.Abs(sx) < 1e-3f) return (x, sy > 0 ? g.Main.Bottom : 0);
            // Otherwise the line is extended to the right or left plot edge; y is not clamped.
            // From x 100 moving 50 px per step with PlotWidth 800, t is 14 and the end is at x
            // 800.
            var t = ((sx > 0 ? g.PlotWidth : 0) - x) / sx;
            return (x + sx * t, y + sy * t);
        }
        switch (shape.Kind)
        {
            case ShapeKind.Ray:
            {
                var (ex, ey) = Beyond(x1, y1, dx, dy);
                c.DrawLine(x1, y1, ex, ey, _kit.Smooth);
                break;
            }
            case ShapeKind.Extended:
            {
                var (ex, ey) = Beyond(x1, y1, dx, dy);
                var (bx, by) = Beyond(x1, y1, -dx, -dy);
                c.DrawLine(bx, by, ex, ey, _kit.Smooth);
                break;
            }
            case ShapeKind.Channel:
            {
                // The channel offset is a price distance, turned into pixels at A's price, and the
                // parallel line is shifted by that many pixels.
                var oy = (float)(g.PriceY(shape.A.Price + shape.Offset) - y1);
                c.DrawLine(x1, y1, x2, y2, _kit.Smooth);
                c.DrawLine(x1, y1 + oy, x2, y2 + oy, _kit.Smooth);
                _kit.Fill.Color = color.WithAlpha(24);
                using var path = new SKPath();
                path.MoveTo(x1, y1); path.LineTo(x2, y2); path.LineTo(x2, y2 + oy); path.LineTo(x1, y1 + oy); path.Close();
                c.DrawPath(path, _kit.Fill);
                break;
            }
            case ShapeKind.Fib:
                // Levels run from B at ratio 0 to A at ratio 1: with A 110 and B 100, 0.618 lands
                // at 106.18.
                foreach (var r in new[] { 0, 0.236, 0.382, 0.5, 0.618, 0.786, 1 })
                    DrawBoxLevel(shape.B.Price + (shape.A.Price - shape.B.Price) * r, r.ToString("0.###", CultureInfo.InvariantCulture), color, ref a, ref box);
                break;
            case ShapeKind.TimeFib:
                foreach (var r in new[] { 0, 0.382, 0.618, 1, 1.618, 2.618 })
                {
                    // Time ratios repeat the A-to-B distance along x; lines that fall outside the
                    // plot are skipped, so 1.618 and 2.618 can drop out.
                    var x = x1 + dx * (float)r;
                    if (x < 0 || x > g.PlotWidth) continue;
                    _kit.Hairline(c, x, 0, x, g.Main.Bottom, color);
                    _kit.Text(c, r.ToString("0.###", CultureInfo.InvariantCulture), x + 3, 12, SKTextAlign.Left, _kit.SansFont, color);
                }
                break;
            case ShapeKind.Ellipse:
                c.DrawOval(box.box, _kit.Smooth);
                break;
            case ShapeKind.GannFan:
                // Each ray keeps A's horizontal step and scales its vertical one by k, so k = 1
                // passes through B.
                foreach (var k in new[] { 0.25f, 0.5f, 1f, 2f, 4f })
                {
                    var (ex, ey) = Beyond(x1, y1, dx, dy * k);
                    c.DrawLine(x1, y1, ex, ey, _kit.Smooth);
                }
                break;
            case ShapeKind.Pitchfork:
            {
                var oy = (float)(g.PriceY(shape.A.Price + shape.Offset) - y1);
                // Three parallel rays leave A: the centre one and one shifted up and one down by
                // the offset in pixels.
                foreach (var o in new[] { 0f, oy, -oy })
                {
                    var (ex, ey) = Beyond(x1, y1 + o, dx, dy);
                    c.DrawLine(x1, y1 + o, ex, ey, _kit.Smooth);
                }
                break;
            }
            case ShapeKind.Arrow:
            {
                // A one-click mark: a short arrow under or over the candle, pointing the way the
                // signal goes ("up" set: bullish).
                if (Math.Abs(dx) < 1 && Math.Abs(dy) < 1)
                {
                    var up = shape.Option("up") == 1;
                    (x2, y2) = (x1, y1);
                    // The tip stays on the clicked point and the tail goes 18 px lower on screen
                    // for an up arrow, higher otherwise, since canvas y grows downwards.
                    y1 += up ? 18 : -18;
                    dx = 0; dy = y2 - y1;
                }
                c.DrawLine(x1, y1, x2, y2, _kit.Smooth);
                // The head strokes run 10 px back from the tip at 0.5 radians either side of the
                // shaft's direction.
                var angle = Math.Atan2(dy, dx);
                foreach (var side in new[] { -0.5, 0.5 })
                    c.DrawLine(x2, y2, x2 - 10 * (float)Math.Cos(angle + side), y2 - 10 * (float)Math.Sin(angle + side), _kit.Smooth);
                break;
            }
            case ShapeKind.LongPosition or ShapeKind.ShortPosition:
            {
                // From the entry A to the target B; the stop sits on the other side, at the offset
                // when one is set, else as far as the target.
                var sign = shape.Kind == ShapeKind.LongPosition ? 1 : -1;
                // Without an offset the stop mirrors the target around the entry: a long entered
                // at 100 with target 110 gets its stop at 90.
                var stop = shape.Offset != 0 ? shape.A.Price - sign * Math.Abs(shape.Offset) : 2 * shape.A.Price - shape.B.Price;
                var ys = (float)g.PriceY(stop);
                var good = Palette.Parse("#26a69a"); var bad = Palette.Parse("#ef5350");
                _kit.Rect(c, box.box.Left, Math.Min(y1, y2), box.box.Width, Math.Abs(y2 - y1), good.WithAlpha(50));
                _kit.Rect(c, box.box.Left, Math.Min(y1, ys), box.box.Width, Math.Abs(ys - y1), bad.WithAlpha(50));
                var qty = new PositionQuantity { qty = shape.Option("qty", 1) };
                var target = Math.Abs(shape.B.Price - shape.A.Price);
                var risk = Math.Abs(shape.A.Price - stop);
                // Each label sits 4 px above its line when that line is above the entry, else 13
                // px below; with target 10 and risk 5 the risk label ends with "R 2".
                _kit.Text(c, Format.Price(target, f.Tick) + MoneyText(target, ref a, ref qty), box.box.Left + 4, y2 + (y2 < y1 ? -4 : 13), SKTextAlign.Left, _kit.SansFont, good);
                _kit.Text(c, Format.Price(risk, f.Tick) + MoneyText(risk, ref a, ref qty) + (risk > 0 ? $" · R {target / risk:0.##}" : ""),
                    box.box.Left + 4, ys + (ys < y1 ? -4 : 13), SKTextAlign.Left, _kit.SansFont, bad);
                break;
            }
            case ShapeKind.Measure or ShapeKind.PriceRange:
            {
                _kit.Rect(c, box.box.Left, box.box.Top, box.box.Width, box.box.Height, color.WithAlpha(30));
                var move = shape.B.Price - shape.A.Price;
                var one = new PositionQuantity { qty = 1 };
                // The tick count and percentage fall back to 0 when the tick size or A's price is
                // zero, avoiding a division by zero.
                var ticks = f.Tick > 0 ? move / f.Tick : 0;
                var text = $"{Format.Price(move, f.Tick)} ({ticks:0} ticks, {(shape.A.Price != 0 ? move / shape.A.Price * 100 : 0):0.00} %)"
                    + MoneyText(Math.Abs(move), ref a, ref one);
                _kit.Text(c, text, box.box.MidX, box.box.Top - 4, SKTextAlign.Center, _kit.SansFont, color);
                break;
            }
            case ShapeKind.AnchoredVwap:
            {
                // Volume-weighted typical price from the anchor candle on.
                double pv = 0, v = 0;
                using var path = new SKPath();
                for (var i = 0; i < f.Candles.Length; i++)
                {
                    var k = f.Candles[i];
                    // The average runs over every loaded candle from the anchor time on, including
                    // those out of view.
                    if (k.Time < shape.A.Time) continue;
                    pv += (k.High + k.Low + k.Close) / 3 * k.Volume; v += k.Volume;
                    // Candles are skipped until some volume has been summed, so the path starts at
                    // the first point with a defined average.
                    if (v <= 0) continue;
                    float x = (float)g.CandleX(i), y = (float)g.PriceY(pv / v);
                    if (path.IsEmpty) path.MoveTo(x, y); else path.LineTo(x, y);
                }
                c.DrawPath(path, _kit.Smooth);
                break;
            }
            case ShapeKind.AnchoredVp:
                _kit.Rect(c, box.box.Left, box.box.Top, box.box.Width, box.box.Height, color.WithAlpha(16));
                // The profile is looked up by drawing id; without one, or with no levels, only the
                // faint box shows.
                if (f.RangeProfiles.TryGetValue(shape.Id, out var profile) && profile.Levels.Length > 0)
                    DrawProfileBars(c, f, profile.Levels, box.box, new ProfileOptions(0, 0, 70, true, color.WithAlpha(40), color, color.WithAlpha(110)));
                break;
            default:
                c.DrawLine(x1, y1, x2, y2, _kit.Smooth);
                break;
        }
    }
}
