/*
 * Draws a volume-profile study on the chart canvas. DrawProfile is the entry point: it turns the
 * study inputs into a ProfileOptions record, then draws past session profiles, naked POC lines and
 * past value-area lines, and finally the composite and current profiles with their POC and
 * value-area lines. The naked-POC pass and DrawPastValueAreas queue text into the shared
 * _pastLabels list, and DrawPastLabels then draws and empties it, so it must run after both.
 * ValueArea supplies the POC and value-area prices for every line drawn here. Several methods
 * restyle the shared _kit.Dashed paint, so each sets the properties it needs before drawing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using SkiaSharp;
using Welteno.App.Views;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Host;

namespace Welteno.App.Rendering;

public sealed partial class ChartRenderer
{
    /// <summary>
    /// Returns the pixel span of the time range [from, to), or null if it cannot be placed. Without
    /// columns it maps both ends through g.X. With columns it finds the first candle at or after
    /// from and the last candle before to, then widens the span by half a spacing on each side.
    /// Example: with Times [10,20,30], from 15 and to 30, a is 1 and b is 1, so the span covers
    /// candle 1 only.
    /// </summary>
    private static (double L, double R)? Span(ChartGeometry g, long from, long to, bool columns)
    {
        if (!columns) {
            var l = g.X(from);
            var r = g.X(to);
            return l is not null && r is not null ? (l.Value, r.Value) : null;
        }

        var times = g.Times;
        if (times.Length == 0) {
            return null;
        }

        var a = Array.BinarySearch(times, from);
        if (a < 0) {
            // A miss gives the complement of the insertion point, which is the index of the first
            // time after from.
            a = ~a;
        }

        var b = Array.BinarySearch(times, to - 1);
        if (b < 0) {
            // On a miss, step back one from the insertion point to get the last time at or before
            // to - 1.
            b = ~b - 1;
        }

        // The result is null when from lies after every candle or when no candle falls inside the
        // range.
        return a >= times.Length || b < a ? null : (g.CandleX(a) - g.Spacing / 2, g.CandleX(b) + g.Spacing / 2);
    }
    
    /// <summary>
    /// Draws the profile as a single polyline through the tip of each row, taken in price order. It
    /// starts on the axis at the lowest price and ends with a segment back to the axis at the
    /// highest. Each segment takes the inside colour if the row it ends at lies within [Low, High],
    /// and the outside colour otherwise. When leftward is set, the rows grow leftward from the
    /// right edge.
    /// </summary>
    private void DrawProfileOutline(
        SKCanvas c, ChartGeometry g, UiProfileLevel[] rows, SKRect area,
        (double? Poc, double? High, double? Low) levels, SKColor inside, SKColor outside,
        bool leftward = false)
    {
        if (rows.Length == 0 || area.Width <= 2) return;
        var ordered = rows.OrderBy(l => l.P).ToArray();
        // Starting the maximum at 1 avoids dividing by zero and keeps volumes below 1 from being
        // stretched to full width.
        var max = 1d;
        foreach (var l in ordered) max = Math.Max(max, l.V);
        // Removing the path effect makes the shared dashed paint draw solid lines for the outline.
        _kit.Dashed.PathEffect = null;
        _kit.Dashed.StrokeWidth = 1.4f;
        var origin = leftward ? area.Right : area.Left;
        SKPoint At(UiProfileLevel l) => new(origin + (leftward ? -1 : 1) * (float)(l.V / max * area.Width), (float)g.PriceY(l.P));
        bool InValue(UiProfileLevel l) => levels.Low is { } lo && levels.High is { } hi && l.P >= lo && l.P <= hi;
        var cur = new SKPoint(origin, (float)g.PriceY(ordered[0].P));
        foreach (var l in ordered) {
            var next = At(l);
            _kit.Dashed.Color = (InValue(l) ? inside : outside).WithAlpha(235);
            c.DrawLine(cur, next, _kit.Dashed);
            cur = next;
        }
        _kit.Dashed.Color = outside.WithAlpha(235);
        c.DrawLine(cur, new SKPoint(origin, cur.Y), _kit.Dashed);
        // Sets the stroke width back to 1 for the next user of the shared paint.
        _kit.Dashed.StrokeWidth = 1;
    }

    private void DrawProfile(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        // Clears labels left over from an earlier draw so that only this study's labels are
        // grouped and drawn.
        _pastLabels.Clear();
        var g = f.Geometry;
        
        // Uses the study's own session set when one exists. Otherwise it falls back to the
        // frame-wide past profiles and the current profile.
        var sessions = f.StudySessions.GetValueOrDefault(s.Study.Id);
        var sessionBars = sessions?.Past ?? f.SessionProfiles;
        var current = sessions is not null ? sessions.Current : f.Profile;
        // The profile column uses the width input but never takes more than half the plot.
        var split = Math.Min((float)s.Study.Input("width"), g.PlotWidth * 0.5f);
        var align = (int)s.Study.Input("align");
        // Align 1 pins the column to the left edge and align 2 centres it; any other value pins it
        // to the right. Example: with PlotWidth 800 and split 200, align 2 gives x = 300.
        var x = align switch { 1 => 0, 2 => g.PlotWidth / 2 - split / 2, _ => g.PlotWidth - split };
        var area = new SKRect(x, 0, x + split, g.Main.Bottom);
        var m = s.Study.Plots["va"];
        var style = new ChartRenderer.ProfileOptions(
            align,
            (int)s.Study.Input("mode"),
            s.Study.Inputs.TryGetValue("va", out var vaPct) ? vaPct : 70,
            s.Study.Input("labels") != 0,
            m.Visible && s.Study.Input("vaColor") == 1 ? Palette.Parse(m.Color) : null,
            s.Study.Plots["poc"].Visible ? Palette.Parse(s.Study.Plots["poc"].Color) : null,
            Swatch(s, "bar", "#7d8899").WithAlpha(150),
            (int)Math.Max(1, s.Study.Input("rows")),
            s.Study.Inputs.TryGetValue("opacity", out var op) ? (int)op : 100,
            Swatch(s, "buy", f.Look.Up),
            Swatch(s, "sell", f.Look.Down),
            s.Study.Inputs.TryGetValue("vaFade", out var vf) ? (int)vf : 50,
            s.Study.Input("deltaSide") == 0) {
                // The fill percentage is clamped to 0–60 and scaled to a byte alpha, so 40 becomes
                // 102.
                Gap = (float)s.Study.Input("gap"),
                ValueAreaFill = m.Visible
                    ? Palette.Parse(m.Color).WithAlpha((byte)(Math.Clamp(s.Study.Input("vaFill"), 0, 60) * 2.55))
                    : null,
                LabelPrices = s.Study.Input("labels") == 2,
                LabelSize = (float)Math.Clamp(s.Study.Input("labelSize"), 6, 18)
            };

        // Each past session is drawn at its start, at 60% of the session's pixel width and never
        // wider than split. A session is skipped if it is off-plot or if its bar would be under 6
        // px. Example: a session 100 px wide gets a 60 px bar when split is at least 60.
        if ((int)s.Study.Input("sessions") > 0) {
            foreach (var (fromTime, toTime, p) in sessionBars) {
                var l = f.Geometry.X(fromTime);
                if (l is not { } left) continue;
                var rightBound = f.Geometry.X(toTime);
                if (rightBound is not { } end || end < 0 || left > f.Geometry.PlotWidth) continue;
                var barWidth = Math.Min(split, (float)(end - left) * 0.6f);
                if (barWidth < 6) continue;
                DrawProfileBars(c, f, p.Levels, new SKRect((float)left, 0, (float)left + barWidth, f.Geometry.Main.Bottom),
                    style with { Align = 1, Labels = false });
            }
        }
            
        // A POC counts as naked only if no later watched session's profile touches it, as judged
        // by Touched, and no candle at or after the session's end trades through it.
        if (s.Study.Input("naked") == 1) {
            var depth = (int)Math.Max(1, s.Study.Input("nakedDepth"));
            // Takes the last nakedDepth sessions. Skip(0) keeps all of them when there are fewer
            // than the depth.
            var watched = sessionBars.Skip(Math.Max(0, sessionBars.Count - depth)).ToList();
            for (var i = 0; i < watched.Count; i++) {
                var (fromTime, toTime, sessionProfile) = watched[i];
                if (sessionProfile.Poc is not { } poc) continue;

                var touched = SessionProfileRules.Touched(poc, watched.Skip(i + 1).Select(x => x.Profile));
                for (var k = 0; !touched && k < f.Candles.Length; k++) {
                    touched = f.Candles[k].Time >= toTime && f.Candles[k].Low <= poc && f.Candles[k].High >= poc;
                }
                if (touched) continue;

                var yNaked = (float)g.PriceY(poc);
                if (yNaked < 0 || yNaked > g.Main.Bottom) continue;
                // The line starts at the session's end, or at 0 when that time has no x.
                var left = g.X(toTime) ?? 0;
                var plot = s.Study.Plots["naked"];
                if (plot.Visible) {
                    _kit.Dashed.Color = Palette.Parse(plot.Color).WithAlpha(200);
                    _kit.Dashed.PathEffect = Effect(plot.Line);
                    _kit.Dashed.StrokeWidth = (float)plot.Width;
                    c.DrawLine(Math.Max(0, (float)left), yNaked, g.PlotWidth, yNaked, _kit.Dashed);
                    var date = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(fromTime + 12 * 3600L));
                    _pastLabels.Add((poc, yNaked, $"nPOC {date:dd/MM}", Palette.Parse(plot.Color), Math.Max(2, (float)left)));
                }
            }
        }
        
        // Past value areas must run before DrawPastLabels so that their labels join the queue and
        // can be grouped with the nPOC labels.
        DrawPastValueAreas(c, f, s, sessionBars, style.ValueAreaPercent, area);
        
        DrawPastLabels(c, f, s, area);

        // The composite profile is drawn first, faint and without value area, POC or labels, so
        // the current profile sits on top of it.
        if (f.CompositeProfile.GetValueOrDefault(s.Study.Id) is { Levels.Length: > 0 } composite)
            DrawProfileBars(c, f, composite.Levels, area, style with {
                Bar = Palette.ProfileBar.WithAlpha(60),
                ValueArea = null, Poc = null, Labels = false, OutsideFade = 0
            });
        if (current is { Levels.Length: > 0 } pr) {
            DrawProfileBars(c, f, pr.Levels, area, style);
            // Passes the current session's start so the price labels line up with where that
            // session begins.
            DrawProfileLines(c, f, s, pr.Levels, area, style, sessions?.CurrentFrom);
        }
    }

    /// <summary>
    /// Draws horizontal POC, VAH and VAL lines for a profile, with a price tag and an optional name
    /// tag for each. It returns at once when both line inputs are 0.
    /// </summary>
    private void DrawProfileLines(SKCanvas c, ChartFrame f, StudyFrame s, UiProfileLevel[] levels, SKRect area, ProfileOptions o, long? sessionFrom = null)
    {
        if ((int)s.Study.Input("pocLine") == 0 && (int)s.Study.Input("vaLines") == 0) return;
        var g = f.Geometry;
        // Regroups rows into buckets of Rows ticks so the lines match the drawn row size. Example:
        // with Rows 4 and tick 0.25 the step is 1.0, so the rows at 100.25 and 100.75 merge into
        // one row at 100 with their volumes added.
        if (o.Rows > 1) {
            var step = o.Rows * f.Tick;
            levels = levels.GroupBy(l => Math.Floor(l.P / step))
                .Select(gr => new UiProfileLevel(gr.Key * step, gr.Sum(l => l.V), gr.Sum(l => l.B), gr.Sum(l => l.S)))
                .ToArray();
        }
        var (poc, high, low) = ValueArea(levels, o.ValueAreaPercent);
        var sessionX = 0f;
        // Walks back from the last candle to the first candle with the same session date.
        // sessionFrom, when given, is used instead, and the result is clamped to be at least 0.
        if (f.Candles.Length != 0) {
            var last = f.Candles[^1];
            var start = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(last.Time));
            var from = f.Candles.Length - 1;
            while (from > 0 &&
                   SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(f.Candles[from - 1].Time)) == start) {
                from--;
            }
            sessionX = Math.Max(0, (float)(g.X(sessionFrom ?? f.Candles[from].Time) ?? 0));
        }
        // Align 0 places the profile at the right, so its lines run from 0 to the column's left
        // edge. Align 1 runs them from the column's right edge to the plot end, and centred uses
        // the full width.
        var (x0, x1) = o.Align switch { 0 => (0f, area.Left), 1 => (area.Right, g.PlotWidth), _ => (0f, g.PlotWidth) };
        void Draw(double? value, string key, int style) {
            if (value is not { } level) return;
            var plot = s.Study.Plots[key];
            var y = (float)g.PriceY(level);
            if (y < 0 || y > g.Main.Bottom) return;
            _kit.Dashed.PathEffect = Effect(plot.Line);
            _kit.Dashed.StrokeWidth = (float)plot.Width;
            _kit.Dashed.Color = Palette.Parse(plot.Color).WithAlpha(230);
            c.DrawLine(x0, y, x1, y, _kit.Dashed);
            var price = Format.Price(level, f.Tick);
            // The POC price tag appears only when pocCurrentSession is 1. Value-area tags default
            // to shown when vaCurrentSession is absent.
            var sessionLabel = key == "poc"
                ? s.Study.Input("pocCurrentSession") == 1
                : !s.Study.Inputs.TryGetValue("vaCurrentSession", out var current) || current == 1;
            if (sessionLabel) {
                _kit.Text(c, price, Math.Max(x0 + 2, sessionX), y - 3, SKTextAlign.Left, _kit.MonoFont, _kit.Text50);
            }
            if (style > 0)
            {
                // VAH and VAL are told apart by comparing with high, so when the two prices are
                // equal both lines are named VAH.
                var label = $"{(key == "poc" ? "POC" : (level == high ? "VAH" : "VAL"))}: {price}";
                _kit.Text(c, label, LabelX(g, x0 + 2, label), y - 3, SKTextAlign.Left, _kit.SansFont, Palette.Parse(plot.Color));
            }
        }
        Draw(poc, "poc", (int)s.Study.Input("pocLine"));
        Draw(high, "va", (int)s.Study.Input("vaLines"));
        Draw(low, "va", (int)s.Study.Input("vaLines"));
    }

    /// <summary>
    /// Draws the queued past labels and empties the queue. When valEq is on, neighbouring levels
    /// are chained while each gap to the previous level stays within valEqTicks ticks. The tiny
    /// extra term absorbs floating error for equal prices. Each group is drawn as one text at the
    /// highest level's y and colour, placed from the leftmost x. Example: with tick 0.25 and
    /// valEqTicks 1, the levels 100, 100.25 and 100.75 form the groups {100, 100.25} and {100.75}.
    /// </summary>
    private void DrawPastLabels(SKCanvas c, ChartFrame f, StudyFrame s, SKRect area)
    {
        var g = f.Geometry;
        var drawn = _pastLabels.OrderBy(l => l.Level).ToList();
        _pastLabels.Clear();
        var equalize = s.Study.Input("valEq") == 1;
        var tolerance = Math.Max(0, s.Study.Input("valEqTicks")) * f.Tick + f.Tick * 1e-6;
        for (var i = 0; i < drawn.Count;) {
            var j = i + 1;
            if (equalize) while (j < drawn.Count && drawn[j].Level - drawn[j - 1].Level <= tolerance) j++;
            var group = drawn.GetRange(i, j - i);
            var first = group.MaxBy(l => l.Level);
            var label = group.Count == 1 ? first.Label
                : ValEqLabel(group.OrderByDescending(l => l.Level).Select(l => l.Label).ToList(), s.Study.Input("valEqNames") != 0);
            var left = group.Min(l => l.X);
            // Keep the fallback inside the profile column so swapping sides never moves labels across the plot.
            _kit.Text(c, label, PastLabelX(g, s, area, left, label), first.Y - 3, SKTextAlign.Left, _kit.SansFont, first.Color);
            i = j;
        }
    }

    /// <summary>
    /// With names, the result lists every label from highest level down. Without names, it keeps
    /// the last word of each label and shows it only if all labels share one and it contains '/'.
    /// So nPOC labels with the same dd/MM suffix yield that suffix, while pVAH and pVAL yield a
    /// bare "ValEQ".
    /// </summary>
    public static string ValEqLabel(IReadOnlyList<string> names, bool withNames)
    {
        if (withNames) return "ValEQ " + string.Join(" · ", names);
        var unique = names.Select(n => n.Split(' ').LastOrDefault() ?? "").Distinct().ToList();
        return unique.Count == 1 && unique[0].Contains('/') ? "ValEQ " + unique[0] : "ValEQ";
    }

    /// <summary>
    /// When pastLabels is 1, the label's right end is placed 4 px left of the profile column (align
    /// 0) or of the plot's right edge. It never starts left of x + 3.
    /// </summary>
    private float PastLabelX(ChartGeometry g, StudyFrame s, SKRect profileArea, float x, string label)
    {
        if (s.Study.Input("pastLabels") != 1) return LabelX(g, x, label);
        var profileX = s.Study.Input("align") == 0 ? profileArea.Left : g.PlotWidth;
        return Math.Max(x + 3, profileX - _kit.SansFont.MeasureText(label) - 4);
    }

    /// <summary>
    /// Draws VAH and VAL lines for the last pastVaDepth sessions, each spanning its own session.
    /// Mode 0 draws nothing and mode 2 keeps only the newest session. A level is dropped once a
    /// later watched profile or any candle from the session end onward reaches it, and each line
    /// drawn also queues a label.
    /// </summary>
    private void DrawPastValueAreas(SKCanvas c, ChartFrame f, StudyFrame s, IReadOnlyList<(long From, long To, UiProfile Profile)> sessions, double percent, SKRect area)
    {
        var mode = (int)s.Study.Input("pastVa");
        if (mode == 0) return;
        
        var g = f.Geometry;
        int depth = (int)Math.Max(1, s.Study.Input("pastVaDepth"));
        var watched = sessions.Skip(Math.Max(0, sessions.Count - depth)).ToList();

        for (var i = 0; i < watched.Count; i++) {
            var (fromTime, toTime, p) = watched[i];

            var (_, high, low) = ValueArea(p.Levels, percent);
            if (high is { } vah) 
                DrawLevel(vah, "pastVah", "pVAH", fromTime, toTime, i);
            if (low is { } val)
                DrawLevel(val, "pastVal", "pVAL", fromTime, toTime, i);

            void DrawLevel(double level, string plotKey, string prefix, long fromTime, long toTime, int sessionIndex) {
                var plot = s.Study.Plots[plotKey];
                if (!plot.Visible) return;
                var fromX = g.X(fromTime);
                if (fromX is null) return;
                
                // If in Support mode, we only show the most recent session's SUPPORT lines.
                if (mode == 2 && sessionIndex != watched.Count - 1) return;

                var touched = SessionProfileRules.Touched(
                    level, watched.Skip(sessionIndex + 1).Select(x => x.Profile));
                if (!touched) {
                    for (var k = 0; k < f.Candles.Length; k++) {
                        var bar = f.Candles[k];
                        if (bar.Time >= toTime && bar.Low <= level && bar.High >= level) {
                            touched = true;
                            break;
                        }
                    }
                }
                if (touched) return;
                var y = (float)g.PriceY(level);
                // Skips levels that fall above the profile area or below its bottom.
                if (y < 0 || y > area.Height + area.Top) return;
                // A session ending at long.MaxValue is open-ended, so its line runs a spacing past
                // the plot edge.
                var right = toTime == long.MaxValue ? g.PlotWidth + g.Spacing2 : g.X(toTime);
                if (right is not { } r || r < fromX || fromX > g.PlotWidth) return;

                _kit.Dashed.Color = Palette.Parse(plot.Color).WithAlpha(200);
                _kit.Dashed.PathEffect = Effect(plot.Line);
                _kit.Dashed.StrokeWidth = (float)plot.Width;
                c.DrawLine((float)fromX, y, (float)r, y, _kit.Dashed);
                _pastLabels.Add((level, y, prefix, Palette.Parse(plot.Color), Math.Max(2, (float)fromX)));
            }
        }
    }

    /// <summary>
    /// Picks a row's colour, checking the cases in order. A POC row takes the POC colour when one
    /// is set. A value-area row takes full alpha in modes 1–3, otherwise the value-area colour with
    /// alpha at least 110, otherwise the plain colour. Any other row loses OutsideFade percent of
    /// its alpha, so alpha 150 with fade 50 gives 75. Opacity below 100 then scales the result, so
    /// 75 at 60% gives 45.
    /// </summary>
    public static SKColor ProfileTone(
        SKColor normal, bool inValueArea, bool isPoc, ProfileOptions o)
    {
        var restyled = o.Mode is 1 or 2 or 3;
        var color = isPoc && o.Poc is { } p
            ? p.WithAlpha(200)
            : inValueArea
                ? restyled ? normal.WithAlpha(255)
                    : o.ValueArea is { } va ? va.WithAlpha(Math.Max(normal.Alpha, (byte)110)) : normal
                : normal.WithAlpha((byte)(normal.Alpha * (1 - Math.Clamp(o.OutsideFade, 0, 100) / 100f)));
        return o.Opacity < 100 ? color.WithAlpha((byte)(color.Alpha * o.Opacity / 100f)) : color;
    }

    /// <summary>
    /// Finds the POC and value area over the rows sorted by price. The POC is the row with the
    /// largest volume. The area then grows one row at a time toward the larger neighbour, with ties
    /// going up, until it holds the target share or covers every row. Example: volumes [1,3,5,2]
    /// total 11, so 70% makes the target 7.7. The POC is index 2 with 5, the lower neighbour of 3
    /// beats 2, and the sum reaches 8, giving VAH at index 2 and VAL at index 1.
    /// </summary>
    private static (double? POC, double? VAH, double? VAL) ValueArea(UiProfileLevel[] levels, double percent)
    {
        if (levels.Length == 0) return (null, null, null);
        var prices = levels.OrderBy(l => l.P).ToArray();
        var total = prices.Sum(l => l.V);
        var target = total * Math.Clamp(percent, 1d, 100d) / 100d;
        var poc = 0;
        // The middle may be fractional, for example 1.5 for four rows, so tie distances are
        // measured from the true centre.
        var middle = (prices.Length - 1) / 2d;
        for (var i = 1; i < prices.Length; i++) {
            // Exact VPOC via the Dalton rule: ties break toward the session middle.
            if (prices[i].V > prices[poc].V ||
                prices[i].V == prices[poc].V && Math.Abs(i - middle) < Math.Abs(poc - middle))
                poc = i;
        }
        var low = poc;
        var high = poc;
        var sum = prices[poc].V;
        while (sum < target && (low > 0 || high < prices.Length - 1)) {
            // A value of -1 marks a side with no rows left, so the other side is taken while
            // volumes are non-negative.
            var below = low > 0 ? prices[low - 1].V : -1;
            var above = high < prices.Length - 1 ? prices[high + 1].V : -1;
            if (above >= below) {
                high++;
                sum += above;
            } else {
                low--;
                sum += below;
            }
        }
        return (prices[poc].P, prices[high].P, prices[low].P);
    }

    // Where a profile hangs. Split mode of profile rows draws a double-ended profile
    // around a center axis, so the row width shared between buyers and sellers is half.
    public static (float X, float Width) ProfileBase(int align, int mode, SKRect area, bool deltaBothSides = true) => mode switch
    {
        2 => (area.MidX, area.Width / 2), // Split is always center → even total width
        1 when align == 2 && deltaBothSides => (area.MidX, area.Width / 2), // delta both-sides is centre-axis
        _ => (align == 0 ? area.Right : area.Left, area.Width)
    };
}
