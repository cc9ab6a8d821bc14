using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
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
    private readonly DrawingToolbar _toolbar = new();
    private readonly ChartLegend _legend;
    private StudySettingsWindow? _settings;
    /// <summary>The studies the legend's "hide all" turned off, to show again as they were; null while shown.</summary>
    private HashSet<string>? _hiddenByAll;
    /// <summary>The header's timeframe choice: the host's favourites and the chart's own.</summary>
    private readonly ComboBox _timeframe = new() { Name = "chart-timeframe", Width = 74 };
    private List<int> _timeframes = [];
    /// <summary>Set while Refresh refills the choice, whose selection then follows the panel, not the user.</summary>
    private bool _fillingTimeframes;
    /// <summary>Why a cash chart is still empty (no relay, no session served…).</summary>
    private readonly TextBlock _cashNote = new()
    {
        Name = "chart-cash-note", Foreground = Ui.Dim, FontSize = 13, TextWrapping = Avalonia.Media.TextWrapping.Wrap,
        HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, IsVisible = false,
    };

    private ChartPanel Chart => (ChartPanel)Model;

    public ChartPanelView(HostController host, ChartPanel panel) : base(host, panel)
    {
        AddTradeBar();
        // Les tracés modifiés sur le graphique sont enregistrés pour le produit.
        _chart.DrawingsEdited += items => Host.SaveDrawings(Model.Product, items);
        _chart.OldestApproached += () => Host.LoadOlderCandles(Model.Product, Chart.Timeframe);
        _chart.PriceRightClicked += price => ShowPriceMenu(price);
        // An alert line's id names its product and level: it moves or goes in the alert book, not as an order.
        _chart.OrderMoved += (basket, price) =>
        {
            if (AlertBasket.TryParse(basket, out var product, out var level)) Host.MoveAlert(product, level, price);
            else Host.MoveOrder(Model.Product, basket, price, Account);
        };
        _chart.AlertRemoved += basket => { if (AlertBasket.TryParse(basket, out var product, out var level)) Host.RemoveAlert(product, level); };
        _chart.OrderCancelRequested += basket => Host.CancelOrder(basket, Account);
        _chart.OrderClicked += (order, _) => TradeMenu.Quantities(Host,
            Host.TradingFor(Model.Product, Account).Orders.Where(o => o.BasketId == order.Basket).ToList(), Account).Open(_chart);
        // An exit button with a basket belongs to a pending entry (bracket); without one the exit is sent at once.
        _chart.ExitPlaced += (plan, target, price) =>
        {
            if (plan.Basket is { } basket) Host.PlaceEntryExit(Model.Product, basket, target, price, Account);
            else Host.PlaceExit(Model.Product, target, price, Account);
        };
        _chart.ProfileRightClicked += (start, price) => ShowPriceMenu(price, start);
        _chart.StudyAlert += text => { Host.ShowNotice(text); Host.PlaySound(SoundEvent.StudyAlert); };
        _chart.SignalFired += () => Host.PlaySound(SoundEvent.StrategySignal);
        _chart.FlatRequested += () => Host.FlattenProduct(Model.Product, Account);
        _chart.HotkeyTrade += (side, price) =>
            Host.PlaceOrder(Model.Product, side, price, null, Account, TicketScope, OrderOrigin($"raccourci clavier {side}"));
        _legend = new ChartLegend(_chart)
        {
            ToggleVisible = s => SetStudies(Chart.Studies.Select(x => x.Id == s.Id ? x with { Visible = !x.Visible } : x)),
            OpenSettings = OpenStudySettings,
            Remove = s => SetStudies(Chart.Studies.Where(x => x.Id != s.Id)),
            ToggleAll = ToggleAllStudies,
        };
        _chart.DrawingEditRequested += EditDrawing;
        _chart.DrawingMenuRequested += (drawing, _) => EditDrawing(drawing);
        _chart.TextRequested += (_, at) => AskText(Lang.T("Texte"), text => new TextDrawing(Drawings.NewId(), at, text, Drawings.TextColor));
        _chart.NoteRequested += (_, at) => AskText(Lang.T("Note"), text => new TextDrawing(Drawings.NewId(), at, text, Drawings.NoteColor)
            { Options = new Dictionary<string, double> { ["note"] = 1 } });
        _toolbar.ToolSelected += tool => _chart.Tool = tool;
        _toolbar.CursorSelected += mode => { _chart.CursorStyle = mode; _chart.InvalidateVisual(); };
        _toolbar.MagnetChanged += on => Host.ChangeWorkspace(Host.Workspace.UpdatePanel(Chart with { Look = Chart.Look with { Magnet = on } }));
        _toolbar.StayChanged += on => _chart.StayInDrawMode = on;
        _toolbar.LockChanged += on => { _chart.DrawingsLocked = on; _chart.InvalidateVisual(); };
        _toolbar.HideChanged += on => { _chart.DrawingsHidden = on; _chart.InvalidateVisual(); };
        _toolbar.DeleteSelected += () =>
        {
            if (_chart.SelectedId is not { } id) return;
            _chart.SelectedId = null;
            Host.SaveDrawings(Model.Product, _chart.Items.Where(d => d.Id != id).ToList());
        };
        _toolbar.DeleteAll += () => Host.SaveDrawings(Model.Product, []);
        _chart.ToolFinished += () => { _chart.Tool = DrawingTool.None; _toolbar.SetTool(DrawingTool.None); };
        _toolbar.IsVisible = Host.DrawingToolbarShown;
        foreach (var strategies in new[] { false, true })
        {
            var pick = Ui.Btn(strategies ? Lang.T("Stratégies") : Lang.T("Indicateurs"), () => OpenPicker(strategies));
            pick.Name = strategies ? "chart-strategies" : "chart-studies";
            Controls.Children.Add(pick);
        }
        _timeframe.SelectionChanged += (_, _) =>
        {
            if (!_fillingTimeframes && _timeframe.SelectedIndex >= 0 && _timeframes[_timeframe.SelectedIndex] != Chart.Timeframe)
                Host.ChangeWorkspace(Host.Workspace.UpdatePanel(Chart with { Timeframe = _timeframes[_timeframe.SelectedIndex] }));
        };
        Controls.Children.Add(_timeframe);
        AttachedToVisualTree += (_, _) => Host.CashChanged += OnCashChanged;
        DetachedFromVisualTree += (_, _) => Host.CashChanged -= OnCashChanged;
        DockPanel.SetDock(_toolbar, Dock.Left);
        var crosshair = new CrosshairLayer(_chart, () => Model.Product, () => Chart.Look.SharedCrosshair);
        SetBody(new DockPanel { Children = { _toolbar, new Grid { Children = { _chart, crosshair, _legend, _cashNote } } } });
    }

    /// <summary>The price menu (orders, alert, cancel, flat) at a price of the chart or of a profile; on the
    /// profile starting at <paramref name="profile"/>, « Fusionner avec » the other sessions shown and
    /// « Séparer » a merged group, the chart redrawn at once.</summary>
    private void ShowPriceMenu(double price, long? profile = null)
    {
        var menu = TradeMenu.Build(Host, Model.Product, price, OrderLine.From(Host.TradingFor(Model.Product, Account)),
            Host.Store.Product(Model.Product).TickSize, Account, TicketScope);
        // An absorbed session stands for the composite that took it.
        if ((_vpGroups.FirstOrDefault(g => g.From == profile) ?? _vpAbsorbed.FirstOrDefault(a => a.From == profile)?.Into) is { } group)
        {
            var (product, session) = (Model.Product, Chart.Look.VpSession);
            var others = _vpGroups.Where(g => g != group).Select(g => TradeMenu.Item(g.Label, () =>
            {
                Host.ProfileMerges.Merge(product, session, [group.Days[^1], g.Days[^1]]);
                Refresh();
            })).ToList();
            var items = new List<Control>((IEnumerable<Control>)menu.ItemsSource!)
            {
                new Separator(),
                new MenuItem { Header = Lang.T("Fusionner avec"), ItemsSource = others, IsEnabled = others.Count > 0 },
            };
            if (group.Merged) items.Add(TradeMenu.Item(Lang.T("Séparer"), () => { Host.ProfileMerges.Split(product, session, group.Days); Refresh(); }));
            menu.ItemsSource = items;
        }
        menu.Open(_chart);
    }

    /// <summary>A cash chart's bars came in or its state changed: its note follows.</summary>
    private void OnCashChanged(string symbol)
    {
        if (symbol == Model.Product) Refresh();
    }

    private void SetStudies(IEnumerable<Study> studies) =>
        Host.ChangeWorkspace(Host.Workspace.UpdatePanel(Chart with { Studies = studies.ToList() }));

    private void Show(Window window)
    {
        if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner); else window.Show();
    }

    /// <summary>The indicators or strategies picker: a pick adds the study (as the user saved it, if so),
    /// a template adds its set to the chart's.</summary>
    private void OpenPicker(bool strategies) => Show(new StudyPickerWindow(strategies, Host.Library,
        type => SetStudies([.. Chart.Studies, Host.Library.NewStudy(type)]),
        type => Chart.Studies.Count(s => s.Type == type),
        strategies ? null : () => Chart.Studies, strategies ? null : set => SetStudies([.. Chart.Studies, .. set])) { Host = Host });

    /// <summary>One settings dialog per chart: the open one comes forward for its own study.</summary>
    private void OpenStudySettings(Study study)
    {
        if (_settings is { } open && open.StudyId == study.Id) { open.Activate(); return; }
        _settings?.Close();
        var window = _settings = new StudySettingsWindow(study,
            edited => SetStudies(Chart.Studies.Select(x => x.Id == edited.Id ? edited : x)), Host.Library, Host, Model.Product);
        window.Closed += (_, _) => { if (_settings == window) _settings = null; };
        Show(window);
    }

    /// <summary>The drawing's settings dialog: each change is saved for the product as it is made.</summary>
    private void EditDrawing(Drawing drawing) => Show(new DrawingSettingsWindow(drawing, _chart.Tick,
        edited => Host.SaveDrawings(Model.Product, _chart.Items.Select(x => x.Id == edited.Id ? edited : x).ToList()), Chart.Look.Up, Chart.Look.Down)
        {
            Duplicate = d => Host.SaveDrawings(Model.Product, [.. _chart.Items, Drawings.Duplicate(d, 10 * Chart.Timeframe)]),
            AlertAt = price => Host.ToggleAlert(Model.Product, price),
            // Entry at A, stop at A + Offset, objective at B, quantity from the drawing's option.
            PlacePosition = p => Host.PlacePositionOrder(Model.Product, p.Kind == ShapeKind.LongPosition, p.A.Price, p.A.Price + p.Offset, p.B.Price,
                (long)p.Option("qty", 1), Account),
        });

    /// <summary>Asks for the text of a text or note drawing; OK or Enter puts it, an empty text puts nothing.</summary>
    private void AskText(string title, Func<string, Drawing> make)
    {
        var box = new TextBox { Name = "drawing-text" };
        var window = new Window
        {
            Title = title, Width = 380, SizeToContent = SizeToContent.Height, CanResize = false, ShowInTaskbar = false,
            WindowStartupLocation = WindowStartupLocation.CenterOwner, Background = Ui.Bar,
        };
        box.KeyDown += (_, e) => { if (e.Key == Key.Enter) Go(); else if (e.Key == Key.Escape) window.Close(); };
        var ok = Ui.Btn(Lang.T("OK"), null, Go); ok.IsDefault = true;
        window.Content = new StackPanel { Margin = new Thickness(16), Spacing = 8, Children =
        {
            box,
            new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Spacing = 6,
                Children = { Ui.Btn(Lang.T("Annuler"), null, window.Close), ok } },
        } };
        window.Opened += (_, _) => box.Focus();
        Show(window);

        void Go()
        {
            if (!string.IsNullOrWhiteSpace(box.Text)) Host.SaveDrawings(Model.Product, [.. _chart.Items, make(box.Text)]);
            window.Close();
        }
    }

    /// <summary>Hides every shown study, or shows again those it hid.</summary>
    private void ToggleAllStudies()
    {
        if (_hiddenByAll is { } hidden)
        {
            _hiddenByAll = null;
            SetStudies(Chart.Studies.Select(x => hidden.Contains(x.Id) ? x with { Visible = true } : x));
        }
        else
        {
            _hiddenByAll = Chart.Studies.Where(x => x.Visible).Select(x => x.Id).ToHashSet();
            SetStudies(Chart.Studies.Select(x => x with { Visible = false }));
        }
        _legend.AllHidden = _hiddenByAll is not null;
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
        var sessions = new Dictionary<string, StudySessions>();
        var composite = new Dictionary<string, UiProfile>();
        foreach (var s in Chart.Studies)
        {
            var source = Studies.SourceOf(s, product);
            switch (s.Type)
            {
                case "profile" when _now > 0:
                    var cash = CashHours.Of(source, s);
                    var current = CurrentSession(source, cash);
                    var past = PastSessions(source, (int)s.Input("sessions"), cash);
                    // Whole sessions of the chart's product and none before: the chart's own profile stays.
                    if (cash != null || past.Count > 0 || source != product) sessions[s.Id] = new StudySessions(past, current.Profile, current.From);
                    if (s.Input("composite") == 1) composite[s.Id] = Composite(current.Profile, past, (int)s.Input("compositeMode"), s.Inputs.GetValueOrDefault("va", 70));
                    break;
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
        (_chart.StudySessions, _chart.CompositeProfile) = (sessions, composite);
    }

    /// <summary>
    /// The profiles the chart look and the drawings ask for: the footprint of the latest candles by
    /// candle time, each anchored profile by drawing id, the sessions of a volume-profile chart
    /// (merged as the stored groups say) and the volume beside each TPO profile by segment start.
    /// </summary>
    private void FeedProfiles(UiCandle[] candles, IReadOnlyList<Drawing> drawings)
    {
        var product = Model.Product;
        var look = Chart.Look;
        var fp = Chart.Studies.FirstOrDefault(s => s.Type == "footprint");
        _chart.Footprint = fp != null || Chart.Studies.Any(s => s.Type == "vpDerivative")
            ? Host.Engine.BuildFootprint(product, Chart.Timeframe, 0, long.MaxValue, fp?.Inputs.GetValueOrDefault("ratio", 3) ?? 3,
                (long)(fp?.Inputs.GetValueOrDefault("minVolume", 5) ?? 5)).Candles.ToDictionary(c => c.Time)
            : new Dictionary<long, UiFootprintCandle>();
        _chart.RangeProfiles = drawings.OfType<ShapeDrawing>().Where(d => d.Kind == ShapeKind.AnchoredVp)
            .ToDictionary(d => d.Id, d => Host.Engine.ProfileBetween(product, Math.Min(d.A.Time, d.B.Time), Math.Max(d.A.Time, d.B.Time) + Chart.Timeframe));
        var since = candles.Length > 0 ? candles[0].Time : long.MaxValue;
        var tpoVolume = look.Shows(ChartTypes.Tpo) && look.TpoVolume;
        _chart.SessionProfiles = tpoVolume && look.TpoProfile == TpoProfiles.Eth ? PastSessions(product, 250, null, since) : [];
        var vpCash = look.VpSession == VpChart.Rth ? _chart.Cash : ((int, int)?)null;
        var vp = look.Shows(ChartTypes.VolumeProfile) && _now > 0
            ? PastSessions(product, look.VpCount - 1, vpCash, since).Append(CurrentSession(product, vpCash))
                .Select(x => (x.From, x.To, x.Profile, Day: SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(x.To - 1)))).ToList()
            : [];
        (_vpGroups, _vpAbsorbed) = ProfileMerges.Group(vp, Host.ProfileMerges.Of(product, look.VpSession), look.VpValueArea);
        _chart.ChartProfiles = _vpGroups.Select(g => (g.From, g.To, g.Profile)).ToList();
        _chart.ScatteredProfiles = _vpGroups.Where(g => g.Scattered).ToDictionary(g => g.From, g => g.Label);
        _chart.AbsorbedSessions = _vpAbsorbed.Select(a => (a.From, a.To, a.Into.Days[^1].ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture))).ToList();
        var segments = new Dictionary<long, UiProfile>();
        if (tpoVolume && look.TpoProfile != TpoProfiles.Eth)
            foreach (var c in candles)
                if (TpoProfiles.Segment(c.Time, look.TpoProfile, look.TpoProfileMinutes, _chart.Cash) is var (start, end) && !segments.ContainsKey(start)
                    && ProfileOf(product, start, end) is { } profile)
                    segments[start] = profile;
        _chart.TpoVolumes = segments;
    }

    /// <summary>The volume-profile chart's sessions as last fed, merged groups and absorbed sessions, for its right-click menu.</summary>
    private List<ProfileGroup> _vpGroups = [];
    private List<AbsorbedSession> _vpAbsorbed = [];

    /// <summary>The end of the chart's last candle: "now" for the sessions, replay included.</summary>
    private long _now;

    /// <summary>A range's profile: the engine's running one while the range is open, else the host's
    /// session profile (memory or archive), null while that is still being read.</summary>
    private UiProfile? ProfileOf(string product, long start, long end) => end > _now
        ? Host.Engine.RunningProfileBetween(product, start, _now)
        : Host.SessionProfile(product, start, end).Profile;

    /// <summary>The session holding now and its profile so far: the one the host publishes for the
    /// product, or over the cash window when one is given.</summary>
    private (long From, long To, UiProfile Profile) CurrentSession(string product, (int Open, int Close)? cash)
    {
        var session = SessionProfileRules.TradingSession(SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(_now - 1)));
        var (from, to) = cash is { } hours ? CashHours.Bounds(session.Start, hours) : session;
        return (from, to, cash == null && Host.Store.Product(product).Profile is { } shown ? shown
            : _now > from ? Host.Engine.RunningProfileBetween(product, from, Math.Min(_now, to)) : new UiProfile([], null, null, null, 0));
    }

    /// <summary>Up to <paramref name="count"/> sessions before the current one that start from
    /// <paramref name="since"/> on, oldest first; those with no profile yet are left out.</summary>
    private List<(long From, long To, UiProfile Profile)> PastSessions(string product, int count, (int Open, int Close)? cash, long since = long.MinValue)
    {
        var sessions = new List<(long From, long To, UiProfile Profile)>();
        var at = SessionProfileRules.TradingSession(SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(_now - 1))).Start;
        for (var i = 0; i < count; i++)
        {
            var session = SessionProfileRules.PreviousSession(at);
            if ((at = session.Start) < since) break;
            var (from, to) = cash is { } hours ? CashHours.Bounds(session.Start, hours) : session;
            if (ProfileOf(product, from, to) is { Levels.Length: > 0 } profile) sessions.Add((from, to, profile));
        }
        sessions.Reverse();
        return sessions;
    }

    /// <summary>The current session merged with the past ones, newest first: all of them (mode 0), or as
    /// long as each one's value area (1) or range (2) overlaps the one after it.</summary>
    private static UiProfile Composite(UiProfile current, List<(long From, long To, UiProfile Profile)> past, int mode, double vaPercent)
    {
        var chain = current.Levels.Length > 0 ? new List<UiProfile> { current } : [];
        foreach (var (_, _, profile) in Enumerable.Reverse(past))
        {
            if (mode != 0 && chain.Count > 0 && !(mode == 1
                ? profile.Val <= chain[^1].Vah && chain[^1].Val <= profile.Vah
                : profile.Levels.Min(l => l.P) <= chain[^1].Levels.Max(l => l.P) && chain[^1].Levels.Min(l => l.P) <= profile.Levels.Max(l => l.P))) break;
            chain.Add(profile);
        }
        return SessionProfileRules.Merge(chain, vaPercent);
    }

    protected override void OnPanelUpdated()
    {
        _chart.Look = Chart.Look;
        _chart.Studies = Chart.Studies;
        _chart.Timeframe = Chart.Timeframe;
        _fillingTimeframes = true;
        _timeframes = Format.Sorted(Host.FavoriteTimeframes.Append(Chart.Timeframe));
        _timeframe.ItemsSource = _timeframes.Select(Format.TimeframeLabel).ToList();
        _timeframe.SelectedIndex = _timeframes.IndexOf(Chart.Timeframe);
        _fillingTimeframes = false;
        _toolbar.SetMagnet(Chart.Look.Magnet);
        _legend.DayChange = Chart.Look.HeaderDayChange;
        _legend.SetSymbol(Model.Product);
        _legend.Sync(Chart.Studies);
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
        _chart.Cash = CashHours.For(Model.Product);
        _cashNote.Text = CashSymbols.IsCash(Model.Product) && series.Candles.Length == 0 ? Host.CashFor(Model.Product).Note : null;
        _cashNote.IsVisible = !string.IsNullOrEmpty(_cashNote.Text);
        _now = series.Candles.Length > 0 ? series.Candles[^1].Time + Chart.Timeframe : 0;
        FeedProfiles(series.Candles, state.Drawings);
        var trading = Host.TradingFor(Model.Product, Account);
        if (Chart.Look.PositionAtFlat) trading = trading.AtFlat();
        _chart.PointValue = trading.PointValue;
        _chart.OrderLines = OrderLine.For(Host, Model.Product, trading);
        _chart.Exits = ExitButtons.For(Host, trading);
        _chart.Trades = Host.TradesFor(Model.Product, onAccount: Account);
        // The trading keys of Réglages › Trading, followed at each pass.
        var keys = Host.TradingLimits;
        _chart.Hotkeys = keys.Hotkeys ? (Named(keys.HotkeyBuy), Named(keys.HotkeySell), Named(keys.HotkeyFlat)) : null;
        static Key Named(string name) => Enum.TryParse(name, true, out Key key) ? key : Key.None;
        FeedStudies();
        _chart.InvalidateVisual();
    }
}
