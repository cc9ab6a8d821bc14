using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.App.Views;

public sealed class OptionsPanelView : PanelView
{
    readonly StackPanel _sources;
    readonly ToggleButton _all, _zero;
    readonly TextBlock _state, _flip, _reading, _note;
    readonly Grid _table;

    /// <summary>How often the source list was rebuilt (tests assert it isn't, every second).</summary>
    public int SourceBuilds { get; private set; }
    /// <summary>How often the table was rebuilt (same).</summary>
    public int TableBuilds { get; private set; }
    /// <summary>
    /// The "\0" starting values match no key that can be built, so the first refresh always builds
    /// the source list and the table, even when there are no sources or rows. An empty list joins
    /// to "", so "" could not serve as this sentinel.
    /// </summary>
    string _drawn = "", _sourcesBuilt = "\0", _rowsBuilt = "\0";

    readonly TextBlock _notional;

    /// <summary>
    /// The keys include the panel's Id, so two options panels keep separate source, scope and
    /// measure choices.
    /// </summary>
    string SourceKey => "options." + Model.Id + ".source";
    string ScopeKey => "options." + Model.Id + ".scope";
    string FlowKey => "options." + Model.Id + ".flow";

    /// <summary>What the flow chart measures: <c>delta</c> (value taken against its sign, the panel's
    /// default), <c>premium</c> (bought against sold, signed), <c>notional</c> (what changed hands) or
    /// <c>none</c>.</summary>
    string Measure => Host.UiValue(FlowKey) switch
    {
        "premium" => "premium",
        "notional" => "notional",
        "none" => "none",
        _ => "delta",
    };

    readonly StackPanel _measures;
    readonly TextBlock _flowLegend;
    readonly OptionsFlowChart _flowChart;
    readonly StackPanel _flowBox;
    /// <summary>What the chart was last drawn for. The same invariant as the table's: once a second
    /// <i>and</i> on every published tick, so the plot must only happen when the series moved or,
    /// on a day with no activity at all, its legend.</summary>
    string _flowDrawn = "";
    string _flowSymbol = "";

    static readonly IBrush Positive = Ui.Brush("#22c55e"), Negative = Ui.Brush("#ef4444"), Warn = Ui.Brush("#f59e0b");

    public OptionsPanelView(HostController host, OptionsPanel panel) : base(host, panel)
    {
        _sources = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        _all = new ToggleButton { Content = Lang.T("Tout"), MinHeight = 26, Padding = new Thickness(10, 2), Name = "options-scope-all" };
        _zero = new ToggleButton { Content = "0DTE", MinHeight = 26, Padding = new Thickness(10, 2), Name = "options-scope-0dte" };
        _state = new TextBlock { FontSize = 20, FontWeight = FontWeight.Bold, Name = "options-state" };
        _flip = new TextBlock { FontSize = 12, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap, Name = "options-flip" };
        _reading = new TextBlock { FontSize = 11, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap };
        _note = new TextBlock { FontSize = 11, Foreground = Warn, TextWrapping = TextWrapping.Wrap, IsVisible = false, Name = "options-note" };
        _table = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto,Auto,Auto,Auto"), Name = "options-levels" };
        _notional = new TextBlock { Name = "options-notional", FontSize = 12, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap, IsVisible = false };
        _measures = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        _flowLegend = new TextBlock { Name = "options-flow-legend", FontSize = 12, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap };
        _flowChart = new OptionsFlowChart { Name = "options-flow" };
        _flowBox = new StackPanel { Margin = new Thickness(0, 0, 0, 8), Spacing = 4, IsVisible = false };

        HideCustomize();
        _all.Click += (_, _) => { Host.SetUiValue(ScopeKey, "all"); Refresh(); };
        _zero.Click += (_, _) => { Host.SetUiValue(ScopeKey, "0dte"); Refresh(); };
        ToolTip.SetTip(_zero, Lang.T("Les murs de l'échéance la plus proche"));

        var top = new DockPanel { Margin = new Thickness(10, 8, 10, 4) };
        var scope = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        scope.Children.Add(_all); scope.Children.Add(_zero);
        DockPanel.SetDock(scope, Dock.Right);
        top.Children.Add(scope);
        top.Children.Add(_sources);

        var summary = new StackPanel { Margin = new Thickness(12, 4, 12, 8), Spacing = 2 };
        summary.Children.Add(_state);
        summary.Children.Add(_flip);
        summary.Children.Add(_notional);
        summary.Children.Add(_reading);
        summary.Children.Add(_note);
        // Exactly one series is drawn at a time, the one asked for: three lines answering three
        // questions at once is one curve that answers none of them.
        foreach (var (key, text, help) in new[]
        {
            ("delta", Lang.T("Delta net"), Lang.T("Delta net créé par les transactions d'options de la journée, en dollars de sous-jacent, vu des dealers : positif, les dealers sont longs en delta (les preneurs ont acheté des puts ou vendu des calls).")),
            ("premium", Lang.T("Prime nette"), Lang.T("Prime nette des transactions d'options de la journée, en dollars : positif, les preneurs ont payé plus de primes qu'ils n'en ont encaissé.")),
            ("notional", Lang.T("Notionnel"), Lang.T("Notionnel brut traité dans la journée : taille × multiplicateur × cours du sous-jacent de chaque transaction, calls et puts. Une taille, sans signe.")),
            ("none", Lang.T("Aucune##courbe"), Lang.T("Masquer la courbe du flux d'options")),
        })
        {
            var b = new ToggleButton { Content = text, Tag = key, MinHeight = 24, Padding = new Thickness(8, 1),
                FontSize = 11, Name = "options-flow-" + key };
            ToolTip.SetTip(b, help);
            b.Click += (_, _) => { Host.SetUiValue(FlowKey, key); Refresh(); };
            _measures.Children.Add(b);
        }
        // What this chart answers, in one line.
        ToolTip.SetTip(_flowChart, Lang.T("Cumul depuis minuit, heure de New York, des transactions d'options que Gex suit autour du prix (pas toute la chaîne). Heures locales."));
        _flowBox.Children.Add(_measures);
        _flowBox.Children.Add(_flowLegend);
        _flowBox.Children.Add(_flowChart);

        var body = new DockPanel();
        DockPanel.SetDock(top, Dock.Top);
        DockPanel.SetDock(summary, Dock.Top);
        body.Children.Add(top);
        body.Children.Add(summary);
        // The flow chart and the levels table scroll together below the summary.
        body.Children.Add(new ScrollViewer
        {
            Margin = new Thickness(12, 0, 12, 8),
            Content = new StackPanel { Children = { _flowBox, _table } },
        });
        SetBody(body);

        var tick = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        tick.Tick += (_, _) => Refresh();
        AttachedToVisualTree += (_, _) =>
        {
            // Subscribed only while shown, and detached again so a cached panel keeps no subscription.
            Host.GexChanged -= OnGexChanged; Host.GexChanged += OnGexChanged;
            Host.FlowChanged -= OnFlowChanged; Host.FlowChanged += OnFlowChanged;
            tick.Start(); Refresh();
        };
        DetachedFromVisualTree += (_, _) => { Host.GexChanged -= OnGexChanged; Host.FlowChanged -= OnFlowChanged; tick.Stop(); };
        // This refreshes once at construction, so the panel has content before it is first
        // attached and the timer starts.
        Refresh();
    }

    void OnGexChanged() => Refresh();
    /// <summary>
    /// Only the symbol the chart currently shows is redrawn. Flow events for other symbols are
    /// ignored.
    /// </summary>
    void OnFlowChanged(string symbol) { if (symbol == _flowSymbol) ShowFlow(symbol); }

    void ShowFlow(string symbol)
    {
        _flowSymbol = symbol;
        var measure = Measure;
        var flow = Host.OptionsFlowFor(symbol);
        // The last point that can change how the chart is drawn, kept next to the point count.
        var last = flow.Points.Count > 0 ? (FlowPoint?)flow.Points[flow.Points.Count - 1] : null;
        // The last point is in the key so that an update which replaces the final point without
        // adding one still redraws. Symbol and measure are in it so that switching either one
        // redraws at once.
        var key = $"{symbol}|{measure}|{flow.Day}|{flow.Loaded}|{flow.Points.Count}|{last}";
        if (key == _flowDrawn) return;
        _flowDrawn = key;

        foreach (var c in _measures.Children.OfType<ToggleButton>())
            c.IsChecked = (string?)c.Tag == measure;
        var off = measure == "none";
        _flowChart.IsVisible = _flowLegend.IsVisible = !off;
        // When the measure is "none", the key is still recorded and the chart is left as it was.
        // Choosing a measure again changes the key, so the chart is then redrawn.
        if (off) return;
        _flowChart.Show(flow.Points, measure);

        // Invariant culture with "dd/MM" gives, for example, "07/03". With no day yet, the date is
        // empty.
        var day = flow.Day?.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture) ?? "";
        _flowLegend.Text = last is not { } p
            ? (flow.Loaded ? Lang.T($"Flux d'options {symbol} : aucune transaction reçue")
                           : Lang.T($"Flux d'options {symbol} : chargement…"))
            : measure switch
            {
                // What the product's options changed hands for since midnight — a size, not a
                // direction; shown with the split between calls and puts.
                "notional" => p.Notional is { } n
                    ? Lang.T($"Notionnel traité {symbol}, journée du {day} : {Dollars(n)}") + $"  ({Split(new GexNotional(n, p.Calls ?? 0, p.Puts ?? 0))})"
                    : Lang.T($"Notionnel traité {symbol} : pas encore mesuré pour la journée du {day}"),
                // Bought against sold, in dollars: a positive value means the takers paid more
                // premium than they collected.
                "premium" => Lang.T($"Prime nette {symbol}, journée du {day} : {SignedDollars(p.NetPremium)}"),
                _ => Lang.T($"Delta net {symbol}, journée du {day} : {SignedDollars(p.NetDelta)}"),
            };
    }

    /// <summary>An amount of money, abbreviated to what fits the panel and still says which order of
    /// magnitude a reading is at.</summary>
    public static string Dollars(double value)
    {
        string text;
        // At 1e11 and above, one decimal is enough, for example 123 400 000 000 gives "123,4 Md$".
        // Between 1e9 and 1e11, two decimals are shown, so 2 350 000 000 gives "2,35 Md$".
        if (value >= 1e11) text = (value / 1e9).ToString("0.0", Ui.French) + " " + Lang.T("Md$");
        else if (value >= 1e9) text = (value / 1e9).ToString("0.00", Ui.French) + " " + Lang.T("Md$");
        else if (value >= 1e7) text = (value / 1e6).ToString("0", Ui.French) + " M$";
        else if (value >= 1e6) text = (value / 1e6).ToString("0.0", Ui.French) + " M$";
        else if (value >= 1e3) text = (value / 1e3).ToString("0", Ui.French) + " k$";
        else text = value.ToString("0", Ui.French) + " $";
        return text;
    }

    /// <summary>A value of the flow series, same abbreviation, with its sign in front.</summary>
    public static string SignedDollars(double value)
        => (value > 0 ? "+" : value < 0 ? "−" : "") + Dollars(Math.Abs(value));

    static string Price(double value) => value.ToString("#,0.00", Ui.French);

    /// <summary>A notional split per side, calls before puts: which side of the chain the measured
    /// size sits in — not a direction, so never a sign.</summary>
    static string Split(GexNotional n) => Lang.T($"calls {Dollars(n.Calls)} · puts {Dollars(n.Puts)}");

    protected override void Refresh()
    {
        UiTrace.Mark("OptionsPanelView.Refresh " + Model.Product);
        // The selected scope and source are part of that state: switching either is a new request to
        // the host, so it has to change the value the skip is decided on.
        var zero = Host.UiValue(ScopeKey) == "0dte";
        // The stored source and scope are passed as they are, and the board reports the source it
        // actually used in board.Source. The buttons are checked against board.Source.
        var board = Host.OptionsFor(Model.Product, Host.UiValue(SourceKey), zero);

        _flowBox.IsVisible = board.Sources.Count > 0;
        // This is called before the board's skip below, so the flow can still change while the
        // board stays the same. ShowFlow makes its own skip decision from its own key.
        if (board.Sources.Count > 0) ShowFlow(board.Source);
        // The key covers every value the summary and the table show. The scope is in it, so
        // switching scope redraws even if the board came back the same.
        var key = string.Join("|", new object[] { board.Source, string.Join(",", board.Sources), zero,
            board.State, board.Flip, board.Price, board.Note, board.AsOf }.Concat(
            board.Rows.Select(r => $"{r.Name}@{r.Price}")));
        if (key == _drawn) return;
        _drawn = key;

        // The scope control shows which scope the numbers on screen are drawn for.
        _all.IsChecked = !zero;
        _zero.IsChecked = zero;

        // The source list is only rebuilt when the products changed, for the same scroll-position
        // reason as the table; selection is refreshed in place on every frame.
        var products = string.Join(",", board.Sources);
        if (products != _sourcesBuilt)
        {
            _sourcesBuilt = products;
            SourceBuilds++;
            _sources.Children.Clear();
            foreach (var name in board.Sources)
            {
                var button = new ToggleButton { Content = name, MinHeight = 26, Padding = new Thickness(10, 2),
                    Name = "options-source-" + name };
                button.Click += (_, _) => { Host.SetUiValue(SourceKey, name); Refresh(); };
                _sources.Children.Add(button);
            }
        }
        foreach (var b in _sources.Children.OfType<ToggleButton>())
            b.IsChecked = (string?)b.Content == board.Source;

        _state.Text = board.State switch
        {
            GammaState.Positive => Lang.T("Gamma positif"),
            GammaState.Negative => Lang.T("Gamma négatif"),
            _ => Lang.T("Gamma : inconnu"),
        };
        _state.Foreground = board.State switch { GammaState.Positive => Positive, GammaState.Negative => Negative, _ => Ui.Dim };
        _reading.Text = board.State switch
        {
            GammaState.Positive => Lang.T("Prix au-dessus du Gamma Flip. Lecture courante : les couvertures des dealers amortissent les mouvements, le marché tend à revenir vers ses niveaux."),
            GammaState.Negative => Lang.T("Prix sous le Gamma Flip. Lecture courante : les couvertures des dealers amplifient les mouvements, les cassures vont plus loin."),
            _ => board.Flip is null ? Lang.T("Pas de Gamma Flip dans les niveaux reçus.") : Lang.T("Pas encore de prix pour cet actif."),
        };

        _flip.Text = board.Flip is { } f
            ? "Gamma Flip " + Price(f)
                + (board.Price is { } p ? " · " + Lang.T($"prix {Price(p)} ({(p - f).ToString("+#,0.00;−#,0.00;0", Ui.French)})") : "")
                + (board.AsOf is { } at ? " · " + Lang.T($"salve de {at.ToLocalTime():HH:mm}") : "")
            : "";
        _note.Text = board.Note ?? "";
        // The note line takes no space unless the board carries a note.
        _note.IsVisible = board.Note != null;
        // The size of the open interest, and only when one of the notionals produced a number.
        _notional.IsVisible = board.Notional is not null;
        _notional.Text = board.Notional is { } opened ? Lang.T($"Notionnel de l'open interest : {Dollars(opened.Total)}") + "  (" + Split(opened) + ")" : "";
        // The tooltip is only set once a notional exists. While the text is hidden, an earlier
        // tooltip stays in place but cannot be seen.
        if (board.Notional is not null)
            ToolTip.SetTip(_notional, Lang.T("Taille de l'open interest du périmètre affiché : contrats ouverts × multiplicateur × cours du sous-jacent, en dollars. C'est une taille, sans signe : elle ne dit pas dans quel sens les positions sont prises."));

        // The notional column only exists when some row has a notional, so whether it does is part
        // of the key that decides when the table is rebuilt.
        var showNotional = board.Rows.Any(r => r.Notional is not null);
        // Only names, colours, the price-row marker and whether the notional column exists are in
        // this key, not prices or gaps. A price move therefore updates the cells in place without
        // rebuilding the grid. The \x01 and \x02 separators keep a name and a colour from running
        // together into another row's text.
        var rowsKey = (showNotional ? "N" : "") + string.Join("|", board.Rows.Select(r => r.IsPrice ? "\x01" : $"{r.Name}\x02{r.Color}"));
        if (rowsKey != _rowsBuilt)
        {
            _rowsBuilt = rowsKey;
            TableBuilds++;
            _table.Children.Clear();
            _table.RowDefinitions.Clear();
            // The cells are cleared with the grid so that _cells[i] always belongs to
            // board.Rows[i] in the grid as it now stands.
            _cells.Clear();
            // Column 0 carries the level's own name and colour, on every one of its rows.
            _table.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            Label(0, 0, Lang.T("NIVEAU"), Ui.Dim, align: HorizontalAlignment.Left); Label(0, 1, Lang.T("PRIX"), Ui.Dim); Label(0, 2, Lang.T("ÉCART"), Ui.Dim); Label(0, 3, "%", Ui.Dim);
            // The notional header, and with it the column's meaning, only appear when some row
            // carries a notional. That fact is part of rowsKey.
            if (showNotional) ToolTip.SetTip(Label(0, 4, Lang.T("NOTIONNEL"), Ui.Dim, name: "options-notional-title"), Lang.T("Notionnel de l'open interest à ce strike : contrats ouverts × multiplicateur × cours du sous-jacent, calls et puts additionnés. Une taille, sans signe."));
            // Grid row 0 is the header, so board row i sits in grid row i + 1, while its cells
            // stay at _cells[i].
            var row = 1;
            foreach (var r in board.Rows)
            {
                _table.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
                if (r.IsPrice)
                {
                    // The reference line is a coloured band, not a pair of dashes: at row height a
                    // dash, a plain rule and a double rule all render as a thin line, and the line
                    // the level is measured against must not be the thinnest thing on the panel.
                    var band = new Border { Background = Ui.Brush("#1c2533"), CornerRadius = new CornerRadius(3) };
                    Grid.SetRow(band, row); Grid.SetColumnSpan(band, 5);
                    _table.Children.Add(band);
                    // The price row gets five labels even when there is no notional column. That
                    // way cells[4] always exists for the update loop.
                    _cells.Add(new[] { Label(row, 0, Lang.T("▶ Prix"), Ui.Accent, FontWeight.SemiBold, HorizontalAlignment.Left), Label(row, 1, "", Ui.Accent, FontWeight.SemiBold), Label(row, 2, "", Ui.Dim), Label(row, 3, "", Ui.Dim), Label(row, 4, "", Ui.Dim) });
                }
                else
                {
                    // A level carries its own colour; one whose colour doesn't parse falls back to the
                    // text colour.
                    IBrush level;
                    // Only a FormatException from an unparseable colour is caught. Any other
                    // exception still propagates.
                    try { level = Ui.Brush(r.Color); } catch (FormatException) { level = Ui.Text; }
                    _cells.Add(new[] { Label(row, 0, r.Name, level, align: HorizontalAlignment.Left), Label(row, 1, "", Ui.Text), Label(row, 2, "", Ui.Dim), Label(row, 3, "", Ui.Dim), Label(row, 4, "", Ui.Text) });
                }
                row++;
            }
        }

        // Both bounds are checked, so if the rows and the built cells ever differ in count, only
        // the rows both hold are written.
        for (var i = 0; i < board.Rows.Count && i < _cells.Count; i++)
        {
            var r = board.Rows[i]; var cells = _cells[i];
            cells[1].Text = Price(r.Price);
            // When board.Price is null, the lifted comparison is false, and a price of zero or
            // below is excluded too. Either way, the percentage below never divides by null or
            // zero.
            var usable = !r.IsPrice && r.Gap is not null && board.Price > 0;
            cells[2].Text = usable ? r.Gap!.Value.ToString("+#,0.00;−#,0.00;0", Ui.French) : "";
            // Green for a gap at or above zero, red otherwise.
            cells[2].Foreground = usable && r.Gap >= 0 ? Positive : Negative;
            // For example, a gap of 25 with a price of 5000 gives 25 / 5000 × 100, shown as "+0,50
            // %".
            cells[3].Text = usable ? ((r.Gap!.Value / board.Price!.Value) * 100).ToString("+0.00;−0.00;0", Ui.French) + " %" : "";
            cells[4].Text = r.Notional is { } n ? Dollars(n.Total) : "";
            // One tooltip, read or unread, so its text is made to be current on every frame: left
            // alone, hovering a cell that has since become empty would keep showing the figure.
            ToolTip.SetTip(cells[4], r.Notional is { } tipped ? Split(tipped) : null);
        }
    }

    TextBlock Label(int row, int column, string text, IBrush brush, FontWeight weight = FontWeight.Normal,
                    HorizontalAlignment align = HorizontalAlignment.Right, string? name = null)
    {
        var tb = new TextBlock
        {
            Name = name,
            Text = text, Foreground = brush, FontSize = 12, FontWeight = weight, HorizontalAlignment = align,
            Margin = new Thickness(column == 0 ? 0 : 14, 3, 0, 3),
        };
        Grid.SetRow(tb, row); Grid.SetColumn(tb, column);
        _table.Children.Add(tb);
        return tb;
    }

    /// <summary>One cell per level row, in order: name, price, gap, percent, and — only while some row
    /// prices the level's size — notional. Kept so a refresh can update them in place instead of
    /// rebuilding the grid.</summary>
    readonly List<TextBlock[]> _cells = new();
}
