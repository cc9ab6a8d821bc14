/*
 * Builds a scrollable panel with one card for each account the host's journal lists, under a
 * header that sums up the real accounts. The constructor builds the fixed header once and wraps
 * it, together with _rows, in a scroll viewer. While the view is in the visual tree it listens to
 * three host events: journal and profile changes always trigger Rebuild, and trading changes
 * trigger it only when the list of accounts differs. Rebuild clears every card and recreates them
 * from the host's profile, progress report and connected-account list. Badge and Fact are internal
 * static builders for the small pieces of each card.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Suivi comptable de tous les comptes que tu as connectés, y compris ceux que tu as cramés. Sépare le
/// cash du résultat de trading (voir <see cref="AccountProgressReport"/>), et porte la fiche de chaque
/// compte : type, objectif, règles, coût.
/// </summary>
public sealed partial class JournalAccountsView : Border
{
    private readonly HostController _host;
    private readonly StackPanel _rows = new() { Spacing = 8 };
    private readonly TextBlock _summary = new() { FontSize = 13, Foreground = Ui.Text, TextWrapping = Avalonia.Media.TextWrapping.Wrap, Name = "accounts-summary" };
    /// <summary>
    /// Stores the JournalRevision read at the last Rebuild; OnChanged sets it back to -1 before
    /// rebuilding.
    /// </summary>
    private int _revision = -1;
    /// <summary>
    /// Holds the account ids from the last Rebuild joined with "|". For example, accounts A and B
    /// give "A|B". OnTrading compares against this string, so the same ids in a different order
    /// also count as a change.
    /// </summary>
    private string _key = "";

    public JournalAccountsView(HostController host)
    {
        _host = host;

        // Opens a separate purge window; this view only refreshes when the host raises its change
        // events.
        var purge = Ui.Btn(Lang.T("Effacer un compte du journal…"), Lang.T("Efface définitivement le journal, les notes et la fiche d'un compte qui n'est plus connecté (compte cramé, clos)"), () =>
        {
            var window = new PurgeJournalWindow(_host);
            // GetTopLevel gives no Window when the view is detached or hosted elsewhere, and the
            // window is then shown without an owner.
            if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner); else window.Show();
        });
        purge.Name = "accounts-purge";

        var header = new Border
        {
            Background = Ui.Head, BorderBrush = Ui.Border, BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(10),
            Padding = new Thickness(14, 10),
            Child = new StackPanel
            {
                Spacing = 4,
                Children =
                {
                    new TextBlock { Text = Lang.T("Suivi comptable"), FontSize = 11, Foreground = Ui.Dim },
                    _summary,
                    new TextBlock
                    {
                        Text = Lang.T("Un compte cramé reste ici avec son historique tant que tu ne l'effaces pas toi-même. Ouvre sa fiche pour noter son type, ses règles et ce qu'il t'a coûté."),
                        FontSize = 11, Foreground = Ui.Dim, TextWrapping = Avalonia.Media.TextWrapping.Wrap,
                    },
                    purge,
                },
            },
        };

        Child = new ScrollViewer { Content = new StackPanel { Margin = new Thickness(12, 6, 12, 12), Spacing = 12, Children = { header, _rows } } };

        // Rebuilds on attach so the cards reflect anything that changed while the view was
        // detached. Each subscription is removed on detach, so the host's events do not keep a
        // hidden view referenced.
        AttachedToVisualTree += (_, _) => { host.JournalChanged += OnChanged; host.AccountProfilesChanged += OnChanged; host.TradingChanged += OnTrading; Rebuild(); };
        DetachedFromVisualTree += (_, _) => { host.JournalChanged -= OnChanged; host.AccountProfilesChanged -= OnChanged; host.TradingChanged -= OnTrading; };
    }

    private void OnTrading()
    {
        // A trading update rebuilds only when the set of journal accounts changed, since
        // per-account figures are refreshed through the other events.
        var key = string.Join("|", _host.JournalAccountsAll());
        if (key == _key) return;
        Rebuild();
    }

    private void OnChanged()
    {
        // Journal or profile edits can change the figures without changing the account list, so
        // this path skips the key check and always rebuilds.
        _revision = -1;
        Rebuild();
    }

    private static string Money(double v) => Ui.Money(v);

    public void Rebuild()
    {
        var all = _host.JournalAccountsAll();
        _key = string.Join("|", all);
        _revision = _host.JournalRevision;

        // The tuple holds the total paid, the net of trades, the result and the number of real
        // accounts. The wording is singular when real is 1 and plural from 2 upward.
        var (paid, net, result, real) = _host.AccountingSummary();
        _summary.Text = real != 0
            ? Lang.T($"{real} {(real > 1 ? Lang.T("comptes réels") : Lang.T("compte réel"))} · payé {paid.ToString("#,##0.00 $", Ui.French)} · net des trades {Money(net)} · résultat {Money(result)}")
            : Lang.T("Aucun compte réel dans le journal.");
        // The summary is dim when there are no real accounts, green for a positive result, red for
        // a negative one and in normal text at exactly zero.
        _summary.Foreground = real == 0 ? Ui.Dim : result > 0 ? Ui.Brush("#26a69a") : result < 0 ? Ui.Brush("#ef5350") : Ui.Text;

        _rows.Children.Clear();
        // Gives the set of currently connected ids, used to add the "plus connecté" badge.
        var connected = _host.Accounts().Rows.Select(r => r.AccountId).ToHashSet();
        // LINQ OrderBy is stable, so finished accounts (IsOver) move to the end and both groups
        // keep the order JournalAccountsAll returned.
        foreach (var account in all.OrderBy(a => _host.ProfileOf(a).IsOver ? 1 : 0))
        {
            var profile = _host.ProfileOf(account);
            var report = _host.AccountProgressOf(account);
            _rows.Children.Add(Row(account, profile, report, connected.Contains(account)));
        }
    }

    private Border Row(string account, AccountProfile profile, AccountProgressReport r, bool connected)
    {
        // A finished account gets a dimmed name and verdict, and its card is drawn at 0.75
        // opacity.
        var inactive = profile.IsOver;

        // ---- En-tête : nom + badges ----------------------------------------
        var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        head.Children.Add(new TextBlock
        {
            Text = profile.Name, FontSize = 14, FontWeight = FontWeight.SemiBold,
            Foreground = inactive ? Ui.Dim : Ui.Text, Name = "account-name-" + account,
        });
        // Funded accounts get a gold badge and every other kind a blue one.
        head.Children.Add(Badge(AccountProfile.KindLabel(profile.Kind),
            profile.Kind == AccountKind.Funded ? "#33291a" : "#13233a", profile.Kind == AccountKind.Funded ? "#f0b429" : "#4aa3ff"));
        // Passed is shown in green, Breached in red and any other state in grey.
        head.Children.Add(Badge(AccountProfile.StateLabel(profile.State),
            profile.State == AccountState.Passed ? "#16322f" : profile.State == AccountState.Breached ? "#3a1717" : "#1a1f29",
            profile.State == AccountState.Passed ? "#26a69a" : profile.State == AccountState.Breached ? "#ef5350" : "#9aa5b5"));
        // Funded accounts never get the "no longer connected" badge, even when they are missing
        // from the connected set.
        if (!connected && profile.Kind != AccountKind.Funded)
            head.Children.Add(Badge(Lang.T("plus connecté"), "#1a1f29", "#7d8899"));
        if (profile.Cycle.Length > 0) head.Children.Add(Badge(Lang.T($"cycle {profile.Cycle}"), "#1a1f29", "#9aa5b5"));

        // ---- Chiffres ------------------------------------------------------
        var figures = new WrapPanel { Orientation = Orientation.Horizontal, ItemSpacing = 16, LineSpacing = 2 };
        var netTone = r.Net > 0 ? Ui.Brush("#26a69a") : r.Net < 0 ? Ui.Brush("#ef5350") : Ui.Text;
        // When a start date is set, the label shows it as day/month/two-digit year in invariant
        // culture; otherwise it shows just "Net".
        figures.Children.Add(Fact(profile.StartDate is { } since ? Lang.T($"Net depuis le {since.ToString("dd/MM/yy", CultureInfo.InvariantCulture)}") : Lang.T("Net"), Money(r.Net), netTone, "account-net-" + account));
        // The singular form is used for 0 and 1 sessions alike, because the test is DaysTraded <=
        // 1.
        figures.Children.Add(Fact(Lang.T("Trades"), $"{r.Trades.ToString(CultureInfo.InvariantCulture)} · {(r.DaysTraded <= 1 ? Lang.T($"{r.DaysTraded} séance") : Lang.T($"{r.DaysTraded} séances"))}", Ui.Text));
        // The money block appears when something was paid or cashed out, and for demo accounts
        // even when both are zero.
        if (r.Cost > 0 || r.Payouts > 0 || profile.Kind == AccountKind.Demo)
        {
            var tone = r.Result > 0 ? Ui.Brush("#26a69a") : r.Result < 0 ? Ui.Brush("#ef5350") : Ui.Text;
            figures.Children.Add(Fact(Lang.T("Payé"), r.Cost.ToString("#,##0.00 $", Ui.French), Ui.Dim));
            if (r.Payouts > 0) figures.Children.Add(Fact(Lang.T("Encaissé"), r.Payouts.ToString("#,##0.00 $", Ui.French), Ui.Text));
            // The cash balance appears only after at least one payout, and JournalParts.Tone picks
            // its colour.
            if (r.Payouts > 0) figures.Children.Add(Fact(Lang.T("Bilan"), Money(r.Cash), JournalParts.Tone(r.Cash), "account-cash-" + account));
            figures.Children.Add(Fact(Lang.T("Résultat comptable"), Money(r.Result), tone, "account-result-" + account));
        }
        // Red with the breach count when the daily limit was exceeded at least once, otherwise
        // green.
        if (profile.MaxDailyLoss is { } maxDaily)
            figures.Children.Add(Fact(Lang.T("Perte max / jour"), $"{maxDaily.ToString("#,##0 $", Ui.French)} · {(r.DailyLossBreaches.Count > 0 ? Lang.T($"dépassée {r.DailyLossBreaches.Count}×") : Lang.T("respectée"))}", r.DailyLossBreaches.Count > 0 ? Ui.Brush("#ef5350") : Ui.Brush("#26a69a")));
        // Turns red only when DrawdownOk is explicitly false; true and null both show green.
        if (profile.MaxDrawdown is { } maxDd)
            figures.Children.Add(Fact(Lang.T("Recul max"), $"{r.MaxDrawdown.ToString("#,##0 $", Ui.French)} / {maxDd.ToString("#,##0 $", Ui.French)}", r.DrawdownOk == false ? Ui.Brush("#ef5350") : Ui.Brush("#26a69a")));
        if (profile.ConsistencyMaxDayPct is { } maxDay)
        {
            // BestDayShare is a fraction. For example, 0.374 becomes Math.Round(37.4), shown as 37
            // %. Null shows a dash in dim text, false shows amber and true shows green.
            var share = r.BestDayShare;
            figures.Children.Add(Fact(Lang.T($"Consistance ≤ {maxDay.ToString("0.#", Ui.French)} %"),
                share is { } s ? Lang.T($"meilleure séance {Math.Round(s * 100).ToString(Ui.French)} %") : "—",
                r.ConsistencyOk == false ? Ui.Brush("#f0b429") : r.ConsistencyOk == true ? Ui.Brush("#26a69a") : Ui.Dim));
        }
        // Stays in normal text unless MinDaysOk is true, and only then turns green.
        if (profile.MinTradingDays is { } minDays)
            figures.Children.Add(Fact(Lang.T("Séances min."), $"{r.DaysTraded} / {minDays}", r.MinDaysOk == true ? Ui.Brush("#26a69a") : Ui.Text));

        // ---- Bloc gauche : en-tête + chiffres + objectif + verdict --------
        var left = new StackPanel { Spacing = 6 };
        left.Children.Add(head);
        left.Children.Add(figures);
        if (profile.ProfitTarget is { } target)
        {
            // A missing progress counts as 0 and is clamped to [0, 1]. For example, 1.3 becomes 1,
            // which shows 100 % and a green bar.
            var progress = Math.Clamp(r.TargetProgress ?? 0, 0, 1);
            left.Children.Add(new StackPanel
            {
                Spacing = 2,
                Children =
                {
                    new TextBlock { Text = Lang.T($"Objectif {target.ToString("#,##0 $", Ui.French)} · {Math.Round(progress * 100).ToString(Ui.French)} %"), FontSize = 11, Foreground = Ui.Dim },
                    new ProgressBar { Minimum = 0, Maximum = 1, Value = progress, Height = 8, Foreground = progress >= 1 ? Ui.Brush("#26a69a") : Ui.Brush("@accent"), Name = "account-progress-" + account },
                },
            });
        }
        // The green colour depends on the verdict text matching the translated success string
        // exactly, so both must go through Lang.T the same way.
        left.Children.Add(new TextBlock
        {
            Text = r.Verdict, FontSize = 12, Foreground = inactive ? Ui.Dim : r.Verdict == Lang.T("Objectif atteint, règles respectées") ? Ui.Brush("#26a69a") : Ui.Text,
            TextWrapping = Avalonia.Media.TextWrapping.Wrap, Name = "account-verdict-" + account,
        });
        if (profile.Notes.Length > 0)
            left.Children.Add(new TextBlock { Text = profile.Notes, FontSize = 11, Foreground = Ui.Dim, TextWrapping = Avalonia.Media.TextWrapping.Wrap });

        // ---- Action --------------------------------------------------------
        var editButton = Ui.Btn(Lang.T("Fiche…"), Lang.T("Type de compte, objectif, règles, prix payé, cycle, frais, payouts, état"), () =>
        {
            var window = new AccountProfileWindow(_host, account);
            if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner); else window.Show();
        });
        // The name of the button and of each element below is built from the account id, so each
        // card's controls have distinct names.
        editButton.Name = "account-profile-" + account;

        // The left block fills the star column, and the Fiche button sits in the Auto column,
        // aligned to the top.
        var layout = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
        layout.Children.Add(left);
        Grid.SetColumn(editButton, 1);
        editButton.VerticalAlignment = VerticalAlignment.Top;
        layout.Children.Add(editButton);

        var card = new Border
        {
            Name = "account-row-" + account,
            Background = Ui.Head, BorderBrush = Ui.Border, BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(10),
            Padding = new Thickness(14, 10),
            Opacity = inactive ? 0.75 : 1,
            Child = layout,
        };
        return card;
    }

    /// <summary>
    /// A CornerRadius of 999 turns the badge into a pill at any height. The colours are passed as
    /// strings and resolved through Ui.Brush.
    /// </summary>
    internal static Border Badge(string text, string back, string fore) => new()
    {
        Background = Ui.Brush(back), CornerRadius = new CornerRadius(999), Padding = new Thickness(8, 1),
        VerticalAlignment = Avalonia.Layout.VerticalAlignment.Center,
        Child = new TextBlock { Text = text, FontSize = 10, FontWeight = FontWeight.SemiBold, Foreground = Ui.Brush(fore) },
    };

    /// <summary>
    /// Lang.T translates the label with " :" appended, and only the value TextBlock receives the
    /// optional name.
    /// </summary>
    internal static StackPanel Fact(string label, string value, IBrush tone, string? name = null) => new()
    {
        Orientation = Orientation.Horizontal, Spacing = 5,
        Children =
        {
            new TextBlock { Text = Lang.T($"{label} :"), FontSize = 11, Foreground = Ui.Dim },
            new TextBlock { Text = value, FontSize = 12, FontWeight = FontWeight.SemiBold, Foreground = tone, Name = name },
        },
    };
}
