/*
 * Draws a replay report as two stacked panels sharing one time axis: closing prices with each
 * trade's entry and exit markers on top, and the account equity curve below. Show stores the
 * report and requests a repaint, and Render then draws everything from that stored report. Both
 * panels map time through the same local X function, built from the earliest and latest timestamps
 * across candles and curve points. Each panel fits its own vertical range to its data, padded so
 * marks stay off the frame.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.Protocol;
using System.Globalization;

namespace Welteno.App.Views;

/// <summary>The report's chart, painted in one pass: price with its entries and exits on top,
/// the account's equity minute by minute below, with the largest drawdown observed.</summary>
public sealed class ReplayReportChart : Control
{
    /// <summary>
    /// Margins in device-independent pixels around the two panels; Gap separates the price panel
    /// from the equity panel and Bottom leaves room for the time labels.
    /// </summary>
    private const double Left = 64, Right = 16, Top = 10, Gap = 26, Bottom = 22;

    private static readonly IBrush Up = Ui.Brush("#26a69a"), Down = Ui.Brush("#ef5350"),
        Price = Ui.Brush("#8fa3bf"), Equity = new SolidColorBrush(Color.Parse("#38bdf8")),
        Shade = new SolidColorBrush(Color.Parse("#ef5350"), 0.16);

    private static readonly Typeface Face = new("avares://SquirrelX/Assets/Fonts#DM Sans", default,
        FontWeight.Normal, FontStretch.Normal);

    /// <summary>
    /// Written only by Show and read by Render; null until the first Show, and Render draws nothing
    /// while it stays null.
    /// </summary>
    private ReplayReport? _report;

    public ReplayReportChart()
    {
        ClipToBounds = true;
        MinHeight = 300;
    }

    public ReplayReport? Report => _report;

    /// <summary>
    /// Keeps the milliseconds as a fraction, so trade and curve times land between whole seconds on
    /// the X axis.
    /// </summary>
    internal static double Seconds(DateTimeOffset at) => at.ToUnixTimeMilliseconds() / 1000.0;

    public void Show(ReplayReport report)
    {
        _report = report;
        InvalidateVisual();
    }

    private static FormattedText Text(string text, IBrush brush, double size = 10) =>
        new(text, CultureInfo.InvariantCulture, FlowDirection.LeftToRight, Face, size, brush);

    public override void Render(DrawingContext context)
    {
        // Below these sizes the margins and labels would leave almost no room to plot, so nothing
        // is drawn at all.
        if (_report is null || Bounds.Width < 120 || Bounds.Height < 160) return;

        double width = Bounds.Width - Left - Right;
        // The price panel takes 60% of the height left after margins; for a 400-pixel control that
        // is (400-10-26-22)*0.6 = 205.2, putting equityTop at 241.2 and leaving 136.8 for equity.
        double priceHeight = (Bounds.Height - Top - Gap - Bottom) * 0.6;
        double equityTop = Top + priceHeight + Gap;
        double equityHeight = Bounds.Height - equityTop - Bottom;

        var times = _report.Prices.Select(c => (double)c.Time).Concat(
            _report.Curve.Select(p => (double)p.At.ToUnixTimeSeconds())).ToList();
        if (times.Count == 0) return;
        // Forcing at least 60 seconds of span keeps X from dividing by zero when every timestamp
        // is the same.
        double t0 = times.Min(), t1 = Math.Max(times.Max(), t0 + 60);
        double X(double seconds) => Left + ((seconds - t0) / (t1 - t0)) * width;

        var frame = new Pen(Ui.Border);
        context.DrawRectangle(null, frame, new Rect(Left, Top, width, priceHeight));
        context.DrawRectangle(null, frame, new Rect(Left, equityTop, width, equityHeight));
        context.DrawText(Text(Lang.T("Prix")
                + (_report.Product.Length > 0 ? " · " + _report.Product : ""), Ui.Dim),
            new Point(Left + 6, Top + 4));
        context.DrawText(Text(Lang.T("Compte, minute par minute (positions ouvertes comprises)"), Ui.Dim),
            new Point(Left + 6, equityTop + 4));

        // Only trades on the charted product are drawn, so other symbols' prices cannot stretch
        // the price scale.
        var trades = _report.Trades.Where(t => t.Trade.Symbol == _report.Product).ToList();

        // Price side: candles, with each trade's entry and exit.
        var lowHigh = _report.Prices.Select(c => c.Low).Concat(trades.Select(t => t.Trade.EntryPrice))
            .Concat(trades.Where(t => !t.Trade.Open).Select(t => t.Trade.ExitPrice!.Value)).ToList();
        // Entry prices and the exits of closed trades join the candle lows and highs, so every
        // marker falls inside the scale; each closed trade is assumed to carry an exit price.
        var highHigh = _report.Prices.Select(c => c.High).Concat(trades.Select(t => t.Trade.EntryPrice))
            .Concat(trades.Where(t => !t.Trade.Open).Select(t => t.Trade.ExitPrice!.Value)).ToList();
        if (lowHigh.Count > 0)
        {
            double p0 = lowHigh.Min(), p1 = highHigh.Max();
            // A flat range is widened by one unit each way, so Y never divides by zero.
            if (p1 - p0 < 1e-9) { p0 -= 1; p1 += 1; }
            double pad = (p1 - p0) * 0.06;
            p0 -= pad; p1 += pad;
            double Y(double price) => Top + ((p1 - price) / (p1 - p0)) * priceHeight;

            // Labels sit at the unpadded extremes and the midpoint; for data from 100 to 110, pad
            // is 0.6 and the labels read 100, 105 and 110.
            foreach (var price in new[] { p1 - pad, (p0 + p1) / 2, p0 + pad })
                context.DrawText(Text(price.ToString("0.00", Ui.French), Ui.Dim),
                    new Point(4, Y(price) - 6));
            // A line needs at least two candles; each close is placed 30 seconds after its
            // candle's time.
            if (_report.Prices.Count > 1)
            {
                var geometry = new StreamGeometry();
                using (var g = geometry.Open())
                {
                    g.BeginFigure(new Point(X(_report.Prices[0].Time + 30), Y(_report.Prices[0].Close)), false);
                    foreach (var c in _report.Prices.Skip(1))
                        g.LineTo(new Point(X(c.Time + 30), Y(c.Close)));
                }
                context.DrawGeometry(null, new Pen(Price, 1.2), geometry);
            }
            foreach (var t in trades)
            {
                var at = new Point(X(Seconds(t.Trade.EntryAt)), Y(t.Trade.EntryPrice));
                // Open trades are dimmed; closed ones take the rising colour when their net is
                // zero or more and the falling colour otherwise.
                var colour = t.Trade.Open ? Ui.Dim : t.Trade.Net >= 0 ? Up : Down;
                // The segment and exit dot are drawn only when both the exit time and the exit
                // price are present.
                if (t.Trade.ExitAt is { } exit && t.Trade.ExitPrice is { } exitPrice)
                {
                    var to = new Point(X(Seconds(exit)), Y(exitPrice));
                    context.DrawLine(new Pen(colour, 1.6), at, to);
                    context.DrawEllipse(colour, null, to, 3.2, 3.2);
                }
                // The arrow points up out of a buy, down into a sale.
                int side = t.Trade.Long ? 1 : -1;
                var triangle = new StreamGeometry();
                using (var g = triangle.Open())
                {
                    // With side = 1 the apex is 6 pixels above the entry and the base 4 below, so
                    // it points up; with -1 the shape flips to point down.
                    g.BeginFigure(new Point(at.X, at.Y - 6 * side), true);
                    g.LineTo(new Point(at.X - 5, at.Y + 4 * side));
                    g.LineTo(new Point(at.X + 5, at.Y + 4 * side));
                    g.EndFigure(true);
                }
                context.DrawGeometry(t.Trade.Long ? Up : Down, new Pen(Ui.Head), triangle);
            }
        }

        // Equity side: each minute's equity, shaded down to its low.
        if (_report.Curve.Count > 0)
        {
            // Zero is always kept in range, so the dashed zero line at Y(0) stays inside the
            // panel.
            double e0 = Math.Min(0, _report.Curve.Min(p => p.Low));
            double e1 = Math.Max(0, _report.Curve.Max(p => p.Equity));
            if (e1 - e0 < 1e-9) { e0 -= 1; e1 += 1; }
            double pad = (e1 - e0) * 0.10;
            e0 -= pad; e1 += pad;
            double Y(double money) => equityTop + ((e1 - money) / (e1 - e0)) * equityHeight;

            context.DrawLine(new Pen(Ui.Dim, 1, new DashStyle(new double[] { 3, 3 }, 0)),
                new Point(Left, Y(0)), new Point(Left + width, Y(0)));
            context.DrawText(Text(Ui.Money(e1 - pad), Ui.Dim), new Point(4, Y(e1 - pad) - 6));
            context.DrawText(Text(Ui.Money(e0 + pad), Ui.Dim), new Point(4, Y(e0 + pad) - 6));

            // A leading point at zero, one minute before the first sample, makes the curve rise
            // from zero instead of starting in mid-air.
            var points = new List<(double X, double Eq, double Low)>
                { (X(Seconds(_report.Curve[0].At) - 60), 0, 0) };
            points.AddRange(_report.Curve.Select(p => (X(Seconds(p.At)), p.Equity, p.Low)));
            var filled = new StreamGeometry();
            using (var g = filled.Open())
            {
                g.BeginFigure(new Point(points[0].X, Y(points[0].Eq)), true);
                foreach (var p in points.Skip(1)) g.LineTo(new Point(p.X, Y(p.Eq)));
                // Walking forward along equity and back along the lows closes a band that shades
                // how far each minute dipped below its equity.
                foreach (var p in points.AsEnumerable().Reverse()) g.LineTo(new Point(p.X, Y(p.Low)));
                g.EndFigure(true);
            }
            context.DrawGeometry(Shade, null, filled);
            var line = new StreamGeometry();
            using (var g = line.Open())
            {
                g.BeginFigure(new Point(points[0].X, Y(points[0].Eq)), false);
                foreach (var p in points.Skip(1)) g.LineTo(new Point(p.X, Y(p.Eq)));
            }
            context.DrawGeometry(null, new Pen(Equity, 1.8), line);

            // The point the largest observed drawdown was taken at.
            if (_report.ObservedDrawdown > 0 && _report.ObservedDrawdownAt is { } lowest)
            {
                // The marker goes on the first sample strictly later than the recorded drawdown
                // time, at that sample's low; if no later sample exists, nothing is marked.
                var point = _report.Curve.FirstOrDefault(p => p.At > lowest);
                if (point is not null)
                {
                    var at = new Point(X(Seconds(point.At)), Y(point.Low));
                    context.DrawEllipse(Down, null, at, 4, 4);
                    var label = Text(Lang.T("recul maximal observé") + " "
                        + Ui.Amount(_report.ObservedDrawdown), Down);
                    // The label is kept at least 4 pixels from the right edge and 14 pixels above
                    // the bottom of the equity panel.
                    context.DrawText(label, new Point(
                        Math.Min(at.X + 10, Left + width - label.Width - 4),
                        Math.Min(at.Y - 6, equityTop + equityHeight - 14)));
                }
            }
        }

        // One clock under both, so the lines read against each other.
        for (int i = 0; i <= 4; i++)
        {
            // Five labels at 0, 1/4, 1/2, 3/4 and all of the span, shown in local time and clamped
            // so the end labels stay inside the panels.
            var at = t0 + (t1 - t0) * i / 4;
            var label = Text(DateTimeOffset.FromUnixTimeSeconds((long)at).ToLocalTime()
                .ToString("HH:mm", CultureInfo.InvariantCulture), Ui.Dim);
            context.DrawText(label, new Point(
                Math.Clamp(X(at) - label.Width / 2, Left, Left + width - label.Width),
                Bounds.Height - Bottom + 4));
        }
    }
}
