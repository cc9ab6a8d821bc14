using Avalonia.Controls;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Host;
using Welteno.MarketData;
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
        // What the analyses have not given yet draws nothing rather than failing.
        _chart.RangeProfiles = new Dictionary<string, UiProfile>();
        _chart.TpoVolumes = new Dictionary<long, UiProfile>();
        _chart.Footprint = new Dictionary<long, UiFootprintCandle>();
        _chart.CompositeProfile = new Dictionary<string, UiProfile>();
        _chart.StudySessions = new Dictionary<string, StudySessions>();
        _chart.SessionProfiles = [];
        _chart.ChartProfiles = [];
        _chart.AbsorbedSessions = [];
        SetBody(_chart);
    }

    /// <summary>The series of each study of the chart that the host computes apart, by study id.</summary>
    private void FeedStudies()
    {
        var product = Model.Product;
        var tf = Chart.Timeframe;
        var stacked = new Dictionary<string, IReadOnlyList<StackedZone>>();
        var voids = new Dictionary<string, IReadOnlyList<LiquidityVoid>>();
        var nodes = new Dictionary<string, IReadOnlyList<VolumeNodeSession>>();
        var big = new Dictionary<string, IReadOnlyList<BigTrade>>();
        var deep = new Dictionary<string, IReadOnlyList<DeepTrade>>();
        var acts = new Dictionary<string, IReadOnlyList<BookAct>>();
        var imbalance = new Dictionary<string, double[]>();
        var burn = new Dictionary<string, BurnInfo>();
        var pair = new Dictionary<string, PairSignal>();
        var sigma = new Dictionary<string, VwapSigmaView>();
        var econ = new Dictionary<string, EconView>();
        foreach (var s in Chart.Studies)
        {
            var source = Studies.SourceOf(s, product);
            switch (s.Type)
            {
                case "stackedImbalance": stacked[s.Id] = Host.StackedFor(source, tf, s); break;
                case "liquidityVoids": voids[s.Id] = Host.LiquidityVoidsFor(source, tf, s); break;
                case "volumeNodes": nodes[s.Id] = Host.VolumeNodesFor(source, s); break;
                case "bigTrades": big[s.Id] = Host.BigTradesFor(source, tf, s); break;
                case "deepTrades": deep[s.Id] = Host.DeepTradesFor(source, tf, s); break;
                case "bookActs": acts[s.Id] = Host.BookActsFor(source, s); break;
                case "bookImbalance" when Host.BookImbalanceFor(source, tf, s) is { } values: imbalance[s.Id] = values; break;
                case "burnLine": burn[s.Id] = Host.BurnLineFor(product, s, Account); break;
                case "esMarker": pair[s.Id] = Host.PairSignal(product, s); break;
                case "strat.vwapSigma": sigma[s.Id] = Host.VwapSigmaFor(product, s, Account); break;
                case "econCalendar": econ[s.Id] = Host.EconFor(product, s); break;
                case "gexLevels": _chart.Gex = Host.GexFor(product); break;
            }
        }
        (_chart.Stacked, _chart.Voids, _chart.VolumeNodes, _chart.BigTrades, _chart.DeepTrades, _chart.BookActs) = (stacked, voids, nodes, big, deep, acts);
        (_chart.BookImbalance, _chart.Burn, _chart.Pair, _chart.Sigma, _chart.Econ) = (imbalance, burn, pair, sigma, econ);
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
        FeedStudies();
        _chart.InvalidateVisual();
    }
}
