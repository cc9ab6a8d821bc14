/*
 * Turns a chart panel of the running headless app into a volume profile and feeds two past
 * sessions of synthetic trades into the engine. It waits until the chart lists at least three
 * session profiles, then opens a profile's context menu by right-clicking the middle of the area
 * the renderer reports for that profile. Merging must leave one profile over both sessions whose
 * value-area high and low equal SessionProfileRules.Merge of the two. Splitting it must bring back
 * the original spans. It uses the shared Main and Host from the other StartupTests part, and
 * relies on test order.
 */
using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Welteno.Analytics;
using Welteno.App;
using Welteno.App.Rendering;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Tests.P001;

public sealed partial class StartupTests
{
    [Test, Order(7)]
    public void ARightClickOnAVolumeProfileSessionMergesItWithAnotherAndSplitsThemAgain()
    {
        var host = Host;
        Main.GetVisualDescendants().OfType<HomeView>().Single().IsVisible = false;
        var panel = Main.GetVisualDescendants().OfType<ChartPanelView>().First();
        var chart = panel.GetVisualDescendants().OfType<ChartView>().Single();
        var product = panel.Model.Product;
        host.ChangeWorkspace(host.Workspace.UpdatePanel((ChartPanel)panel.Model with
            { Look = ((ChartPanel)panel.Model).Look with { ChartType = ChartTypes.VolumeProfile } }));

        // The two whole sessions before the current one in the engine, a trade every 10 s from each open.
        var symbol = host.Engine.ContractFor(product)!;
        // `at` begins at the current session's start. Each pass takes the session before `at` and
        // moves `at` to that session's start, so pass 0 fills the last whole session and pass 1
        // the one before it.
        var at = SessionProfileRules.TradingSession(SessionCalendar.SessionDate(DateTimeOffset.UtcNow)).Start;
        var trades = new List<TradeEvent>();
        for (var i = 0; i < 2; i++)
        {
            var (from, to) = SessionProfileRules.PreviousSession(at);
            for (var t = at = from; t < to; t += 10)
                trades.Add(new TradeEvent(symbol, DateTimeOffset.FromUnixTimeSeconds(t),
                    InstrumentSpec.SyntheticPrice(product) + 40 * i + Math.Round(4 * 10 * Math.Sin(t / 2000.0)) / 4, 1, Aggressor.Buy));
        }
        // The trades were built newest session first, so they are put in time order before the
        // engine takes them.
        host.Engine.MergeHistory(symbol, trades.OrderBy(t => t.Time).ToList());
        // Polls up to 300 times at 100 ms, about 30 s, and pumps the UI dispatcher each time so
        // the chart can take in the history and rebuild its profiles.
        for (var waited = 0; waited < 300 && chart.ChartProfiles.Count < 3; waited++)
        {
            Thread.Sleep(100);
            Dispatcher.UIThread.RunJobs();
        }
        var single = chart.ChartProfiles.ToList();
        Assert.That(single, Has.Count.GreaterThanOrEqualTo(3), "les deux séances passées et la séance en cours");

        // The menu a right click opens on a profile, caught as it opens.
        ContextMenu? menu = null;
        // One class handler catches every ContextMenu that opens. RightClick clears `menu` before
        // each click, so a menu left over from an earlier click cannot pass the null check.
        MenuBase.OpenedEvent.AddClassHandler<ContextMenu>((m, _) => menu = m);
        MenuItem RightClick(long start, string item)
        {
            menu = null;
            Main.CaptureRenderedFrame();
            // The private _renderer field is read by reflection for its ProfileAreas. A frame is
            // captured first so these areas match the current layout.
            var renderer = (ChartRenderer)typeof(ChartView).GetField("_renderer", BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(chart)!;
            var area = renderer.ProfileAreas.First(a => a.From == start).Area;
            var point = chart.TranslatePoint(new Point(area.MidX, area.MidY), Main)!.Value;
            Main.MouseDown(point, MouseButton.Right);
            Main.MouseUp(point, MouseButton.Right);
            Dispatcher.UIThread.RunJobs();
            Assert.That(menu, Is.Not.Null, "le menu du profil");
            return menu!.Items.OfType<MenuItem>().Single(m => m.Header as string == item);
        }

        // The last whole session « Fusionner avec » the one before it: one profile over both, value area worked out again.
        var (before, last) = (single[^3], single[^2]);
        // The submenu labels the earlier session by its date as dd/MM. Using To - 1 dates the last
        // second inside the session rather than its end boundary.
        var label = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(before.To - 1)).ToString("dd/MM");
        RightClick(last.From, Lang.T("Fusionner avec")).Items.OfType<MenuItem>().Single(m => m.Header as string == label)
            .RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        var merged = SessionProfileRules.Merge([before.Profile, last.Profile], ((ChartPanel)panel.Model).Look.VpValueArea);
        Assert.That(chart.ChartProfiles, Has.Count.EqualTo(single.Count - 1));
        // The merged group is second to last; the current session still follows it.
        var group = chart.ChartProfiles[^2];
        Assert.That((group.From, group.To, group.Profile.Vah, group.Profile.Val), Is.EqualTo((before.From, last.To, merged.Vah, merged.Val)));

        // « Séparer » the group: the sessions come back on their own.
        RightClick(before.From, Lang.T("Séparer")).RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        Assert.That(chart.ChartProfiles.Select(p => (p.From, p.To)), Is.EqualTo(single.Select(p => (p.From, p.To))));
        menu?.Close();
    }
}
