using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Media;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;
using SkiaSharp;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Rendering;

using Welteno.App.Views;

/// <summary>Draws a chart's grid, axes, crosshairs and price series with SkiaSharp. Nothing here
/// decides data: candles and session levels come from the frame; this class only turns them
/// into pixels.</summary>
public sealed partial class ChartRenderer
{
    /// <summary>Widest a tooltip line wraps to; a wrapped continuation is indented by
    /// <see cref="TipIndent"/>.</summary>
    public const float TipMaxWidth = 440f;
    /// <summary>
    /// Continuation lines get this much less wrap width in WrapTip and are shifted right by the
    /// same amount when drawn, so their right edge stays inside the wrapped width.
    /// </summary>
    private const float TipIndent = 12f;

    /// <summary>Cached TPO layout, keyed on everything that shapes it: per column, its rows sorted
    /// for binary search and a price→letters map for the bodies.</summary>
    private (UiCandle[] Data, long Interval, int Range, double TickSize, string Bg, int W,
        List<(List<long> Rows, Dictionary<long, HashSet<long>> Letters, int Start, long Interval)>)? _tpoCache;

    /// <summary>
    /// Holds profile levels next to the candles, from/to, anchor and tick size they were built
    /// from, so a reuse check has to match every one of those inputs.
    /// </summary>
    private (UiCandle[] Data, long From, long To, long Anchor, double TickSize, UiProfileLevel[] Levels)? _tpoLevelsCache;

    /// <summary>Soft-wraps <c>lines</c> on spaces; a wrapped continuation is tagged to be
    /// indented. Pure — <c>measure</c> is whatever the caller draws with.</summary>
    public static List<(string Line, bool Indent)> WrapTip(
        IEnumerable<string> lines, float maxWidth, Func<string, float> measure)
    {
        // Each source line maps to one or more output entries in order; only entries after the
        // first piece of a wrapped line carry Indent = true.
        var output = new List<(string Line, bool Indent)>();
        foreach (var source in lines)
        {
            // A line that already fits passes through whole, untagged and with its spacing
            // untouched; only too-wide lines are split into words.
            if (measure(source) <= maxWidth)
            {
                output.Add((source, false));
                continue;
            }

            var line = "";
            var indent = false;
            // Greedy fill: words are appended while the joined text still fits. For example, with
            // 10 px per character and maxWidth 100, "aaaa bbbb cccc" (140 px) yields ("aaaa bbbb",
            // false) and then ("cccc", true).
            foreach (var word in source.Split(' ', System.StringSplitOptions.RemoveEmptyEntries))
            {
                var candidate = line.Length == 0 ? word : line + " " + word;
                // The first word of a line is always taken, even if it alone exceeds the width, so
                // one long word overflows instead of being dropped; later lines are tested against
                // maxWidth minus TipIndent.
                if (line.Length > 0 && measure(candidate) > maxWidth - (indent ? TipIndent : 0))
                {
                    // Emits the finished line with the indent state it was built under, then
                    // starts the next line with the word that did not fit.
                    output.Add((line, indent));
                    indent = true;
                    line = word;
                    continue;
                }
                line = candidate;
            }
            // Flushes the last partial line; it is empty only when splitting produced no words.
            if (line.Length > 0) output.Add((line, indent));
        }
        return output;
    }

    /// <summary>Draws the tooltip of the trade under the cursor: a small panel with its lines at
    /// the bottom-right of the cursor, flipped when it would leave the plot or the main pane.</summary>
    private void DrawTradeTip(SKCanvas c, ChartFrame f)
    {
        var tip = f.TradeTip;
        // Draws nothing without tip lines or without a cursor position to anchor the panel to.
        if (tip is not { Length: > 0 } || f.Crosshair is not { } cursor) return;
        var g = f.Geometry;
        _kit.SansFont.Size = f.Look.FontSize;
        var size = f.Look.FontSize + 6;
        // Wrap width is the plot width minus 24, capped at TipMaxWidth and never below 120; a 300
        // px plot gives 276, a 100 px plot still gives 120.
        var lines = WrapTip(tip, System.Math.Max(120f, System.Math.Min(TipMaxWidth, g.PlotWidth - 24f)),
            text => DrawKit.Measure(text, _kit.SansFont));
        // Panel width is the widest wrapped line, including its indent, plus 8 px padding on each
        // side; height is one font-size-plus-6 row per line plus 8.
        var width = lines.Max(l => DrawKit.Measure(l.Line, _kit.SansFont) + (l.Indent ? TipIndent : 0)) + 16;
        var height = lines.Count * size + 8;
        var x = (float)cursor.X + 14f;
        var y = (float)cursor.Y + 14f;
        // Flips to the cursor's left when the panel would pass the plot's right edge, and above
        // the cursor when it would pass the main pane's bottom.
        if (x + width > g.PlotWidth) x = (float)cursor.X - 14f - width;
        if (y + height > g.Main.Bottom) y = (float)cursor.Y - 14f - height;
        // Then clamps the panel to a 2 px margin inside the plot and main pane; when the panel is
        // larger than that area, the left/top margin wins.
        x = System.Math.Max(2f, System.Math.Min(x, g.PlotWidth - width - 2f));
        y = System.Math.Max(2f, System.Math.Min(y, g.Main.Bottom - height - 2f));
        x = System.Math.Max(2f, x);
        y = System.Math.Max(2f, y);
        _kit.Round.Color = Palette.Panel.WithAlpha(238);
        c.DrawRoundRect(new SKRoundRect(new SKRect(x, y, x + width, y + height), 6), _kit.Round);
        _kit.Smooth.Color = Palette.Border;
        // The border is inset by half a pixel on each side of the fill's rectangle, with the same
        // corner radius.
        c.DrawRoundRect(new SKRoundRect(new SKRect(x + 0.5f, y + 0.5f, x + width - 0.5f, y + height - 0.5f), 6), _kit.Smooth);
        // Each line's baseline sits 3/4 of a row below its row top; continuation lines use the
        // Text colour, first lines Strong.
        for (var i = 0; i < lines.Count; i++)
            _kit.Text(c, lines[i].Line, x + 8 + (lines[i].Indent ? TipIndent : 0), y + 4 + i * size + size * 0.75f, align: SKTextAlign.Left,
                _kit.SansFont, lines[i].Indent ? Palette.Text : Palette.Strong);
    }

    /// <summary>
    /// Gridline colour keeps its own alpha scaled by GridOpacity as a percentage; for example alpha
    /// 255 at opacity 40 gives 102.
    /// </summary>
    private void DrawGrid(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        var look = f.Look;

        var color = Palette.Parse(look.GridColor);
        _gridPaint.Color = color.WithAlpha((byte)(color.Alpha * look.GridOpacity / 100));
        _gridPaint.StrokeWidth = look.GridWidth;
        // Any style other than "dashed" or "dotted" clears the path effect, giving solid lines.
        _gridPaint.PathEffect = look.GridStyle switch { "dashed" => GridDashes, "dotted" => GridDots, _ => null };

        if (look.GridVertical)
        {
            // Vertical lines follow the same candle positions as the time-axis labels and stop
            // above the 22 px time strip; a null interval lets TimeTicks choose one from the
            // spacing.
            var every = GridInterval(f);
            foreach (var (x, _) in TimeTicks(f, every)) c.DrawLine(x, 0, x, g.Height - 22, _gridPaint);
        }
        if (!look.GridHorizontal) return;

        var step = ChartMath.AxisStep(g.Hi - g.Lo, g.Main.Height, f.Tick, f.Look.PriceStepTicks);
        // Starts at the first multiple of step at or above Lo and stops before Hi; for example Lo
        // 101.3 with step 0.5 gives lines at 101.5, 102.0 and so on.
        for (var v = Math.Ceiling(g.Lo / step) * step; v < g.Hi; v += step)
        {
            var y = Px(g.PriceY(v));
            c.DrawLine(0, y, g.PlotWidth, y, _gridPaint);
        }
    }

    private void DrawPriceAxis(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        _kit.Hairline(c, g.PlotWidth, 0, g.PlotWidth, g.Height, Palette.Border);

        var step = ChartMath.AxisStep(g.Hi - g.Lo, g.Main.Height, f.Tick, f.Look.PriceStepTicks);
        // Axis values are skipped near any y in _tagYs, so the list is cleared before this pass's
        // tags are placed.
        _tagYs.Clear();

        // Axis values clip to the axis strip beside the main pane; session levels draw over the
        // whole main pane. The last price gets a tag and a dashed guide across the plot.
        (float Y, SKColor Color)? priceTag = null;
        c.Save();
        // Starts clipped to the axis strip right of the plot, down to the main pane's bottom.
        c.ClipRect(new SKRect(g.PlotWidth, 0, g.Width, g.Main.Bottom));
        foreach (var levels in f.All("sessionLevels"))
        {
            // Session levels need the frame's session values; without them this study adds
            // nothing.
            if (f.Session is not { } session) continue;
            var (labelText, labelBack) = TextStyleOf(levels.Study);
            // Swaps the strip clip for one spanning the whole main pane; that wider clip stays in
            // force for the tags and values below until the final Restore.
            c.Restore();
            c.Save();
            c.ClipRect(new SKRect(0, 0, g.Width, g.Main.Bottom));
            // The labels are drawn over the plot and recorded in LabelsDrawn.
            var sessionLabels = new PlotLabels();
            void Level(double? price, string key, string text)
            {
                // Skips missing levels, levels whose plot is hidden, and prices outside the
                // visible Lo–Hi range.
                if (price is null || !levels.Study.Plots.TryGetValue(key, out var style) || !style.Visible
                    || price < g.Lo || price > g.Hi) return;
                var y = (float)g.PriceY(price.Value);
                // Labels are anchored at the plot's right edge and read as the level name followed
                // by the price formatted to the tick.
                sessionLabels.Add(new PlotLabels.Label(g.PlotWidth, y, text + " " + Format.Price(price.Value, f.Tick),
                    Palette.Parse(style.Color), PlotLabelPlace.Before, labelText, labelBack));
            }
            Level(session.Open, "open", T("Ouv."));
            Level(session.High, "high", T("Haut"));
            Level(session.Low, "low", T("Bas"));
            Level(session.PrevClose, "prevClose", T("Clôt. préc."));
            sessionLabels.Draw(c, _kit, new SKRect(0, 0, g.PlotWidth, g.Main.Bottom), LabelsDrawn);
            // Puts the shared dashed paint back to the default pattern and a 1 px width, so later
            // users of that paint start from known settings.
            _kit.Dashed.PathEffect = _dashDefault;
            _kit.Dashed.StrokeWidth = 1f;
        }

        if (g.Count > 0)
        {
            // The last candle's tag is coloured up when it closed at or above its open, otherwise
            // down.
            var last = f.Candles[g.Count - 1];
            var color = Palette.Parse(last.Close >= last.Open ? f.Look.Up : f.Look.Down);
            var y = (float)g.PriceY(last.Close);
            // The tag and its guide are kept only when the close maps inside the main pane; the
            // position is remembered so the guide can be drawn after the clip is restored.
            if (y >= 0 && y <= g.Main.Bottom)
            {
                priceTag = (y, color);
                AxisTag(c, f, Format.Price(last.Close, f.Tick), y, color);
            }
        }

        for (var v = Math.Ceiling(g.Lo / step) * step; v < g.Hi; v += step)
        {
            var y = (float)g.PriceY(v);
            // Drops any axis value within 14 px of a tag so the text does not overlap it;
            // surviving values are drawn 4 px below their level.
            if (_tagYs.Exists(ty => Math.Abs(ty - y) < 14f)) continue;
            AxisValue(c, f, Format.Price(v, f.Tick), y + 4);
        }
        c.Restore();

        // The last price's dashed guide across the plot, in the tag's colour.
        if (priceTag is { } tag)
        {
            c.Save();
            // The guide is clipped to the plot area so it never runs across the axis strip.
            c.ClipRect(new SKRect(0, 0, g.PlotWidth, g.Main.Bottom));
            _kit.Dashed.Color = tag.Color;
            _kit.Dashed.PathEffect = _dashDefault;
            _kit.Dashed.StrokeWidth = 1f;
            c.DrawLine(0, tag.Y, g.PlotWidth, tag.Y, _kit.Dashed);
            c.Restore();
        }
    }

    /// <summary>
    /// Returns a fixed gridline interval in seconds, or null to fall back to spacing-based ticks.
    /// </summary>
    private static long? GridInterval(ChartFrame f)
    {
        var minutes = f.Look.GridVerticalMinutes;
        // No fixed interval when the setting is off or invalid, the timeframe is unknown, the
        // chart type is bar-based, or session columns are used.
        if (minutes <= 0 || f.Timeframe <= 0 || ChartTypes.IsBarBased(f.Look.ChartType) || f.Look.SessionColumns()) return null;
        var every = minutes * 60L;
        // Rejects intervals whose lines would be under 8 px apart; for example 15 minutes on a 60
        // s timeframe is 15 candles, and at 0.5 px spacing that is 7.5 px, so it returns null.
        return (double)every / f.Timeframe * f.Geometry.Spacing < 8 ? null : every;
    }

    /// <summary>Each candle's x and open time for the vertical gridlines and the time axis, where
    /// a new labelling bucket starts; candles falling in one bucket collapse to their first.</summary>
    /// <param name="every">Fixed labelling interval in seconds (<see cref="GridInterval"/>); <c>null</c>
    /// spreads the labels over the candle spacing instead.</param>
    private IEnumerable<(float X, long Time)> TimeTicks(ChartFrame f, long? every = null)
    {
        var g = f.Geometry;
        // An empty visible range (From > To) yields no ticks.
        if (g.From > g.To) yield break;
        var dates = f.Candles;
        // Without a fixed interval, ChartMath picks one from the timeframe and candle spacing,
        // passing 90 instead of 70 when seconds are shown.
        var interval = every ?? ChartMath.TimeInterval(f.Timeframe, g.Spacing, f.Look.SecondsVisible ? 90 : 70);
        // The local UTC offset at the first visible candle is added to every time, so buckets
        // break on local clock boundaries; one offset serves the whole visible range.
        var utc = (long)System.TimeZoneInfo.Local.GetUtcOffset(System.DateTimeOffset.FromUnixTimeSeconds(dates[g.From].Time)).TotalSeconds;
        var prev = long.MinValue;
        for (var i = g.From; i <= g.To; i++)
        {
            var time = dates[i].Time;
            // Integer division assigns each candle a bucket; for example with offset +3600 and
            // interval 3600, times 1800 and 5000 fall in buckets 1 and 2.
            var bucket = (time + utc) / interval;
            // The first visible candle never yields because prev starts at long.MinValue; each
            // later bucket change yields the candle that opens the new bucket.
            if (bucket != prev && prev != long.MinValue) yield return (Px(g.CandleX(i)), time);
            prev = bucket;
        }
    }

    private void DrawTimeAxis(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        var y = g.Height - 22;
        // The 22 px strip at the bottom is repainted in the chart background before its labels are
        // drawn.
        _kit.Rect(c, 0, y, g.Width, 22, Palette.Parse(f.Look.Background));
        _kit.Hairline(c, 0, y, g.Width, y, Palette.Border);

        c.Save();
        // Labels are clipped to the plot width so they cannot spill into the price-axis corner.
        c.ClipRect(new SKRect(0, y, g.PlotWidth, g.Height));
        foreach (var (x, time) in TimeTicks(f))
        {
            var local = DateTimeOffset.FromUnixTimeSeconds(time).ToLocalTime();
            // A label at exactly local midnight shows the date as dd/MM; any other shows the time,
            // with seconds when enabled.
            var text = local.Hour == 0 && local.Minute == 0 && local.Second == 0
                ? local.ToString("dd/MM", CultureInfo.InvariantCulture)
                : local.ToString(f.Look.SecondsVisible ? "HH:mm:ss" : "HH:mm", CultureInfo.InvariantCulture);
            _kit.Text(c, text, x, y + 15, align: SKTextAlign.Center, _kit.MonoFont, Palette.Dim);
        }
        c.Restore();
    }

    /// <summary>The fixed recenter button: dimmed while following the latest candle, accent blue
    /// otherwise.</summary>
    private void DrawRecenterButton(SKCanvas c, ChartFrame f)
    {
        var r = f.Geometry.RecenterButton;
        _kit.Rect(c, r.Left, r.Top, r.Width, r.Height,
            f.Following ? Palette.Bg.WithAlpha(190) : Palette.Parse("#4aa3ff").WithAlpha(230));
        _kit.Text(c, T("Recentrer"), r.MidX, r.Bottom - 5, SKTextAlign.Center,
            _kit.SansFont, f.Following ? Palette.Dim : SKColors.White);
    }

    /// <summary>The cross-pane crosshair — the remote cursor's time and price, so a pane shows
    /// where the cursor is over the chart it is not in.</summary>
    internal void DrawRemoteCrosshair(SKCanvas c, ChartFrame f, double time, double? price)
    {
        var g = f.Geometry;
        _kit.MonoFont.Size = f.Look.FontSize;
        // The 22 px time strip at the bottom holds the time labels; guides stop at its top.
        var timePaneBottom = g.Height - 22;
        _kit.Dashed.Color = Palette.Dim;

        // The remote time sits on its bar column — by time, so two charts at different
        // zooms still agree — with that bar's local time labelling the guide.
        if (g.Count > 0 && g.CandleXAt(time) is { } remoteX && remoteX >= 0 && remoteX < g.PlotWidth)
        {
            var x = Px(remoteX);
            c.DrawLine(x, 0, x, timePaneBottom, _kit.Dashed);
            // The label shows the time of the bar at that x, falling back to the remote time
            // itself; seconds are shown only for timeframes under 60.
            var label = DateTimeOffset.FromUnixTimeSeconds((long)(g.CandleTimeAt(remoteX) ?? time)).ToLocalTime()
                .ToString(g.Timeframe >= 60 ? "dd/MM HH:mm" : "dd/MM HH:mm:ss", CultureInfo.InvariantCulture);
            var w = _kit.MonoFont.MeasureText(label) + 10;
            _kit.Rect(c, x - w / 2, timePaneBottom, w, 22, Palette.BorderStrong);
            _kit.Text(c, label, x, timePaneBottom + 15, align: SKTextAlign.Center, _kit.MonoFont, Palette.Text);
        }

        // The price guide is skipped when the price is missing, outside the visible Lo–Hi range,
        // or maps below the main pane.
        if (price is null || price < g.Lo || price > g.Hi) return;
        var pricePaneY = (float)g.PriceY(price.Value);
        if (pricePaneY > g.Main.Bottom) return;
        c.DrawLine(0, pricePaneY, g.PlotWidth, pricePaneY, _kit.Dashed);
        // The tag shows the price rounded to the tick, then formatted.
        AxisTag(c, f, Format.Price(Welteno.MarketData.TickMath.RoundToTick(price.Value, f.Tick), f.Tick), pricePaneY, Palette.BorderStrong);
    }

    /// <summary>The crosshair — a dashed vertical guide with its time on the time axis and a
    /// horizontal one with its price tag; dot mode draws a dot in place of the guides.</summary>
    internal void DrawCrosshair(SKCanvas c, ChartFrame f)
    {
        _kit.MonoFont.Size = f.Look.FontSize;
        var g = f.Geometry;
        // Draws nothing without a cursor, over the price axis, over the time strip, or in arrow
        // mode.
        if (f.Crosshair is not {} p || p.X >= g.PlotWidth || p.Y >= g.Height - 22 || f.Cursor == CursorMode.Arrow) return;
        var x = Px(p.X);
        if (f.Cursor == CursorMode.Dot)
        {
            // Dot mode: a solid dot where the cursor is instead of the vertical guide.
            _kit.Round.Color = Palette.Text;
            c.DrawCircle(x, (float)p.Y, 2.5f, _kit.Round);
        }
        else
        {
            _kit.Dashed.Color = Palette.Dim;
            c.DrawLine(x, 0, x, g.Height - 22, _kit.Dashed);
        }
        // Every non-arrow mode gets the price tag, but only cross mode draws the horizontal guide.
        if (f.CrosshairPrice is { } price)
        {
            var y = (float)g.PriceY(price);
            if (f.Cursor == CursorMode.Cross) c.DrawLine(0, y, g.PlotWidth, y, _kit.Dashed);
            AxisTag(c, f, Format.Price(Welteno.MarketData.TickMath.RoundToTick(price, f.Tick), f.Tick), y, Palette.BorderStrong);
        }
        // The time label needs candles and a bar under the cursor's x; otherwise only the guides
        // and price tag are drawn.
        if (g.Count == 0 || g.CandleTimeAt(p.X) is not { } time) return;
        var local = DateTimeOffset.FromUnixTimeSeconds((long)time).ToLocalTime();
        var text = local.ToString(g.Timeframe >= 60 ? "dd/MM HH:mm" : "dd/MM HH:mm:ss", CultureInfo.InvariantCulture);
        var width = _kit.MonoFont.MeasureText(text) + 10;
        var timePaneBottom = g.Height - 22;
        _kit.Rect(c, x - width / 2, timePaneBottom, width, 22, Palette.BorderStrong);
        _kit.Text(c, text, x, timePaneBottom + 15, align: SKTextAlign.Center, _kit.MonoFont, Palette.Text);
    }

    // ---------------- series ----------------

    private void DrawBars(SKCanvas c, ChartFrame f)
    {
        // Each bar is a 1 px high–low line, an open tick on the left and a close tick on the
        // right; the ticks are 36% of the spacing, at least 1 px (spacing 10 gives 3.6 px).
        var (from, to, spacing) = (f.Geometry.From, f.Geometry.To, f.Geometry.Spacing);
        float stroke = Math.Max(1, (float)(spacing * 0.36));
        var up = Palette.Parse(f.Look.Up);
        var down = Palette.Parse(f.Look.Down);
        for (var i = from; i <= to; i++)
        {
            var cd = f.Display[i];
            var color = cd.Close >= cd.Open ? up : down;
            var x = Px(f.Geometry.CandleX(i));
            var high = (float)f.Geometry.PriceY(cd.High);
            // The high–low line is at least 1 px tall, so a bar with no range still shows.
            _kit.Rect(c, x - 0.5f, high, 1, Math.Max(1, (float)f.Geometry.PriceY(cd.Low) - high), color);
            _kit.Rect(c, x - stroke, Px(f.Geometry.PriceY(cd.Open)), stroke, 1, color);
            _kit.Rect(c, x, Px(f.Geometry.PriceY(cd.Close)), stroke, 1, color);
        }
    }

    /// <summary>
    /// Builds one path through the closes of the visible candles; area mode also fills under it
    /// with a fading gradient.
    /// </summary>
    private void DrawCloseLine(SKCanvas c, ChartFrame f, bool area)
    {
        var geo = f.Geometry;
        // An empty visible range draws nothing and leaves the shared path untouched.
        if (geo.From > geo.To) return;
        var color = Palette.Parse(f.Look.LineColor);
        _path.Reset();
        for (var i = geo.From; i <= geo.To; i++)
        {
            var x = (float)geo.CandleX(i);
            var y = (float)geo.PriceY(f.Display[i].Close);
            if (i == geo.From) _path.MoveTo(x, y); else _path.LineTo(x, y);
        }
        if (area)
        {
            // The fill is built from a copy of the line path, closed down to the main pane's
            // bottom, so the stroked line keeps its own shape.
            using var fill = new SKPath(_path);
            fill.LineTo((float)geo.CandleX(geo.To), geo.Main.Bottom);
            fill.LineTo((float)geo.CandleX(geo.From), geo.Main.Bottom);
            fill.Close();
            // The gradient runs from alpha 90 at the top of the canvas to 6 at the main pane's
            // bottom, clamped outside that span.
            using var gradient = SKShader.CreateLinearGradient(new SKPoint(0, 0), new SKPoint(0, geo.Main.Bottom),
                [color.WithAlpha(90), color.WithAlpha(6)], SKShaderTileMode.Clamp);
            _kit.Round.Shader = gradient;
            c.DrawPath(fill, _kit.Round);
            // The shader is cleared from the shared round paint so later fills are not drawn with
            // it.
            _kit.Round.Shader = null;
        }
        _kit.Smooth.Color = color;
        _kit.Smooth.StrokeWidth = 2;
        c.DrawPath(_path, _kit.Smooth);
    }

    /// <summary>
    /// Each candle becomes a column of boxes one box size tall, with X marks for rising candles and
    /// O marks for falling ones.
    /// </summary>
    private void DrawPointFigure(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        var boxTicks = Math.Max(1, f.Look.PnfBoxTicks);
        var box = boxTicks * f.Tick;
        // The box height in pixels comes from the vertical scale: the distance between the y of
        // price 0 and the y of one box.
        float box_px = (float)Math.Abs(g.PriceY(0) - g.PriceY(box));
        float size = Math.Max(1.5f, (float)(g.Spacing * 0.36));
        var up = Palette.Parse(f.Look.Up);
        var down = Palette.Parse(f.Look.Down);
        // Strokes are a third of the mark size, kept between 1 and 2 px; the width is reset to 1
        // after the loop.
        _kit.Smooth.StrokeWidth = Math.Max(1, Math.Min(2, size / 3));
        for (var i = g.From; i <= g.To; i++)
        {
            var cd = f.Display[i];
            var rising = cd.Close >= cd.Open;
            _kit.Smooth.Color = rising ? up : down;
            _kit.Fill.Color = _kit.Smooth.Color;
            var x = (float)g.CandleX(i);
            // Box count is the candle's range divided by the box size, rounded, and at least 1;
            // for example range 2.0 with tick 0.25 and 2 ticks per box gives 0.5 boxes, so 4 boxes
            // centred at Low+0.25, Low+0.75 and so on.
            var boxes = Math.Max(1, (int)Math.Round((cd.High - cd.Low) / box));
            for (var step = 0; step < boxes; step++)
            {
                var y = (float)g.PriceY(cd.Low + (step + 0.5) * box);
                // Skips boxes more than one box height outside the main pane.
                if (y < -box_px || y > g.Main.Bottom + box_px) continue;
                // Mark radius is capped just under half a box so neighbouring marks do not touch;
                // below 1.2 px each box is drawn as a filled bar instead.
                var r = Math.Min(size, box_px / 2 - 1);
                if (r < 1.2f) c.DrawRect(x - size, y - box_px / 2 + 0.5f, size * 2, Math.Max(1, box_px - 1), _kit.Fill);
                else if (rising) { c.DrawLine(x - r, y - r, x + r, y + r, _kit.Smooth); c.DrawLine(x - r, y + r, x + r, y - r, _kit.Smooth); }
                else c.DrawCircle(x, y, r, _kit.Smooth);
            }
        }
        _kit.Smooth.StrokeWidth = 1;
    }

    /// <summary>
    /// Each candle draws a vertical open-to-close stroke, joined to the previous one by a
    /// horizontal line at the previous close; strokes are thick in the up colour while yang and
    /// thin in the down colour otherwise.
    /// </summary>
    private void DrawKagi(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        var up = Palette.Parse(f.Look.Up);
        var down = Palette.Parse(f.Look.Down);
        float? previous_x = null, previous_end_y = null;
        bool yang = false; var baselineHigh = double.NaN; var baselineLow = double.NaN;
        // Starts one candle before the visible range when there is one, so the first visible
        // candle gets its connector and the reversal state has seen that candle.
        for (var i = Math.Max(0, g.From - 1); i <= g.To; i++)
        {
            var cd = f.Display[i];
            var x = (float)g.CandleX(i);
            var open_y = (float)g.PriceY(cd.Open);
            var close_y = (float)g.PriceY(cd.Close);

            // Horizontal connector at the previous segment end.
            if (previous_x is { } px && previous_end_y is { } py)
            {
                _kit.Smooth.Color = yang ? up : down;
                _kit.Smooth.StrokeWidth = yang ? 3 : 1;
                c.DrawLine(px, py, x, py, _kit.Smooth);
            }

            // Reversal detection.
            if (!double.IsNaN(baselineHigh) && cd.Close > baselineHigh) yang = true;
            if (!double.IsNaN(baselineLow) && cd.Close < baselineLow) yang = false;

            _kit.Smooth.Color = yang ? up : down;
            _kit.Smooth.StrokeWidth = yang ? 3 : 1;
            c.DrawLine(x, open_y, x, close_y, _kit.Smooth);

            // A rising candle sets the high baseline to its close, a falling one sets the low
            // baseline; the previous candle's close then widens the matching baseline, using the
            // max for highs and the min for lows.
            if (cd.Close >= cd.Open) baselineHigh = cd.Close; else baselineLow = cd.Close;
            if (i > 0)
            {
                var prev_candle = f.Display[i - 1];
                if (prev_candle.Close >= prev_candle.Open)
                    baselineHigh = Math.Max(double.IsNaN(baselineHigh) ? prev_candle.Close : baselineHigh, prev_candle.Close);
                else
                    baselineLow = Math.Min(double.IsNaN(baselineLow) ? prev_candle.Close : baselineLow, prev_candle.Close);
            }

            previous_x = x; previous_end_y = close_y;
        }
        _kit.Smooth.StrokeWidth = 1;
    }

    /// <summary>Width of the plain line a narrow candle body draws as.</summary>
    internal static int NarrowBody(float body) => body < 2.88f ? 1 : 3;

    /// <summary>
    /// Draws in two passes, all rising candles in the up colour and then all falling ones, so the
    /// fill colour is set once per pass; the body is 72% of the spacing, at least 1 px.
    /// </summary>
    private void DrawCandles(SKCanvas c, ChartFrame f, bool hollow = false)
    {
        var (from, to, spacing) = (f.Geometry.From, f.Geometry.To, f.Geometry.Spacing);
        float body = Math.Max(1, (float)(spacing * 0.72));
        var radius = Palette.CandleRadius;
        var up = Palette.Parse(f.Look.Up);
        var down = Palette.Parse(f.Look.Down);
        foreach (var risingPass in new[] { true, false })
        {
            _kit.Fill.Color = risingPass ? up : down;
            for (var i = from; i <= to; i++)
            {
                var cd = f.Display[i];
                // Direction comes from the delta sign when colouring by delta, otherwise from
                // close against open; zero delta and equal open and close both count as rising.
                if ((f.Look.CandleColorByDelta ? cd.Delta >= 0 : cd.Close >= cd.Open) != risingPass) continue;
                // Whole-pixel aligned so a stack of bars renders as one crisp mosaic instead of
                // blending across fractional boundaries.
                float x = (float)Math.Floor(f.Geometry.CandleX(i)), cx = x + 0.5f;
                // Top is the y of the higher of open and close and bot the y of the lower, so top
                // ≤ bot on screen.
                float high = (float)f.Geometry.PriceY(cd.High), low = (float)f.Geometry.PriceY(cd.Low);
                float top = (float)f.Geometry.PriceY(Math.Max(cd.Open, cd.Close));
                float bot = (float)f.Geometry.PriceY(Math.Min(cd.Open, cd.Close));

                // Hollow mode only outlines rising bodies at least 3 px wide: the wicks are drawn
                // above and below the body, and the body gets a 1 px rounded outline in the up
                // colour. Falling or narrower candles are filled as usual.
                if (hollow && risingPass && body >= 3)
                {
                    c.DrawRect(x, high, 1, Math.Max(0, top - high), _kit.Fill);                              // upper wick
                    c.DrawRect(x, bot, 1, Math.Max(0, low - bot), _kit.Fill);                                // lower wick
                    _kit.Smooth.Color = up; _kit.Smooth.StrokeWidth = 1;
                    float radius0 = Math.Min(radius, body / 2);
                    c.DrawRoundRect(cx - body / 2, top, body, Math.Max(1, bot - top), radius0, radius0, _kit.Smooth);    // hollow body outline
                    continue;
                }

                // Wick: one pixel wide, at least one pixel tall.
                float wickHeight = Math.Max(1, low - high);
                c.DrawRect(x, high, 1, wickHeight, _kit.Fill);

                // Under 4 px a body draws as a plain centred line.
                float bodyHeight = Math.Max(1, bot - top);
                if (body < 4)
                {
                    // Narrow bodies are 1 px below 2.88 px and 3 px otherwise; the integer offset
                    // (width-1)/2 shifts a 3 px line one pixel left so it is centred on the wick.
                    int width = NarrowBody(body);
                    c.DrawRect(x - (width - 1) / 2, top, width, bodyHeight, _kit.Fill);
                }
                else
                {
                    // Rounded body, radius capped at half its width or height.
                    float radius0 = Math.Min(radius, Math.Min(body, bodyHeight) / 2);
                    // The rounded body uses the round paint, which takes the pass's fill colour
                    // here.
                    _kit.Round.Color = _kit.Fill.Color;
                    c.DrawRoundRect(cx - body / 2, top, body, bodyHeight, radius0, radius0, _kit.Round);
                }
            }
        }
    }

    // Dispatches a chart type to its series renderer; any other type draws candles.
    private void DrawSeries(SKCanvas c, ChartFrame f, string type)
    {
        // Only "hollow" and "heikinHollow" pass hollow = true; every unmatched name, unknown ones
        // included, draws filled candles.
        switch (type)
        {
            case "bars": DrawBars(c, f); break;
            case "line": DrawCloseLine(c, f, false); break;
            case "area": DrawCloseLine(c, f, true); break;
            case "tpo": DrawTpo(c, f); break;
            case "vp": DrawVolumeProfileChart(c, f); break;
            case "pnf": DrawPointFigure(c, f); break;
            case "kagi": DrawKagi(c, f); break;
            default: DrawCandles(c, f, type is "hollow" or "heikinHollow"); break;
        }
    }
}
