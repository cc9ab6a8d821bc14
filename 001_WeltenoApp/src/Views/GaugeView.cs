/*
 * Draws a small labelled gauge with Avalonia drawing calls on every Render: a centred title, then
 * either two horizontal share bars when Bars is set, or a 270° arc with a filled portion, a
 * central value, an optional detail line and low/high captions. Text sizes, arc radius and stroke
 * width scale with the control's width, each with a minimum pixel size. The properties are plain
 * setters that do not invalidate, so callers must invalidate the control after changing them.
 * Compact turns numbers into short strings with k or M suffixes for the Value text.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Media;

namespace Welteno.App.Views;

/// <summary>Compact arc gauge drawn directly in Avalonia geometry (no abstraction layer).</summary>
public sealed class GaugeView : Avalonia.Controls.Control
{
    private static readonly Typeface Regular = new(FontFamily.Default, FontStyle.Normal, FontWeight.Normal);
    private static readonly Typeface Bold = new(FontFamily.Default, FontStyle.Normal, FontWeight.SemiBold);

    public string Title { get; set; } = "";
    public string Value { get; set; } = "";
    public string Detail { get; set; } = "";
    /// <summary>Value in [-1, 1] for both-sided gauges, [0, 1] otherwise.</summary>
    public double Fraction { get; set; }
    public bool Signed { get; set; }
    public string Low { get; set; } = "";
    public string High { get; set; } = "";
    /// <summary>Two side-by-side measures for a session: share 0..1 and caption, ask then bid. Replaces the arc when set.</summary>
    public (double AskShare, string AskText, double BidShare, string BidText)? Bars { get; set; }
    public IBrush Positive { get; set; } = Brushes.SeaGreen;
    public IBrush Negative { get; set; } = Brushes.IndianRed;
    public IBrush Track { get; set; } = Brushes.DimGray;

    /// <summary>
    /// Degrees are measured from the +X axis; screen Y points down, so growing angles turn
    /// clockwise on screen: 90° is directly below the centre and 270° directly above it.
    /// </summary>
    private static Point At(Point center, double radius, double degrees)
    {
        var angle = degrees * Math.PI / 180.0;
        return new Point(center.X + radius * Math.Cos(angle), center.Y + radius * Math.Sin(angle));
    }

    private static Geometry Arc(Point center, double radius, double from, double to)
    {
        var geometry = new StreamGeometry();
        using var context = geometry.Open();
        context.BeginFigure(At(center, radius, from), false);
        // The large-arc flag is set when the span exceeds 180°, as for the 270° track (135 to
        // 405); the sweep runs clockwise when to is not below from, so negative signed fills sweep
        // back counter-clockwise.
        context.ArcTo(At(center, radius, to), new Size(radius, radius), 0, Math.Abs(to - from) > 180, to >= from ? SweepDirection.Clockwise : SweepDirection.CounterClockwise);
        context.EndFigure(false);
        return geometry;
    }

    private static FormattedText Text(string text, double size, IBrush brush, bool bold = false)
        => new(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, bold ? Bold : Regular, size, brush);

    public override void Render(DrawingContext c)
    {
        var w = Bounds.Width;
        var h = Bounds.Height;
        // Below 20 px in either dimension nothing is drawn at all, not even the title.
        if (w < 20 || h < 20)
        {
            return;
        }

        var title = Text(Title, Math.Max(9, w * 0.085), Ui.Dim, bold: true);
        c.DrawText(title, new Point((w - title.Width) / 2, 2));

        if (Bars is { } bars)
        {
            RenderBars(c, bars, w, h, title.Height + 6);
            return;
        }

        // Geometry scales with width: for w = 100 the radius is 34, the stroke 6, and the centre
        // sits 36 px under the title's bottom plus 4.
        var center = new Point(w / 2, title.Height + 4 + w * 0.36);
        var radius = w * 0.34;
        var thickness = Math.Max(3, w * 0.06);

        // Track: 270° arc opening at the bottom.
        c.DrawGeometry(null, new Pen(Track, thickness, null, PenLineCap.Round, PenLineJoin.Miter, 10), Arc(center, radius, 135, 405));

        // Signed gauges accept [-1, 1], others [0, 1]; a magnitude of 0.004 or less draws no fill
        // at all, only the track.
        var clamped = Math.Clamp(Fraction, Signed ? -1 : 0, 1);
        if (Math.Abs(clamped) > 0.004)
        {
            // Signed: rotate from the centre point (270°), use 135° of the arc for either side.
            double from = Signed ? 270 : 135;
            // Worked values: signed 0.5 sweeps 270 → 337.5 (to the right of the top), signed -1
            // sweeps 270 → 135; unsigned 0.5 sweeps 135 → 270, ending at the top.
            double to = Signed ? 270 + clamped * 135 : 135 + clamped * 270;
            c.DrawGeometry(null, new Pen(clamped < 0 ? Negative : Positive, thickness, null, PenLineCap.Round, PenLineJoin.Miter, 10), Arc(center, radius, from, to));
        }

        var value = Text(Value, Math.Max(11, w * 0.15), Ui.Text, bold: true);
        // With a detail line the value is lifted to three quarters of its height above the centre
        // so the detail fits just below it.
        c.DrawText(value, new Point(center.X - value.Width / 2, center.Y - value.Height * (Detail.Length > 0 ? 0.75 : 0.5)));
        if (Detail.Length > 0)
        {
            var detail = Text(Detail, Math.Max(9, w * 0.09), Ui.Dim);
            c.DrawText(detail, new Point(center.X - detail.Width / 2, center.Y + value.Height * 0.25));
        }

        // The low and high captions sit at 0.78 of the radius below the centre, level with the
        // open bottom of the arc, against the left and right edges.
        var bottom = center.Y + radius * 0.78;
        if (Low.Length > 0)
        {
            c.DrawText(Text(Low, Math.Max(8, w * 0.07), Ui.Dim), new Point(4, bottom));
        }
        if (High.Length > 0)
        {
            var high = Text(High, Math.Max(8, w * 0.07), Ui.Dim);
            c.DrawText(high, new Point(w - 4 - high.Width, bottom));
        }
    }

    /// <summary>
    /// The area under the title is split into two rows of at least 16 px; each row has its caption,
    /// a rounded track across the width less 6 px margins, a fill whose width is the share clamped
    /// to [0, 1], and the number right-aligned over the track.
    /// </summary>
    private void RenderBars(DrawingContext c, (double, string, double, string) bars, double w, double h, double top)
    {
        var rowHeight = Math.Max(16, (h - top - 4) / 2);
        void Row(int index, string label, string text, double share, IBrush brush)
        {
            var y = top + index * rowHeight;
            var caption = Text(label, Math.Max(8, w * 0.075), Ui.Dim);
            c.DrawText(caption, new Point(6, y));
            var trackTop = y + caption.Height + 1;
            var trackHeight = Math.Max(6, rowHeight - caption.Height - 6);
            var track = new Rect(6, trackTop, w - 12, trackHeight);
            c.DrawRectangle(Track, null, new RoundedRect(track, 3));
            var fill = new Rect(track.X, track.Y, (w - 12) * Math.Clamp(share, 0, 1), trackHeight);
            c.DrawRectangle(brush, null, new RoundedRect(fill, 3));
            var number = Text(text, Math.Max(9, w * 0.1), Ui.Text, bold: true);
            c.DrawText(number, new Point(w - 10 - number.Width, trackTop + (trackHeight - number.Height) / 2));
        }
        // The ask row uses the Low caption and the Negative brush, the bid row the High caption
        // and the Positive brush.
        Row(0, Low, bars.Item2, bars.Item1, Negative);
        Row(1, High, bars.Item4, bars.Item3, Positive);
    }

    /// <summary>
    /// The tier is chosen on the absolute value, so negatives keep their sign: 2 500 000 → "2.50M",
    /// 12 345 → "12.3k", 1 234 → "1.23k", 150.6 → "151", 3.456 → "3.46".
    /// </summary>
    public static string Compact(double value)
    {
        var abs = Math.Abs(value);
        return abs >= 1_000_000 ? (value / 1_000_000).ToString("0.00", CultureInfo.InvariantCulture) + "M"
            : abs >= 10_000 ? (value / 1_000).ToString("0.0", CultureInfo.InvariantCulture) + "k"
            : abs >= 1_000 ? (value / 1_000).ToString("0.00", CultureInfo.InvariantCulture) + "k"
            : abs >= 100 ? value.ToString("0", CultureInfo.InvariantCulture)
            : value.ToString("0.##", CultureInfo.InvariantCulture);
    }
}
