/*
 * Paints several chart layers onto a SkiaSharp canvas from a prepared ChartFrame: a footprint of
 * buy and sell volume by price for each candle, a marker for a paired instrument's implied price,
 * economic-event pills, shaded session zones, round-number levels and bubbles for large trades.
 * Each method reads its study's inputs and plot styles and turns prices and times into pixels
 * through the frame's geometry. It draws with paints and fonts shared through _kit. The footprint,
 * event and big-trade layers change shared font sizes and restore them before returning. Most
 * layers clip to the plot area between Save and Restore.
 */
using System.Globalization;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.App.Views;
using SkiaSharp;

namespace Welteno.App.Rendering;

public sealed partial class ChartRenderer
{
    /// <summary>
    /// Draws a column of price rows, centred on the candle's x, for each visible candle. The mode
    /// input chooses bid x ask bars, delta, total volume or buy percentage. The method also draws
    /// stacked-imbalance backgrounds, the point-of-control outline, the body outline,
    /// unfinished-auction marks and optional per-candle totals. A candle without footprint data
    /// gets only a plain body rectangle.
    /// </summary>
    private void DrawFootprint(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        var footprint = f.Find("footprint")!;
        var study = footprint.Study;
        int mode = (int)study.Input("mode");
        bool gradient = study.Input("colorsOnly") == 1;
        // The row count is clamped to at least 1, so a bucket is always at least one tick tall.
        int rows = Math.Max(1, (int)study.Input("rows"));
        int stacked = (int)study.Input("stacked");
        bool poc = study.Input("poc") != 0d;
        bool totals = study.Input("totals") == 1;
        bool unfinished = study.Input("unfinished") == 1;
        // w is half the column width. For example, a spacing of 40 px gives w = 18, so the column
        // spans 36 px.
        float w = Math.Max(1f, (float)(g.Spacing * 0.45));
        // Numbers are printed only when candles are at least 46 px apart and colours-only mode is
        // off.
        bool digits = g.Spacing >= 46 && !gradient;
        SKColor sell = Swatch(footprint, "sell", f.Look.Down), buy = Swatch(footprint, "buy", f.Look.Up);
        SKColor sellBg = sell.WithAlpha(140), buyBg = buy.WithAlpha(140);
        SKColor imbBuy = Swatch(footprint, "imbBuy", "#26e0c8");
        SKColor imbSell = Swatch(footprint, "imbSell", "#ff6b6b");
        SKColor poc0 = Swatch(footprint, "poc", "#f0b429");
        SKColor imbBuyBg = imbBuy.WithAlpha(60), imbSellBg = imbSell.WithAlpha(60);
        double rowPrice = f.Tick * rows;
        // Pixel height of one bucket, measured between the y of price 0 and the y of rowPrice,
        // with a minimum of 1 px.
        float rowH = Math.Max(1f, (float)Math.Abs(g.PriceY(0) - g.PriceY(rowPrice)));
        // The mono font shrinks to the row height minus 2, with a floor of 7 and a ceiling at the
        // look's font size; the size is reset at the end of the method.
        _kit.MonoFont.Size = Math.Min((float)f.Look.FontSize, Math.Max(7f, rowH - 2));

        for (int i = g.From; i <= g.To; i++)
        {
            var u = f.Candles[i];
            // A candle with no footprint entry, or one with no cells, falls back to a filled body
            // rectangle coloured by its direction.
            if (!f.Footprint.TryGetValue(u.Time, out UiFootprintCandle ud) || ud.Cells.Length == 0)
            {
                float cw = Math.Max(1f, w * 1.6f), cx = (float)g.CandleX(i);
                float cy = (float)g.PriceY(Math.Max(u.Open, u.Close));
                _kit.Rect(c, cx - cw / 2, cy, cw, Math.Max(1f, (float)g.PriceY(Math.Min(u.Open, u.Close)) - cy), u.Close >= u.Open ? buyBg : sellBg);
                continue;
            }
            float x = (float)g.CandleX(i);
            // With one tick per row, the cells are used in their given order. Otherwise they are
            // bucketed by floor(price / rowPrice), summed and sorted ascending. For example, with
            // tick 0.25 and rows 4, rowPrice is 1.0, so cells at 100.25 and 100.75 both become the
            // row P = 100.0.
            var rows2 = rows == 1
                ? ud.Cells.Select(r => (r.P, r.B, r.S)).ToArray()
                : ud.Cells.GroupBy(r => Math.Floor(r.P / rowPrice))
                    .Select(gr => (P: gr.Key * rowPrice, B: gr.Sum(r => r.B), S: gr.Sum(r => r.S)))
                    .OrderBy(r => r.P).ToArray();
            // Imbalance prices are reduced to the same bucket index as lvl, so set lookups match
            // the rows.
            HashSet<double> imbBuys = ud.BuyImbalances.Select(p => Math.Floor(p / rowPrice)).ToHashSet();
            HashSet<double> imbSells = ud.SellImbalances.Select(p => Math.Floor(p / rowPrice)).ToHashSet();
            // Both maxima start at 1, so the divisions that size the bars never divide by zero.
            long maxVol = Math.Max(1, rows2.Max(r => r.B + r.S));
            long maxDelta = 1;
            foreach (var r in rows2)
                maxDelta = Math.Max(maxDelta, Math.Abs(r.B - r.S));
            // stacks collects bucket indexes that lie in runs of at least `stacked` consecutive
            // imbalance buckets on one side. For example, with stacked 3 and buy buckets
            // {10,11,12,15}, buckets 10 to 12 qualify and 15 does not.
            HashSet<double> stacks = [];
            if (stacked > 0)
                foreach (var side in (HashSet<double>[])[imbBuys, imbSells])
                {
                    var sorted = side.Order().ToList();
                    List<double> run = [];
                    for (int j = 0; j < sorted.Count; j++)
                    {
                        // A gap of more than one bucket ends the current run, and the run is kept
                        // only if it is long enough.
                        if (run.Count > 0 && sorted[j] - run[^1] > 1)
                        {
                            if (run.Count >= stacked)
                                foreach (double p in run) stacks.Add(p);
                            run.Clear();
                        }
                        run.Add(sorted[j]);
                    }
                    // The last run has no following gap to close it, so it is checked after the
                    // loop.
                    if (run.Count >= stacked) foreach (double p in run) stacks.Add(p);
                }
            // Only a strictly greater total replaces the current best, so on a tie the earliest
            // row in rows2 becomes the point of control.
            double pocPrice = double.NaN; long pocBest = -1;
            foreach (var r in rows2)
                if (r.B + r.S > pocBest) { pocBest = r.B + r.S; pocPrice = r.P; }
            foreach (var r in rows2)
            {
                // Top edge of the row. A bucket covers P up to P + rowPrice, so its top sits at
                // the upper bound. A single-tick row is centred on its price by moving it up half
                // a row.
                float cy = (float)g.PriceY(r.P + (rows > 1 ? rowPrice : 0)) + (rows > 1 ? 0 : -rowH / 2);
                long total = Math.Max(1, r.B + r.S);
                double lvl = Math.Floor(r.P / rowPrice);
                // The highlight spans the full column width. It uses the buy colour when the
                // bucket is also a buy imbalance, and the sell colour otherwise.
                if (stacks.Contains(lvl))
                    _kit.Rect(c, x - w, cy, w * 2, Math.Max(1f, rowH - 1), imbBuys.Contains(lvl) ? imbBuyBg : imbSellBg);
                switch (mode)
                {
                    case 1: // Delta
                        {
                            long d = r.B - r.S;
                            // The bar grows right of centre for positive delta and left for
                            // negative. For example, with w 18, d = -50 and maxDelta 200, the bar
                            // is 4.5 px wide, left of x.
                            float bw = w * Math.Abs(d) / maxDelta;
                            _kit.Rect(c, d >= 0 ? x : x - bw, cy, bw, Math.Max(1f, rowH - 1), d >= 0 ? buyBg : sellBg);
                            if (digits && rowH >= 9)
                                _kit.Text(c, _kit.Number(d), x, cy + rowH * 0.78f, SKTextAlign.Center, _kit.MonoFont, d >= 0 ? Palette.Text : imbSell);
                            break;
                        }
                    case 2: // Volume total
                        {
                            // The bar is centred and reaches the full 2w only for the row with the
                            // largest volume.
                            float bw = w * 2 * total / maxVol;
                            _kit.Rect(c, x - bw / 2, cy, bw, Math.Max(1f, rowH - 1), Palette.Dim.WithAlpha(120));
                            if (digits && rowH >= 9)
                                _kit.Text(c, _kit.Number(total), x, cy + rowH * 0.78f, SKTextAlign.Center, _kit.MonoFont, Palette.Text);
                            break;
                        }
                    case 3: // %
                        {
                            // pct is the buyers' share of the row; Mix blends from the sell colour
                            // to the buy colour by pct/100.
                            double pct = 100.0 * r.B / total;
                            float bw = w * 2 * total / maxVol;
                            // Teinte continue entre la couleur vente et la couleur achat selon la part acheteuse.
                            _kit.Rect(c, x - bw / 2, cy, bw, Math.Max(1f, rowH - 1), Mix(sell, buy, (float)(pct / 100)).WithAlpha(140));
                            if (digits && rowH >= 9)
                                _kit.Text(c, $"{pct:0}%", x, cy + rowH * 0.78f, SKTextAlign.Center, _kit.MonoFont, Palette.Text);
                            break;
                        }
                    default: // Bid x Ask
                        {
                            // bw is this row's share of w, split into a sell part left of centre
                            // and a buy part right of it. For example, with w 18, a total of 100
                            // out of maxVol 200, S = 30 and B = 70, bw is 9, giving 2.7 px of sell
                            // and 6.3 px of buy.
                            float bw = w * total / maxVol;
                            _kit.Rect(c, x - bw * r.S / total, cy, bw * r.S / total, Math.Max(1f, rowH - 1), sellBg);
                            _kit.Rect(c, x, cy, bw * r.B / total, Math.Max(1f, rowH - 1), buyBg);
                            if (digits && rowH >= 9)
                            {
                                _kit.Text(c, _kit.Number(r.S), x - 3, cy + rowH * 0.78f, SKTextAlign.Right, _kit.MonoFont,
                                    imbSells.Contains(lvl) ? imbSell : Palette.Text);
                                _kit.Text(c, _kit.Number(r.B), x + 3, cy + rowH * 0.78f, SKTextAlign.Left, _kit.MonoFont,
                                    imbBuys.Contains(lvl) ? imbBuy : Palette.Text);
                            }
                            else if (gradient)
                            {
                                long d = r.B - r.S;
                                // The alpha runs from 40 to 190 with |d|/maxDelta, and the
                                // division is done in integers. For example, d = 100 and maxDelta
                                // 200 give 40 + 75 = 115.
                                _kit.Rect(c, x - w, cy, w * 2, Math.Max(1f, rowH - 1), (d >= 0 ? buy : sell).WithAlpha((byte)(40 + 150 * Math.Abs(d) / maxDelta)));
                            }
                            break;
                        }
                }
                // The point-of-control price was copied from a row, so exact equality finds that
                // same row.
                if (poc && r.P == pocPrice)
                {
                    _kit.Line.Color = poc0;
                    c.DrawRect(x - w, cy, w * 2, Math.Max(1f, rowH - 1), _kit.Line);
                }
            }
            // Contour du corps de la bougie (couleur d'imbalance).
            float oY = (float)g.PriceY(u.Open), cY = (float)g.PriceY(u.Close);
            // The body outline uses the imbalance colours, chosen by the candle's direction.
            _kit.Line.Color = u.Close >= u.Open ? imbBuy : imbSell;
            c.DrawRect(x - w, Math.Min(oY, cY), w * 2, Math.Max(1f, Math.Abs(cY - oY)), _kit.Line);
            // The last and first rows stand for the high and the low of the candle. A side that
            // traded on both bid and ask there gets a 2 px mark at the candle's high or low.
            if (unfinished && rows2.Length > 0)
            {
                // Enchère non terminée : volume des deux côtés au plus haut (imbBuy) ou au plus bas (imbSell).
                var top = rows2[^1]; var bot = rows2[0];
                if (top.B > 0 && top.S > 0)
                    _kit.Rect(c, x - w, (float)g.PriceY(u.High) - 2, w * 2, 2, imbBuy);
                if (bot.B > 0 && bot.S > 0)
                    _kit.Rect(c, x - w, (float)g.PriceY(u.Low), w * 2, 2, imbSell);
            }
            // Volume and delta are stacked 11 px apart at the bottom of the main pane, and are
            // drawn only when candles are at least 28 px apart.
            if (totals && g.Spacing >= 28)
            {
                float y2 = g.Main.Bottom - 4;
                _kit.Text(c, _kit.Number(u.Volume), x, y2 - 11, SKTextAlign.Center, _kit.MonoFont, Palette.Dim);
                _kit.Text(c, _kit.Number(u.Delta), x, y2, SKTextAlign.Center, _kit.MonoFont, u.Delta >= 0 ? buy : sell);
            }
        }
        // Undoes the font resize made before the loop.
        _kit.MonoFont.Size = (float)f.Look.FontSize;
    }

    /// <summary>
    /// Projects the paired instrument's move onto this chart. It draws a dashed link from the last
    /// candle at the current price to the implied price, then a segment, an optional arrowhead and
    /// text, and finally an axis tag. A message is shown until a signal exists for this study.
    /// </summary>
    private void DrawPairMarker(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        // With no candles in the geometry there is no last candle to anchor the marker to.
        if (ChartRenderer.g(f).Count == 0) return;
        var g = f.Geometry;
        var study = s.Study;
        if (!f.Pair.TryGetValue(study.Id, out PairSignal? sig))
        {
            _kit.Text(c, Lang.T("Repère ES : en attente des prix du jumeau"), 8, g.Main.Top + 14, SKTextAlign.Left, _kit.SansFont, Palette.Dim);
            return;
        }
        // The plot style follows the signal: flat, up when EqPoints is positive, and down
        // otherwise.
        PlotStyle style = study.Plots[sig.Flat ? "flat" : sig.EqPoints > 0 ? "up" : "down"];
        if (!style.Visible) return;
        SKColor color = Palette.Parse(style.Color);
        float x0 = (float)g.CandleX(g.Count - 1);
        float x1 = x0 + (float)study.Input("offset");
        float x2 = x1 + (float)study.Input("length");
        float yNow = (float)g.PriceY(sig.Now);
        // The implied y is kept within 4 px of the pane edges, so the marker stays visible even
        // when the implied price is off screen.
        float yImp = Math.Max(4, Math.Min((float)g.PriceY(sig.Implied), g.Main.Bottom - 4));
        c.Save();
        c.ClipRect(new SKRect(0, 0, g.PlotWidth, g.Main.Bottom));
        _kit.Dashed.Color = color.WithAlpha(150);
        _kit.Dashed.StrokeWidth = 1;
        c.DrawLine(x0, yNow, x1, yImp, _kit.Dashed);
        _kit.Smooth.Color = color;
        _kit.Smooth.StrokeWidth = Math.Max(1, style.Width);
        _kit.Smooth.PathEffect = Effect(style.Line);
        c.DrawLine(x1, yImp, x2, yImp, _kit.Smooth);
        _kit.Smooth.PathEffect = null;
        if (!sig.Flat)
        {
            // Two strokes meet at x2 + 5, 10 px above the line for a positive signal (screen y
            // grows downward) and 10 px below it otherwise.
            float dir = sig.EqPoints > 0 ? -1 : 1;
            _kit.Smooth.StrokeWidth = 2.5f;
            c.DrawLine(x2 + 10, yImp, x2 + 5, yImp + dir * 10, _kit.Smooth);
            c.DrawLine(x2 + 1, yImp, x2 + 5, yImp + dir * 10, _kit.Smooth);
        }
        _kit.Smooth.StrokeWidth = 1;
        if (study.Input("text") != 0)
        {
            NumberFormatInfo dp = FrenchNumbers.Format;
            // Three-section format strings force an explicit sign on positive and negative values
            // and print zero unsigned.
            string txt = Lang.T($"{sig.Pair}[{sig.Window}] {(sig.Flat ? "=" : sig.EqPoints > 0 ? "▲" : "▼")} {sig.RetPercent.ToString("+0.000;-0.000;0.000", dp)} %  ≈ {sig.EqPoints.ToString("+0.0;-0.0;0.0", dp)} pts | {sig.Pair} {sig.PairTicks.ToString("+0;-0;0", dp)}t  {sig.OwnTicks.ToString("+0;-0;0", dp)}t  écart {sig.GapTicks.ToString("+0;-0;0", dp)}t");
            // The label starts 16 px past the segment but is pulled left so it ends 6 px before
            // the plot's right edge.
            float tw = Math.Min(x2 + 16, g.PlotWidth - _kit.SansFont.MeasureText(txt) - 6);
            _kit.Rect(c, tw - 3, yImp - 16, _kit.SansFont.MeasureText(txt) + 6, 16, Palette.Panel.WithAlpha(210));
            _kit.Text(c, txt, tw, yImp - 4, SKTextAlign.Left, _kit.SansFont, color);
        }
        c.Restore();
        // The tag is drawn after Restore, so it is not clipped to the plot area; its price is
        // rounded to the tick.
        AxisTag(c, f, Format.Price(TickMath.RoundToTick(sig.Implied, f.Tick), f.Tick), yImp, color);
    }

    private static ChartGeometry g(ChartFrame f) => f.Geometry;

    /// <summary>
    /// Draws labelled event pills along the bottom of the main pane, each with an optional vertical
    /// line at its time. Pills that would overlap are stacked upward.
    /// </summary>
    private void DrawEcon(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        if (!f.Econ.TryGetValue(s.Study.Id, out var view)) return;
        var g = f.Geometry;
        c.Save(); c.ClipRect(new SKRect(0, 0, g.PlotWidth, g.Main.Bottom));
        float original = _kit.SansFont.Size;
        // The pill font size comes from input, clamped to 1 to 16, and the original size is
        // restored after the loop.
        _kit.SansFont.Size = (float)Math.Clamp(s.Study.Input("pillSize"), 1, 16);
        float pillH = _kit.SansFont.Size + 6;
        // The opacity percentage, 20 to 100, is scaled to a byte: 100 gives 255 and 20 gives 51.
        byte alpha = (byte)(Math.Clamp(s.Study.Input("pillOpacity"), 20, 100) * 2.55);
        SKColor text = Swatch(s, "text", "#0e1116");
        PlotStyle line = s.Study.Plots["line"];
        bool withTime = s.Study.Input("pillTime") != 0;
        List<SKRect> placed = [];
        // At a shared time the higher rank is placed first and so takes the lowest slot.
        foreach (var pill in view.Pills.OrderBy(p => p.Time).ThenByDescending(p => p.Rank))
        {
            double? px = g.X(pill.Time);
            // Pills within 80 px outside the plot are still drawn, so labels cut by the edge
            // remain partly visible.
            if (px is null || px < -80 || px > g.PlotWidth + 80) continue;
            float x = (float)px.Value;
            if (line.Visible)
            {
                _kit.Dashed.Color = Palette.Parse(line.Color).WithAlpha(150);
                _kit.Dashed.PathEffect = Effect(line.Line);
                _kit.Dashed.StrokeWidth = line.Width;
                c.DrawLine(x, 0, x, g.Main.Bottom, _kit.Dashed);
            }
            string label = withTime
                ? DateTimeOffset.FromUnixTimeSeconds((long)pill.Time).ToLocalTime().ToString("HH:mm ", CultureInfo.InvariantCulture) + pill.Label
                : pill.Label;
            float w = _kit.SansFont.MeasureText(label) + 10;
            var box = new SKRect(x - w / 2, g.Main.Bottom - pillH - 3, x + w / 2, g.Main.Bottom - 3);
            while (placed.Exists(t => t.IntersectsWith(box))) box.Offset(0, -(pillH + 2));
            placed.Add(box);
            // Rank 2 uses the "high" colour, rank 1 "medium" and any other rank "low".
            _kit.Round.Color = Swatch(s, pill.Rank == 2 ? "high" : pill.Rank == 1 ? "medium" : "low", "#64748b").WithAlpha(alpha);
            c.DrawRoundRect(box, pillH / 2, pillH / 2, _kit.Round);
            _kit.Text(c, label, box.MidX, box.Bottom - 4, SKTextAlign.Center,
                _kit.SansFont, text);
        }
        _kit.SansFont.Size = original;
        if (view.Note is string note)
            _kit.Text(c, note, g.PlotWidth - 6, 28, SKTextAlign.Right,
                _kit.SansFont, Palette.Parse("#f59e0b"));
        c.Restore();
    }

    /// <summary>
    /// Shades the Asian, London and New York windows. Each zone covers the high-low range of a run
    /// of consecutive candles whose Paris-time opening falls in the window.
    /// </summary>
    private void DrawSessionZones(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        if (f.Candles.Length == 0) return;
        var g = f.Geometry;
        if (g.From > g.To) return;
        // The opacity percentage, 2 to 60, becomes a fill alpha; the outline and label use four
        // times that alpha, capped at 255.
        byte alpha = (byte)(Math.Clamp(s.Study.Input("opacity"), 2, 60) * 2.55);
        var sessions = new[]
        {
            ("asia", Lang.T("Asie"), s.Study.Input("asiaStart"), s.Study.Input("asiaEnd")),
            ("london", Lang.T("Londres"), s.Study.Input("londonStart"), s.Study.Input("londonEnd")),
            ("ny", "New York", s.Study.Input("nyStart"), s.Study.Input("nyEnd")),
        };
        // Les heures de toutes les fenêtres sont lues dans le fuseau de Paris.
        TimeZoneInfo tz = ParisZone;
        c.Save();
        c.ClipRect(new SKRect(0, 0, g.PlotWidth, g.Main.Bottom));
        float half = (float)(g.Spacing / 2);
        // Draws the pending run from runStart to `to` and extends it half a candle spacing on each
        // side. It then clears the run and its high and low so the next run starts fresh. It does
        // nothing when no run is open.
        void Flush(int to, string name, PlotStyle style, SKColor color, ref int? runStart, ref double high, ref double low)
        {
            if (runStart is not int start) return;
            double x0 = g.CandleX(start) - half, x1 = g.CandleX(to) + half;
            float top = (float)g.PriceY(high), bottom = (float)g.PriceY(low);
            byte edge = (byte)Math.Min(255, alpha * 4);
            _kit.Rect(c, (float)x0, top, (float)(x1 - x0), bottom - top, color.WithAlpha(alpha));
            if (!style.Line.Equals("none", StringComparison.OrdinalIgnoreCase))
            {
                _kit.Dashed.Color = color.WithAlpha(edge);
                _kit.Dashed.StrokeWidth = Math.Max(1, style.Width);
                _kit.Dashed.PathEffect = Effect(style.Line);
                c.DrawRect(new SKRect((float)x0, top, (float)x1, bottom), _kit.Dashed);
            }
            _kit.Text(c, name, (float)x0 + 3, top + 11, SKTextAlign.Left, _kit.SansFont, color.WithAlpha(edge));
            runStart = null;
            high = double.MinValue; low = double.MaxValue;
        }
        foreach (var (key, name, startHour, endHour) in sessions)
        {
            PlotStyle style = s.Study.Plots[key];
            // A hidden window, or one whose start equals its end, is skipped.
            if (!style.Visible || startHour == endHour) continue;
            SKColor color = Palette.Parse(style.Color);
            int? runStart = null;
            double high = double.MinValue, low = double.MaxValue;
            // Remonte avant la zone affichée le temps de savoir si on entre dans
            // la fenêtre en coupant (la bougie précédente est dedans) — sinon une
            // session entamée à gauche affiche son début chez le voisin.
            int probe = Math.Max(0, g.From - 600);
            for (int i = probe; i <= g.To && i < f.Candles.Length; i++)
            {
                DateTimeOffset open = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(f.Candles[i].Time), tz);
                // The hour becomes a fraction of the day; for example, 14:30 gives 14.5.
                bool inside = Inside(open.Hour + open.Minute / 60.0, startHour, endHour);
                // Trou temporel (séance fermée) : la zone NE TRAVERSE PAS le trou,
                // même si les heures de début/fin y tombent dedans.
                if ((!inside || i > probe && f.Candles[i].Time - f.Candles[i - 1].Time > 3_600) && runStart is not null)
                    Flush(i - 1, name, style, color, ref runStart, ref high, ref low);
                if (!inside) continue;
                runStart ??= i;
                high = Math.Max(high, f.Candles[i].High);
                low = Math.Min(low, f.Candles[i].Low);
            }
            // A run still open when the loop ends is drawn up to the last visible candle that
            // exists.
            Flush(Math.Min(g.To, f.Candles.Length - 1), name, style, color, ref runStart, ref high, ref low);
        }
        c.Restore();
    }

    /// <summary>
    /// The window is half-open, [start, end). When start &gt; end it wraps past midnight: 22 to 6
    /// covers 23 and 2 but not 6.
    /// </summary>
    private static bool Inside(double hour, double start, double end) =>
        start <= end ? hour >= start && hour < end : hour >= start || hour < end;

    private void DrawRoundNumbers(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        var g = f.Geometry;
        // The step has a floor of 0.01.
        double step = Math.Max(0.01, s.Study.Input("step"));
        // Prices at the top and bottom of the main pane give the visible range whichever way the
        // axis runs.
        double top = g.YPrice(0), bottom = g.YPrice(g.Main.Bottom);
        double min = Math.Min(top, bottom), max = Math.Max(top, bottom);
        // Nothing is drawn when more than 60 whole-step lines would fit in the range.
        if ((max - min) / step > 60) return;
        c.Save(); c.ClipRect(new SKRect(0, 0, g.PlotWidth, g.Main.Bottom));
        bool labels = s.Study.Input("labels") == 1;
        var at = new LevelLines { c = c, f = f, g = g };
        // Starts at the first multiple of step at or above min; for example, step 50 and min 4012
        // give 4050.
        for (double v = Math.Ceiling(min / step) * step; v <= max; v += step)
            DrawLevelLine(v, s.Study.Plots["line"], labels, ref at);
        if (s.Study.Input("half") == 1)
            for (double v = Math.Ceiling((min - step / 2) / step) * step + step / 2; v <= max; v += step)
                DrawLevelLine(v, s.Study.Plots["halfLine"], false, ref at);
        c.Restore();
    }

    /// <summary>
    /// Draws a circle at each large trade's time and price. Its radius grows with the square root
    /// of size relative to the minimum size, and an optional size label sits inside.
    /// </summary>
    private void DrawBigTrades(SKCanvas c, ChartFrame f, StudyFrame s)
    {
        if (!f.BigTrades.TryGetValue(s.Study.Id, out var trades) || trades.Count == 0) return;
        var g = f.Geometry;
        // The minimum size has a floor of 1, which keeps the ratio finite; scale is clamped to 0.3
        // to 4.
        double min = Math.Max(1, s.Study.Input("minSize")), scale = Math.Clamp(s.Study.Input("scale"), 0.3, 4);
        byte opacity = (byte)(Math.Clamp(s.Study.Input("opacity"), 10, 100) * 2.55);
        PlotStyle buy = s.Study.Plots["buy"], sell = s.Study.Plots["sell"];
        c.Save();
        c.ClipRect(new SKRect(0, 0, g.PlotWidth, g.Main.Bottom));
        // These paints are local and are disposed when the method returns.
        using var fill = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Fill };
        using var stroke = new SKPaint { IsAntialias = true, Style = SKPaintStyle.Stroke, StrokeWidth = 1 };
        float original = _kit.SansFont.Size;
        foreach (var t in trades)
        {
            var style = t.Buy ? buy : sell;
            if (!style.Visible) continue;
            double? px = g.CandleXAt(t.Time);
            // A trade with no x position is skipped.
            if (px is null) continue;
            var x = px.Value;
            float y = (float)g.PriceY(t.Price);
            // The radius is clamped to 4 to 40 px. For example, with scale 1, min 50 and size 200,
            // the radius is 6 × 2 = 12 px.
            float r = (float)Math.Clamp(6 * scale * Math.Sqrt(t.Size / min), 4, 40);
            SKColor c0 = Palette.Parse(style.Color);
            fill.Color = c0.WithAlpha(opacity);
            stroke.Color = c0.WithAlpha(255);
            stroke.StrokeWidth = Math.Max(1, style.Width);
            stroke.PathEffect = Effect(style.Line);
            c.DrawCircle((float)x, y, r, fill);
            c.DrawCircle((float)x, y, r, stroke);
            // A label appears only in circles of radius 9 px or more. Its font is 0.8 r, clamped
            // to 8 to 14, with the baseline lowered by 0.36 of the font size.
            if (s.Study.Input("label") == 1 && r >= 9)
            {
                _kit.SansFont.Size = Math.Clamp(r * 0.8f, 8, 14);
                _kit.Text(c, t.Size.ToString(CultureInfo.InvariantCulture), (float)x, y + _kit.SansFont.Size * 0.36f, SKTextAlign.Center, _kit.SansFont, SKColors.White);
            }
        }
        // Restores the font size changed for the labels.
        _kit.SansFont.Size = original;
        c.Restore();
    }
}
