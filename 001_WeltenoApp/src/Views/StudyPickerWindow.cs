/*
 * Shows a window listing catalog studies of one kind, strategies or indicators, filtered by search
 * text, category or favorites. Refresh rebuilds the whole list after every change. Clicking an
 * entry passes its type to the add callback and refreshes, so the on-chart count badge stays
 * current. The star toggles a favorite in the shared StudyLibrary. Indicators also get a category
 * column and, when both template callbacks are given, a bar to save, load, delete, export and
 * import named study sets, with a local syncing flag keeping programmatic combo resets from
 * loading a template.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Fenêtre « Indicateurs » ou « Stratégies » : recherche, catégories, action d'ajout.
/// </summary>
public sealed class StudyPickerWindow : Window
{
    /// <summary>
    /// Optional; the export and import buttons return without doing anything while it is null.
    /// </summary>
    public HostController? Host { get; init; }
    /// <summary>
    /// Refresh shows only catalog entries whose IsStrategy equals this flag.
    /// </summary>
    private readonly bool _strategies;
    private readonly Action<string> _add;
    /// <summary>
    /// Takes a study type and returns how many are already on the chart; a badge is shown only when
    /// the result is above zero.
    /// </summary>
    private readonly Func<string, int> _countOnChart;
    private readonly StudyLibrary _library;
    private readonly TextBox _search;
    private readonly StackPanel _list;
    /// <summary>
    /// Null means every category. The favorites button clears it, and each category button clears
    /// _onlyFavorites, so the two filters never combine.
    /// </summary>
    private string? _category;
    private bool _onlyFavorites;

    public StudyPickerWindow(bool strategies, StudyLibrary library, Action<string> add, Func<string, int> countOnChart,
        Func<IReadOnlyList<Study>>? currentStudies = null, Action<IReadOnlyList<Study>>? applyTemplate = null)
    {
        _strategies = strategies;
        _add = add;
        _countOnChart = countOnChart;
        _library = library;
        _search = new TextBox { PlaceholderText = Lang.T("Rechercher"), Margin = new Thickness(10, 10, 10, 6), Name = "picker-search" };
        _list = new StackPanel { Spacing = 1 };
        Title = strategies ? Lang.T("Stratégies") : Lang.T("Indicateurs");
        // Strategies get a narrower window because they have no category column.
        Width = strategies ? 460 : 560;
        Height = 440;
        ShowInTaskbar = false;
        Background = Ui.Bar;

        var root = new DockPanel();
        DockPanel.SetDock(_search, Dock.Top);
        root.Children.Add(_search);

        // Strategies get only an explanatory note at the bottom: no category column and no
        // template bar.
        if (strategies)
        {
            var note = new TextBlock
            {
                Text = Lang.T("Signaux d'analyse affichés sur le graphique. L'exécution d'ordres viendra dans une phase ultérieure."),
                Foreground = Ui.Dim, FontSize = 11, TextWrapping = Avalonia.Media.TextWrapping.Wrap, Margin = new Thickness(12, 6),
            };
            DockPanel.SetDock(note, Dock.Bottom);
            root.Children.Add(note);
        }
        else
        {
            var cats = new StackPanel { Width = 140, Spacing = 1, Margin = new Thickness(6, 0) };
            var fav = new Button
            {
                Content = "★ " + Lang.T("Favoris"), HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left, Background = Brushes.Transparent, BorderThickness = new Thickness(0),
                Name = "cat-favorites",
            };
            fav.Click += (_, _) => { _onlyFavorites = true; _category = null; Refresh(); };
            cats.Children.Add(fav);
            // Prepending null makes the first button "Tous", named "cat-all". Its click sets
            // _category to null, which shows every category.
            foreach (var name in new string?[] { null }.Concat(Studies.Categories))
            {
                var b = new Button
                {
                    Content = name is null ? Lang.T("Tous") : Lang.T(name), HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Left, Background = Brushes.Transparent, BorderThickness = new Thickness(0),
                    Name = "cat-" + (name ?? "all"),
                };
                b.Click += (_, _) => { _onlyFavorites = false; _category = name; Refresh(); };
                cats.Children.Add(b);
            }
            DockPanel.SetDock(cats, Dock.Left);
            root.Children.Add(cats);

            // Bandeau des modèles : aux indicateurs (pas aux stratégies) quand on ouvre le
            // sélecteur depuis un menu du graphique.
            if (currentStudies is not null && applyTemplate is not null)
            {
                var templates = BuildTemplates(currentStudies, applyTemplate);
                DockPanel.SetDock(templates, Dock.Bottom);
                // Inserted at index 1 so the DockPanel docks it right after the search box and
                // before the category column claims the left edge, letting the bar span the full
                // width at the bottom.
                root.Children.Insert(1, templates);
            }
        }

        // Added last so it fills the space the docked children leave.
        root.Children.Add(new ScrollViewer { Content = _list, Margin = new Thickness(4, 0, 4, 8) });
        Content = root;

        _search.TextChanged += (_, _) => Refresh();
        KeyDown += (_, e) => { if (e.Key == Avalonia.Input.Key.Escape) Close(); };
        Opened += (_, _) => _search.Focus();
        // Fills the list once at construction; later calls come from search, category, add and
        // favorite events.
        Refresh();
    }

    /// <summary>
    /// Modèles d'indicateurs (nommés, réutilisables). La sélection (ou Entrée) en
    /// charge un ; le bandeau s'efface pour attendre le suivant — on peut ainsi
    /// sélectionner plusieurs modèles d'affilée pour les fusionner.
    /// </summary>
    private Control BuildTemplates(Func<IReadOnlyList<Study>> currentStudies, Action<IReadOnlyList<Study>> applyTemplate)
    {
        // The SelectionChanged handler checks this flag, and every programmatic Refill or
        // selection reset below is wrapped in setting it true then false.
        bool syncing = true;   // garde : on rafraîchit la liste ou on réinitialise le choix, sans déclencher.

        var combo = new ComboBox { PlaceholderText = Lang.T("Modèles…"), Width = 150, Name = "template-list" };
        var name = new TextBox { PlaceholderText = Lang.T("nom du modèle"), Width = 130, MaxLength = 40, Name = "template-name" };

        void Refill()
        {
            // Snapshots the names and clears the selection so the placeholder shows again.
            combo.ItemsSource = _library.TemplateNames().ToList();
            combo.SelectedItem = null;
        }
        Refill();
        syncing = false;

        combo.SelectionChanged += (_, _) =>
        {
            // Ignores programmatic changes and the null selection that follows each reset.
            if (syncing || combo.SelectedItem is not string chosen) return;
            // Copies the chosen name into the text box so Save, Delete and Export then act on that
            // template.
            name.Text = chosen;               // le charger et le réenregistrer a du sens
            applyTemplate(_library.LoadTemplate(chosen));
            // Un modèle à la fois : le bandeau revient vierge, on peut en sélectionner d'autres.
            syncing = true;
            combo.SelectedItem = null;
            syncing = false;
        };

        var save = Ui.Btn(Lang.T("Enregistrer"), Lang.T("Enregistre les indicateurs de ce graphique et leurs réglages"), () =>
        {
            // The name is trimmed, and empty or whitespace-only names are ignored; Delete and
            // Export use the same rule.
            var n = name.Text?.Trim();
            if (string.IsNullOrEmpty(n)) return;
            // currentStudies is called at click time, so the template holds the chart's studies as
            // they are at that moment.
            _library.SaveTemplate(n, currentStudies());
            syncing = true;
            Refill();
            syncing = false;
        });
        save.Name = "template-save";
        var del = Ui.Btn(Lang.T("Suppr."), Lang.T("Supprimer ce modèle"), () =>
        {
            var n = name.Text?.Trim();
            if (string.IsNullOrEmpty(n)) return;
            _library.DeleteTemplate(n);
            syncing = true;
            Refill();
            syncing = false;
        });
        del.Name = "template-delete";
        var export = Ui.Btn(Lang.T("Exporter…"), Lang.T("Enregistrer ce modèle dans un fichier à partager (.sxtpl.json)"), async () =>
        {
            var n = name.Text?.Trim();
            // Export runs in two steps: Host.ExportStudiesFile must return a path, then
            // TemplateFiles.ExportAsync must return a full path before any notice is shown.
            if (Host is null || string.IsNullOrEmpty(n)) return;
            var path = Host.ExportStudiesFile(n);
            if (path is null) return;
            var full = await TemplateFiles.ExportAsync(this, n, path);
            if (full is not null) Host.Notify(Lang.T($"Modèle « {n} » exporté : {full}"));
        });
        var import = Ui.Btn(Lang.T("Importer…"), Lang.T("Charger un fichier de modèle d'indicateurs : il s'ajoute à la liste"), async () =>
        {
            if (Host is null) return;
            var path = await TemplateFiles.ImportAsync(this);
            if (path is null) return;
            // Only an ArgumentException is caught and shown as a notice. The list is refilled
            // afterwards either way, so a successful import appears in the combo.
            try { Host.Notify(Host.ImportTemplateFile(path)); }
            catch (ArgumentException ex) { Host.Notify(ex.Message); }
            syncing = true;
            Refill();
            syncing = false;
        });
        export.Name = "template-export";
        import.Name = "template-import";

        var row = Ui.Row(new Control[] { combo, name, save, del, export, import });
        row.Margin = new Thickness(10, 6);
        return row;
    }

    public void Refresh()
    {
        // A null search text counts as empty, and a query that is blank after trimming matches
        // everything.
        var q = (_search.Text ?? "").Trim();
        _list.Children.Clear();
        // Read once per Refresh and used both for the favorites filter and for the star colour.
        var favorites = _library.Favorites();
        // The filters run in order: kind and visibility, then category, then favorites, then
        // search. For example, a query of "ma" keeps any entry whose Name or Short contains "MA",
        // "Ma" or "ma", compared case-insensitively in the current culture.
        foreach (var d in Studies.Catalog.Where(d => d.IsStrategy == _strategies && !AppInfo.Hidden(d.Type)))
        {
            if (_category is not null && d.Category != _category) continue;
            if (_onlyFavorites && !favorites.Contains(d.Type)) continue;
            if (q.Length > 0 && !d.Name.Contains(q, System.StringComparison.CurrentCultureIgnoreCase)
                             && !d.Short.Contains(q, System.StringComparison.CurrentCultureIgnoreCase)) continue;
            var count = _countOnChart(d.Type);
            // Cliquer sur l'entrée l'ajoute ; l'étoile de gauche la (dé)favorise.
            var textCol = new StackPanel();
            textCol.Children.Add(new TextBlock { Text = d.Name, FontSize = 13, Foreground = Ui.Text });
            textCol.Children.Add(new TextBlock { Text = d.Description, FontSize = 11, Foreground = Ui.Dim, TextTrimming = Avalonia.Media.TextTrimming.CharacterEllipsis });

            // The text column takes the remaining width and the badge takes only what it needs on
            // the right.
            var inner = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
            inner.Children.Add(textCol);
            if (count > 0)
            {
                var badge = new TextBlock { Text = Lang.T($"{count} sur le graphique"), FontSize = 10, Foreground = Ui.Accent, Margin = new Thickness(8, 0, 0, 0) };
                Grid.SetColumn(badge, 1);
                inner.Children.Add(badge);
            }

            var pick = new Button
            {
                Content = inner, Name = "add-" + d.Type,
                HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Background = Brushes.Transparent, BorderThickness = new Thickness(0), Padding = new Thickness(8, 5),
            };
            // Refreshes after adding so the new study's count badge appears at once.
            pick.Click += (_, _) => { _add(d.Type); Refresh(); };

            var fav = new Button
            {
                // Étoile vectorielle, pas un caractère : la police Inter par défaut d'Avalonia
                // ne fournit pas U+2605/2606, qui se rendent en colonne vide.
                Content = Icons.Make("M8 2L9.8 6L14 6.4L10.8 9.2L11.8 13.5L8 11.2L4.2 13.5L5.2 9.2L2 6.4L6.2 6Z",
                    14, favorites.Contains(d.Type) ? Ui.Brush("#f0b429") : Ui.Dim),
                Name = "fav-" + d.Type, Background = Brushes.Transparent, BorderThickness = new Thickness(0),
                Padding = new Thickness(4), VerticalAlignment = VerticalAlignment.Center,
            };
            ToolTip.SetTip(fav, Lang.T("Ajouter aux favoris"));
            // In the favorites view, un-starring an entry removes its row on the refresh that
            // follows.
            fav.Click += (_, _) => { _library.ToggleFavorite(d.Type); Refresh(); };

            // The star sits in an auto-width column on the left and the pick button fills the
            // rest.
            var row = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*") };
            row.Children.Add(fav);
            Grid.SetColumn(pick, 1);
            row.Children.Add(pick);
            _list.Children.Add(row);
        }
        // Shown when the filters leave no rows, including an empty catalog.
        if (_list.Children.Count == 0)
            _list.Children.Add(new TextBlock { Text = Lang.T("Aucun résultat"), Foreground = Ui.Dim, Margin = new Thickness(10) });
    }
}
