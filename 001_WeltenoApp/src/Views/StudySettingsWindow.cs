/*
 * Edits a chart study in a dialog and sends each edited copy back through the apply callback, so
 * the chart follows the edits live. Each control builds a new Study from the current one, with one
 * input, plot style or option replaced, and hands it to Change. Change applies it at once or holds
 * it on a timer, so that applies come at least ApplyEvery apart. Controls that change which rows
 * exist call Build, which recreates the three tabs from the current copy and keeps the open tab.
 * On close, a dialog not closed through OK reapplies the study it opened with, while one closed
 * through OK sends any change still held by the timer.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welteno.App.Views;

/// <summary>Settings of one study: inputs, style and visibility tabs. Edits are applied to the chart as they
/// happen, at most once per <see cref="ApplyEvery"/>; Cancel puts the study back as it was at open.</summary>
public sealed partial class StudySettingsWindow : Window
{
    /// <summary>Minimum gap between two applies of the edited study while editing.</summary>
    public static readonly TimeSpan ApplyEvery = TimeSpan.FromMilliseconds(80);

    /// <summary>
    /// Looked up from the study's type; it decides which inputs, plots and sections the tabs show.
    /// </summary>
    private readonly StudyDef _def;
    /// <summary>
    /// The study as given at open. It is never edited, because every change builds a new Study with
    /// copied dictionaries, so it can be reapplied when the dialog closes without OK.
    /// </summary>
    private readonly Study _initial;
    /// <summary>
    /// Receives each study to put on the chart, including the restore on close.
    /// </summary>
    private readonly System.Action<Study> _apply;
    /// <summary>
    /// Its items are replaced on every rebuild; the control itself stays, which lets Build read and
    /// restore its selected tab.
    /// </summary>
    private readonly TabControl _tabs = new() { Name = "study-tabs", Margin = new Avalonia.Thickness(8, 4) };
    /// <summary>
    /// Current edited copy, replaced on every change and read by all tab builders and by the close
    /// handler.
    /// </summary>
    private Study _study;
    /// <summary>
    /// Set only by the OK button. Escape, Cancel or closing the window leaves it false, which makes
    /// the close handler restore the initial study.
    /// </summary>
    private bool _accepted;

    /// <summary>The library the study is set for : "Mes réglages" is drawn when there is one. Nullable so a
    /// caller that has none keeps a dialog with no library in it.</summary>
    private readonly StudyLibrary? _library;

    /// <summary>The host that analyses deep trades. Nullable so a caller that has none keeps a dialog
    /// without the analysis button.</summary>
    private readonly HostController? _host;

    /// <summary>The chart's product : used for the twin choice and the deep trade analysis.</summary>
    private readonly string? _product;

    /// <summary>Holds back a change that comes too soon after the last apply; the last pending change is
    /// applied when the dialog closes, and Cancel still restores what was there.</summary>
    private readonly DispatcherTimer _later = new();
    /// <summary>
    /// Starts at MinValue, so the first change finds the last apply long past and goes out at once.
    /// </summary>
    private DateTime _appliedAt = DateTime.MinValue;
    /// <summary>
    /// True while a change waits on the timer; Change then only updates the copy and lets the
    /// pending tick send it.
    /// </summary>
    private bool _pending;

    public StudySettingsWindow(Study study, System.Action<Study> apply,
        StudyLibrary? library = null, HostController? host = null, string? product = null)
    {
        _def = Studies.Find(study.Type);
        _study = _initial = study;
        _apply = apply;
        _library = library;
        _host = host;
        _product = product;
        Title = _def.Name;
        Width = _def.Type == "ma" ? 560 : 420;
        Height = 480;
        ShowInTaskbar = false;
        Background = Ui.Bar;

        // Replaces the study with a fresh default of the same type but keeps its id. Build follows
        // because every control still shows the old values.
        var reset = Ui.Btn(Lang.T("Par défaut"), Lang.T("Revenir aux réglages d'origine de cet indicateur"), () =>
        {
            Change(Studies.Create(_study.Type) with { Id = _study.Id });
            Build();
        });
        reset.Name = "study-reset";
        var left = Ui.Row(reset);
        if (library is not null)
        {
            // The button itself does nothing on click; its flyout holds the save, reuse and forget
            // entries.
            var mine = Ui.Btn(Lang.T("Mes réglages") + " ▾",
                Lang.T("Enregistrer ces réglages comme les tiens : chaque nouvel ajout de cet indicateur les reprend"),
                () => { });
            mine.Name = "study-mine";
            var menu = new StackPanel { Spacing = 2 };
            var flyout = new Flyout { Content = menu, Placement = PlacementMode.TopEdgeAlignedLeft };
            // Builds one menu entry. The flyout is hidden before the action runs, so a rebuild
            // started by the action begins with the menu closed.
            Button entry(string text, string name, System.Action act)
            {
                var b = new Button { Content = text, Name = name, HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Left, Background = Brushes.Transparent, BorderThickness = new(0) };
                b.Click += (_, _) => { flyout.Hide(); act(); };
                return b;
            }
            var reuse = entry(Lang.T("Reprendre mon réglage"), "study-mine-apply", () =>
            {
                // With nothing saved for this type the study is left untouched; otherwise the
                // saved settings take the current id, as the reset does.
                var saved = library.Mine(_study.Type);
                if (saved is null) return;
                Change(saved with { Id = _study.Id });
                Build();
            });
            var forget = entry(Lang.T("Oublier mon réglage (revenir à l'origine pour les prochains ajouts)"),
                "study-mine-forget", () => library.ForgetMine(_study.Type));
            menu.Children.Add(entry(Lang.T("Enregistrer comme mon réglage"), "study-mine-save", () => library.SaveMine(_study)));
            menu.Children.Add(reuse);
            menu.Children.Add(forget);
            // Reuse and forget are enabled only when a saved setting exists for this type. This is
            // checked each time the menu opens, so a save made just before is seen.
            flyout.Opening += (_, _) => reuse.IsEnabled = forget.IsEnabled = library.HasMine(_study.Type);
            mine.Flyout = flyout;
            left.Children.Add(mine);
        }
        // Closing through Cancel leaves _accepted false, so the close handler restores the initial
        // study.
        var cancel = Ui.Btn(Lang.T("Annuler"), null, Close);
        cancel.Name = "study-cancel";
        var ok = Ui.Btn(Lang.T("OK"), null, () => { _accepted = true; Close(); });
        ok.IsDefault = true;
        ok.Name = "study-ok";
        // Three columns: left buttons, a stretching empty middle, and Cancel and OK on the right.
        var field = new Grid { ColumnDefinitions = new("Auto,*,Auto"), Margin = new(12, 8) };
        field.Children.Add(left);
        var buttons = Ui.Row(cancel, ok);
        Grid.SetColumn(buttons, 2);
        field.Children.Add(buttons);
        // The button row is docked at the bottom and added first, so the tab control, added last,
        // fills the rest.
        var strip = new DockPanel();
        DockPanel.SetDock(field, Dock.Bottom);
        strip.Children.Add(field);
        strip.Children.Add(_tabs);
        Content = strip;

        // Escape closes the way Cancel does, since _accepted stays false.
        KeyDown += (_, e) => { if (e.Key == Avalonia.Input.Key.Escape) Close(); };

        // The tick only sends the held change; Flush stops the timer, so it fires once per hold.
        _later.Tick += (_, _) => Flush();
        Closed += (_, _) =>
        {
            // Read before being cleared, because it decides whether an accepted dialog still owes
            // the chart its last change.
            bool unsent = _pending;
            _later.Stop();
            _pending = false;
            // Without OK the initial study goes back, overriding everything sent live. With OK
            // only a held change needs sending, since the rest is on the chart already.
            if (!_accepted) _apply(_initial);
            else if (unsent) _apply(_study);
        };

        // First build; the tab control has no selection yet, which Build maps to the first tab.
        Build();
    }

    /// <summary>The id of the edited study.</summary>
    public string StudyId => _study.Id;

    /// <summary>A change of the copy being edited : applied at once when the last apply is old enough,
    /// otherwise held until the timer fires, and at most one change stays held at a time.</summary>
    private void Change(Study next)
    {
        // The copy is updated at once even when the apply is held, so the timer or the close
        // handler sends the latest state.
        _study = next;
        // Time left before the next apply may go out. Example: a last apply 30 ms ago gives 80 −
        // 30 = 50 ms, so the change waits; one 100 ms ago gives −20 ms, so the change is applied
        // now.
        var due = ApplyEvery - (DateTime.UtcNow - _appliedAt);
        // Applies now only when the gap has passed and nothing is held. When a hold is running,
        // its tick sends the newest copy anyway, so this change just joins it.
        if (due <= TimeSpan.Zero && !_pending)
        {
            Flush();
            return;
        }
        // Another change during a hold only replaces the copy. The pending tick sends whatever is
        // current, so a burst of edits collapses into one apply.
        if (_pending) return;
        _pending = true;
        // Here due is always positive; a remainder under a millisecond is raised to 1 ms.
        _later.Interval = due > TimeSpan.FromMilliseconds(1) ? due : TimeSpan.FromMilliseconds(1);
        _later.Start();
    }

    /// <summary>Lands the pending change on the chart.</summary>
    private void Flush()
    {
        // Stopping first keeps the repeating dispatcher timer from firing again after this apply.
        _later.Stop();
        _pending = false;
        // Stamped before the callback, so the gap for the next change counts from here.
        _appliedAt = DateTime.UtcNow;
        _apply(_study);
    }

    private void Build()
    {
        // Keeps the open tab across rebuilds; before the first build the index is −1, which maps
        // to the first tab.
        int selected = Math.Max(0, _tabs.SelectedIndex);
        // When there is a twin box, it sits above the inputs in the same scroll area.
        var twin = TwinBox();
        Control inputs;
        if (twin is null)
            inputs = InputsTab();
        else
        {
            var stack = new StackPanel();
            stack.Children.Add(twin);
            stack.Children.Add(InputsTab());
            inputs = stack;
        }
        // All three tabs are recreated from the current copy, so every control shows the study's
        // present values; the old controls go with the old items.
        _tabs.ItemsSource = new[]
        {
            new TabItem { Header = Lang.T("Entrées"), FontSize = 13, Content = new ScrollViewer { Content = inputs } },
            new TabItem { Header = Lang.T("Style"), FontSize = 13, Content = new ScrollViewer { Content = StyleTab() } },
            new TabItem { Header = Lang.T("Visibilité"), FontSize = 13, Content = new ScrollViewer { Content = VisibilityTab() } }
        };
        _tabs.SelectedIndex = selected;
    }

    private static Control Line(string label, Control input)
    {
        // The input is docked right, and the label, added last, fills the remaining width.
        var row = new DockPanel { MinHeight = 30 };
        DockPanel.SetDock(input, Dock.Right);
        row.Children.Add(input);
        row.Children.Add(Ui.Label(label));
        return row;
    }

    /// <summary>The choice to compute the study on the chart product's twin, which trades at the same prices.
    /// Without a product, without a twin, or for a study that can't use one, there is no box.</summary>
    private Control? TwinBox()
    {
        if (_product is null) return null;
        string? twin = InstrumentCatalog.TwinOf(_product);
        if (twin is null || !Studies.TwinCapable(_def)) return null;
        var check = new CheckBox
        {
            Content = Lang.T($"Calculer sur le jumeau : {twin}"),
            IsChecked = _study.Twin,
            FontSize = 12,
            FontWeight = FontWeight.SemiBold,
            Name = "study-twin"
        };
        check.Click += (_, _) =>
        {
            // Stores the choice as the input ui.twin, 1 for on and 0 for off. It then rebuilds,
            // because the inputs tab reads the source product, which is derived from the current
            // study.
            Change(_study.WithInput("ui.twin", check.IsChecked == true ? 1 : 0));
            Build();
        };
        ToolTip.SetTip(check, Lang.T($"L'indicateur lit le marché du {twin} (mêmes prix que le {_product}) et se dessine ici. Le {twin} est chargé en coulisse, sans fenêtre de plus."));
        var panel = new StackPanel { Margin = new(8, 10, 8, 0), Spacing = 2 };
        panel.Children.Add(check);
        panel.Children.Add(new Border { Height = 1, Background = Ui.Border, Margin = new(0, 6, 0, 0) });
        return panel;
    }

    /// <summary>
    /// The product the study reads its data from, as Studies.SourceOf derives it from the current
    /// study and the chart product; null when there is no chart product.
    /// </summary>
    private string? SourceProduct => _product is null ? null : Studies.SourceOf(_study, _product);

    private Control InputsTab()
    {
        // The moving-averages study has its own row layout instead of one line per input.
        if (_def.Type == "ma") return MovingAveragesTab();

        var panel = new StackPanel { Margin = new(8, 10), Spacing = 2 };
        // Also true when the study has no inputs at all, so a study without inputs shows the note.
        if (_def.Inputs.All(d => d.Style))
            panel.Children.Add(Ui.Label(Lang.T("Cet indicateur n'a pas de paramètre."), Ui.Dim));
        // Inputs marked as style are left for the Style tab.
        foreach (var def in _def.Inputs)
            if (!def.Style) panel.Children.Add(Line(def.Label, InputControl(def)));
        // The analysis section needs the deep-trades type, a host and a source product; without
        // any of them it is not shown.
        if (_def.Type == "deepTrades" && _host is { } host && SourceProduct is { } product)
        {
            // Starts with what the host already holds for this product and study, so opening the
            // dialog runs no new analysis.
            var result = new TextBlock { Text = FlowRules.DeepAnalysisText(product, host.DeepAnalysisFor(product, _study)),
                Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap, Name = "deep-analysis-text" };
            var analyze = Ui.Btn(Lang.T($"Analyser les seuils du {product}"),
                Lang.T("Calcule les seuils du filtre automatique sur tous les trades en mémoire de cet actif, avec le regroupement réglé ici. À refaire de temps en temps, pas à chaque ouverture."),
                () =>
                {
                    // Runs with the study as currently edited. A null result means there are no
                    // trades in memory for that product, reported in the same text block.
                    var analysis = host.AnalyzeDeepTrades(product, _study);
                    result.Text = analysis is null ? Lang.T($"{product} : aucun trade en mémoire à analyser.")
                        : FlowRules.DeepAnalysisText(product, analysis);
                });
            analyze.Name = "deep-analyze";
            analyze.HorizontalAlignment = HorizontalAlignment.Left;
            analyze.Margin = new(0, 10, 0, 4);
            panel.Children.Add(analyze);
            panel.Children.Add(result);
        }
        if (_def.IsStrategy)
            panel.Children.Add(new TextBlock { Text = Lang.T("Signaux d'analyse uniquement : aucun ordre n'est envoyé."),
                Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap, Margin = new(0, 10, 0, 0) });
        return panel;
    }

    /// <summary>Up to eight moving averages, each with its own type, length, source, slope coloring and color,
    /// then the cloud between two of them. Seven controls a row is why the dialog is wider for this study.</summary>
    private Control MovingAveragesTab()
    {
        // Averages 1 to 8 that are switched on, in order; their count drives the remove and add
        // buttons.
        var shown = Enumerable.Range(1, 8).Where(k => MovingAverages.IsOn(_study, k)).ToList();
        var panel = new StackPanel { Margin = new(8, 10), Spacing = 4 };
        foreach (int k in shown)
        {
            // The selection index and the stored input are the same number, so the order of the
            // type list defines the stored value. The handler skips −1, which the box reports when
            // nothing is selected.
            var type = new ComboBox { ItemsSource = MovingAverages.Types, Width = 118, SelectedIndex = (int)_study.Input(Key("type", k)), Name = $"ma-type-{k}" };
            type.SelectionChanged += (_, _) => { if (type.SelectedIndex >= 0) SetInput(Key("type", k), type.SelectedIndex); };
            // Length between 1 and 2000, written straight to this average's input.
            var length = new DecimalBox(1, 2000, _study.Input(Key("length", k)), v => SetInput(Key("length", k), v))
            { Width = 64, Name = $"ma-length-{k}" };
            ToolTip.SetTip(length, Lang.T("Longueur"));
            var source = new ComboBox { ItemsSource = Studies.Sources, Width = 84, SelectedIndex = (int)_study.Input(Key("source", k)),
                Name = $"ma-source-{k}" };
            source.SelectionChanged += (_, _) => { if (source.SelectedIndex >= 0) SetInput(Key("source", k), source.SelectedIndex); };
            ToolTip.SetTip(source, Lang.T("Source"));
            var slope = new CheckBox
            {
                Content = Lang.T("Pente"), IsChecked = _study.Input(Key("slope", k)) == 1,
                FontSize = 12, Name = $"ma-slope-{k}"
            };
            slope.Click += (_, _) => SetInput(Key("slope", k), slope.IsChecked == true ? 1 : 0);
            ToolTip.SetTip(slope, Lang.T("Couleur selon la pente (couleurs dans l'onglet Style)"));
            string plotKey = MovingAverages.PlotKey(k);
            // This average's colour lives in its plot style, not in the inputs, stored as
            // lowercase #rrggbb with alpha dropped.
            var color = new ColorPicker { Color = Color.Parse(_study.Plots[plotKey].Color), Name = $"ma-color-{k}" };
            color.ColorChanged += (_, e) => SetPlot(plotKey, x => x with
            {
                Color = $"#{e.NewColor.R:x2}{e.NewColor.G:x2}{e.NewColor.B:x2}"
            });
            // Switching an average off changes which rows exist, hence the rebuild.
            var remove = Ui.Btn("✕", Lang.T("Retirer cette moyenne"), () => { SetInput(Key("on", k), 0); Build(); });
            remove.Name = $"ma-remove-{k}";
            // Disabled when only one average is on, so at least one stays.
            remove.IsEnabled = shown.Count > 1;
            var number = Ui.Label(k.ToString(System.Globalization.CultureInfo.InvariantCulture), Ui.Dim, 12, FontWeight.Normal);
            number.Width = 14;
            number.VerticalAlignment = VerticalAlignment.Center;
            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, MinHeight = 32 };
            row.Children.Add(number);
            row.Children.Add(type);
            row.Children.Add(length);
            row.Children.Add(source);
            row.Children.Add(slope);
            row.Children.Add(color);
            row.Children.Add(remove);
            panel.Children.Add(row);
        }
        var more = Ui.Btn("+ " + Lang.T("Ajouter une moyenne"), Lang.T("Afficher une moyenne de plus (8 au maximum)"),
            () =>
            {
                // The first switched-off slot is reused. The button is disabled when all eight are
                // on, so First always finds one.
                int fresh = Enumerable.Range(1, 8).First(k => !MovingAverages.IsOn(_study, k));
                SetInput(Key("on", fresh), 1);
                Build();
            });
        more.Name = "ma-add";
        more.IsEnabled = shown.Count < 8;
        more.HorizontalAlignment = HorizontalAlignment.Left;
        panel.Children.Add(more);

        // The cloud between two plotted lines.
        var cloudHead = Ui.Label(Lang.T("Nuage"), Ui.Dim, 12, FontWeight.Normal);
        cloudHead.Margin = new(0, 12, 0, 2);
        panel.Children.Add(cloudHead);
        var lines = Enumerable.Range(1, 8).Select(k => Lang.T($"Ligne {k}")).ToArray();
        var cloud = new CheckBox
        {
            Content = Lang.T("Remplir entre deux lignes (couleurs dans l'onglet Style)"),
            IsChecked = _study.Input("cloud") == 1, FontSize = 12, Name = "ma-cloud",
        };
        cloud.Click += (_, _) => SetInput("cloud", cloud.IsChecked == true ? 1 : 0);
        panel.Children.Add(cloud);
        panel.Children.Add(Line(Lang.T("Ligne rapide"), LineBox("cloudFast", "ma-cloud-fast")));
        panel.Children.Add(Line(Lang.T("Ligne lente"), LineBox("cloudSlow", "ma-cloud-slow")));
        return panel;

        ComboBox LineBox(string key, string name)
        {
            var box = new ComboBox { ItemsSource = lines, Width = 100,
                SelectedIndex = Math.Clamp((int)_study.Input(key), 1, 8) - 1, Name = name };
            box.SelectionChanged += (_, _) => { if (box.SelectedIndex >= 0) SetInput(key, box.SelectedIndex + 1); };
            return box;
        }
    }

    /// <summary>A control on a study argument (not on a plot style).</summary>
    private Control InputControl(InputDef def)
    {
        // Inputs with a choice list store the chosen index; the others get a number box bounded by
        // the definition's range.
        if (def.Choices is { } choices)
        {
            var combo = new ComboBox { ItemsSource = choices, Width = 120, SelectedIndex = (int)_study.Input(def.Key), Name = "input-" + def.Key };
            combo.SelectionChanged += (_, _) => { if (combo.SelectedIndex >= 0) SetInput(def.Key, combo.SelectedIndex); };
            return combo;
        }
        return new DecimalBox(def.Min, def.Max, _study.Input(def.Key), v => SetInput(def.Key, v)) { Name = "input-" + def.Key };
    }

    /// <summary>
    /// A new dictionary with the key set or added, so the previous copy and the initial study keep
    /// their own inputs.
    /// </summary>
    private void SetInput(string key, double value) => Change(_study with
    {
        Inputs = new Dictionary<string, double>(_study.Inputs) { [key] = value }
    });

    /// <summary>
    /// The same copy-then-replace as SetInput, for plot styles; the edit receives the current style
    /// of that plot.
    /// </summary>
    private void SetPlot(string key, System.Func<PlotStyle, PlotStyle> edit) => Change(_study with
    {
        Plots = new Dictionary<string, PlotStyle>(_study.Plots) { [key] = edit(_study.Plots[key]) }
    });

    /// <summary>Every plot the study draws with the controls its kind accepts, then the study inputs marked
    /// as style, then the text style section.</summary>
    private Control StyleTab()
    {
        var panel = new StackPanel { Margin = new(8, 10), Spacing = 4 };
        if (_def.Plots.Length == 0)
            panel.Children.Add(Ui.Label(Lang.T("Cet indicateur n'a pas de style réglable."), Ui.Dim));

        foreach (var plot in _def.Plots)
        {
            // The plots of moving averages that are switched off are left out.
            if (_def.Type == "ma" && System.Array.IndexOf(_def.Plots, plot) is int i && i < 8
                && !MovingAverages.IsOn(_study, i + 1)) continue;
            var style = _study.Plots[plot.Key];
            var check = new CheckBox { Content = plot.Label, IsChecked = style.Visible, FontSize = 12, Name = "plot-visible-" + plot.Key };
            // Visibility is kept in the plot style, separate from the study-wide chart toggle.
            check.Click += (_, _) => SetPlot(plot.Key, x => x with { Visible = check.IsChecked == true });

            var color = new ColorPicker { Color = Color.Parse(style.Color), Name = "plot-color-" + plot.Key };
            color.ColorChanged += (_, e) => SetPlot(plot.Key, x => x with
            {
                Color = $"#{e.NewColor.R:x2}{e.NewColor.G:x2}{e.NewColor.B:x2}"
            });

            var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4 };
            row.Children.Add(color);
            // Only line and marker plots get label text, width and line style.
            if (plot.Kind is PlotKind.Line or PlotKind.BuyMarker or PlotKind.SellMarker)
            {
                // The user's label for this plot ; empty keeps the plot's own name.
                var text = new TextBox { Text = style.Text ?? "", Watermark = Studies.PlotName(
                    _study with { Plots = new Dictionary<string, PlotStyle>(_study.Plots) { [plot.Key] = style with { Text = null } } },
                    _def, System.Array.IndexOf(_def.Plots, plot)), MaxLength = 40, Width = 130, FontSize = 12,
                    Name = "plot-text-" + plot.Key };
                ToolTip.SetTip(text, Lang.T("Texte du libellé sur le tracé (vide : son nom)"));
                text.TextChanged += (_, _) =>
                {
                    // The typed text goes through CleanText, and an apply is queued only when the
                    // cleaned text differs from the stored one.
                    string typed = Studies.CleanText(text.Text);
                    if (typed != _study.Plots[plot.Key].Text) SetPlot(plot.Key, x => x with { Text = typed });
                };
                // The text box goes first in the row, before the colour picker.
                row.Children.Insert(0, text);
                // Widths 1 to 4 px map to indices 0 to 3; a stored width outside that range leaves
                // no selection.
                var width = new ComboBox { ItemsSource = new[] { "1 px", "2 px", "3 px", "4 px" }, SelectedIndex = style.Width - 1, Width = 70,
                    Name = "plot-width-" + plot.Key };
                width.SelectionChanged += (_, _) => { if (width.SelectedIndex >= 0) SetPlot(plot.Key, x => x with { Width = width.SelectedIndex + 1 }); };
                // The selection is found by matching the stored line id. An id not in the list
                // leaves −1, which the handler ignores.
                var line = new ComboBox { ItemsSource = LineStyles.All.Select(l => l.Label).ToList(),
                    SelectedIndex = System.Array.FindIndex(LineStyles.All, l => l.Id == style.Line),
                    Width = 100, Name = "plot-line-" + plot.Key };
                line.SelectionChanged += (_, _) =>
                {
                    if (line.SelectedIndex >= 0) SetPlot(plot.Key, x => x with { Line = LineStyles.All[line.SelectedIndex].Id });
                };
                row.Children.Add(width);
                row.Children.Add(line);
            }
            // Controls are docked right, and the visibility box or name fills the rest.
            var host = new DockPanel { MinHeight = 32 };
            DockPanel.SetDock(row, Dock.Right);
            host.Children.Add(row);
            // A swatch plot has no visibility box, only its name; its colour picker is
            // still shown.
            host.Children.Add(plot.Kind == PlotKind.Swatch ? Ui.Label(plot.Label, Ui.Text, 12, FontWeight.Normal) : check);
            panel.Children.Add(host);
        }

        // Inputs marked as style are shown here under their own heading instead of on the inputs
        // tab.
        if (_def.Inputs.Any(d => d.Style))
        {
            var head = Ui.Label(Lang.T("Affichage"), Ui.Dim, 12, FontWeight.Normal);
            head.Margin = new(0, 10, 0, 2);
            panel.Children.Add(head);
            foreach (var def in _def.Inputs.Where(d => d.Style))
                panel.Children.Add(Line(def.Label, InputControl(def)));
        }

        panel.Children.Add(TextStyleSection());
        return panel;
    }

    /// <summary>
    /// The text of the study's labels: its own colour (ui.text, ui.textRgb) and a background of
    /// chosen opacity (ui.textBack, ui.textBackRgb), each off by default.
    /// </summary>
    private Control TextStyleSection()
    {
        var panel = new StackPanel { Spacing = 4 };
        var head = Ui.Label(Lang.T("Texte"), Ui.Dim, 12, FontWeight.Normal);
        head.Margin = new(0, 10, 0, 2);
        panel.Children.Add(head);

        // Unpacks 0xRRGGBB by shifting, and each byte cast keeps only the low eight bits. Example:
        // 0x3366CC gives R 0x33, G 0x66 and B 0xCC.
        static Color Rgb(int rgb) => Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);
        // Packs the channels back into 0xRRGGBB, dropping alpha.
        static int Of(Color c) => c.R << 16 | c.G << 8 | c.B;

        // Checked when the study already has its own text colour. Toggling writes ui.text as 1 or
        // 0, while the colour itself stays in ui.textRgb.
        var ink = new CheckBox { Content = Lang.T("Couleur propre"), IsChecked = _study.TextColor is not null, FontSize = 12, Name = "study-text-on" };
        ink.Click += (_, _) => SetInput("ui.text", ink.IsChecked == true ? 1 : 0);
        var inkColor = new ColorPicker { Color = Rgb((int)_study.Input("ui.textRgb")), Name = "study-text-color" };
        inkColor.ColorChanged += (_, e) => SetInput("ui.textRgb", Of(e.NewColor));
        panel.Children.Add(Ui.Row(inkColor, ink));

        var back = _study.TextBack;
        // With no background set, the picker shows the study's default background colour and the
        // opacity shows 0.
        var backColor = new ColorPicker { Color = Rgb(back?.Rgb ?? Study.DefaultTextBackRgb), Name = "study-text-back-color" };
        backColor.ColorChanged += (_, e) => SetInput("ui.textBackRgb", Of(e.NewColor));
        // Opacity is stored as a whole percent from 0 to 100.
        var opacity = new DecimalBox(0, 100, back?.Opacity ?? 0, v => SetInput("ui.textBack", Math.Round(v))) { Name = "study-text-back", Width = 90 };
        panel.Children.Add(Line(Lang.T("Fond (opacité %)"), Ui.Row(backColor, opacity)));
        return panel;
    }

    /// <summary>True when the study draws at least one line or marker plot.</summary>
    private bool HasLines => Array.Exists(_def.Plots, d => d.Kind is PlotKind.Line or PlotKind.BuyMarker or PlotKind.SellMarker);

    private Control VisibilityTab()
    {
        var panel = new StackPanel { Margin = new(8, 10), Spacing = 2 };
        panel.Children.Add(Ui.Label(Lang.T("Voir sur :"), Ui.Dim));

        // Adds a view checkbox to the panel and turns each click into a Change built from the
        // current copy; a disabled box explains why in its tooltip.
        CheckBox Check(string text, string name, bool value, bool enabled, System.Func<Study, bool, Study> apply)
        {
            var check = new CheckBox { Content = text, IsChecked = value, IsEnabled = enabled, FontSize = 12, Name = name };
            if (!enabled) ToolTip.SetTip(check, Lang.T("Cet indicateur n'a pas de sens sur cette vue"));
            check.Click += (_, _) => Change(apply(_study, check.IsChecked == true));
            panel.Children.Add(check);
            return check;
        }

        // Whether this study can show on the heatmap and the DOM; when it can't, those two boxes
        // are disabled.
        bool supported = Studies.Supports(_def);
        Check(Lang.T("Graphique"), "see-chart", _study.ShowOnChart, true,
            (s, v) => s with { ShowOnChart = v });
        Check(Lang.T("Valeurs dans la légende"), "see-legend-values", _study.LegendValues, true,
            (s, v) => s.WithOption("ui.hideValues", v));
        Check(Lang.T("Dernière valeur sur l'axe des prix"), "see-axis-label", _study.AxisLabel, true,
            (s, v) => s.WithOption("ui.hideAxis", v));

        var offsetBox = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10, Margin = new(0, 8, 0, 0) };
        offsetBox.Children.Add(Ui.Label(Lang.T("Décalage (barres)"), Ui.Dim));
        // The offset is in whole bars from −200 to 200; the opacity box after it takes 10 to 100
        // percent, also rounded.
        offsetBox.Children.Add(new DecimalBox(-200, 200, _study.Offset, v => Change(_study.WithInput("ui.offset", Math.Round(v)))) { Name = "study-offset", Width = 90 });
        offsetBox.Children.Add(Ui.Label(Lang.T("Opacité (%)"), Ui.Dim));
        offsetBox.Children.Add(new DecimalBox(10, 100, _study.Opacity, v => Change(_study.WithInput("ui.opacity", Math.Round(v)))) { Name = "study-opacity", Width = 90 });
        if (_def.IsStrategy)
        {
            offsetBox.Children.Add(Ui.Label(Lang.T("Taille des flèches (×)"), Ui.Dim));
            // Arrow scale from 0.5 to 4, shown as 1 while the study has no arrow input.
            offsetBox.Children.Add(new DecimalBox(0.5, 4, _study.Inputs.TryGetValue("arrow", out var arrow) ? arrow : 1,
                v => Change(_study.WithInput("arrow", v))) { Name = "study-arrow", Width = 90 });
        }
        panel.Children.Add(offsetBox);

        // Entry 0, with 0 seconds, stands for the chart's own timeframe; the host's list follows
        // it.
        var timeframes = new System.Collections.Generic.List<(string Label, int Seconds)>
        {
            (Lang.T("Celle du graphique"), 0)
        };
        timeframes.AddRange(Welteno.Host.Format.Available);
        // A stored timeframe not in the list gives −1, which shows as the chart's own timeframe.
        var tfCombo = new ComboBox { ItemsSource = timeframes.Select(x => x.Label).ToList(), Width = 170,
            SelectedIndex = Math.Max(0, timeframes.FindIndex(x => x.Seconds == _study.Timeframe)), Name = "study-timeframe" };
        tfCombo.SelectionChanged += (_, _) =>
        {
            if (tfCombo.SelectedIndex >= 0)
                Change(_study.WithInput("ui.timeframe", timeframes[tfCombo.SelectedIndex].Seconds));
        };
        var tfBox = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10, Margin = new(0, 6, 0, 0) };
        tfBox.Children.Add(Ui.Label(Lang.T("Unité de temps de calcul"), Ui.Dim));
        tfBox.Children.Add(tfCombo);
        panel.Children.Add(tfBox);

        // The cross alert is offered only for overlay studies that are not strategies, and is
        // stored as ui.alert 1 or 0.
        if (_def.Placement == StudyPlacement.Overlay && !_def.IsStrategy)
            Check(Lang.T("Alerte (son et message) quand le prix croise un tracé"), "see-alert", _study.CrossAlert, true,
                (s, v) => s.WithInput("ui.alert", v ? 1 : 0));
        Check(_def.Placement == StudyPlacement.Overlay ? Lang.T("Heatmap")
                : _def.Placement == StudyPlacement.Special ? Lang.T("Heatmap (sous-panneau sous la carte)") : Lang.T("Heatmap"),
            "see-bookmap", _study.ShowOnBookmap, supported,
            (s, v) => s with { ShowOnBookmap = v });
        Check(_def.Placement == StudyPlacement.Special || _def.IsStrategy ? Lang.T("DOM (valeur dans le bandeau du bas)") : Lang.T("DOM (repère sur le prix)"), "see-dom", _study.ShowOnDom, supported,
            (s, v) => s with { ShowOnDom = v });

        var tfHead = Ui.Label(Lang.T("Afficher cet indicateur sur les unités de temps :"), Ui.Dim, 12, FontWeight.Normal);
        tfHead.Margin = new(0, 12, 0, 0);
        panel.Children.Add(tfHead);
        // One box per host timeframe; checked means the study is shown on it.
        foreach (var (label, seconds) in Welteno.Host.Format.Available)
        {
            var box = new CheckBox { Content = label, IsChecked = !_study.HiddenTimeframes.Contains(seconds), FontSize = 12, Name = "tf-" + seconds };
            box.Click += (_, _) =>
            {
                // A new list without this timeframe, with it added back when unchecked, so it
                // appears at most once and the previous copy's list is untouched.
                var hidden = _study.HiddenTimeframes.Where(t => t != seconds).ToList();
                if (box.IsChecked != true) hidden.Add(seconds);
                Change(_study with { HiddenTimeframes = hidden });
            };
            panel.Children.Add(box);
        }

        return panel;
    }

    /// <summary>
    /// Input key of average k, as MovingAverages builds it.
    /// </summary>
    internal static string Key(string name, int k) => MovingAverages.Key(name, k);

    /// <summary>A color from a 0xRRGGBB number.</summary>
    internal static Color ToColor(int rgb) => Color.FromRgb((byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb);

    /// <summary>A color as a 0xRRGGBB number.</summary>
    internal static int ToRgb(Color c) => c.R << 16 | c.G << 8 | c.B;
}
