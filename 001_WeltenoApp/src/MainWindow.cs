/*
 * Builds the main window as a docked layout with bars around a central panel grid, all held in a
 * stack of layers. The layers are the dock, a home view that starts hidden, and a popup layer.
 * Host events drive the rest of the window: they show or hide the home view, open the academy and
 * replay windows, and move focus to panels.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Welteno.App.Views;
using Welteno.Host;
using Panel = Avalonia.Controls.Panel;
using Welteno.Protocol;

namespace Welteno.App;

/// <summary>
/// Fenetre principale de l'interface graphique : barre globale et barre de relecture en haut,
/// barre d'etat et avis en bas, grille de panneaux au centre.
/// </summary>
public sealed class MainWindow : Window
{
    private readonly HostController _host;

    public MainWindow(HostController host, AppShell shell)
    {
        _host = host;
        Title = AppInfo.IsDemo ? Lang.T($"{"Squirrel X"} {AppInfo.Version} — Version de démonstration") : $"Squirrel X {AppInfo.Version} — Order Flow";
        Icon = Ui.AppIcon;
        Width = 1600; Height = 950; MinWidth = 900; MinHeight = 600;
        WindowState = WindowState.Maximized; Background = Ui.Brush("#0e1116");

        // LastChildFill gives the grid, added last, all space the bars leave; adding it earlier
        // would let a bar fill instead.
        var dock = new DockPanel { LastChildFill = true };
        var toolbar = new GlobalToolbar(host);
        var status = new StatusBarView(host);
        var notices = new NoticesView(host);
        var replayBar = new ReplayBar(host);
        // Bars docked on one side stack in add order: the toolbar sits above the replay bar, and
        // status lies nearer the bottom edge than notices.
        DockPanel.SetDock(toolbar, Dock.Top);
        DockPanel.SetDock(replayBar, Dock.Top);
        DockPanel.SetDock(status, Dock.Bottom);
        DockPanel.SetDock(notices, Dock.Bottom);
        dock.Children.Add(toolbar);
        dock.Children.Add(replayBar);
        dock.Children.Add(status);
        dock.Children.Add(notices);
        var main = new WorkspaceGridView(host, "main");   // grille principale
        dock.Children.Add(main);
        var home = new HomeView(host) { IsVisible = false };
        home.EnterRequested += () => home.IsVisible = false;
        host.HomeRequested += () => home.IsVisible = true;

        host.AcademyRequested += lesson => AcademyWindow.Open(host, this, lesson);
        host.ReplayReportReady += report =>
        {
            // ToList copies first because Close alters OwnedWindows; this leaves one report window
            // open.
            foreach (var w in OwnedWindows.OfType<ReplayReportWindow>().ToList()) w.Close();
            new ReplayReportWindow(report, () => ReplayHistoryWindow.Open(host, this)).Show(this);
        };
        host.WorkspaceRequested += () =>
        {
            home.IsVisible = false;
            this.Activate();                // et la ramene a l'avant
        };
        host.PanelFocusRequested += id =>
        {
            // Every matching panel is focused in turn, so with duplicate ids the last one keeps
            // focus.
            foreach (var p in this.GetVisualDescendants().OfType<PanelView>())
                if (p.Model.Id == id) p.Focus();
        };

        // A Panel draws its children in add order, so home covers the dock and the popup layer
        // covers both.
        var panels = new Panel();
        panels.Children.Add(dock);
        panels.Children.Add(home);
        panels.Children.Add(new EconPopupLayer(host));
        Content = panels;
    }
}
