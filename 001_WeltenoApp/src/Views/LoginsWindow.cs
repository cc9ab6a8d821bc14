/*
 * Lists the login sessions reported by the host controller, one bordered row each with its state,
 * its accounts and its action buttons, followed by a section for accounts that are still assigned
 * but that no login carries. A one-second dispatcher timer calls Refresh. Refresh reduces the
 * host's snapshots to a shape string and rebuilds the list only when that string differs from the
 * one last shown. Buttons only call back into the host with a row key or account id, and the next
 * tick shows the resulting state.
 */
using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// Les identifiants Welteno (D254-12).
///
/// Chaque identifiant ouvre sa propre connexion et porte ses comptes ; on
/// peut en tenir plusieurs, par exemple un par prop firm.
///
/// Cette fenêtre montre les sessions qui tournent et propose les trois gestes
/// de D254-12 : les reconnecter sans rien ressaisir, en ouvrir une autre,
/// et oublier celui qui a été ouvert à tort.
///
/// Vivante : une reconnexion prend plusieurs secondes et l'état change sans
/// que personne ne touche à la fenêtre. On ne reconstruit que lorsque la
/// forme change : un bouton sous le doigt n'a pas à se faire casser.
public sealed class LoginsWindow : Window
{
    private readonly HostController _host;
    private readonly StackPanel _list = new() { Spacing = 8 };
    /// <summary>
    /// Polls the host once per second; it starts after the first Refresh and is stopped when the
    /// window closes.
    /// </summary>
    private readonly DispatcherTimer _timer;

    /// Ce qui est affiché. Recomposer la colonne des boutons à chaque tour du
    /// chien reprend le focus au passage (D254-27).
    private string _shown = "";

    public LoginsWindow(HostController host)
    {
        _host = host;
        Title = Lang.T("Identifiants Welteno");
        Width = 620;
        Height = 420;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        _list.Name = "logins-list";
        // Fills the list before the first tick so the window never opens empty; the first call
        // always builds, because the list has no children yet.
        Refresh();

        _timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _timer.Tick += (_, _) => Refresh();
        _timer.Start();
        Closed += (_, _) => _timer.Stop();

        var add = Ui.Btn(Lang.T("Ajouter une connexion…"), Lang.T("Un autre identifiant Welteno, par exemple chez une autre prop firm"), _host.AddConnection);
        add.HorizontalAlignment = HorizontalAlignment.Left;
        var footer = new StackPanel
        {
            Margin = new(12, 0, 12, 12),
            Spacing = 6,
            Children =
            {
                add,
                new TextBlock
                {
                    Text = Lang.T("Retirer un identifiant l'oublie. S'il portait le marché, un autre identifiant prend le relais ; s'il était le seul, tout se déconnecte. Les ordres et positions restent chez Welteno."),
                    FontSize = 11, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap,
                },
            },
        };
        // The footer is added first and docked at the bottom, so the scroll viewer, as the last
        // child of the DockPanel, fills the space left above it.
        DockPanel.SetDock(footer, Dock.Bottom);
        Content = new DockPanel
        {
            Children =
            {
                footer,
                new ScrollViewer { Content = _list, Margin = new(12) },
            },
        };
    }

    /// <summary>
    /// Puts the buttons on the right and lets the left control take the remaining width; the
    /// buttons must come first in the children because a DockPanel docks in child order and the
    /// last child fills.
    /// </summary>
    private static Control Line(Control left, params Control[] right)
    {
        var buttons = Ui.Row(right);
        DockPanel.SetDock(buttons, Dock.Right);
        left.VerticalAlignment = VerticalAlignment.Center;
        return new DockPanel { Children = { buttons, left } };
    }

    private static Control Row(HostController host, WeltenoLoginRow row)
    {
        // Maps the login state to a label and a dot colour; any value other than Connected or
        // Connecting, Disconnected included, is shown as grey "disconnected".
        var (state, color) = row.State switch
        {
            LoginState.Connected => (Lang.T("connecté"), "#26a69a"),
            LoginState.Connecting => (Lang.T("connexion en cours"), "#f0b429"),
            _ => (Lang.T("déconnecté"), "#7d8899"),
        };

        var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        head.Children.Add(Ui.Label(row.System, Ui.Text, 13, FontWeight.SemiBold));
        // The hint is shown only when it is non-empty; it is read with Length, so it is expected
        // to be non-null.
        if (row.Hint.Length > 0)
            head.Children.Add(Ui.Label(row.Hint, Ui.Dim, 12, FontWeight.Normal));
        head.Children.Add(Ui.Label("● " + state, Ui.Brush(color), 12, FontWeight.Normal));
        if (row.CarriesMarket)
        {
            var carries = Ui.Label(Lang.T("porte le marché"), Ui.Brush("#4fa3d1"), 11, FontWeight.Normal);
            ToolTip.SetTip(carries, Lang.T("Le marché arrive par la connexion Welteno de cet identifiant."));
            head.Children.Add(carries);
        }

        // Accounts are joined with a middle dot, so ["A", "B"] reads "A · B"; an empty list shows
        // a placeholder instead.
        var accounts = new TextBlock
        {
            Text = row.Accounts.Count == 0
                ? Lang.T("Aucun compte reçu")
                : string.Join(" · ", row.Accounts),
            FontSize = 11,
            Foreground = Ui.Dim,
            TextWrapping = TextWrapping.Wrap,
        };
        var stack = new StackPanel { Spacing = 2 };
        stack.Children.Add(head);
        stack.Children.Add(accounts);

        var buttons = new System.Collections.Generic.List<Control>();
        // Exactly one of Reconnect or Disconnect is offered: Reconnect only for Disconnected,
        // Disconnect for Connecting and Connected alike; Remove is always added after it.
        if (row.State == LoginState.Disconnected)
            buttons.Add(Named(Ui.Btn(Lang.T("Reconnecter"), Lang.T("Rouvre cette connexion sans ressaisir l'identifiant"),
                () => host.ReconnectLogin(row.Key)), "logins-reconnect"));
        else
            buttons.Add(Named(Ui.Btn(Lang.T("Déconnecter"), Lang.T("Déconnecte cette connexion de Welteno en gardant son identifiant"),
                () => host.DisconnectLogin(row.Key)), "logins-disconnect"));
        buttons.Add(Named(Ui.Btn(Lang.T("Retirer"), Lang.T("Déconnecte cette connexion et oublie son identifiant ; ses comptes quittent les pastilles"),
            () => host.RemoveLogin(row.Key)), "logins-remove"));

        return new Border
        {
            Name = "login-row",
            BorderBrush = Ui.Brush("#2a3140"),
            BorderThickness = new(1),
            CornerRadius = new(4),
            Padding = new(8, 6),
            Child = Line(stack, buttons.ToArray()),
        };
    }

    /// <summary>
    /// Sets the Name and hands back the same button so it can be named inline while the list is
    /// built.
    /// </summary>
    private static Button Named(Button button, string name)
    {
        button.Name = name;
        return button;
    }

    private void Refresh()
    {
        // Both snapshots are read on every tick, whether or not anything is rebuilt.
        var rows = _host.LoginRows();
        var absent = _host.AbsentAccounts();
        // Ce qui compose l'écran : une mise à jour sans forme nouvelle ne
        // reconstruit rien (D254-27).
        var shape = string.Join("|", rows.Select(r => $"{r.Key}\u001F{r.State}\u001F{r.CarriesMarket}\u001F{string.Join(",", r.Accounts)}"))
                  + "#" + string.Join("|", absent.Select(a => a.Item1 + a.Item2));
        // Key, state, market flag and accounts are joined with the unit-separator character, and
        // absent accounts follow a '#'. Hint and System are not part of the shape, so on their own
        // they trigger no rebuild. With no rows and no absent accounts the shape is "#", which
        // never equals the initial empty string.
        if (shape == _shown && _list.Children.Count > 0) return;
        _shown = shape;

        // The list is rebuilt from scratch, so the buttons it held are replaced and lose their
        // focus.
        _list.Children.Clear();
        if (rows.Count == 0)
            _list.Children.Add(Ui.Label(Lang.T("Aucun identifiant Welteno connecté ni enregistré."), Ui.Dim, 12));
        foreach (var row in rows)
            _list.Children.Add(Row(_host, row));

        // The absent-accounts heading and explanation appear only when at least one such account
        // exists.
        if (absent.Count == 0) return;
        _list.Children.Add(Ui.Label(Lang.T("Comptes absents"), Ui.Dim, 12, FontWeight.SemiBold));
        _list.Children.Add(new TextBlock
        {
            Text = Lang.T("Encore attribués à une pastille, mais aucun identifiant enregistré ne les porte."),
            FontSize = 11, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap,
        });
        foreach (var (id, name) in absent)
        {
            var remove = Ui.Btn(Lang.T("Retirer"),
                Lang.T("Oublie ce compte : son nom, sa couleur et sa pastille. Il revient de lui-même si son identifiant se reconnecte."),
                () => _host.RemoveAbsentAccount(id));
            // Naming each remove button after the account id keeps the names distinct between
            // lines.
            remove.Name = "logins-absent-" + id;
            _list.Children.Add(Line(Ui.Label(name, Ui.Text, 12), remove));
        }
    }
}
