using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Le panneau « Journal » : le tableau de bord des trades clos, le journal des trades, la gestion
/// des cycles et le suivi comptable des comptes, un onglet à la fois.
/// </summary>
public sealed class JournalPanelView : PanelView
{
    private readonly JournalDashboardView _dashboard;
    private int _revision = -1;
    /// <summary>The sessions picked in the P&amp;L calendar; none shows the whole journal.</summary>
    private (DateOnly From, DateOnly To)? _marked;

    public JournalPanelView(HostController host, JournalPanel panel) : base(host, panel)
    {
        HideProduct();
        HideCustomize();

        _dashboard = new JournalDashboardView(host);
        // A click picks that session, a second click on it picks none again, shift + click runs
        // from the picked session up to this one.
        _dashboard.Calendar.DaySelected += (day, shift) =>
        {
            _marked = day is not { } d ? null
                : shift && _marked is var (from, _) ? (from <= d ? (from, d) : (d, from))
                : (d, d);
            _revision = -1;
            Refresh();
        };
        var pages = new Control[]
        {
            new ScrollViewer { Content = _dashboard },
            new TradeJournalView(host) { IsVisible = false },
            new JournalManagementView(host) { IsVisible = false },
            new JournalAccountsView(host) { IsVisible = false },
        };
        var names = new[] { Lang.T("Tableau de bord"), Lang.T("Trades"), Lang.T("Gestion"), Lang.T("Comptes") };
        var toggles = new ToggleButton[pages.Length];
        for (var i = 0; i < pages.Length; i++)
        {
            var index = i;
            toggles[i] = new ToggleButton
            {
                Content = names[i], IsChecked = i == 0, MinHeight = 0, FontSize = 12,
                Padding = new Avalonia.Thickness(10, 2), CornerRadius = new Avalonia.CornerRadius(9),
                VerticalAlignment = VerticalAlignment.Center, Name = "journal-tab-" + i,
            };
            toggles[i].Click += (_, _) =>
            {
                for (var j = 0; j < pages.Length; j++) { pages[j].IsVisible = j == index; toggles[j].IsChecked = j == index; }
            };
            Controls.Children.Add(toggles[i]);
        }
        var body = new Grid();
        foreach (var page in pages) body.Children.Add(page);
        SetBody(body);

        AttachedToVisualTree += (_, _) => { host.JournalChanged += Refresh; Refresh(); };
        DetachedFromVisualTree += (_, _) => host.JournalChanged -= Refresh;
    }

    /// <summary>Le tableau de bord n'est recalculé que lorsque le journal a changé.</summary>
    protected override void Refresh()
    {
        if (Host.JournalRevision == _revision) return;
        _revision = Host.JournalRevision;
        var trades = Host.Trades();
        var all = TradeStats.Compute(trades);
        // The calendar keeps every session; the figures and the curve cover the picked ones.
        var stats = _marked is var (from, to) ? Host.Statistics(null, from, to) : all;
        _dashboard.Show(stats, trades.Count(t => t.ExitAt is null), all.Days,
            _marked, _marked is var (day, last) && day == last ? day : null);
    }
}
