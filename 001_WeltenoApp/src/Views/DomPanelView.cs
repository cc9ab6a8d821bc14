using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Host;
using Welteno.Protocol;
using BookState = Welteno.OrderBook.BookState;

namespace Welteno.App.Views;

/// <summary>
/// La carte DOM : toutes ses lignes — l'échelle, les couches— sont son affaire et bougent à l'intérieur.
///
/// Le carnet répond en millisecondes, mais il ne <i>défile</i> pas à sa cadence : la vue reste posée
/// le temps que la souris travaille le modèle ; sans interaction, elle rejoint le prix courant.
/// </summary>
public sealed class DomPanelView : PanelView
{
    private readonly DomView _dom;
    private readonly ScrollBar _bar;
    private readonly TextBlock _counts;
    private readonly ToggleButton _center;
    private readonly Border _state;
    private readonly TextBlock _stateText;
    private readonly Border _warning;
    private readonly TextBlock _warningText;

    // Le footprint est calculé depuis les transactions à chaque rafraîchissement : on le calcule
    // au plus à 5 Hz.
    private UiFootprintCandle? _footprint;
    private DateTime _footprintAt;

    private readonly FootprintHold _hold = new();
    private bool _holdLoaded;

    // L'instant du dernier vidage de la colonne Analyse.
    private double _notesClearedAt;

    private string HoldKey => $"dom.footprint.since.{Model.Id}";

    public DomPanelView(HostController host, DomPanel panel) : base(host, panel)
    {
        _dom = new DomView { Name = "dom" };
        _dom.LeftClicked += OnLeftClick;
        _dom.RightClicked += OnRightClick;
        _dom.FollowingChanged += OnFollowingChanged;
        _dom.FootprintMenuRequested += ShowFootprintMenu;
        _dom.FootprintResetRequested += OnFootprintReset;
        _dom.OrderMoved += OnMoveOrder;
        _dom.OrderCancelRequested += OnCancelOrder;
        _dom.NotesMenuRequested += ShowNotesMenu;
        _dom.FlowMenuRequested += ShowFlowMenu;
        _dom.ColumnOrderChanged += OnColumnOrder;
        _dom.ColumnWidthsChanged += OnColumnWidths;

        _center = new ToggleButton { Content = Lang.T("Centrer"), IsChecked = true, Name = "dom-center" };
        ToolTip.SetTip(_center, Lang.T("Ramène l'échelle sur le prix courant ; elle le suit ensuite jusqu'au prochain coup de molette"));
        _center.Click += OnCenterClick;
        _counts = Ui.Label("", Ui.Dim, 11);
        _stateText = Ui.Label("", Ui.Dim, 11);
        _state = new Border { CornerRadius = new Avalonia.CornerRadius(8), Padding = new Avalonia.Thickness(6, 1), Child = _stateText };
        var price = Ui.Btn("$", Lang.T("Menu d'ordres au dernier prix"), () =>
        {
            if (Host.Store.Product(Model.Product).Tape is { Length: > 0 } tape) OnPriceMenu(tape[0].P);
        });
        foreach (var c in new Control[] { _center, _state, _counts, price }) Controls.Children.Add(c);
        AddTradeBar();

        _warningText = new TextBlock { FontSize = 11, Foreground = Ui.Brush("#f0b429"), TextWrapping = TextWrapping.Wrap };
        _warning = new Border { Background = Ui.Brush("#33291a"), Padding = new Avalonia.Thickness(8, 3), Child = _warningText, IsVisible = false };
        var body = new DockPanel();
        DockPanel.SetDock(_warning, Dock.Top);
        body.Children.Add(_warning);
        body.Children.Add(_dom);
        SetBody(body);
    }

    /// Le footprint de la bougie courante.
    private UiFootprintCandle? CurrentFootprint(int tf, long now) =>
        Host.Engine.BuildFootprint(Model.Product, tf, now - now % tf, now - now % tf).Candles.LastOrDefault();

    /// <summary>Vide le footprint tout de suite : marque le présent, et donc déclenche le report.</summary>
    public void ClearFootprint()
    {
        var p = Host.Store.Product(Model.Product);
        if (p.Tape.Length == 0) return;
        var tf = Dom.Look.FootprintTimeframe;
        // Tape timestamps are divided by 1000 to reach the unit the footprint timeframe counts in;
        // the tape's first entry is taken as the present.
        var at = (long)(p.Tape[0].T / 1000.0);
        // The hold key joins contract and timeframe, so a roll or a new timeframe gives another
        // key.
        _hold.Reset(at, CurrentFootprint(tf, at), tf, $"{p.Contract}|{tf}");
        _holdLoaded = true;
        // The instant is saved invariant so the parse in Analysis reads it back on any culture.
        Host.SetUiValue(HoldKey, at.ToString(System.Globalization.CultureInfo.InvariantCulture));
        // Resetting the throttle time makes the next Refresh rebuild the footprint at once instead
        // of waiting out the 200 ms.
        _footprintAt = DateTime.MinValue;
        Refresh();
    }

    /// <summary>
    /// Le clic droit sur le footprint : <i>Garder jusqu'à la remise à zéro</i> et le vidage d'un coup.
    /// L'instant des dernières remises à zéro est mémorisé sous <c>dom.footprint.since.{Id}</c> : un
    /// redémarrage ne rebâtit pas depuis bien plus tôt que l'instant.
    /// </summary>
    private void ShowFootprintMenu()
    {
        var hold = new MenuItem
        {
            Header = Lang.T("Garder jusqu'à la remise à zéro"),
            ToggleType = MenuItemToggleType.CheckBox,
            IsChecked = Dom.Look.FootprintHold,
            Name = "footprint-hold"
        };
        hold.Click += (_, _) => Host.ChangeWorkspace(Host.Workspace.UpdatePanel(
            Dom with { Look = Dom.Look with { FootprintHold = !Dom.Look.FootprintHold } }));
        var clear = new MenuItem { Header = Lang.T("Vider le footprint"), IsEnabled = Dom.Look.FootprintHold, Name = "footprint-clear" };
        clear.Click += (_, _) => ClearFootprint();
        var menu = new ContextMenu { ItemsSource = new Control[] { clear, hold }, Name = "footprint-menu" };
        // The menu is attached only while open and detached on close, so a plain right click
        // elsewhere on the ladder opens no stale menu.
        _dom.ContextMenu = menu;
        menu.Closed += (_, _) => _dom.ContextMenu = null;
        menu.Open(_dom);
    }

    /// <summary>
    /// Le clic droit sur la colonne Analyse : son vidage, sans autres cases.
    /// </summary>
    private void ShowNotesMenu()
    {
        var clear = new MenuItem { Header = Lang.T("Vider les repères (Deep Trades, actes sur le carnet)"), Name = "notes-clear" };
        clear.Click += (_, _) => ClearNotes();
        var menu = new ContextMenu { ItemsSource = new Control[] { clear }, Name = "notes-menu" };
        _dom.ContextMenu = menu;
        menu.Closed += (_, _) => _dom.ContextMenu = null;
        menu.Open(_dom);
    }

    /// <summary>Marque l'instant du vidage : les repères antérieurs ne reviennent pas.</summary>
    internal void ClearNotes()
    {
        var p = Host.Store.Product(Model.Product);
        // With an empty tape the wall clock stands in, in the same seconds unit as the tape times.
        _notesClearedAt = p.Tape is { Length: > 0 } tape ? tape[0].T / 1000.0 : DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0;
        Refresh();
    }

    /// <summary>
    /// Le clic droit sur la colonne Flux : son vidage, d'un coup.
    /// </summary>
    private void ShowFlowMenu()
    {
        var clear = new MenuItem
        {
            Header = Lang.T("Vider la colonne Flux"),
            IsEnabled = _dom.FlowCount > 0,
            Name = "flow-clear"
        };
        clear.Click += (_, _) => _dom.ClearFlow();
        var menu = new ContextMenu { ItemsSource = new Control[] { clear }, Name = "flow-menu" };
        _dom.ContextMenu = menu;
        menu.Closed += (_, _) => _dom.ContextMenu = null;
        menu.Open(_dom);
    }

    private DomPanel Dom => (DomPanel)Model;

    protected override void OnPanelUpdated()
    {
        // Le groupement et l'apparence changent l'échelle.
        _dom.SetLook(Dom.Look);
        _counts.IsVisible = Dom.Look.ShowLevelCounts;
    }

    private void OnClick(bool right, double price, DomColumn column)
    {
        var product = Model.Product;
        var trading = Host.TradingFor(product, Account);
        var state = Host.Store.Product(product);
        var group = Math.Max(1, Dom.Look.GroupTicks);
        var tickSize = state.TickSize;
        var bucket = tickSize * group;
        var key = Ladder.RowKey(price, tickSize, group);

        // Ce qui est déjà posé sur ce prix, sur cette ligne du carnet (un regroupement peut réunir deux prix).
        var onLevel = trading.Orders.Where(o => o.Level is { } l && Ladder.RowKey(l, tickSize, group) == key
            && (column != DomColumn.BidOrders || o.Side == OrderSide.Buy)
            && (column != DomColumn.AskOrders || o.Side == OrderSide.Sell)).ToList();

        // The last trade price is passed only when the tape has a trade; an empty tape gives null.
        // atPosition needs a non-zero net and the average price on this same grouped row.
        var action = DomClicks.Resolve(Dom.Look, right, column, price,
            state.Tape is { Length: > 0 } tape ? tape[0].P : null,
            onOrder: onLevel.Count > 0,
            onPosition: trading.Net != 0 && Ladder.RowKey(trading.AvgPrice, tickSize, group) == key);

        // The alert goes at the start of the row, key times bucket, not at the clicked price: with
        // tick 0.25 and group 4, key 400 gives 100.00.
        if (action == DomClickAction.Alert) { Host.ToggleAlert(product, key * bucket); return; }

        // With nothing on the row, a cancel click falls through to the checks below instead of
        // opening an empty chooser.
        if (action == DomClickAction.Quantity && onLevel.Count > 0)
        {
            // Un prix peut avoir plusieurs ordres (OCO, Bracket) : on les choisit, on ne les retire pas tous.
            TradeMenu.Quantities(Host, onLevel, Account).Open(_dom);
            return;
        }

        // Sans le trading à un clic, le clic droit ouvre le ticket.
        var toMenu = action == DomClickAction.Menu || (right
            && action != DomClickAction.None && !Host.Ticket.ClickTrading);
        if (toMenu) { TradeMenu.Show(_dom, Host, product, price, OrderLine.From(trading), bucket, Account, scope: TicketScope); return; }
        if (!Host.Ticket.ClickTrading) return; // sans le trading à un clic, la grille se contente de montrer.

        // Only the Ask column sells; every other column, bid and order columns included, buys.
        var side = column == DomColumn.Ask ? OrderSide.Sell : OrderSide.Buy;

        switch (action)
        {
            case DomClickAction.Market:
                Host.PlaceOrder(product, side, null, null, Account, TicketScope, OrderOrigin($"clic {(right ? "droit" : "gauche")} marché en colonne {column}"));
                break;
            case DomClickAction.Limit:
                Host.PlaceOrder(product, side, price, OrderKind.Limit, Account, TicketScope, OrderOrigin($"clic {(right ? "droit" : "gauche")} limite en colonne {column}"));
                break;
            case DomClickAction.Stop:
                Host.PlaceOrder(product, side, price, OrderKind.StopMarket, Account, TicketScope, OrderOrigin($"clic {(right ? "droit" : "gauche")} stop en colonne {column}"));
                break;
            case DomClickAction.Cancel:
                foreach (var o in onLevel) Host.CancelOrder(o.BasketId, Account);
                break;
            case DomClickAction.Reduce:
                // Only the first order on the row is reduced, in the order Orders lists them.
                if (onLevel.Count > 0) Host.ReduceOrder(onLevel[0].BasketId, Account, TicketScope);
                break;
            case DomClickAction.Close:
                Host.FlattenProduct(product, Account);
                break;
            case DomClickAction.Add:
                // Adding follows the sign of the net: long buys more, short sells more; flat does
                // nothing.
                if (trading.Net != 0) Host.PlaceOrder(product, trading.Net > 0 ? OrderSide.Buy : OrderSide.Sell, null, null, Account, TicketScope, OrderOrigin("clic ajout à la position"));
                break;
            case DomClickAction.ReducePosition:
                Host.ReducePosition(product, Account, TicketScope);
                break;
        }
    }

    /// <summary>Le rendu qui ne suit pas le carnet image par image.</summary>
    private DomAnalysis Analysis(ProductState p)
    {
        var look = Dom.Look;
        if (!look.ShowBidAsk && !look.ShowDelta && !look.ShowFootprint && !look.ShowLast) return DomAnalysis.Empty;

        // 200 ms gives the 5 Hz cap; an empty tape never rebuilds, keeping the last footprint.
        if (look.ShowFootprint && p.Tape.Length > 0 && (DateTime.UtcNow - _footprintAt).TotalMilliseconds >= 200)
        {
            _footprintAt = DateTime.UtcNow;
            var tf = look.FootprintTimeframe;
            var now = (long)(p.Tape[0].T / 1000.0);
            // Start of the current candle: with tf 60 and now 125, start is 120.
            var start = now - now % tf;
            if (!look.FootprintHold)
            {
                _footprint = Host.Engine.BuildFootprint(Model.Product, tf, start, start).Candles.LastOrDefault();
                // Vidé pendant la tenue : l'option éteinte dit « plus de remise à zéro », pas « revenu à ce
                // qu'elle a gardé » — rallumée plus tard, elle repart du présent.
                if (_holdLoaded || Host.UiValue(HoldKey) is not null) { _holdLoaded = false; _hold.Resume(0); Host.SetUiValue(HoldKey, null); }
            }
            else
            {
                // Le premier instant reporté revient avec la disposition.
                if (!_holdLoaded)
                {
                    _holdLoaded = true;
                    // A saved instant is used only if it is positive and not in the future;
                    // otherwise the hold restarts from now and saves that.
                    if (long.TryParse(Host.UiValue(HoldKey), System.Globalization.NumberStyles.Integer,
                            System.Globalization.CultureInfo.InvariantCulture, out var saved) && saved > 0 && saved <= now)
                        _hold.Resume(saved);
                    // Rien mémorisé : première ouverture, ou le mode venait d'être allumé — le report
                    // part du présent, que l'affichage montre déjà.
                    else
                    {
                        _hold.Reset(now, CurrentFootprint(tf, now), tf, $"{p.Contract}|{tf}");
                        Host.SetUiValue(HoldKey, now.ToString(System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                // Read is handed the builder so the held footprint can span from the hold instant
                // up to now.
                _footprint = _hold.Read((a, b) => Host.Engine.BuildFootprint(Model.Product, tf, a, b).Candles, tf, now, $"{p.Contract}|{tf}");
            }
        }

        return DomAnalysis.Build(look.ShowBidAsk || look.ShowDelta ? p.Profile : null,
            look.ShowFootprint ? _footprint : null,
            look.ShowLast ? p.Tape : Array.Empty<UiTrade>(), p.TickSize, group: Math.Max(1, look.GroupTicks));
    }

    protected override void Refresh()
    {
        UiTrace.Mark($"DomPanelView.Refresh {Model.Product} : repères des indicateurs");
        var p = Host.Store.Product(Model.Product);
        SetContract(p.Contract);

        // Les repères bâtis par les outils du produit : prix d'indicateur, zones de volume, Niveaux,
        // Stacked, Paire, Burn, GEX.
        var lineSources = Host.Overlays.For(Model.Product, ViewTarget.Dom);
        _dom.SetOverlays(
            StudyOverlays.Markers(lineSources, p,
                s => Host.BookActsFor(Studies.SourceOf(s, Model.Product), s),
                o => Host.StackedFor(Studies.SourceOf(o.Study, Model.Product), o.Timeframe, o.Study),
                o => Host.VolumeNodesFor(Studies.SourceOf(o.Study, Model.Product), o.Study),
                o => Host.GexFor(Model.Product),
                s => Host.PairSignal(Model.Product, s),
                s => Host.BurnLineFor(Model.Product, s, Account),
                o => Host.LiquidityVoidsFor(Studies.SourceOf(o.Study, Model.Product), o.Timeframe, o.Study),
                o => Host.DeepTradesFor(Studies.SourceOf(o.Study, Model.Product), o.Timeframe, o.Study), _notesClearedAt),
            StudyOverlays.Readouts(lineSources));

        UiTrace.Mark($"DomPanelView.Refresh {Model.Product} : analyse");
        _dom.SetAnalysis(Analysis(p));

        UiTrace.Mark($"DomPanelView.Refresh {Model.Product} : gros ordres et Flux");
        _dom.SetLargeOrders(Dom.Look.BigOrders ? Host.LargeOrdersFor(Model.Product, Dom.Look.BigOrderSize) : null);
        // With an empty tape the flow time is 0.
        _dom.SetFlow(Dom.Look.ShowFlow ? Host.BookActsFor(Model.Product, Dom.Look) : Array.Empty<BookAct>(),
            p.Tape is { Length: > 0 } tape ? tape[0].T / 1000.0 : 0);

        UiTrace.Mark($"DomPanelView.Refresh {Model.Product} : ordres et carnet");
        // « À plat » cache le net ici : la colonne bascule au mode à plat, les trades gardent le leur.
        var trading = Host.TradingFor(Model.Product, Account);
        // AtFlat applies only to what this ladder shows; Host keeps its own trading state.
        if (Dom.Look.PositionAtFlat) trading = trading.AtFlat();
        _dom.SetOrders(OrderLine.For(Host, Model.Product, trading));
        _dom.SetPosition(trading.Net, trading.AvgPrice, trading.PointValue);
        var ticket = Host.TicketOf(TicketScope);
        _dom.SetTicket(ticket.Quantity, ticket.ClickTrading);
        _dom.SetData(p);
        _center.IsChecked = _dom.Following;

        _counts.IsVisible = Dom.Look.ShowLevelCounts;
        if (_counts.IsVisible) _counts.Text = $"{p.Book?.Bids.Length ?? 0} bid · {p.Book?.Asks.Length ?? 0} ask";

        var state = Enum.TryParse<BookState>(p.Book?.State, out var parsed) ? parsed : BookState.Empty;
        // Rebuilt and level-one labels only apply when the book is synchronized; rebuilt wins over
        // level one.
        var rebuilt = state == BookState.Synchronized && Host.DepthRebuiltFor(Model.Product);
        // Rang 1 : Welteno ne donne à ce compte que le meilleur prix de chaque côté.
        var level1 = state == BookState.Synchronized && !rebuilt && Host.LevelOneOnlyFor(Model.Product);
        _stateText.Text = rebuilt ? Lang.T("reconstitué") : level1 ? Lang.T("Rang 1") : state switch
        {
            BookState.Synchronized => Lang.T("Rang 2"),
            BookState.Stale => Lang.T("stale"),
            BookState.Building => Lang.T("construction"),
            _ => Lang.T("vide")
        };
        _stateText.Foreground = Ui.Brush(rebuilt ? "#4fa3d1" : level1 ? "#f0b429" : state switch
        {
            BookState.Synchronized => "#26a69a",
            BookState.Stale => "#f0b429",
            _ => "#7d8899"
        });
        _state.Background = Ui.Brush(rebuilt ? "#162a36" : level1 ? "#33291a" : state switch
        {
            BookState.Synchronized => "#16322f",
            BookState.Stale => "#33291a",
            _ => "#232a36"
        });
        ToolTip.SetTip(_state, rebuilt
            ? Lang.T($"Welteno ne donne pas le carnet par prix à ce compte : il est reconstitué depuis le carnet ordre par ordre, une image toutes les {Host.RebuiltBookMs} ms (Réglages › Données). Les meilleurs prix restent en temps réel ; les tailles plus loin peuvent avoir ce retard.")
            : level1
            ? Lang.T("Welteno ne donne à ce compte que le Rang 1 : le meilleur Bid et le meilleur Ask, pas la profondeur. Elle se demande à la prop firm ou au courtier. À défaut, Réglages › Données › Carnet reconstitué peut la refaire depuis le carnet ordre par ordre.")
            : state == BookState.Synchronized
            ? Lang.T("Rang 2 : toute la profondeur du carnet est reçue, à jour en temps réel.")
            : p.Book?.StaleReason);

        // The warning shows only for a stale book that carries a reason; the text is set either
        // way and stays hidden otherwise.
        _warning.IsVisible = state == BookState.Stale && !string.IsNullOrEmpty(p.Book?.StaleReason);
        _warningText.Text = p.Book?.StaleReason;
    }

    private void OnCenterClick(object? sender, RoutedEventArgs e)
    {
        _dom.CenterNow();
        // The toggle is re-read after centering because CenterNow decides whether following
        // resumes.
        _center.IsChecked = _dom.Following;
    }

    private void OnFollowingChanged(bool on)
    {
        _center.IsChecked = on;
    }

    private void OnLeftClick(double price, DomColumn column) => OnClick(false, price, column);

    private void OnRightClick(double price, DomColumn column) => OnClick(true, price, column);

    private void OnPriceMenu(double price) =>
        TradeMenu.Show(_dom, Host, Model.Product, price, OrderLine.From(Host.TradingFor(Model.Product, Account)),
            Host.Store.Product(Model.Product).TickSize, Account, TicketScope);

    private void OnFootprintReset()
    {
        // Without hold there is nothing to reset, so the reset gesture is ignored.
        if (Dom.Look.FootprintHold) ClearFootprint();
    }

    private void OnMoveOrder(string basket, double price) => Host.MoveOrder(Model.Product, basket, price, Account);

    private void OnCancelOrder(string basket) => Host.CancelOrder(basket, Account);

    /// <summary>
    /// Column order and widths are saved into the workspace; the change comes back through
    /// OnPanelUpdated.
    /// </summary>
    private void OnColumnOrder(string order) => Host.ChangeWorkspace(Host.Workspace.UpdatePanel(
        Dom with { Look = Dom.Look with { ColumnOrder = order } }));

    private void OnColumnWidths(string widths) => Host.ChangeWorkspace(Host.Workspace.UpdatePanel(
        Dom with { Look = Dom.Look with { ColumnWidths = widths } }));
}
