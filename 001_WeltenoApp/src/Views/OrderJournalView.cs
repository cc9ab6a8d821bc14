/*
 * Shows the host's trade journal as a table. A top bar holds an account filter, a fills-only box,
 * a CSV export button and a count label. Below it sit a header grid and a ListBox whose template
 * builds one grid per JournalLine with the same column widths. Reload fetches up to 1500 rows for
 * the chosen filter; it is forced on attach and on filter changes, while JournalChanged reloads
 * only when the host's JournalRevision has moved. The change handler is subscribed on attach and
 * removed on detach.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Avalonia;
using Avalonia.Collections;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// L'onglet de bas de terminal où passe la vie de chaque ordre (D24-35/36).
/// Un filet par ordre posé, modifié, exécuté, rejeté, annulé, et chaque
/// exécution observée.
///
/// Vivant : il suit le journal au fil de l'eau, et reconstruit ses lignes
/// seulement quand le journal a changé.
public sealed class OrderJournalView : Border
{
    /// La largeur de chaque colonne ; la dernière prend le reste.
    private static readonly string[] Widths =
        ["150", "150", "70", "120", "60", "50", "80", "*"];

    private readonly HostController _host;
    private readonly ComboBox _account;
    private readonly CheckBox _fillsOnly;
    private readonly TextBlock _count;
    private readonly ListBox _list;
    /// <summary>
    /// Journal revision last displayed; -1 until the first Reload records the host's value.
    /// </summary>
    private int _revision = -1;
    /// <summary>
    /// Set while Reload replaces the account items, so the SelectionChanged this causes does not
    /// start a nested Reload.
    /// </summary>
    private bool _syncing;

    private static string AllAccounts => Lang.T("Tous les comptes");

    public OrderJournalView(HostController host)
    {
        _host = host;
        _account = new ComboBox { MinWidth = 200, Name = "journal-account" };
        _fillsOnly = new CheckBox
        {
            Content = Lang.T("Exécutions seulement"),
            Name = "journal-fills",
        };
        _count = new TextBlock { FontSize = 11, Foreground = Ui.Dim, VerticalAlignment = VerticalAlignment.Center };
        // Shows the returned file path in the count label, which the next Reload overwrites with
        // the event count.
        var export = Ui.Btn(Lang.T("Exporter en CSV"), Lang.T("Écrit tout le journal dans un fichier CSV du dossier de données (heures en UTC)"), () =>
        {
            var file = _host.ExportJournal();
            _count.Text = Lang.T("Exporté :") + " " + file;
        });
        _list = new ListBox { Name = "journal-list", Background = Brushes.Transparent };

        var bar = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 12,
            Margin = new(10, 8, 10, 4),
            Children = { _account, _fillsOnly, export, _count },
        };

        // The header is built with the same Row() as each journal line, so titles and values share
        // column widths.
        var head = Row();
        string[] titles =
        {
            Lang.T("Heure"), Lang.T("Compte"), Lang.T("Produit"), Lang.T("Événement"),
            Lang.T("Sens"), Lang.T("Qté"), Lang.T("Prix"), Lang.T("Détail"),
        };
        for (var i = 0; i < titles.Length; i++)
            Put(head, i, titles[i], Ui.Dim, 11);
        head.Margin = new(10, 2, 10, 0);

        // Each item gets its own grid built by Build; a null item renders as an empty Border.
        _list.ItemTemplate = new FuncDataTemplate<JournalLine>((line, _) => line is not null ? Build(line) : new Border());

        _account.SelectionChanged += (_, _) => { if (!_syncing) Reload(true); };
        _fillsOnly.IsCheckedChanged += (_, _) => Reload(true);

        // La barre et l'en-tête restent visibles quand la fenêtre se rétrécit :
        // sous cette largeur le tableau défile à l'horizontale, il ne devient
        // pas illisible (D24-37).
        var board = new DockPanel
        {
            Children = { bar, head, _list },
            MinWidth = 900,
        };
        DockPanel.SetDock(bar, Dock.Top);
        DockPanel.SetDock(head, Dock.Top);

        Child = new ScrollViewer
        {
            HorizontalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Disabled,
            Content = board,
        };

        // Each attach subscribes again and forces a reload, so a view shown anew catches up with
        // events it missed while detached.
        AttachedToVisualTree += (_, _) =>
        {
            host.JournalChanged += OnChanged;
            Reload(force: true);
        };
        DetachedFromVisualTree += (_, _) => host.JournalChanged -= OnChanged;
    }

    private void OnChanged() => Reload(force: false);

    private static Grid Row()
    {
        var grid = new Grid();
        foreach (var w in Widths)
            grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Parse(w)));
        return grid;
    }

    private static void Put(Grid grid, int column, string text, IBrush brush, double size = 12, FontWeight weight = FontWeight.Normal)
    {
        var tb = new TextBlock
        {
            Text = text,
            Foreground = brush,
            FontSize = size,
            FontWeight = weight,
            Margin = new(0, 2, 8, 2),
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        Grid.SetColumn(tb, column);
        grid.Children.Add(tb);
    }

    private static Control Build(JournalLine l)
    {
        var grid = Row();
        // Buy is green and sell is red; any other side text is dimmed.
        var sideBrush = l.Side == "Achat" ? Ui.Brush("#26a69a")
            : l.Side == "Vente" ? Ui.Brush("#ef5350")
            : Ui.Dim;
        var bold = l.Kind is "Exécution" or "Exécution relue";

        // Converted to local time with a fixed pattern, such as "07/03 14:05:09.123".
        Put(grid, 0, l.At.ToLocalTime().ToString("dd/MM HH:mm:ss.fff", CultureInfo.InvariantCulture), Ui.Dim);
        Put(grid, 1, l.Account + (l.Demo ? " " + Lang.T("(démo)") : ""), Ui.Text);
        Put(grid, 2, l.Symbol, Ui.Text);
        Put(grid, 3, Lang.T(l.Kind), l.Kind == "Rejet" ? Ui.Brush("#ef5350") : Ui.Text, weight: bold ? FontWeight.SemiBold : FontWeight.Normal);
        Put(grid, 4, Lang.T(l.Side), sideBrush);
        // A zero or negative quantity leaves the cell blank.
        Put(grid, 5, l.Quantity > 0 ? l.Quantity.ToString(CultureInfo.InvariantCulture) : "", Ui.Text);
        // A missing price leaves the cell blank; otherwise the price is formatted for its symbol.
        Put(grid, 6, l.Price is { } price ? Format.PriceOf(l.Symbol, price) : "", Ui.Text);
        Put(grid, 7, l.Detail, Ui.Dim);

        // Le message brut reste à portée au survol.
        ToolTip.SetTip(grid, l.Raw);
        return grid;
    }

    private void Reload(bool force)
    {
        // Unforced reloads skip when the revision has not changed since the last display.
        if (!force && _host.JournalRevision == _revision) return;
        _revision = _host.JournalRevision;

        _syncing = true;
        var accounts = new List<string> { AllAccounts };
        accounts.AddRange(_host.JournalAccounts());
        // The current choice is read before the items are replaced. It is restored if that account
        // is still listed, else the filter falls back to all accounts.
        var chosen = _account.SelectedItem as string ?? AllAccounts;
        _account.ItemsSource = accounts;
        _account.SelectedItem = accounts.Contains(chosen) ? chosen : AllAccounts;
        _syncing = false;

        var who = _account.SelectedItem as string;
        // A null account asks the host for every account; at most 1500 rows are requested.
        var rows = _host.TradeJournal(
            who is not null && who != AllAccounts ? who : null,
            _fillsOnly.IsChecked == true,
            1500);
        _list.ItemsSource = rows;
        _count.Text = rows.Count == 0
            ? Lang.T("Aucun événement pour l'instant")
            : Lang.T($"{rows.Count} derniers événements");
    }
}
