/*
 * Holds default drawing styles and pure operations on immutable drawing records. It builds
 * two-anchor tools, reads and rewrites Fibonacci rows kept in each drawing's numeric options
 * dictionary, moves anchors and handles, and round-trips a drawing list through a versioned JSON
 * record. Every edit returns a new record made with `with`, so callers must replace the instance
 * they hold. Hit testing projects time/price anchors to pixels through an IProjector and keeps the
 * closest drawing within a tolerance, passing shape kinds to a per-kind distance routine. Further
 * helpers compute an anchored VWAP with its deviation over candles and convert UTC times to and
 * from a fractional bar-index axis.
 */
using System.Text.Json.Nodes;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>
/// Drawing model — pure time/price anchors + styling.
/// </summary>
public static class Drawings
{
    /// <summary>
    /// Default colors for new drawings as #RRGGBB strings; CreateTwoPoint picks among them, while
    /// Serialize writes whatever Color each drawing already carries.
    /// </summary>
    public const string HLineColor = "#e0b341";
    public const string TrendColor = "#4aa3ff";
    public const string RectColor = "#9b7bff";
    public const string TextColor = "#e6e9ef";
    public const string FibColor = "#f0b429";
    public const string MeasureColor = "#56c2e6";
    public const string AnchoredVwapColor = "#ff8a65";
    public const string AnchoredVpColor = "#80cbc4";
    public const string PositionColor = "#26a69a";
    public const string RangeColor = "#4aa3ff";
    public const string ArrowColor = "#f0b429";
    public const string NoteColor = "#f0b429";
    public const string ForkColor = "#ab47bc";
    public const string GannColor = "#ff9800";

    /// <summary>Niveaux configurables max (par outil).</summary>
    public const int MaxFibRows = 24;

    /// <summary>Canonical Fibonacci levels.</summary>
    public static readonly double[] FibLevels = { 0, 0.236, 0.382, 0.5, 0.618, 0.786, 1 };

    /// <summary>Ratios d'éventail Gann.</summary>
    public static readonly double[] GannRatios = { 8, 4, 3, 2, 1, 0.5, 1.0 / 3, 0.25, 0.125 };

    /// <summary>Extensions optionnelles (hors rangée 0..1).</summary>
    public static readonly double[] FibExtensions = { 1.272, 1.618, 2.618 };

    /// <summary>Outils posés par deux ancres.</summary>
    /// <param name="tool">Outil.</param>
    public static bool IsTwoPoint(DrawingTool tool)
        => tool is DrawingTool.Trend or DrawingTool.Ray or DrawingTool.Extended
            or DrawingTool.Channel or DrawingTool.Fib or DrawingTool.Rect
            or DrawingTool.Ellipse or DrawingTool.Measure or DrawingTool.AnchoredVp
            or DrawingTool.LongPosition or DrawingTool.ShortPosition
            or DrawingTool.PriceRange or DrawingTool.Pitchfork
            or DrawingTool.GannFan or DrawingTool.TimeFib;

    /// <summary>Crée un outil à deux ancres avec sa couleur par défaut.</summary>
    /// <param name="tool">Outil.</param>
    /// <param name="id">Identifiant.</param>
    /// <param name="a">Première ancre.</param>
    /// <param name="b">Seconde ancre.</param>
    public static Drawing CreateTwoPoint(DrawingTool tool, string id, Anchor a, Anchor b)
    {
        // Vertical span between the anchors in price units. Channel and Pitchfork take half of it
        // as their default offset, and the position tools use it to place the second anchor.
        // Example: a.Price 100 and b.Price 90 give height 10.
        double height = Math.Abs(a.Price - b.Price);
        // The arms cover exactly the fifteen tools IsTwoPoint accepts, and any other tool throws
        // ArgumentOutOfRangeException, so callers should check IsTwoPoint first. With height 10, a
        // Channel gets Offset -5 and a Pitchfork gets Offset 5. When both anchors share a price
        // they get -1 and 1 instead, so the extra lines never collapse onto the main one.
        return tool switch
        {
            DrawingTool.Trend => new TrendDrawing(id, a, b, TrendColor),
            DrawingTool.Rect => new RectDrawing(id, a, b, RectColor),
            DrawingTool.Ray => new ShapeDrawing(id, ShapeKind.Ray, a, b, TrendColor),
            DrawingTool.Extended => new ShapeDrawing(id, ShapeKind.Extended, a, b, TrendColor),
            DrawingTool.Channel => new ShapeDrawing(id, ShapeKind.Channel, a, b, TrendColor)
            {
                Offset = height > 0 ? -height / 2 : -1,
            },
            DrawingTool.Fib => new ShapeDrawing(id, ShapeKind.Fib, a, b, FibColor),
            DrawingTool.Ellipse => new ShapeDrawing(id, ShapeKind.Ellipse, a, b, RectColor),
            DrawingTool.Measure => new ShapeDrawing(id, ShapeKind.Measure, a, b, MeasureColor),
            DrawingTool.AnchoredVp => new ShapeDrawing(id, ShapeKind.AnchoredVp, a, b, AnchoredVpColor),
            DrawingTool.LongPosition => new ShapeDrawing(id, ShapeKind.LongPosition, a,
                b with { Price = a.Price + height }, PositionColor)
            {
                // Long position: B is re-priced to A.Price + height, so the second anchor always
                // lies above the entry whichever way the user dragged. The negative Offset marks
                // the opposite zone below A. Example: A 100 and B 90 give B 110 and Offset -5, so
                // hit testing reaches down to 95. The 1e-9 floor keeps Offset non-zero when both
                // prices are equal.
                Offset = -Math.Max(height / 2, 1e-9),
            },
            DrawingTool.ShortPosition => new ShapeDrawing(id, ShapeKind.ShortPosition, a,
                b with { Price = a.Price - height }, "#ef5350")
            {
                // Short position mirrors the long case: B moves to A.Price - height and Offset is
                // positive. Example: A 100 and B 90 give B 90 and Offset 5, so the opposite zone
                // reaches up to 105.
                Offset = Math.Max(height / 2, 1e-9),
            },
            DrawingTool.PriceRange => new ShapeDrawing(id, ShapeKind.PriceRange, a, b, RangeColor),
            DrawingTool.Pitchfork => new ShapeDrawing(id, ShapeKind.Pitchfork, a, b, ForkColor)
            {
                Offset = height > 0 ? height / 2 : 1,
            },
            DrawingTool.GannFan => new ShapeDrawing(id, ShapeKind.GannFan, a, b, GannColor),
            DrawingTool.TimeFib => new ShapeDrawing(id, ShapeKind.TimeFib, a, b, FibColor),
            _ => throw new ArgumentOutOfRangeException(nameof(tool)),
        };
    }

    /// <summary>Nom court du type d'outil.</summary>
    /// <param name="d">Outil.</param>
    public static string KindOf(Drawing d) => d switch
    {
        HLineDrawing => "hline",
        TrendDrawing => "trend",
        RectDrawing => "rect",
        TextDrawing => "text",
        HRayDrawing => "hray",
        VLineDrawing => "vline",
        PolylineDrawing => "polyline",
        ShapeDrawing s => Name(s.Kind),
        _ => "autre",
    };

    /// <summary>
    /// Rangées (niveau, visible), triées ; sans option → rangée canonique toute visible.
    /// Une extension (1.272/1.618/2.618) ajoutée non cochée apparaît masquée.
    /// </summary>
    /// <param name="d">Outil.</param>
    public static IReadOnlyList<(double Level, bool Visible)> FibRows(Drawing d)
    {
        // Rows are collected in stored order, and duplicates are rejected here before any sorting.
        var list = new List<(double Level, bool Visible)>();
        // fibCount is stored as a double and truncated by the cast; a missing key reads as 0. The
        // loop never reads more than MaxFibRows keys, whatever the count says.
        int count = (int)d.Option("fibCount", 0);
        for (int i = 0; i < count && i < MaxFibRows; i++)
        {
            // Skips missing keys, NaN or infinite levels, and levels already taken, so the first
            // stored occurrence of a level wins, visibility included.
            if (!d.Options.TryGetValue("fib" + i, out var lv) || !double.IsFinite(lv)
                || list.Any(r => r.Level == lv))
                continue;
            // A row is hidden only when fibOff{i} is exactly 1; an absent key means visible.
            list.Add((lv, d.Option("fibOff" + i, 0) != 1));
        }
        // When no stored row survives, including when fibCount is absent, the seven canonical
        // levels are used, all visible.
        if (list.Count == 0)
            list.AddRange(FibLevels.Select(l => (l, true)));
        // fibExt equal to 1 turns the extension levels on.
        bool ext = d.Option("fibExt", 0) == 1;
        foreach (double e in FibExtensions)
        {
            // An extension that is absent is appended with the fibExt visibility. One that is
            // already stored is forced visible when fibExt is on, and otherwise keeps its stored
            // flag. Example: a stored hidden 1.618 with fibExt 1 becomes visible. Because this
            // runs after the cap, up to three rows beyond MaxFibRows can appear.
            int i = list.FindIndex(r => r.Level == e);
            if (i < 0) list.Add((e, ext));
            else if (ext) list[i] = (e, true);
        }
        // Sorted ascending by level into a fresh list, so the read-only wrapper shares nothing
        // with the options dictionary.
        var ordered = new List<(double Level, bool Visible)>();
        ordered.AddRange(list.OrderBy(r => r.Level));
        return ordered.AsReadOnly();
    }

    /// <summary>Réécrit fib* (niveaux triés ; masqué → fibOff).</summary>
    public static Drawing WithFibRows(
        Drawing d, IEnumerable<(double Level, bool Visible)> rows)
    {
        // Drops non-finite levels, keeps the first row for each level, sorts, and keeps only the
        // lowest MaxFibRows. Example: rows (0.5 visible), (0.5 hidden), (NaN), (0) become 0 then
        // 0.5, both visible.
        var ordered = rows
            .Where(r => double.IsFinite(r.Level))
            .DistinctBy(r => r.Level)
            .OrderBy(r => r.Level)
            .Take(MaxFibRows)
            .ToList();
        // Copies every option whose key does not start with "fib", plus fibReverse and fibExtend.
        // This drops stale fib{i}, fibOff{i} and fibExt keys. Without fibExt, a later FibRows adds
        // any extension missing from these rows as hidden.
        var o = new Dictionary<string, double>(
               d.Options.Where(kv => !kv.Key.StartsWith("fib", StringComparison.Ordinal)
                   || kv.Key is "fibReverse" or "fibExtend"))
        { ["fibCount"] = ordered.Count };
        for (int i = 0; i < ordered.Count; i++)
        {
            // Only hidden rows get a fibOff{i} key; FibRows reads a missing key as visible, so the
            // round trip keeps each flag.
            o["fib" + i] = ordered[i].Level;
            if (!ordered[i].Visible) o["fibOff" + i] = 1;
        }
        // Returns a copy holding the new dictionary; the options of the drawing passed in are left
        // untouched.
        return d with { Options = o };
    }

    /// <summary>Niveaux visibles (ordre croissant).</summary>
    /// <param name="d">Outil.</param>
    public static double[] FibLevelsOf(Drawing d)
        => FibRows(d).Where(r => r.Visible).Select(r => r.Level).ToArray();

    /// <summary>Couleur option (#RRGGBB) ou fallback.</summary>
    public static string OptionColor(Drawing d, string key, string fallback)
    {
        // Accepts only values from 0 to 0xFFFFFF, and NaN fails both comparisons. The int cast
        // drops any fraction and x6 writes six lowercase hex digits. Example: 16711680 becomes
        // "#ff0000", while -1 or a missing key returns the fallback.
        if (d.Options.TryGetValue(key, out double v)
            && v >= 0 && v <= 0xFFFFFF)
            return $"#{(int)v:x6}";
        return fallback;
    }

    /// <summary>Écrit une couleur d'option (#RRGGBB).</summary>
    public static Drawing WithOptionColor(Drawing d, string key, string hex)
        => d.WithOption(key,
            Convert.ToInt32(hex.TrimStart('#')[..6], 16));

    /// <summary>Deux ancres canoniques (ou null).</summary>
    public static (Anchor A, Anchor B)? Endpoints(Drawing d)
        => d switch
        {
            TrendDrawing t => (t.A, t.B),
            RectDrawing r => (r.A, r.B),
            ShapeDrawing { Kind: ShapeKind.AnchoredVwap or ShapeKind.Arrow } => null,
            ShapeDrawing s => (s.A, s.B),
            _ => null,
        };

    /// <summary>Recrée d avec de nouvelles ancres (inchangé si non suivi).</summary>
    public static Drawing WithEndpoints(Drawing d, Anchor a, Anchor b)
        => d switch
        {
            TrendDrawing t => t with { A = a, B = b },
            RectDrawing r => r with { A = a, B = b },
            ShapeDrawing s => s with { A = a, B = b },
            _ => d,
        };

    /// <summary>
    /// Déplace une poignée (0/1) en conservant l'autre ancre ; sinon inchangé.
    /// </summary>
    /// <param name="d">Outil.</param>
    /// <param name="index">0 ou 1.</param>
    /// <param name="a">Nouvelle ancre.</param>
    public static Drawing WithPoint(Drawing d, int index, Anchor a) => d switch
    {
        HLineDrawing h => h with { Price = a.Price },
        HRayDrawing h => h with { At = a },
        VLineDrawing v => v with { Time = a.Time },
        PolylineDrawing p when index >= 0 && index < p.Points.Count => p with
        {
            Points = p.Points.Select((x, i) => i == index ? a : x).ToList()
        },
        ShapeDrawing { Kind: ShapeKind.AnchoredVwap or ShapeKind.Arrow } s
            => s with { A = a, B = a },
        _ => Endpoints(d) is { } t
            ? WithEndpoints(d, index == 0 ? a : t.A, index == 1 ? a : t.B)
            : d,
    };

    /// <summary>Canonical short name of a shape kind (round-trips through Parse).</summary>
    public static string Name(ShapeKind k) => k switch
    {
        ShapeKind.Ray => "ray",
        ShapeKind.Extended => "extended",
        ShapeKind.Fib => "fib",
        ShapeKind.Ellipse => "ellipse",
        ShapeKind.Channel => "channel",
        ShapeKind.AnchoredVwap => "avwap",
        ShapeKind.AnchoredVp => "avp",
        ShapeKind.LongPosition => "long",
        ShapeKind.ShortPosition => "short",
        ShapeKind.PriceRange => "range",
        ShapeKind.Arrow => "arrow",
        ShapeKind.Pitchfork => "pitchfork",
        ShapeKind.GannFan => "gann",
        ShapeKind.TimeFib => "timefib",
        _ => "measure",
    };

    /// <summary>Déplace horizontalement (ΔT s) et verticalement (Δprice).</summary>
    /// <param name="d">Outil.</param>
    /// <param name="dt">Δtemps (secondes), 0 si inchangé.</param>
    /// <param name="dp">Δprice, 0 si inchangé.</param>
    public static Drawing MoveBy(Drawing d, double dt, double dp)
    {
        // Local helper adding the captured dt seconds and dp price to one anchor; MoveBy uses it
        // for every anchor it shifts.
        Anchor Shift(Anchor a) => new Anchor(a.Time + dt, a.Price + dp);
        // Each type moves only the coordinates it has: HLine moves in price only, VLine in time
        // only. AnchoredVwap and Arrow shapes are shifted directly because Endpoints returns null
        // for them. Other drawings go through Endpoints and WithEndpoints, and a drawing with no
        // tracked anchors comes back unchanged.
        return d switch
        {
            HLineDrawing h => h with { Price = h.Price + dp },
            HRayDrawing h => h with { At = Shift(h.At) },
            PolylineDrawing p => p with
            {
                Points = p.Points.Select(Shift).ToList()
            },
            VLineDrawing v => v with { Time = v.Time + dt },
            TextDrawing t => t with { At = Shift(t.At) },
            ShapeDrawing { Kind: ShapeKind.AnchoredVwap or ShapeKind.Arrow } s
                => s with { A = Shift(s.A), B = Shift(s.B) },
            _ => Endpoints(d) is { } e
                ? WithEndpoints(d, Shift(e.A), Shift(e.B))
                : d,
        };
    }

    /// <summary>Copie à dt secondes, nouvel id.</summary>
    public static Drawing Duplicate(Drawing d, double dt)
        => MoveBy(d, dt, 0) switch
        {
            HLineDrawing d1 => d1 with { Id = NewId() },
            TrendDrawing d2 => d2 with { Id = NewId() },
            RectDrawing d3 => d3 with { Id = NewId() },
            TextDrawing d4 => d4 with { Id = NewId() },
            ShapeDrawing d5 => d5 with { Id = NewId() },
            HRayDrawing d6 => d6 with { Id = NewId() },
            VLineDrawing d7 => d7 with { Id = NewId() },
            PolylineDrawing d8 => d8 with { Id = NewId() },
            var x => x,
        };

    /// <summary>New unique id.</summary>
    public static string NewId()
        => $"d{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds():x}{Interlocked.Increment(ref _counter):x}";

    /// <summary>
    /// Shared by all threads and incremented with Interlocked in NewId, so ids built within the
    /// same millisecond still differ by their counter part.
    /// </summary>
    private static int _counter;

    /// <summary>
    /// Serializes a drawing list to the persisted JSON record (UTC epoch time and
    /// price only).
    /// </summary>
    /// <param name="items">Drawings.</param>
    public static string Serialize(IEnumerable<Drawing> items)
    {
        // Writes an anchor as a {time, price} object, which ToAnchor reads back on load.
        static JsonObject Pt(Anchor a) => new()
        {
            ["time"] = a.Time, ["price"] = a.Price,
        };

        // Collects one JSON object per drawing in input order; Parse returns them in that same
        // order.
        var arr = new JsonArray();
        foreach (var d in items)
        {
            // Each concrete type writes its own geometry under a "kind" string. ShapeDrawing uses
            // Name(s.Kind), and ToShape maps each of those names back. A Drawing subtype with no
            // arm here throws NotSupportedException, which aborts the whole call rather than
            // skipping one item.
            JsonObject o = d switch
            {
                HLineDrawing h => new JsonObject
                {
                    ["id"] = h.Id, ["kind"] = "hline", ["price"] = h.Price,
                },
                TrendDrawing t => new JsonObject
                {
                    ["id"] = t.Id,
                    ["kind"] = "trend",
                    ["a"] = Pt(t.A),
                    ["b"] = Pt(t.B),
                },
                RectDrawing r => new JsonObject
                {
                    ["id"] = r.Id,
                    ["kind"] = "rect",
                    ["a"] = Pt(r.A),
                    ["b"] = Pt(r.B),
                },
                TextDrawing t => new JsonObject
                {
                    ["id"] = t.Id,
                    ["kind"] = "text",
                    ["at"] = Pt(t.At),
                    ["text"] = t.Text,
                },
                ShapeDrawing s => new JsonObject
                {
                    ["id"] = s.Id,
                    ["kind"] = Name(s.Kind),
                    ["a"] = Pt(s.A),
                    ["b"] = Pt(s.B),
                    ["offset"] = s.Offset,
                },
                HRayDrawing h => new JsonObject
                {
                    ["id"] = h.Id, ["kind"] = "hray", ["at"] = Pt(h.At),
                },
                VLineDrawing v => new JsonObject
                {
                    ["id"] = v.Id, ["kind"] = "vline", ["time"] = v.Time,
                },
                PolylineDrawing p => new JsonObject
                {
                    ["id"] = p.Id,
                    ["kind"] = "polyline",
                    ["points"] = new JsonArray([.. p.Points.Select(Pt)]),
                },
                _ => throw new NotSupportedException(),
            };
            // Color is always written because ToShape rejects any entry without a string color.
            o["color"] = d.Color;
            // Width, line style, lock and label are written only when they differ from the
            // defaults that ToDrawing restores: width 1, "solid", false and the empty label.
            if (d.Width != 1) o["width"] = d.Width;
            if (d.Line != "solid") o["line"] = d.Line;
            // Hidden timeframes are stored as a JSON array of integers, and only when at least one
            // is present.
            if (d.HiddenTimeframes.Count > 0)
                o["hiddenTimeframes"] = new JsonArray([.. d.HiddenTimeframes.Select(t => (JsonNode)t)]);
            if (d.Locked) o["locked"] = true;
            if (d.Label.Length > 0) o["label"] = d.Label;
            // Options are written as a flat object of numbers and omitted when the dictionary is
            // empty.
            if (d.Options.Count > 0)
            {
                var opts = new JsonObject();
                foreach (var (k, v) in d.Options) opts[k] = v;
                o["options"] = opts;
            }
            arr.Add(o);
        }
        // Wrapped as {version: 1, items: [...]}; Parse accepts this shape as well as a bare array.
        return new JsonObject { ["version"] = 1, ["items"] = arr }.ToJsonString();
    }

    /// <summary>
    /// Returns a number only when the node is a JSON value readable as a finite double; strings,
    /// objects, missing nodes and non-finite values give null.
    /// </summary>
    private static double? Num(JsonNode? n)
        => n is JsonValue v && v.TryGetValue<double>(out double d) && double.IsFinite(d) ? d : null;

    /// <summary>
    /// Returns the text only when the node is a JSON string value; numbers and missing nodes give
    /// null.
    /// </summary>
    private static string? Str(JsonNode? n)
        => n is JsonValue v && v.TryGetValue<string>(out string? s) ? s : null;

    /// <summary>
    /// An anchor needs both a finite time and a finite price; if either is absent or malformed, the
    /// whole anchor is null.
    /// </summary>
    private static Anchor? ToAnchor(JsonNode? n)
        => n is JsonObject o && Num(o["time"]) is { } t && Num(o["price"]) is { } p ? new Anchor(t, p) : null;

    /// <summary>Parses the persisted JSON record. Unknown or malformed entries are skipped.</summary>
    /// <param name="json">Saved list.</param>
    public static IReadOnlyList<Drawing> Parse(string? json)
    {
        // A null or empty input yields an empty list without parsing.
        if (string.IsNullOrEmpty(json)) return [];
        try
        {
            var doc = JsonNode.Parse(json);
            // Takes a top-level array or the "items" array of an object; the version field is not
            // checked.
            var arr = doc as JsonArray ?? doc?["items"] as JsonArray;
            // Entries rejected by ToDrawing become null and are dropped by OfType, so one bad
            // entry does not discard its neighbours.
            return arr == null
                ? []
                : arr.Select(ToDrawing).OfType<Drawing>().ToList();
        }
        catch (System.Text.Json.JsonException) { return []; }
        catch (InvalidOperationException) { return []; }
    }

    private static Drawing? ToDrawing(JsonNode? n)
    {
        // Geometry is parsed first; the shared style fields are applied only to a drawing that
        // parsed.
        var d = ToShape(n);
        if (d == null) return null;
        // Kept raw here and checked against the two allowed styles below.
        string? line = Str(n?["line"]);
        // Entries that are not integers map to 0 and are removed along with other non-positive
        // values. An empty result keeps the drawing's default list.
        var hidden = (n?["hiddenTimeframes"] as JsonArray)
            ?.Select(x => x is JsonValue v && v.TryGetValue<int>(out int i) ? i : 0)
            .Where(t => t > 0).ToList();
        // Width is clamped to 1..4 and then truncated, so 2.7 gives 2, 9 gives 4 and a missing
        // width gives 1. Any line value other than "dashed" or "dotted" becomes "solid". Options
        // keep only entries readable as doubles. Locked is true only for a JSON boolean true. A
        // label longer than 80 characters is discarded entirely rather than cut short.
        return d with
        {
            Width = (int)Math.Clamp(Num(n?["width"]) ?? 1, 1, 4),
            Line = line is "dashed" or "dotted" ? line : "solid",
            Options = n?["options"] is JsonObject o
                ? o.Where(kv => kv.Value is JsonValue jv
                       && jv.TryGetValue<double>(out _))
                   .ToDictionary(kv => kv.Key, kv => (double)Num(kv.Value)!)
                : new Dictionary<string, double>(),
            Locked = n?["locked"] is JsonValue v && v.TryGetValue<bool>(out bool b) && b,
            Label = Str(n?["label"]) is { Length: <= 80 } s ? s : "",
            HiddenTimeframes = hidden is { Count: > 0 } ? hidden : d.HiddenTimeframes,
        };
    }

    /// <summary>
    /// Any entry needs to be an object with a string id and a string color, or it is skipped.
    /// </summary>
    private static Drawing? ToShape(JsonNode? n)
    {
        if (n is not JsonObject || Str(n["id"]) is not { } id
            || Str(n["color"]) is not { } c)
            return null;
        // A case whose when-guard fails falls through to default, so a kind with malformed
        // geometry also returns null.
        switch (Str(n["kind"]))
        {
            // A horizontal line needs only a finite price.
            case "hline" when Num(n["price"]) is { } p:
                return new HLineDrawing(id, p, c);
            // A trend needs both anchors to parse.
            case "trend":
                if (ToAnchor(n["a"]) is not { } a || ToAnchor(n["b"]) is not { } b) return null;
                return new TrendDrawing(id, a, b, c);
            // A rectangle needs both corner anchors to parse.
            case "rect":
                if (ToAnchor(n["a"]) is not { } ra || ToAnchor(n["b"]) is not { } rb) return null;
                return new RectDrawing(id, ra, rb, c);
            // Text needs its anchor and a string body; an empty string is accepted.
            case "text":
                if (ToAnchor(n["at"]) is not { } at || Str(n["text"]) is not { } text) return null;
                return new TextDrawing(id, at, text, c);
            // A horizontal ray needs only its starting anchor.
            case "hray" when ToAnchor(n["at"]) is { } hr:
                return new HRayDrawing(id, hr, c);
            // A vertical line needs only a finite time.
            case "vline" when Num(n["time"]) is { } vt:
                return new VLineDrawing(id, vt, c);
            // Points that fail to parse are dropped, and the polyline is kept only if at least two
            // valid points remain.
            case "polyline"
                when n["points"] is JsonArray pa
                    && pa.Select(ToAnchor).OfType<Anchor>().ToList() is { Count: >= 2 } pts:
                return new PolylineDrawing(id, pts, c);
            // These names match the strings Name produces. The `_` arm of the inner switch handles
            // "measure", the only listed name left unmapped above it.
            case "ray" or "extended" or "fib" or "ellipse" or "channel" or "measure"
                or "avwap" or "avp" or "long" or "short" or "range" or "arrow"
                or "pitchfork" or "gann" or "timefib":
                var kind = Str(n["kind"]) switch
                {
                    "ray" => ShapeKind.Ray,
                    "extended" => ShapeKind.Extended,
                    "fib" => ShapeKind.Fib,
                    "ellipse" => ShapeKind.Ellipse,
                    "channel" => ShapeKind.Channel,
                    "avwap" => ShapeKind.AnchoredVwap,
                    "avp" => ShapeKind.AnchoredVp,
                    "long" => ShapeKind.LongPosition,
                    "short" => ShapeKind.ShortPosition,
                    "range" => ShapeKind.PriceRange,
                    "arrow" => ShapeKind.Arrow,
                    "pitchfork" => ShapeKind.Pitchfork,
                    "gann" => ShapeKind.GannFan,
                    "timefib" => ShapeKind.TimeFib,
                    _ => ShapeKind.Measure,
                };
                // Every shape kind needs both anchors, even the single-point arrow and avwap,
                // because Serialize always writes a and b.
                if (ToAnchor(n["a"]) is not { } sa || ToAnchor(n["b"]) is not { } sb) return null;
                // A missing offset reads as 0, not the defaults CreateTwoPoint gives channels,
                // pitchforks or positions.
                return new ShapeDrawing(id, kind, sa, sb, c) { Offset = Num(n["offset"]) ?? 0 };
            default:
                return null;
        }
    }

    /// <summary>Euclidean distance from a point to a segment.</summary>
    /// <param name="px">Point.</param>
    /// <param name="py">Point.</param>
    /// <param name="ax">A x.</param>
    /// <param name="ay">A y.</param>
    /// <param name="bx">B x.</param>
    /// <param name="by">B y.</param>
    public static double DistanceToSegment(double px, double py, double ax, double ay, double bx, double by)
    {
        // Direction vector from A to B.
        double vx = bx - ax, vy = by - ay;
        // Squared segment length; zero means A and B coincide.
        double len = vx * vx + vy * vy;
        // t is the projection of P onto the line through A and B, clamped to [0, 1] so the closest
        // point stays on the segment. A degenerate segment uses t 0, which measures to A.
        double t = len == 0 ? 0 : Math.Clamp(((px - ax) * vx + (py - ay) * vy) / len, 0, 1);
        // Example: P(5,5), A(0,0), B(10,0) gives t 0.5, closest point (5,0) and distance 5. For
        // P(15,0), t clamps to 1 and the distance is again 5.
        return Math.Sqrt(Math.Pow(px - (ax + t * vx), 2) + Math.Pow(py - (ay + t * vy), 2));
    }

    /// <summary>Last drawing whose hit region lies within tolerance of (px, py), or null.</summary>
    /// <param name="items">Candidates.</param>
    /// <param name="px">Click x.</param>
    /// <param name="py">Click y.</param>
    /// <param name="proj">Projection.</param>
    /// <param name="tolerance">Max pixel distance.</param>
    public static Drawing? HitTest(
        IEnumerable<Drawing> items, double px, double py, IProjector proj,
        double tolerance = 6)
    {
        // No drawing is chosen until one comes within tolerance.
        Drawing? best = null;
        // Starting at tolerance means only drawings within that many pixels can win. The `<=` test
        // below lets a later drawing win a tie, so the last drawing in the sequence is preferred.
        double bestDist = tolerance;
        foreach (var d in items)
        {
            // Stays infinite for unmatched types or failed projections, so those drawings can
            // never be picked.
            double dist = double.PositiveInfinity;
            switch (d)
            {
                // A horizontal line is measured by vertical distance only, at any x.
                case HLineDrawing h when proj.Y(h.Price) is { } y:
                    dist = Math.Abs(py - y);
                    break;
                // A trend is measured as a segment between its two projected anchors.
                case TrendDrawing t when Project(proj, t.A, t.B) is (var x1, var y1, var x2, var y2):
                    dist = DistanceToSegment(px, py, x1, y1, x2, y2);
                    break;
                // The rectangle is filled for hit purposes: inside counts as 0, outside is the
                // distance to the nearest edge.
                case RectDrawing r when Project(proj, r.A, r.B) is (var x1, var y1, var x2, var y2):
                    // Anchors are normalised to left/right and top/bottom so corners dragged in
                    // any direction work the same.
                    double left = Math.Min(x1, x2), right = Math.Max(x1, x2);
                    double top = Math.Min(y1, y2), bottom = Math.Max(y1, y2);
                    dist = px >= left && px <= right && py >= top && py <= bottom
                        ? 0
                        : new[]
                        {
                            DistanceToSegment(px, py, left, top, right, top),
                            DistanceToSegment(px, py, right, top, right, bottom),
                            DistanceToSegment(px, py, right, bottom, left, bottom),
                            DistanceToSegment(px, py, left, bottom, left, top),
                        }.Min();
                    break;
                // A horizontal ray counts only from its anchor rightward, with tolerance slack on
                // the left. Further left the distance stays infinite.
                case HRayDrawing h when proj.X(h.At.Time) is { } hx && proj.Y(h.At.Price) is { } hy:
                    if (px >= hx - tolerance) dist = Math.Abs(py - hy);
                    break;
                // A vertical line is measured by horizontal distance only.
                case VLineDrawing v when proj.X(v.Time) is { } vx:
                    dist = Math.Abs(px - vx);
                    break;
                // Polyline distance is the minimum over consecutive segments; a segment with an
                // end that cannot be projected is skipped.
                case PolylineDrawing p:
                    for (int i = 0; i + 1 < p.Points.Count; i++)
                        if (Project(proj, p.Points[i], p.Points[i + 1]) is (var px1, var py1, var px2, var py2))
                            dist = Math.Min(dist, DistanceToSegment(px, py, px1, py1, px2, py2));
                    break;
                // Shapes need both anchors projected; ShapeDistance then applies the rule for the
                // kind.
                case ShapeDrawing s when Project(proj, s.A, s.B) is { } project:
                    dist = ShapeDistance(s, px, py, project, proj);
                    break;
                // Text hits use an estimated box: 7 px per character and at least 20 px wide, from
                // 14 px above the anchor to 2 px below. Example: "Hi" gives 20 px, and a
                // 10-character text gives 70 px.
                case TextDrawing t
                    when proj.X(t.At.Time) is { } tx && proj.Y(t.At.Price) is { } ty:
                    dist = px >= tx && px <= tx + Math.Max(20, t.Text.Length * 7)
                        && py >= ty - 14 && py <= ty + 2
                        ? 0 : double.PositiveInfinity;
                    break;
            }
            // Keeps the closest drawing so far and tightens the threshold to its distance.
            if (dist <= bestDist)
            {
                best = d;
                bestDist = dist;
            }
        }
        return best;
    }

    /// <summary>Distance from a point to a shape region.</summary>
    /// <param name="s">Shape.</param>
    /// <param name="px">Point x.</param>
    /// <param name="py">Point y.</param>
    /// <param name="p">Projected anchors.</param>
    /// <param name="proj">Projection.</param>
    static double ShapeDistance(ShapeDrawing s, double px, double py,
        (double X1, double Y1, double X2, double Y2) p, IProjector proj)
    {
        // Pixel direction and bounding box of the two projected anchors, shared by the cases
        // below.
        double dx = p.X2 - p.X1, dy = p.Y2 - p.Y1;
        double left = Math.Min(p.X1, p.X2), right = Math.Max(p.X1, p.X2);
        double top = Math.Min(p.Y1, p.Y2), bottom = Math.Max(p.Y1, p.Y2);
        // Floored at 1 px so dividing by it cannot blow up. dx/length times 100000 extends a ray
        // about 100000 px, beyond any screen.
        double length = Math.Max(1, Math.Sqrt(dx * dx + dy * dy));
        switch (s.Kind)
        {
            // A ray runs from A through B and onward far past B.
            case ShapeKind.Ray:
                return DistanceToSegment(px, py, p.X1, p.Y1,
                    p.X1 + dx / length * 100000, p.Y1 + dy / length * 100000);
            // A channel has two lines: the A–B segment and a copy shifted by Offset.
            case ShapeKind.Channel:
            {
                // Offset is in price units and is converted to pixels as the difference between
                // projecting A.Price+Offset and A.Price. If either projection fails, the shift is
                // 0 and both lines coincide.
                double offset = proj.Y(s.A.Price + s.Offset) is { } oy
                    && proj.Y(s.A.Price) is { } zero
                        ? oy - zero
                        : 0;
                return Math.Min(
                    DistanceToSegment(px, py, p.X1, p.Y1, p.X2, p.Y2),
                    DistanceToSegment(px, py, p.X1, p.Y1 + offset, p.X2, p.Y2 + offset));
            }
            // An extended line runs far past both anchors in both directions.
            case ShapeKind.Extended:
                return DistanceToSegment(px, py,
                    p.X1 - dx / length * 100000, p.Y1 - dy / length * 100000,
                    p.X1 + dx / length * 100000, p.Y1 + dy / length * 100000);
            // Anchored VWAP shapes are never selected by this routine.
            case ShapeKind.AnchoredVwap:
                return double.PositiveInfinity;
            // An arrow is hit inside a box 10 px either side of A horizontally and 24 px
            // vertically; B is ignored.
            case ShapeKind.Arrow:
                return Math.Abs(px - p.X1) <= 10 && Math.Abs(py - p.Y1) <= 24
                    ? 0
                    : double.PositiveInfinity;
            // Pitchfork: a median ray from A in the A→B direction, plus two parallel rays from B
            // shifted up and down by the pixel size of Offset at B's price.
            case ShapeKind.Pitchfork:
            {
                double offset = proj.Y(s.B.Price + s.Offset) is { } high
                    && proj.Y(s.B.Price) is { } zero
                        ? high - zero
                        : 0;
                return Math.Min(
                    DistanceToSegment(px, py, p.X1, p.Y1,
                        p.X1 + dx / length * 100000, p.Y1 + dy / length * 100000),
                    Math.Min(
                        DistanceToSegment(px, py, p.X2, p.Y2 - offset,
                            p.X2 + dx / length * 100000, p.Y2 - offset + dy / length * 100000),
                        DistanceToSegment(px, py, p.X2, p.Y2 + offset,
                            p.X2 + dx / length * 100000, p.Y2 + offset + dy / length * 100000)));
            }
            // A Gann fan is a set of rays from A, one per entry in GannRatios, each scaling the
            // vertical step by its ratio. Ratio 1 follows A→B and ratio 2 doubles the slope. The
            // distance is the minimum over all rays.
            case ShapeKind.GannFan:
            {
                double best = double.PositiveInfinity;
                foreach (double ratio in GannRatios)
                    best = Math.Min(best, DistanceToSegment(px, py,
                        p.X1, p.Y1, p.X1 + dx * 100000, p.Y1 + dy * ratio * 100000));
                return best;
            }
            // A time fib draws vertical lines at A.Time + (B.Time − A.Time) × level for each
            // visible level. Only horizontal distance counts, and levels that cannot be projected
            // are ignored.
            case ShapeKind.TimeFib:
                return FibLevelsOf(s).Min(l =>
                    proj.X(s.A.Time + (s.B.Time - s.A.Time) * l) is { } level
                        ? Math.Abs(px - level)
                        : double.PositiveInfinity);
            // The position zone spans horizontally between the anchors. Vertically it covers A, B
            // and the target at A.Price+Offset; if the target cannot be projected, B's y is used.
            case ShapeKind.LongPosition or ShapeKind.ShortPosition:
            {
                double targetY = proj.Y(s.A.Price + s.Offset) is { } y ? y : p.Y2;
                double zoneTop = Math.Min(Math.Min(p.Y1, p.Y2), targetY);
                double zoneBottom = Math.Max(Math.Max(p.Y1, p.Y2), targetY);
                return px >= left && px <= right && py >= zoneTop && py <= zoneBottom
                    ? 0
                    : double.PositiveInfinity;
            }
            // A fib is hit only between the anchors horizontally, at the vertical distance to the
            // nearest visible level price from FibPrice.
            case ShapeKind.Fib:
                return px < left || px > right
                    ? double.PositiveInfinity
                    : FibLevelsOf(s).Min(l => proj.Y(FibPrice(s, l)) is { } y
                        ? Math.Abs(py - y)
                        : double.PositiveInfinity);
            // Remaining kinds, such as ellipse, measure, avp and range, are hit anywhere inside
            // their bounding box.
            default:
                return px >= left && px <= right && py >= top && py <= bottom
                    ? 0
                    : double.PositiveInfinity;
        }
    }

    /// <summary>
    /// Start index and per-bar anchored VWAP (HLC/3) from the bar containing or
    /// following <c>anchorTime</c>.
    /// </summary>
    /// <param name="candles">Chart bars.</param>
    /// <param name="anchorTime">Anchored start.</param>
    public static (int StartIndex, double[] Weighted)? AnchoredVwap(
        IReadOnlyList<UiCandle> candles, double anchorTime)
    {
        // Runs the HLC/3 variant and drops the deviation array.
        var a = AnchoredVwap(candles, anchorTime, 0);
        return a is (var i, var w, _) ? (i, w) : null;
    }

    /// <summary>
    /// Same scan returning weighted mean and weighted SD per drawn bar;
    /// source 0 = HLC/3, 1 = close.
    /// </summary>
    /// <param name="candles">Chart bars.</param>
    /// <param name="anchorTime">Anchored start.</param>
    /// <param name="source">0 = HLC/3, 1 = close.</param>
    public static (int StartIndex, double[] Weighted, double[] Sd)? AnchoredVwap(
        IReadOnlyList<UiCandle> candles, double anchorTime, int source)
    {
        // Start is the first bar at or after the anchor, or the bar whose successor begins after
        // it, which is the bar containing the anchor; times are assumed ascending. Example: times
        // 0, 60, 120 with anchor 90 give start 1. An anchor later than the last bar's start leaves
        // start at -1.
        int start = -1;
        for (int i = 0; i < candles.Count; i++)
            if (candles[i].Time >= anchorTime
                || (i + 1 < candles.Count && candles[i + 1].Time > anchorTime))
            { start = i; break; }
        if (start < 0) return null;
        // Both arrays cover only the bars from start to the end; index 0 is candle start.
        var weighted = new double[candles.Count - start];
        var sd = new double[candles.Count - start];
        // Running sums of p·V, p²·V and V from the start bar onward.
        double cumPV = 0, cumPV2 = 0, cumV = 0;
        for (int i = start; i < candles.Count; i++)
        {
            var k = candles[i];
            // Any source other than 1 falls back to HLC/3.
            double p = source == 1 ? k.Close : (k.High + k.Low + k.Close) / 3.0;
            cumPV += p * k.Volume;
            cumPV2 += p * p * k.Volume;
            cumV += k.Volume;
            // While cumulative volume is still zero, as with leading zero-volume bars, the bar's
            // own price stands in as the VWAP.
            weighted[i - start] = cumV > 0 ? cumPV / cumV : p;
            // The deviation is sqrt(E[p²] − mean²), clamped at 0 so rounding cannot produce a
            // negative variance.
            sd[i - start] = cumV > 0
                ? Math.Sqrt(Math.Max(0, (cumPV2 / cumV) - weighted[i - start] * weighted[i - start]))
                : 0;
        }
        return (start, weighted, sd);
    }

    /// <summary>Translated fib price at a 0..1 level.</summary>
    /// <param name="s">Shape.</param>
    /// <param name="level">Fib level.</param>
    public static double FibPrice(ShapeDrawing s, double level)
        => s.Option("fibReverse", 0) == 1
            ? s.A.Price + (s.B.Price - s.A.Price) * level
            : s.B.Price + (s.A.Price - s.B.Price) * level;

    /// <summary>
    /// Returns pixel coordinates for both anchors, or null if any of the four axis projections
    /// fails.
    /// </summary>
    static (double, double, double, double)? Project(
        IProjector p, Anchor a, Anchor b)
        => p.X(a.Time) is { } x1 && p.Y(a.Price) is { } y1
           && p.X(b.Time) is { } x2 && p.Y(b.Price) is { } y2
            ? (x1, y1, x2, y2)
            : null;

    /// <summary>Converts UTC time to a time-axis position by binary search.</summary>
    /// <param name="times">Bar start times, ascending.</param>
    /// <param name="time">UTC epoch seconds.</param>
    /// <param name="timeframe">Bar width in seconds.</param>
    public static double? TimeToLogical(IReadOnlyList<long> times, double time, int timeframe)
    {
        // An empty bar list has no axis, so the result is null.
        int n = times.Count;
        if (n == 0) return null;
        // Before the first bar, the position is extrapolated in whole timeframes. Example:
        // times[0] 0, timeframe 60 and time −30 give −0.5.
        if (time <= times[0]) return (time - times[0]) / timeframe;
        // After the last bar, the position is extrapolated the same way from index n−1.
        if (time >= times[n - 1]) return (n - 1) + (time - times[n - 1]) / timeframe;
        // The binary search narrows to times[lo] <= time < times[hi] with hi = lo + 1.
        int lo = 0, hi = n - 1;
        while (hi - lo > 1)
        {
            int mid = (lo + hi) >> 1;
            if (times[mid] <= time) lo = mid; else hi = mid;
        }
        // Interpolates by the actual gap between the two bars, so a gap in the data still spans
        // one unit. Example: times 0, 60, 300 and time 180 give lo 1, hi 2 and a result of 1 +
        // 120/240 = 1.5.
        return lo + (time - times[lo]) / (times[hi] - times[lo]);
    }

    /// <summary>Converts a time-axis position back to UTC.</summary>
    /// <param name="times">Bar start times, ascending.</param>
    /// <param name="logical">Axis position.</param>
    /// <param name="timeframe">Bar width in seconds.</param>
    public static double? LogicalToTime(IReadOnlyList<long> times, double logical, int timeframe)
    {
        // An empty bar list has no axis, so the result is null.
        int n = times.Count;
        if (n == 0) return null;
        // Positions before the first bar convert at timeframe seconds per unit, inverting
        // TimeToLogical.
        if (logical <= 0) return times[0] + logical * timeframe;
        // Positions past the last bar are extrapolated from times[n−1] the same way.
        if (logical >= n - 1) return times[n - 1] + (logical - (n - 1)) * timeframe;
        // Between bars the whole part picks the bar and the fraction interpolates within the real
        // gap. Example: times 0, 60, 300 and position 1.5 give 60 + 0.5 × 240 = 180.
        int i = (int)Math.Floor(logical);
        return times[i] + (logical - i) * (times[i + 1] - times[i]);
    }
}
