/*
 * Draws five study overlays on the main price pane with SkiaSharp: large trades as sized shapes, a
 * countdown panel for candle close and New York sessions, a daily VWAP with sigma bands and trade
 * markers, order-book action tags, and gamma exposure levels with linked products. Each method
 * takes the canvas, the chart frame and the study's frame, looks up its precomputed data in the
 * chart frame and returns early when there is nothing to draw. Every method except the timer panel
 * clips to the plot width and main pane bottom between Save and Restore, so shapes stay out of the
 * axis and lower panes. Three methods temporarily resize the shared sans font held by _kit and put
 * its size back before returning, so later text keeps its normal size.
 */
using System.Globalization;
using Avalonia;
using SkiaSharp;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.App.Rendering;

public sealed partial class ChartRenderer
{
    // Grosses transactions — taille relative dans la plage visible.
    private void DrawDeepTrades(
        SKCanvas c,
        ChartFrame f,
        StudyFrame s
    )
    {
        // Trades are keyed by study id; a study with no entry gets null and draws nothing.
        var list = f.DeepTrades.GetValueOrDefault(s.Study.Id);
        if (list is null || list.Count == 0) return;
        var g = f.Geometry;
        var d = s.Study;
        // Radius bounds in pixels: the minimum is clamped to 2–40 and the maximum to 4–80, never
        // below the minimum. With sizeMin 30 and sizeMax 10, mx becomes 30 and every bubble has
        // the same radius.
        float mn = (float)Math.Clamp(d.Input("sizeMin"), 2, 40);
        float mx = Math.Max(mn, (float)Math.Clamp(d.Input("sizeMax"), 4, 80));
        // Opacities are percentages from 5 to 100, with the maximum raised to the minimum if set
        // lower.
        double oMin = Math.Clamp(d.Input("opacityMin"), 5, 100);
        double oMax = Math.Max(oMin, Math.Clamp(d.Input("opacityMax"), 5, 100));
        // Percent to byte by ×2.55, so 100 gives 255 and 40 gives 102; 0 disables the outline on
        // non-scattered trades.
        byte ring = (byte)(Math.Clamp(d.Input("ringOpacity"), 0, 100) * 2.55);
        // Minimum, mean and population standard deviation of the sizes across the whole list drive
        // the size scale.
        double min = list.Min(t => t.Size);
        double mean = list.Average(t => t.Size);
        double sd = Math.Sqrt(
            list.Average(t => (t.Size - mean) * (t.Size - mean))
        );
        // Top of the size scale is mean + sigma × sd, kept at least min + 1 so hi − min is never
        // zero. Sizes 10, 20, 30 give mean 20 and sd ≈ 8.16; with sigma 2, hi ≈ 36.3.
        double hi = Math.Max(
            min + 1,
            mean + Math.Clamp(d.Input("sigma"), 0.5, 10) * sd
        );
        var textC = Palette.Parse(d.Plots["text"].Color);
        // Volume labels need the label input at exactly 1 and a visible text plot.
        bool labels = d.Input("label") == 1 && d.Plots["text"].Visible;
        c.Save();
        c.ClipRect(
            new SKRect(0, 0, g.PlotWidth, g.Main.Bottom),
            antialias: false
        );
        using var fill = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
        using var edge = new SKPaint
        {
            IsAntialias = true,
            Style = SKPaintStyle.Stroke
        };
        using var path = new SKPath();
        // The sans font object is shared and resized per label below, so its size is saved here
        // and restored after the loop.
        var sans = _kit.SansFont;
        float fontSize = sans.Size;
        foreach (var t in list)
        {
            // Side and battle kind pick one of four plot styles; a hidden style skips that trade.
            bool battle = t.Kind == DeepTradeKind.Battle;
            var ps = d.Plots[
                t.Buy
                    ? battle ? "buyBattle" : "buy"
                    : battle ? "sellBattle" : "sell"
            ];
            if (!ps.Visible) continue;
            // A trade whose time yields no x position is skipped.
            double? cx = g.CandleXAt(t.Time);
            if (cx is null) continue;
            float x = (float)(double)cx;
            float y = (float)g.PriceY(t.Price);
            // Size normalised to 0–1 and clamped, so trades above hi get the largest radius. From
            // the example above, size 30 gives k ≈ 0.76, and with radii 4–20 that is r ≈ 16.2.
            float k = (float)Math.Clamp((t.Size - min) / (hi - min), 0, 1);
            float r = mn + (mx - mn) * k;
            var color = Palette.Parse(ps.Color);
            // Scattered trades are drawn as outline only: no fill, a fully opaque edge and a
            // stroke one pixel wider.
            bool lifted = t.Kind == DeepTradeKind.Scattered;
            // Fill opacity follows the same k as the radius, from opacityMin at the smallest trade
            // to opacityMax at hi and above.
            fill.Color = color.WithAlpha(
                (byte)((oMin + (oMax - oMin) * k) * 2.55)
            );
            edge.Color = color.WithAlpha(lifted ? (byte)255 : ring);
            edge.StrokeWidth =
                (float)(Math.Max(1, ps.Width) + (lifted ? 1 : 0));
            edge.PathEffect = Effect(ps.Line);
            // One path is reused for every trade and must be cleared before each shape.
            path.Reset();
            switch (t.Kind)
            {
                // Walls are squares with half-side 0.9 r.
                case DeepTradeKind.Wall:
                    path.AddRect(
                        new SKRect(
                            x - r * 0.9f,
                            y - r * 0.9f,
                            x + r * 0.9f,
                            y + r * 0.9f
                        )
                    );
                    break;
                // Battles are diamonds reaching 1.25 r from the centre in each direction.
                case DeepTradeKind.Battle:
                    path.MoveTo(x, y - r * 1.25f);
                    path.LineTo(x + r * 1.25f, y);
                    path.LineTo(x, y + r * 1.25f);
                    path.LineTo(x - r * 1.25f, y);
                    path.Close();
                    break;
                // Every other kind is a circle of radius r.
                default:
                    path.AddCircle(x, y, r); break;
            }
            if (!lifted) c.DrawPath(path, fill);
            // The edge is skipped only when the trade is filled and the ring opacity is zero.
            if (lifted || ring > 0) c.DrawPath(path, edge);
            // Le volume dans la bulle, taille proportionnelle.
            if (labels && r >= 9)
            {
                // Labels appear only on bubbles of radius 9 or more, with font size 0.8 r clamped
                // to 8–14; the baseline offset of 0.36 × size brings the digits near the vertical
                // centre.
                sans.Size = Math.Clamp(r * 0.8f, 8, 14);
                _kit.Text(
                    c,
                    t.Size.ToString(CultureInfo.InvariantCulture),
                    x,
                    y + sans.Size * 0.36f,
                    SKTextAlign.Center,
                    _kit.SansFont,
                    lifted ? color : textC
                );
            }
        }
        // Restores the size saved before the loop.
        sans.Size = fontSize;
        c.Restore();
    }

    // Minuteries — Welteno ne livre pas l'échéance d'une bougie ni les
    // horaires des marchés : tout se calcule depuis l'horloge système.
    private void DrawTimers(
        SKCanvas c,
        ChartFrame f,
        StudyFrame s
    )
    {
        // Formats a remaining time: one hour or more as "1 h 05", less as "04:07".
        static string Span(TimeSpan left) =>
            left.TotalHours >= 1
                ? $"{(int)left.TotalHours} h {left.Minutes:00}"
                : $"{left.Minutes:00}:{left.Seconds:00}";
        var g = f.Geometry;
        var lines = new List<string>();
        var now = DateTimeOffset.UtcNow;
        // Candle close is the last candle's time plus the timeframe, read as Unix seconds; a zero
        // timeframe, no candles or a close already past shows no candle line.
        if (g.Timeframe > 0 && f.Candles.Length > 0)
        {
            var close = DateTimeOffset.FromUnixTimeSeconds(
                f.Candles[^1].Time + g.Timeframe
            );
            if (close > now)
                lines.Add(
                    Lang.T(
                        $"Bougie : {Span(close - now)}"
                    )
                );
        }
        // Les sessions New-Yorkaises pilotent cash et Globex.
        var ny = TimeZoneInfo.ConvertTime(now, FriendStudies.NewYork);
        // Fractional minute of the New York day, e.g. 09:45:30 gives 585.5.
        double minute = ny.Hour * 60 + ny.Minute + ny.Second / 60.0;
        // Time left until a minute of the New York day, the next day's when it has already passed.
        TimeSpan Shown(double target) => TimeSpan.FromMinutes(target > minute ? target - minute : target + 1440 - minute);
        // The weekly break in New York time runs from Friday 17:00 through Sunday before 18:00.
        bool closedWeek =
            ny.DayOfWeek == DayOfWeek.Saturday
            || (ny.DayOfWeek == DayOfWeek.Sunday && ny.Hour < 18)
            || (ny.DayOfWeek == DayOfWeek.Friday && ny.Hour >= 17);
        // Minutes 570 to 960 are 09:30 to 16:00: inside that range the line counts down to 16:00,
        // otherwise to the next 09:30; during the weekly break the cash line is left out.
        if (s.Study.Input("cash") == 1 && !closedWeek)
            lines.Add(
                minute >= 570 && minute < 960
                    ? Lang.T(
                        $"Cash US : clôture dans {Span(Shown(960))}"
                    )
                    : Lang.T(
                        $"Cash US : ouverture dans {Span(Shown(570))}"
                    )
            );
        // Minutes 1020 to 1080 are the daily 17:00–18:00 pause: inside it the line counts to
        // 18:00, otherwise to the next 17:00, and during the weekly break only the closed notice
        // appears.
        if (s.Study.Input("globex") == 1)
            lines.Add(
                closedWeek
                    ? Lang.T("Globex : fermé (week-end)")
                    : minute >= 1020 && minute < 1080
                        ? Lang.T(
                            $"Globex : réouverture dans {Span(Shown(1080))}"
                        )
                        : Lang.T(
                            $"Globex : pause dans {Span(Shown(1020))}"
                        )
            );
        // With every line switched off or empty, no panel is drawn.
        if (lines.Count == 0) return;
        float size = (float)Math.Clamp(s.Study.Input("size"), 8, 24);
        float saved = _kit.SansFont.Size;
        _kit.SansFont.Size = size;
        // Panel width is the widest line plus 16 px; each line takes size + 4 px plus 10 px
        // padding overall.
        float width =
            lines.Max(line => DrawKit.Measure(line, _kit.SansFont)) + 16;
        float height = lines.Count * (size + 4) + 10;
        // Corner 0 is top-left, 1 top-right, 2 bottom-left, and any other value bottom-right; top
        // panels sit 28 px down.
        int corner = (int)s.Study.Input("corner");
        float x = corner is 0 or 2 ? 8 : g.PlotWidth - width - 8;
        float y = corner is 0 or 1 ? 28 : g.Main.Bottom - height - 8;
        _kit.Rect(
            c,
            x,
            y,
            width,
            height,
            Swatch(s, "back", "#141820").WithAlpha((byte)215)
        );
        var ink = Swatch(s, "text", "#c9d1dc");
        // Baseline of line i is y + 5 + (i + 1)(size + 4) − 4, so at size 12 the first line sits
        // 17 px below the panel top.
        for (int index = 0; index < lines.Count; index++)
            _kit.Text(
                c,
                lines[index],
                x + 8,
                y + 5 + (index + 1) * (size + 4) - 4,
                SKTextAlign.Left,
                _kit.SansFont,
                ink
            );
        // Restores the font size changed for the panel.
        _kit.SansFont.Size = saved;
    }

    // VWAP journalier, bandes d'écart sigma et trades exécutés.
    private void DrawVwapSigma(
        SKCanvas c,
        ChartFrame f,
        StudyFrame s
    )
    {
        // A plot missing from the study counts as hidden here, whereas direct Plots[...] lookups
        // below require the key to exist.
        bool Shown(string key) =>
            s.Study.Plots.TryGetValue(key, out var plot) && plot.Visible;
        var view = f.Sigma.GetValueOrDefault(s.Study.Id);
        if (view is null) return;
        var g = f.Geometry;
        c.Save();
        c.ClipRect(
            new SKRect(0, 0, g.PlotWidth, g.Main.Bottom),
            antialias: false
        );
        using var line = new SKPaint
        {
            IsAntialias = true,
            StrokeWidth = 1,
            Style = SKPaintStyle.Stroke
        };
        // Bands need showBands non-zero and at least two band points.
        if (s.Study.Input("showBands") != 0 && view.Bands.Count > 1)
        {
            var labels = new PlotLabels();
            var textStyle = TextStyleOf(s.Study);
            // Nine curves: level 0 is the VWAP in the vwapLine style, ±1 to ±4 are bands in the
            // bandLine style, with the ±3 bands drawn more opaque than the others.
            for (int level = -4; level <= 4; level++)
            {
                string key = level == 0 ? "vwapLine" : "bandLine";
                if (!s.Study.Plots[key].Visible) continue;
                line.Color = Palette.Parse(s.Study.Plots[key].Color)
                    .WithAlpha(
                        (byte)(
                            level == 0
                                ? 220
                                : Math.Abs(level) == 3 ? 200 : 110
                        )
                    );
                line.StrokeWidth = (float)Math.Max(1, s.Study.Plots[key].Width);
                line.PathEffect = Effect(s.Study.Plots[key].Line);
                using var path = new SKPath();
                bool started = false;
                // Le dernier point visible de cette courbe, pour son étiquette.
                (float X, float Y, double Value)? last = null;
                foreach (var sigma in view.Bands)
                {
                    // Each point is placed 60 seconds after its band time, at price vwap + level ×
                    // sd; vwap 5000, sd 4 and level −2 give 4992.
                    double? cx = g.X(sigma.Time + 60);
                    if (cx is null) continue;
                    float y = (float)g.PriceY(
                        sigma.Vwap + level * sigma.Sd
                    );
                    // Points without an x position are skipped but do not break the curve; the
                    // next placed point connects to the previous one.
                    if (!started) path.MoveTo((float)(double)cx, y);
                    else path.LineTo((float)(double)cx, y);
                    started = true;
                    last = ((float)(double)cx, y, sigma.Vwap + level * sigma.Sd);
                }
                c.DrawPath(path, line);
                // L'étiquette du VWAP et des bandes sigma suit la courbe.
                if (s.Study.PlotLabels > 0 && last.HasValue)
                {
                    var point = last.Value;
                    // Level 0 takes its name from the study definition when a vwapLine plot is
                    // defined, else "VWAP"; other levels read like "+2σ" or "-3σ".
                    int at = Array.FindIndex(
                        s.Def.Plots,
                        d => d.Key == key
                    );
                    string name = level == 0
                        ? at >= 0
                            ? Studies.PlotName(
                                s.Study,
                                s.Def,
                                at
                            )
                            : "VWAP"
                        : $"{level:+0;-0}σ";
                    // PlotLabels 2 appends the formatted price to the name; any other positive
                    // value shows the name only.
                    labels.Add(
                        new PlotLabels.Label(
                            point.X,
                            point.Y,
                            s.Study.PlotLabels == 2
                                ? name
                                    + "  "
                                    + Format.Price(point.Value, f.Tick)
                                : name,
                            Palette.Parse(s.Study.Plots[key].Color),
                            s.Study.PlotLabelsLeft
                                ? PlotLabelPlace.LeftEdge
                                : PlotLabelPlace.After,
                            textStyle.Color,
                            textStyle.Back
                        )
                    );
                }
            }
            // The paint is reset because the trade segments below reuse it undashed at width 1.
            line.PathEffect = null;
            line.StrokeWidth = 1;
            // Labels are collected across all curves and drawn in one pass.
            labels.Draw(
                c,
                _kit,
                new SKRect(0, 0, g.PlotWidth, g.Main.Bottom),
                LabelsDrawn
            );
        }
        // Les trades : triangle d'entrée, segment et marqueur de sortie.
        float mark = (float)Math.Clamp(
            s.Study.Input("markSize"),
            4,
            24
        );
        // These four plots are looked up directly, so the study must define them.
        var buy = Palette.Parse(s.Study.Plots["buy"].Color);
        var sell = Palette.Parse(s.Study.Plots["sell"].Color);
        var win = Palette.Parse(s.Study.Plots["win"].Color);
        var loss = Palette.Parse(s.Study.Plots["loss"].Color);
        using var fill = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
        foreach (var trade in view.Trades)
        {
            // A trade whose entry has no x position is skipped entirely, even if its exit could be
            // placed.
            double? entry = g.X(trade.EntryTime);
            if (entry is null) continue;
            float ex = (float)(double)entry;
            float ey = (float)g.PriceY(trade.EntryPrice);
            // Zero or negative points count as a loss.
            var result = trade.Points > 0 ? win : loss;
            var exit = g.X(trade.ExitTime);
            // The segment and exit dot need an exit position and a visible win or loss plot.
            if (exit is not null)
            {
                float sx = (float)(double)exit;
                if (Shown(trade.Points > 0 ? "win" : "loss"))
                {
                    line.Color = result.WithAlpha(150);
                    c.DrawLine(
                        ex,
                        ey,
                        sx,
                        (float)g.PriceY(trade.ExitPrice),
                        line
                    );
                    // Open trades get a faint exit dot at alpha 90.
                    fill.Color =
                        trade.Status == "OPEN"
                            ? result.WithAlpha(90)
                            : result;
                    c.DrawCircle(
                        sx,
                        (float)g.PriceY(trade.ExitPrice),
                        mark / 3,
                        fill
                    );
                }
            }
            if (!Shown(trade.Long ? "buy" : "sell")) continue;
            fill.Color = trade.Long ? buy : sell;
            // The triangle's tip sits on the entry price with its base 0.9 mark below for longs
            // and above for shorts.
            int side = trade.Long ? 1 : -1;
            using var path = new SKPath();
            path.MoveTo(ex, ey);
            path.LineTo(ex - mark / 2, ey + side * mark * 0.9f);
            path.LineTo(ex + mark / 2, ey + side * mark * 0.9f);
            path.Close();
            c.DrawPath(path, fill);
        }
        // Restores the canvas state from the clip set before the bands.
        c.Restore();
    }

    // Actions du carnet : une étiquette à l'heure et au prix de chacune.
    private void DrawBookActs(
        SKCanvas c,
        ChartFrame f,
        StudyFrame s
    )
    {
        // Actions are keyed by study id; missing or empty lists draw nothing.
        var acts = f.BookActs.GetValueOrDefault(s.Study.Id);
        if (acts is null || acts.Count == 0) return;
        var g = f.Geometry;
        c.Save();
        c.ClipRect(
            new SKRect(0, 0, g.PlotWidth, g.Main.Bottom),
            antialias: false
        );
        float sizeSaved = _kit.SansFont.Size;
        // Tag font size is markSize clamped to 1–16 px; each tag is 4 px taller than the font.
        _kit.SansFont.Size = (float)Math.Clamp(s.Study.Input("markSize"), 1d, 16d);
        float height = _kit.SansFont.Size + 4f;
        // Opacity is a percentage from 20 to 100 turned into a byte.
        byte alpha = (byte)(
            Math.Clamp(s.Study.Input("markOpacity"), 20d, 100d) * 2.55
        );
        var ink = Swatch(s, "text", "#0e1116");
        foreach (var act in acts)
        {
            double? cx = g.X(act.Time);
            if (cx is null) continue;
            double x = (double)cx;
            // Tags more than 30 px outside the plot horizontally, or more than one tag height
            // outside the main pane vertically, are skipped.
            if (x < -30 || x > g.PlotWidth + 30f) continue;
            float y = (float)g.PriceY(act.Price);
            if (y < -height || y > g.Main.Bottom + height) continue;
            // Ceded actions get a cross suffix and half the opacity.
            bool cancelled = act.State == BookActState.Ceded;
            string text =
                (act.Buyers ? "▲" : "▼")
                + BookActRules.Label(act.Kind)
                + (cancelled ? " ✕" : "");
            // Tag width is the measured text plus 6 px, centred on the action's time and price.
            float width = DrawKit.Measure(text, _kit.SansFont) + 6f;
            var rect = new SKRect(
                (float)x - width / 2,
                y - height / 2,
                (float)x + width / 2,
                y + height / 2
            );
            // Each kind has its own colour key; the shared rounded-rect paint is recoloured for
            // every tag.
            _kit.Round.Color = Swatch(
                s,
                BookActRules.Key(act.Kind),
                "#94a3b8"
            ).WithAlpha(cancelled ? (byte)(alpha / 2) : alpha);
            c.DrawRoundRect(rect, 3, 3, _kit.Round);
            _kit.Text(
                c,
                text,
                rect.MidX,
                rect.Bottom - 3,
                SKTextAlign.Center,
                _kit.SansFont,
                ink
            );
        }
        // Restores the font size changed for the tags.
        _kit.SansFont.Size = sizeSaved;
        c.Restore();
    }

    // Gamma : profil par strike, niveaux du produit et des produits liés.
    private void DrawGex(
        SKCanvas c,
        ChartFrame f,
        StudyFrame s
    )
    {
        // The gamma view belongs to the frame rather than to a study id.
        var view = f.Gex;
        if (view is null) return;
        var g = f.Geometry;
        c.Save();
        c.ClipRect(
            new SKRect(0, 0, g.PlotWidth, g.Main.Bottom),
            antialias: false
        );
        if (s.Study.Input("profile") != 0)
        {
            // Without a stored profile, one is built from the view; a missing or empty profile
            // draws nothing.
            var profile = view.Profile ?? GexRules.CashProfile(view, false);
            if (profile?.Rows is { Count: > 0 })
                DrawGexProfile(c, f, s, profile);
        }
        // Axis tags are collected here and drawn after Restore so they are not cut by the plot
        // clip.
        var axisTags = new List<(float Y, string Text, SKColor Color)>();
        if (view.Levels is not null)
        {
            bool labels = s.Study.Input("labels") != 0;
            bool colored = s.Study.Input("colors") == 1;
            bool onLeft = s.Study.Input("labelSide") == 1;
            // Étiquettes déjà posées, pour les empiler sans se croiser.
            var placed = new List<float>();
            // The filter lets a level through when its plot key is absent from the study or
            // visible.
            foreach (
                var level in GexRules.Select(
                    view.Levels,
                    s.Study.Input("scope") == 1,
                    key => !s.Study.Plots.TryGetValue(
                        key,
                        out var plot
                    ) || plot.Visible
                )
            )
            {
                float y = (float)g.PriceY(level.Price);
                // Levels above or below the main pane are skipped.
                if (y < 0 || y > g.Main.Bottom) continue;
                var style = s.Study.Plots.GetValueOrDefault(
                    GexRules.PlotKey(level)
                );
                // The colors input uses the level's plot colour when that plot exists; otherwise
                // the level's own colour.
                var color = colored && style is not null
                    ? Palette.Parse(style.Color)
                    : Palette.Parse(level.Color);
                _kit.Dashed.Color = color.WithAlpha(190);
                _kit.Dashed.PathEffect = Effect(style?.Line ?? "dashed");
                _kit.Dashed.StrokeWidth = (float)(style?.Width ?? 1);
                c.DrawLine(0, y, g.PlotWidth, y, _kit.Dashed);
                if (labels)
                {
                    // Labels start 3 px above their line and move up 11 px until none placed
                    // earlier is within 11 px. With one at 97, a new anchor of 100 moves to 89,
                    // then 78.
                    float anchor = y - 3;
                    while (
                        placed.Exists(p => Math.Abs(p - anchor) < 11)
                    )
                        anchor -= 11;
                    placed.Add(anchor);
                    _kit.Text(
                        c,
                        GexRules.Label(level),
                        onLeft ? 6 : g.PlotWidth - 4,
                        anchor,
                        onLeft
                            ? SKTextAlign.Left
                            : SKTextAlign.Right,
                        _kit.SansFont,
                        color
                    );
                }
                if (s.Study.AxisLabel)
                    axisTags.Add(
                        (
                            y,
                            Format.Price(level.Price, f.Tick),
                            color
                        )
                    );
            }
            // Produits liés : niveaux pointillés, zone autour des niveaux approchés.
            double zone = s.Study.Input("linkedZone") * f.Tick;
            foreach (var linked in view.Linked ?? Array.Empty<GexLinked>())
            {
                // Linked products not enabled for this study are skipped.
                if (
                    !GexRules.LinkedShown(
                        s.Study,
                        linked.Product,
                        linked.Underlying
                    )
                )
                    continue;
                // Approximated products use the lkEtf style, the rest lkIndex; a hidden style
                // skips the product, while a missing one falls back to level colours and dotted
                // lines.
                var linkStyle = s.Study.Plots.GetValueOrDefault(
                    linked.Approximate ? "lkEtf" : "lkIndex"
                );
                if (linkStyle is not null && !linkStyle.Visible) continue;
                foreach (
                    var level in GexRules.Select(
                        linked.Levels,
                        s.Study.Input("scope") == 1,
                        key => !s.Study.Plots.TryGetValue(
                            key,
                            out var plot
                        ) || plot.Visible
                    )
                )
                {
                    float y = (float)g.PriceY(level.Price);
                    if (y < 0 || y > g.Main.Bottom) continue;
                    var color = colored && linkStyle is not null
                        ? Palette.Parse(linkStyle.Color)
                        : Palette.Parse(level.Color);
                    // Approximated levels get a faint band of ±zone around the price.
                    if (linked.Approximate && zone > 0)
                    {
                        _kit.Fill.Color = color.WithAlpha(34);
                        c.DrawRect(
                            new SKRect(
                                0,
                                (float)g.PriceY(level.Price + zone),
                                g.PlotWidth,
                                (float)g.PriceY(level.Price - zone)
                            ),
                            _kit.Fill
                        );
                    }
                    _kit.Dashed.Color = color.WithAlpha(170);
                    _kit.Dashed.PathEffect = Effect(linkStyle?.Line ?? "dotted");
                    _kit.Dashed.StrokeWidth = (float)(linkStyle?.Width ?? 1);
                    c.DrawLine(0, y, g.PlotWidth, y, _kit.Dashed);
                    if (labels)
                    {
                        // The same placed list is shared with the product's own levels, so linked
                        // labels stack clear of them too.
                        float anchor = y - 3;
                        while (
                            placed.Exists(p => Math.Abs(p - anchor) < 11)
                        )
                            anchor -= 11;
                        placed.Add(anchor);
                        _kit.Text(
                            c,
                            GexRules.Label(level, linked.Underlying),
                            onLeft ? 6 : g.PlotWidth - 4,
                            anchor,
                            onLeft
                                ? SKTextAlign.Left
                                : SKTextAlign.Right,
                            _kit.SansFont,
                            color
                        );
                    }
                    if (s.Study.AxisLabel)
                        axisTags.Add(
                            (
                                y,
                                Format.Price(level.Price, f.Tick),
                                color
                            )
                        );
                }
            }
        }
        // Strikes of linked products are drawn only when linkedStrikes is non-zero.
        if (s.Study.Input("linkedStrikes") != 0)
            DrawGexStrikes(c, f, s, view);
        string? link = view.LinkedNote;
        // The linked note shows only when at least one linked product is enabled, one row lower
        // when the main note is also present.
        if (link is not null
            && Enumerable
                .Any(
                    view.Linked ?? Array.Empty<GexLinked>(),
                    linked =>
                        GexRules.LinkedShown(
                            s.Study,
                            linked.Product,
                            linked.Underlying
                        )
                )
        )
            _kit.Text(
                c,
                link,
                g.PlotWidth - 6,
                view.Note is null ? 14 : 28,
                SKTextAlign.Right,
                _kit.SansFont,
                Palette.Dim
            );
        string? note = view.Note;
        // The main note goes in the top-right corner in amber.
        if (note is not null)
            _kit.Text(
                c,
                note,
                g.PlotWidth - 6,
                14,
                SKTextAlign.Right,
                _kit.SansFont,
                Palette.Parse("#f59e0b")
            );
        // Axis tags are drawn after the clip is removed, in the order their levels were listed.
        c.Restore();
        foreach ((float y, string text, var color) in axisTags)
            AxisTag(c, f, text, y, color);
    }
}
