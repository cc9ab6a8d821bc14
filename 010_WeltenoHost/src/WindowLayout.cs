namespace Welteno.Host;

/// <summary>An account list in a panel.</summary>
public sealed record AccountsPanel(string Id, string Product, string Window) : Panel(Id, Product, Window)
{
    /// <summary>
    /// Kind fixes how the panel is classified whatever Product or Window it was built with.
    /// </summary>
    public override PanelKind Kind => PanelKind.Accounts;
}

/// <summary>An option report in a panel.</summary>
public sealed record OptionsPanel(string Id, string Product, string Window) : Panel(Id, Product, Window)
{
    public override PanelKind Kind => PanelKind.Options;
}

/// <summary>One vertical panel slot in a window layout — a fixed height fraction with the panel it
/// holds, or, when `Row` is a non-empty list, a row of cells side by side, each a `PanelSlot` in its
/// own right.</summary>
public sealed record PanelSlot(
    string? Id,         // the stored panel id (null for a row)
    double Size,        // height fraction
    IReadOnlyList<PanelSlot>? Row = null)   // the cells of a side-by-side row, each a PanelSlot; null for a single panel
{
    /// <summary>
    /// Two-argument form for a single-panel slot; it leaves Row null, so IsRow is false.
    /// </summary>
    public PanelSlot(string? id, double size) : this(id, size, null)
    {
    }

    // A row (a non-empty Row) is a side-by-side row;
    // `Ids` is the ids of its cells, in stored order.
    public bool IsRow => Row is { Count: > 0 };
    /// <summary>
    /// A non-empty Row takes precedence, so the slot's own Id is ignored then; null cell ids are
    /// skipped, and an empty Row counts as a single panel.
    /// </summary>
    public IEnumerable<string> Ids => IsRow ? Row!.Where(r => r.Id is not null).Select(r => r.Id!) : Id is not null ? [Id] : [];
    /// <summary>
    /// Holds matches exact ids only and looks one level deep, so ids inside a cell's own Row are
    /// not found.
    /// </summary>
    public bool Holds(string id) => Ids.Contains(id);    // is this panel in the slot?
}

/// <summary>One vertical column — a fixed width fraction with the panel slots stacked in it, top to
/// bottom.</summary>
public sealed record Column(
    double Size,                                // width fraction
    IReadOnlyList<PanelSlot> Panels);           // top → bottom

/// <summary>A window layout: an ordered list of columns, each with its panel slots stacked top to
/// bottom, all with their sizes.</summary>
public sealed record WindowLayout(IReadOnlyList<Column> Columns);

/// <summary>The per-kind look defaults carried by a layout; a kind left null has none.</summary>
public sealed record LookDefaults(ChartLook? Chart = null, DomLook? Dom = null, TapeLook? Tape = null,
    BookmapLook? Bookmap = null, GaugeLook? Gauges = null);

/// <summary>One series: a product + timeframe.</summary>
public sealed record SeriesKey(string Product, int Timeframe);
