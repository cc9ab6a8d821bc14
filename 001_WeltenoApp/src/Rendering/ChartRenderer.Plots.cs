/*
 * Draws the chart's plot layers onto a Skia canvas: volume-profile bars with value-area fill and
 * level labels, bottom-anchored volume bars with an optional moving-average line, filled bands
 * between two series, study overlays and their axis tags on the main pane, and separate study
 * panes with their own vertical scale. DrawOverlay and DrawPane are the entry points per study;
 * they work out colours, shifts and scales, then hand each plot to DrawSeries, DrawMarkers or
 * DrawFill. Every routine reuses the shared `_path` and the `_kit` paints (Smooth, Round), setting
 * colour, width and path effect before each draw. DrawSeries clears the path effect on both of its
 * exits so later draws are not dashed.
 */
using System;
using System.Linq;
using SkiaSharp;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.App.Views;
namespace Welteno.App.Rendering;

public sealed partial class ChartRenderer
{
    void DrawProfileBars(SKCanvas c, ChartFrame f, UiProfileLevel[] levels, SKRect area, ProfileOptions o)
    {
        // An empty profile, or an area two pixels wide or less, draws nothing.
        if (levels.Length == 0 || area.Width <= 2) return;
        // With Rows above 1, levels are merged into buckets of Rows ticks keyed by Floor(P /
        // step), and each bucket sits at its lower edge. Example: Tick 0.25, Rows 4 gives step
        // 1.0, so levels at 100.25 and 100.75 both get key 100 and are summed into one level at
        // 100.0.
        if (o.Rows > 1)
        {
            double step = o.Rows * f.Tick;
            levels = levels.GroupBy(l => Math.Floor(l.P / step)).Select(gr =>
                new UiProfileLevel(gr.Key * step, gr.Sum(l => l.V), gr.Sum(l => l.B), gr.Sum(l => l.S))).ToArray();
        }
        var g = f.Geometry;
        // One row's height in pixels, measured as the screen span of Tick * Rows starting from
        // price 0.
        var h = (float)Math.Abs(g.PriceY(0) - g.PriceY(f.Tick * o.Rows));
        // Bar thickness is the row height less the gap, with the gap capped at half the row and
        // the result kept at least 1. Example: h 10 and Gap 3 give 7; Gap 8 is capped to 5, giving
        // 5.
        var th = Math.Max(1f, h - Math.Min(o.Gap, h / 2));
        var va = ValueArea(levels, o.ValueAreaPercent);
        // The band is painted only when the fill colour has some alpha and both bounds exist. It
        // reaches half a row past each bound so the outermost bars sit inside it. Opacity below
        // 100 scales the fill's alpha: alpha 200 at Opacity 50 becomes 100.
        if (o.ValueAreaFill is { Alpha: > 0 } fill && va.VAH is { } vah && va.VAL is { } val)
        {
            float top = (float)g.PriceY(vah) - h / 2, bottom = (float)g.PriceY(val) + h / 2;
            _kit.Rect(c, area.Left, top, area.Width, bottom - top,
                o.Opacity >= 100 ? fill : fill.WithAlpha((byte)(fill.Alpha * o.Opacity / 100f)));
        }

        // Buy and sell colours fall back to the chart's up and down colours.
        var buy = o.Buy ?? Palette.Parse(f.Look.Up);
        var sell = o.Sell ?? Palette.Parse(f.Look.Down);
        // Both scales start at 1, so an all-zero profile divides by 1 rather than 0. `max` is the
        // largest |B − S| in delta mode and the largest V otherwise; `peak` is the largest single
        // side and is used only by mode 2.
        double max = 1, peak = 1;
        foreach (var lv in levels)
        {
            max = Math.Max(max, o.Mode == 1 ? Math.Abs(lv.B - lv.S) : lv.V);
            peak = Math.Max(peak, Math.Max(lv.B, lv.S));
        }

        // ProfileBase gives the axis x and the width `w` that the longest bar fills.
        var (x, w) = ProfileBase(o.Align, o.Mode, area, o.DeltaBothSides);
        foreach (var lv in levels)
        {
            float y = (float)g.PriceY(lv.P);
            // Skips levels whose bar lies wholly above the top or below the main pane; the th
            // margin keeps bars that are only partly visible.
            if (y < -th || y > g.Main.Bottom + th) continue;
            // The value-area test includes both bounds. `poc` matches only a level whose price
            // equals va.POC exactly.
            bool inVa = va.VAL is { } l && va.VAH is { } hh && lv.P >= l && lv.P <= hh, poc = lv.P == va.POC;
            switch (o.Mode)
            {
                case 1: // delta - signed to its side
                    {
                        long d = lv.B - lv.S;
                        float width = (float)(Math.Abs(d) / max * w);
                        var color = (d >= 0 ? buy : sell).WithAlpha(150);
                        // With Align 2 and DeltaBothSides, negative deltas go left of the axis and
                        // positive ones right; otherwise every bar goes left only when Align is 0.
                        bool left = o.Align == 2 && o.DeltaBothSides ? d < 0 : o.Align == 0;
                        _kit.Rect(c, left ? x - width : x, y - th / 2, width, th,
                            ProfileTone(color, inVa, poc, o));
                        break;
                    }
                case 2: // bid x ask - sides out from the axis
                    {
                        // Both sides are scaled by `peak`, with buys drawn right of the axis and
                        // sells drawn left.
                        float b = (float)(lv.B / peak * w), a = (float)(lv.S / peak * w);
                        _kit.Rect(c, x, y - th / 2, b, th, ProfileTone(buy.WithAlpha(140), inVa, poc, o));
                        _kit.Rect(c, x - a, y - th / 2, a, th, ProfileTone(sell.WithAlpha(140), inVa, poc, o));
                        break;
                    }
                case 3: // bidask - two sides on one scale
                    {
                        // Sells are drawn next to the axis and buys are stacked beyond them, both
                        // on the `max` scale used for totals.
                        float sw = (float)(lv.S / max * w), bw = (float)(lv.B / max * w);
                        bool left = o.Align == 0;
                        _kit.Rect(c, left ? x - sw : x, y - th / 2, sw, th, ProfileTone(sell.WithAlpha(150), inVa, poc, o));
                        _kit.Rect(c, left ? x - sw - bw : x + sw, y - th / 2, bw, th, ProfileTone(buy.WithAlpha(150), inVa, poc, o));
                        break;
                    }
                default: // total
                    {
                        // Total mode sizes each bar by V / max.
                        float width = (float)(lv.V / max * w);
                        _kit.Rect(c, o.Align == 0 ? x - width : x, y - th / 2, width, th,
                            ProfileTone(o.Bar, inVa, poc, o));
                        break;
                    }
            }
        }

        // The label font size is changed only for these labels and restored afterwards.
        if (!o.Labels) return;
        float prev = _kit.SansFont.Size;
        if (o.LabelSize > 0) _kit.SansFont.Size = o.LabelSize;
        Level("POC", va.POC, o.Poc);
        Level("VAH", va.VAH, o.ValueArea);
        Level("VAL", va.VAL, o.ValueArea);
        _kit.SansFont.Size = prev;
        // Labels go on the area's left edge, with the tick-formatted price on its right edge.
        void Level(string name, double? v, SKColor? color)
        {
            // A level without a colour is one the options leave out.
            if (v is not { } price || color is not { } tint) return;
            float y = (float)g.PriceY(price);
            // A level outside the main pane's vertical range gets no label.
            if (y < 0 || y > g.Main.Bottom) return;
            _kit.Text(c, name, area.Left + 4, y - 2, SKTextAlign.Left, _kit.SansFont, tint);
            _kit.Text(c, Format.Price(price, f.Tick), area.Right - 4, y - 2, SKTextAlign.Right, _kit.SansFont, tint);
        }
    }
    void DrawVolume(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        // A hidden value plot hides the whole study, including its moving average.
        if (!s.Study.Plots["value"].Visible) return;
        var g = f.Geometry;
        // Starting at 1 keeps the division below finite when every visible volume is zero.
        double max = 1;
        for (int i = g.From; i <= g.To; i++)
            max = Math.Max(max, f.Candles[i].Volume);
        // The MA occupies the second plot; it must fit under the same ceiling or it draws past
        // the top of its own pane.
        if (s.Values.Length > 1 && s.Study.Plots.TryGetValue("ma", out var map) && map.Visible)
            for (int i = g.From; i <= g.To && i < s.Values[1].Length; i++)
                if (double.IsFinite(s.Values[1][i])) max = Math.Max(max, s.Values[1][i]);
        // Bars take up `height` percent of the main pane's height (18 when the input is absent),
        // anchored at its bottom. Example: a 500 px pane at 18 gives a 90 px band for the tallest
        // bar.
        double height = s.Study.Inputs.TryGetValue("height", out var pct) ? pct : 18;
        var band = g.Main.Height * (float)(height / 100);
        // Bars are 72% of the candle spacing wide, and at least one pixel.
        var w = Math.Max(1f, (float)(g.Spacing * 0.72));
        // Base alpha 115 is scaled by opacity: Opacity 50 gives 57.
        var alpha = (byte)(115 * s.Study.Opacity / 100);
        var up = Swatch(s, "up", f.Look.Up).WithAlpha(alpha);
        var down = Swatch(s, "down", f.Look.Down).WithAlpha(alpha);
        bool split = s.Study.Input("split") == 1;
        for (int i = g.From; i <= g.To; i++)
        {
            var candle = f.Candles[i];
            float v = (float)(candle.Volume / max) * band;
            float x = (float)g.CandleX(i) - w / 2;
            // Split bars put the sell share at the bottom and the buy share above it. Example: a
            // 60 px bar with Buy 300 and Sell 100 gets 15 px of sell and 45 px of buy.
            if (split && candle.Buy + candle.Sell > 0)
            {
                float sell = v * candle.Sell / (candle.Buy + candle.Sell);
                _kit.Rect(c, x, g.Main.Bottom - sell, w, sell, down);
                _kit.Rect(c, x, g.Main.Bottom - v, w, v - sell, up);
            }
            else _kit.Rect(c, x, g.Main.Bottom - v, w, v, candle.Close >= candle.Open ? up : down);
        }
        if (s.Values.Length > 1 && s.Study.Plots.TryGetValue("ma", out var ma) && ma.Visible)
        {
            _path.Reset();
            bool on = false;
            for (int i = g.From; i <= g.To; i++)
            {
                double v = s.Values[1][i];
                // A non-finite value breaks the line, and the next finite value starts a new
                // subpath.
                if (!double.IsFinite(v)) { on = false; continue; }
                // Uses the same `max` and band as the bars, so the line and bars share one scale.
                float y = g.Main.Bottom - (float)(v / max * band);
                if (on) _path.LineTo((float)g.CandleX(i), y); else _path.MoveTo((float)g.CandleX(i), y);
                on = true;
            }
            _kit.Smooth.Color = Palette.Parse(ma.Color);
            _kit.Smooth.StrokeWidth = (float)ma.Width;
            c.DrawPath(_path, _kit.Smooth);
        }
    }

    void DrawFill(SKCanvas c, ChartFrame f, double[] a, double[] b, SKRect pane,
                  double lo, double hi, SKColor above, SKColor below, int offset)
    {
        // Maps `lo` to the pane's bottom and `hi` to its top, linearly.
        float Y(double v) => pane.Bottom - (float)((v - lo) / (hi - lo)) * pane.Height;
        var g = f.Geometry;
        // From one candle back: the band - like a cloud - belongs to the segment that opens
        // off-screen. Without this a cloud slides out of existence tick by tick as it scrolls off
        // the left edge, and pops into existence again the moment it re-enters.
        for (int i = Math.Max(0, g.From - 1); i < g.To && i + 1 < a.Length; i++)
        {
            // A segment is skipped if any of its four corners is not finite.
            if (!double.IsFinite(a[i]) || !double.IsFinite(b[i]) ||
                !double.IsFinite(a[i + 1]) || !double.IsFinite(b[i + 1])) continue;
            float x0 = (float)g.CandleX(i + offset), x1 = (float)g.CandleX(i + 1 + offset);
            _path.Reset();
            _path.MoveTo(x0, Y(a[i]));
            _path.LineTo(x1, Y(a[i + 1]));
            _path.LineTo(x1, Y(b[i + 1]));
            _path.LineTo(x0, Y(b[i]));
            _path.Close();
            // The colour comes from comparing the sums of the segment's two ends, which is the
            // same as comparing their averages. Example: a = 10, 12 and b = 11, 10 give 22 ≥ 21,
            // so `above`.
            _kit.Round.Color = (a[i] + a[i + 1]) >= (b[i] + b[i + 1]) ? above : below;
            c.DrawPath(_path, _kit.Round);
        }
    }
    void DrawOverlay(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        var g = f.Geometry;
        int ofs = s.Study.Offset;
        // Full alpha is scaled by the study's opacity; the fills below use a fifth or a seventh of
        // it.
        byte alpha = (byte)(255 * s.Study.Opacity / 100);
        bool ma = s.Def.Type == "ma";
        if (ma && s.Study.Input("cloud") == 1)
        {
            // Cloud inputs are clamped to averages 1 to 8 and are 1-based, hence the `- 1` when
            // indexing Values.
            int lo = (int)Math.Clamp(s.Study.Input("cloudFast"), 1, 8);
            int hi = (int)Math.Clamp(s.Study.Input("cloudSlow"), 1, 8);
            // The cloud is drawn only between two different averages that are both on, and only
            // when all eight value arrays are present.
            if (lo != hi && MovingAverages.IsOn(s.Study, lo) && MovingAverages.IsOn(s.Study, hi) && s.Values.Length >= 8)
                DrawFill(c, f, s.Values[lo - 1], s.Values[hi - 1], g.Main, g.Lo, g.Hi,
                    Swatch(s, "cloudUp", f.Look.Up).WithAlpha((byte)(alpha / 5)),
                    Swatch(s, "cloudDown", f.Look.Down).WithAlpha((byte)(alpha / 5)), ofs);
        }
        // Bollinger and VWAP fill between value arrays 1 and 2, using one plot's colour for both
        // sides.
        if (s.Def.Type == "bollinger" && s.Study.Input("fill") == 1 && s.Values.Length >= 3)
            DrawFill(c, f, s.Values[1], s.Values[2], g.Main, g.Lo, g.Hi,
                Palette.Parse(s.Study.Plots["upper"].Color).WithAlpha((byte)(alpha / 7)),
                Palette.Parse(s.Study.Plots["upper"].Color).WithAlpha((byte)(alpha / 7)), ofs);
        if (s.Def.Type == "vwap" && s.Study.Input("fill") == 1 && s.Values.Length >= 3)
            DrawFill(c, f, s.Values[1], s.Values[2], g.Main, g.Lo, g.Hi,
                Palette.Parse(s.Study.Plots["up1"].Color).WithAlpha((byte)(alpha / 7)),
                Palette.Parse(s.Study.Plots["up1"].Color).WithAlpha((byte)(alpha / 7)), ofs);
        // The Ichimoku cloud fills between spans A and B, and the whole band uses the shift of
        // plot 2.
        if (s.Def.Type == "ichimoku" && s.Values.Length >= 4 &&
            s.Study.Plots["spanA"].Visible && s.Study.Plots["spanB"].Visible)
            DrawFill(c, f, s.Values[2], s.Values[3], g.Main, g.Lo, g.Hi,
                Palette.Parse(s.Study.Plots["spanA"].Color).WithAlpha((byte)(alpha / 5)),
                Palette.Parse(s.Study.Plots["spanB"].Color).WithAlpha((byte)(alpha / 5)),
                Studies.ShiftOf(s.Study, s.Def, 2));
        for (int p = 0; p < s.Def.Plots.Length && p < s.Values.Length; p++)
        {
            var plot = s.Def.Plots[p];
            var style = s.Study.Plots[plot.Key];
            // Each plot's own shift, which moves its trace by that many slots.
            int soon = Studies.ShiftOf(s.Study, s.Def, p);
            // Level and swatch plots are not drawn here.
            if (!style.Visible || plot.Kind is PlotKind.Level or PlotKind.Swatch) continue;
            if (plot.Kind is PlotKind.BuyMarker or PlotKind.SellMarker)
                DrawMarkers(c, f, s.Values[p], Palette.Parse(style.Color).WithAlpha(alpha), plot.Kind == PlotKind.BuyMarker,
                    s.Study.Inputs.TryGetValue("arrow", out var scale) ? (float)scale : 1, soon);
            else DrawSeries(c, f, s.Values[p], g.Main, g.Lo, g.Hi, style, soon, alpha,
                    ma && p < 8 && s.Study.Input(MovingAverages.Key("slope", p + 1)) == 1 ? (Swatch(s, "up", f.Look.Up), Swatch(s, "down", f.Look.Down)) : null);
        }
        // Overlay labels use the main price axis, leave out levels, and show values rounded to the
        // tick.
        CollectLabels(_labels, f, s, y => (float)g.PriceY(y), levels: false,
            value: v => Format.Price(TickMath.RoundToTick(v, f.Tick), f.Tick));
    }

    /// <summary>
    /// Axis tags for line studies drawn over the candles.
    /// </summary>
    void DrawOverlayTags(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        // With no candles there is no last value to tag.
        if (g.Count == 0) return;
        foreach (var s in f.Studies)
        {
            if (s.Def.Placement != StudyPlacement.Overlay || !s.Study.AxisLabel) continue;
            for (int p = 0; p < s.Def.Plots.Length && p < s.Values.Length; p++)
            {
                var plot = s.Def.Plots[p];
                var style = s.Study.Plots[plot.Key];
                if (!style.Visible || plot.Kind != PlotKind.Line) continue;
                // The tag shows the last value in the series, not the last visible one. It is
                // shown only while that value's y lies inside the main pane.
                double v = s.Values[p][g.Count - 1];
                if (!double.IsFinite(v)) continue;
                float y = (float)g.PriceY(v);
                if (y < 0 || y > g.Main.Bottom) continue;
                AxisTag(c, f, Format.Price(TickMath.RoundToTick(v, f.Tick), f.Tick),
                    y, Palette.Parse(style.Color));
            }
        }
    }
    void DrawSeries(SKCanvas c, ChartFrame f, double[] values, SKRect pane, double lo, double hi, PlotStyle style, int offset = 0, byte alpha = 255,
        (SKColor Up, SKColor Down)? slope = null)
    {
        // Maps `lo` to the pane's bottom and `hi` to its top.
        float Y(double v) => pane.Bottom - (float)((v - lo) / (hi - lo)) * pane.Height;
        var g = f.Geometry;
        _kit.Smooth.StrokeWidth = (float)style.Width;
        // The dash effect is set on the shared paint and cleared again on both exit paths.
        _kit.Smooth.PathEffect = Effect(style.Line);
        // A shifted trace is drawn at other slots than its values; widen the slice by the
        // shift's magnitude so the trace drawn is the trace that is there, clamped to the array.
        int i0 = Math.Max(0, g.From - Math.Max(0, offset) - 1);
        int i1 = Math.Min(values.Length - 1, g.To - Math.Min(0, offset) + 1);
        if (slope is (var up, var down))
        {
            // Per-segment rather than a path: Skia has no path with per-segment colour.
            for (int i = i0; i < i1; i++)
            {
                if (!double.IsFinite(values[i]) || !double.IsFinite(values[i + 1])) continue;
                // A rise or a flat step takes `up`, and a fall takes `down`.
                _kit.Smooth.Color = (values[i + 1] >= values[i] ? up : down).WithAlpha(alpha);
                c.DrawLine((float)g.CandleX(i + offset), Y(values[i]),
                    (float)g.CandleX(i + 1 + offset), Y(values[i + 1]), _kit.Smooth);
            }
            _kit.Smooth.PathEffect = null;
            return;
        }
        _path.Reset();
        bool on = false;
        // Round is coloured here for the isolated-value dots below.
        _kit.Round.Color = Palette.Parse(style.Color).WithAlpha(alpha);
        for (int i = i0; i <= i1; i++)
        {
            double v = values[i];
            if (!double.IsFinite(v)) { on = false; continue; }
            float x = (float)g.CandleX(i + offset), y = Y(v);
            if (on) _path.LineTo(x, y); else _path.MoveTo(x, y);
            // A single valid value between NaNs draws nothing as a path, so a dot.
            if (!on && (i + 1 >= values.Length || !double.IsFinite(values[i + 1])))
                c.DrawCircle(x, y, Math.Max(1.5f, (float)style.Width), _kit.Round);
            on = true;
        }
        _kit.Smooth.Color = Palette.Parse(style.Color).WithAlpha(alpha);
        c.DrawPath(_path, _kit.Smooth);
        _kit.Smooth.PathEffect = null;
    }
    /// <summary>
    /// Markers below (buys) or above (sells) their value, drawn as triangles.
    /// </summary>
    void DrawMarkers(SKCanvas c, ChartFrame f, double[] values, SKColor color, bool buy, float scale = 1, int offset = 0)
    {
        var g = f.Geometry;
        _kit.Round.Color = color;
        // Marker size is 0.7 of the spacing clamped to 2–5 px, times the scale clamped to 0.5–4;
        // `off` keeps the tip one pixel clear of the value. Example: spacing 10 and scale 2 give s
        // 10 and off 11.
        float s = Math.Clamp((float)g.Spacing * 0.7f, 2f, 5f) * Math.Clamp(scale, 0.5f, 4f), off = s + 1;
        // The index range is shifted by the offset so that each drawn slot, i + offset, stays
        // within From..To.
        for (int i = Math.Max(0, g.From - offset); i <= g.To - offset && i < values.Length; i++)
        {
            if (!double.IsFinite(values[i])) continue;
            // Buys sit below their value and sells above it; the tip faces the value and the base
            // is 1.5 s further away.
            float x = (float)g.CandleX(i + offset), y = (float)g.PriceY(values[i]) + (buy ? off : -off);
            _path.Reset();
            _path.MoveTo(x, y);
            _path.LineTo(x - s, y + (buy ? s * 1.5f : -s * 1.5f));
            _path.LineTo(x + s, y + (buy ? s * 1.5f : -s * 1.5f));
            _path.Close();
            c.DrawPath(_path, _kit.Round);
        }
    }

    void DrawPane(SKCanvas c, ChartFrame f, StudyFrame s, SKRect pane)
    {
        var g = f.Geometry;
        // The separator above the pane is drawn even when there is nothing to plot.
        _kit.Hairline(c, 0, pane.Top - 1, g.Width, pane.Top - 1, Palette.Border);
        if (g.From > g.To || s.Values.Length == 0) return;
        // The scale starts from the finite values of the visible plots across the visible candles.
        double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
        for (int p = 0; p < s.Def.Plots.Length; p++)
        {
            if (!s.Study.Plots[s.Def.Plots[p].Key].Visible) continue;
            for (int i = g.From; i <= g.To; i++)
            {
                double v = s.Values[p][i];
                if (!double.IsFinite(v)) continue;
                lo = Math.Min(lo, v);
                hi = Math.Max(hi, v);
            }
        }
        // With no finite value there is nothing to scale, so the pane stays empty.
        if (!double.IsFinite(lo)) return;
        // A delta pane's wicks are candle-local, so the scale must contain them like everything
        // else - else they draw off the pane's own edge.
        bool wicks = s.Def.Type == "delta" && s.Study.Input("wicks") == 1 && s.Study.Input("pct") == 0;
        // CVD's candles come from candle data, not the plot values - their bodies and wicks must
        // also fit, when on, or they are what runs past the edge.
        bool bodies = s.Def.Type == "cvd" && s.Study.Input("candles") == 1;
        if (wicks || bodies)
            for (int i = g.From; i <= g.To && i < f.Candles.Length; i++)
            {
                var candle = f.Candles[i];
                // For CVD, `cumm` is the running value before this candle's delta. For delta wicks
                // it is 0, so the wick range is measured from zero.
                double cumm = bodies ? s.Values[0][i] - candle.Delta : 0;
                if (!double.IsFinite(cumm)) continue;
                lo = Math.Min(lo, cumm + candle.DeltaMin);
                hi = Math.Max(hi, cumm + candle.DeltaMax);
            }

        // A flat range is widened by 1 each way. Example: lo = hi = 5 becomes 4..6.
        if (hi <= lo) { lo -= 1; hi += 1; }
        // Delta's histogram is signed, so zero belongs on the axis whatever the data's range
        // (done before the padding, which then pads the stretched range instead of replacing it
        // and stranding the bars against an edge).
        if (Array.Exists(s.Def.Plots, p => p is { Kind: PlotKind.Histogram, Key: "delta" }))
        {
            // With negative values, the range is made symmetric around zero; otherwise it starts
            // at zero. Example: −30..80 becomes −80..80.
            if (lo < 0)
            {
                double max = Math.Max(Math.Abs(lo), Math.Abs(hi));
                lo = -max;
                hi = max;
            }
            else lo = 0;
        }

        // Pads the range by 6% at each end. Example: 0..100 becomes −6..106.
        double pad = (hi - lo) * 0.06;
        lo -= pad; hi += pad;
        float Y(double v) => pane.Bottom - (float)((v - lo) / (hi - lo)) * pane.Height;

        // The clip holds until the Restore below, so the axis values and tags after it may draw
        // outside the pane.
        c.Save();
        c.ClipRect(pane);
        float w = Math.Max(1f, (float)(g.Spacing * 0.72));
        byte alpha = (byte)(255 * s.Study.Opacity / 100);
        int ofs = s.Study.Offset;
        // RSI's band between its two levels, painted before the value so the line and its
        // label draw over the band.
        if (s.Def.Type == "rsi" && s.Study.Input("zone") == 1)
        {
            // Min and max let the zone draw whichever of the two inputs is larger.
            float upper = Y(s.Study.Input("upper")), lower = Y(s.Study.Input("lower"));
            _kit.Round.Color = Palette.Parse(s.Study.Plots["line"].Color).WithAlpha((byte)(alpha / 9));
            c.DrawRect(new SKRect(pane.Left, Math.Min(upper, lower), pane.Right, Math.Max(upper, lower)), _kit.Round);
        }
        // With four colours, bars that shrink against the previous bar are drawn paler.
        bool own = s.Study.Input("fourColors") == 1;
        // CVD's candles, read off the candles rather than the value plot.
        if (bodies && s.Values.Length > 0 && s.Study.Plots["value"].Visible)
        {
            var up = Swatch(s, "up", f.Look.Up).WithAlpha(alpha);
            var down = Swatch(s, "down", f.Look.Down).WithAlpha(alpha);
            // Each body runs from the value before the candle, `start`, to the value after it,
            // `had`. The wick spans start + DeltaMin to start + DeltaMax, and the colour shows
            // whether the value rose.
            for (int i = Math.Max(1, g.From); i <= g.To && i < f.Candles.Length; i++)
            {
                var candle = f.Candles[i];
                double had = s.Values[0][i], start = had - candle.Delta;
                if (!double.IsFinite(start) || !double.IsFinite(had)) continue;
                float x = (float)g.CandleX(i + ofs);
                var color = had >= start ? up : down;
                _kit.Rect(c, x - 0.5f, Y(start + candle.DeltaMax), 1f,
                    Math.Max(1f, Y(start + candle.DeltaMin) - Y(start + candle.DeltaMax)), color);
                _kit.Rect(c, x - w / 2, Math.Min(Y(start), Y(had)), w, Math.Max(1f, Math.Abs(Y(had) - Y(start))), color);
            }
        }
        for (int p = 0; p < s.Def.Plots.Length; p++)
        {
            var plot = s.Def.Plots[p];
            var style = s.Study.Plots[plot.Key];
            if (!style.Visible || plot.Kind == PlotKind.Swatch) continue;
            // CVD's value plot is drawn as the candles above.
            if (bodies && p == 0) continue;
            if (plot.Kind is PlotKind.Histogram)
            {
                // Zero line that every histogram bar grows from.
                float y0 = Y(0);
                _kit.Hairline(c, 0, y0, pane.Right, y0, Palette.Grid);
                var pos = Palette.Parse(style.Color).WithAlpha(alpha);
                // Negative bars reuse the positive colour when the definition has its own
                // histogram colours; otherwise they take "histDown" for MACD or "down" for other
                // studies.
                var neg = OwnHistogramColors(s.Def) ? pos : Swatch(s, s.Def.Type == "macd" ? "histDown" : "down", f.Look.Down).WithAlpha(alpha);
                var pos2 = pos.WithAlpha((byte)(alpha / 2));
                var neg2 = neg.WithAlpha((byte)(alpha / 2));
                // A positive offset moves the start back so that bars shifted in from the left
                // still draw.
                for (int i = Math.Max(0, g.From - Math.Max(0, ofs)); i <= g.To && i < s.Values[p].Length; i++)
                {
                    double v = s.Values[p][i];
                    if (!double.IsFinite(v)) continue;
                    float y = Y(v);
                    var color = v >= 0 ? pos : neg;
                    // A bar whose sign disagrees with its candle's direction is a divergence
                    // (delta study only).
                    if (s.Def.Type == "delta" && s.Study.Input("divergence") == 1 &&
                        i < f.Candles.Length && (v >= 0) != (f.Candles[i].Close >= f.Candles[i].Open))
                        color = Swatch(s, "divergence", "#f0b429").WithAlpha(alpha);
                    // Bars shrinking against the previous bar's magnitude take the paler colour; the
                    // first bar, or one after a blank value, keeps its plain colour.
                    if (own && i > 0 && double.IsFinite(s.Values[p][i - 1]) && Math.Abs(v) < Math.Abs(s.Values[p][i - 1]))
                        color = v >= 0 ? pos2 : neg2;
                    // Each bar spans from the zero line to the value and is at least one pixel
                    // tall.
                    _kit.Rect(c, (float)g.CandleX(i + ofs) - w / 2, Math.Min(y, y0), w,
                        Math.Max(1f, Math.Abs(y0 - y)), color);
                    // Wicks span the candle's own delta range.
                    if (wicks && i < f.Candles.Length)
                        _kit.Rect(c, (float)g.CandleX(i + ofs) - 0.5f, Y(f.Candles[i].DeltaMax), 1f,
                            Math.Max(1f, Y(f.Candles[i].DeltaMin) - Y(f.Candles[i].DeltaMax)), color);
                }
            }
            else
                DrawSeries(c, f, s.Values[p], pane, lo, hi, style, ofs, alpha);
        }
        var labels = new PlotLabels();
        // Pane labels use this pane's scale, include levels, and are formatted by Studies.Value.
        CollectLabels(labels, f, s, Y, true, Studies.Value);
        labels.Draw(c, _kit, pane, LabelsDrawn);
        c.Restore();
        // Range-extreme ticks, like the panel's own price axis.
        AxisValue(c, f, Short(hi), pane.Top + 11);
        AxisValue(c, f, Short(lo), pane.Bottom - 2);
        for (int p = 0; p < s.Def.Plots.Length && s.Study.AxisLabel; p++)
        {
            var plot = s.Def.Plots[p];
            var style = s.Study.Plots[plot.Key];
            if (!style.Visible || plot.Kind == PlotKind.Level) continue;
            // The tag shows the last value in the series, and its y is clamped to 7 px inside the
            // pane.
            double v = s.Values[p][g.Count - 1];
            if (!double.IsFinite(v)) continue;
            float y = Math.Max(pane.Top + 7, Math.Min(Y(v), pane.Bottom - 7));
            // A negative histogram value is tagged in the same negative colour its bars use.
            AxisTag(c, f, Studies.Value(v), y, plot.Kind == PlotKind.Histogram && v < 0 && !OwnHistogramColors(s.Def) ? Swatch(s, s.Def.Type == "macd" ? "histDown" : "down", f.Look.Down) : Palette.Parse(style.Color));
        }
    }
}
