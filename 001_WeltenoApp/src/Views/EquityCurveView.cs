using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Rendering.SceneGraph;
using Welteno.App.Rendering;
using Welteno.Host;
using Welteno.Protocol;
using SkiaSharp;

namespace Welteno.App.Views;

/// <summary>The cumulative P&amp;L of closed trades as a curve. Over a sample the trades are spaced
/// equally; over one day the abscissa is the time of each fill. Hovering names the nearest trade.</summary>
public sealed class EquityCurveView : Control
{
    const float Left = 70, Right = 18, Top = 26, Bottom = 30;
    const int MaxDots = 80;
    private readonly DrawKit _kit = new();
    private IReadOnlyList<EquityPoint> _points = [];
    private DateOnly? _day;
    public bool Cash { get; init; }
    public IReadOnlyList<EquityPoint> Points => _points;
    public DateOnly? Day => _day;
    private IReadOnlyList<(double Mae, double Mfe)?> _excursions = [];
    private int _hover = -1;

    public EquityCurveView()
    {
        ClipToBounds = true;    // notes near the edge must not spill over the neighbouring controls

        PointerMoved += (_, e) =>
        {
            var i = Nearest((float)e.GetPosition(this).X);
            // Redraw only when the nearest fill changes, not on every move of the pointer.
            if (i == _hover) return;
            _hover = i;
            ToolTip.SetTip(this, i < 0 ? null : Tip(i));
            InvalidateVisual();
        };
        PointerExited += (_, _) => { _hover = -1; InvalidateVisual(); };
    }

    /// <param name="day">The trading day this curve stands for, when it is the view of one day: the
    /// abscissa is then real time. Left empty for the whole-sample curve, whose trades are spaced
    /// equally.</param>
    /// <param name="excursions">What each fill earned at its best and gave back at its worst, in
    /// dollars and parallel to <paramref name="points"/>; empty if unknown.</param>
    public void Show(IReadOnlyList<EquityPoint> points, DateOnly? day = null,
                     IReadOnlyList<(double Mae, double Mfe)?>? excursions = null)
    {
        _points = points;
        _day = day;
        // Excursions of the wrong length are dropped whole rather than matched by position, which
        // would pin them to the wrong trades.
        _excursions = excursions is { Count: var n } && n == points.Count ? excursions : [];
        _hover = -1;
        InvalidateVisual();
    }

    /// <summary>The whisker a trade adds: how deep the curve sank inside it and how high it climbed,
    /// as dollars away from the level it opened at — which is where the previous trade closed.
    /// Empty when the excursions do not match the points.</summary>
    public static IReadOnlyList<(double Mae, double Mfe)?> Whiskers(
        IReadOnlyList<EquityPoint> points, IReadOnlyList<(double Mae, double Mfe)?> excursions)
    {
        if (excursions.Count != points.Count) return [];
        var whiskers = new (double, double)?[points.Count];
        for (var i = 0; i < points.Count; i++)
        {
            if (excursions[i] is not var (mae, mfe)) continue;
            // The first trade opens from zero, the origin of the curve.
            var opened = i == 0 ? 0.0 : points[i - 1].Cumulative;
            // Each whisker end is clamped to include the close, so a recorded excursion smaller
            // than the trade's result never draws inside the step. An open at 100 with MAE 30 and
            // a close at 60 gives a low of 60, not 70.
            whiskers[i] = (Math.Min(opened - mae, points[i].Cumulative),
                           Math.Max(opened + mfe, points[i].Cumulative));
        }
        return whiskers;
    }

    static string Money(double v) => Ui.Money(v);

    private double Step(int index) => _points[index].Cumulative - (index == 0 ? 0 : _points[index - 1].Cumulative);

    private string Tip(int index)
    {
        var p = _points[index];
        if (Cash)
            return Lang.T($"{p.At.UtcDateTime.ToString("dd/MM/yy", CultureInfo.InvariantCulture)} · mouvement {Money(Step(index))} · bilan {Money(p.Cumulative)}");
        var when = p.At.ToLocalTime().ToString(_day is not null ? "HH:mm:ss" : "dd/MM/yy HH:mm",
                                               CultureInfo.InvariantCulture);
        var basic = Lang.T($"{when} · trade {Money(Step(index))} · cumul {Money(p.Cumulative)} · recul {Money(-p.Drawdown)}");
        return index < _excursions.Count && _excursions[index] is var (mae, mfe)
            ? $"{basic} · MAE {Money(-mae)} · MFE {Money(mfe)}" : basic;
    }

    /// <summary>Where the marks go: the highest and the lowest point of the curve, and the deepest
    /// drawdown as the index of its defining high and of its low.</summary>
    public static (int HighPeak, int Low, int DdHigh, int DdLow) Marks(IReadOnlyList<EquityPoint> points)
    {
        int hi = -1, lo = -1, peak = -1, trough = -1, maxDdTrough = -1;
        double top = 0, bottom = 0, peakValue = 0, ddValue = 0;
        for (var i = 0; i < points.Count; i++)
        {
            var c = points[i].Cumulative;
            // Top and bottom start at zero, so a curve that never rises above zero gives -1 for
            // the high, and one that never falls below gives -1 for the low.
            if (c > top) { top = c; hi = i; }
            if (c < bottom) { bottom = c; lo = i; }
            if (c > peakValue) { peakValue = c; peak = i; }
            // The tolerance keeps the first, deepest drawdown when later ones equal it up to
            // rounding. The peak stays -1 while the curve has not risen above zero, so a drawdown
            // from the origin reports -1 as its high.
            if (peakValue - c > ddValue + 1e-9) { ddValue = peakValue - c; maxDdTrough = peak; trough = i; }
        }
        return (hi, lo, maxDdTrough, trough);
    }

    private float X(int index, float width) => X(index, width, _points, _day);

    private static float X(int index, float width, IReadOnlyList<EquityPoint> points, DateOnly? day)
    {
        var plotWidth = width - Left - Right;
        if (day is null || points.Count == 0)
            return Left + plotWidth * (index + 1) / Math.Max(1, points.Count);

        // Against the span of the day's fills, with a margin either side so the first and the
        // last fill do not sit on the edges.
        var (t0, t1) = TimeSpanOf(points);
        // Index -1 is the origin of the curve and sits at the start of the span, left of the first
        // fill's margin.
        var t = index < 0 ? t0 : points[index].At.ToUnixTimeMilliseconds();
        return Left + plotWidth * (float)((double)(t - t0) / Math.Max(1, t1 - t0));
    }

    /// <summary>The span of the day's abscissa, outside of which nothing is drawn.</summary>
    private static (long From, long To) TimeSpanOf(IReadOnlyList<EquityPoint> points)
    {
        var first = points[0].At.ToUnixTimeMilliseconds();
        var last = points[^1].At.ToUnixTimeMilliseconds();
        // The margin is a sixteenth of the span, with a floor of five minutes. A lone fill or
        // fills in the same millisecond still get a span of ten minutes, so the division in X
        // never sees zero. For fills 160 minutes apart the margin is 10 minutes either side.
        var margin = Math.Max((last - first) / 16, 300_000L);
        return (first - margin, last + margin);
    }

    /// <summary>The fill nearest a horizontal position, or -1 when the pointer is not over any of
    /// them: a stray tooltip on a curve the pointer merely passed over is as misleading as none.</summary>
    private int Nearest(float x)
    {
        if (_points.Count == 0) return -1;
        var width = (float)Bounds.Width;
        var best = -1;
        var gap = float.MaxValue;
        for (var i = 0; i < _points.Count; i++)
        {
            var d = Math.Abs(X(i, width) - x);
            if (d < gap) { gap = d; best = i; }
        }
        // 24 pixels is the reach within which a fill counts as under the pointer.
        return gap < 24 ? best : -1;
    }

    public override void Render(DrawingContext context)
    {
        using var _ = UiTrace.Enter(nameof(EquityCurveView) + "." + nameof(Render));
        // These are captured now because the draw op may run after a later Show has replaced the
        // fields.
        var points = _points;
        var day = _day;
        var cash = Cash;
        var w = (float)Bounds.Width;
        var h = (float)Bounds.Height;
        var whiskers = (day is not null && !cash && points.Count <= MaxDots) ? Whiskers(points, _excursions) : [];
        var i = _hover;
        context.Custom(new SkiaDrawOp(new Rect(Bounds.Size), (c, gr) =>
        {
            c.Clear(Palette.Panel);
            _kit.SansFont.Size = 11f;
            if (points.Count == 0)
            {
                _kit.Text(c, cash ? Lang.T("Aucune dépense ni payout saisi : ouvre la fiche d'un compte.") :
                                    day is null ? Lang.T("Pas de courbe sans trade clos sur la période.") :
                                                  Lang.T("Aucun trade clos sur cette séance."),
                          w / 2, h / 2, SKTextAlign.Center, _kit.SansFont, Palette.Dim);
                return;
            }

            // The curve opens on its own origin, so the first trade already shows its own P&L.
            var values = new double[points.Count + 1];
            for (var k = 0; k < points.Count; k++) values[k + 1] = points[k].Cumulative;
            var low = Math.Min(0, values.Min());
            var high = Math.Max(0, values.Max());
            // The whiskers reach beyond either extreme of the curve: an axis that stopped at the crest
            // would saw the deepest excursion off the picture.
            foreach (var whisker in whiskers)
                if (whisker is var (mae, hi))
                {
                    low = Math.Min(low, mae);
                    high = Math.Max(high, hi);
                }
            if (high - low < 1e-9) { high++; low--; }    // a flat curve must not make the scale divide by nothing
            var span = high - low;
            // 12% headroom each side keeps the marks and their notes off the plot edges.
            var margin = span * 0.12;
            low -= margin;
            high += margin;

            // The curve takes the colour of where it closes.
            var ink = values[^1] > 0 ? Palette.LevelHigh : values[^1] < 0 ? Palette.LevelLow : Palette.Text;

            float Y(double v) => (float)(h - Bottom - (h - Bottom - Top) * (v - low) / (high - low));
            float XAt(int index) => X(index, w, points, day);

            var taken = new List<SKRect>();

            void Mark(int index, string text, bool above, SKColor ring)
            {
                var x = XAt(index);
                var y = Y(index < 0 ? 0 : points[index].Cumulative);
                _kit.Smooth.Color = ring;
                _kit.Smooth.StrokeWidth = 2;
                c.DrawCircle(x, y, 6, _kit.Smooth);
                _kit.Smooth.StrokeWidth = 1;

                var width = DrawKit.Measure(text, _kit.SansFont);
                // The text wants to centre under the dot, but only where it fits inside the plot.
                var left = Math.Max(Left + 2, Math.Min(x - width / 2, w - Right - width - 2));
                // Above or below the dot, whichever is free: superimposed figures are worse than a
                // note moved off its dot.
                foreach (var placed in new[] { above, !above })
                {
                    var top = placed ? y - 12 : y + 20;
                    var box = new SKRect(left - 2, top - 11, left + width + 2, top + 3);
                    // Boxes that would leave the plot vertically are refused and the other side is
                    // tried. If both sides fail, the ring is drawn with no note.
                    if (box.Top < 2 || box.Bottom > h - Bottom + 2) continue;
                    if (taken.Exists(t => t.IntersectsWith(box))) continue;
                    taken.Add(box);
                    _kit.Text(c, text, left, top, SKTextAlign.Left, _kit.SansFont, Palette.Text);
                    return;
                }
            }

            var kit = _kit;
            var step = span / 4;
            var magnitude = Math.Pow(10, Math.Floor(Math.Log10(Math.Max(step, 1e-9))));
            // Grid spacing is snapped to 1, 2 or 5 times a power of ten, about four lines over the
            // span. A span of 1800 gives a step of 450, a magnitude of 100, a factor of 5 and
            // lines every 500.
            int factor = (step / magnitude) switch { < 1.5 => 1, < 3.5 => 2, < 7.5 => 5, _ => 10 };
            var spacing = factor * magnitude;
            for (var level = Math.Ceiling(low / spacing) * spacing; level <= high; level += spacing)
            {
                var yy = Y(level);
                kit.Hairline(c, Left, yy, w - Right, yy, Palette.Grid);
                kit.Text(c, level.ToString(spacing >= 1 ? "+#,##0 $;-#,##0 $;0 $" : "+#,##0.00 $;-#,##0.00 $;0.00 $",
                                        FrenchNumbers.Format),
                         Left - 6, yy + 4, SKTextAlign.Right, kit.SansFont, Palette.Dim);
            }
            kit.Dashed.Color = Palette.BorderStrong;
            c.DrawLine(Left, Y(0), w - Right, Y(0), kit.Dashed);

            // The give-back from the running peak, shaded in the colour of a loss.
            {
                using var path = new SKPath();
                // The shaded band runs forward along the running peak and back along the curve, so
                // its thickness at each fill is the drawdown there.
                path.MoveTo(XAt(-1), Y(0));
                var peak = 0.0;
                for (var k = 0; k < points.Count; k++) { peak = Math.Max(peak, points[k].Cumulative); path.LineTo(XAt(k), Y(peak)); }
                for (var k = points.Count - 1; k >= 0; k--) path.LineTo(XAt(k), Y(points[k].Cumulative));
                path.Close();
                // A shade, not ink, so the curve stays readable over it.
                kit.Round.Color = Palette.LevelLow.WithAlpha(40);
                if (!cash) c.DrawPath(path, kit.Round);
            }

            using var tint = new SKPath();
            using var line = new SKPath();
            tint.MoveTo(XAt(-1), Y(0));
            for (var k = 0; k < values.Length; k++)
            {
                // Index k-1 places values[k]: k=0 draws the origin at XAt(-1).
                var p = new SKPoint(XAt(k - 1), Y(values[k]));
                if (k == 0) line.MoveTo(p); else line.LineTo(p);
                tint.LineTo(p);
            }
            tint.LineTo(XAt(points.Count - 1), Y(0));
            tint.Close();
            kit.Round.Color = ink.WithAlpha(36);
            c.DrawPath(tint, kit.Round);

            kit.Smooth.Color = ink;
            kit.Smooth.StrokeWidth = 2;
            c.DrawPath(line, kit.Smooth);
            kit.Smooth.StrokeWidth = 1;

            // What each trade earned at its best and gave back at its worst, drawn from the curve's
            // level where the trade opened. A trade with nothing recorded keeps no whisker — an
            // absent mark, not a wrong one.
            for (var k = 0; k < whiskers.Count; k++)
                if (whiskers[k] is var (mae, mfe))
                {
                    var x = XAt(k);
                    // The whisker starts at values[k], the level before trade k, which is where
                    // that trade opened.
                    var y = Y(values[k]);
                    kit.Smooth.StrokeWidth = 1.5f;
                    foreach (var (v, end) in new[] { (mae, Palette.LevelLow), (mfe, Palette.LevelHigh) })
                    {
                        var yv = Y(v);
                        // Skipped when less than a pixel long, where it would only draw a stray
                        // tick.
                        if (Math.Abs(yv - y) < 1) continue;
                        kit.Smooth.Color = end.WithAlpha(210);
                        c.DrawLine(x, y, x, yv, kit.Smooth);
                        c.DrawLine(x - 3, yv, x + 3, yv, kit.Smooth);
                    }
                    kit.Smooth.StrokeWidth = 1;
                }
            if (whiskers.Count > 0)
                kit.Text(c, Lang.T("Traits verticaux : MAE et MFE de chaque trade"), Left, 15, SKTextAlign.Left, kit.SansFont, Palette.Dim);

            if (day is not null && points.Count <= MaxDots)
            {
                for (var k = 0; k < points.Count; k++)
                {
                    var delta = values[k + 1] - values[k];
                    // A disc in the panel colour first clears the curve beneath, so the coloured
                    // dot reads on its own.
                    kit.Round.Color = Palette.Panel;
                    c.DrawCircle(XAt(k), Y(values[k + 1]), 6, kit.Round);
                    kit.Round.Color = delta > 0 ? Palette.LevelHigh : delta < 0 ? Palette.LevelLow : Palette.Dim;
                    c.DrawCircle(XAt(k), Y(values[k + 1]), 4, kit.Round);
                }
            }

            // The deepest drawdown and the two extremes of the curve, named.
            var (highPeak, lowMark, ddHigh, ddLow) = Marks(points);
            if (ddLow >= 0 && !cash)
            {
                // A high of -1 means the drawdown ran from the origin at zero.
                var before = ddHigh < 0 ? 0.0 : points[ddHigh].Cumulative;
                float px = XAt(ddLow), qy = Y(before), ry = Y(points[ddLow].Cumulative);
                kit.Dashed.Color = Palette.Warn;
                c.DrawLine(XAt(ddHigh), qy, px, qy, kit.Dashed);
                kit.Smooth.Color = Palette.Warn;
                kit.Smooth.StrokeWidth = 2;
                c.DrawLine(px, qy, px, ry, kit.Smooth);
                kit.Smooth.StrokeWidth = 1;
                var text = Lang.T($"Recul max {Money(-points[ddLow].Drawdown)}");
                var textWidth = DrawKit.Measure(text, kit.SansFont);
                var beside = px + 8 + textWidth > w - Right ? px - 8 - textWidth : px + 8;
                var height = Math.Max(36, Math.Min((qy + ry) / 2 + 4, h - Bottom - 4));
                // The note is reserved before the high and low marks are placed, so Mark routes
                // them around it.
                taken.Add(new SKRect(beside - 2, height - 11, beside + textWidth + 2, height + 3));
                kit.Text(c, text, beside, height, SKTextAlign.Left, kit.SansFont, Palette.Text);
            }
            if (highPeak >= 0 && !cash)
                Mark(highPeak, Lang.T($"Plus haut {Money(points[highPeak].Cumulative)}"), true, Palette.LevelHigh);
            if (lowMark >= 0)
                Mark(lowMark, cash ? Lang.T($"Au plus bas {Money(points[lowMark].Cumulative)}")
                                   : Lang.T($"Plus bas {Money(points[lowMark].Cumulative)}"),
                              false, Palette.LevelLow);

            // Time ticks along the bottom when the abscissa is real time; otherwise the first and
            // the last date.
            if (day is not null)
            {
                var (t0, t1) = TimeSpanOf(points);
                // A round label every so many minutes, coarser as the span grows; the offset is the
                // local zone at the first fill.
                var minutes = (t1 - t0) / 60_000.0;
                var interval = new[] { 5, 10, 15, 30, 60, 120, 240 }
                               .FirstOrDefault(m => minutes / m <= 7, 480) * 60_000L;
                var offset = System.TimeZoneInfo.Local.GetUtcOffset(points[0].At).TotalMilliseconds;
                // Rounds the first tick up to a whole interval in local time: shifting by the
                // offset, taking the ceiling division and shifting back puts labels on local round
                // minutes. For a 60-minute interval at UTC+1, ticks fall on local 10:00, 11:00 and
                // so on, not on UTC hours.
                for (var t = (t0 + (long)offset + interval - 1) / interval * interval - (long)offset; t <= t1; t += interval)
                {
                    float x = Left + (w - Left - Right) * (float)((double)(t - t0) / (t1 - t0));
                    kit.Hairline(c, x, h - Bottom, x, h - Bottom + 4, Palette.BorderStrong);
                    kit.Text(c, System.DateTimeOffset.FromUnixTimeMilliseconds(t).ToLocalTime()
                                        .ToString("HH:mm", CultureInfo.InvariantCulture),
                             x, h - 10, SKTextAlign.Center, kit.SansFont, Palette.Dim);
                }
            }
            else
            {
                kit.Text(c, CaptionTimeOf(points[0].At).ToString("dd/MM/yy", CultureInfo.InvariantCulture),
                         Left, h - 10, SKTextAlign.Left, kit.SansFont, Palette.Dim);
                kit.Text(c, CaptionTimeOf(points[^1].At).ToString("dd/MM/yy", CultureInfo.InvariantCulture),
                         w - Right, h - 10, SKTextAlign.Right, kit.SansFont, Palette.Dim);
            }

            kit.Text(c, cash ? Lang.T($"bilan {Money(values[^1])}")
                             : Lang.T($"{points.Count} trade{(points.Count > 1 ? "s" : "")} · cumul {Money(values[^1])}"),
                     w - Right, 15, SKTextAlign.Right, kit.SansFont, Palette.Text);

            // The fill the pointer is on, named — a curve is where the post-mortem starts.
            if (i >= 0 && i < points.Count)
            {
                var x = XAt(i);
                kit.Hairline(c, x, Top, x, h - Bottom, Palette.BorderStrong);
                kit.Round.Color = Palette.Panel;
                c.DrawCircle(x, Y(points[i].Cumulative), 7, kit.Round);
                kit.Round.Color = ink;
                c.DrawCircle(x, Y(points[i].Cumulative), 5, kit.Round);
            }
        }, "panneau", null));
    }

    /// <summary>A fill's instant for the date captions: UTC for the cash curve, whose row times
    /// are UTC, and local time otherwise.</summary>
    private DateTimeOffset CaptionTimeOf(DateTimeOffset at)
        => Cash ? at.ToUniversalTime() : at.ToLocalTime();
}
