using System.Text.Json.Nodes;
using Welteno.MarketData;

namespace Welteno.Host;

/// <summary>The whole arrangement. Immutable.</summary>
public sealed record Workspace(IReadOnlyList<Panel> Panels, IReadOnlyDictionary<string, WindowLayout> Windows,
    LookDefaults? Defaults = null)
{
    /// <summary>The window that always exists.</summary>
    public const string MainWindow = "main";

    /// <summary>Monotonic within the process.</summary>
    private static int _counter;

    /// <summary>A new panel id.</summary>
    public static string NewId(string prefix)
    {
        // The id is the prefix, the UTC millisecond time in hex, the process counter in hex and a
        // random value below 36*36 (1296) in hex, with no separators. For example "p" +
        // "18f3a2b4c10" + "2a" + "3e7". The counter keeps two ids from one millisecond apart in
        // this process; Interlocked makes that hold across threads.
        var seq = Interlocked.Increment(ref _counter);
        return prefix + DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString("x")
            + seq.ToString("x") + Random.Shared.Next(36 * 36).ToString("x");
    }

    /// <summary>
    /// A new panel of <paramref name="kind"/> for <paramref name="product"/>, whose book
    /// the host subscribes. <paramref name="defaults"/> are the workspace's active look;
    /// null takes the hardcoded defaults. The chart's studies are fresh defaults every
    /// time — a line only exists once the trader sets it.
    /// </summary>
    public static Panel CreatePanel(PanelKind kind, string product = "NQ", string window = MainWindow, LookDefaults? defaults = null) =>
        kind switch
        {
            PanelKind.Chart => new ChartPanel(NewId("p"), product, window, 60, Studies.Defaults(),
                defaults?.Chart ?? new ChartLook()),
            PanelKind.Dom => new DomPanel(NewId("p"), product, window, 15,
                defaults?.Dom ?? new DomLook()),
            PanelKind.Tape => new TapePanel(NewId("p"), product, window, 1,
                InstrumentSpec.IsMicro(product) ? 25 : 10, defaults?.Tape ?? new TapeLook()),
            PanelKind.Accounts => new AccountsPanel(NewId("p"), product, window),
            PanelKind.Journal => new JournalPanel(NewId("p"), product, window),
            PanelKind.Options => new OptionsPanel(NewId("p"), product, window),
            PanelKind.Gauges => new GaugePanel(NewId("p"), product, window, defaults?.Gauges ?? new GaugeLook()),
            _ => new BookmapPanel(NewId("p"), product, window, defaults?.Bookmap ?? new BookmapLook()),
        };

    /// <summary>
    /// A new panel on a new window of its own: it is added to the main window, then
    /// detached from it.
    /// </summary>
    /// <returns>The workspace, the new panel's id and the new window's id.</returns>
    public (Workspace Workspace, string PanelId, string WindowId) AddDetachedPanel(
        PanelKind kind, string product = "NQ")
    {
        var panel = CreatePanel(kind, product, MainWindow, Defaults);
        // With() runs Normalize first, so the panel gets a slot in the main window's grid.
        // DetachPanel then has a placed panel to move into a window of its own.
        var (ws, src) = With([.. Panels, panel]).DetachPanel(panel.Id);
        return (ws, panel.Id, src);
    }

    /// <summary>The first run: one chart, one DOM, one tape on the main window.</summary>
    public static Workspace Default()
    {
        // The casts hold because CreatePanel maps these three kinds to these three record types.
        var chart = (ChartPanel)CreatePanel(PanelKind.Chart, window: MainWindow);
        var dom = (DomPanel)CreatePanel(PanelKind.Dom, window: MainWindow);
        var tape = (TapePanel)CreatePanel(PanelKind.Tape, window: MainWindow);

        // Column widths 3:1 give the chart three quarters of the width. In the right column the
        // DOM takes 1.4 / 2.4 of the height and the tape the rest.
        var windows = new Dictionary<string, WindowLayout>
        {
            [MainWindow] = new([
                new Column(3, [new PanelSlot(chart.Id, 1)]),
                new Column(1, [new PanelSlot(dom.Id, 1.4), new PanelSlot(tape.Id, 1)]),
            ]),
        };
        return new([chart, dom, tape], windows);
    }

    /// <summary>The product names the picker offers — every loaded tick size.</summary>
    public static readonly string[] Products =
        [.. InstrumentSpec.Defaults.Select(s => s.Product)];

    /// <summary>
    /// A product counts if it is in the picker list or the instrument catalog knows it. Null never
    /// counts.
    /// </summary>
    private static bool IsProduct(string? v) =>
        v is not null && (Products.Contains(v) || InstrumentCatalog.Find(v) is not null);

    // ---- parsing the frontend's document back in ----

    /// <summary>A size ratio: finite and above 0.05 (0 would mean no column at all), capped at 100, else <paramref name="def"/>.</summary>
    private static double Positive(double? v, double def = 1) =>
        v is double d && double.IsFinite(d) && d > 0.05 ? Math.Min(d, 100) : def;

    /// <summary>An integer setting read from a node; anything that is not a number is <paramref name="def"/>.</summary>
    private static int ClampInt(JsonNode? n, int min, int max, int def) =>
        n is JsonValue v && v.TryGetValue<double>(out var d) && double.IsFinite(d)
            ? (int)Math.Clamp(Math.Round(d), min, max) : def;

    /// <summary>
    /// Only a JSON string is text here. A number or an object gives null, so it can never become an
    /// id or a product.
    /// </summary>
    private static string? Text(JsonNode? n) =>
        n is JsonValue v && v.TryGetValue<string>(out var s) ? s : null;

    private static double? Number(JsonNode? n) =>
        n is JsonValue v && v.TryGetValue<double>(out var d) ? d : null;

    /// <summary>One panel from the frontend's JSON, or null if it must not survive.</summary>
    private static Panel? ParsePanel(JsonNode? raw)
    {
        // The cast of raw to JsonObject below depends on this: ParsePanelBody returns non-null
        // only when raw is a JsonObject.
        var panel = ParsePanelBody(raw);
        if (panel is null)
            return null;
        // Link and fold state are read here, outside the kind switch, so every kind gets them the
        // same way. A link is kept only when PanelLinks accepts it.
        var copy = panel with
        {
            // A link is honoured only where it means something — a chart on a cash index
            // takes none.
            Link = panel is not ChartPanel { IsCash: true }
                   && PanelLinks.IsValid(Text(((JsonObject)raw!)["link"])) ? Text(((JsonObject)raw!)["link"]) : null,
            ToolsOpen = Flag(((JsonObject)raw!)["toolsOpen"]),
            TradeOpen = Flag(((JsonObject)raw!)["tradeOpen"]),
        };
        return copy;
    }

    /// <summary>
    /// Only a literal JSON true unfolds. A missing key, "true" as a string or 1 all read as folded.
    /// </summary>
    private static bool Flag(JsonNode? n) => n is JsonValue v && v.TryGetValue<bool>(out var b) && b;

    /// <summary>Every panel with its tools and trade strip unfolded.</summary>
    public Workspace Unfolded() =>
        this with { Panels = [.. Panels.Select(p => p with { ToolsOpen = true, TradeOpen = true })] };

    private static Panel? ParsePanelBody(JsonNode? raw)
    {
        if (raw is not JsonObject o)
            return null;
        var id = Text(o["id"]);
        // An id is required and limited to 40 characters. A panel without a usable id is dropped,
        // not given a new one.
        if (string.IsNullOrEmpty(id) || id.Length > 40)
            return null;
        var product = Text(o["product"]);
        // A chart's product may be a cash index; a DOM's, tape's, bookmap's or gauges' is not (never saved, only built in code).
        var isCash = Text(o["kind"]) == "chart" && product is not null && CashSymbols.IsCash(product);
        // A product nobody knows falls back to "NQ", so the panel survives with a book the host
        // can subscribe. A cash symbol is accepted only for charts.
        product = isCash || IsProduct(product) ? product! : "NQ";
        // A missing window, an empty one or one longer than 40 characters puts the panel in the
        // main window.
        var window = Text(o["window"]) is { Length: > 0 and <= 40 } w ? w : MainWindow;

        switch (Text(o["kind"]))
        {
            case "chart":
                // The range check comes before the (int) cast, so a huge or non-finite value is
                // not cast. An invalid timeframe falls back to 60.
                var timeframe = Number(o["timeframe"]) is double tf && Math.Abs(tf) < int.MaxValue && Format.ValidTimeframe((int)tf)
                    ? (int)tf : 60;
                return new ChartPanel(id, product, window,
                    // A cash index chart never runs below a minute.
                    isCash && timeframe < 60 ? CashTimeframe : timeframe,
                    // Current layouts carry the study list. Older ones carried one indicator
                    // record and the annotate bitmask, and are carried over without losing either.
                    o["studies"] is JsonArray sa
                        ? [.. sa.Select(Studies.Parse).OfType<Study>()]
                        : Studies.FromLegacy(Looks.Parse<IndicatorSettings>(o["indicators"]), o["look"]),
                    Looks.Parse<ChartLook>(o["look"]));
            case "dom":
                // Depth is kept between 5 and 40 rows, with 15 when absent, the same as a new DOM
                // panel.
                return new DomPanel(id, product, window, ClampInt(o["depth"], 5, 40, 15),
                    Looks.Parse<DomLook>(o["look"]));
            case "tape":
                // Both sizes are clamped to 1..10000 on their own. Nothing here keeps minSize
                // below largeSize.
                return new TapePanel(id, product, window, ClampInt(o["minSize"], 1, 10000, 1), ClampInt(o["largeSize"], 1, 10000, 10),
                    Looks.Parse<TapeLook>(o["look"]));
            case "bookmap":
                return new BookmapPanel(id, product, window, Looks.Parse<BookmapLook>(o["look"]));
            case "gauges":
                return new GaugePanel(id, product, window, Looks.Parse<GaugeLook>(o["look"]));
            case "accounts":
                return new AccountsPanel(id, product, window);
            case "journal":
                return new JournalPanel(id, product, window);
            case "options":
                return new OptionsPanel(id, product, window);
            // An unknown kind drops the panel. Normalize then also drops any slot that names its
            // id.
            default:
                return null;
        }
    }

    private static LookDefaults? ParseDefaults(JsonNode? raw)
    {
        if (raw is not JsonObject o)
            return null;
        var d = new LookDefaults(
            o["chart"] is { } c ? Looks.Parse<ChartLook>(c) : null,
            o["dom"] is { } dp ? Looks.Parse<DomLook>(dp) : null,
            o["tape"] is { } t ? Looks.Parse<TapeLook>(t) : null,
            o["bookmap"] is { } b ? Looks.Parse<BookmapLook>(b) : null,
            o["gauges"] is { } g ? Looks.Parse<GaugeLook>(g) : null);
        // When every look is null the result is null, so Serialize writes no "defaults" key for
        // it.
        return d is { Chart: null, Dom: null, Tape: null, Bookmap: null, Gauges: null } ? null : d;
    }

    /// <summary>
    /// Enforces the invariants the frontend rule has to establish: every panel lives in exactly
    /// one window and appears once, every panel shows somewhere, and the main window exists.
    /// A broken file loads as a working workspace.
    /// </summary>
    public static Workspace Normalize(IEnumerable<Panel> rawPanels,
        IEnumerable<KeyValuePair<string, WindowLayout>> rawWindows, LookDefaults? defaults)
    {
        // 1. One panel per id.
        var seen = new HashSet<string>();
        // The first occurrence of an id wins and later duplicates are dropped. The ToDictionary
        // below relies on this, because it would throw on a repeated key.
        List<Panel> panels = [];
        foreach (var p in rawPanels)
            if (seen.Add(p.Id))
                panels.Add(p);
        var byId = panels.ToDictionary(p => p.Id);

        // 2. Keep only panels that exist and only in the window they declare.
        var columns = new Dictionary<string, List<Column>>();
        var placed = new HashSet<string>();
        // Windows are walked in the given order. placed.Add fails for a panel already placed, so
        // only the first slot that names a panel keeps it.
        foreach (var (wid, def) in rawWindows)
        {
            List<Column> cols = [];
            foreach (var col in def.Columns)
            {
                List<PanelSlot> slots = [];
                foreach (var slot in col.Panels)
                {
                    // A row pane survives only when its panel exists, belongs to this window by
                    // its own Window field, and has not been placed yet.
                    if (slot.IsRow)
                    {
                        List<PanelSlot> row = [];
                        foreach (var r in slot.Row)
                            if (r.Id is { } rid && byId.TryGetValue(rid, out var p) && p.Window == wid && placed.Add(rid))
                                row.Add(new PanelSlot(rid, Positive(r.Size)));
                        // A row left with one pane unwraps into a plain slot and takes the row's
                        // size. An empty row disappears.
                        if (row.Count == 1)
                            slots.Add(row[0] with { Size = Positive(slot.Size) });
                        else if (row.Count > 1)
                            slots.Add(new PanelSlot(null, Positive(slot.Size), row));
                    }
                    else if (slot.Id is { } id && byId.TryGetValue(id, out var p) && p.Window == wid && placed.Add(id))
                    {
                        slots.Add(new PanelSlot(id, Positive(slot.Size)));
                    }
                }
                // Empty columns and empty windows are dropped, so no layout is left with a
                // zero-width gap.
                if (slots.Count > 0)
                    cols.Add(new Column(Positive(col.Size), slots));
            }
            if (cols.Count > 0)
                columns[wid] = cols;
        }

        // 3. Every panel that ended up nowhere goes to its window's grid.
        foreach (var p in panels)
        {
            // Panels not yet placed come from missing or broken layout entries. Step 3 gives them
            // a place, so no panel is lost on load.
            if (placed.Contains(p.Id))
                continue;
            // A window that lost all its columns, or never had any, is created again here for its
            // panels.
            if (!columns.TryGetValue(p.Window, out var cols))
                columns[p.Window] = cols = [];
            // Charts and journals open a column of width 3. Other kinds open a column of width 1
            // only when the window has none yet.
            var ownColumn = p.Kind is PanelKind.Chart or PanelKind.Journal;
            if (ownColumn || cols.Count == 0)
                cols.Add(new Column(ownColumn ? 3 : 1, [new PanelSlot(p.Id, 1)]));
            else
            {
                // Otherwise it stacks under the last column's panes.
                var last = cols[^1];
                cols[^1] = last with { Panels = [.. last.Panels, new PanelSlot(p.Id, 1)] };
            }
        }

        // 4. The main window always exists.
        var windows = columns.ToDictionary(kv => kv.Key, kv => new WindowLayout(kv.Value));
        // The main window is added even when empty. Panels and AttachPanel can always target it.
        windows.TryAdd(MainWindow, new WindowLayout([]));

        return new Workspace([.. panels], windows, defaults);
    }

    /// <summary>
    /// Parses the frontend's document. Null on any problem — the host does not enforce the
    /// shape checks it does not need, since it writes this file itself.
    /// </summary>
    public static Workspace? Parse(string? json)
    {
        // A null or empty document is treated as "no saved layout", not as an error.
        if (string.IsNullOrEmpty(json))
            return null;
        try
        {
            // A valid JSON document that is not an object, such as an array or a number, is also
            // not a layout.
            if (JsonNode.Parse(json) is not JsonObject o)
                return null;
            // Current layouts: { "panels", "windows", "defaults" }. Anything else — an
            // older version's array of panels, a pre-window shape — is not read: a new
            // file replaces it on first save, and that is not worth migration code.
            List<Panel> panels = o["panels"] is JsonArray pa
                ? [.. pa.Select(ParsePanel).OfType<Panel>()]
                : [];
            List<KeyValuePair<string, WindowLayout>> windows = [];
            if (o["windows"] is JsonObject wo)
                foreach (var (id, node) in wo)
                {
                    List<Column> cols = [];
                    // A window whose "columns" is missing or malformed is read as having no
                    // columns. Normalize then rebuilds it from its panels.
                    if (node?["columns"] is JsonArray ca)
                        foreach (var col in ca)
                        {
                            List<PanelSlot> panes = [];
                            if (col?["panels"] is JsonArray pp)
                                foreach (var slot in pp)
                                {
                                    if (slot?["row"] is JsonArray ra)
                                    {
                                        // Row entries without a string id are skipped. Sizes go
                                        // through Positive, so NaN, zero or a missing size becomes
                                        // 1.
                                        List<PanelSlot> row = [.. ra
                                            .Select(r => Text(r?["id"]) is { } rid ? new PanelSlot(rid, Positive(Number(r?["size"]))) : null)
                                            .OfType<PanelSlot>()];
                                        if (row.Count > 0)
                                            panes.Add(new PanelSlot(null, Positive(Number(slot["size"])), row));
                                    }
                                    else if (Text(slot?["id"]) is { } sid)
                                    {
                                        panes.Add(new PanelSlot(sid, Positive(Number(slot?["size"]))));
                                    }
                                }
                            // A column is kept even with no panes. Normalize removes it later.
                            cols.Add(new Column(Positive(Number(col?["size"])), panes));
                        }
                    windows.Add(new KeyValuePair<string, WindowLayout>(id, new WindowLayout(cols)));
                }
            // Everything read so far goes through Normalize. The checks above only deal with
            // shape; Normalize enforces the rules about which panels go where.
            return Normalize(panels, windows, ParseDefaults(o["defaults"]));
        }
        catch (System.Text.Json.JsonException)
        {
            // Only JsonException is caught. Any other exception from the parsers reaches the
            // caller.
            return null;
        }
    }

    /// <summary>One panel's document. The caller adds nothing: the id IS the identity.</summary>
    /// <remarks>
    /// What each kind is built from travels with it, or redocking the panel rebuilt it from
    /// its first field and dispensed the rest — dropping a chart could change timeframe and
    /// take a candle study with it.
    /// </remarks>
    private static JsonNode PanelNode(Panel p)
    {
        // Panel.KindName writes the same kind strings that ParsePanelBody's switch reads back.
        var n = new JsonObject
        {
            ["id"] = p.Id,
            ["kind"] = Panel.KindName(p.Kind),
            ["product"] = p.Product,
            ["window"] = p.Window,
        };
        if (p.Link is { } ln)
            n["link"] = ln;   // the chord is state like any other — it survives a reload
        // Only true is written. Flag reads a missing key as false, so a round trip keeps both
        // states.
        if (p.ToolsOpen)
            n["toolsOpen"] = true;   // absent keeps its meaning: fold tools and strip, both
        if (p.TradeOpen)
            n["tradeOpen"] = true;
        // Accounts, journal and options panels carry no settings beyond the common keys.
        switch (p)
        {
            case ChartPanel c:
                n["timeframe"] = c.Timeframe;
                n["studies"] = new JsonArray([.. c.Studies.Select(Studies.ToNode)]);
                n["look"] = Looks.ToNode(c.Look);
                break;
            case DomPanel d:
                n["depth"] = d.Depth;
                n["look"] = Looks.ToNode(d.Look);
                break;
            case TapePanel t:
                n["minSize"] = t.MinSize;
                n["largeSize"] = t.LargeSize;
                n["look"] = Looks.ToNode(t.Look);
                break;
            case BookmapPanel b:
                n["look"] = Looks.ToNode(b.Look);
                break;
            case GaugePanel g:
                n["look"] = Looks.ToNode(g.Look);
                break;
        }
        return n;
    }

    /// <summary>The whole document, as compact JSON.</summary>
    public string Serialize()
    {
        JsonObject windows = [];
        foreach (var (wid, def) in Windows)
        {
            JsonArray cols = new();
            foreach (var col in def.Columns)
            {
                JsonArray slots = new();
                foreach (var slot in col.Panels)
                    slots.Add((JsonNode?)(slot.IsRow
                        ? new JsonObject
                        {
                            ["size"] = slot.Size,
                            ["row"] = new JsonArray([.. slot.Row.Select(r => (JsonNode?)new JsonObject { ["id"] = r.Id, ["size"] = r.Size })])
                        }
                        : new JsonObject { ["id"] = slot.Id, ["size"] = slot.Size }));
                cols.Add(new JsonObject { ["size"] = col.Size, ["panels"] = slots });
            }
            windows[wid] = new JsonObject { ["columns"] = cols };
        }
        // Parse does not read "version".
        JsonObject root = new()
        {
            ["version"] = 2,
            ["panels"] = new JsonArray([.. Panels.Select(PanelNode)]),
            ["windows"] = windows,
        };
        if (Defaults is { } d)
        {
            JsonObject defs = new();
            if (d.Chart is not null)
                defs["chart"] = Looks.ToNode(d.Chart);
            if (d.Dom is not null)
                defs["dom"] = Looks.ToNode(d.Dom);
            if (d.Tape is not null)
                defs["tape"] = Looks.ToNode(d.Tape);
            if (d.Bookmap is not null)
                defs["bookmap"] = Looks.ToNode(d.Bookmap);
            if (d.Gauges is not null)
                defs["gauges"] = Looks.ToNode(d.Gauges);
            root["defaults"] = defs;
        }
        // root.ToJsonString() is called with no options, so the output is compact.
        return root.ToJsonString();
    }

    /// <summary>The panel with this id, or null.</summary>
    public Panel? Find(string id) => Panels.FirstOrDefault(p => p.Id == id);

    /// <summary>
    /// The arrangement spelled out: every window's columns, main window first, as labels.
    /// </summary>
    public string Shape()
    {
        int detached = 0;
        // The main window sorts first. The other windows are numbered 1, 2 … in dictionary order,
        // because detached is incremented only when each label is built.
        return string.Join(" ; ", Windows.OrderBy(w => w.Key == MainWindow ? 0 : 1).Select(w =>
            (w.Key == MainWindow ? "principale" : $"détachée {++detached}")
            + " [" + string.Join(" | ", w.Value.Columns.Select(c => string.Join(", ", c.Panels.Select(slot =>
                slot.IsRow
                    ? "(" + string.Join(" + ", slot.Ids.Select(id => Find(id) is not { } p
                        ? "?" : $"{p.Kind} {p.Product}")) + ")"
                    : string.Join("", slot.Ids.Select(id => Find(id) is not { } p
                        ? "?" : $"{p.Kind} {p.Product}")))))) + "]"));
    }

    /// <summary>The panels of one window, in dock order.</summary>
    public IEnumerable<Panel> PanelsIn(string windowId) => Panels.Where(p => p.Window == windowId);

    /// <summary>
    /// Every structural change goes through here, so any edit comes out normalized: duplicates are
    /// dropped, panels in the wrong window are moved, orphans are placed and the main window
    /// exists.
    /// </summary>
    private Workspace With(IEnumerable<Panel> panels, IEnumerable<KeyValuePair<string, WindowLayout>>? windows = null) =>
        Normalize(panels, windows ?? Windows, Defaults);

    /// <summary>A new panel in the named window.</summary>
    public Workspace AddPanel(PanelKind kind, string windowId = MainWindow, string product = "NQ") =>
        With([.. Panels, CreatePanel(kind, product, windowId, Defaults)]);

    /// <summary>
    /// A chart on a cash index, with the cash studies. Anything that is not a cash index
    /// changes nothing.
    /// </summary>
    public Workspace AddCashChart(string symbol, string windowId = MainWindow) =>
        !CashSymbols.IsCash(symbol)
            ? this
            : With([.. Panels, new ChartPanel(NewId("p"), symbol, windowId,
                CashTimeframe, Studies.CashDefaults(), Defaults?.Chart ?? new ChartLook())]);

    /// <summary>The timeframe a cash index chart opens on.</summary>
    public const int CashTimeframe = 300;

    /// <summary>Removes one panel.</summary>
    public Workspace RemovePanel(string id) => With(Panels.Where(p => p.Id != id));

    /// <summary>
    /// Replaces one panel (parameter updates). The caller builds the record by copying the
    /// existing one with `with`.
    /// </summary>
    public Workspace UpdatePanel(Panel updated) =>
        this with { Panels = [.. Panels.Select(p => p.Id == updated.Id ? updated : p)] };

    /// <summary>
    /// Changes what a panel watches. Between a cash index and a future nothing changes.
    /// </summary>
    public Workspace ChangeProduct(string id, string product)
    {
        var panel = Find(id);
        if (panel is null)
            return this;
        // The cash test is on the panel's current kind, ChartPanel with a cash product. Non-chart
        // panels count as not cash.
        var cash = panel is ChartPanel { IsCash: true };
        if (cash != CashSymbols.IsCash(product))
            // Between a cash index and a future, one candle stood for two things and the
            // other's studies were numbers meant for the index. Open the panel again.
            return this;
        // With a link, the chord moves as one: every panel that shared the panel's link
        // is shown the new product. A cash index takes no link, so its change stays where
        // it was clicked.
        return this with
        {
            Panels = [.. Panels.Select(p => (!cash && panel.Link is { } link && p.Link == link) || p.Id == id
                ? p with { Product = product } : p)]
        };
    }

    /// <summary>Changes a panel's chord. No chord clears the link.</summary>
    public Workspace SetLink(string id, string? link)
    {
        var panel = Find(id);
        // A missing panel or a cash chart returns the same workspace. Cash charts never get a
        // link.
        if (panel is null || panel is ChartPanel { IsCash: true })
            return this;
        // An invalid chord name clears the link rather than being stored.
        var key = PanelLinks.IsValid(link) ? link : null;
        // Taking a chord joins it: adopt the product the chord already shows. No chord —
        // the panel keeps its product and the chord starts there.
        var product = key is not null
            ? Panels.FirstOrDefault(p => p.Id != id && p.Link == key)?.Product ?? panel.Product
            : panel.Product;
        return UpdatePanel(panel with { Link = key, Product = product });
    }

    /// <summary>
    /// Pushes the source's look onto every panel that shares its kind, and makes that look
    /// the new default. The look travels, the product does not.
    /// </summary>
    public Workspace ApplyLookToAll(Panel source)
    {
        // When there are no defaults yet, one set is started with only the source's kind filled
        // in.
        var defaults = Defaults ?? new LookDefaults(null, null, null, null, null);
        // Only panels of the same record type take the look. Accounts, journal and options panels
        // have no look and pass through unchanged.
        Panel Map(Panel p) => (source, p) switch
        {
            (ChartPanel src, ChartPanel dst) => dst with { Look = src.Look },
            (DomPanel src, DomPanel dst) => dst with { Look = src.Look },
            (TapePanel src, TapePanel dst) => dst with { Look = src.Look },
            (BookmapPanel src, BookmapPanel dst) => dst with { Look = src.Look },
            (GaugePanel src, GaugePanel dst) => dst with { Look = src.Look },
            _ => p,
        };
        return source switch
        {
            ChartPanel s => this with { Panels = [.. Panels.Select(Map)], Defaults = defaults with { Chart = s.Look } },
            DomPanel s => this with { Panels = [.. Panels.Select(Map)], Defaults = defaults with { Dom = s.Look } },
            TapePanel s => this with { Panels = [.. Panels.Select(Map)], Defaults = defaults with { Tape = s.Look } },
            BookmapPanel s => this with { Panels = [.. Panels.Select(Map)], Defaults = defaults with { Bookmap = s.Look } },
            GaugePanel s => this with { Panels = [.. Panels.Select(Map)], Defaults = defaults with { Gauges = s.Look } },
            _ => this,
        };
    }

    /// <summary>
    /// Splits a panel off into its own new window as its only panel. Returns the new
    /// window's id too.
    /// </summary>
    public (Workspace Workspace, string WindowId) DetachPanel(string id)
    {
        // The panel moves to the new window both in its Window field and in the new layout.
        // Normalize drops its old slot because the Window no longer matches.
        var windowId = NewId("w");
        var panels = Panels.Select(p => p.Id == id ? p with { Window = windowId } : p);
        var wins = new Dictionary<string, WindowLayout>(Windows)
        {
            [windowId] = new([new Column(1, [new PanelSlot(id, 1)])]),
        };
        return (With([.. panels], wins), windowId);
    }

    /// <summary>
    /// Moves <paramref name="id"/> into its window's column grid. Vertical first: it swaps
    /// with the pane above or below. Otherwise into the neighbouring column, or a column of
    /// its own at either end. Nothing happens at the workspace's limits.
    /// </summary>
    public Workspace MovePanel(string id, int dx, int dy)
    {
        var panel = Find(id);
        if (panel is null || !Windows.TryGetValue(panel.Window, out var layout))
            return this;
        // These are mutable copies. The stored layout's lists are not touched.
        var columns = layout.Columns.Select(c => c.Panels.ToList()).ToList();
        var sizes = layout.Columns.Select(c => c.Size).ToList();
        // Holds also finds a panel inside a row. A panel in no column of its window leaves the
        // workspace as it is.
        var ci = columns.FindIndex(c => c.Exists(s => s.Holds(id)));
        if (ci < 0)
            return this;
        var ri = columns[ci].FindIndex(s => s.Holds(id));
        // dy wins when both are given. A swap swaps whole slots, so a row moves as a unit.
        if (dy != 0)
        {
            var rj = ri + dy;
            if (rj < 0 || rj >= columns[ci].Count)
                return this;
            (columns[ci][ri], columns[ci][rj]) = (columns[ci][rj], columns[ci][ri]);
        }
        else if (dx != 0)
        {
            var slot = columns[ci][ri];
            var cj = ci + dx;
            if (cj < 0 || cj >= columns.Count)
            {
                // A panel alone in an edge column has nowhere further to go. Moving it would leave
                // an empty column and make a new one.
                if (columns[ci].Count == 1)
                    return this;   // already alone at the edge
                columns[ci].RemoveAt(ri);
                // A new column at the left end goes to index 0; one at the right end goes after
                // the last column. Either way it gets width 1.
                var at = cj < 0 ? 0 : columns.Count;
                columns.Insert(at, [slot]);
                sizes.Insert(at, 1);
            }
            else
            {
                columns[ci].RemoveAt(ri);
                // Only the moved pane's column can end up empty. Normalize drops it on the With
                // call below.
                columns[cj].Add(slot);
            }
        }
        var layout2 = new WindowLayout(columns.Select((c, i) => new Column(sizes[i], c)).ToList());
        return With(Panels, new Dictionary<string, WindowLayout>(Windows) { [panel.Window] = layout2 });
    }

    /// <summary>
    /// Rearranges by drag and drop: <paramref name="id"/> leaves its place and lands at
    /// <paramref name="targetId"/>'s <paramref name="edge"/> — above or below it stacks a
    /// pane in the target's column; left or right joins the target's row, shares the
    /// target's slot as a new row when its column holds other panels, or else opens a
    /// column beside it. Same window only.
    /// </summary>
    public Workspace DropPanel(string id, string targetId, DropEdge edge)
    {
        if (id == targetId)
            return this;
        var panel = Find(id);
        var target = Find(targetId);
        if (panel is null || target is null || panel.Window != target.Window || !Windows.TryGetValue(panel.Window, out var layout))
            return this;

        // Mutable working copy: one {size, panes} record per column.
        var columns = layout.Columns.Select(c => (Size: c.Size, Panels: c.Panels.ToList())).ToList();
        if (!columns.Exists(c => c.Panels.Exists(s => s.Holds(id))))
            return this;
        var targetColumn = columns.FindIndex(c => c.Panels.Exists(s => s.Holds(targetId)));
        if (targetColumn < 0)
            return this;
        // This count is taken before Detach and covers all panes in the target's column except the
        // two involved. It decides between a row and a new column once id has been pulled out.
        var othersInTargetColumn =
            columns[targetColumn].Panels.SelectMany(s => s.Ids).Count(x => x != id && x != targetId);

        // Detach can remove a whole column and shift indices, so the target's column is searched
        // again afterwards.
        Detach(columns, id);
        var slot = new PanelSlot(id, 1);
        targetColumn = columns.FindIndex(c => c.Panels.Exists(s => s.Holds(targetId)));
        if (targetColumn < 0)
            return this;
        var targetRow = columns[targetColumn].Panels.FindIndex(s => s.Holds(targetId));
        // targetRow cannot be -1: the column was found because one of its slots holds targetId.
        var targetSlot = columns[targetColumn].Panels[targetRow];

        if (edge is DropEdge.Top or DropEdge.Bottom)
        {
            // Top inserts before the target's slot and Bottom after it. The new pane starts at
            // size 1.
            columns[targetColumn].Panels.Insert(edge == DropEdge.Top ? targetRow : targetRow + 1, slot);
        }
        else if (targetSlot.IsRow)
        {
            var row = targetSlot.Row.ToList();
            var i = row.FindIndex(r => r.Id == targetId);
            // The pane joins the row next to the target, left or right of it, at size 1.
            row.Insert(edge == DropEdge.Left ? i : i + 1, slot);
            columns[targetColumn].Panels[targetRow] = targetSlot with { Row = row };
        }
        else if (othersInTargetColumn > 0)
        {
            // The target's column holds other panels: the target and the incoming pane
            // share the target's slot as a row.
            List<PanelSlot> row = edge == DropEdge.Left
                ? [slot, new PanelSlot(targetId, 1)]
                : [new PanelSlot(targetId, 1), slot];
            // The new row takes over the target slot's height, so the rest of the column keeps its
            // proportions.
            columns[targetColumn].Panels[targetRow] = new PanelSlot(null, targetSlot.Size, row);
        }
        else
        {
            // The target's column held only it: the landing opens a column beside it.
            columns.Insert(edge == DropEdge.Left ? targetColumn : targetColumn + 1, (1, [slot]));
        }

        var layout2 = new WindowLayout(columns.Select(c => new Column(c.Size, c.Panels)).ToList());
        return With(Panels, new Dictionary<string, WindowLayout>(Windows) { [panel.Window] = layout2 });
    }

    /// <summary>
    /// Removes <paramref name="id"/> from the column grid. A row left with one pane unwraps
    /// to a plain one; a column left without panes disappears.
    /// </summary>
    private static void Detach(List<(double Size, List<PanelSlot> Panels)> columns, string id)
    {
        // Both loops run backwards so RemoveAt does not skip the element that follows.
        for (var c = columns.Count - 1; c >= 0; c--)
        {
            for (var r = columns[c].Panels.Count - 1; r >= 0; r--)
            {
                var slot = columns[c].Panels[r];
                if (slot.IsRow)
                {
                    var row = slot.Row.Where(x => x.Id != id).ToList();
                    if (row.Count != slot.Row.Count)
                    {
                        // A row down to one pane becomes a plain slot with the row's size. A row
                        // with no panes left is removed.
                        if (row.Count == 1)
                            columns[c].Panels[r] = row[0] with { Size = slot.Size };
                        else if (row.Count > 1)
                            columns[c].Panels[r] = slot with { Row = row };
                        else
                            columns[c].Panels.RemoveAt(r);
                    }
                }
                else if (slot.Id == id)
                {
                    columns[c].Panels.RemoveAt(r);
                }
            }
            if (columns[c].Panels.Count == 0)
                columns.RemoveAt(c);
        }
    }

    /// <summary>
    /// Merges <paramref name="sources"/> into <paramref name="into"/>, each window taking a
    /// share of the width: <paramref name="widths"/> overrides the equal shares. The
    /// target's columns come first; the sources' columns follow, at their share each.
    /// </summary>
    public Workspace MergeWindows(IReadOnlyList<string> sources, string into,
        IReadOnlyDictionary<string, double>? widths = null)
    {
        // The main window is never a source or a target. Unknown or repeated sources are ignored,
        // and the target itself is left out of the sources.
        var from = sources.Where(w => w != into && w != MainWindow && Windows.ContainsKey(w)).Distinct().ToList();
        if (into == MainWindow || from.Count == 0 || !Windows.TryGetValue(into, out var target))
            return this;
        // Relative total width: the target counts just like one source among others; a
        // window with no width counts as one full value.
        List<string> all = [into, .. from];
        // A missing, zero or negative width counts as 1. With no widths, every window gets an
        // equal share.
        List<double> relative = [.. all.Select(w => widths is not null && widths.TryGetValue(w, out var v) && v > 0 ? v : 1)];
        var total = relative.Sum();
        List<Column> columns = [];
        for (var i = 0; i < all.Count; i++)
        {
            var cols = Windows[all[i]].Columns;
            var sum = cols.Sum(c => c.Size);
            if (sum <= 0)
                continue;
            // The shares add up to 10 across all windows. Example: target and one source with no
            // widths give 5 each. A window with columns sized 3 and 1 then becomes 3.75 and 1.25.
            var share = relative[i] / total * 10;
            // Proportions inside a window are kept; the window's total width is the share.
            columns.AddRange(cols.Select(c => c with { Size = Math.Max(0.1, c.Size / sum * share) }));
        }

        var wins = new Dictionary<string, WindowLayout>(Windows) { [into] = new(columns) };
        foreach (var s in from)
            wins.Remove(s);
        // The sources' panels are moved to the target window here. Otherwise Normalize would drop
        // their slots, which now sit in a window they do not declare.
        return With(Panels.Select(p => from.Contains(p.Window) ? p with { Window = into } : p), wins);
    }

    /// <summary>Redocks a panel into the main window.</summary>
    public Workspace AttachPanel(string id) =>
        With(Panels.Select(p => p.Id == id ? p with { Window = MainWindow } : p));

    /// <summary>
    /// Sets the ratios inside one row slot: the values replace the row's pane sizes,
    /// verbatim. A count mismatch or a slot that is not a row changes nothing.
    /// </summary>
    public Workspace ResizeRow(string windowId, int column, int slot, IReadOnlyList<double> values)
    {
        // Only the upper bounds of column and slot are checked here.
        if (!Windows.TryGetValue(windowId, out var layout) || column >= layout.Columns.Count || slot >= layout.Columns[column].Panels.Count)
            return this;
        var target = layout.Columns[column].Panels[slot];
        if (!target.IsRow || values.Count != target.Row.Count)
            return this;
        // Each value goes through Positive: a value not above 0.05 or not finite becomes 1, and a
        // value above 100 is capped at 100.
        var resized = target with { Row = [.. target.Row.Select((r, j) => r with { Size = Positive(values[j]) })] };
        List<Column> cols = [.. layout.Columns.Select((c, i) => i != column ? c
            : c with { Panels = [.. c.Panels.Select((s, j) => j == slot ? resized : s)] })];
        // Sizes alone change, so the grid is not normalized again.
        return this with { Windows = new Dictionary<string, WindowLayout>(Windows) { [windowId] = new(cols) } };
    }

    /// <summary>Sets the columns' relative widths, verbatim like the rest. A count mismatch changes nothing.</summary>
    public Workspace ResizeColumns(string windowId, IReadOnlyList<double> values)
    {
        if (!Windows.TryGetValue(windowId, out var layout) || values.Count != layout.Columns.Count)
            return this;
        // The same Positive rule applies per column: 0 or NaN becomes 1, and 150 becomes 100.
        List<Column> cols = [.. layout.Columns.Select((c, i) => c with { Size = Positive(values[i]) })];
        return this with { Windows = new Dictionary<string, WindowLayout>(Windows) { [windowId] = new(cols) } };
    }

    /// <summary>Sets one column's ratios over its own panels, verbatim; a count mismatch changes nothing.</summary>
    public Workspace ResizePanels(string windowId, int column, IReadOnlyList<double> values)
    {
        if (!Windows.TryGetValue(windowId, out var layout) || column >= layout.Columns.Count)
            return this;
        var c = layout.Columns[column];
        if (values.Count != c.Panels.Count)
            return this;
        List<Column> cols = [.. layout.Columns.Select((co, i) => i != column ? co
            : co with { Panels = [.. co.Panels.Select((s, j) => s with { Size = Positive(values[j]) })] })];
        return this with { Windows = new Dictionary<string, WindowLayout>(Windows) { [windowId] = new(cols) } };
    }

    /// <summary>
    /// The products the session must be subscribed to, and the deduplicated, sorted chart
    /// series (product and timeframe) the charts and their studies read.
    /// </summary>
    public (string[] Products, SeriesKey[] Series) Subscriptions()
    {
        // A chart series is keyed by product and timeframe. A study with Timeframe 0 or below
        // reads its chart's own series.
        var series = Panels.OfType<ChartPanel>()
            .SelectMany(p => p.Studies
                // A study with a timeframe of its own reads that series; every chart reads its own.
                .Where(static s => s.Timeframe > 0)
                .Select(s => new SeriesKey(p.Product, s.Timeframe))
                .Append(new SeriesKey(p.Product, p.Timeframe))
                // A line that reads another product needs that product's series too: at the
                // chart's timeframe and at its own.
                .Concat(p.Studies.Where(s => !p.IsCash && Studies.SourceOf(s, p.Product) != p.Product)
                    .SelectMany(s => new[] { new SeriesKey(Studies.SourceOf(s, p.Product), p.Timeframe), new SeriesKey(Studies.SourceOf(s, p.Product), s.Timeframe > 0 ? s.Timeframe : p.Timeframe) })))
            .Distinct()
            .OrderBy(s => s.Product)
            .ThenBy(s => s.Timeframe)
            .ToArray();
        // Account and journal panels add no product, so their Product does not open a feed.
        // Products from other-product lines are added, and the list is deduplicated and sorted.
        return ([.. Panels.Where(p => p.Kind is not (PanelKind.Accounts or PanelKind.Journal)).Select(p => p.Product)
            .Concat(TwinSources()).Distinct().Order()], series);
    }

    /// <summary>
    /// The products, once each, of the lines that read another product than their chart's
    /// own. Charts on a cash index are left out.
    /// </summary>
    public IEnumerable<string> TwinSources() =>
        Panels.OfType<ChartPanel>().Where(p => !p.IsCash)
            .SelectMany(p => p.Studies
                .Select(s => Studies.SourceOf(s, p.Product))
                .Where(source => source != p.Product))
            .Distinct();
}
