/*
 * Draws one measure of a list of flow points as a time-series chart. Show stores the points and
 * the measure and asks for a redraw. Render then keeps the points that have a value for that
 * measure, scales time and value into a plot box inside fixed margins, and draws a dashed zero
 * line, value labels, the line traces and four time ticks. Value picks the field for a measure,
 * and any unrecognised measure string, None included, falls back to net delta.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Welteno.MarketData;

namespace Welteno.App.Views;

/// <summary>
/// The picked underlier's net options flow over the session, drawn as a line against time
/// with a dashed zero line; notional also draws its call and put legs.
/// </summary>
public sealed class OptionsFlowChart : Control
{
    public const string Delta = "delta";
    public const string Premium = "premium";
    public const string Notional = "notional";
    public const string None = "none";

    private static readonly IBrush Line = new SolidColorBrush(Color.Parse("#38bdf8"));
    private static readonly IBrush Calls = Ui.Brush("#22c55e");
    private static readonly IBrush Puts = Ui.Brush("#ef4444");
    private static readonly Typeface Face = new("avares://SquirrelX/Assets/Fonts#DM Sans");
    /// <summary>
    /// Margins in pixels around the plot box; the left margin holds the value labels, which are
    /// drawn at x = 2.
    /// </summary>
    private const double Left = 62, Right = 8, Top = 6, Bottom = 16;

    private IReadOnlyList<FlowPoint> _points = Array.Empty<FlowPoint>();
    private string _measure = Delta;

    public OptionsFlowChart()
    {
        ClipToBounds = true;
        Height = 120;
    }

    /// <summary>
    /// Counts the points the current measure would plot, using the same filter as Render.
    /// </summary>
    public int Drawn => Values(_measure).Count;

    public string Measure => _measure;

    public void Show(IReadOnlyList<FlowPoint> points, string measure)
    {
        _points = points;
        _measure = measure;
        InvalidateVisual();
    }

    public static double? Value(FlowPoint point, string measure) => measure switch
    {
        Premium => point.NetPremium,
        Notional => point.Notional,
        _ => point.NetDelta,
    };

    /// <summary>
    /// Points whose measure value is null are dropped. Call and put values are kept only for
    /// Notional and are null otherwise, so Strokes draws no legs for other measures.
    /// </summary>
    private List<(long Time, double Value, double? Calls, double? Puts)> Values(string measure) =>
        _points
            .Where(p => Value(p, measure) is not null)
            .Select(p => (p.Time, Value(p, measure)!.Value,
                measure == Notional ? p.Calls : null, measure == Notional ? p.Puts : null))
            .ToList();

    private static FormattedText Text(string text, IBrush brush) =>
        new(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, Face, 10, brush);

    public override void Render(DrawingContext context)
    {
        // Below this size nothing is drawn, not even the frame.
        if (Bounds.Width < 110 || Bounds.Height < 60) return;
        var width = Bounds.Width - Left - Right;
        var height = Bounds.Height - Top - Bottom;
        context.DrawRectangle(null, new Pen(Ui.Border), new Rect(Left, Top, width, height));

        var values = Values(_measure);
        if (values.Count == 0) return;
        // Pad the span so a burst at either end keeps a sizeable box instead of hugging an edge.
        var t0 = values[0].Time - 60;
        // The first and last entries set the span, so points are expected in time order. For a
        // single point at 1000 s, t0 = 940 and t1 = max(1000, 1060) = 1060, which puts the point
        // mid-width.
        var t1 = Math.Max(values[^1].Time, t0 + 120);
        // Zero is always kept inside the range so the dashed line stays in view. For values 5 to
        // 20, low = 0, high = 20, pad = 1.6, and the axis runs from -1.6 to 21.6.
        var low = Math.Min(0, values.Min(v => v.Value));
        var high = Math.Max(0, values.Max(v => v.Value));
        // An all-zero series would make y1 - y0 zero and Y divide by it, so the range is widened
        // to -1..1.
        if (high - low < 1e-9) { low--; high++; }
        var pad = (high - low) * 0.08;
        var y0 = low - pad;
        var y1 = high + pad;

        double X(double seconds) => Left + (seconds - t0) / (t1 - t0) * width;
        double Y(double value) => Top + (y1 - value) / (y1 - y0) * height;
        var signed = _measure != Notional;
        string Sales(double value) => signed ? OptionsPanelView.SignedDollars(value) : OptionsPanelView.Dollars(value);

        context.DrawLine(new Pen(Ui.Dim, 1, new DashStyle(new double[] { 3, 3 }, 0)),
            new Point(Left, Y(0)), new Point(Left + width, Y(0)));
        if (high > 0) context.DrawText(Text(Sales(high), Ui.Dim), new Point(2, Y(high) - 6));
        if (low < 0) context.DrawText(Text(Sales(low), Ui.Dim), new Point(2, Math.Min(Y(low) - 6, Top + height - 12)));
        // The zero label is drawn when it is more than 14 px from both extreme labels, or when
        // zero is itself an extreme, so that the extreme label there is skipped.
        if ((Math.Abs(Y(0) - Y(high)) > 14 && Math.Abs(Y(0) - Y(low)) > 14) || high <= 0 || low >= 0)
            context.DrawText(Text("0", Ui.Dim), new Point(2, Y(0) - 6));

        // Notional splits into its own traces — the two legs start at zero together.
        if (_measure == Notional)
        {
            Strokes(v => v.Calls, Calls, 1.1);
            Strokes(v => v.Puts, Puts, 1.1);
        }
        // The main line is drawn last so it sits over the legs.
        Strokes(v => (double?)v.Value, Line, 1.8);

        for (var i = 0; i <= 3; i++)
        {
            // The ticks fall at 0, 1/3, 2/3 and all of the span, and each is clamped to stay
            // inside the plot width.
            var at = t0 + (t1 - t0) * i / 3.0;
            var label = Text(DateTimeOffset.FromUnixTimeSeconds((long)at).ToLocalTime().ToString("HH:mm", CultureInfo.InvariantCulture), Ui.Dim);
            context.DrawText(label, new Point(Math.Clamp(X(at) - label.Width / 2, Left, Left + width - label.Width), Top + height + 2));
        }

        void Strokes(Func<(long Time, double Value, double? Calls, double? Puts), double?> pick, IBrush brush, double thickness)
        {
            var geometry = new StreamGeometry();
            using (var g = geometry.Open())
            {
                // Each trace starts at zero at the padded left edge, and the figure is left
                // unfilled.
                g.BeginFigure(new Point(X(t0), Y(0)), false);
                foreach (var v in values)
                {
                    // Entries with a null pick are skipped, so the line joins their neighbours.
                    if (pick(v) is not { } value) continue;
                    g.LineTo(new Point(X(v.Time), Y(value)), true);
                }
            }
            context.DrawGeometry(null, new Pen(brush, thickness), geometry);
        }
    }
}
