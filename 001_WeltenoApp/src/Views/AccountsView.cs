using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// La liste des comptes : une ligne par compte (état, position, ordres, P&amp;L du jour, frais, net,
/// solde, connexion), puis les totaux. Les colonnes de droite tombent quand la place manque.
/// Le nom se lit dans la couleur du compte, suivi de ses liens. Le clic droit sur une ligne ouvre
/// le menu du compte : renommer, risque, couleur (et son lien), verrous.
/// </summary>
public sealed class AccountsView : Border
{
    private readonly HostController _host;
    private readonly StackPanel _rows = new() { Spacing = 2, Name = "accounts-rows" };
    private readonly TextBlock _totals = Ui.Label("", Ui.Dim, 12);
    private double _available = double.PositiveInfinity;
    /// <summary>The columns shown and the accounts listed, in order: the rows are made again when it changes.</summary>
    private string _shape = "";
    private IReadOnlyList<AccountRow> _shown = [];

    private static readonly (string Title, double Width)[] Columns =
    [
        (Lang.T("Compte"), 190), (Lang.T("État"), 110), (Lang.T("Net"), 50), (Lang.T("Ordres"), 60),
        (Lang.T("P&L ouvert"), 100), (Lang.T("P&L jour"), 100), (Lang.T("Frais"), 80),
        (Lang.T("Net jour"), 100), (Lang.T("Solde"), 110), (Lang.T("Connexion"), 120),
    ];

    public AccountsView(HostController host)
    {
        _host = host;
        Padding = new Thickness(12, 8);
        var logins = Ui.Btn(Lang.T("Identifiants…"), Lang.T("Les identifiants Welteno : reconnecter, ajouter, retirer"), () => Open(new LoginsWindow(host)));
        logins.Name = "accounts-logins";
        logins.HorizontalAlignment = HorizontalAlignment.Left;
        Child = new StackPanel { Spacing = 6, Children = { _rows, _totals, logins } };
        AttachedToVisualTree += (_, _) => { host.TradingChanged += Refresh; Refresh(); };
        DetachedFromVisualTree += (_, _) => host.TradingChanged -= Refresh;
    }

    /// <summary>La largeur offerte par le conteneur : seules les colonnes qui y tiennent sont montrées.</summary>
    public double Available
    {
        get => _available;
        set { if (value == _available) return; _available = value; Refresh(); }
    }

    public void Refresh()
    {
        var summary = _host.Accounts();
        var shown = 0;
        for (double used = 0; shown < Columns.Length && used + Columns[shown].Width <= Math.Max(_available - 24, Columns[0].Width); shown++)
            used += Columns[shown].Width;

        // The rows are made again only when the columns or the accounts change; otherwise their cells
        // are rewritten in place, so the row under the pointer stays there to take its right-click.
        var shape = shown + ":" + string.Join(",", summary.Rows.Select(r => r.AccountId));
        if (shape != _shape)
        {
            _shape = shape;
            _rows.Children.Clear();
            _rows.Children.Add(Line(shown, Columns.Select(c => c.Title).ToArray(), Ui.Dim, null));
            for (var i = 0; i < summary.Rows.Count; i++)
            {
                var index = i;
                var line = Line(shown, new string[shown], Ui.Text, null);
                line.Background = Brushes.Transparent;
                line.PointerPressed += (_, e) =>
                {
                    if (!e.GetCurrentPoint(line).Properties.IsRightButtonPressed) return;
                    ShowMenu(_shown[index]);
                    e.Handled = true;
                };
                _rows.Children.Add(line);
            }
        }
        _shown = summary.Rows;
        for (var i = 0; i < summary.Rows.Count; i++)
        {
            var row = summary.Rows[i];
            string[] cells =
            [
                (row.IsDemo ? $"{row.Name} · {Lang.T("démo")}" : row.Name) + (row.Links is { Length: > 0 } links ? " · " + Lang.T($"lien {links}") : ""), row.Status, row.Net.ToString(Ui.French),
                row.Orders.ToString(Ui.French), Pnl(row.OpenPnl), Pnl(row.DayPnl), Ui.Money(-row.Fees),
                Pnl(row.NetPnl), Pnl(row.Balance), row.Connection,
            ];
            Fill((Grid)_rows.Children[i + 1], cells, Ui.Text, row.NetPnl ?? row.DayPnl, row.Color);
        }
        _totals.Text = summary.Rows.Count == 0
            ? Lang.T("Aucun compte connecté.")
            : Lang.T($"Jour {Ui.Money(summary.DayPnl)} · frais {Ui.Money(-summary.Fees)} · net {Ui.Money(summary.NetPnl)}");
    }

    /// <summary>
    /// Le menu d'un compte. Il s'ouvre sur la liste elle-même, que les rafraîchissements ne
    /// retirent pas, et s'en détache à la fermeture.
    /// </summary>
    private void ShowMenu(AccountRow row)
    {
        var id = row.AccountId;
        MenuItem Item(string header, string name, System.Action click)
        {
            var item = new MenuItem { Header = header, Name = name };
            item.Click += (_, _) => click();
            return item;
        }
        var items = new System.Collections.Generic.List<Control>
        {
            Item(Lang.T("Renommer…"), "account-menu-rename", () => Open(new RenameAccountWindow(_host, id))),
            Item(Lang.T("Risque Welteno…"), "account-menu-risk", () => Open(new AccountRiskWindow(_host, id, row.Name))),
            new Separator(),
            // A palette colour takes its link with it; none leaves the account with neither.
            new MenuItem
            {
                Header = Lang.T("Couleur et lien"), Name = "account-menu-color",
                ItemsSource = PanelView.LinkItems(TradingCoordinator.LinkOfColor(row.Color), Lang.T("Aucune"),
                    link => _host.SetAccountColor(id, PanelLinks.Find(link)?.Hex ?? "")).ToList(),
            },
            new Separator(),
            _host.IsLocked(id)
                ? Item(Lang.T("Déverrouiller…"), "account-menu-unlock", () => Open(new UnlockWindow(_host, id)))
                : Item(Lang.T("Verrouiller"), "account-menu-lock", () => _host.LockAccount(id)),
            Item(Lang.T("Verrouiller jusqu'à une heure…"), "account-menu-hardlock", () => Open(new HardLockWindow(_host, id, row.Name))),
        };
        var menu = new ContextMenu { ItemsSource = items, Name = "account-menu" };
        ContextMenu = menu;
        menu.Closed += (_, _) => ContextMenu = null;
        menu.Open(this);
    }

    private void Open(Window window)
    {
        if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner); else window.Show();
    }

    private static string Pnl(double? value) => value is { } v ? Ui.Money(v) : "—";

    /// <summary>Une ligne du tableau, une cellule par colonne montrée.</summary>
    private static Grid Line(int shown, string[] cells, IBrush brush, double? tone)
    {
        var grid = new Grid { MinHeight = 24 };
        for (var c = 0; c < shown; c++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition(Columns[c].Width, GridUnitType.Pixel));
            var text = Ui.Label("", brush, 12);
            text.TextTrimming = TextTrimming.CharacterEllipsis;
            text.HorizontalAlignment = c == 0 ? HorizontalAlignment.Left : HorizontalAlignment.Right;
            text.Margin = new Thickness(0, 0, 10, 0);
            Grid.SetColumn(text, c);
            grid.Children.Add(text);
        }
        Fill(grid, cells, brush, tone);
        return grid;
    }

    /// <summary>Écrit les cellules d'une ligne ; le net est teinté selon son signe, le compte de sa couleur.</summary>
    private static void Fill(Grid line, string[] cells, IBrush brush, double? tone, string? color = null)
    {
        for (var c = 0; c < line.Children.Count; c++)
        {
            var text = (TextBlock)line.Children[c];
            var net = c == 7 && tone is { } t && t != 0;
            text.Text = cells[c];
            text.Foreground = net ? Ui.Brush(tone > 0 ? "#26a69a" : "#ef5350") : c == 0 && color is not null ? Brush.Parse(color) : brush;
        }
    }
}
