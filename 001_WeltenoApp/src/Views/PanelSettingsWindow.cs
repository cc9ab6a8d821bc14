/*
 * Builds an Avalonia window that edits one panel's appearance through a form generated from static
 * tables. Each panel kind maps to titled sections of typed fields, and each field names a key of
 * the look JSON. Rebuild turns the panel's look into a JSON tree and creates one collapsible
 * FoldSection per section, with one row per field whose visibility condition holds. For the kinds
 * listed in Tabs, the sections are grouped under tab buttons. Every control writes its key through
 * Set, which patches the JSON, parses it back into a new panel and hands it to the host's
 * workspace. Update accepts a newer panel and rebuilds only when its JSON differs from what is
 * shown, and the tab choice and section open states are kept through the host under keys built
 * from the panel kind.
 */
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.App.Rendering;
using Welteno.Host;
using System.Text.Json.Nodes;
using Lang = Welteno.Protocol.Lang;
using Panel = Welteno.Host.Panel;

namespace Welteno.App.Views;

/// <summary>Réglages d'un panneau (graphique, DOM, tape, carte, jauges).
///
/// <para>Un formulaire <b>générique</b> : chaque panneau décrit ses champs dans <see cref="Sections"/>, une table
/// associant une section à une liste de clés du JSON d'apparence (<c>look</c>) — couleur, curseur, case, nombre ou choix
/// dans une liste. Ajouter un <b>paramètre</b> à l'un de ces panneaux revient donc à s'inscrire dans cette table ; ajouter
/// un <b>panneau</b> entier demande en plus une classe d'apparence et un renderer.</para>
///
/// <para>Chaque modification remplace le panneau dans l'espace de travail.
/// La fenêtre reste ouverte et suit le panneau : ce qu'on change là se voit tout de suite dessus.</para></summary>
public sealed class PanelSettingsWindow : Window
{
    /// <summary>
    /// Maps each section title to its FoldSection in the form currently built. Reveal looks
    /// sections up here, and Rebuild clears and refills it together with _body, so its entries
    /// match the folds actually shown.
    /// </summary>
    private readonly Dictionary<string, FoldSection> _folds = new();
    /// <summary>
    /// Row of tab toggle buttons, filled by BuildTabs in the order of the kind's Tabs entry.
    /// SelectTab relies on that order and casts child i to the button for tab i. The row is hidden
    /// for kinds without tabs.
    /// </summary>
    private readonly WrapPanel _tabs = new()
    {
        Orientation = Orientation.Horizontal,
        ItemSpacing = 4,
        LineSpacing = 4,
        Margin = new(12, 8, 12, 2),
        Name = "panel-settings-tabs",
    };
    /// <summary>
    /// Name of the selected tab, or null when the kind has no tabs; ShowTab treats null as "show
    /// every section".
    /// </summary>
    private string? _tab;
    /// <summary>
    /// Host used for workspace changes, for opening Academy lessons, and for reading and storing UI
    /// values such as the selected tab and fold open states.
    /// </summary>
    private readonly HostController _host;
    /// <summary>
    /// Holds the FoldSections in Sections order. It sits inside the ScrollViewer, so long forms
    /// scroll between the tab row and the footer.
    /// </summary>
    private readonly StackPanel _body = new() { Margin = new(12, 4, 12, 8) };
    /// <summary>
    /// The panel being edited, replaced on each Update. The footer buttons and Set read it when
    /// they run, so they act on the latest version rather than on the one the window opened with.
    /// </summary>
    private Panel _panel;
    /// <summary>
    /// JSON text of the look the form was last built for, empty before the first Rebuild. Rebuild
    /// compares each new look against it to skip unchanged panels and to decide whether the set of
    /// visible fields moved.
    /// </summary>
    private string _shownKey = "";
    /// <summary>
    /// True only while Set is applying a change. If that change reaches Rebuild during the call,
    /// the flag lets the form keep its live controls, so the slider or box in use is not torn down
    /// under the cursor.
    /// </summary>
    private bool _editing;

    /// <summary>Les graphiques qui peuvent se dessiner par-dessus un autre, précédés de « Aucune ».</summary>
    private static (string Value, string Label)[] OverlayChoices
    {
        // Computed on each read. It yields one empty-valued "Aucune" entry, then every chart type
        // from ChartTypes.All whose id is in ChartTypes.Overlayable, kept in the All order. The
        // overlayOpacity condition tests that empty value, so the opacity row appears only once an
        // overlay type is chosen. The property is read when Sections is initialised.
        get
        {
            var choices = new List<(string Value, string Label)> { ("", Lang.T("Aucune")) };
            // Item1 is the type id stored in the look and Item2 its label; only these two are
            // kept, so each tuple fits ChoiceField's (Value, Label) shape.
            choices.AddRange(ChartTypes.All
                .Where(t => ChartTypes.Overlayable.Contains(t.Item1))
                .Select(t => (t.Item1, t.Item2)));
            return choices.ToArray();
        }
    }

    /// <summary>La section des réglages d'un type de graphique ; « Bougies » pour les types sans section propre.</summary>
    public static string SectionOf(string chartType) => chartType switch
    {
        "vp" => "Volume Profile",
        "tpo" => "TPO",
        "pnf" or "renko" or "range" or "kagi" or "linebreak" => "Barres construites sur le prix",
        _ => "Bougies",
    };

    /// <summary>Ouvre une section et la fait venir sous les yeux, en sélectionnant d'abord son onglet s'il y en a un.</summary>
    public void Reveal(string section)
    {
        // The tab is selected first because ShowTab hides the folds of other tabs, and opening a
        // hidden fold and bringing it into view would show nothing. For a kind without tabs, TabOf
        // gives null and no tab change happens.
        var tab = TabOf(_panel.Kind, section);
        if (tab is not null) SelectTab(tab);
        // A title that was not built for this panel kind ends here without error. Any tab change
        // made just before stays; for example, a DOM window asked for "TPO" falls back to its
        // first tab, "Affichage".
        if (!_folds.TryGetValue(section, out var fold)) return;
        // The fold is opened even if the user had closed it, so the revealed section always shows
        // its rows.
        fold.IsOpen = true;
        fold.BringIntoView();
    }

    /// <summary>
    /// Finds the tab whose list contains the section title. When nothing matches, FirstOrDefault
    /// over a tuple array yields a default tuple whose Name is null, so the ?? falls back to the
    /// kind's first tab. For Chart, "Grille" gives "Affichage", "TPO" gives "Types de graphique",
    /// and an unknown title gives "Affichage". Kinds absent from Tabs give null.
    /// </summary>
    internal static string? TabOf(PanelKind kind, string section) =>
        Tabs.TryGetValue(kind, out var tabs)
        ? (tabs.FirstOrDefault(t => t.Sections.Contains(section)).Name ?? tabs[0].Name) : null;

    /// <summary>
    /// Lays out the footer, the tab row and the scrolling body. The tabs are built before the form,
    /// so Rebuild's closing ShowTab already knows the selected tab.
    /// </summary>
    public PanelSettingsWindow(HostController host, Panel panel)
    {
        _host = host;
        _panel = panel;
        // The kind label followed by the product; Update recomputes it with the same formula.
        Title = $"{Panel.KindLabel(panel.Kind)} {panel.Product}";
        // DOM windows get 440 pixels of width instead of 380; the height is 560 for every kind.
        Width = panel.Kind == PanelKind.Dom ? 440 : 380;
        Height = 560;
        ShowInTaskbar = false;
        Background = Ui.Bar;

        // Three columns: Reset and Help share the left Auto column, and an empty star column
        // pushes the third one, "Appliquer à tous", to the right edge.
        var footer = new Grid { ColumnDefinitions = new("Auto,*,Auto"), Margin = new(12, 8) };
        // The lambda reads _panel.Kind when clicked and maps it through HelpLesson to an Academy
        // lesson id.
        var help = Ui.Btn(Lang.T("Aide"), Lang.T("Ouvrir la leçon de l'Académie sur ce panneau"), () => host.OpenAcademy(HelpLesson(_panel.Kind)));
        help.Name = "panel-settings-help";
        // Reset builds a panel whose look is parsed from an empty JSON object, then applies it
        // like any single edit, so only this panel is replaced.
        footer.Children.Add(Ui.Row(
            Ui.Btn(Lang.T("Réinitialiser"), Lang.T("Revenir à l'apparence d'origine pour ce panneau"), () => Apply(Defaulted(_panel))),
            help));
        // Hands the workspace produced by ApplyLookToAll for the current panel to ChangeWorkspace
        // with true, while single edits through Apply pass false. The tooltip uses the kind label
        // from construction time.
        var applyAll = Ui.Btn(Lang.T("Appliquer à tous"),
            Lang.T($"Applique ces réglages à tous les panneaux « {Panel.KindLabel(panel.Kind)} » et aux prochains"),
            () => _host.ChangeWorkspace(_host.Workspace.ApplyLookToAll(_panel), true));
        // Column 2 is the right-hand Auto column, after the star spacer.
        Grid.SetColumn(applyAll, 2);
        footer.Children.Add(applyAll);
        // Children are added in the order footer, tabs, scroller. The two docked children claim
        // the bottom and the top first, and the ScrollViewer, added last, fills the remaining
        // space.
        var footerWrap = new DockPanel();
        DockPanel.SetDock(footer, Dock.Bottom);
        footerWrap.Children.Add(footer);
        DockPanel.SetDock(_tabs, Dock.Top);
        footerWrap.Children.Add(_tabs);
        // Called before the body exists, so _tab is already set when Rebuild ends with ShowTab.
        BuildTabs();
        footerWrap.Children.Add(new ScrollViewer { Content = _body });
        Content = footerWrap;
        // Escape closes the window from any control inside it.
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(); };
        // On the first build _shownKey is still empty, so the look never matches it and the full
        // form is created.
        Rebuild();
    }

    /// <summary>L'onglet affiché.</summary>
    public string? Tab => _tab;

    /// <summary>
    /// One remembered tab per panel kind, for example "panel.Dom.tab" for DOM windows, shared by
    /// every window of that kind.
    /// </summary>
    private string TabKey => $"panel.{_panel.Kind}.tab";

    /// <summary>
    /// Clears and recreates the tab buttons. When the kind has no entry in Tabs, TryGetValue leaves
    /// tabs null, the row is hidden and _tab becomes null.
    /// </summary>
    private void BuildTabs()
    {
        _tabs.Children.Clear();
        _tabs.IsVisible = Tabs.TryGetValue(_panel.Kind, out var tabs);
        if (tabs is null) { _tab = null; return; }
        var kept = _host.UiValue(TabKey);
        // The stored tab is reused only if it is still one of this kind's tab names. On a DOM
        // panel a stored "Flux" is kept, while a missing value, or one such as "Carte" that
        // belongs to another kind, falls back to "Affichage".
        _tab = tabs.Any(t => t.Name == kept) ? kept : tabs[0].Name;
        foreach (var (tab, _) in tabs)
        {
            var name = tab;
            // Each button is named by its index in the kind's tab array, for example
            // "panel-settings-tab-1" for "Colonnes" on a DOM panel. The content is the translated
            // tab name, while the click passes the untranslated name that TabOf and the fold Tags
            // use.
            var button = new Avalonia.Controls.Primitives.ToggleButton
            {
                Content = Lang.T(tab),
                IsChecked = tab == _tab,
                MinHeight = 26,
                Padding = new(10, 2),
                Name = "panel-settings-tab-" + Array.FindIndex(tabs, t => t.Name == tab),
            };
            // Clicking goes through SelectTab, which also sets every other button's checked state,
            // so the row acts as a single choice.
            button.Click += (_, _) => SelectTab(name);
            _tabs.Children.Add(button);
        }
    }

    /// <summary>Amène un onglet et s'en souvient (par type de panneau) : les prochaines fenêtres de ce type s'y ouvriront.</summary>
    public void SelectTab(string tab)
    {
        // Unknown tab names and kinds without tabs are ignored, leaving the selection, the stored
        // value and the buttons untouched.
        if (!Tabs.TryGetValue(_panel.Kind, out var tabs) || tabs.All(t => t.Name != tab)) return;
        _tab = tab;
        // Stored before the display changes, so BuildTabs in any later window of this kind starts
        // on this tab.
        _host.SetUiValue(TabKey, tab);
        // Assumes _tabs.Children holds exactly one toggle per tab in array order, as BuildTabs
        // creates them. Each button's checked state is set from its name rather than toggled, so
        // it stays correct after repeated clicks on the same tab.
        for (int i = 0; i < tabs.Length; i++)
            ((Avalonia.Controls.Primitives.ToggleButton)_tabs.Children[i]).IsChecked = tabs[i].Name == tab;
        ShowTab();
    }

    private void ShowTab()
    {
        // Each fold's Tag holds its tab name from TabOf, and with no tabs every fold stays
        // visible. Only visibility changes, so fold contents and open states survive a tab switch.
        foreach (var fold in _body.Children.OfType<FoldSection>())
            fold.IsVisible = _tab is null || fold.Tag as string == _tab;
    }

    /// <summary>Le bouton « Aide » de la fenêtre ouvre la leçon de l'Académie qui explique ce <b>panneau</b> :
    /// une leçon par panneau, pas une par réglage.</summary>
    public static string HelpLesson(PanelKind kind) => kind switch
    {
        PanelKind.Chart => "graphique-prise-en-main",
        PanelKind.Dom => "dom-colonnes",
        PanelKind.Tape => "tape-lire",
        PanelKind.Bookmap => "heatmap-reglages",
        PanelKind.Gauges => "heatmap-jauges",
        PanelKind.Journal => "plateforme-journal",
        PanelKind.Options => "graphique-gex",
        _ => "plateforme-comptes",
    };

    /// <summary>Les réglages du panneau sous forme d'arbre JSON (son apparence).</summary>
    private static JsonNode LookNode(Panel p) => p switch
    {
        ChartPanel c => Looks.ToNode(c.Look),
        DomPanel d => Looks.ToNode(d.Look),
        TapePanel t => Looks.ToNode(t.Look),
        BookmapPanel b => Looks.ToNode(b.Look),
        GaugePanel g => Looks.ToNode(g.Look),
        _ => throw new NotSupportedException(),
    };

    /// <summary>
    /// The inverse of LookNode: parses the JSON tree into the kind's look type and returns a copy
    /// of the panel with that look, through a record with-expression. Kinds it does not handle come
    /// back unchanged, whereas LookNode throws for them. Defaulted relies on this parse to fill
    /// every missing key.
    /// </summary>
    private static Panel WithLook(Panel p, JsonNode node) => p switch
    {
        ChartPanel c => c with { Look = Looks.Parse<ChartLook>(node) },
        DomPanel d => d with { Look = Looks.Parse<DomLook>(node) },
        TapePanel t => t with { Look = Looks.Parse<TapeLook>(node) },
        BookmapPanel b => b with { Look = Looks.Parse<BookmapLook>(node) },
        GaugePanel g => g with { Look = Looks.Parse<GaugeLook>(node) },
        _ => p,
    };

    /// <summary>Le panneau avec l'apparence d'origine : un JSON vide, chaque clé reprend sa valeur par défaut.</summary>
    private static Panel Defaulted(Panel p) => WithLook(p, new JsonObject());

    /// <summary>
    /// Single-panel edits replace the panel in the workspace and pass false to ChangeWorkspace,
    /// unlike "Appliquer à tous".
    /// </summary>
    private void Apply(Panel updated)
    {
        _host.ChangeWorkspace(_host.Workspace.UpdatePanel(updated), false);
    }

    /// <summary>Modifie une clé du JSON d'apparence puis réapplique tout d'un coup.</summary>
    private void Set(string key, JsonNode value)
    {
        // Starts from the look of the panel as it stands now, so each edit keeps the other keys at
        // their latest values rather than at the values the form was built with.
        var node = LookNode(_panel).AsObject();
        // The indexer adds the key if it is absent and replaces it otherwise. The value's JSON
        // type (colour string, number or boolean) is what Looks.Parse reads back.
        node[key] = value;
        // Raised only around Apply and cleared in finally, so a failing Apply cannot leave Rebuild
        // treating an edit as still running.
        _editing = true;
        try { Apply(WithLook(_panel, node)); }
        finally { _editing = false; }
    }

    /// <summary>Le panneau a changé ailleurs : on suit, et on reconstruit le formulaire si son apparence a changé.</summary>
    public void Update(Panel panel)
    {
        // Stored first because Rebuild, and every later Set, read the look from _panel.
        _panel = panel;
        Title = $"{Panel.KindLabel(panel.Kind)} {panel.Product}";
        Rebuild();
    }

    /// <summary>Reconstruire ferait perdre le contrôle que l'utilisateur tient ou dans lequel il écrit : quand les champs
    /// visibles restent les mêmes et qu'une modification est en cours ou que le formulaire a le focus, on garde les
    /// contrôles en place.</summary>
    private void Rebuild()
    {
        // Serialising the look gives a comparison key. Equal text means nothing the form shows has
        // changed, so the call ends immediately.
        var look = LookNode(_panel);
        var json = look.ToJsonString();
        if (json == _shownKey) return;
        // Rebuilding can be avoided only if the same field keys are visible before and after and a
        // form already exists. Unchecking "grid" on a chart removes gridHorizontal, gridVertical,
        // gridVerticalMinutes, gridColor, gridOpacity and gridWidth from the list, so the form is
        // rebuilt even during an edit.
        var movable = VisibleKeys(_shownKey) == VisibleKeys(json) && _body.Children.Count > 0;
        // Recorded before the early return, so the same look arriving again is skipped next time
        // even when the controls were kept.
        _shownKey = json;
        // While an edit runs, or while keyboard focus is inside the form, the existing controls
        // stay. The control in use keeps its state, because recreating it would drop focus and any
        // slider drag.
        if (movable && (_editing || _body.IsKeyboardFocusWithin)) return;
        // Both collections are cleared together, because _folds must point only at folds present
        // in _body.
        _body.Children.Clear();
        _folds.Clear();
        foreach (var (title, fields) in Sections[_panel.Kind])
        {
            // The open-state key is built from the kind and the title, for example
            // "panel.Chart.Grille". Titles in FoldedByDefault pass false as IsSectionOpen's second
            // argument and the others pass true, and the callback stores every open or close under
            // the same key.
            var section = $"panel.{_panel.Kind}.{title}";
            var fold = new FoldSection(Lang.T(title), _host.IsSectionOpen(section, !FoldedByDefault.Contains(title)),
                open => _host.SetSectionOpen(section, open)) { Tag = TabOf(_panel.Kind, title) };
            _body.Children.Add(fold);
            _folds[title] = fold;
            // A field without a condition gives null, and null != false is true, so it is always
            // shown. A field with a condition is shown only when the condition returns true for
            // the current look; edgePercent, for example, appears only while recenter is "edge".
            foreach (var field in fields)
                if (field.When?.Invoke(look) != false) fold.Body.Children.Add(Row(field, look));
        }
        // Applies the selected tab to the new folds, hiding those whose Tag names another tab.
        ShowTab();
    }

    /// <summary>
    /// Lists the keys of fields whose condition holds for the given JSON text, in Sections order
    /// and joined by commas. An empty text, meaning nothing has been built yet, gives an empty
    /// string. The null-conditional call parses the JSON only for fields that have a condition.
    /// Values are not part of the result, so comparing two results tells only whether the set of
    /// rows would differ.
    /// </summary>
    private string VisibleKeys(string lookJson) =>
        lookJson.Length == 0 ? "" : string.Join(",", Sections[_panel.Kind]
            .SelectMany(s => s.Fields).Where(f => f.When?.Invoke(JsonNode.Parse(lookJson)!) != false).Select(f => f.Key));

    /// <summary>Une ligne du formulaire, d'après la nature de son champ : un carré de couleur, un curseur, une case,
    /// un nombre, une liste.
    ///
    /// <para>Chaque contrôle écrit la clé de <b>son propre</b> champ.</para></summary>
    private Control Row(Field f, JsonNode look)
    {
        // The picker, slider, check box and combo box each take their initial value from the
        // field's JSON before their change handler is attached, so building the form writes
        // nothing back through Set.
        Control control;
        switch (f)
        {
            case ColorField c:
                // The stored string goes through Palette.Themed before parsing, and the ! assumes
                // the key exists in the look. Edits are written back as lower-case #rrggbb without
                // alpha: red 255, green 128, blue 0 becomes "#ff8000".
                control = new ColorPicker
                {
                    Color = Color.Parse(Palette.Themed(look[c.Key]!.GetValue<string>())),
                    IsAlphaEnabled = false,
                    IsAlphaVisible = false,
                };
                ((ColorPicker)control).ColorChanged += (_, e) => Set(c.Key, JsonValue.Create($"#{e.NewColor.R:x2}{e.NewColor.G:x2}{e.NewColor.B:x2}")!);
                break;
            case SliderField s:
            {
                // Integer readout beside the slider. Its text also serves as the last written
                // value for the change guard below.
                var value = new TextBlock { Text = look[s.Key]!.GetValue<int>().ToString(), Width = 26,
                    TextAlignment = TextAlignment.Right, Foreground = Ui.Dim, FontSize = 11 };
                // The range comes from SliderField, 0 to 100 unless the field sets it, as
                // sideOpacity does with 5 to 100. The slider is named from the key, for example
                // "slider-contrast".
                var slider = new Slider
                {
                    Minimum = s.Min, Maximum = s.Max, Value = look[s.Key]!.GetValue<int>(), Width = 140,
                    Name = "slider-" + s.Key,
                    VerticalAlignment = VerticalAlignment.Center,
                };
                slider.ValueChanged += (_, e) =>
                {
                    // Slider values are fractional, and rounding maps them to the integer the look
                    // stores; 41.6 becomes 42.
                    var v = (int)Math.Round(e.NewValue);
                    // A drag fires many events within one integer. Once 42 has been written, a
                    // move to 42.3 still rounds to 42 and reaches no Set.
                    if (value.Text == v.ToString()) return; // valeur inchangée : rien à écrire
                    value.Text = v.ToString();
                    // The text is updated before Set, so the readout is current even when Rebuild
                    // keeps this control instead of recreating it.
                    Set(s.Key, JsonValue.Create(v)!);
                };
                control = Ui.Row(slider, value);
                break;
            }
            case BoolField b:
            {
                // Click fires on user interaction, unlike a change of the checked state, so
                // setting IsChecked here writes nothing back. The handler writes true only when
                // the box ends checked, and false otherwise, including the indeterminate state.
                var check = new CheckBox { IsChecked = look[b.Key]!.GetValue<bool>(), MinWidth = 0 };
                check.Click += (_, _) => Set(b.Key, JsonValue.Create(check.IsChecked == true)!);
                control = check;
                break;
            }
            case NumField n:
                // NumericBox receives the field's bounds and its current integer, and its callback
                // writes each integer it reports under the field's key.
                control = new NumericBox(n.Min, n.Max, look[n.Key]!.GetValue<int>(), v => Set(n.Key, JsonValue.Create(v)!));
                break;
            case ChoiceField c:
            {
                // The combo shows labels while the look stores values, and the index links the
                // two. A stored value missing from the options makes FindIndex return -1, which
                // leaves the combo with no selection.
                var combo = new ComboBox
                {
                    ItemsSource = c.Options.Select(x => x.Label).ToList(),
                    Width = 180,
                    SelectedIndex = Array.FindIndex(c.Options, x => x.Value == look[c.Key]!.GetValue<string>()),
                };
                // Index -1 means no selection and is skipped, so clearing the selection never
                // writes. Otherwise the option's value, not its label, is saved: choosing "Suivi
                // continu" in the DOM recenter list writes "follow".
                combo.SelectionChanged += (_, _) => { if (combo.SelectedIndex >= 0) Set(c.Key, JsonValue.Create(c.Options[combo.SelectedIndex].Value)!); };
                control = combo;
                break;
            }
            default: throw new NotSupportedException();
        }
        // La valeur se cale à droite ; le nom prend le reste de la ligne.
        var row = new DockPanel { MinHeight = 28 };
        DockPanel.SetDock(control, Dock.Right);
        row.Children.Add(control);
        // Size 11, normal weight. The text is the field label as the table gives it; most labels
        // there already went through Lang.T, and a few such as "Bid" or "POC" are passed raw.
        row.Children.Add(Ui.Label(f.Label, null, 11, FontWeight.Normal));
        return row;
    }

    /// <summary>
    /// Row switches on the concrete record type. When, if present, receives the look JSON and
    /// decides visibility in both Rebuild and VisibleKeys.
    /// </summary>
    private abstract record Field(string Key, string Label, Func<JsonNode, bool>? When = null);
    private sealed record ColorField(string Key, string Label, Func<JsonNode, bool>? When = null) : Field(Key, Label, When);
    /// <summary>
    /// Min and Max default to 0 and 100. SliderField forwards no condition to the base, so its rows
    /// are always shown.
    /// </summary>
    private sealed record SliderField(string Key, string Label, int Min = 0, int Max = 100) : Field(Key, Label);
    private sealed record BoolField(string Key, string Label, Func<JsonNode, bool>? When = null) : Field(Key, Label, When);
    /// <summary>
    /// Min and Max go to NumericBox. They have no defaults, so every NumField states its range.
    /// </summary>
    private sealed record NumField(string Key, string Label, int Min, int Max, Func<JsonNode, bool>? When = null) : Field(Key, Label, When);
    /// <summary>
    /// Options pair each stored value with its displayed label, and their order is the combo's
    /// order. ChoiceField forwards no condition, so its rows are always shown.
    /// </summary>
    private sealed record ChoiceField(string Key, string Label, (string Value, string Label)[] Options) : Field(Key, Label);

    /// <summary>
    /// Tab layout for the three kinds that have tabs. Each entry lists the section titles shown
    /// under that tab, matched to the Sections titles by exact string; a title listed under no tab
    /// lands on the kind's first tab through TabOf. Other kinds have no tabs and show every section
    /// at once.
    /// </summary>
    private static readonly Dictionary<PanelKind, (string Name, string[] Sections)[]> Tabs = new()
    {
        [PanelKind.Chart] =
        [
            ("Affichage", ["Graphique", "Recentrage", "Grille", "Bougies"]),
            ("Types de graphique", ["Volume Profile", "TPO", "Barres construites sur le prix"]),
            ("Superposition", ["Superposition"]),
            ("Trading", ["Position", "Marques des trades"]),
        ],
        [PanelKind.Dom] =
        [
            ("Affichage", ["Échelle", "Recentrage", "Rang 2", "Bandeau", "Haut et bas du jour", "Prix hors de l'écran", "Ordres en attente"]),
            ("Colonnes", ["Colonnes", "Quantités Bid / Ask", "Couleurs"]),
            ("Flux", ["Flux : ce qui s'affiche", "Flux : seuils de détection"]),
            ("Clics", ["Clics gauches (ordres : avec Clic actif)", "Clics droits (Ctrl + clic droit : menu)"]),
        ],
        [PanelKind.Bookmap] =
        [
            ("Carte", ["Rendu de la carte", "Couleurs de la carte", "Lignes sur la carte"]),
            ("Bulles", ["Bulles"]),
            ("Affichage", ["Affichage"]),
            ("Colonnes de droite", ["Colonnes de droite", "CVD"]),
        ],
    };
    /// <summary>
    /// Section titles for which Rebuild passes false, instead of true, as the default open state to
    /// IsSectionOpen. The lookup is by title only, so it applies to any panel kind that uses the
    /// same title.
    /// </summary>
    private static readonly HashSet<string> FoldedByDefault = ["Flux : seuils de détection", "Clics gauches (ordres : avec Clic actif)", "Clics droits (Ctrl + clic droit : menu)", "Colonnes de droite", "CVD"];

    /// <summary>La clé de chaque champ est le nom de la propriété JSON de l'apparence du panneau.</summary>
    private static readonly Dictionary<PanelKind, (string Title, Field[] Fields)[]> Sections = new()
    {
        [PanelKind.Accounts] = [],
        [PanelKind.Journal] = [],
        [PanelKind.Options] = [],
        [PanelKind.Chart] =
        [
            ("Graphique",
            [
                new ChoiceField("chartType", Lang.T("Type de graphique"), ChartTypes.All),
                new BoolField("headerDayChange", Lang.T("En-tête : variation du jour à la place de l'OHLC")),
                new ColorField("background", Lang.T("Fond")),
                new NumField("fontSize", Lang.T("Taille du texte"), 1, 16),
                new BoolField("candleColorByDelta", Lang.T("Bougies colorées selon le delta")),
                new BoolField("sharedCrosshair", Lang.T("Réticule partagé avec les autres graphiques")),
                new BoolField("magnet", Lang.T("Réticule aimanté aux bougies")),
                new BoolField("secondsVisible", Lang.T("Secondes sur l'axe du temps")),
                new NumField("rightOffset", Lang.T("Marge à droite (bougies)"), 0, 100),
            ]),
            // Le graphique dessiné par-dessus celui-ci, transparent : un type de graphique et son opacité.
            ("Superposition",
            [
                new ChoiceField("overlayType", Lang.T("Second graphique, dessiné par-dessus"), OverlayChoices),
                new NumField("overlayOpacity", Lang.T("Superposition : opacité du second graphique (%)"), 10, 100,
                    l => l["overlayType"]!.GetValue<string>().Length > 0),
            ]),
            // La cadence de chaque type à base de prix : une brique, une amplitude, un renversement, le nombre de lignes.
            ("Barres construites sur le prix",
            [
                new NumField("renkoTicks", Lang.T("Renko : brique (ticks)"), 1, 400),
                new NumField("rangeTicks", Lang.T("Range : amplitude (ticks)"), 1, 400),
                new NumField("kagiTicks", Lang.T("Kagi : renversement (ticks)"), 1, 400),
                new NumField("lineBreakLines", Lang.T("Line Break : lignes"), 1, 10),
                new NumField("pnfBoxTicks", Lang.T("P&F : boîte (ticks)"), 1, 400),
                new NumField("pnfReversal", Lang.T("P&F : renversement (boîtes)"), 1, 10),
            ]),
            // Les lignes du fond du graphique : prix et temps.
            ("Grille",
            [
                new BoolField("grid", Lang.T("Afficher la grille")),
                new BoolField("gridHorizontal", Lang.T("Lignes horizontales (prix)"), l => l["grid"]!.GetValue<bool>()),
                new NumField("priceStepTicks", Lang.T("Graduation des prix : une ligne tous les (ticks, 0 = automatique ; 40 sur le NQ = 10 points)"), 0, 100000),
                new BoolField("gridVertical", Lang.T("Lignes verticales (temps)"), l => l["grid"]!.GetValue<bool>()),
                new NumField("gridVerticalMinutes", Lang.T("Lignes verticales : une toutes les (min, 0 = comme l'axe du temps)"), 0, 1440,
                    l => l["grid"]!.GetValue<bool>() && l["gridVertical"]!.GetValue<bool>()),
                new ColorField("gridColor", Lang.T("Couleur"), l => l["grid"]!.GetValue<bool>()),
                new NumField("gridOpacity", Lang.T("Opacité (%)"), 5, 100, l => l["grid"]!.GetValue<bool>()),
                new NumField("gridWidth", Lang.T("Épaisseur (px)"), 1, 4, l => l["grid"]!.GetValue<bool>()),
                new ChoiceField("gridStyle", Lang.T("Style du trait"), GridStyles.All),
            ]),
            ("Bougies",
            [
                new ColorField("up", Lang.T("Haussière")),
                new ColorField("down", Lang.T("Baissière")),
                new ColorField("lineColor", Lang.T("Ligne / aire")),
            ]),
            // Le profil de volume tracé dans la pane de prix.
            ("Volume Profile",
            [
                new ChoiceField("vpSession", Lang.T("Volume Profile : un profil par"), VpChart.Sessions),
                new BoolField("vpColumns", Lang.T("Volume Profile : une colonne de largeur égale par séance (sinon l'axe du temps)")),
                new ChoiceField("vpRight", Lang.T("Volume Profile : à droite du trait"), VpChart.Sides),
                new ChoiceField("vpLeft", Lang.T("Volume Profile : à gauche du trait"), VpChart.Sides),
                new NumField("vpValueArea", Lang.T("Volume Profile : zone de valeur (%)"), 30, 100),
                new NumField("vpRows", Lang.T("Volume Profile : ticks par ligne"), 1, 40),
                new NumField("vpCount", Lang.T("Volume Profile : séances au plus"), 1, 250),
                new NumField("vpWidth", Lang.T("Volume Profile : largeur des barres (% de la séance)"), 20, 100),
                new NumField("vpFade", Lang.T("Volume Profile : estompage hors zone de valeur (%)"), 0, 100),
                new NumField("vpSideShare", Lang.T("Volume Profile : place du côté gauche (% de la séance)"), 10, 60),
                new BoolField("vpOutline", Lang.T("Volume Profile : volume en ligne qui suit les crêtes (sinon en barres)")),
                new BoolField("vpPocLine", Lang.T("Volume Profile : ligne du POC")),
                new BoolField("vpValueLines", Lang.T("Volume Profile : lignes VAH et VAL")),
                new BoolField("vpLabels", Lang.T("Volume Profile : libellés POC / VAH / VAL")),
                new BoolField("vpYesterday", Lang.T("Volume Profile : niveaux de la veille prolongés (YPOC, YVAH, YVAL)")),
                new BoolField("vpNakedPoc", Lang.T("Volume Profile : POC des séances passées prolongés")),
                new BoolField("vpPastValue", Lang.T("Volume Profile : VAH et VAL des séances passées prolongés")),
                new BoolField("vpHideTouched", Lang.T("Volume Profile : masquer les niveaux passés déjà revisités"),
                    l => l["vpNakedPoc"]!.GetValue<bool>() || l["vpPastValue"]!.GetValue<bool>()),
                new NumField("vpLevelsDepth", Lang.T("Volume Profile : niveaux passés, séances surveillées"), 1, 250,
                    l => l["vpNakedPoc"]!.GetValue<bool>() || l["vpPastValue"]!.GetValue<bool>()),
                new ColorField("vpBarColor", Lang.T("Volume hors zone de valeur")),
                new ColorField("vpValueColor", Lang.T("Volume dans la zone de valeur")),
                new ColorField("vpPocColor", "POC"),
                new ColorField("vpBuyColor", Lang.T("Achats")),
                new ColorField("vpSellColor", Lang.T("Ventes")),
                new ColorField("vpLevelColor", Lang.T("VAH et VAL")),
                new ColorField("vpNakedColor", Lang.T("POC des séances passées")),
                new ColorField("vpMergedColor", Lang.T("Composite de séances qui ne se suivent pas")),
            ]),
            // Les lettres d'un TPO : une par période de temps, sur des lignes de prix.
            ("TPO",
            [
                new NumField("tpoPeriodMinutes", Lang.T("TPO : minutes par lettre"), 5, 240),
                new BoolField("tpoInitialBalance", Lang.T("TPO : encadrer l'Initial Balance")),
                new BoolField("tpoVolume", Lang.T("TPO : profil de volume accolé")),
                new BoolField("tpoSplit", Lang.T("TPO : lettres sur l'axe du temps (sinon empilées en profil)")),
                new ChoiceField("tpoProfile", Lang.T("TPO : un profil par"), TpoProfiles.All),
                new NumField("tpoProfileMinutes", Lang.T("TPO : minutes par profil (durée fixe)"), 5, 1440),
                new NumField("tpoVolumeTicks", Lang.T("TPO : ticks par rangée du profil de volume (0 = comme les lettres)"), 0, 400),
                new BoolField("tpoVolumeFacing", Lang.T("TPO : profil de volume tourné vers les lettres")),
                new ColorField("tpoLetterColor", Lang.T("Lettres")),
                new ColorField("tpoPocColor", "TPOC"),
                new ColorField("tpoIbColor", Lang.T("Initial Balance")),
                new ColorField("tpoVolumeColor", Lang.T("Profil de volume accolé")),
                new ColorField("tpoVolumePocColor", Lang.T("POC du profil de volume accolé")),
            ]),
            ("Recentrage",
            [
                new ChoiceField("recenter", Lang.T("Après « Recentrer », l'échelle des prix suit le prix"),
                [
                    ("edge", Lang.T("Au bord de la zone")),
                    ("follow", Lang.T("Suivi continu")),
                    ("manual", Lang.T("Manuel (bouton Recentrer)")),
                ]),
                new NumField("edgePercent", Lang.T("Zone de bord (% de la hauteur)"), 5, 45, l => l["recenter"]!.GetValue<string>() == "edge"),
            ]),
            ("Position",
            [
                new BoolField("positionAtFlat", Lang.T("Position : ligne au prix de flat (gains déjà pris compris) à la place du prix moyen")),
                new BoolField("positionZones", Lang.T("Position : zones vers le TP (vert) et le SL (rouge)")),
                new NumField("positionZoneOpacity", Lang.T("Position : opacité des zones (%)"), 2, 60),
                new BoolField("orderLabelsLeft", Lang.T("Ordres, SL et TP : étiquettes à gauche")),
                new BoolField("showRiskReward", Lang.T("Position : ratio risque / rendement (RR)")),
                new ColorField("positionGainColor", Lang.T("Zone vers le TP (gain)")),
                new ColorField("positionLossColor", Lang.T("Zone vers le SL (perte)")),
            ]),
            // Les marques des trades : entrées et sorties du compte, leur trait, leur appariement.
            ("Marques des trades",
            [
                new BoolField("tradeMarks", Lang.T("Marques d'entrée et de sortie")),
                new ChoiceField("tradeMarkShape", Lang.T("Forme"), TradeMarkShapes.All),
                new NumField("tradeMarkSize", Lang.T("Taille (px)"), 2, 30),
                new NumField("tradeMarkOpacity", Lang.T("Opacité (%)"), 10, 100),
                new ColorField("tradeBuyColor", Lang.T("Achat")),
                new ColorField("tradeSellColor", Lang.T("Vente")),
                new BoolField("tradeLinks", Lang.T("Trait de l'entrée à la sortie")),
                new NumField("tradeLinkWidth", Lang.T("Trait : épaisseur (px)"), 1, 6),
                new ColorField("tradeWinColor", Lang.T("Trait : trade gagnant")),
                new ColorField("tradeLossColor", Lang.T("Trait : trade perdant")),
                new ChoiceField("tradeMatching", Lang.T("Traits des trades : appariement"), TradeMatchings.All),
            ]),
        ],
        [PanelKind.Dom] =
        [
            ("Recentrage",
            [
                new ChoiceField("recenter", Lang.T("Mode"),
                [
                    ("follow", Lang.T("Suivi continu")),
                    ("edge", Lang.T("Au bord de la zone")),
                    ("manual", Lang.T("Manuel (bouton Centrer)")),
                ]),
                new NumField("edgePercent", Lang.T("Zone de bord (% de la hauteur)"), 5, 45, l => l["recenter"]!.GetValue<string>() == "edge"),
                new NumField("resumeSec", Lang.T("Reprise après défilement (s, 0 = jamais)"), 0, 600, l => l["recenter"]!.GetValue<string>() != "manual"),
                new BoolField("linkScroll", Lang.T("Défilement lié aux autres DOM (mêmes prix alignés)")),
            ]),
            // Les actes repérés sur le carnet, chacun avec sa couleur.
            ("Flux : ce qui s'affiche",
            [
                new BoolField("flowIceberg", Lang.T("Iceberg")),
                new ColorField("flowIcebergColor", Lang.T("Iceberg : couleur")),
                new BoolField("flowSweep", Lang.T("Balayage")),
                new ColorField("flowSweepColor", Lang.T("Balayage : couleur")),
                new BoolField("flowAbsorption", Lang.T("Absorption")),
                new ColorField("flowAbsorptionColor", Lang.T("Absorption : couleur")),
                new BoolField("flowSpoofing", Lang.T("Spoofing")),
                new ColorField("flowSpoofingColor", Lang.T("Spoofing : couleur")),
                new BoolField("flowLayering", Lang.T("Layering")),
                new ColorField("flowLayeringColor", Lang.T("Layering : couleur")),
                new BoolField("flowWall", Lang.T("Mur posé")),
                new ColorField("flowWallColor", Lang.T("Mur posé : couleur")),
                new BoolField("flowPull", Lang.T("Mur retiré")),
                new ColorField("flowPullColor", Lang.T("Mur retiré : couleur")),
                new BoolField("flowBroken", Lang.T("Mur brisé")),
                new ColorField("flowBrokenColor", Lang.T("Mur brisé : couleur")),
                new BoolField("flowStuffing", Lang.T("Rafale de mises à jour")),
                new ColorField("flowStuffingColor", Lang.T("Rafale : couleur")),
                new BoolField("flowExhaustion", Lang.T("Épuisement")),
                new ColorField("flowExhaustionColor", Lang.T("Épuisement : couleur")),
                new BoolField("flowTrapped", Lang.T("Piégés")),
                new ColorField("flowTrappedColor", Lang.T("Piégés : couleur")),
                new NumField("flowSeconds", Lang.T("Durée d'un logo (s)"), 1, 3600),
                new NumField("flowIconSize", Lang.T("Taille des logos (px, 0 = selon la ligne)"), 0, 40),
            ]),
            ("Flux : seuils de détection",
            [
                new NumField("flowSweepLevels", Lang.T("Balayage : prix traversés"), 2, 50),
                new NumField("flowSweepVolume", Lang.T("Balayage : volume minimal"), 1, 100000),
                new NumField("flowSweepMs", Lang.T("Balayage : durée maximale entre trades (ms)"), 10, 5000),
                new NumField("flowIcebergVolume", Lang.T("Iceberg : volume échangé minimal"), 1, 100000),
                new NumField("flowIcebergRatio", Lang.T("Iceberg : échangé / visible (%)"), 100, 2000),
                new NumField("flowIcebergRefills", Lang.T("Iceberg : recharges minimales"), 1, 100),
                new NumField("flowIcebergTip", Lang.T("Iceberg : écart de la recharge à la pointe (%)"), 0, 100),
                new NumField("flowAbsorptionVolume", Lang.T("Absorption : volume agressé minimal (plancher)"), 1, 100000),
                new NumField("flowAbsorptionLevels", Lang.T("Absorption : fois ce qu'un prix encaisse d'ordinaire (0 : plancher seul)"), 0, 1000),
                new NumField("flowAbsorptionHoldMs", Lang.T("Absorption : le prix tient au moins (ms)"), 100, 120000),
                new NumField("flowAbsorptionZoneTicks", Lang.T("Absorption : zone de plusieurs prix, largeur maximale (1 : un prix seul)"), 1, 20),
                new NumField("flowAbsorptionZoneShare", Lang.T("Absorption : volume d'une zone par prix couvert (% du seuil d'un prix)"), 10, 100),
                new NumField("flowAbsorptionVerdictMs", Lang.T("Absorption : sans coup pendant (ms), le mur est tenu"), 100, 120000),
                new NumField("flowAbsorptionWatchMinutes", Lang.T("Absorption : surveillance d'un mur tenu (min)"), 1, 600),
                new NumField("flowAbsorptionPierce", Lang.T("Absorption : volume au-delà pour céder (% de l'encaissé)"), 1, 100),
                new NumField("flowAbsorptionPierceMs", Lang.T("Absorption : ou deux trades au-delà pendant (ms)"), 0, 60000),
                new NumField("flowFightGapMs", Lang.T("Iceberg et absorption : pause qui clôt le combat (ms)"), 100, 120000),
                new NumField("flowWallVolume", Lang.T("Mur : taille minimale"), 1, 100000),
                new NumField("flowWallRatio", Lang.T("Mur : fois la moyenne du carnet"), 1, 100),
                new NumField("flowPullRatio", Lang.T("Mur retiré ou brisé : part disparue (%)"), 10, 100),
                new NumField("flowSpoofVolume", Lang.T("Spoofing : taille minimale de la ligne"), 1, 100000),
                new NumField("flowSpoofDrop", Lang.T("Spoofing : part de la ligne disparue (%)"), 10, 100),
                new NumField("flowSpoofDropMs", Lang.T("Spoofing : durée maximale de la baisse (ms)"), 10, 60000),
                new BoolField("flowSpoofApproach", Lang.T("Spoofing : le prix doit s'être rapproché")),
                new NumField("flowSpoofTicks", Lang.T("Spoofing : distance au prix (ticks)"), 1, 200),
                new NumField("flowSpoofMaxSeconds", Lang.T("Spoofing d'un mur : durée de vie maximale (s)"), 1, 3600),
                new NumField("flowLayerLevels", Lang.T("Layering : prix retirés ensemble"), 2, 50),
                new NumField("flowLayerMs", Lang.T("Layering : fenêtre (ms)"), 50, 60000),
                new NumField("flowStuffingRate", Lang.T("Rafale : mises à jour par seconde"), 10, 1000000),
                new NumField("flowExhaustPushMs", Lang.T("Épuisement : écart maximal entre trades de la poussée (ms)"), 100, 60000),
                new NumField("flowExhaustTicks", Lang.T("Épuisement : ticks parcourus au moins"), 1, 200),
                new NumField("flowExhaustTip", Lang.T("Épuisement : volume à l'extrême au plus (% de la poussée)"), 0, 100),
                new NumField("flowExhaustRecoil", Lang.T("Épuisement : recul qui le confirme (ticks)"), 1, 100),
                new NumField("flowExhaustBeyond", Lang.T("Épuisement : dépassement qui l'annule (ticks)"), 0, 100),
                new NumField("flowExhaustWatchMs", Lang.T("Épuisement : attente du recul (ms)"), 100, 120000),
                new NumField("flowTrappedMultiple", Lang.T("Piégés : volume des deux derniers prix (% du ruban de 3 s)"), 10, 10000),
                new NumField("flowTrappedRecoil", Lang.T("Piégés : retour derrière la zone (ticks)"), 1, 200),
                new NumField("flowTrappedMs", Lang.T("Piégés : délai du retour (ms)"), 1000, 600000),
                new NumField("flowTradedShare", Lang.T("Retrait ou mur brisé : part expliquée par les trades (%)"), 0, 100),
                new NumField("flowJudgeDelayMs", Lang.T("Retrait : attente des trades avant de juger (ms)"), 0, 10000),
                new NumField("flowRefillWindowMs", Lang.T("Iceberg : délai d'une recharge après un trade (ms)"), 10, 60000),
                new NumField("flowWallCooldownMs", Lang.T("Mur : pause avant de le signaler à nouveau (ms)"), 0, 600000),
                new NumField("flowMaxKept", Lang.T("Nombre d'actes gardés en mémoire"), 10, 100000),
            ]),
            // Les niveaux profonds du carnet affichés de chaque côté.
            ("Rang 2",
            [
                new NumField("depthLevels", Lang.T("Niveaux affichés de chaque côté (0 : sans limite)"), 0, 1000),
            ]),
            ("Bandeau",
            [
                new BoolField("showLevelCounts", Lang.T("Nombre de niveaux reçus (bid · ask)")),
            ]),
            // Le plus haut et le plus bas de la séance, marqués dans la colonne des prix.
            ("Haut et bas du jour",
            [
                new BoolField("showDayHighLow", Lang.T("Afficher le plus haut et le plus bas de la séance")),
                new ColorField("dayHighColor", Lang.T("Plus haut : couleur")),
                new ColorField("dayLowColor", Lang.T("Plus bas : couleur")),
            ]),
            // Le dernier prix signalé quand il sort de l'écran.
            ("Prix hors de l'écran",
            [
                new BoolField("showPriceOffscreen", Lang.T("Signaler le dernier prix quand il sort de l'écran (plus haut ou plus bas)")),
                new ColorField("priceOffscreenColor", Lang.T("Prix hors de l'écran : couleur")),
            ]),
            // Les ordres en attente résumés en bas du DOM.
            ("Ordres en attente",
            [
                new BoolField("showPendingOrders", Lang.T("Afficher en bas du DOM tes ordres en attente : lots (nombre d'ordres), sous les colonnes Achat et Vente")),
            ]),
            ("Échelle",
            [
                new NumField("groupTicks", Lang.T("Carnet regroupé : ticks par ligne (1 = une ligne par tick)"), 1, 100),
                new NumField("rowHeight", Lang.T("Hauteur des lignes"), 2, 32),
                new NumField("fontSize", Lang.T("Taille du texte"), 1, 18),
                new NumField("wheelRows", Lang.T("Lignes par coup de molette"), 1, 50),
                new BoolField("smoothWheel", Lang.T("Défilement doux à la molette (glisse au lieu de sauter)")),
            ]),
            ("Colonnes",
            [
                new BoolField("showNotes", Lang.T("Notes (indicateurs « Voir sur DOM »)")),
                new BoolField("noteLines", Lang.T("Notes : trait sur toute la largeur, entre les prix")),
                new BoolField("showBid", "Bid"),
                new BoolField("showPrice", Lang.T("Prix")),
                new BoolField("showAsk", "Ask"),
                new BoolField("showPending", Lang.T("Achat (ordres en attente)")),
                new BoolField("showSellPending", Lang.T("Vente (ordres en attente)")),
                new BoolField("showOrders", Lang.T("Nombre d'ordres au Bid")),
                new BoolField("showAskOrders", Lang.T("Nombre d'ordres à l'Ask")),
                new BoolField("showFlow", Lang.T("Flux (actes sur le carnet)")),
                new BoolField("showPnl", Lang.T("P&L latent par prix")),
                new BoolField("positionAtFlat", Lang.T("Position : ligne au prix de flat (gains déjà pris compris) à la place du prix moyen")),
                new BoolField("pnlFade", Lang.T("P&L : estomper les prix au-delà du prix actuel"), l => l["showPnl"]!.GetValue<bool>()),
                new BoolField("showBidAsk", Lang.T("Bid × Ask (volume de séance)")),
                new BoolField("showDelta", Lang.T("Delta par prix")),
                new BoolField("showFootprint", Lang.T("Footprint (bougie en cours)")),
                new BoolField("footprintHold", Lang.T("Footprint gardé jusqu'à « Vider le footprint » (clic droit sur la colonne)"), l => l["showFootprint"]!.GetValue<bool>()),
                new NumField("footprintTimeframe", Lang.T("Unité du footprint (s)"), 1, 86400, l => l["showFootprint"]!.GetValue<bool>()),
                new BoolField("showLast", Lang.T("Dernier trade")),
                new BoolField("showTraded", Lang.T("Volume de séance")),
            ]),
            ("Clics gauches (ordres : avec Clic actif)",
            [
                new ChoiceField("leftBidAbove", Lang.T("Bid, au-dessus du prix"), DomClicks.Side),
                new ChoiceField("leftBidBelow", Lang.T("Bid, sous le prix"), DomClicks.Side),
                new ChoiceField("leftAskAbove", Lang.T("Ask, au-dessus du prix"), DomClicks.Side),
                new ChoiceField("leftAskBelow", Lang.T("Ask, sous le prix"), DomClicks.Side),
                new ChoiceField("leftLine", Lang.T("Autre colonne"), DomClicks.Line),
                new ChoiceField("leftOnOrder", Lang.T("Sur un ordre en attente"), DomClicks.OnOrder),
                new ChoiceField("leftPosition", Lang.T("Sur la position"), DomClicks.OnPosition),
            ]),
            ("Clics droits (Ctrl + clic droit : menu)",
            [
                new ChoiceField("rightBidAbove", Lang.T("Bid, au-dessus du prix"), DomClicks.Side),
                new ChoiceField("rightBidBelow", Lang.T("Bid, sous le prix"), DomClicks.Side),
                new ChoiceField("rightAskAbove", Lang.T("Ask, au-dessus du prix"), DomClicks.Side),
                new ChoiceField("rightAskBelow", Lang.T("Ask, sous le prix"), DomClicks.Side),
                new ChoiceField("rightLine", Lang.T("Autre colonne"), DomClicks.Line),
                new ChoiceField("rightOnPendingOrder", Lang.T("Sur un ordre en attente"), DomClicks.OnOrder),
                new ChoiceField("rightOnPosition", Lang.T("Sur la position"), DomClicks.OnPosition),
            ]),
            // Les chiffres des quantités Bid et Ask, indépendants des barres : décochés, le chiffre revient au survol de la ligne.
            ("Quantités Bid / Ask",
            [
                new BoolField("quantityNumbers", Lang.T("Chiffres des quantités (décoché : les barres seules, le chiffre au survol)")),
                // Le repli général des libellés : décoché, les barres d'abord, les valeurs au survol de la ligne.
                new BoolField("showValues", Lang.T("Valeurs de toutes les colonnes (décoché : barres et prix seuls, les valeurs au survol de la ligne)")),
                // Les gros ordres en couleur dans les barres quand le carnet en reçoit le détail.
                new BoolField("bigOrders", Lang.T("Gros ordres en couleur dans les barres (carnet ordre par ordre, Welteno)")),
                new NumField("bigOrderSize", Lang.T("Gros ordre : à partir de (contrats)"), 1, 100000,
                    l => l["bigOrders"]!.GetValue<bool>()),
                new ColorField("bigOrderColor", Lang.T("Gros ordres : couleur"),
                    l => l["bigOrders"]!.GetValue<bool>()),
            ]),
            ("Couleurs",
            [
                new ColorField("bidColor", "Bid"),
                new ColorField("askColor", "Ask"),
                new NumField("barOpacity", Lang.T("Opacité des barres Bid / Ask (%)"), 5, 100),
                new ColorField("lastColor", Lang.T("Fond du dernier prix")),
                new ColorField("lastTextColor", Lang.T("Texte du dernier prix")),
                new ChoiceField("rows", Lang.T("Lignes de prix"), DomRows.All),
                new ColorField("zebraColor", Lang.T("Lignes alternées : couleur"), l => l["rows"]!.GetValue<string>() != "lines"),
                new ColorField("separatorColor", Lang.T("Séparations des colonnes")),
                new ColorField("priceFrameColor", Lang.T("Cadre de la colonne des prix")),
            ]),
        ],
        [PanelKind.Tape] =
        [
            ("Lignes",
            [
                new NumField("rowHeight", Lang.T("Hauteur des lignes"), 12, 32),
                new NumField("fontSize", Lang.T("Taille du texte"), 1, 18),
                new BoolField("showTime", Lang.T("Colonne heure")),
                new BoolField("showMillis", Lang.T("Millisecondes"), l => l["showTime"]!.GetValue<bool>()),
                new BoolField("showAggressor", Lang.T("Colonne agresseur")),
            ]),
            ("Couleurs",
            [
                new ColorField("buyColor", Lang.T("Achat")),
                new ColorField("sellColor", Lang.T("Vente")),
            ]),
        ],
        [PanelKind.Gauges] =
        [
            ("Jauges affichées",
            [
                new BoolField("showPriceChange", Lang.T("Prix : changement de prix")),
                new BoolField("showVolumeImbalance", Lang.T("Volume : déséquilibre de la pression de volume")),
                new BoolField("showTapeImbalance", Lang.T("Rythme : déséquilibre du rythme du tape")),
                new BoolField("showVolumePressure", Lang.T("Pression : ventes et achats agressifs")),
                new BoolField("showHidden", Lang.T("Ordres cachés : icebergs présumés à l'ask et au bid")),
                new BoolField("showBookImbalance", Lang.T("Carnet : déséquilibre du carnet")),
                new BoolField("showHitLift", Lang.T("hitBid et liftAsk")),
                new BoolField("showFlowDelta", Lang.T("vDelta : liftAsk moins hitBid")),
                new BoolField("showCvd", Lang.T("CVD de la séance")),
            ]),
            ("Calcul",
            [
                new NumField("pulseHalfLife", Lang.T("Demi-vie des pressions et du prix (secondes)"), 1, 3600),
                new NumField("referenceMinutes", Lang.T("Période de référence des pourcentages (minutes)"), 1, 240),
                new NumField("flowHalfLife", Lang.T("Demi-vie de hitBid, liftAsk et vDelta (secondes)"), 1, 600),
                new NumField("imbalanceLevels", Lang.T("Déséquilibre du carnet : niveaux comptés de chaque côté"), 1, 60),
                new NumField("hiddenMinutes", Lang.T("Ordres cachés : minutes additionnées"), 1, 120, l => l["showHidden"]!.GetValue<bool>()),
            ]),
            ("Cadrans",
            [
                new NumField("size", Lang.T("Largeur d'un cadran (pixels)"), 70, 240),
                new ColorField("buyColor", Lang.T("Achats, hausse")),
                new ColorField("sellColor", Lang.T("Ventes, baisse")),
                new ColorField("trackColor", Lang.T("Fond du cadran")),
            ]),
        ],
        [PanelKind.Bookmap] =
        [
            ("Rendu de la carte",
            [
                new SliderField("contrast", Lang.T("Contraste")),
                new SliderField("brightness", Lang.T("Luminosité")),
                new SliderField("threshold", Lang.T("Seuil de masquage")),
                new NumField("maxSize", Lang.T("Taille à l'intensité maximale"), 5, 5000),
                new SliderField("memoryOpacity", Lang.T("Niveaux hors carnet (mémoire)")),
            ]),
            ("Couleurs de la carte",
            [
                new ChoiceField("colorMap", Lang.T("Palette"), HeatPalettes.All),
                new ColorField("lowColor", Lang.T("Petites tailles"), l => l["colorMap"]!.GetValue<string>() == "custom"),
                new ColorField("color2", Lang.T("Tailles moyennes-basses"), l => l["colorMap"]!.GetValue<string>() == "custom"),
                new ColorField("color3", Lang.T("Tailles moyennes"), l => l["colorMap"]!.GetValue<string>() == "custom"),
                new ColorField("color4", Lang.T("Tailles moyennes-hautes"), l => l["colorMap"]!.GetValue<string>() == "custom"),
                new ColorField("highColor", Lang.T("Grosses tailles"), l => l["colorMap"]!.GetValue<string>() == "custom"),
            ]),
            ("Bulles",
            [
                new BoolField("followPrice", Lang.T("La carte suit le prix (sinon elle reste fixe)")),
                new BoolField("showTrades", Lang.T("Bulles de trades")),
                new ChoiceField("bubbleMode", Lang.T("Contenu"), BubbleModes.All),
                new NumField("bubbleMinSize", Lang.T("Taille minimale"), 0, 5000),
                new ColorField("bubbleBuy", Lang.T("Achat")),
                new ColorField("bubbleSell", Lang.T("Vente")),
            ]),
            ("Lignes sur la carte",
            [
                new BoolField("showBidAskLines", Lang.T("Tracés Bid et Ask")),
                new ColorField("bidLineColor", Lang.T("Tracé du Bid")),
                new ColorField("askLineColor", Lang.T("Tracé de l'Ask")),
                new SliderField("bidAskLineOpacity", Lang.T("Opacité des tracés")),
                new ColorField("gridColor", Lang.T("Repères de temps")),
                new SliderField("gridOpacity", Lang.T("Opacité des repères")),
                new ColorField("priceLineColor", Lang.T("Dernier prix")),
                new SliderField("priceLineOpacity", Lang.T("Opacité du dernier prix")),
            ]),
            ("Affichage",
            [
                new BoolField("positionAtFlat", Lang.T("Position : ligne au prix de flat (gains déjà pris compris) à la place du prix moyen")),
                new NumField("visibleTicks", Lang.T("Lignes visibles (ticks, ou groupes de ticks)"), 20, 800),
                new NumField("rowTicks", Lang.T("Carte regroupée : ticks par ligne"), 1, 100),
                new NumField("secondsPerColumn", Lang.T("Secondes par colonne"), 1, 60),
                new NumField("columnPixels", Lang.T("Largeur d'une colonne (pixels)"), 1, 12),
                new BoolField("smooth", Lang.T("Tracé au fil de l'eau (colonnes d'un pixel)")),
                new NumField("liveGapPixels", Lang.T("Marge de la colonne en cours (pixels)"), 4, 80),
                new BoolField("autoRecenter", Lang.T("Recentrer quand le prix sort de la vue")),
                new NumField("bubbleOpacity", Lang.T("Opacité des bulles (%)"), 5, 100),
                new NumField("bubbleScale", Lang.T("Taille des bulles (%)"), 25, 400),
                new ChoiceField("priceLabels", Lang.T("Prix sur l'échelle"), MapPriceLabels.Choices),
                new BoolField("showVolume", Lang.T("Volume en bas")),
                new BoolField("showCvd", "CVD"),
                new BoolField("showCob", Lang.T("COB : carnet actuel")),
                new BoolField("showCvp", Lang.T("CVP : volume depuis la connexion")),
                new BoolField("showSvp", Lang.T("SVP : volume de la séance")),
            ]),
            ("Colonnes de droite",
            [
                new NumField("cobWidth", Lang.T("COB : largeur (px)"), 40, 300, l => l["showCob"]!.GetValue<bool>()),
                new ChoiceField("cobScale", Lang.T("COB : échelle"), CobScales.All),
                new ChoiceField("cobCurve", Lang.T("COB : longueur des barres"), LengthCurves.All),
                new BoolField("cobLargest", Lang.T("COB : encadrer le plus gros ordre de chaque côté")),
                new ColorField("cobLargestColor", Lang.T("COB : couleur du plus gros ordre"), l => l["cobLargest"]!.GetValue<bool>()),
                new NumField("cvpWidth", Lang.T("CVP : largeur (px)"), 40, 300, l => l["showCvp"]!.GetValue<bool>()),
                new NumField("svpWidth", Lang.T("SVP : largeur (px)"), 40, 300, l => l["showSvp"]!.GetValue<bool>()),
                new ChoiceField("profileMeasure", Lang.T("CVP et SVP : mesure"), ProfileMeasures.All),
                new ChoiceField("profileBidSide", Lang.T("CVP et SVP : ordre des côtés"), ProfileBidSides.All),
                new ColorField("profileTotalColor", Lang.T("CVP et SVP : couleur du volume total"), l => l["profileMeasure"]!.GetValue<string>() == "total"),
                new BoolField("profilePoc", Lang.T("CVP et SVP : POC (prix le plus échangé)")),
                new ColorField("profilePocColor", Lang.T("Couleur du POC"), l => l["profilePoc"]!.GetValue<bool>()),
                new BoolField("profileValueArea", Lang.T("CVP et SVP : zone de valeur")),
                new NumField("profileValueAreaPercent", Lang.T("Zone de valeur (% du volume)"), 10, 99, l => l["profileValueArea"]!.GetValue<bool>()),
                new ColorField("profileValueAreaColor", Lang.T("Couleur de la zone de valeur"), l => l["profileValueArea"]!.GetValue<bool>()),
                new SliderField("sideOpacity", Lang.T("Opacité des barres"), 5, 100),
                new BoolField("sideNumbers", Lang.T("Volumes écrits sur les barres")),
            ]),
            ("CVD",
            [
                new NumField("cvdHeight", Lang.T("Hauteur de la bande (px)"), 30, 300),
                new ChoiceField("cvdScale", Lang.T("Échelle"), CvdScales.All),
                new NumField("cvdResetMinutes", Lang.T("Remise à zéro toutes les (min, 0 = jamais)"), 0, 1440),
                new NumField("cvdLineWidth", Lang.T("Épaisseur du trait"), 1, 6),
                new BoolField("cvdArea", Lang.T("Remplir sous la courbe")),
                new BoolField("cvdZeroLine", Lang.T("Ligne du zéro")),
                new ColorField("cvdUpColor", Lang.T("Au-dessus de zéro")),
                new ColorField("cvdDownColor", Lang.T("Au-dessous de zéro")),
            ]),
        ],
    };
}
