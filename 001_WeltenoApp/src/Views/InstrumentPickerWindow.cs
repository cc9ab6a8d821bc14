/*
 * Lets the user pick an instrument from the local catalogue and, for queries of two characters or
 * more, from a Welteno search. Each keystroke rebuilds the list from the catalogue at once and
 * starts an async search whose results land in _remote and trigger a second Build; a counter drops
 * replies from older searches. An empty query lists favourites, then each catalogue group; a query
 * lists catalogue matches, then remote ones. In each row the star toggles a favourite and the
 * label picks the instrument, passes it to the callback and closes the window; a remote entry is
 * first added through AddInstrument, and a null result stops the action.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.MarketData;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>Instrument picker: a searchable list of the catalogue and, when the query is long enough, of Welteno's own instruments. Favorites come first; the star toggles a favorite via host.SetFavorite, and a Welteno result outside the catalogue is added via host.AddInstrument.</summary>
public sealed class InstrumentPickerWindow : Window
{
    /// <summary>
    /// Host used for favourites, adding instruments and remote search.
    /// </summary>
    private readonly HostController _host;
    /// <summary>
    /// Callback that receives the chosen product code.
    /// </summary>
    private readonly System.Action<string> _choose;
    private readonly TextBox _search = new()
    {
        Name = "instrument-search",
        PlaceholderText = T("Rechercher : code ou nom (6E, eurusd, or, blé…)"),
    };
    private readonly StackPanel _list = new() { Spacing = 2, Name = "instrument-list" };
    private readonly TextBlock _note = new()
    {
        FontSize = 11,
        Foreground = Ui.Dim,
        TextWrapping = Avalonia.Media.TextWrapping.Wrap,
    };
    /// <summary>Résultats de la dernière recherche Welteno pour le texte courant.</summary>
    private IReadOnlyList<CatalogEntry> _remote = System.Array.Empty<CatalogEntry>();
    /// <summary>
    /// Incremented by every search, so only the most recent one may update _remote.
    /// </summary>
    private int _searchId;

    public InstrumentPickerWindow(HostController host, string current, System.Action<string> choose)
    {
        _host = host;
        _choose = choose;
        Title = T("Actifs");
        Width = 460;
        Height = 620;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        // Build runs before the search starts, so until the reply arrives the remote section still
        // shows the previous query's results.
        _search.TextChanged += (_, _) => { Build(); _ = SearchWeltenoAsync(); };
        _search.KeyDown += (_, e) =>
        {
            // Escape in the search box closes the window without choosing.
            if (e.Key == Avalonia.Input.Key.Escape) Close();
        };
        _note.Text = T("Les huit actifs d'origine (NQ, MNQ, ES, MES, GC, MGC, CL, MCL) ont aussi l'historique DxFeed. " +
                       "Pour les autres, les prix et l'historique viennent de Welteno seulement : il faut y être connecté, avec les droits de marché de leur bourse.");
        Content = new DockPanel
        {
            Margin = new Avalonia.Thickness(12),
            Children =
            {
                _search.Also(t => DockPanel.SetDock(t, Dock.Top)),
                _note.Also(t => { DockPanel.SetDock(t, Dock.Bottom); t.Margin = new Avalonia.Thickness(0, 8, 0, 0); }),
                new ScrollViewer { Content = _list, VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto }
                    .Also(s => s.Margin = new Avalonia.Thickness(0, 8, 0, 0)),
            },
        };
        // Set before the first Build, which uses it to highlight the current product.
        Current = current;
        // The handler is attached only while the window is open and removed on close; the
        // constructor's Build covers the time before opening.
        Opened += (_, _) => { host.InstrumentsChanged += Build; _search.Focus(); };
        Closed += (_, _) => host.InstrumentsChanged -= Build;
        Build();
    }

    private string Current { get; }

    private void Build()
    {
        _list.Children.Clear();
        // A null text is treated as an empty query.
        var query = _search.Text?.Trim() ?? "";
        if (query.Length == 0)
        {
            // Favoris d'abord, puis chaque groupe du catalogue.
            Section(T("Favoris"), _host.Favorites.Select(p => InstrumentCatalog.Find(p) ?? new CatalogEntry(p, "", p, "Autres")).ToList(),
                empty: T("Aucun favori : l'étoile d'un actif l'ajoute ici et dans la liste du panneau."));
            foreach (var group in InstrumentCatalog.Groups)
            {
                var entries = InstrumentCatalog.All.Where(e => e.Group == group).ToList();
                // Empty groups are skipped and get no empty message.
                if (entries.Count > 0) Section(T(group), entries, null);
            }
        }
        else
        {
            var entries = InstrumentCatalog.Search(query);
            Section(T($"Catalogue ({entries.Count})"), entries, T("Aucun actif du catalogue ne correspond."));
            // The remote section appears only when the last search returned something.
            if (_remote.Count > 0)
                Section(T($"Chez Welteno, hors catalogue ({_remote.Count})"), _remote, null, remote: true);
        }
    }

    private void Section(string title, IReadOnlyList<CatalogEntry> entries, string? empty, bool remote = false)
    {
        _list.Children.Add(new TextBlock
        {
            Text = title.ToUpperInvariant(),
            FontSize = 11,
            FontWeight = FontWeight.SemiBold,
            Foreground = Ui.Dim,
            Margin = new Avalonia.Thickness(2, 8, 0, 2),
        });
        // The empty message is shown only for sections that supply one.
        if (entries.Count == 0 && empty is not null)
            _list.Children.Add(new TextBlock { Text = empty, FontSize = 11, Foreground = Ui.Dim, Margin = new Avalonia.Thickness(2, 0, 0, 0), TextWrapping = Avalonia.Media.TextWrapping.Wrap });
        foreach (var e in entries) _list.Children.Add(Row(e, remote));
    }

    private Control Row(CatalogEntry entry, bool remote)
    {
        // Favourite state is read once when the row is built; the star toggles to its opposite.
        var favorite = _host.IsFavorite(entry.Product);
        var star = new Button
        {
            Content = favorite ? "★" : "☆",
            Name = "instrument-star-" + entry.Product,
            Padding = new Avalonia.Thickness(6, 2),
            Background = Avalonia.Media.Brushes.Transparent,
            BorderThickness = new Avalonia.Thickness(0),
            Foreground = favorite ? Ui.Brush("#f0b429") : Ui.Dim,
            FontSize = 15,
        };
        ToolTip.SetTip(star, favorite ? T("Retirer des favoris") : T("Ajouter aux favoris (liste du panneau)"));
        star.Click += (_, _) =>
        {
            // A remote entry must be added before it can become a favourite; if adding fails, the
            // favourite is left unchanged.
            if (remote && _host.AddInstrument(entry.Product, entry.Exchange, entry.Common) is null) return;
            _host.SetFavorite(entry.Product, !favorite);
        };
        var pick = new Button
        {
            Name = "instrument-pick-" + entry.Product,
            Padding = new Avalonia.Thickness(6, 3),
            Background = Avalonia.Media.Brushes.Transparent,
            BorderThickness = new Avalonia.Thickness(0),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            Content = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Children =
                {
                    new TextBlock
                    {
                        // The label takes the accent colour when this entry is the current
                        // product.
                        Text = entry.Label,
                        FontSize = 13,
                        Foreground = entry.Product == Current ? Ui.Brush("@accent") : Ui.Text,
                        TextTrimming = TextTrimming.CharacterEllipsis,
                    },
                    new TextBlock
                    {
                        Text = entry.Exchange.Length > 0 ? T(entry.Group) + " · " + entry.Exchange : T(entry.Group),
                        FontSize = 11,
                        Foreground = Ui.Dim,
                        Margin = new Avalonia.Thickness(10, 0, 0, 0),
                        VerticalAlignment = VerticalAlignment.Center,
                    },
                },
            },
        };
        pick.Click += (_, _) =>
        {
            // Un résultat Welteno hors catalogue est d'abord ajouté ; si l'ajout échoue, rien n'est choisi.
            if (remote && _host.AddInstrument(entry.Product, entry.Exchange, entry.Common) is null) return;
            _choose(entry.Product);
            Close();
        };
        // The star is docked left and the pick button fills the rest of the row.
        return new DockPanel { Children = { star.Also(s => DockPanel.SetDock(s, Dock.Left)), pick } };
    }

    /// <summary>Recherche Welteno pour le texte courant ; une réponse arrivée après une recherche plus récente est ignorée.</summary>
    private async Task SearchWeltenoAsync()
    {
        // This search's number, checked again after the await.
        var id = ++_searchId;
        var query = _search.Text?.Trim() ?? "";
        IReadOnlyList<CatalogEntry> found = System.Array.Empty<CatalogEntry>();
        // Queries under 2 characters never reach Welteno and clear the remote results. A failed
        // search also counts as no results.
        if (query.Length >= 2)
        {
            // A failed search counts as no remote results instead of raising.
            try { found = await _host.SearchWeltenoAsync(query); }
            catch (System.Exception) { found = System.Array.Empty<CatalogEntry>(); }
        }
        // A reply older than the latest search is dropped: if "eu" gets number 5 and "eur" number
        // 6, a late reply to 5 changes nothing.
        if (id != _searchId) return;
        _remote = found;
        // Rebuilds the list so the new remote results appear.
        Build();
    }
}
