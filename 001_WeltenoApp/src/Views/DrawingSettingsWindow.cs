/*
 * Edits one chart drawing live, in a window of tabs. Every control change builds a new copy of the
 * record with `with`, stores it as the current drawing and sends it to the apply callback at once,
 * so the chart shows it as a preview. Closing the window without OK sends the drawing it was
 * opened with back through the same callback, which undoes every preview; OK sets a flag so the
 * last value sent stays. Style, Coordinates and Visibility tabs are always shown, and the
 * drawing's type and Kind add further tabs. Handlers read the current drawing when they fire, so
 * edits made in different tabs build on each other.
 */
namespace Welteno.App.Views;

using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Avalonia;
using Drawing = Welteno.Host.Drawing;
using Welteno.MarketData;
using Welteno.Protocol;

/// <summary>Réglages d'un dessin : couleur, épaisseur, prix et heures des ancres d'une ligne.
/// OK valide, Échap annule.</summary>
public sealed class DrawingSettingsWindow : Window
{
    /// <summary>
    /// The drawing as it was passed in, sent back through _apply on close unless OK was pressed.
    /// </summary>
    private readonly Drawing _initial;
    /// <summary>
    /// Receives every intermediate drawing while editing, and the initial one when the window
    /// closes without OK.
    /// </summary>
    private readonly Action<Drawing> _apply;
    /// <summary>
    /// Price increment that PriceBox uses to round typed prices.
    /// </summary>
    private readonly double _tick;
    private readonly string _up;
    private readonly string _down;
    /// <summary>
    /// Latest edited value; each handler derives the next drawing from it, not from the value
    /// captured at construction.
    /// </summary>
    private Drawing _drawing;
    /// <summary>
    /// Set only by the OK button; read by the Closed handler to decide whether to revert.
    /// </summary>
    private bool _accepted;

    /// <summary>
    /// Optional callbacks given the current drawing; when null, the matching button does nothing.
    /// </summary>
    public Action<Drawing>? Duplicate { get; init; }
    /// <summary>
    /// Receives the price of a horizontal line or ray when its alert button is pressed.
    /// </summary>
    public System.Action<double>? AlertAt { get; init; }
    public Action<ShapeDrawing>? PlacePosition { get; init; }

    /// <param name="up"/><param name="down">Couleurs des bougies, pour les bandes affichées dans leur teinte.</param>
    public DrawingSettingsWindow(Drawing drawing, double tick, Action<Drawing> apply, string up = "#26a69a", string down = "#ef5350")
    {
        // Both start as the same instance; only _drawing moves on as edits are made.
        _drawing = _initial = drawing;
        _apply = apply;
        _tick = tick;
        _up = up;
        _down = down;
        Title = Lang.T("Réglages du dessin");
        Width = 420;
        // Fib drawings get a taller window to fit their list of levels.
        Height = drawing is ShapeDrawing { Kind: ShapeKind.Fib } ? 640 : 440;
        ShowInTaskbar = false;
        Background = Ui.Bar;

        var tabs = new TabControl { Name = "drawing-tabs", Margin = new Thickness(8, 4) };
        var pages = new List<TabItem>
        {
            new() { Header = Lang.T("Style"), FontSize = 13, Content = StyleTab() },
        };
        // Tab order is Style first, then any tabs for the drawing's type, then Coordinates and
        // Visibility last.
        if (drawing is TextDrawing) pages.Add(new TabItem { Header = Lang.T("Texte"), FontSize = 13, Content = TextTab() });
        if (drawing is ShapeDrawing { Kind: ShapeKind.AnchoredVp }) pages.Add(new TabItem { Header = Lang.T("Profil"), FontSize = 13, Content = ProfileTab() });
        if (drawing is ShapeDrawing { Kind: ShapeKind.Fib }) pages.Add(new TabItem { Header = Lang.T("Niveaux"), FontSize = 13, Content = FibTab() });
        if (drawing is ShapeDrawing { Kind: ShapeKind.LongPosition or ShapeKind.ShortPosition }) pages.Add(new TabItem { Header = Lang.T("Position"), FontSize = 13, Content = PositionTab() });
        if (drawing is ShapeDrawing { Kind: ShapeKind.AnchoredVwap }) pages.Add(new TabItem { Header = "VWAP", FontSize = 13, Content = AnchoredVwapTab() });
        pages.Add(new TabItem { Header = Lang.T("Coordonnées"), FontSize = 13, Content = CoordinatesTab() });
        pages.Add(new TabItem { Header = Lang.T("Visibilité"), FontSize = 13, Content = VisibilityTab() });
        tabs.ItemsSource = pages;
        tabs.SelectedIndex = 0;

        // Cancel only closes; the revert itself happens in the Closed handler.
        var cancel = Ui.Btn(Lang.T("Annuler"), null, Close);
        cancel.Name = "drawing-cancel";
        // The flag is set before Close so that the Closed handler sees it and keeps the edits.
        var ok = Ui.Btn(Lang.T("OK"), null, () => { _accepted = true; Close(); });
        ok.IsDefault = true;
        ok.Name = "drawing-ok";
        var buttons = Ui.Row(cancel, ok);
        buttons.HorizontalAlignment = HorizontalAlignment.Right;
        buttons.Margin = new Thickness(12, 8);
        var root = new DockPanel();
        // Buttons are docked at the bottom and added first, so the tab control added last fills
        // the rest of the panel.
        DockPanel.SetDock(buttons, Dock.Bottom);
        root.Children.Add(buttons);
        root.Children.Add(tabs);
        Content = root;
        // Escape takes the same path as Cancel and reverts the drawing.
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(); };
        // Runs on every way of closing (Cancel, Escape, the title bar), so any close that is not
        // OK restores the initial drawing.
        Closed += (_, _) => { if (!_accepted) _apply(_initial); };
    }

    /// <summary>Identifiant du dessin en cours d'édition, pour le retrouver même après réglage du prix.</summary>
    public string DrawingId => _drawing.Id;

    /// <summary>
    /// Single path for all edits: keeps the new value for the next handler and previews it on the
    /// chart.
    /// </summary>
    private void Change(Drawing next)
    {
        _drawing = next;
        _apply(next);
    }

    /// <summary>
    /// The input is docked right and added before the label, so the label fills the space left of
    /// it.
    /// </summary>
    private static Control Row(string label, Control input)
    {
        var row = new DockPanel { MinHeight = 32 };
        DockPanel.SetDock(input, Dock.Right);
        row.Children.Add(input);
        row.Children.Add(Ui.Label(label, null, 12, FontWeight.Normal));
        return row;
    }

    private Control StyleTab()
    {
        var color = new ColorPicker { Name = "drawing-color", Color = Color.Parse(_drawing.Color) };
        // Stores the picked color as lowercase #rrggbb and drops alpha; for example, pure red
        // becomes "#ff0000".
        color.ColorChanged += (_, e) => Change(_drawing with { Color = $"#{e.NewColor.R:x2}{e.NewColor.G:x2}{e.NewColor.B:x2}" });
        // Widths 1 to 4 map to indexes 0 to 3, so a width of 3 selects "3 px" and index 2 writes
        // back 3.
        _width = new ComboBox
        {
            Name = "drawing-width", ItemsSource = new[] { "1 px", "2 px", "3 px", "4 px" },
            SelectedIndex = _drawing.Width - 1, Width = 90,
        };
        _width.SelectionChanged += (_, _) =>
        {
            // A cleared selection (index -1) is ignored rather than turned into width 0.
            if (_width.SelectedIndex >= 0) Change(_drawing with { Width = _width.SelectedIndex + 1 });
        };
        // The selection is found by matching the drawing's Line against each style Id; with no
        // match FindIndex gives -1 and nothing is selected.
        _line = new ComboBox
        {
            Name = "drawing-line", ItemsSource = LineStyles.All.Select(l => l.Label).ToList(),
            SelectedIndex = Array.FindIndex(LineStyles.All, l => l.Id == _drawing.Line), Width = 120,
        };
        _line.SelectionChanged += (_, _) =>
        {
            if (_line.SelectedIndex >= 0) Change(_drawing with { Line = LineStyles.All[_line.SelectedIndex].Id });
        };
        // Kept in a field because OptionCheck appends rows to it while the Style tab is being
        // built.
        _panel = new StackPanel
        {
            Margin = new Thickness(8, 10), Spacing = 4,
            Children =
            {
                Row(Lang.T("Couleur"), color),
                Row(Lang.T("Épaisseur"), _width),
                Row(Lang.T("Type de trait"), _line),
            },
        };
        _label = new TextBox { Name = "drawing-label", Text = _drawing.Label, MaxLength = 80,
            Width = 180, PlaceholderText = Lang.T("aucun") };
        // A null text is stored as an empty label.
        _label.TextChanged += (_, _) => Change(_drawing with { Label = _label.Text ?? "" });
        // Text drawings edit their content in the Text tab, so the label row is added only for
        // other drawings.
        if (_drawing is not TextDrawing) _panel.Children.Add(Row(Lang.T("Libellé"), _label));
        _locked = new CheckBox
        {
            Name = "drawing-locked", IsChecked = _drawing.Locked,
        };
        // Handled on Click, so only user clicks produce an edit, not the initial IsChecked
        // assignment.
        _locked.Click += (_, _) => Change(_drawing with { Locked = _locked.IsChecked == true });
        _panel.Children.Add(Row(Lang.T("Verrouillé (ni déplacé, ni supprimé ; glisser dessus déplace le graphique)"), _locked));

        if (_drawing is HLineDrawing or HRayDrawing)
        {
            // The axis price option defaults to 1, so the price is shown on the axis until it is
            // switched off.
            OptionCheck("axis", Lang.T("Prix sur l'axe"), "drawing-axis", 1);
            // Read when the button is clicked, so a price changed in the Coordinates tab is the
            // one used for the alert.
            double price() => _drawing is HLineDrawing l ? l.Price : ((HRayDrawing)_drawing).At.Price;
            _panel.Children.Add(Row(Lang.T("Alerte quand le prix touche la ligne"),
                Ui.Btn(Lang.T("Poser une alerte"), Lang.T("Une alerte de prix à ce niveau (son et message)"), () => AlertAt?.Invoke(price()))));
        }
        else if (_drawing is TrendDrawing)
        {
            OptionCheck("extendLeft", Lang.T("Prolonger à gauche"), "drawing-extend-left");
            OptionCheck("extendRight", Lang.T("Prolonger à droite"), "drawing-extend-right");
        }
        else if (_drawing is RectDrawing or ShapeDrawing { Kind: ShapeKind.Ellipse })
            _panel.Children.Add(Row(Lang.T("Remplissage (%)"), new DecimalBox(0, 100, _drawing.Option("fill", 15), v => Change(_drawing.WithOption("fill", Math.Round(v)))) { Name = "drawing-fill", Width = 90 }));
        // The alert checkbox appears only for drawings DrawingAlerts accepts; OptionCheck returns
        // the box so a tooltip can be attached to it.
        if (DrawingAlerts.CanAlert(_drawing))
        {
            ToolTip.SetTip(OptionCheck("alert", Lang.T("Alerte quand le prix touche ce dessin"), "drawing-alert"),
                Lang.T("Son et message quand le dernier prix touche une ligne de ce dessin. L'alerte suit le dessin si tu le déplaces, et s'éteint après avoir sonné une fois."));
        }
        _panel.Children.Add(Ui.Btn(Lang.T("Dupliquer"), Lang.T("Pose une copie de ce dessin, décalée de dix bougies"), () => Duplicate?.Invoke(_drawing)));
        return _panel;
    }
    /// <summary>
    /// Assigned in StyleTab, which the constructor calls before anything reads them.
    /// </summary>
    private StackPanel _panel = null!;
    private ComboBox _width = null!;
    private ComboBox _line = null!;
    private TextBox _label = null!;
    private CheckBox _locked = null!;

    private Control FibTab()
    {
        list = new StackPanel { Spacing = 2, Name = "drawing-fib-levels" };
        // Fills the list from the drawing's current levels before the input row is built.
        RefreshLevels();
        value = new TextBox { Width = 90, Name = "drawing-fib-new", PlaceholderText = Lang.T("ex. 0.705") };
        value.KeyDown += (_, e) =>
        {
            // Enter adds the typed level, and the key event is marked handled.
            if (e.Key == Key.Enter) { AddLevel(); e.Handled = true; }
        };
        var add = Ui.Btn("+", Lang.T("Ajoute ce niveau, coché"), AddLevel);
        add.Name = "drawing-fib-add";
        var addRow = new StackPanel
        {
            Orientation = Orientation.Horizontal, Spacing = 6,
            Children = { value, add },
        };
        var scroll = new ScrollViewer
        {
            Content = new StackPanel
            {
                Margin = new Thickness(8, 10), Spacing = 4,
                Children =
                {
                    Ui.Label(Lang.T("Niveaux affichés (1 = 100 %, au-delà : extensions)"), null, 12, FontWeight.Normal),
                    list,
                    Row(Lang.T("Ajouter un niveau"), addRow),
                    Row(Lang.T("Inverser (0 et 1 échangés)"), OptionToggle("fibReverse", "drawing-fib-reverse")),
                    Row(Lang.T("Prolonger les lignes à droite"), OptionToggle("fibExtend", "drawing-fib-extend")),
                },
            },
        };
        return scroll;
    }

    /// <summary>
    /// Rebuilds every level row from Drawings.FibRows. It is called after adding or removing a
    /// level; a checkbox toggle does not rebuild because the box already shows its new state.
    /// </summary>
    private void RefreshLevels()
    {
        list.Children.Clear();
        foreach (var (level, on) in Drawings.FibRows(_drawing))
        {
            var check = new CheckBox
            {
                Content = Fmt(level), IsChecked = on, FontSize = 12,
                Name = "drawing-fib-" + Fmt(level),
            };
            // Rewrites only the row whose level matches this one and keeps the others as they are,
            // reading the rows again at click time.
            check.Click += (_, _) => Change(Drawings.WithFibRows(_drawing,
                Drawings.FibRows(_drawing).Select(r => r.Level == level ? (r.Level, check.IsChecked == true) : r)));
            var remove = Ui.Btn("×", Lang.T("Retirer ce niveau de la liste"), () =>
            {
                // The removed level is dropped from the drawing first; the list is then rebuilt so
                // its row disappears.
                Change(Drawings.WithFibRows(_drawing, Drawings.FibRows(_drawing).Where(r => r.Level != level)));
                RefreshLevels();
            });
            // Control names come from Fmt, so level 0.618 gives "drawing-fib-remove-0.618".
            remove.Name = "drawing-fib-remove-" + Fmt(level);
            var line = new DockPanel();
            DockPanel.SetDock(remove, Dock.Right);
            line.Children.Add(remove);
            line.Children.Add(check);
            list.Children.Add(line);
        }
    }

    private StackPanel list = null!;
    private TextBox value = null!;

    /// <summary>
    /// Invariant culture with at most three decimals: 1.5 becomes "1.5" and 0.61803 becomes
    /// "0.618".
    /// </summary>
    private static string Fmt(double v) => v.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture);

    private void AddLevel()
    {
        // A comma counts as the decimal point, so "0,705" is read as 0.705. Text that does not
        // parse, is not finite, or lies outside -10..10 is ignored without a message.
        if (!double.TryParse((value.Text ?? "").Replace(',', '.'),
                System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v)
            || !double.IsFinite(v) || v < -10 || v > 10) return;
        // Any row with the same level is removed before the new one is appended checked, so adding
        // an existing level turns it back on instead of duplicating it.
        var rows = Drawings.FibRows(_drawing).Where(r => r.Level != v).Append((v, true)).ToList();
        // Past 24 rows nothing changes, and the typed text stays in the box.
        if (rows.Count > 24) return;
        Change(Drawings.WithFibRows(_drawing, rows));
        // The box is cleared only after a level has been added.
        value.Text = "";
        RefreshLevels();
    }

    /// <summary>
    /// Stores the option as 1 when checked and 0 when not; any stored value other than 0 shows as
    /// checked, and fallback applies when the option is unset.
    /// </summary>
    private CheckBox OptionToggle(string key, string name, double fallback = 0)
    {
        var check = new CheckBox
        {
            IsChecked = _drawing.Option(key, fallback) != 0, Name = name,
        };
        check.Click += (_, _) => Change(_drawing.WithOption(key, check.IsChecked == true ? 1 : 0));
        return check;
    }

    /// <summary>
    /// Appends its row to _panel, so it can only be used while the Style tab is being built.
    /// </summary>
    private CheckBox OptionCheck(string key, string text, string name, double fallback = 0)
    {
        var check = OptionToggle(key, name, fallback);
        _panel.Children.Add(Row(text, check));
        return check;
    }

    /// <summary>Quantité d'un ordre tracé ici, et les trois prix d'un position long/short. La quantité
    /// est une option du dessin : saisie une fois, relue au moment du placement. Entrée, stop et
    /// objectif sont des prix, arrondis au minimum d'incrément.</summary>
    private Control PositionTab()
    {
        // v supplies the initial box values only; the handlers call shape() so they cast the
        // current drawing.
        var v = (ShapeDrawing)_drawing;
        ShapeDrawing shape() => (ShapeDrawing)_drawing;
        // Quantity runs from 1 to 1000, is rounded to a whole number and is kept as the "qty"
        // option.
        var qty = new DecimalBox(1, 1000, _drawing.Option("qty", 1),
            q => Change(_drawing.WithOption("qty", Math.Round(q)))) { Name = "drawing-qty", Width = 110 };
        // The stop is stored as an offset from the entry price. With entry 100 and offset -5 the
        // box shows 95; typing 94 stores -6. Changing the entry keeps the offset, so the stop
        // moves with the entry.
        var stop = PriceBox("drawing-stop", v.A.Price + v.Offset, price => shape() with { Offset = price - shape().A.Price });
        // The target is an absolute price kept in point B.
        var target = PriceBox("drawing-target", v.B.Price, price => shape() with { B = shape().B with { Price = price } });
        var entry = PriceBox("drawing-entry", v.A.Price, price => shape() with { A = shape().A with { Price = price } });
        // Sends the drawing as it is at click time, with any edits made in this window.
        var place = Ui.Btn(Lang.T("Passer l'ordre"),
            Lang.T("Ordre d'entrée au prix tracé (limite ou stop selon le marché), quantité du dessin ; le stop et l'objectif ne deviennent des ordres qu'une fois l'entrée servie (bracket)."),
            () => PlacePosition?.Invoke((ShapeDrawing)_drawing));
        place.Name = "drawing-place";
        return new StackPanel
        {
            Margin = new Thickness(8, 10), Spacing = 4,
            Children =
            {
                Row(Lang.T("Quantité"), qty),
                Row(Lang.T("Entrée"), entry),
                Row(Lang.T("Stop"), stop),
                Row(Lang.T("Objectif"), target),
                Row(Lang.T("Ordre en attente avec SL et TP"), place),
            },
        };
    }

    /// <summary>VWAP ancré : bandes d'écart-type et source de prix
    /// (typique ou clôture).</summary>
    private Control AnchoredVwapTab()
    {
        // The selected index is stored as the "bands" option and cast back to an index when the
        // tab is built.
        var bands = new ComboBox
        {
            ItemsSource = new[] { Lang.T("Aucune"), Lang.T("1 écart-type"), Lang.T("1 et 2"), Lang.T("2") },
            Width = 160,
            SelectedIndex = (int)_drawing.Option("bands", 0),
            Name = "drawing-avwap-bands",
        };
        bands.SelectionChanged += (_, _) =>
        {
            if (bands.SelectedIndex >= 0) Change(_drawing.WithOption("bands", bands.SelectedIndex));
        };
        // Index 0 is the typical price and 1 is the close, stored as the "source" option.
        var source = new ComboBox
        {
            ItemsSource = new[] { Lang.T("Prix typique (H+L+C)/3"), Lang.T("Clôture") },
            Width = 200,
            SelectedIndex = (int)_drawing.Option("source", 0),
            Name = "drawing-avwap-source",
        };
        source.SelectionChanged += (_, _) =>
        {
            if (source.SelectedIndex >= 0) Change(_drawing.WithOption("source", source.SelectedIndex));
        };
        return new StackPanel
        {
            Margin = new Thickness(8, 10), Spacing = 4,
            Children =
            {
                Row(Lang.T("Bandes d'écart-type"), bands),
                Row(Lang.T("Source"), source),
            },
        };
    }

    private Control ProfileTab()
    {
        // Value-area percentage from 30 to 100, default 70, rounded to a whole number.
        var va = new DecimalBox(30, 100, _drawing.Option("va", 70), v => Change(_drawing.WithOption("va", Math.Round(v)))) { Name = "drawing-va", Width = 110 };
        // Level labels are on by default (fallback 1).
        labels = new CheckBox { Name = "drawing-labels", IsChecked = _drawing.Option("labels", 1) != 0 };
        labels.Click += (_, _) => Change(_drawing.WithOption("labels", labels.IsChecked == true ? 1 : 0));
        // Each Select stores its index under its key, with the given default, for example align
        // starting at 1. The volume, POC and value-area colors default to the drawing's own color,
        // and buy and sell to the candle colors.
        return new ScrollViewer { Content = new StackPanel
        {
            Margin = new Thickness(8, 10), Spacing = 4,
            Children =
            {
                Row(Lang.T("Position des barres"), Select("align", new[] { Lang.T("Collées à droite"), Lang.T("Collées à gauche"), Lang.T("Centrées") }, 1)),
                Row(Lang.T("Contenu"), Select("mode", new[] { Lang.T("Volume"), Lang.T("Delta (achats − ventes)"), Lang.T("Achats et ventes en miroir"), Lang.T("TPO (périodes ayant visité le prix)") }, 0)),
                Row(Lang.T("Delta centré"), Select("deltaSide", new[] { Lang.T("Des deux côtés"), Lang.T("D'un seul côté") }, 0)),
                Row(Lang.T("Zone de valeur (%)"), va),
                Row(Lang.T("Libellés POC / VAH / VAL"), labels),
                Row(Lang.T("Ticks par ligne"), new DecimalBox(1, 40, _drawing.Option("rows", 1), v => Change(_drawing.WithOption("rows", Math.Round(v)))) { Name = "drawing-rows", Width = 110 }),
                Row(Lang.T("Opacité (%)"), new DecimalBox(10, 100, _drawing.Option("opacity", 100), v => Change(_drawing.WithOption("opacity", Math.Round(v)))) { Name = "drawing-opacity", Width = 110 }),
                Row(Lang.T("Estompage hors zone de valeur (%)"), new DecimalBox(0, 100, _drawing.Option("vaFade", 50), v => Change(_drawing.WithOption("vaFade", Math.Round(v)))) { Name = "drawing-vaFade", Width = 110 }),
                Row(Lang.T("Couleur de la zone de valeur"), Select("vaTint", new[] { Lang.T("Comme les barres"), Lang.T("Couleur choisie ci-dessous") }, 0)),
                ColorRow("colorVa", Lang.T("Zone de valeur (VAH, VAL, couleur choisie)"), _drawing.Color),
                ColorRow("colorPoc", "POC", _drawing.Color),
                ColorRow("colorBar", Lang.T("Barres de volume"), _drawing.Color),
                ColorRow("colorBuy", Lang.T("Achats (delta, miroir)"), _up),
                ColorRow("colorSell", Lang.T("Ventes (delta, miroir)"), _down),
            },
        } };
    }
    private CheckBox labels = null!;

    /// <summary>
    /// Shows the stored option as an index into labels and writes the new index back on change; a
    /// cleared selection (-1) is ignored.
    /// </summary>
    private ComboBox Select(string key, string[] labels, double fallback)
    {
        var combo = new ComboBox
        {
            ItemsSource = labels, Width = 200,
            SelectedIndex = (int)_drawing.Option(key, fallback),
            Name = "drawing-" + key,
        };
        combo.SelectionChanged += (_, _) =>
        {
            if (combo.SelectedIndex >= 0) Change(_drawing.WithOption(key, combo.SelectedIndex));
        };
        return combo;
    }

    private Control ColorRow(string key, string label, string fallback)
    {
        // Starts from the color stored under key, or from fallback when none is stored, and writes
        // the new color as #rrggbb without alpha.
        var picker = new ColorPicker { Name = "drawing-" + key, Color = Color.Parse(Drawings.OptionColor(_drawing, key, fallback)) };
        picker.ColorChanged += (_, e) => Change(Drawings.WithOptionColor(_drawing, key, $"#{e.NewColor.R:x2}{e.NewColor.G:x2}{e.NewColor.B:x2}"));
        return Row(label, picker);
    }

    private Control TextTab()
    {
        // Single line, up to 200 characters.
        var box = new TextBox { Name = "drawing-text", Text = ((TextDrawing)_drawing).Text, AcceptsReturn = false, MaxLength = 200, Margin = new Thickness(8, 10) };
        // Blank or whitespace-only text is not applied, so the drawing keeps its last non-blank
        // text while the box is empty.
        box.TextChanged += (_, _) => { if (_drawing is TextDrawing td && !string.IsNullOrWhiteSpace(box.Text)) Change(td with { Text = box.Text }); };
        return box;
    }

    /// <summary>
    /// Accepts prices from 0 to 10,000,000, rounds them to the tick with TickMath.RoundToTick, then
    /// lets apply build the new drawing from the rounded price.
    /// </summary>
    private Control PriceBox(string name, double value, Func<double, Drawing> apply) => new DecimalBox(
        0, 10000000, value,
        v => Change(apply(TickMath.RoundToTick(v, _tick)))) { Name = name, Width = 110 };

    /// <summary>
    /// Replaces one endpoint and keeps the other, reading both from the current drawing, so edits
    /// to point 1 and point 2 build on each other. It is only called for drawings whose Endpoints
    /// returned a value.
    /// </summary>
    private Drawing WithEnd(bool first, Func<Anchor, Anchor> edit)
    {
        var (a, b) = Drawings.Endpoints(_drawing).Value;
        return first ? Drawings.WithEndpoints(_drawing, edit(a), b) : Drawings.WithEndpoints(_drawing, a, edit(b));
    }

    private Control CoordinatesTab()
    {
        var panel = new StackPanel
        {
            Margin = new Thickness(8, 10), Spacing = 4,
        };
        // Horizontal lines, rays and text have one price each; other drawings get price and time
        // rows for two endpoints when they have them, and a note when they do not.
        switch (_drawing)
        {
            // Each handler casts the current drawing rather than the matched h, r or t, so edits
            // from other tabs are kept.
            case HLineDrawing h: panel.Children.Add(Row(Lang.T("Prix"), PriceBox("drawing-price", h.Price, p => (HLineDrawing)_drawing with { Price = p }))); break;
            case HRayDrawing r: panel.Children.Add(Row(Lang.T("Prix"), PriceBox("drawing-price", r.At.Price, p => (HRayDrawing)_drawing with { At = ((HRayDrawing)_drawing).At with { Price = p } }))); break;
            case TextDrawing t: panel.Children.Add(Row(Lang.T("Prix"), PriceBox("drawing-price", t.At.Price, p => (TextDrawing)_drawing with { At = ((TextDrawing)_drawing).At with { Price = p } }))); break;
            default:
                if (Drawings.Endpoints(_drawing) is { } ends)
                {
                    panel.Children.Add(Row(Lang.T("Prix du point 1"), PriceBox("drawing-price-a", ends.A.Price, p => WithEnd(true, a => a with { Price = p }))));
                    panel.Children.Add(Row(Lang.T("Heure du point 1"), new TimeBox(ends.A.Time, v => Change(WithEnd(true, a => a with { Time = v }))) { Name = "drawing-time-a" }));
                    panel.Children.Add(Row(Lang.T("Prix du point 2"), PriceBox("drawing-price-b", ends.B.Price, p => WithEnd(false, b => b with { Price = p }))));
                    panel.Children.Add(Row(Lang.T("Heure du point 2"), new TimeBox(ends.B.Time, v => Change(WithEnd(false, b => b with { Time = v }))) { Name = "drawing-time-b" }));
                }
                else panel.Children.Add(Ui.Label(Lang.T("Ce dessin se positionne directement sur le graphique."), Ui.Dim, 12, FontWeight.Normal));
                break;
        }
        return panel;
    }

    /// <summary>Cases par unité de temps : une pour chaque période affichable, cochée quand le dessin y reste visible.</summary>
    private Control VisibilityTab()
    {
        var panel = new StackPanel
        {
            Margin = new Thickness(8, 10), Spacing = 2,
            Children = { Ui.Label(Lang.T("Afficher ce dessin sur les unités de temps :"), Ui.Dim, 12, FontWeight.Normal) },
        };
        // One checkbox per entry in Format.Available, identified by its length in seconds.
        foreach (var (name, seconds) in Format.Available)
        {
            var check = new CheckBox
            {
                Content = name,
                IsChecked = !_drawing.HiddenTimeframes.Contains(seconds),
                FontSize = 12,
                Name = "drawing-tf-" + seconds,
            };
            check.Click += (_, _) =>
            {
                // Removes this timeframe and adds it back only when unchecked, so it is never
                // listed twice. For example, hidden [60, 300]: unchecking 900 gives [60, 300,
                // 900], and checking 60 gives [300].
                var hidden = _drawing.HiddenTimeframes.Where(t => t != seconds).ToList();
                if (check.IsChecked != true) hidden.Add(seconds);
                Change(_drawing with { HiddenTimeframes = hidden });
            };
            panel.Children.Add(check);
        }
        return panel;
    }
}
