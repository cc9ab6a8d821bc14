/*
 * Shows one dial per order-flow indicator chosen in the panel settings, each scaled against a
 * reference maximum. Refresh runs SetContract, then Feed, which pushes only trades whose sequence
 * number N is higher than the last one seen into a PulseMeter and a running cumulative delta, then
 * Show, which reads the meter at a trade-time clock and writes each dial through Set.
 * OnPanelUpdated copies the half-lives and reference window into the meter, rebuilds the dials
 * only when the shown list or size changes, recolours them and redraws. A contract change replaces
 * the meter and zeroes the trade cursor and the running maxima.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Analytics.Engine;
using Welteno.Host;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>Panel de jauges : un cadran par indicateur de flux d'ordres, exprimé en % de sa plus forte valeur sur la période de référence.</summary>
public sealed class GaugePanelView : PanelView
{
    /// <summary>
    /// Horizontal wrap panel holding the dials in the order of look.Shown(); dials move to a new
    /// row when the width runs out.
    /// </summary>
    private readonly WrapPanel _dials = new() { Orientation = Orientation.Horizontal, Margin = new Avalonia.Thickness(6) };
    /// <summary>
    /// Maps an indicator kind to its dial; Set and Shown look kinds up here and do nothing for
    /// kinds that are not shown.
    /// </summary>
    private readonly Dictionary<string, GaugeView> _views = new();
    /// <summary>Mètre alimenté par les trades reçus depuis l'ouverture du panneau ; recréé quand le contrat change.</summary>
    private PulseMeter _meter = new();
    /// <summary>
    /// Last state fed; the reference check in Feed skips a pass when the store hands back the same
    /// object.
    /// </summary>
    private ProductState? _lastState;
    private string _contract = "";
    /// <summary>
    /// Highest trade N fed so far; trades at or below it are skipped, so a trade is never counted
    /// twice.
    /// </summary>
    private long _lastTrade;
    /// <summary>
    /// Latest trade timestamp T seen; with _tradeWall, the TickCount64 reading taken when it
    /// advanced, it lets Now move on between trades in milliseconds.
    /// </summary>
    private double _tradeTime;
    private double _tradeWall;
    /// <summary>Delta cumulé des trades reçus, utilisé tant que le profil n'a aucun niveau.</summary>
    private double _runningCvd;
    /// <summary>Plus grande valeur absolue du delta cumulé vue jusqu'ici, qui sert d'échelle à la jauge.</summary>
    private double _maxCvd;
    /// <summary>
    /// Largest hidden volume seen on either side; both hidden dials divide by it, and only a
    /// contract change resets it.
    /// </summary>
    private double _maxHidden;
    /// <summary>
    /// Key of the last dial layout built, compared in OnPanelUpdated.
    /// </summary>
    private string _shownKey = "";

    /// <summary>
    /// Throws an InvalidCastException if the model is not a GaugePanel.
    /// </summary>
    private GaugePanel Gauges => (GaugePanel)Model;

    public GaugePanelView(HostController host, GaugePanel panel) : base(host, panel)
    {
        Controls.Children.Add(Ui.Label(T("depuis l'ouverture du panneau"), Ui.Dim, 11)
            .Also(l => ToolTip.SetTip(l, T("Les jauges se construisent avec les trades reçus depuis l'ouverture du panneau : il leur faut quelques minutes pour que les pourcentages aient un sens. Les durées se règlent par ⚙."))));
        // Horizontal scrolling is disabled so the wrap panel gets a bounded width and wraps
        // instead of growing sideways.
        SetBody(new ScrollViewer { Content = _dials, VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Disabled });
    }

    /// <summary>Titre et phrase d'explication de l'indicateur `kind`.</summary>
    internal static (string Title, string Help) Describe(string kind) => kind switch
    {
        "pc" => (T("Prix"), T("Changement de prix : écart du dernier prix à sa moyenne récente. 100 % = le plus grand écart de la période de référence.")),
        "vpi" => (T("Volume"), T("Déséquilibre de la pression de volume : achats agressifs moins ventes agressives, avec oubli progressif. 100 % = la plus forte pression de la période de référence.")),
        "poti" => (T("Rythme"), T("Déséquilibre du rythme du tape : nombre de trades acheteurs moins nombre de trades vendeurs, avec oubli progressif.")),
        "vp" => (T("Pression"), T("Pression de volume de chaque côté : ventes et achats agressifs récents, et la plus forte pression de la période de référence.")),
        "hiddenAsk" => (T("Caché ask"), T("Volume des icebergs présumés à l'ask (vendeur caché) sur les dernières minutes. Une présomption : le carnet ne montre pas les ordres cachés.")),
        "hiddenBid" => (T("Caché bid"), T("Volume des icebergs présumés au bid (acheteur caché) sur les dernières minutes. Une présomption : le carnet ne montre pas les ordres cachés.")),
        "imbalance" => (T("Carnet##jauge"), T("Déséquilibre du carnet : (quantités au bid − quantités à l'ask) ÷ leur somme, sur les premiers niveaux de chaque côté.")),
        "hitBid" => ("hitBid", T("Ventes agressives récentes (au marché, sur le bid), avec une demi-vie courte.")),
        "liftAsk" => ("liftAsk", T("Achats agressifs récents (au marché, sur l'ask), avec une demi-vie courte.")),
        "vDelta" => ("vDelta", T("liftAsk moins hitBid : qui presse le plus en ce moment.")),
        _ => ("CVD", T("Delta cumulé de la séance : achats agressifs moins ventes agressives.")),
    };

    protected override void OnPanelUpdated()
    {
        var look = Gauges.Look;
        // Settings go into the current meter so a change takes effect without losing the trades
        // already fed; Feed copies the same three values when it creates a new meter.
        _meter.PulseHalfLife = look.PulseHalfLife;
        _meter.FlowHalfLife = look.FlowHalfLife;
        _meter.ReferenceSeconds = look.ReferenceMinutes * 60;
        // Les cadrans ne sont reconstruits que si la liste affichée ou la taille change.
        var shown = look.Shown();
        // For example, shown kinds pc and cvd at size 120 give the key "pc,cvd|120".
        var key = string.Join(",", shown) + "|" + look.Size;
        if (key != _shownKey)
        {
            _shownKey = key;
            _dials.Children.Clear();
            _views.Clear();
            foreach (var kind in shown)
            {
                var info = Describe(kind);
                // The vp dial, which Show fills with two bars, is 1.25 times wider: at size 120 it
                // is 150 wide, and every dial is 114 high.
                var dial = new GaugeView { Title = info.Title, Name = "gauge-" + kind,
                    Width = kind == "vp" ? look.Size * 1.25 : look.Size, Height = look.Size * 0.95, Margin = new Avalonia.Thickness(3) };
                ToolTip.SetTip(dial, info.Help);
                _views[kind] = dial;
                _dials.Children.Add(dial);
            }
        }
        var buy = Ui.Brush(look.BuyColor);
        var sell = Ui.Brush(look.SellColor);
        var track = Ui.Brush(look.TrackColor);
        // Colours are reapplied on every update, even when the dials were kept.
        foreach (var dial in _views.Values) { dial.Positive = buy; dial.Negative = sell; dial.Track = track; }
        // Redraws at once from the store without calling Feed, so no new trades enter the meter
        // here.
        Show(Host.Store.Product(Model.Product));
    }

    protected override void Refresh()
    {
        Protocol.UiTrace.Mark("GaugePanelView.Refresh " + Model.Product);
        var p = Host.Store.Product(Model.Product);
        SetContract(p.Contract);
        Feed(p);
        Show(p);
    }

    /// <summary>Alimente le mètre avec les trades reçus depuis la dernière passe, triés par N ; ceux déjà vus sont ignorés.</summary>
    internal void Feed(ProductState p)
    {
        // Same state object as the last pass: nothing new to feed.
        if (ReferenceEquals(p, _lastState)) return;
        _lastState = p;
        if (p.Contract != _contract)
        {
            _contract = p.Contract;
            _meter = new PulseMeter { PulseHalfLife = Gauges.Look.PulseHalfLife, FlowHalfLife = Gauges.Look.FlowHalfLife,
                ReferenceSeconds = Gauges.Look.ReferenceMinutes * 60 };
            _lastTrade = 0;
            _tradeTime = 0;
            _runningCvd = 0;
            _maxCvd = 0;
            _maxHidden = 0;
        }
        // Ascending N order keeps the cursor moving forward; with _lastTrade at 41 and trades 40,
        // 43, 42, trade 40 is skipped, 42 and 43 are fed in that order and the cursor ends at 43.
        foreach (var t in HeatmapMath.RecentTrades(p.LastTrades, 2000).OrderBy(t => t.N))
        {
            if (t.N <= _lastTrade) continue;
            _lastTrade = t.N;
            // Only aggressor "B" counts as a buy; any other value is fed as a sell.
            var buy = t.A == "B";
            _meter.Trade(t.T, t.P, t.S, buy);
            _runningCvd += buy ? t.S : -t.S;
            // Trade time only moves forward, and the wall clock is sampled only when it does.
            if (t.T > _tradeTime) { _tradeTime = t.T; _tradeWall = Environment.TickCount64; }
        }
    }

    /// <summary>"Now" in trade-time, carried forward by the wall clock between trades.</summary>
    private double Now => _tradeTime > 0 ? _tradeTime + (Environment.TickCount64 - _tradeWall) : 0;

    private void Show(ProductState p)
    {
        // No dials yet: nothing to write.
        if (_views.Count == 0) return;
        var look = Gauges.Look;
        var now = Now;
        // Now is positive only after a trade has been fed.
        var reading = now > 0
            ? _meter.Read(now, p.Book, look.ImbalanceLevels)
            // Sans trade reçu, seul le carnet est lu.
            : GaugeReading.Empty with { BookImbalance = PulseMeter.Imbalance(p.Book, look.ImbalanceLevels) };

        // Percentages become fractions for the dial: PricePercent 37 gives 0.37 and the text "37
        // %".
        Set("pc", reading.PricePercent / 100, true, Pct(reading.PricePercent), Format.Price(reading.PriceDelta, p.TickSize), T("baisse"), T("hausse"));
        Set("vpi", reading.VolumePercent / 100, true, Pct(reading.VolumePercent), GaugeView.Compact(reading.VolumeDelta), T("ventes"), T("achats"));
        Set("poti", reading.TapePercent / 100, true, Pct(reading.TapePercent), GaugeView.Compact(reading.TapeDelta), T("ventes"), T("achats"));
        // The pressure dial shows two bars, sell and buy, instead of one needle, so it is written
        // directly rather than through Set.
        if (_views.TryGetValue("vp", out var pressure))
        {
            pressure.Low = T("Ventes agr.");
            pressure.High = T("Achats agr.");
            pressure.Bars = (reading.SellPercent / 100, GaugeView.Compact(reading.SellPressure), reading.BuyPercent / 100, GaugeView.Compact(reading.BuyPressure));
            pressure.InvalidateVisual();
        }
        if (look.ShowHidden)
        {
            // Now is in milliseconds, so it is divided by 1000 before going to the host.
            var (hiddenAsk, hiddenBid) = Host.HiddenOrdersFor(Model.Product, look.HiddenMinutes, now / 1000);
            _maxHidden = Math.Max(_maxHidden, Math.Max(hiddenAsk, hiddenBid));
            // Ask volume is negated to swing to the sell side: with ask 30 and bid 10 the shared
            // maximum is 30, giving −1 and about 0.33.
            Set("hiddenAsk", _maxHidden > 0 ? -hiddenAsk / _maxHidden : 0, true, GaugeView.Compact(hiddenAsk));
            Set("hiddenBid", _maxHidden > 0 ? hiddenBid / _maxHidden : 0, true, GaugeView.Compact(hiddenBid));
        }
        Set("imbalance", reading.BookImbalance / 100, true, Pct(reading.BookImbalance), low: "ask", high: "bid");
        // The three flow dials share FlowMax as scale, and hitBid is negated like the hidden ask.
        Set("hitBid", reading.FlowMax > 0 ? -reading.HitBid / reading.FlowMax : 0, true, GaugeView.Compact(reading.HitBid));
        Set("liftAsk", reading.FlowMax > 0 ? reading.LiftAsk / reading.FlowMax : 0, true, GaugeView.Compact(reading.LiftAsk));
        Set("vDelta", reading.FlowMax > 0 ? reading.FlowDelta / reading.FlowMax : 0, true, GaugeView.Compact(reading.FlowDelta));

        var profile = p.Profile;
        // A profile with levels gives the CVD as the sum of B − S over its levels; without one,
        // the delta accumulated in Feed is used.
        var cvd = profile is { Levels.Length: > 0 }
            ? profile.Levels.Sum(l => l.B - l.S)
            : _runningCvd;
        // The scale only grows: after a CVD of −500 then 200, _maxCvd stays 500 and the needle
        // sits at 0.4.
        _maxCvd = Math.Max(_maxCvd, Math.Abs(cvd));
        Set("cvd", _maxCvd > 0 ? cvd / _maxCvd : 0, true, GaugeView.Compact(cvd));
    }

    /// <summary>Valeurs affichées par la jauge `kind`, pour les tests ; null si elle n'est pas montrée.</summary>
    internal (string Value, string Detail, double Fraction)? Shown(string kind)
    {
        // Null means the kind is not currently shown.
        if (!_views.TryGetValue(kind, out var d)) return null;
        return (d.Value, d.Detail, d.Fraction);
    }

    /// <summary>
    /// Invariant culture and the "0" format give whole numbers, for example 37.6 becomes "38 %".
    /// </summary>
    internal static string Pct(double v) => v.ToString("0", System.Globalization.CultureInfo.InvariantCulture) + " %";

    /// <summary>
    /// Every field is overwritten on each call, so omitted labels clear what a previous call had
    /// set.
    /// </summary>
    private void Set(string kind, double fraction, bool signed, string value, string detail = "", string low = "", string high = "")
    {
        if (!_views.TryGetValue(kind, out var d)) return;
        d.Fraction = fraction;
        d.Signed = signed;
        d.Value = value;
        d.Detail = detail;
        d.Low = low;
        d.High = high;
        d.InvalidateVisual();
    }
}
