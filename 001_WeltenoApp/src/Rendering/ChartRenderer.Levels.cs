/*
 * Draws horizontal price levels, volume-profile lines, tags and labels, shaded session runs and a
 * partial-session marker onto a SkiaSharp canvas for the chart. Each helper receives its canvas,
 * geometry, frame and options through ref structs, and it skips a level whose price is null. Most
 * helpers also skip a level whose y falls outside the main pane. The helpers share the single
 * `_kit.Dashed` paint, so each one sets its color, path effect and width itself before drawing.
 * DrawPastLevel does not draw its label; it queues the label in `_pastLabels`.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Welteno.Analytics.Engine;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.Protocol;
using SkiaSharp;

namespace Welteno.App.Rendering;

public sealed partial class ChartRenderer
{
    readonly SKPaint _gridPaint = new() { Style = SKPaintStyle.Stroke, IsAntialias = false };

    /// <summary>
    /// Shared drawing kit. Its Dashed paint is reconfigured by nearly every helper below, so a
    /// setting left by one call stays in place until the next call overwrites it.
    /// </summary>
    readonly DrawKit _kit = new();
    readonly SKPath _path = new();
    readonly List<float> _tagYs = new();
    readonly PlotLabels _labels = new();
    public List<string> LabelsDrawn { get; } = new();
    /// <summary>
    /// Dash arrays alternate drawn and gap lengths. For example, 5 then 4 means five units of
    /// stroke followed by four of gap, and the 1-unit marks with 3-unit gaps read as dots.
    /// </summary>
    static readonly SKPathEffect GridDashes = SKPathEffect.CreateDash(new[] { 5f, 4f }, 0f);
    static readonly SKPathEffect GridDots = SKPathEffect.CreateDash(new[] { 1f, 3f }, 0f);
    readonly SKPathEffect _dash = SKPathEffect.CreateDash(new[] { 6f, 4f }, 0);
    readonly SKPathEffect _dot = SKPathEffect.CreateDash(new[] { 1.5f, 3f }, 0);
    readonly SKPathEffect _dashDefault = SKPathEffect.CreateDash(new[] { 4f, 3f }, 0);
    /// <summary>
    /// Resolved through FriendStudies.Zone with both an IANA identifier and a Windows identifier
    /// for the same zone.
    /// </summary>
    static readonly TimeZoneInfo ParisZone = FriendStudies.Zone("Europe/Paris", "Romance Standard Time");

    /// <summary>
    /// True only when the study has two or more histogram plots; a study with a single histogram
    /// returns false.
    /// </summary>
    public static bool OwnHistogramColors(StudyDef def)
        => def.Plots.Count(p => p.Kind == PlotKind.Histogram) > 1;

    /// <summary>
    /// Formats values of magnitude 100 or more as whole numbers and smaller ones with two decimals,
    /// always with a '.' separator. For example, -150.4 gives "-150" and 3.14159 gives "3.14".
    /// </summary>
    private static string Short(double v)
        => Math.Abs(v) >= 100
            ? v.ToString("0", CultureInfo.InvariantCulture)
            : v.ToString("0.00", CultureInfo.InvariantCulture);

    /// <summary>
    /// Marks where a partial session begins, drawing only in panes whose study type is delta or
    /// cvd, and only when that candle lies within the geometry's From..To range.
    /// </summary>
    private void DrawPartialMarker(SKCanvas c, ChartFrame f)
    {
        var g = f.Geometry;
        if (f.Session?.PartialFrom is not { } from || g.Count == 0) return;
        // Candle times are in seconds while PartialFrom is compared in milliseconds, hence the
        // factor of 1000; the first candle at or after that instant is the marker.
        var index = Array.FindIndex(f.Candles, k => k.Time * 1000L >= from);
        if (index < g.From || index > g.To) return;
        var x = (float)g.CandleX(index);
        foreach (var (id, pane) in g.Panes)
        {
            // A pane with no matching study gives a null type and is skipped.
            var type = Array.Find(f.Studies, s => s.Study.Id == id)?.Study.Type;
            if (type is "delta" or "cvd")
            {
                _kit.Hairline(c, x, pane.Top, x, pane.Bottom, Palette.Dim);
                _kit.Text(c, Lang.T("depuis ici"), x + 3, pane.Top + 24, SKTextAlign.Left, _kit.SansFont, Palette.Dim);
            }
        }
    }

    private float MeasureSans(string l) => _kit.SansFont.MeasureText(l, null);
    /// <summary>
    /// Returns the drawing's stored option color for the key, or the fallback when the option is
    /// empty.
    /// </summary>
    private SKColor DrawingColor(string key, SKColor fallback, ref DrawingPaint a)
    {
        var opt = Drawings.OptionColor(a.s, key, "");
        return string.IsNullOrEmpty(opt) ? fallback : Palette.Parse(opt);
    }
    private void DrawBoxLevel(double? price, string name, SKColor line, ref DrawingPaint a, ref DrawingBox b)
    {
        if (price is not { } p) return;
        var y = (float)a.g.PriceY(p);
        // The 2-pixel slack keeps levels that sit exactly on the box edge visible.
        if (y < b.box.Top - 2 || y > b.box.Bottom + 2) return;
        _kit.Hairline(a.c, b.box.Left, y, b.box.Right, y, line.WithAlpha(160));
        _kit.Text(a.c, name + " " + Format.Price(p, a.f.Tick), b.box.Right - 3, y - 2, SKTextAlign.Right, _kit.SansFont, Palette.Text);
    }
    /// <summary>
    /// Converts a point distance into money as points × quantity × point value, rounded to whole
    /// units with thousands separators. For example, 12.5 points × 2 × 20 gives " · 500 $". Returns
    /// an empty string when PointValue is not positive.
    /// </summary>
    private string MoneyText(double points, ref DrawingPaint a, ref PositionQuantity b)
        => a.f.PointValue > 0 ? " · " + (points * b.qty * a.f.PointValue).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture) + " $" : "";
    /// <summary>
    /// Tests the candle's Paris-local time. Anchor 0 matches midnight, 1 matches 15:30 and 2
    /// matches Monday midnight, each within a window of Timeframe/60 + 1 minutes. With Timeframe
    /// 300, minutes 0 through 5 (or 30 through 35) match. Any other anchor returns false.
    /// </summary>
    private static bool IsAnchorCandle(UiCandle k, ref AnchorCandles a)
    {
        var l = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(k.Time), a.paris).DateTime;
        return a.anchor switch
        {
            0 => l.Hour == 0 && l.Minute < (a.g.Timeframe / 60) + 1,
            1 => l.Hour == 15 && l.Minute >= 30 && l.Minute < 30 + (a.g.Timeframe / 60) + 1,
            2 => l.DayOfWeek == DayOfWeek.Monday && l.Hour == 0 && l.Minute < (a.g.Timeframe / 60) + 1,
            _ => false,
        };
    }
    /// <summary>
    /// Closes the current shaded run, or does nothing when no run is open. The rectangle extends
    /// half a candle beyond the first and last candles and covers the main pane from its top. A
    /// name is drawn only when the "names" input is 1 and the run is wider than 30 pixels. Dashed
    /// high and low lines are drawn when "highLow" is 1.
    /// </summary>
    private void FlushRun(int last, ref ShadedRun a, ref RunLabel b, ref RunState c)
    {
        if (c.runStart is not { } x0) return;
        var x = (float)a.g.CandleX(x0) - a.half;
        var xEnd = (float)a.g.CandleX(last) + a.half;
        _kit.Rect(a.c, x, 0, xEnd - x, a.g.Main.Bottom, c.color.WithAlpha(a.alpha));
        if (a.s.Study.Input("names") == 1 && xEnd - x > 30) _kit.Text(a.c, b.name, x + 4, 14, SKTextAlign.Left, _kit.SansFont, c.color.WithAlpha(220));
        if (a.s.Study.Input("highLow") == 1)
        {
            _kit.Dashed.Color = c.color.WithAlpha(200); _kit.Dashed.PathEffect = Effect(c.style.Line); _kit.Dashed.StrokeWidth = (float)c.style.Width;
            a.c.DrawLine(x, (float)a.g.PriceY(c.high), xEnd, (float)a.g.PriceY(c.high), _kit.Dashed);
            a.c.DrawLine(x, (float)a.g.PriceY(c.low), xEnd, (float)a.g.PriceY(c.low), _kit.Dashed);
        }
        // Resetting high and low to the opposite extremes lets the next run's max/min comparisons
        // start fresh.
        c.runStart = null; c.high = double.MinValue; c.low = double.MaxValue;
    }
    /// <summary>
    /// Spans the full plot width with no vertical clipping, and puts the optional price label 4
    /// pixels in from the left edge.
    /// </summary>
    private void DrawLevelLine(double price, PlotStyle style, bool label, ref LevelLines a)
    {
        if (!style.Visible) return;
        var y = (float)a.g.PriceY(price);
        _kit.Dashed.Color = Palette.Parse(style.Color).WithAlpha(200);
        _kit.Dashed.PathEffect = Effect(style.Line);
        _kit.Dashed.StrokeWidth = (float)style.Width;
        a.c.DrawLine(0, y, a.g.PlotWidth, y, _kit.Dashed);
        if (label) _kit.Text(a.c, Format.Price(price, a.f.Tick), 4, y - 3, SKTextAlign.Left, _kit.SansFont, Palette.Parse(style.Color));
    }
    /// <summary>
    /// The attributes give dashed a default of false and alpha a default of 230 even though a ref
    /// parameter follows them. Nothing is drawn for a null price, a zero or negative span, or a y
    /// outside the main pane.
    /// </summary>
    private void DrawProfileLine(double? price, SKColor color, float from, float to, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue(false)] bool dashed, [System.Runtime.InteropServices.Optional, System.Runtime.InteropServices.DefaultParameterValue((byte)230)] byte alpha, ref ProfileSet a)
    {
        if (price is not { } p || to <= from) return;
        var y = (float)a.g.PriceY(p);
        if (y < 0 || y > a.g.Main.Bottom) return;
        _kit.Dashed.Color = color.WithAlpha(alpha);
        // Setting null clears any dash left on the shared paint by an earlier helper, so
        // non-dashed lines come out solid.
        _kit.Dashed.PathEffect = dashed ? Effect("dashed") : null;
        _kit.Dashed.StrokeWidth = 1;
        a.c.DrawLine(from, y, to, y, _kit.Dashed);
    }
    private void DrawProfileTag(double? price, string name, SKColor color, ref ProfileSet a)
    {
        if (price is not { } p) return;
        var y = (float)a.g.PriceY(p);
        if (y < 0 || y > a.g.Main.Bottom) return;
        _kit.Text(a.c, name + " " + Format.Price(p, a.f.Tick), a.g.PlotWidth - 4, y - 3, SKTextAlign.Right, _kit.SansFont, color);
    }
    /// <summary>
    /// A volume profile with outline mode on draws only its contour. Otherwise bars are drawn from
    /// a copy of the profile's own options. When leftward, that copy forces Align 0, takes its mode
    /// from the content, turns labels off, and hides the POC if a right-side profile also exists.
    /// </summary>
    private void DrawProfileContent(string content, SKRect area, bool leftward, ref ProfileSet a, ref ProfileIndex b, ref ProfileBars c)
    {
        // contours seuls a la place du remplissage
        if (content == "volume" && a.look.VpOutline)
        {
            DrawProfileOutline(a.c, a.g, c.rows, area, a.levels[b.k],
                c.tone, Palette.Parse(a.look.VpBarColor), leftward);
        }
        else DrawProfileBars(a.c, a.f, c.profile.Levels, area, c.own with
        {
            Align = leftward ? 0 : c.own.Align,
            Mode = leftward ? VpChart.Mode(content) : c.own.Mode,
            Labels = !leftward,
            Poc = leftward && a.hasRight ? null : c.own.Poc,
        });
    }
    /// <summary>
    /// Only drawn labels increment VpLabelsDrawn, so off-pane prices are not counted.
    /// </summary>
    private void DrawVpLabel(double? price, string name, SKColor color, ref ProfileSet a, ref ProfileBars b)
    {
        if (price is not { } q) return;
        var y = (float)a.g.PriceY(q) - 4;
        if (y < 0 || y > a.g.Main.Bottom) return;
        _kit.Text(a.c, name, b.lineTo - 3, y, SKTextAlign.Right, _kit.SansFont, color);
        VpLabelsDrawn++;
    }
    /// <summary>
    /// The line starts where profile k ends, clamped to x ≥ 0. FirstTouch searches the profiles
    /// after k. When no later profile touches the level, a dashed line runs to the plot edge at
    /// alpha 230 with a tag. When one does, the line is hidden if VpHideTouched is set; otherwise
    /// it is drawn fainter at alpha 120 and ends at the right edge of the touching profile's column
    /// span, falling back to its end x and then the plot width.
    /// </summary>
    private void DrawNakedLevel(int k, double? level, string tag, SKColor color, ref ProfileSet a)
    {
        if (level is not { } q) return;
        var start = Math.Max(0, (float)(a.g.X(a.profiles[k].To) ?? 0));
        var touch = Welteno.Host.SessionProfileRules.FirstTouch(q, a.profiles, k + 1);
        if (touch < 0)
        {
            DrawProfileLine(q, color, start, a.g.PlotWidth, true, 230, ref a);
            DrawProfileTag(q, tag, color, ref a);
            return;
        }
        if (a.look.VpHideTouched) return;
        var softEnd = (float)(Span(a.g, a.profiles[touch].From, a.profiles[touch].To, a.look.SessionColumns())?.R ?? a.g.X(a.profiles[touch].To) ?? a.g.PlotWidth);
        DrawProfileLine(q, color, start, Math.Min(softEnd, a.g.PlotWidth), true, 120, ref a);
    }
    /// <summary>
    /// Mode 0 draws nothing. Mode 1 starts the line at the later of x0 and the session start, and
    /// any other mode starts at x0. Nothing is drawn if the start is at or past x1.
    /// </summary>
    private void DrawSessionLevel(double? price, string key, int mode, ref StudyLevels a)
    {
        if (mode == 0 || price is not { } p || !a.s.Study.Plots[key].Visible) return;
        var s = a.s.Study.Plots[key];
        var y = (float)a.g.PriceY(p);
        if (y < 0 || y > a.g.Main.Bottom) return;
        var from = mode == 1 ? Math.Max(a.x0, a.sessionX) : a.x0;
        if (from >= a.x1) return;
        _kit.Dashed.Color = Palette.Parse(s.Color).WithAlpha(220);
        _kit.Dashed.PathEffect = Effect(s.Line);
        _kit.Dashed.StrokeWidth = (float)s.Width;
        a.c.DrawLine(from, y, a.x1, y, _kit.Dashed);
    }
    private void DrawPastLevel(double price, string key, string name, long from, long to, int index, ref PastSessionLevels a)
    {
        var s = a.s.Study.Plots[key];
        if (!s.Visible) return;
        var y = (float)a.g.PriceY(price);
        if (y < 0 || y > a.g.Main.Bottom) return;
        // In mode 2 a level disappears once any later watched profile has touched it, or any
        // candle at or after the session end has traded through its price.
        if (a.mode == 2 && (SessionProfileRules.Touched(price, a.watched.Skip(index + 1).Select(x => x.Profile))
            || Array.Exists(a.f.Candles, k => k.Time >= to && k.Low <= price && k.High >= price))) return;
        var start = Math.Max(0, (float)(a.g.X(to) ?? 0));
        var c = Palette.Parse(s.Color);
        _kit.Dashed.Color = c.WithAlpha(200);
        _kit.Dashed.PathEffect = Effect(s.Line);
        _kit.Dashed.StrokeWidth = (float)s.Width;
        a.c.DrawLine(start, y, a.g.PlotWidth, y, _kit.Dashed);
        // The session start is shifted by 43200 seconds (12 hours) before SessionCalendar resolves
        // its date, which the label shows as dd/MM.
        var date = Welteno.Analytics.SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(from + 43200));
        var label = $"{name} {date:dd/MM}";
        _pastLabels.Add((price, y, label, c, start));
    }
    /// <summary>
    /// Picks the row tone from whether the row lies in the value area or is the POC, together with
    /// the profile options.
    /// </summary>
    private SKColor ToneFor(SKColor normal, ref ProfileLabels a, ref RowPlace b) => ProfileTone(normal, b.inVa, b.isPoc, a.o);

    /// <summary>
    /// The label sits 2 pixels above the price, with the price appended when LabelPrices is set.
    /// </summary>
    private void DrawProfileLabel(double? price, string name, SKColor? color, ref ProfileLabels a)
    {
        if (price is not { } pr) return;
        var by = (float)a.g.PriceY(pr) - 2;
        if (by < 0 || by > a.g.Main.Bottom) return;
        var labelText = a.o.LabelPrices ? name + " " + Format.Price(pr, a.f.Tick) : name;
        var col = color ?? Palette.Dim;
        // 1 force a gauche, -1 suit Align
        if (a.o.LabelSide == 1 || a.o.LabelSide == -1 && a.o.Align != 0)
            _kit.Text(a.c, labelText, a.area.Left + 3, by, SKTextAlign.Left, _kit.SansFont, col);
        else _kit.Text(a.c, labelText, a.area.Right - 3, by, SKTextAlign.Right, _kit.SansFont, col);
    }
    private readonly List<(float, string, SKColor)> _axisTagsPending = new();
    public List<(long From, long To, SKRect Area)> ProfileAreas { get; } = new();
    /// <summary>
    /// Filled by DrawPastLevel with each past level's price, y, label, color and start x.
    /// </summary>
    private readonly List<(double Level, float Y, string Label, SKColor Color, float X)> _pastLabels = new();

    public readonly partial record struct ProfileOptions(int Align, int Mode, double ValueAreaPercent, bool Labels, SKColor? ValueArea, SKColor? Poc, SKColor Bar, int Rows = 1, int Opacity = 100, SKColor? Buy = null, SKColor? Sell = null, int OutsideFade = 0, bool DeltaBothSides = true)
    {
        public float Gap { get; init; } = 0.5f;
        readonly SKColor? _valueAreaFill = null;
        /// Couleur de remplissage de la zone de valeur.
        public SKColor? ValueAreaFill { get => _valueAreaFill; init => _valueAreaFill = value; }
        readonly bool _labelPrices = false;
        /// Prix a cote de chaque barre quand l'affichage est active.
        public bool LabelPrices { get => _labelPrices; init => _labelPrices = value; }
        readonly float _labelSize = 0f;
        /// <summary>
        /// The -1 default applies only to instances built through the constructor. A
        /// default(ProfileOptions) holds 0, which DrawProfileLabel places on the right.
        /// </summary>
        readonly int _labelSide = -1;
        /// Taille du chiffrage des barres ; 0 = taille automatique.
        public float LabelSize { get => _labelSize; init => _labelSize = value; }
        /// Cote du chiffrage : -1 suit Align, 1 force a gauche
        public int LabelSide { get => _labelSide; init => _labelSide = value; }
    }
}
