/*
 * Draws two chart styles onto a SkiaSharp canvas from a ChartFrame: a TPO letter chart and a
 * per-session volume profile chart. DrawTpo splits candles into session profiles, price rows and
 * time slices, and caches that grouping in _tpoCache together with the inputs that shaped it. For
 * each profile it then finds a POC and a 70 % value area and paints cells, price tags, an
 * initial-balance box and an optional volume strip. DrawVolumeProfileChart first fills a levels
 * array with each profile's POC, VAH and VAL while laying out bars in the session's column. Its
 * later naked-level and yesterday passes read that same array. Both methods change paints and font
 * size held in the shared _kit, and record or reset state the caller can read (ProfileAreas,
 * VpLabelsDrawn).
 */
using SkiaSharp;
using Welteno.App.Views;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Rendering;

/// <summary>TPOs en tant que style du graphique : à chaque niveau de prix, une lettre par période où le prix a été touché.
/// Un profil par session, lettres depuis A par session, POC, value area, IB, et profil de volume à droite de la session.</summary>
public sealed partial class ChartRenderer
{
    void DrawTpo(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        // Bail out without candles or a positive timeframe; the slice width below divides by
        // g.Timeframe.
        if (g.Count == 0 || g.Timeframe <= 0) return;
        // A TPO period is never shorter than one candle: with 300-second candles and a 30-minute
        // setting it is 1800, and with a 1-minute setting it stays 300.
        long period = Math.Max(g.Timeframe, f.Look.TpoPeriodMinutes * 60L);
        // Nombre de ticks par tranche verticale : doit rester >= 1 quand le panneau rétrécit.
        double yPerTick = Math.Abs(g.PriceY(0) - g.PriceY(f.Tick));
        // Enough ticks per row to fit a letter: font 11 and 2 px per tick give ceil(12 / 2) = 6
        // ticks; the 0.01 floor keeps the division finite when a tick maps to no height.
        int rowTicks = Math.Max(1, (int)Math.Ceiling((f.Look.FontSize + 1) / Math.Max(0.01, yPerTick)));
        // w is one period's width: candle spacing times candles per period, so spacing 8, period
        // 1800 and timeframe 300 give 48 px.
        float rowH = (float)(yPerTick * rowTicks), w = (float)(g.Spacing * period / g.Timeframe);
        // Letters are drawn only when a cell can hold one; otherwise each TPO becomes a plain
        // filled rectangle.
        bool letters = w >= f.Look.FontSize * 0.75 && rowH >= f.Look.FontSize * 0.95;
        // Font is shrunk to fit the row and set back to FontSize at the end of the method.
        _kit.SansFont.Size = Math.Min(f.Look.FontSize, rowH - 1);
        var letterColor = Palette.Parse(f.Look.TpoLetterColor);
        var pocColor = Palette.Parse(f.Look.TpoPocColor);
        string tpoProfile = f.Look.TpoProfile;
        int tpoProfileMinutes = f.Look.TpoProfileMinutes;
        // The cached grouping is reused only if the candles and all five layout inputs match what
        // built it; any change rebuilds it.
        List<(List<long> Periods, Dictionary<long, HashSet<long>> Rows, int Start, long Bucket)>? profiles = _tpoCache is { } tpo
            && tpo.Item1 == f.Candles && tpo.Item2 == period && tpo.Item3 == rowTicks && tpo.Item4 == f.Tick && tpo.Item5 == tpoProfile && tpo.Item6 == tpoProfileMinutes
            ? tpo.Item7
            : null;
        if (profiles == null)
        {
            profiles = new();
            // un profil par session (clé de segment) : une bougie hors segment clôt le profil en cours.
            long? profileKey = null;
            for (int i = 0; i < f.Candles.Length; i++)
            {
                var candle = f.Candles[i];
                // Candles outside any segment end the current profile, so a later candle with the
                // same key opens a fresh profile.
                if (TpoProfiles.Segment(candle.Time, tpoProfile, tpoProfileMinutes, f.Cash) is not (long key, _)) { profileKey = null; continue; }
                // Start is the index of the profile's first candle, used later to find column
                // positions; Bucket is the segment key, used to look up TpoVolumes.
                if (profileKey != key) { profiles.Add(([], new Dictionary<long, HashSet<long>>(), i, key)); profileKey = key; }
                var (periods, rows, start, _) = profiles[^1];
                long slice = candle.Time / period;
                // Consecutive candles in the same slice add that slice only once.
                if (periods.Count == 0 || periods[^1] != slice) periods.Add(slice);
                // Row index is floor(price / tick / rowTicks): with tick 0.25 and 4 ticks per row,
                // low 100.3 gives row 100 and high 101.1 gives row 101.
                long lo = (long)Math.Floor(candle.Low / f.Tick / rowTicks), hi = (long)Math.Floor(candle.High / f.Tick / rowTicks);
                // Each row keeps a set of the slices that touched it, so several candles of one
                // period count as one TPO.
                for (long row = lo; row <= hi; row++) { if (!rows.TryGetValue(row, out var set)) rows[row] = set = new(); set.Add(slice); }
            }
            _tpoCache = (f.Candles, period, rowTicks, f.Tick, tpoProfile, tpoProfileMinutes, profiles);
        }
        foreach (var (periods, rows, start, segBucket) in profiles)
        {
            if (rows.Count == 0) continue;
            var ordered = rows.OrderBy(r => r.Key, Comparer<long>.Default).ToList();
            // total is the TPO count over all rows, the base for the 70 % target.
            int total = ordered.Sum(r => r.Value.Count);
            // index de la tranche la plus écrite, qui s'étend vers les plus écrites des deux voisines jusqu'à réunir 70 % :
            // le POC est le point de départ de la value area et VAH/VAL sont les limites que la colonne a atteintes.
            int apex = 0;
            // Strict comparison keeps the first maximum, so ties go to the lowest price row.
            for (int i = 1; i < ordered.Count; i++)
                if (ordered[i].Value.Count > ordered[apex].Value.Count) apex = i;
            int low = apex, high = apex, covered = ordered[apex].Value.Count;
            // Trace with counts [2,5,8,4,1] (total 20, target 14): start at 8, below 5 beats above
            // 4 so low moves (13), then above 4 beats below 2 so high moves (17) and the loop
            // stops with rows 1 to 3.
            while (covered < total * 0.7 && (low > 0 || high < ordered.Count - 1))
            {
                int below = low > 0 ? ordered[low - 1].Value.Count : -1;
                int above = high < ordered.Count - 1 ? ordered[high + 1].Value.Count : -1;
                // A missing neighbour is -1, so the other side always wins; on a tie the expansion
                // goes up.
                if (above >= below) { high++; covered += above; }
                else { low--; covered += below; }
            }
            // Maps each slice to its order in the session, which picks the letter: 0 is A.
            var periodIndex = periods.Select((p, n) => (p, n)).ToDictionary(x => x.p, x => x.n);
            // colonne de chaque période de la session, prise sur sa première bougie.
            var bucketX = new Dictionary<long, float>();
            for (int i = start; i < f.Candles.Length; i++)
            {
                long bucket = f.Candles[i].Time / period;
                // Walking from the profile's first candle, the first candle whose slice is not
                // part of this session ends the scan.
                if (!periodIndex.ContainsKey(bucket)) break;
                // TryAdd keeps the first candle of each period, at the left edge of its slot.
                bucketX.TryAdd(bucket, (float)g.CandleX(i) - (float)(g.Spacing / 2));
            }
            // sans découpage, les lettres de chaque niveau s'alignent depuis la première colonne de la session ;
            // sinon chaque période garde la colonne de sa bougie.
            bool stacked = !f.Look.TpoSplit;
            // Stacked letters all start at the first period's column, or at 0 if that column was
            // not found.
            float stackX = bucketX.TryGetValue(periods[0], out var sx) ? sx : 0;
            for (int n = 0; n < ordered.Count; n++)
            {
                long row = ordered[n].Key;
                var buckets = ordered[n].Value;
                double price = row * rowTicks * f.Tick;
                // Rows are placed by their upper price bound, so y is the top of the cell.
                float y = (float)g.PriceY(price + rowTicks * f.Tick);
                // Rows more than one row height outside the main pane are skipped.
                if (y > g.Main.Bottom + rowH || y + rowH < 0) continue;
                bool isPoc = n == apex, isVa = n >= low && n <= high;
                int slot = 0;
                // Stacked mode sorts the row's periods chronologically so letters read A, B, C
                // left to right; split mode leaves them in set order because each has its own
                // column.
                foreach (long bucket in stacked ? buckets.OrderBy(b => periodIndex[b]) : (IEnumerable<long>)buckets)
                {
                    float x;
                    // Each stacked letter takes the next slot, one period width further right.
                    if (stacked) x = stackX + slot++ * w;
                    else if (!bucketX.TryGetValue(bucket, out x)) continue;
                    if (x > g.PlotWidth || x + w < 0) continue;
                    // POC cells are most opaque, value-area cells medium, the rest faint.
                    var color = isPoc ? pocColor.WithAlpha(200) : letterColor.WithAlpha((byte)(isVa ? 120 : 55));
                    if (letters)
                    {
                        _kit.Rect(c, x + 0.5f, y + 0.5f, w - 1, rowH - 1, color.WithAlpha((byte)(isPoc ? 90 : isVa ? 45 : 22)));
                        int pi = periodIndex[bucket];
                        // Periods 0–25 get A–Z, then a–z, wrapping every 26: index 27 gives b and
                        // index 52 gives a again.
                        string day = pi < 26 ? ((char)('A' + pi)).ToString() : ((char)('a' + (pi - 26) % 26)).ToString();
                        // Baseline at three quarters of the row height roughly centres the letter
                        // vertically.
                        _kit.Text(c, day, x + w / 2, y + rowH * 0.75f, SKTextAlign.Center, _kit.SansFont, isPoc ? pocColor : isVa ? Palette.Text : Palette.Dim);
                    }
                    else _kit.Rect(c, x + 0.5f, y + 0.5f, Math.Max(1, w - 1), Math.Max(1, rowH - 1), color);
                }
            }
            // Without any column positions there is no horizontal extent for tags, IB or the
            // volume strip.
            if (bucketX.Count == 0) continue;
            // Tag lines run from the first period's column to the end of the last one, clipped to
            // the plot width.
            float left = bucketX.Values.Min(), right = Math.Min(g.PlotWidth, bucketX.Values.Max() + w);
            void PriceTag(int row, string label, SKColor col)
            {
                // The line sits on the top edge of the given row.
                float py = (float)g.PriceY((ordered[row].Key + 1) * rowTicks * f.Tick);
                _kit.Line.Color = col.WithAlpha(170); c.DrawLine(left, py, right, py, _kit.Line);
                _kit.Text(c, label, left + 3, py - 3, SKTextAlign.Left, _kit.SansFont, col);
            }
            // TVAH and TVAL mark the upper and lower rows reached by the value-area expansion.
            PriceTag(apex, "TPOC", pocColor); PriceTag(high, "TVAH", Palette.Dim); PriceTag(low, "TVAL", Palette.Dim);
            // The initial balance is the first two periods of the profile; it is not drawn for the
            // "duration" profile mode.
            if (f.Look.TpoInitialBalance && periods.Count >= 1 && tpoProfile != "duration")
            {
                var ibPeriods = periods.Take(2).ToHashSet();
                // Rows touched by either of the first two periods.
                var dims = ordered.Where(r => r.Value.Any(ibPeriods.Contains)).Select(r => r.Key).ToList();
                if (dims.Count > 0)
                {
                    // Box runs from the top edge of the highest IB row to the bottom edge of the
                    // lowest.
                    float top = (float)g.PriceY((dims.Max() + 1) * rowTicks * f.Tick), ibBot = (float)g.PriceY(dims.Min() * rowTicks * f.Tick);
                    // Stacked: two period widths, or one if the session has a single period;
                    // split: the end of the second period's column, falling back to one width.
                    float ibRight = stacked ? left + Math.Min(2, periods.Count) * w : bucketX.TryGetValue(periods[Math.Min(1, periods.Count - 1)], out var ibX2) ? ibX2 + w : left + w;
                    _kit.Line.Color = Palette.Parse(f.Look.TpoIbColor);
                    c.DrawRect(left, top, Math.Max(1, ibRight - left), Math.Max(1, ibBot - top), _kit.Line);
                    _kit.Text(c, "IB", left + 3, top - 3, SKTextAlign.Left, _kit.SansFont, Palette.Parse(f.Look.TpoIbColor));
                }
            }
            if (f.Look.TpoVolume)
            {
                // Session start is the time of the profile's first candle.
                long sessionStart = f.Candles[start].Time;
                // sous-onglet ETH : profil de la session qui contient le début du segment
                UiProfile? prof = tpoProfile == "eth"
                    ? (f.SessionProfiles.FirstOrDefault(sp => sp.Start <= sessionStart && sessionStart < sp.End).Profile ?? (start > 0 || f.SessionProfiles.Count > 0 ? null : f.Profile))
                    : f.TpoVolumes.GetValueOrDefault(segBucket);
                // Still nothing in ETH mode: use the current profile if the last candle is in the
                // same session date as this profile's start.
                if (prof == null && tpoProfile == "eth" && f.Profile is { } currentProfile)
                {
                    long lastTime = f.Candles[^1].Time;
                    if (lastTime >= sessionStart && SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(lastTime)) == SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(sessionStart))) prof = currentProfile;
                }
                if (prof?.Levels is { Length: > 0 } levels)
                {
                    // Strip starts 2 px right of the TPO profile and is at most 90 px or 15 % of
                    // the plot wide, clipped to the plot.
                    var rect = new SKRect(right + 2, 0, Math.Min(g.PlotWidth, right + 2 + Math.Min(90, g.PlotWidth * 0.15f)), g.Main.Bottom);
                    // Rows group TpoVolumeTicks ticks when that is positive, else the TPO row
                    // height; the boolean option is true only when the strip is at least 60 px
                    // wide.
                    DrawProfileBars(c, f, prof.Levels, rect, new(!f.Look.TpoVolumeFacing ? 1 : 0, 0, 70, rect.Width >= 60, Palette.Parse("#4aa3ff"), Palette.Parse(f.Look.TpoVolumePocColor), Palette.Parse(f.Look.TpoVolumeColor).WithAlpha(71), f.Look.TpoVolumeTicks > 0 ? f.Look.TpoVolumeTicks : rowTicks, 60, null, null, 0, true) { LabelSide = 1 });
                }
            }
        }
        // Restores the font size changed for the letters.
        _kit.SansFont.Size = f.Look.FontSize;
    }

    /// <summary>Nombre d'étiquettes du profil de volume dessinées pendant le dernier rendu.</summary>
    internal int VpLabelsDrawn { get; private set; }

    /// <summary>Profil de volume par session : barres à gauche, à droite ou des deux côtés de la colonne de la session,
    /// lignes du POC et de la value area, niveaux vierges des sessions passées et niveaux de la veille.</summary>
    void DrawVolumeProfileChart(SKCanvas c, ChartFrame f)
    {
        // Reset on each render so the count covers only this frame.
        VpLabelsDrawn = 0;
        var g = f.Geometry;
        SKColor vaColor = Palette.Parse(f.Look.VpValueColor), pocColor = Palette.Parse(f.Look.VpPocColor), levelColor = Palette.Parse(f.Look.VpLevelColor);
        // A side is active unless its mode is "none".
        bool left = f.Look.VpLeft != "none", hasRight = f.Look.VpRight != "none";
        // Shared options for every profile; LabelSize is FontSize − 1 clamped to 6–18, so font 12
        // gives 11 and font 5 gives 6.
        var options = new ProfileOptions(1, Welteno.Host.VpChart.Mode(f.Look.VpRight), f.Look.VpValueArea, f.Look.VpLabels, vaColor, f.Look.VpPocLine ? pocColor : null, Palette.Parse(f.Look.VpBarColor).WithAlpha(200), f.Look.VpRows, 100, Palette.Parse(f.Look.VpBuyColor), Palette.Parse(f.Look.VpSellColor), f.Look.VpFade, false) with { Gap = 1, LabelSize = Math.Clamp(f.Look.FontSize - 1, 6, 18) };
        var profiles = f.ChartProfiles;
        // Indexed like profiles and filled for every profile, including ones not drawn, because
        // the naked and yesterday passes below read it by index.
        var levels = new (double? Poc, double? Vah, double? Val)[profiles.Count];
        var vp = new ProfileSet { c = c, f = f, g = g, look = f.Look, hasRight = hasRight, profiles = profiles, levels = levels };
        for (int k = 0; k < profiles.Count; k++)
        {
            var (start, end, profile) = profiles[k];
            var rows = profile.Levels;
            if (f.Look.VpRows > 1) // regroupe les niveaux par blocs de VpRows ticks, au prix du bas de chaque bloc
            {
                double step = f.Look.VpRows * f.Tick;
                // Levels are merged into blocks of VpRows ticks: with step 1.0, prices 100.25 and
                // 100.75 both become 100 with summed V, B and S.
                rows = rows.GroupBy(l => Math.Floor(l.P / step)).Select(g => new UiProfileLevel(g.Key * step, g.Sum(l => l.V), g.Sum(l => l.B), g.Sum(l => l.S))).ToArray();
            }
            levels[k] = ValueArea(rows, f.Look.VpValueArea);
            // Empty profiles keep their computed levels but draw nothing.
            if (profile.Levels.Length == 0) continue;
            var spanPx = Span(g, start, end, f.Look.SessionColumns());
            // Span gives the session's pixel range or nothing; off-screen sessions are skipped.
            if (spanPx is not var (x0, x1) || x1 < 0 || x0 > g.PlotWidth) continue;
            x0 = Math.Max(x0, 0); x1 = Math.Min(x1, g.PlotWidth);
            // After clipping, sessions narrower than 4 px are not drawn.
            float areaW = (float)(x1 - x0); if (areaW < 4) continue;
            // Each drawn session records its clipped column rectangle in ProfileAreas.
            ProfileAreas.Add((start, end, new((float)x0, 0, (float)x1, g.Main.Bottom)));
            bool merged = f.ScatteredProfiles.TryGetValue(start, out var mergeLabel);
            var tone = merged ? Palette.Parse(f.Look.VpMergedColor) : vaColor;
            var own = options with { ValueArea = tone };
            if (merged) _kit.Text(c, mergeLabel!, (float)x0 + 4, TipIndent, SKTextAlign.Left, _kit.SansFont, tone);
            // The split point: with both sides, VpSideShare % of the width goes left (area 200,
            // share 40 puts it at x0 + 80); left only puts it at the right edge; right only at the
            // left edge.
            var split = (float)x0 + (left && hasRight ? areaW * f.Look.VpSideShare / 100 : left ? areaW : 0);
            // Right bars take VpWidth % of the space from the split to the column's end.
            var rightRect = new SKRect(split, 0, split + ((float)x1 - split) * f.Look.VpWidth / 100, g.Main.Bottom);
            // With both sides, left bars fill from x0 + 2 to the split; left only, they extend
            // leftwards from the split by VpWidth % of the whole area.
            var leftRect = new SKRect(left && hasRight ? (float)x0 + 2 : split - areaW * f.Look.VpWidth / 100, 0, split, g.Main.Bottom);
            var at = new ProfileIndex { k = k };
            var bars = new ProfileBars { profile = profile, rows = rows, own = own, tone = tone };
            if (left)
            {
                DrawProfileContent(f.Look.VpLeft, leftRect, true, ref vp, ref at, ref bars);
                // trait vertical à la séparation, sur l'étendue des prix de la session
                float px = (float)g.PriceY(profile.Levels.Max(l => l.P)), py = (float)g.PriceY(profile.Levels.Min(l => l.P));
                // The shared dashed paint is reset to a solid 1 px stroke.
                _kit.Dashed.Color = Palette.Dim.WithAlpha(160); _kit.Dashed.PathEffect = null; _kit.Dashed.StrokeWidth = 1;
                c.DrawLine(split, Math.Max(0, px), split, Math.Min(g.Main.Bottom, py), _kit.Dashed);
            }
            if (hasRight) DrawProfileContent(f.Look.VpRight, rightRect, false, ref vp, ref at, ref bars);
            // Lines span the right-side area when there is one, otherwise the left bars.
            float lineFrom = hasRight ? split : leftRect.Left, lineTo = hasRight ? (float)x1 - 2 : split;
            bars.lineTo = lineTo;
            // lignes du POC et des limites de la value area sur la largeur du profil
            if (f.Look.VpPocLine) DrawProfileLine(levels[k].Poc, pocColor, lineFrom, lineTo, false, 230, ref vp);
            if (f.Look.VpValueLines) { DrawProfileLine(levels[k].Vah, levelColor, lineFrom, lineTo, false, 230, ref vp); DrawProfileLine(levels[k].Val, levelColor, lineFrom, lineTo, false, 230, ref vp); }

            // Labels need at least 40 px of line span; the font is switched to LabelSize and
            // restored afterwards.
            if (f.Look.VpLabels && lineTo - lineFrom >= 40)
            {
                float size = _kit.SansFont.Size; _kit.SansFont.Size = options.LabelSize;
                DrawVpLabel(levels[k].Poc, "POC", pocColor, ref vp, ref bars); DrawVpLabel(levels[k].Vah, "VAH", levelColor, ref vp, ref bars); DrawVpLabel(levels[k].Val, "VAL", levelColor, ref vp, ref bars);
                _kit.SansFont.Size = size;
            }
        }
        // sessions absorbées : on indique la session qui les a reprises
        foreach (var (start, end, intoDay) in f.AbsorbedSessions)
        {
            // Absorbed sessions keep a clickable area and an arrow label naming the session that
            // took them.
            if (Span(g, start, end, f.Look.SessionColumns()) is not var (x0, x1) || x1 < 0 || x0 > g.PlotWidth) continue;
            ProfileAreas.Add((start, end, new((float)x0, 0, (float)x1, g.Main.Bottom)));
            _kit.Text(c, "→ " + intoDay, (float)Math.Max(x0, 0) + 4, TipIndent, SKTextAlign.Left, _kit.SansFont, Palette.Dim);
        }
        if (profiles.Count == 0) return;
        // If the last profile ends after the last candle it is still running, so the latest
        // finished one is the one before; with a single running profile this is -1 and both level
        // passes draw nothing.
        int lastIndex = (f.Candles.Length > 0 && profiles[^1].End > f.Candles[^1].Time) ? profiles.Count - 2 : profiles.Count - 1;
        void Floating(int k, double? price, string label, SKColor col)
        {
            // Nothing is drawn when the level is missing or g.Y has no position for it.
            if (price == null || g.Y(price.Value) is not double py) return;
            var prim = _kit.Dashed;
            prim.Color = col.WithAlpha(200); prim.PathEffect = null;
            // A level line runs from its session's start to the right edge of the plot.
            prim.StrokeWidth = 1; c.DrawLine((float)Math.Max(0, g.X(profiles[k].Start) ?? 0), (float)py, g.PlotWidth, (float)py, prim);
            DrawProfileTag(price, label, col, ref vp);
        }

        if (f.Look.VpNakedPoc || f.Look.VpPastValue)
        {
            var naked = Palette.Parse(f.Look.VpNakedColor);
            string pocLabel = Lang.T("POC vierge"), vahLabel = Lang.T("VAH vierge"), valLabel = Lang.T("VAL vierge");
            // Covers the last VpLevelsDepth finished profiles: lastIndex 5 and depth 3 give k = 3,
            // 4, 5.
            for (int k = Math.Max(0, lastIndex - f.Look.VpLevelsDepth + 1); k <= lastIndex; k++)
            {
                if (f.Look.VpYesterday && k == lastIndex) continue; // affiché à part, avec une couleur distincte
                if (f.Look.VpNakedPoc) Floating(k, levels[k].Poc, pocLabel, naked);
                if (f.Look.VpPastValue) { Floating(k, levels[k].Vah, vahLabel, levelColor); Floating(k, levels[k].Val, valLabel, levelColor); }
            }
        }
        if (f.Look.VpYesterday && lastIndex >= 0)
        {
            // Yesterday's levels start where that session ends and run to the right edge of the
            // plot.
            float sx = (float)Math.Max(0, g.X(profiles[lastIndex].End) ?? 0);
            DrawProfileLine(levels[lastIndex].Poc, pocColor, sx, g.PlotWidth, false, 230, ref vp);
            DrawProfileLine(levels[lastIndex].Vah, levelColor, sx, g.PlotWidth, false, 230, ref vp);
            DrawProfileLine(levels[lastIndex].Val, levelColor, sx, g.PlotWidth, false, 230, ref vp);
            DrawProfileTag(levels[lastIndex].Poc, "YPOC", pocColor, ref vp);
            DrawProfileTag(levels[lastIndex].Vah, "YVAH", levelColor, ref vp);
            DrawProfileTag(levels[lastIndex].Val, "YVAL", levelColor, ref vp);
        }
    }
}
