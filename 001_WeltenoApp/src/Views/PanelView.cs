using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Welteno.Host;
using Welteno.MarketData.Trading;
using Panel = Welteno.Host.Panel;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// La tuile d'un panneau : un en-tête (type, produit, contrat, réglages de la sous-classe, lien, ⚙, détacher, ×),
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
    private readonly Button _link;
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
        _link = Ui.Btn("", null, ShowLinkMenu);
        _link.Name = "panel-link";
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
        var right = Ui.Row(_contract, _link, _customize, _detach, close);
        DockPanel.SetDock(right, Dock.Right);
        header.Children.Add(right);
        // The left row takes what the right group leaves and is cut there, so it never covers ⚙, ↗ or ×.
        var left = Ui.Row(_kind, _product, Controls);
        left.ClipToBounds = true;
        header.Children.Add(left);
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
            ShowLink();
            OnPanelUpdated();
            RequestRefresh();
        };
        DetachedFromVisualTree += (_, _) => Unsubscribe();
        AddHandler(KeyDownEvent, OnShortcut, Avalonia.Interactivity.RoutingStrategies.Tunnel);
    }

    /// <summary>
    /// Les raccourcis de Réglages › Raccourcis, pour le panneau qui a le focus et qui a un ticket :
    /// une touche seule, jamais pendant la saisie d'un texte ni avec Ctrl ou Alt, rien quand ils sont désactivés.
    /// </summary>
    private void OnShortcut(object? sender, KeyEventArgs e)
    {
        if (_tradeBar is null || e.Source is TextBox || (e.KeyModifiers & (KeyModifiers.Control | KeyModifiers.Alt)) != 0
            || Host.Shortcuts.ActionOf(e.Key.ToString()) is not { } action) return;
        var (product, ticket, bbo) = (Model.Product, Host.TicketOf(TicketScope), Host.Store.Product(Model.Product).Bbo);
        switch (action)
        {
            case ShortcutAction.BuyMarket or ShortcutAction.SellMarket:
                Host.PlaceOrder(product, action == ShortcutAction.BuyMarket ? OrderSide.Buy : OrderSide.Sell, null, null, Account, TicketScope, OrderOrigin($"raccourci {action}"));
                break;
            case ShortcutAction.BuyAtBid when bbo?.Bid is { } bid:
                Host.PlaceOrder(product, OrderSide.Buy, bid, OrderKind.Limit, Account, TicketScope, OrderOrigin($"raccourci {action}"));
                break;
            case ShortcutAction.SellAtAsk when bbo?.Ask is { } ask:
                Host.PlaceOrder(product, OrderSide.Sell, ask, OrderKind.Limit, Account, TicketScope, OrderOrigin($"raccourci {action}"));
                break;
            case ShortcutAction.CancelOrders: Host.CancelProductOrders(product, Account); break;
            case ShortcutAction.Flat: Host.FlattenProduct(product, Account); break;
            case ShortcutAction.FlatAll: Host.FlattenEverything(); break;
            case ShortcutAction.QuantityUp or ShortcutAction.QuantityDown:
                Host.SetTicket(TicketScope, ticket with { Quantity = Math.Clamp(ticket.Quantity + (action == ShortcutAction.QuantityUp ? 1 : -1), 1, 10_000) });
                break;
            case ShortcutAction.TimeframeUp or ShortcutAction.TimeframeDown when Model is ChartPanel chart:
                var timeframes = Host.AllTimeframes.ToList();
                var at = timeframes.IndexOf(chart.Timeframe) + (action == ShortcutAction.TimeframeUp ? 1 : -1);
                Host.ChangeWorkspace(Host.Workspace.UpdatePanel(chart with { Timeframe = timeframes[Math.Clamp(at, 0, timeframes.Count - 1)] }));
                break;
            default: return;
        }
        e.Handled = true;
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

    /// <summary>
    /// Les teintes de lien, « aucun » en tête, chacune dans sa couleur, celle de <paramref name="current"/> cochée.
    /// </summary>
    internal static IEnumerable<Control> LinkItems(string? current, string none, Action<string?> choose) =>
        PanelLinks.All.Select(l => (Key: (string?)l.Key, l.Label, Brush: Avalonia.Media.Brush.Parse(l.Hex)))
            .Prepend((null, none, Ui.Dim))
            .Select(l =>
            {
                var item = Choice("● " + l.Label, l.Key == current, () => choose(l.Key));
                item.Foreground = l.Brush;
                return item;
            });

    /// <summary>Un choix parmi d'autres du menu, coché quand il est le choix en cours.</summary>
    private static MenuItem Choice(string header, bool chosen, Action choose)
    {
        var item = TradeMenu.Item(header, choose);
        item.ToggleType = MenuItemToggleType.Radio;
        item.IsChecked = chosen;
        return item;
    }

    /// <summary>
    /// Le menu du lien : sa teinte, puis, lié, le compte que ce lien trade.
    /// </summary>
    private void ShowLinkMenu()
    {
        var items = LinkItems(Model.Link, Lang.T("Aucun lien (compte démo)"),
            link => Host.ChangeWorkspace(Host.Workspace.SetLink(Model.Id, link))).ToList();
        if (Model.Link is { } linked)
        {
            items.Add(new Separator());
            items.Add(new MenuItem { Header = Lang.T($"Compte du lien {PanelLinks.Find(linked)?.Label}"), IsEnabled = false });
            items.AddRange(Host.AccountChoices().Select(c => Choice(c.Label, c.Id == Account, () => Host.SetLinkAccount(linked, c.Id))));
        }
        var menu = new ContextMenu { ItemsSource = items, Name = "panel-link-menu" };
        _link.ContextMenu = menu;
        menu.Closed += (_, _) => _link.ContextMenu = null;
        menu.Open(_link);
    }

    /// <summary>
    /// Le bouton du lien, dans la couleur du lien, et le compte qu'il trade en bulle. Un panneau sans
    /// produit n'a pas de lien, un graphique cash n'en prend pas.
    /// </summary>
    private void ShowLink()
    {
        _link.IsVisible = _product.IsVisible && Model is not ChartPanel { IsCash: true };
        var link = PanelLinks.Find(Model.Link);
        _link.Content = link is null ? "○" : "●";
        _link.Foreground = link is { } l ? Avalonia.Media.Brush.Parse(l.Hex) : Ui.Dim;
        ToolTip.SetTip(_link, link is { } found
            ? Lang.T($"Lien {found.Label} : trade {Host.AccountLabel(Account)}")
            : Lang.T("Sans lien : trade le compte démo. Cliquer pour lier le panneau"));
    }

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
        ShowLink();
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
            // The link's account may have changed with the trading.
            ShowLink();
            Refresh();
        }, DispatcherPriority.Background);
    }
}
