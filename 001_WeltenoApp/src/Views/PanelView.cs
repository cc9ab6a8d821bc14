using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Welteno.Host;
using Panel = Welteno.Host.Panel;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// La tuile d'un panneau : un en-tête (type, produit, contrat, réglages de la sous-classe, ⚙, détacher, ×),
/// la barre d'ordres quand la sous-classe en a une, et son corps. Elle se redessine quand le
/// produit, ses bougies ou le trading changent, une fois par passe du fil d'interface.
/// </summary>
public abstract class PanelView : Border
{
    protected HostController Host { get; }

    /// <summary>Le panneau tel que l'espace de travail le décrit à présent.</summary>
    public Panel Model { get; private set; }

    public PanelKind Kind => Model.Kind;

    /// <summary>Les réglages propres à la sous-classe, dans l'en-tête.</summary>
    protected StackPanel Controls { get; } = new() { Orientation = Orientation.Horizontal, Spacing = 4 };

    private readonly DockPanel _root = new();
    private readonly ContentControl _body = new();
    private readonly TextBlock _kind;
    private readonly Button _product;
    private readonly Button _customize;
    private readonly Button _detach;
    private PanelSettingsWindow? _settingsWindow;
    private readonly TextBlock _contract = Ui.Label("", Ui.Dim);
    private TradeBar? _tradeBar;
    private bool _refreshPosted;
    private bool _attached;

    protected PanelView(HostController host, Panel panel)
    {
        Host = host;
        Model = panel;
        Name = "panel-" + panel.Id;
        Background = Ui.Bar;
        BorderBrush = Ui.Border;
        BorderThickness = new Thickness(1);
        CornerRadius = new CornerRadius(14);
        ClipToBounds = true;

        _kind = Ui.Label("⠿ " + Panel.KindLabel(panel.Kind), Ui.Text, 12, Avalonia.Media.FontWeight.SemiBold);
        _kind.Cursor = new Cursor(StandardCursorType.SizeAll);
        ToolTip.SetTip(_kind, Lang.T("Glisser pour déplacer le panneau"));
        _kind.PointerPressed += (_, e) =>
        {
            if (Grid() is not { } grid) return;
            grid.BeginDrag(Model.Id);
            e.Pointer.Capture(_kind);
        };
        _kind.PointerMoved += (_, e) => { if (Grid() is { } grid && e.Pointer.Captured == _kind) grid.DragTo(e.GetPosition(grid)); };
        _kind.PointerReleased += (_, e) =>
        {
            if (Grid() is not { } grid || e.Pointer.Captured != _kind) return;
            e.Pointer.Capture(null);
            grid.Drop(e.GetPosition(grid));
        };

        _product = Ui.Btn(panel.Product, Lang.T("Changer de produit"), () =>
            new InstrumentPickerWindow(Host, Model.Product,
                product => Host.ChangeWorkspace(Host.Workspace.ChangeProduct(Model.Id, product))).Show());
        _product.Name = "panel-product";
        _customize = Ui.Btn("⚙", Lang.T("Réglages du panneau"), () =>
        {
            // One settings window per panel: it follows the panel through Update.
            if (_settingsWindow is { } open) { open.Activate(); return; }
            var window = _settingsWindow = new PanelSettingsWindow(Host, Model);
            window.Closed += (_, _) => { if (_settingsWindow == window) _settingsWindow = null; };
            if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner); else window.Show();
        });
        _detach = Ui.Btn("↗", Lang.T("Détacher le panneau dans sa propre fenêtre"),
            () => Host.ChangeWorkspace(Host.Workspace.DetachPanel(Model.Id).Workspace, true));
        _detach.Name = "panel-detach";
        _detach.IsVisible = panel.Window == Workspace.MainWindow;
        var close = Ui.Btn("×", Lang.T("Fermer le panneau"), () => Host.ChangeWorkspace(Host.Workspace.RemovePanel(Model.Id)));

        var header = new DockPanel { Margin = new Thickness(8, 4), LastChildFill = true };
        var right = Ui.Row(_contract, _customize, _detach, close);
        DockPanel.SetDock(right, Dock.Right);
        header.Children.Add(right);
        header.Children.Add(Ui.Row(_kind, _product, Controls));
        DockPanel.SetDock(header, Dock.Top);
        _root.Children.Add(header);
        _root.Children.Add(_body);
        Child = _root;

        AttachedToVisualTree += (_, _) =>
        {
            _attached = true;
            Host.Store.ProductChanged += OnProductChanged;
            Host.Store.SeriesChanged += OnSeriesChanged;
            Host.TradingChanged += RequestRefresh;
            OnPanelUpdated();
            RequestRefresh();
        };
        DetachedFromVisualTree += (_, _) => Unsubscribe();
    }

    /// <summary>La vue qui convient au type du panneau.</summary>
    public static PanelView Create(HostController host, Panel panel) => panel switch
    {
        ChartPanel p => new ChartPanelView(host, p),
        DomPanel p => new DomPanelView(host, p),
        TapePanel p => new TapePanelView(host, p),
        AccountsPanel p => new AccountsPanelView(host, p),
        JournalPanel p => new JournalPanelView(host, p),
        OptionsPanel p => new OptionsPanelView(host, p),
        GaugePanel p => new GaugePanelView(host, p),
        BookmapPanel p => new BookmapPanelView(host, p),
        _ => throw new ArgumentException($"panneau de type inconnu : {panel.Kind}", nameof(panel)),
    };

    /// <summary>Le compte sur lequel ce panneau trade : celui de son lien, la démo sans lien.</summary>
    protected string Account => Host.AccountOfLink(Model.Link);

    /// <summary>Le ticket d'ordres du panneau : celui de son lien, le ticket commun sans lien.</summary>
    protected string? TicketScope => Model.Link;

    /// <summary>D'où vient un ordre, pour le journal : le panneau, son produit, puis le geste.</summary>
    protected string OrderOrigin(string gesture) => $"{Panel.KindLabel(Model.Kind)} {Model.Product}, {gesture}";

    protected void SetBody(Control body) => _body.Content = body;

    /// <summary>Le contrat en cours du produit, affiché dans l'en-tête.</summary>
    protected void SetContract(string? contract) => _contract.Text = contract ?? "";

    protected void HideProduct() => _product.IsVisible = false;

    protected void HideCustomize() => _customize.IsVisible = false;

    protected void HideKind() => _kind.IsVisible = false;

    /// <summary>La barre d'ordres du panneau, sous l'en-tête, déployée selon le panneau.</summary>
    protected void AddTradeBar()
    {
        _tradeBar = new TradeBar(Host, () => Model.Product, () => Account, () => TicketScope) { IsVisible = Model.TradeOpen };
        DockPanel.SetDock(_tradeBar, Dock.Top);
        _root.Children.Insert(1, _tradeBar);
        // The strip folds and unfolds from the header; the panel keeps the choice.
        var fold = Ui.Btn("⇅", Lang.T("Déplier ou replier la barre d'ordres"),
            () => Host.ChangeWorkspace(Host.Workspace.UpdatePanel(Model with { TradeOpen = !Model.TradeOpen })));
        fold.Name = "panel-trade-fold";
        Controls.Children.Insert(0, fold);
    }

    /// <summary>Le panneau a changé dans l'espace de travail : même vue, nouveaux réglages.</summary>
    public void Update(Panel panel)
    {
        Model = panel;
        _product.Content = panel.Product;
        _detach.IsVisible = panel.Window == Workspace.MainWindow;
        _settingsWindow?.Update(panel);
        if (_tradeBar is not null) _tradeBar.IsVisible = panel.TradeOpen;
        if (!_attached) return;
        // The bar follows the trading events by itself; a new product or link is not one of them.
        _tradeBar?.Refresh();
        OnPanelUpdated();
        RequestRefresh();
    }

    /// <summary>Appelé quand <see cref="Model"/> change (et à l'attache) : la sous-classe reprend ses réglages.</summary>
    protected virtual void OnPanelUpdated() { }

    /// <summary>Relit les données du produit et redessine.</summary>
    protected abstract void Refresh();

    /// <summary>La vue quitte l'espace de travail : plus d'abonnement à l'hôte.</summary>
    public virtual void Release()
    {
        Unsubscribe();
        // The view no longer follows the panel, so neither does its settings window.
        _settingsWindow?.Close();
        if (Parent is Avalonia.Controls.Panel parent) parent.Children.Remove(this);
    }

    private void Unsubscribe()
    {
        _attached = false;
        Host.Store.ProductChanged -= OnProductChanged;
        Host.Store.SeriesChanged -= OnSeriesChanged;
        Host.TradingChanged -= RequestRefresh;
    }

    private WorkspaceGridView? Grid() => this.FindAncestorOfType<WorkspaceGridView>();

    private void OnProductChanged(string product)
    {
        if (product == Model.Product) RequestRefresh();
    }

    private void OnSeriesChanged(string product, int timeframe)
    {
        if (product == Model.Product) RequestRefresh();
    }

    /// <summary>Un seul rafraîchissement par passe, quel que soit le nombre de changements reçus.</summary>
    private void RequestRefresh()
    {
        if (_refreshPosted) return;
        _refreshPosted = true;
        Dispatcher.UIThread.Post(() =>
        {
            _refreshPosted = false;
            if (!_attached) return;
            Refresh();
        }, DispatcherPriority.Background);
    }
}
