/*
 * Builds a read-only debrief window for a finished replay session from a single ReplayReport
 * passed to the constructor, which lays out the whole control tree at once and never rebuilds it.
 * The top area pairs a title with a headline figure, and the statistics tiles, chart, coaching
 * notes and per-trade grid follow only when the report is not empty. Tile builds one statistic box
 * and Trades builds the trade table. The content scrolls above a fixed footer that holds Close
 * and, when the caller supplies a callback, a button that opens the replay history.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using static Welteno.App.Views.Ui;

namespace Welteno.App.Views;

/// <summary>
/// The debrief shown when a replay session is closed: what the trades placed
/// on the practice account worked out to, in French. It shows the headline
/// result, the statistics as tiles (hit rate, <see cref="TradeStatistics.ProfitFactor"/>,
/// <see cref="TradeStatistics.Expectancy">expectancy</see>, drawdowns, what was
/// kept of the move), the chart, the coaching notes when there are any, and
/// one row per <see cref="ReplayTrade"/>.
/// </summary>
public sealed class ReplayReportWindow : Window
{
    /// <summary>
    /// Gains, wins and buys are drawn in this brush, and losses, losses streaks and sells in Bad;
    /// neutral values fall back to Text or Dim instead.
    /// </summary>
    static readonly IBrush Good = Ui.Brush("#26a69a");
    static readonly IBrush Bad = Ui.Brush("#ef5350");

    /// <summary>
    /// The report the window was built from; the layout is computed once from it in the
    /// constructor.
    /// </summary>
    public ReplayReport Report { get; }

    /// <summary>
    /// openHistory is optional; when null, the footer holds only the Close button.
    /// </summary>
    public ReplayReportWindow(ReplayReport report, System.Action? openHistory = null)
    {
        Report = report;

        Name = "replay-report";
        Title = Lang.T("Bilan du replay");
        Width = 1120;
        Height = 820;
        MinWidth = 760;
        MinHeight = 480;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Bar;
        Icon = AppIcon;

        // noClosed drives most of the dashes below: with zero closed trades, rate-based figures
        // such as hit rate, expectancy and streaks have nothing to average, so they show "—" in
        // Dim.
        var stats = report.Stats;
        var noClosed = stats.Closed == 0;
        var root = new StackPanel { Margin = new(22, 18), Spacing = 16 };

        var tag = new Border
        {
            Background = Ui.Brush("#8b5cf6"), CornerRadius = new(8), Padding = new(10, 3),
            VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock
            {
                Text = Lang.T("REPLAY"), FontFamily = Display, FontSize = 13, FontWeight = FontWeight.ExtraBold,
                Foreground = Brushes.White, LetterSpacing = 2,
            },
        };

        // The span needs both at least one trade and a report end time; it starts at the earliest
        // EntryAt among all trades, not the first in list order, and shows local times. With
        // either missing, it is empty and the label gets no " · " suffix.
        var span = report.Trades.Count > 0 && report.To is { } to
            ? Lang.T($"du premier trade à {report.Trades.Min(t => t.Trade.EntryAt).ToLocalTime():HH\\:mm} jusqu'à {to.ToLocalTime():HH\\:mm}")
            : "";

        // A duration in hours and minutes : the raw
        // <see cref="System.TimeSpan.ToString()"/> of this value carries a day
        // count and fractions of a second.
        static string Minutes(System.TimeSpan t) => t.TotalHours >= 1
            ? Lang.T($"{(int)t.TotalHours} h {t.Minutes:00}")
            : t.TotalMinutes >= 1
                ? Lang.T($"{(int)t.TotalMinutes} min {t.Seconds:00} s")
                : Lang.T($"{t.Seconds} s");

        // Rates as a whole percentage : the second decimal of a hit rate buys
        // the practitioner nothing and steals a column of the tile.
        static string Percent(double rate) => Math.Round(rate * 100).ToString("0", CultureInfo.InvariantCulture) + " %";

        var header = new StackPanel { Spacing = 2, Children =
        {
            new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10, Children =
            {
                tag,
                new TextBlock { Text = Lang.T("Bilan de ta séance"), FontFamily = Display, FontSize = 24, FontWeight = FontWeight.Bold },
            }},
            new TextBlock
            {
                Name = "replay-report-label",
                Text = report.Label + (span.Length > 0 ? " · " + span : ""),
                Foreground = Dim, FontSize = 12, TextWrapping = TextWrapping.Wrap,
            },
        } };

        // The headline is what the closed trades realised; with none closed,
        // it is what the open position stands at.
        var netValue = noClosed ? report.OpenPnl : stats.Net;
        // Closed result plus open result, used only by the note below in the case where both
        // closed trades and an open position exist.
        var net = stats.Net + report.OpenPnl;
        // An empty report shows a dash in Dim instead of a zero amount; otherwise the sign of
        // netValue picks Good (zero included) or Bad.
        var netText = new TextBlock
        {
            Name = "replay-report-net",
            Text = report.IsEmpty ? "—" : Money(netValue),
            FontFamily = Display, FontSize = 40, FontWeight = FontWeight.ExtraBold,
            Foreground = report.IsEmpty ? Dim : netValue >= 0 ? Good : Bad,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        // Three cases: closed trades and nothing open gives the plain net-of-fees note; closed
        // trades plus an open position adds the latent amount and the combined total, e.g. closed
        // 120 and open -30 gives 90 in all; no closed trade means the headline above is purely
        // latent.
        var netNote = new TextBlock
        {
            Name = "replay-report-net-note", Foreground = Dim, FontSize = 12,
            HorizontalAlignment = HorizontalAlignment.Right,
            Text = report.IsEmpty
                ? Lang.T("aucun trade pendant ce replay")
                : !noClosed
                    ? report.OpenPnl == 0
                        ? Lang.T("net de frais, sur le compte d'entraînement")
                        : Lang.T($"net des trades clos · position encore ouverte : {Money(report.OpenPnl)} latent, soit {Money(net)} en tout")
                    : Lang.T("latent : position encore ouverte, aucun trade clos"),
        };

        // The header takes the remaining width and the headline column sizes to its content, so
        // the net figure stays right-aligned however long the label is.
        root.Children.Add(new Grid
        {
            ColumnDefinitions = new("*,Auto"),
            Children =
            {
                header,
                new StackPanel { Children = { netText, netNote }, [Grid.ColumnProperty] = 1 },
            },
        });

        // An empty report gets only an explanatory message: no tiles, chart, notes or trade table.
        if (report.IsEmpty)
        {
            root.Children.Add(new TextBlock
            {
                Name = "replay-report-empty",
                TextWrapping = TextWrapping.Wrap, FontSize = 14, Foreground = Text,
                Text = Lang.T("Tu n'as passé aucun ordre pendant ce replay. Trade la séance sur le compte d'entraînement, puis rouvre le bilan : il te dira ce que tes trades ont donné, jusqu'où ils ont reculé et ce que tu as gardé du mouvement."),
            });
        }
        else
        {
            // A WrapPanel lets the tiles reflow into more rows as the window narrows; each tile
            // keeps a minimum width of 168.
            var tiles = new WrapPanel { Name = "replay-report-tiles" };
            var opened = report.Trades.Count(t => t.Trade.Open);
            // Open trades are counted separately from stats.Closed and shown as a suffix, e.g. 4
            // closed and 2 open gives "4 (+2 ouverts)", and 1 open uses the singular.
            tiles.Children.Add(Tile("trades", Lang.T("Trades clos"),
                stats.Closed.ToString(CultureInfo.InvariantCulture) + (opened > 0 ? $" {(opened > 1 ? Lang.T($"(+{opened} ouverts)") : Lang.T($"(+{opened} ouvert)"))}" : ""),
                Text));
            // A hit rate of 50 % or more is coloured Good; below that it stays neutral Text rather
            // than Bad.
            tiles.Children.Add(Tile("winrate", Lang.T("Gagnants##taux"), noClosed ? "—" : Percent(stats.WinRate),
                noClosed ? Dim : stats.WinRate >= 0.5 ? Good : Text, null,
                noClosed ? null : Lang.T($"{stats.Wins} gagnants · {stats.Losses} perdants")));
            // ProfitFactor is nullable and null shows "—". For tone, 1.8 gives Good, 0.7 gives
            // Bad, and 1.2 or null gives Text, because the "is < 1" pattern is false for null.
            tiles.Children.Add(Tile("pf", Lang.T("Profit factor"),
                stats.ProfitFactor is { } pf ? pf.ToString("0.00", Ui.French) : "—",
                // Above 1.5 is the practitioners' common reading of a rule
                // worth working : above 1, the gains out-weigh the losses.
                stats.ProfitFactor is { } pfv && pfv >= 1.5 ? Good : stats.ProfitFactor is < 1 ? Bad : Text,
                Lang.T("Gains bruts divisés par pertes brutes. Au-dessus de 1, tu gagnes ; au-dessus de 1,5, c'est solide.")));
            // Zero counts as Bad here, unlike the headline where zero is Good.
            tiles.Children.Add(Tile("expectancy", Lang.T("Espérance par trade"),
                noClosed ? "—" : Money(stats.Expectancy), noClosed ? Dim : stats.Expectancy > 0 ? Good : Bad,
                Lang.T("Ce que rapporte un trade en moyenne : taux de gagnants × gain moyen − taux de perdants × perte moyenne")));
            // Each side falls back to "—" on its own, so 3 wins and no loss shows the average win
            // followed by " / —".
            tiles.Children.Add(Tile("avg", Lang.T("Gain / perte moyens"),
                stats.Wins == 0 && stats.Losses == 0 ? "—" : (stats.Wins == 0 ? "—" : Money(stats.AvgWin)) + " / " + (stats.Losses == 0 ? "—" : Money(-stats.AvgLoss)),
                Text));
            // The observed drawdown includes open positions and is coloured Bad, while the
            // closed-trade drawdown below uses neutral Text; the optional sub-line gives the local
            // time it was reached.
            tiles.Children.Add(Tile("drawdown-observed", Lang.T("Recul maximal observé"),
                report.ObservedDrawdown > 0 ? Amount(report.ObservedDrawdown) : "—",
                report.ObservedDrawdown > 0 ? Bad : Dim,
                Lang.T("Le plus fort recul du compte depuis son plus haut, positions ouvertes comprises : ce que tu as réellement vu à l'écran, pas seulement le résultat des trades clos. Mesuré minute par minute."),
                report.ObservedDrawdownAt is { } at ? Lang.T($"vers {at.ToLocalTime():HH\\:mm}") : null));
            tiles.Children.Add(Tile("drawdown-closed", Lang.T("Recul maximal (trades clos)"),
                stats.MaxDrawdown > 0 ? Amount(stats.MaxDrawdown) : "—", stats.MaxDrawdown > 0 ? Text : Dim,
                Lang.T("Le plus fort recul du cumul des trades clos : il ignore ce qu'un trade a traversé avant d'être sorti.")));
            // WorstLatent is nullable; both null and zero show "—" in Dim.
            tiles.Children.Add(Tile("worst-latent", Lang.T("Pire recul d'un trade"),
                report.WorstLatent is { } worst && worst > 0 ? Amount(worst) : "—",
                report.WorstLatent is { } w2 && w2 > 0 ? Bad : Dim,
                Lang.T("Le recul latent le plus fort subi par un seul trade pendant qu'il était ouvert (MAE).")));
            // The displayed rate is clamped at 0 %, but the tone uses the raw value, so a capture
            // of -0.4 reads "0 %" in Bad; 0.5 and above is Good, below 0.25 Bad, and the rest
            // Text.
            tiles.Children.Add(Tile("kept", Lang.T("Part du mouvement gardée"),
                report.CaptureRate is { } cap ? Percent(System.Math.Max(0, cap)) : "—",
                report.CaptureRate is { } c2 && c2 >= 0.5 ? Good : report.CaptureRate is { } c3 && c3 < 0.25 ? Bad : Text,
                Lang.T("Résultat brut de tes trades clos, rapporté à ce que le prix a offert au mieux pendant chacun d'eux (MFE)."),
                report.GivenBack > 0 ? Lang.T($"{Amount(report.GivenBack)} laissés sur la table") : null));
            // Longs and Shorts are nullable independently; a missing side shows "—" for its net
            // and 0 for its count.
            tiles.Children.Add(Tile("sides", Lang.T("Achats · Ventes"),
                $"{(report.Longs is { } lg ? Money(lg.Net) : "—")} · {(report.Shorts is { } sh ? Money(sh.Net) : "—")}", Text,
                null,
                Lang.T($"{report.Longs?.Trades ?? 0} achats · {report.Shorts?.Trades ?? 0} ventes")));
            // The average trade duration sub-line appears only when at least one trade has closed.
            tiles.Children.Add(Tile("in-market", Lang.T("Temps en position"),
                Minutes(report.InMarket), Text, null,
                noClosed ? null : Lang.T($"durée moyenne d'un trade : {Minutes(stats.AvgDuration)}")));
            // The fees sub-line appears only when fees are above zero.
            tiles.Children.Add(Tile("streak", Lang.T("Séries (gagnants · perdants)"),
                noClosed ? "—" : $"{stats.MaxWinStreak} · {stats.MaxLossStreak}", Text,
                null, stats.Fees > 0 ? Lang.T($"frais : {Amount(stats.Fees)}") : null));
            root.Children.Add(tiles);

            // The chart receives the same report and sits in a bordered box of fixed height 360
            // inside the scrolling content.
            var chart = new ReplayReportChart { Name = "replay-report-chart", Height = 360 };
            chart.Show(report);
            root.Children.Add(new Border
            {
                Background = Head, BorderBrush = Ui.Border, BorderThickness = new(1),
                CornerRadius = new(10), Padding = new(6), Child = chart,
            });

            // The notes section, with its heading and closing disclaimer, is added only when the
            // report carries at least one note.
            if (report.Notes.Count > 0)
            {
                var guide = new StackPanel { Name = "replay-report-notes", Spacing = 6 };
                guide.Children.Add(new TextBlock { Text = Lang.T("Ce que disent tes trades"), FontFamily = Display, FontSize = 17, FontWeight = FontWeight.Bold });
                foreach (var note in report.Notes)
                {
                    // The dot is tri-state: Good true gives the Good brush, false gives Bad, and
                    // null gives Dim for a neutral observation.
                    var mark = new Border
                    {
                        Width = 8, Height = 8, CornerRadius = new(4),
                        Background = note.Good is { } g ? g ? Good : Bad : Dim,
                        VerticalAlignment = VerticalAlignment.Top, Margin = new(0, 6, 0, 0),
                    };
                    var line = new Grid { ColumnDefinitions = new("Auto,*"), ColumnSpacing = 10, Children =
                    {
                        mark,
                        new TextBlock { Text = note.Text, TextWrapping = TextWrapping.Wrap, FontSize = 13, Foreground = Text, [Grid.ColumnProperty] = 1 },
                    }};
                    guide.Children.Add(line);
                }
                // The disclaimer closes the notes list, so it appears only alongside notes.
                guide.Children.Add(new TextBlock
                {
                    Text = Lang.T("Ces constats décrivent ce que tes trades ont fait sur cette séance rejouée : ce ne sont ni des conseils, ni une promesse pour le marché réel."),
                    Foreground = Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap,
                });
                root.Children.Add(guide);
            }

            // The trade table is always built in the non-empty branch, even if every trade is
            // still open.
            root.Children.Add(new TextBlock { Text = Lang.T("Tes trades"), FontFamily = Display, FontSize = 17, FontWeight = FontWeight.Bold });
            root.Children.Add(Trades(report));
        }

        // Passing the window's own Close method as the action makes the button dismiss the window.
        var close = Ui.Btn(Lang.T("Fermer"), null, Close);
        close.Name = "replay-report-close";
        close.HorizontalAlignment = HorizontalAlignment.Right;
        close.MinWidth = 90;
        // The scroller takes the star row and the button bar the Auto row, so Close stays visible
        // however long the content gets.
        var foot = new Grid { RowDefinitions = new("*,Auto") };
        foot.Children.Add(new ScrollViewer { Content = root, VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto });
        var bar = new Grid { ColumnDefinitions = new("*,Auto") };
        // The history button goes in column 0 and is left-aligned, which keeps it apart from
        // Close.
        if (openHistory is not null)
        {
            // Compare the session just debriefed to the ones saved before it.
            // Only offered when the host handed over a way to open it.
            var history = Ui.Btn(Lang.T("Mes replays…"), Lang.T("Ouvre l'historique de tes séances d'entraînement, pour comparer celle-ci aux précédentes"), openHistory);
            history.Name = "replay-report-history";
            history.HorizontalAlignment = HorizontalAlignment.Left;
            bar.Children.Add(history);
        }
        // Close sits in the Auto column 1 whether or not the history button exists, so its
        // position does not depend on it.
        Grid.SetColumn(close, 1);
        bar.Children.Add(close);
        foot.Children.Add(new Border
        {
            Padding = new(22, 10), BorderBrush = Ui.Border, BorderThickness = new(0, 1, 0, 0),
            Child = bar, [Grid.RowProperty] = 1,
        });
        Content = foot;
    }

    /// <summary>
    /// One headline figure. Tooltipped when the standard's vocabulary needs a
    /// word of explanation.
    /// </summary>
    static Border Tile(string name, string label, string value, IBrush tone, string? tip = null, string? sub = null)
    {
        // The value block is named "replay-tile-" plus the key, e.g. "replay-tile-pf", so each
        // figure has its own name; the label above it and the optional sub-line below use the same
        // small Dim text.
        var box = new StackPanel { Spacing = 2, Children =
        {
            new TextBlock { Text = label, Foreground = Dim, FontSize = 11 },
            new TextBlock { Name = "replay-tile-" + name, Text = value, Foreground = tone, FontSize = 18, FontWeight = FontWeight.Bold },
        } };
        if (sub is not null)
            box.Children.Add(new TextBlock { Text = sub, Foreground = Dim, FontSize = 11 });
        // The right and bottom margins space tiles apart inside the WrapPanel, in both directions.
        var border = new Border
        {
            Background = Head, BorderBrush = Ui.Border, BorderThickness = new(1), CornerRadius = new(10),
            Padding = new(14, 10), Margin = new(0, 0, 10, 10), MinWidth = 168, Child = box,
        };
        // A tooltip is attached to the whole tile, not just the label, only when a tip is given.
        if (tip is not null)
            ToolTip.SetTip(border, tip);
        return border;
    }

    /// <summary>The trades, one row each : when each was entered, exited, its held time, the points and the net, and what the practitioner's exit kept of the swing the price offered.</summary>
    static Control Trades(ReplayReport report)
    {
        static string Time(System.DateTimeOffset at) => at.ToLocalTime().ToString("HH:mm:ss", CultureInfo.InvariantCulture);
        // Eleven columns, one per heading: the first ten size to content and the last takes the
        // rest of the width.
        var grid = new Grid { Name = "replay-report-trades", ColumnDefinitions = new("Auto,Auto,Auto,Auto,Auto,Auto,Auto,Auto,Auto,Auto,*"), ColumnSpacing = 18, RowSpacing = 5 };
        // Headings whose column needs explaining carry a tooltip.
        string[] headings =
            ["#", Lang.T("Sens"), Lang.T("Qté"), Lang.T("Entrée"), Lang.T("Sortie"), Lang.T("Durée"), Lang.T("Points"), Lang.T("Net"), Lang.T("Recul subi"), Lang.T("Gain offert"), Lang.T("Gardé")];
        // Parallel to headings and indexed by the same column, so both arrays must keep the same
        // length and order; null means no tooltip.
        string?[] scriptings =
        [
            null, null, null, null, null, null, null,
            Lang.T("Résultat net de frais"),
            Lang.T("Le recul latent le plus fort pendant le trade (MAE)"),
            Lang.T("Le gain latent le plus fort pendant le trade (MFE)"),
            Lang.T("Part du gain offert gardée à la sortie"),
        ];
        // Row 0 holds the headings; each trade adds its own Auto row below it.
        grid.RowDefinitions.Add(new(GridLength.Auto));
        for (var c = 0; c < headings.Length; c++)
        {
            var head = new TextBlock { Text = headings[c], Foreground = Dim, FontSize = 11, FontWeight = FontWeight.SemiBold };
            if (scriptings[c] is { } tip)
                ToolTip.SetTip(head, tip);
            Grid.SetColumn(head, c);
            grid.Children.Add(head);
        }
        // Trade rows start at 1 because row 0 holds the headings; the same counter is printed as
        // the trade number in column 0, and Cell reads it through the closure, so it must be
        // incremented only after a row is filled.
        var row = 1;
        void Cell(int column, string text, IBrush? brush = null, FontWeight weight = FontWeight.Normal)
        {
            var block = new TextBlock { Text = text, Foreground = brush ?? Text, FontSize = 12, FontWeight = weight };
            Grid.SetRow(block, row);
            Grid.SetColumn(block, column);
            grid.Children.Add(block);
        }

        foreach (var replayed in report.Trades)
        {
            var t = replayed.Trade;
            grid.RowDefinitions.Add(new(GridLength.Auto));
            Cell(0, row.ToString(CultureInfo.InvariantCulture), Dim);
            Cell(1, t.Long ? Lang.T("Achat") : Lang.T("Vente"), t.Long ? Good : Bad, FontWeight.SemiBold);
            Cell(2, t.Quantity.ToString(CultureInfo.InvariantCulture));
            Cell(3, Time(t.EntryAt) + "  " + t.EntryPrice.ToString("0.00", Ui.French));
            // An open trade has no ExitAt and shows "ouverte" in Dim; when ExitAt is set,
            // ExitPrice is read with the null-forgiving operator.
            Cell(4, t.ExitAt is { } out_ ? Time(out_) + "  " + t.ExitPrice!.Value.ToString("0.00", Ui.French) : Lang.T("ouverte"), t.Open ? Dim : null);
            // Unlike the tile's duration format, this one never switches to hours: 75 minutes
            // prints "75 min 00 s".
            Cell(5, t.Duration is { } lived ? lived.TotalMinutes >= 1 ? $"{(int)lived.TotalMinutes} min {lived.Seconds:00} s" : $"{lived.Seconds} s" : "—", Dim);
            // The format gives positives an explicit plus sign, negatives a minus, and zero no
            // sign; open trades show "—" because they have no result yet.
            Cell(6, t.Open ? "—" : t.Points.ToString("+0.00;-0.00;0.00", Ui.French));
            Cell(7, t.Open ? "—" : Money(t.Net), t.Open ? Dim : t.Net >= 0 ? Good : Bad, FontWeight.SemiBold);
            // Adverse and favourable amounts are nullable per trade; a zero amount is still
            // printed but in Dim.
            Cell(8, replayed.AdverseDollars is { } adverse ? Amount(adverse) : "—", replayed.AdverseDollars is > 0 ? Bad : Dim);
            Cell(9, replayed.FavorableDollars is { } favorable ? Amount(favorable) : "—", replayed.FavorableDollars is > 0 ? Good : Dim);
            // Capture uses the gross Pnl clamped at zero against the trade's favourable excursion,
            // so Pnl 30 with 120 offered gives 25 %. A losing trade gives 0 %, and open trades or
            // a trade with no favourable move give "—".
            Cell(10, !t.Open && replayed.FavorableDollars is > 0 ? Math.Round(Math.Max(0, t.Pnl) / replayed.FavorableDollars.Value * 100).ToString("0", CultureInfo.InvariantCulture) + " %" : "—", Dim);
            row++;
        }

        return grid;
    }
}
