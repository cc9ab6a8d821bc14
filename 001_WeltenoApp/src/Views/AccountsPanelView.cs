/*
 * Builds the accounts panel as three stacked pages (the accounts list, a trade journal and an
 * order journal) that share one Grid cell. Three toggle buttons in the panel's control bar switch
 * between them, and only one page is visible at a time. The accounts page starts visible.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Reactive;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

// Panneau « Comptes », avec deux volets attachés : le journal des trades et le journal des ordres.
public sealed class AccountsPanelView : PanelView
{
    private readonly AccountsView _accounts;

    public AccountsPanelView(HostController host, AccountsPanel panel) : base(host, panel)
    {
        HideProduct();
        HideCustomize();
        HideKind();

        _accounts = new AccountsView(host);
        var scroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Disabled,
            Content = _accounts,
        };
        // Each time the scroll viewer's bounds change, its width is passed to the accounts view.
        // Horizontal scrolling is disabled, so the accounts view must fit this width.
        scroll.GetObservable(Visual.BoundsProperty)
            .Subscribe(new AnonymousObserver<Rect>(bounds => _accounts.Available = bounds.Width));
        var trades = new TradeJournalView(host, showAccountFilter: false) { IsVisible = false };
        var orders = new OrderJournalView(host) { IsVisible = false };
        var pages = new Control[] { scroll, trades, orders };
        var toggles = new ToggleButton[3];
        var names = new[] { Lang.T("Comptes"), Lang.T("Trades"), Lang.T("Ordres") };
        var tips = new[] { (string?)null, Lang.T("Journal des trades"), Lang.T("Journal des ordres") };

        // The clicked button would otherwise toggle itself off. Resetting every button keeps
        // exactly one checked, so SetMode(1) shows only the trades page.
        void SetMode(int index)
        {
            for (var i = 0; i < pages.Length; i++)
            {
                pages[i].IsVisible = i == index;
                toggles[i].IsChecked = i == index;
            }
        }

        for (var i = 0; i < names.Length; i++)
        {
            // Copying the loop variable gives each click handler its own index instead of the
            // final value 3.
            var index = i;
            toggles[i] = new ToggleButton
            {
                Content = names[i],
                IsChecked = i == 0,
                MinHeight = 0,
                Padding = new Avalonia.Thickness(10, 2),
                FontSize = 12,
                CornerRadius = new CornerRadius(9),
                VerticalAlignment = VerticalAlignment.Center,
                Name = "accounts-tab-" + i,
            };
            if (tips[i] is { } tip) ToolTip.SetTip(toggles[i], tip);
            toggles[i].Click += (_, _) => SetMode(index);
            Controls.Children.Add(toggles[i]);
        }
        var body = new Grid();
        foreach (var page in pages) body.Children.Add(page);
        SetBody(body);
    }

    /// <summary>
    /// Only the accounts view is refreshed; the journals are left alone.
    /// </summary>
    protected override void Refresh() => _accounts.Refresh();
}
