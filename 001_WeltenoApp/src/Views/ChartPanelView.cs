using Avalonia.Controls;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Le panneau graphique : un <see cref="ChartView"/> nourri des bougies de son produit et de son
/// timeframe, de ses tracés, de ses ordres et de sa position, avec la barre d'ordres.
/// </summary>
public sealed class ChartPanelView : PanelView
{
    private readonly ChartView _chart = new() { Name = "chart" };

    private ChartPanel Chart => (ChartPanel)Model;

    public ChartPanelView(HostController host, ChartPanel panel) : base(host, panel)
    {
        AddTradeBar();
        // Les tracés modifiés sur le graphique sont enregistrés pour le produit.
        _chart.DrawingsEdited += items => Host.SaveDrawings(Model.Product, items);
        _chart.OldestApproached += () => Host.LoadOlderCandles(Model.Product, Chart.Timeframe);
        _chart.PriceRightClicked += price =>
            TradeMenu.Show(_chart, Host, Model.Product, price, OrderLine.From(Host.TradingFor(Model.Product, Account)),
                Host.Store.Product(Model.Product).TickSize, Account, TicketScope);
        _chart.OrderMoved += (basket, price) => Host.MoveOrder(Model.Product, basket, price, Account);
        _chart.AlertRemoved += basket => Host.CancelOrder(basket, Account);
        _chart.FlatRequested += () => Host.FlattenProduct(Model.Product, Account);
        _chart.HotkeyTrade += (side, price) =>
            Host.PlaceOrder(Model.Product, side, null, null, Account, TicketScope, OrderOrigin($"raccourci clavier {side}"));
        SetBody(_chart);
    }

    protected override void OnPanelUpdated()
    {
        _chart.Look = Chart.Look;
        _chart.Studies = Chart.Studies;
        _chart.Timeframe = Chart.Timeframe;
        _chart.InvalidateVisual();
    }

    protected override void Refresh()
    {
        UiTrace.Mark($"ChartPanelView.Refresh {Model.Product}");
        var state = Host.Store.Product(Model.Product);
        SetContract(state.Contract);
        _chart.Tick = state.TickSize;
        _chart.Profile = state.Profile;
        _chart.Session = state.Session;
        _chart.Items = state.Drawings;
        var series = Host.Store.Series(Model.Product, Chart.Timeframe);
        _chart.SetCandles(series.Candles, series.Revision);
        var trading = Host.TradingFor(Model.Product, Account);
        if (Chart.Look.PositionAtFlat) trading = trading.AtFlat();
        _chart.PointValue = trading.PointValue;
        _chart.OrderLines = OrderLine.For(Host, Model.Product, trading);
        _chart.Exits = ExitButtons.For(Host, trading);
        _chart.Trades = Host.TradesFor(Model.Product, onAccount: Account);
        _chart.InvalidateVisual();
    }
}
