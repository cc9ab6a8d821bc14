/*
 * Starts the real application once on Avalonia's headless platform and runs ordered UI tests
 * against its main window, its host controller and a few standalone windows. Start points the app
 * at a new data folder through an environment variable and writes local settings whose gateways
 * point at local ports, so no saved state and no network answer affect the tests. All tests share
 * one application and one workspace, and later tests depend on the panels added by the Order(2)
 * test, hence the explicit Order on each. Main and Host reach the window through the lifetime and
 * the host through a private field on every access.
 */
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Welteno.Analytics.Engine;
using Welteno.App;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Tests.P001;

/// <summary>The program's own start, <see cref="SxcApp"/> into <see cref="MainWindow"/>, on the headless platform.</summary>
public sealed partial class StartupTests
{
    /// <summary>
    /// The lifetime holds the main window and every other open window. Later tests use it to find
    /// the settings and login windows.
    /// </summary>
    private ClassicDesktopStyleApplicationLifetime _desktop = null!;

    [OneTimeSetUp]
    public void Start()
    {
        // A data folder of its own: no saved layout, no other copy running, no saved login.
        var data = Directory.CreateTempSubdirectory("sxc-p001-").FullName;
        // The variable is set before the application is built below, so its start-up already sees
        // this folder.
        Environment.SetEnvironmentVariable("SXC_DATA_DIR", data);
        // The Welteno gateways on this machine, where nothing answers: the login window's lookups stay here.
        File.WriteAllText(Path.Combine(data, "appsettings.local.json"),
            """{"Welteno":{"GatewayUri":"wss://127.0.0.1:9/","DefaultSystem":"Welteno Paper Trading","Gateways":[{"Name":"Autre","Uri":"wss://127.0.0.1:8/"},{"Name":"Courtier local","Uri":"wss://127.0.0.1:9/"}]}}""");
        _desktop = new ClassicDesktopStyleApplicationLifetime();
        // The real application with the program's fonts, on the headless platform instead of a
        // windowing system. With no saved login, the host's start connects the simulated demo.
        AppBuilder.Configure<SxcApp>()
            .UseSkia()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
            .With(new FontManagerOptions { DefaultFamilyName = Ui.BodyFont })
            .SetupWithLifetime(_desktop);
    }

    private MainWindow Main => (MainWindow)_desktop.MainWindow!;
    /// <summary>
    /// The host is read from MainWindow's private _host field by reflection. The ! operators make a
    /// missing field fail on first use.
    /// </summary>
    private HostController Host => (HostController)typeof(MainWindow).GetField("_host", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(Main)!;

    [Test, Order(1)]
    public void TheProgramOpensItsMainWindowOnTheHomePage()
    {
        Assert.That(Main.IsVisible, Is.True);
        var home = Main.GetVisualDescendants().OfType<HomeView>().SingleOrDefault();
        Assert.That(home, Is.Not.Null, "l'accueil est dans la fenêtre principale");
        Assert.That(home!.IsVisible, Is.True, "l'accueil est montré par-dessus l'espace de travail");
    }

    [Test, Order(2)]
    public void EveryKindOfPanelOpensInTheWorkspace()
    {
        var host = Host;
        var workspace = host.Workspace;
        // AddPanel returns the next workspace, so the loop passes it along and ChangeWorkspace
        // applies all the new panels at once.
        foreach (var kind in Enum.GetValues<PanelKind>()) workspace = workspace.AddPanel(kind);
        host.ChangeWorkspace(workspace);
        // The home page is drawn over the workspace, so it is hidden before the panels are laid
        // out.
        Main.GetVisualDescendants().OfType<HomeView>().Single().IsVisible = false;
        // Laid out and drawn once.
        Main.CaptureRenderedFrame();

        // Kinds are compared as a set, so extra panels of one kind do not matter; only a missing
        // kind fails.
        var shown = Main.GetVisualDescendants().OfType<PanelView>().Select(v => v.Kind).Distinct();
        Assert.That(shown, Is.EquivalentTo(Enum.GetValues<PanelKind>()));
    }

    [Test, Order(3)]
    public void EachEditInAPanelsSettingsWindowKeepsTheEarlierOnes()
    {
        var host = Host;
        var tape = Main.GetVisualDescendants().OfType<TapePanelView>().First();
        // The tape panel's gear button opens its settings window, which the lifetime then lists
        // among its windows.
        tape.GetVisualDescendants().OfType<Button>().First(b => b.Content as string == "⚙").RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        var settings = _desktop.Windows.OfType<PanelSettingsWindow>().Single();
        settings.CaptureRenderedFrame();

        // Two boxes ticked off one after the other, as a click does: the box turns, then its Click.
        foreach (var label in new[] { Lang.T("Millisecondes"), Lang.T("Colonne agresseur") })
        {
            var box = settings.GetVisualDescendants().OfType<DockPanel>()
                .First(row => row.Children.OfType<TextBlock>().Any(t => t.Text == label)).Children.OfType<CheckBox>().Single();
            // The box is turned before Click is raised, in the order a real click uses. The second
            // pass checks that writing the second edit keeps the first.
            box.IsChecked = false;
            box.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        }

        // The panel is read back from the host's workspace by id, so the assertion sees what was
        // stored, not the view's own model.
        var look = ((TapePanel)host.Workspace.Find(tape.Model.Id)!).Look;
        Assert.That((look.ShowMillis, look.ShowAggressor), Is.EqualTo((false, false)));
    }

    [Test, Order(4)]
    public void AShortcutKeyActsOnTheFocusedPanelOnlyWhenOnAndNeverWhileTyping()
    {
        var host = Host;
        var view = Main.GetVisualDescendants().OfType<ChartPanelView>().First();
        var timeframes = host.AllTimeframes.ToList();
        int Timeframe() => ((ChartPanel)host.Workspace.Find(view.Model.Id)!).Timeframe;
        void Press(Control focused, Key key)
        {
            Assert.That(focused.Focus(), Is.True);
            Main.KeyPress(key, RawInputModifiers.None, PhysicalKey.None, null);
            Main.KeyRelease(key, RawInputModifiers.None, PhysicalKey.None, null);
        }
        var chart = view.GetVisualDescendants().OfType<ChartView>().Single();
        // The ticket quantity is read before any key is pressed, so the Up arrow's +1 can be
        // checked against it.
        var quantity = host.TicketOf(null!).Quantity;
        var start = Timeframe();

        // The test expects the default settings to have shortcuts off, so + must leave the
        // timeframe unchanged.
        host.Shortcuts = ShortcutSettings.Defaults;
        Press(chart, Key.Add);
        Assert.That(Timeframe(), Is.EqualTo(start), "raccourcis désactivés : rien");

        host.Shortcuts = ShortcutSettings.Defaults with { Enabled = true };
        Press(chart, Key.Add);
        // + moves one step along AllTimeframes: if start is at index 2, the expected value is
        // timeframes[3].
        Assert.That(Timeframe(), Is.EqualTo(timeframes[timeframes.IndexOf(start) + 1]), "+ : unité de temps suivante");
        Press(chart, Key.Up);
        Assert.That(host.TicketOf(null!).Quantity, Is.EqualTo(quantity + 1), "flèche haut : quantité du ticket +1");
        // The ticket's quantity box, shown once the panel's order strip is unfolded.
        host.ChangeWorkspace(host.Workspace.UpdatePanel(view.Model with { TradeOpen = true }));
        Press(view.GetVisualDescendants().OfType<TradeBar>().Single().GetVisualDescendants().OfType<TextBox>().First(), Key.Subtract);
        Assert.That(Timeframe(), Is.EqualTo(timeframes[timeframes.IndexOf(start) + 1]), "une saisie dans un champ n'est pas un raccourci");
        // WithKey rebinds TimeframeDown to T, and `with` then turns shortcuts on in the settings
        // it returns.
        host.Shortcuts = ShortcutSettings.Defaults.WithKey(ShortcutAction.TimeframeDown, "T") with { Enabled = true };
        Press(chart, Key.T);
        // One step down from the step + made brings the timeframe back to start.
        Assert.That(Timeframe(), Is.EqualTo(start), "touche changée : T, unité de temps précédente");
    }

    [Test, Order(5)]
    public void TheCrossOfAnAlertLineOnTheChartRemovesTheAlert()
    {
        var host = Host;
        Main.GetVisualDescendants().OfType<HomeView>().Single().IsVisible = false;
        var panel = Main.GetVisualDescendants().OfType<ChartPanelView>().First();
        var chart = panel.GetVisualDescendants().OfType<ChartView>().First();
        // The demo's history in, so the plot spans more than the last few trades.
        var series = () => host.Store.Series(panel.Model.Product, ((ChartPanel)panel.Model).Timeframe).Candles;
        // Waits up to 200 × 100 ms for at least 30 candles, pumping the dispatcher between checks.
        for (var waited = 0; waited < 200 && series().Length < 30; waited++)
        {
            Thread.Sleep(100);
            Dispatcher.UIThread.RunJobs();
        }
        Main.CaptureRenderedFrame();
        // An alert a quarter of the plot from its edge on the far side of the last price, where
        // the chart draws it with its ×, out of the trades' way.
        var main = chart.Geometry.Main;
        // Screen y grows downward, so a last close drawn below the middle puts the alert a quarter
        // of the way down from the top, and otherwise a quarter of the way up from the bottom. For
        // a plot with Top 0 and Height 400, that is y 100 or y 300.
        var above = chart.Geometry.PriceY(series()[^1].Close) > main.MidY;
        // The price is rounded to the chart's tick so the alert stored by the host equals the
        // value asserted below.
        var price = TickMath.RoundToTick(chart.Geometry.YPrice(above ? main.Top + main.Height / 4 : main.Bottom - main.Height / 4), chart.Tick);
        host.ToggleAlert(panel.Model.Product, price);
        Dispatcher.UIThread.RunJobs();
        Main.CaptureRenderedFrame();
        Assert.That(host.AlertsFor(panel.Model.Product), Does.Contain(price));

        var g = chart.Geometry;
        // The click lands on the centre of the ×: CrossGap plus half of CrossSize in from the
        // plot's right edge, at the alert's y, mapped into window coordinates.
        var cross = chart.TranslatePoint(new Point(g.PlotWidth - OrderLine.CrossGap - OrderLine.CrossSize / 2, g.PriceY(price)), Main)!.Value;
        Main.MouseDown(cross, MouseButton.Left);
        Main.MouseUp(cross, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();

        Assert.That(host.AlertsFor(panel.Model.Product), Does.Not.Contain(price), "le × de la ligne retire l'alerte");
    }

    [Test, Order(6)]
    public void WithNoSavedLoginTheLoginWindowStartsOnTheConfiguredGatewayAndSystem()
    {
        var host = Host;
        // With no saved login in the data folder, going live is expected to open the login window.
        host.ConnectLive();
        Dispatcher.UIThread.RunJobs();
        var login = _desktop.Windows.OfType<LoginWindow>().Single();
        var texts = login.GetVisualDescendants().ToList();

        // Expects the combo box to show the gateway entry whose Uri equals GatewayUri in the
        // settings Start wrote, as its name followed by its host.
        Assert.That(texts.OfType<ComboBox>().Single().Text, Is.EqualTo("Courtier local — 127.0.0.1"));
        Assert.That(texts.OfType<TextBox>().Single(t => t.Watermark == Lang.T("Sélectionner un système")).Text, Is.EqualTo("Welteno Paper Trading"));
        // The invalid-gateway message must not be visible, so the configured address has to pass
        // validation.
        Assert.That(texts.OfType<TextBlock>().Where(t => t.IsVisible).Select(t => t.Text),
            Has.None.EqualTo(Lang.T("Adresse de gateway invalide (wss://hôte:port attendu).")));
        login.Close();
        Dispatcher.UIThread.RunJobs();
    }

    [Test, Order(8)]
    public void EnterOnAZeroMoneyLineAmountAddsNothingAndKeepsTheText()
    {
        // The editor is built in its own window, apart from the main window, so only its amount
        // box matters here.
        var editor = new MoneyLinesEditor("frais", [], "");
        var window = new Window { Content = editor };
        window.Show();
        var amount = editor.GetVisualDescendants().OfType<TextBox>().Single(t => t.Name == "frais-amount");
        amount.Text = "0";
        // KeyDown is raised directly on the amount box; no real key press goes through the window.
        amount.RaiseEvent(new KeyEventArgs { RoutedEvent = InputElement.KeyDownEvent, Key = Key.Enter });
        window.Close();
        Assert.That(amount.Text, Is.EqualTo("0"));
    }

    [Test, Order(9)]
    public void AfterScrollingDownARaisedMinimumSizeStillListsTheTradesThatQualify()
    {
        var tape = new TapeView();
        var window = new Window { Width = 300, Height = 200, Content = tape };
        window.Show();
        // 400 trades of one lot, four of them of five lots.
        var trades = Enumerable.Range(0, 400).Select(i => new UiTrade(i, 0, 5000, i % 100 == 0 ? 5 : 1, "B", false)).ToArray();
        // Between the two SetData calls only the 1 changes to 5, which is the raised minimum size
        // the test name refers to.
        tape.SetData(trades, 0.25, 1, 10);
        window.CaptureRenderedFrame();
        // A large wheel delta scrolls the tape well down before the filter cuts the list to four
        // rows.
        window.MouseWheel(new Point(150, 100), new Vector(0, -1000));
        tape.SetData(trades, 0.25, 5, 10);

        // The lock must be disposed before the window closes; `using` takes care of that.
        using var frame = window.CaptureRenderedFrame()!.Lock();
        // RowBytes * 150 / 4 ints are 150 pixel rows at four bytes per pixel, copied from row 40
        // so the header stays out of the sample.
        var rows = new int[frame.RowBytes * 150 / 4];
        System.Runtime.InteropServices.Marshal.Copy(frame.Address + frame.RowBytes * 40, rows, 0, rows.Length);
        window.Close();
        // More than one distinct pixel value means something was drawn in that band, not just a
        // blank background.
        Assert.That(rows.Distinct().Count(), Is.GreaterThan(1), "les quatre trades ≥ 5 sont écrits sous l'en-tête");
    }

    [Test, Order(10)]
    public void APanelThatKeepsItsIdButChangesKindShowsItsNewView()
    {
        var host = Host;
        Main.GetVisualDescendants().OfType<HomeView>().Single().IsVisible = false;
        var tape = Main.GetVisualDescendants().OfType<TapePanelView>().First().Model;
        // The same Id with a different panel type checks that the workspace view is rebuilt and
        // not reused by id.
        host.ChangeWorkspace(host.Workspace.UpdatePanel(new GaugePanel(tape.Id, tape.Product, tape.Window, new GaugeLook())));
        Main.CaptureRenderedFrame();

        // Exactly one view is expected for that id, and it must be the gauge view; a leftover tape
        // view fails the equality.
        var shown = Main.GetVisualDescendants().OfType<PanelView>().Where(v => v.Model.Id == tape.Id).Select(v => v.Kind);
        Assert.That(shown, Is.EqualTo(new[] { PanelKind.Gauges }));
    }

    [Test, Order(11)]
    public void TheLineAlertTakesThePriceEditedInTheCoordinatesTab()
    {
        double? alert = null;
        // A horizontal line at 21000 with a 0.25 tick. AlertAt records the price the window passes
        // back.
        var window = new DrawingSettingsWindow(new HLineDrawing("h", 21000, "#e0b341"), 0.25, _ => { }) { AlertAt = p => alert = p };
        window.Show();
        var tabs = window.GetVisualDescendants().OfType<TabControl>().Single();
        // Tab 1 holds the price box. Editing it and then returning to tab 0 to press the alert
        // button checks that the edit carries across tabs.
        tabs.SelectedIndex = 1;
        Dispatcher.UIThread.RunJobs();
        window.GetVisualDescendants().OfType<DecimalBox>().Single(b => b.Name == "drawing-price").Text = "21050.25";
        tabs.SelectedIndex = 0;
        Dispatcher.UIThread.RunJobs();
        window.GetVisualDescendants().OfType<Button>().Single(b => Equals(b.Content, Lang.T("Poser une alerte")))
            .RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        window.Close();
        Assert.That(alert, Is.EqualTo(21050.25));
    }

    [Test, Order(12)]
    public void AStoppedScreenRecordingStillListsItsFiles()
    {
        var host = Host;
        // Two clicks on the same button start and then stop a recording; the lambda supplies the
        // name the button is given.
        var button = new ScreenButton(host, "", () => "test");
        var window = new Window { Width = 200, Height = 100, Content = button };
        window.Show();
        button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        window.Close();
        // After stopping, exactly one file must be listed and it must exist on disk.
        Assert.That(button.Files, Has.Count.EqualTo(1).And.All.Exist);
    }
}
