/*
 * Hosts a liquidity map inside a panel tile and wires it to the host in both directions. Map
 * gestures (zoom, seconds per column, the fixed-map toggle) never change the map directly: each
 * writes a new copy of the panel's Look into the workspace through host.ChangeWorkspace, and
 * OnPanelUpdated then copies the stored Look back onto the map and the toggle. Trading gestures on
 * the map are forwarded to the host with the tile's product and account. Refresh rebuilds
 * overlays, order lines and exit buttons from host state, then pushes the product's market state
 * and repaints.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>Liquidity map tile: settings strip (Carte fixe) plus a <see cref="BookmapView"/>.</summary>
public sealed class BookmapPanelView : PanelView
{
    private readonly BookmapView _map = new();
    private readonly ToggleButton _fixed;

    /// <summary>
    /// The model cast to its concrete record type; as a property it is read each time an event
    /// fires, so every edit starts from the Look stored at that moment rather than one captured in
    /// the constructor.
    /// </summary>
    private BookmapPanel Map => (BookmapPanel)Model;

    public BookmapPanelView(HostController host, BookmapPanel panel) : base(host, panel)
    {
        // The new tick range only reaches the map when OnPanelUpdated copies the workspace's Look
        // back into _map.Look.
        _map.ZoomChanged += ticks => host.ChangeWorkspace(host.Workspace.UpdatePanel(
            Map with { Look = Map.Look with { VisibleTicks = ticks } }));
        _map.SecondsChanged += seconds => host.ChangeWorkspace(host.Workspace.UpdatePanel(
            Map with { Look = Map.Look with { SecondsPerColumn = seconds } }));
        _fixed = new ToggleButton { Content = Lang.T("Carte fixe"), Name = "bookmap-fixed" };
        ToolTip.SetTip(_fixed, Lang.T("La carte ne suit plus le prix : seul le temps défile, ce qui évite le mouvement vertical permanent. « Recentrer » la remet une fois sur le prix actuel."));
        // Only a checked toggle means a fixed map: unchecked or indeterminate (null) both give
        // FollowPrice = true.
        _fixed.Click += (_, _) => host.ChangeWorkspace(host.Workspace.UpdatePanel(
            Map with { Look = Map.Look with { FollowPrice = _fixed.IsChecked != true } }));
        Controls.Children.Add(_fixed);
        var span = Ui.Label(Lang.T("depuis la connexion"), Ui.Dim, 11, FontWeight.Normal);
        ToolTip.SetTip(span, Lang.T("La carte de liquidité se construit à partir du carnet reçu : son historique couvre le temps passé connecté. Molette sur la carte : secondes par colonne. Molette sur les prix : plage de prix. Clic maintenu : déplacer la carte, bouton Recentrer pour revenir."));
        Controls.Children.Add(span);
        AddTradeBar();
        _map.PriceRightClicked += price =>
        {
            // The trade menu opens at the clicked price with the current order lines for this
            // product and account, and the product's tick size for price steps.
            TradeMenu.Show(_map, Host, Model.Product, price, OrderLine.From(Host.TradingFor(Model.Product, Account)), Host.Store.Product(Model.Product).TickSize, Account, TicketScope);
        };
        _map.OrderMoved += (basket, price) => Host.MoveOrder(Model.Product, basket, price, Account);
        // A basket string that does not parse back into a product and level is ignored, so no
        // alert is removed.
        _map.AlertRemoved += basket => { if (AlertBasket.TryParse(basket, out var product, out var level)) Host.RemoveAlert(product, level); }; // the × on a level alert
        _map.OrderCancelRequested += basket => Host.CancelOrder(basket, Account); // a resting entry limit: drag → drop back, the map cancels it
        _map.ExitPlaced += (plan, target, price) =>
        {
            // The button knows its own lifecycle: a planned exit waits for the entry (bracket), a static one acts immediately.
            if (plan.Basket is { } basket)
            {
                Host.PlaceEntryExit(Model.Product, basket, target, price, Account);
            }
            else
            {
                Host.PlaceExit(Model.Product, target, price, Account);
            }
        };
        SetBody(_map);
    }

    protected override void OnPanelUpdated()
    {
        // Setting IsChecked from code does not raise Click, so syncing the toggle here does not
        // write the workspace again.
        _map.Look = Map.Look;
        _fixed.IsChecked = !Map.Look.FollowPrice;
        _map.InvalidateVisual();
    }

    protected override void Refresh()
    {
        UiTrace.Mark("BookmapPanelView.Refresh " + Model.Product);
        var state = Host.Store.Product(Model.Product);
        SetContract(state.Contract);
        // The indicators drawn on the map: only the ones anchored on the map's own instrument, or on the macro index it follows.
        var chartOverlays = Host.Overlays.For(Model.Product, ViewTarget.Bookmap);
        _map.SetOverlays(chartOverlays, StudyOverlays.Markers(chartOverlays, state,
            study => Host.BookActsFor(Studies.SourceOf(study, Model.Product), study),
            overlay => Host.StackedFor(Studies.SourceOf(overlay.Study, Model.Product), overlay.Timeframe, overlay.Study),
            overlay => Host.VolumeNodesFor(Studies.SourceOf(overlay.Study, Model.Product), overlay.Study),
            _ => Host.GexFor(Model.Product), // the whole series: the tile picks its own date under the cursor
            study => Host.PairSignal(Model.Product, study),
            study => Host.BurnLineFor(Model.Product, study, Account),
            overlay => Host.LiquidityVoidsFor(Studies.SourceOf(overlay.Study, Model.Product), overlay.Timeframe, overlay.Study),
            overlay => Host.DeepTradesFor(Studies.SourceOf(overlay.Study, Model.Product), overlay.Timeframe, overlay.Study)));
        var trading = Host.TradingFor(Model.Product, Account);
        // With PositionAtFlat set, the trading view is replaced by its AtFlat form before order
        // lines and exit buttons are derived from it, so both use the same view.
        if (((BookmapPanel)Model).Look.PositionAtFlat)
        {
            trading = trading.AtFlat();
        }
        _map.OrderLines = OrderLine.For(Host, Model.Product, trading);
        _map.Exits = ExitButtons.For(Host, trading);
        // State is pushed after overlays, order lines and exits are set, so the following repaint
        // draws them together.
        _map.Push(state);
        _map.InvalidateVisual();
    }

    public override void Release()
    {
        // The base release runs first, then the map is disposed.
        base.Release();
        _map.Dispose();
    }
}
