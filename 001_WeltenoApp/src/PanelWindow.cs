/*
 * Builds a secondary window for the panels that the host workspace places under one window id. It
 * has a compact status bar and a screen button across the top, with the workspace grid below. The
 * size and position come from saved bounds if they still overlap one of the owner's screens;
 * otherwise it uses a default size offset from the owner. The title is rebuilt on every
 * WorkspaceChanged event. On closing, the window unsubscribes, saves its bounds and reports only
 * closes that did not come through CloseProgrammatically.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.Protocol;
using Panel = Welteno.Host.Panel;
using Ui = Welteno.App.Views.Ui;

namespace Welteno.App;

/// <summary>
/// Fenêtre d'un panneau détaché : son bloc autonome — barre d'état, bouton vidéo, puis la grille des
/// panneaux de la fenêtre. Fermer cette fenêtre à la main est signalé à l'hôte.
/// </summary>
public sealed class PanelWindow : Window
{
    private readonly HostController _host;
    private readonly string _windowId;
    private bool _programmaticClose;

    public PanelWindow(HostController host, string windowId, WindowBounds bounds, Window owner)
    {
        _host = host;
        _windowId = windowId;
        // This is true only when the window holds at least one panel and every panel is a Journal.
        // An empty window gets the 520×760 default. ToList lets the count and the check share one
        // enumeration.
        bool broadcastOnly = host.Workspace.PanelsIn(windowId).ToList() is { Count: > 0 } panels
                             && panels.All(p => p.Kind == PanelKind.Journal);
        Width = broadcastOnly ? 1240 : 520;
        Height = broadcastOnly ? 820 : 760;
        MinWidth = 240;
        MinHeight = 200;
        Background = Ui.Brush("#0e1116");
        Icon = Ui.AppIcon;
        WindowStartupLocation = WindowStartupLocation.Manual;
        // Saved bounds replace the defaults only when they pass IsVisibleOnScreen. Fractional left
        // and top values are truncated to whole pixels.
        if (bounds is not null && IsVisibleOnScreen(bounds, owner))
        {
            Position = new PixelPoint((int)bounds.Left, (int)bounds.Top);
            Width = bounds.Width;
            Height = bounds.Height;
        }
        else if (owner is not null)
        {
            // The window opens 80 pixels right of and below the owner. With no owner and unusable
            // bounds, Position is never set.
            Position = new PixelPoint(owner.Position.X + 80, owner.Position.Y + 80);
        }

        var root = new DockPanel();
        var top = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
        top.Children.Add(new StatusBarView(host, compact: true));
        // A function is passed instead of a fixed string, so the hyphen-joined kind-product text
        // reflects the panels present when it is called.
        var window = new ScreenButton(host, Lang.T("Filme uniquement cette fenêtre en vidéo (sans son)"),
                                      () => string.Join("-", host.Workspace.PanelsIn(windowId)
                                          .Select(p => $"{Panel.KindLabel(p.Kind)}-{p.Product}")));
        Grid.SetColumn(window, 1);
        top.Children.Add(window);
        DockPanel.SetDock(top, Dock.Top);
        root.Children.Add(top);
        // As the last DockPanel child without a dock setting, the grid fills the space left under
        // the top bar.
        root.Children.Add(new WorkspaceGridView(host, windowId));
        Content = root;
        UpdateTitle();
        host.WorkspaceChanged += UpdateTitle;
        Closing += (_, _) =>
        {
            host.WorkspaceChanged -= UpdateTitle;
            // Bounds are saved only in the Normal state, so a maximized or minimized size is never
            // stored.
            if (WindowState == WindowState.Normal)
                host.SaveWindowBounds(windowId,
                    new WindowBounds(Position.X, Position.Y, Width, Height));
            if (!_programmaticClose)
                host.OnPanelWindowClosedByUser(windowId);
        };
    }

    /// <summary>
    /// true si la fenêtre est sur un écran (sinon on retombe à l'emplacement par défaut).
    /// </summary>
    private static bool IsVisibleOnScreen(WindowBounds b, Window owner)
    {
        // Bounds that are too small are rejected before any screen test, for example a width of
        // 140.
        if (b.Width < 150 || b.Height < 100) return false;
        var screens = owner?.Screens;
        if (screens is null) return false;
        // The comparisons are strict, so bounds that only touch a working area do not count. For
        // example, Left 1920 against an area ending at 1920 fails.
        return screens.All.Any(s => b.Left < s.WorkingArea.Right && b.Left + b.Width > s.WorkingArea.X
                                    && b.Top < s.WorkingArea.Bottom && b.Top + b.Height > s.WorkingArea.Y);
    }

    private void UpdateTitle()
    {
        // Accounts and Journal panels show only their kind label; other panels also show their
        // product. Entries are joined with " · ".
        string names = string.Join(" · ", _host.Workspace.PanelsIn(_windowId)
            .Select(p => p.Kind is PanelKind.Accounts or PanelKind.Journal ? Panel.KindLabel(p.Kind)
                                                                          : $"{Panel.KindLabel(p.Kind)} {p.Product}"));
        Title = "Squirrel X — " + names;
    }

    /// <summary>
    /// Fermeture par le code, pas par le clic utilisateur : n'appelle pas
    /// <c>OnPanelWindowClosedByUser</c>.
    /// </summary>
    public void CloseProgrammatically()
    {
        // The flag must be set before Close, because the Closing handler reads it to skip
        // OnPanelWindowClosedByUser.
        _programmaticClose = true;
        Close();
    }
}
