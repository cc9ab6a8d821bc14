/*
 * Builds the journal statistics screen in Avalonia. The constructor creates, once, a scrolling
 * stack holding a tile grid, a no-trades notice, a calendar-and-curve pair and a three-column
 * table row, and keeps each part in a field. Show then takes one statistics snapshot and rebuilds
 * the tiles and breakdown tables from scratch. It also forwards the calendar days and equity
 * points to the calendar and curve views this class owns, and retitles the curve frame when a
 * session is picked. Frame and Tile are static builders that other internal code can call as well.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using StatisticsModel = Welteno.Host.TradeStatistics;

namespace Welteno.App.Views;

/// <summary>
/// The statistics workspace: a tile grid with ONE shared set of columns, the
/// P&L calendar beside the equity curve, and the breakdown tables below.
/// </summary>
public sealed class JournalDashboardView : Border
{
    /// <summary>
    /// The grid has seven equal star columns. The net card spans the first two, and the remaining
    /// cards fill columns 2 to 6, five per row.
    /// </summary>
    private const int TileColumns = 7;       // 2 × P&L + 5 stats
    private readonly Grid _tiles;
    private readonly PnlCalendarView _calendar;
    private readonly EquityCurveView _curve;
    /// <summary>
    /// The column widths are 1.15* and *, so the calendar gets about 53% of the width and the curve
    /// about 47%.
    /// </summary>
    private readonly Grid _middle;           // calendar | curve
    private readonly Grid _tables;
    private readonly TextBlock _empty;
    private TextBlock _curveTitle;

    public JournalDashboardView(HostController host)
    {
        _tiles = new Grid { ColumnSpacing = 10, RowSpacing = 10 };
        _calendar = new PnlCalendarView();
        _curve = new EquityCurveView { MinHeight = 220 };
        _middle = new Grid { ColumnDefinitions = new ColumnDefinitions("1.15*,*"), ColumnSpacing = 14 };
        _tables = new Grid { ColumnDefinitions = new ColumnDefinitions("*,*,*"), ColumnSpacing = 14 };
        _empty = new TextBlock
        {
            Text = Lang.T("Aucun trade clos sur cette période : passe des ordres, ou élargis la période. Le calendrier, lui, montre tous les mois."),
            FontSize = 13, Foreground = Ui.Dim, IsVisible = false
        };
        // This placeholder is replaced below by the caption that Frame hands back through its out
        // parameter. That way Show writes to the header that is actually on screen.
        _curveTitle = new TextBlock();

        // The columns come from TileColumns, so the placement arithmetic in Show and the grid
        // width stay tied to one constant.
        for (var column = 0; column < TileColumns; column++)
            _tiles.ColumnDefinitions.Add(new ColumnDefinition(1, GridUnitType.Star));

        // Frame names the box after its first argument and names the caption that name plus
        // "-title".
        var calBox = Frame("journal-calendar", Lang.T("Calendrier de PNL"), _calendar);
        var curveBox = Frame("journal-curve", Lang.T("Courbe de capital"), _curve, out _curveTitle);
        // Only the curve needs an explicit column. The calendar box keeps the default column 0.
        Grid.SetColumn(curveBox, 1);
        _middle.Children.Add(calBox);
        _middle.Children.Add(curveBox);

        // The child order sets the vertical layout: tiles, then the notice, then calendar and
        // curve, then the tables. The ScrollViewer lets the whole stack scroll when it is taller
        // than the view.
        Child = new ScrollViewer
        {
            Content = new StackPanel
            {
                Margin = new Thickness(12, 6, 12, 12),
                Spacing = 14,
                Children = { _tiles, _empty, _middle, _tables }
            }
        };
    }

    /// <summary>
    /// This overload is for callers that do not need to retitle the frame later, so it discards the
    /// caption.
    /// </summary>
    internal static Border Frame(string name, string title, Control content)
        => Frame(name, title, content, out _);

    private static Border Frame(string name, string title, Control content, out TextBlock head)
    {
        // The chained assignment makes titleBox and the out parameter refer to the same TextBlock.
        var titleBox = head = new TextBlock
        {
            Text = title, FontSize = 11, Foreground = Ui.Dim,
            Margin = new Thickness(12, 7, 12, 4), Name = name + "-title"
        };
        // The caption docks to the top. The content, added last, takes the rest of the DockPanel.
        DockPanel.SetDock(head, Dock.Top);

        // The box stretches vertically, so the calendar and curve frames in one grid row get the
        // row's height. ClipToBounds keeps oversized content inside the box.
        var box = new Border
        {
            Name = name, Background = Ui.Head, BorderBrush = Ui.Border,
            BorderThickness = new Thickness(1), CornerRadius = new CornerRadius(10),
            ClipToBounds = true, Padding = new Thickness(0, 0, 0, 8),
            VerticalAlignment = VerticalAlignment.Stretch
        };
        box.Child = new DockPanel { Children = { titleBox, content } };
        return box;
    }

    public PnlCalendarView Calendar => _calendar;
    public EquityCurveView Curve => _curve;

    private static string Money(double v) => Ui.Money(v);
    /// <summary>
    /// The value is signed and has no decimals, with grouping from Ui.French. For example, 1234.6
    /// becomes "+1 235 $", -80 becomes "-80 $" and 0 becomes "0 $".
    /// </summary>
    private static string Round(double v) => v.ToString("+#,##0 $;-#,##0 $;0 $", Ui.French);
    /// <summary>
    /// A ratio is shown as whole percent. Math.Round rounds halves to even, so 0.574 gives "57 %"
    /// and 0.125 gives "12 %".
    /// </summary>
    private static string Percent(double v) => Math.Round(v * 100).ToString(Ui.French) + " %";

    /// <summary>
    /// Hours are truncated, followed by the minute component. For example, 1 h 5 min 30 s reads "1
    /// h 05 min", 90 s reads "1 min 30 s" and 42 s reads "42 s". A span under one minute, including
    /// a negative one, falls through to the seconds form.
    /// </summary>
    private static string Span(TimeSpan s) => s.TotalHours >= 1
        ? $"{(int)s.TotalHours} h {s:mm} min"
        : s.TotalMinutes >= 1 ? $"{(int)s.TotalMinutes} min {s:ss} s" : $"{s.Seconds} s";

    /// <summary>
    /// One statistic card. A hero card is larger, heavier and carries a coloured
    /// bar of its own tone, so it cannot be mistaken for a secondary readout.
    /// </summary>
    internal static Border Tile(string name, string label, string value, IBrush tone,
        string? tip = null, string? sub = null, double? share = null, bool hero = false)
    {
        // The stack holds the label, then the value, then an optional sub line, then an optional
        // bar, in that order.
        var stack = new StackPanel { Spacing = 2 };
        stack.Children.Add(new TextBlock { Text = label, FontSize = 11, Foreground = Ui.Dim, TextTrimming = TextTrimming.CharacterEllipsis });
        stack.Children.Add(new TextBlock
        {
            Text = value, FontSize = hero ? 30 : 18, FontWeight = FontWeight.Bold,
            Foreground = tone, FontFamily = Ui.Display, Name = "journal-stat-" + name + "-value",
            TextTrimming = TextTrimming.CharacterEllipsis
        });
        if (sub is not null)
            stack.Children.Add(new TextBlock
            {
                Text = sub, FontSize = 11, Foreground = Ui.Dim,
                Name = "journal-stat-" + name + "-sub", TextTrimming = TextTrimming.CharacterEllipsis
            });
        // The share is clamped to 0..1. The green fill sits on a dark red track, so the unfilled
        // remainder reads as the losing part.
        if (share is { } ratio)
        {
            var bar = new ProgressBar
            {
                Minimum = 0, Maximum = 1, Value = Math.Clamp(ratio, 0, 1), Height = 4,
                MinHeight = 4, MinWidth = 0, Margin = new Thickness(0, 3, 0, 0),
                Foreground = Ui.Brush("#26a69a"), Background = Ui.Brush("#3a1717")
            };
            stack.Children.Add(bar);
        }

        // A hero card gets a 3-pixel left edge in its own tone. Other cards get a uniform 1-pixel
        // neutral border.
        var box = new Border
        {
            Name = "journal-stat-" + name, Background = Ui.Head,
            BorderBrush = hero ? tone : Ui.Border,
            BorderThickness = hero ? new Thickness(3, 1, 1, 1) : new Thickness(1),
            CornerRadius = new CornerRadius(10), Padding = new Thickness(12, 8), Child = stack
        };
        // Only the hero card spans two grid rows, so its content is centred vertically instead of
        // sitting at the top.
        if (hero) stack.VerticalAlignment = VerticalAlignment.Center;
        if (tip is not null) ToolTip.SetTip(box, tip);
        return box;
    }

    /// <summary>
    /// A breakdown table drawn as one grid: the net doubles as a bar under the
    /// row, so "who makes my money" is one glance, not a column of numbers.
    /// </summary>
    private static Control Table(string title, IReadOnlyList<StatBucket> rows)
    {
        // The key column takes the leftover width. Trades, net and win rate have fixed widths of
        // 60, 110 and 70.
        var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,60,110,70") };
        // The largest absolute net scales every bar. It is 0 for an empty list, and the width code
        // checks for that before dividing.
        var maxAbs = rows.Count == 0 ? 0 : rows.Max(b => Math.Abs(b.Net));

        // This local helper adds one TextBlock at a row and column of the grid. Text is
        // right-aligned unless the caller says otherwise.
        void Cell(int row, int col, string text, IBrush brush, FontWeight weight = FontWeight.Normal, TextAlignment align = TextAlignment.Right)
        {
            var t = new TextBlock
            {
                Text = text, FontSize = 12, Foreground = brush, FontWeight = weight,
                TextAlignment = align, Margin = new Thickness(0, 2, 6, 2)
            };
            Grid.SetRow(t, row);
            Grid.SetColumn(t, col);
            grid.Children.Add(t);
        }

        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        Cell(0, 0, title, Ui.Dim, FontWeight.SemiBold, TextAlignment.Left);
        Cell(0, 1, Lang.T("Trades"), Ui.Dim);
        Cell(0, 2, Lang.T("Net"), Ui.Dim);
        Cell(0, 3, Lang.T("Gagnants"), Ui.Dim);

        // Each bucket uses two rows: values, then its bar. Bucket i therefore sits on rows 1+2i
        // and 2+2i, after the header row 0.
        var row2 = 1;
        foreach (var row in rows)
        {
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            // Positive net is green, negative is red, and exactly zero uses the normal text
            // colour. The row's bar reuses the same colour.
            var tone = row.Net > 0 ? Ui.Brush("#26a69a") : row.Net < 0 ? Ui.Brush("#ef5350") : Ui.Text;
            Cell(row2, 0, row.Key, Ui.Text, align: TextAlignment.Left);
            Cell(row2, 1, row.Trades.ToString(System.Globalization.CultureInfo.InvariantCulture), Ui.Text);
            Cell(row2, 2, Money(row.Net), tone, FontWeight.SemiBold);
            Cell(row2, 3, Percent(row.WinRate), Ui.Text);
            row2++;

            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            // The width is 220 × |net| / maxAbs, with a floor of 2. For example, with maxAbs 500 a
            // net of -125 gives a 55-pixel red bar and a net of 0 gives 2. The bar spans all four
            // columns under its row.
            var bar = new Border
            {
                Height = 3, CornerRadius = new CornerRadius(2), HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(0, 0, 6, 4), Background = tone, Opacity = 0.7,
                Width = maxAbs > 0 ? Math.Max(2, 220 * Math.Abs(row.Net) / maxAbs) : 2
            };
            Grid.SetRow(bar, row2);
            Grid.SetColumnSpan(bar, 4);
            grid.Children.Add(bar);
            row2++;
        }

        // With no buckets, a single dash row sits under the header, so the table never shows only
        // a header.
        if (rows.Count == 0)
        {
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            Cell(1, 0, "—", Ui.Dim, align: TextAlignment.Left);
        }

        // Top alignment keeps a short table from stretching to the height of the tallest table
        // beside it.
        return new Border
        {
            Background = Ui.Head, BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(10), Padding = new Thickness(12, 8), Child = grid,
            VerticalAlignment = VerticalAlignment.Top
        };
    }

    /// <param name="marked">Highlighted day range in the P&L calendar.</param>
    /// <param name="day">The session the statistics describe, when one is picked; the
    /// curve then shows that session.</param>
    /// <param name="excursions">Per closed trade, the unrealised drawdown and profit,
    /// passed to the equity curve.</param>
    public void Show(StatisticsModel s, int open, IReadOnlyList<SessionPnl> calendarDays,
        (DateOnly From, DateOnly To)? marked = null, DateOnly? day = null, double? worstOpen = null,
        IReadOnlyList<(double Drawdown, double Profit)?>? excursions = null)
    {
        // Each call discards the previous cards and row definitions, because the rows are re-added
        // below.
        _tiles.Children.Clear();
        _tiles.RowDefinitions.Clear();

        var tone = s.Net > 0 ? Ui.Brush("#26a69a") : s.Net < 0 ? Ui.Brush("#ef5350") : Ui.Text;
        // With no closed trades, most tiles show "—" in the dim colour instead of a zero.
        var empty = s.Closed == 0;

        // The list order is the layout order: cards[0] is the hero net card. One more card is
        // appended below, making ten secondary cards that exactly fill two rows of five. The
        // extremes tile floors its maximum at 0 and caps its minimum at 0. For example,
        // cumulatives 120, -40, 60 show "+120 $ / -40 $", while 50, 90 show "+90 $ / 0 $". The
        // average-loss value is negated for display.
        var cards = new List<Border>
        {
            // Net P&L, the hero card.
            Tile("net",
                s.FeesKnown ? Lang.T("Net") : Lang.T("Net (frais partiels)"),
                empty ? "—" : Money(s.Net),
                empty ? Ui.Dim : tone,
                s.FeesKnown ? null : Lang.T("Certaines exécutions n'ont pas de commission connue : règle le frais par contrat dans les réglages de trading."),
                sub: empty ? null : Lang.T($"brut {Money(s.Net + s.Fees)} · frais {s.Fees.ToString("#,##0.00 $", Ui.French)}"),
                hero: true),

            Tile("trades", Lang.T("Trades clos"), s.Closed.ToString(System.Globalization.CultureInfo.InvariantCulture)
                + (open > 0 ? " " + (open <= 1 ? Lang.T($"(+{open} ouvert)") : Lang.T($"(+{open} ouverts)")) : ""), Ui.Text),
            Tile("winrate", Lang.T("Gagnants##taux"),
                empty ? "—" : Percent(s.WinRate),
                empty ? Ui.Dim : s.WinRate >= 0.5 ? Ui.Brush("#26a69a") : Ui.Text,
                Lang.T("Gagnants / perdants (et nuls)"),
                sub: empty ? null
                    : s.Wins + " / " + s.Losses + (s.Flat <= 0 ? "" : " / " + (s.Flat <= 1 ? Lang.T($"{s.Flat} nul") : Lang.T($"{s.Flat} nuls"))),
                share: empty ? null : s.WinRate),
            Tile("pf", Lang.T("Profit factor"),
                s.ProfitFactor is { } pf ? pf.ToString("0.00", Ui.French) : "—",
                s.ProfitFactor is >= 1.5 ? Ui.Brush("#26a69a") : s.ProfitFactor is < 1 ? Ui.Brush("#ef5350") : Ui.Text,
                Lang.T("Gains bruts divisés par pertes brutes. Au-dessus de 1, tu gagnes ; au-dessus de 1,5, c'est solide.")),
            Tile("expectancy", Lang.T("Espérance par trade"),
                empty ? "—" : Money(s.Expectancy), empty ? Ui.Dim : s.Expectancy > 0 ? Ui.Brush("#26a69a") : Ui.Brush("#ef5350"),
                Lang.T("Ce que rapporte un trade en moyenne : taux de gagnants × gain moyen − taux de perdants × perte moyenne")),
            Tile("avg", Lang.T("Gain / perte moyens"),
                s.Wins == 0 && s.Losses == 0 ? "—" : (s.Wins == 0 ? "—" : Round(s.AvgWin)) + " / " + (s.Losses == 0 ? "—" : Round(-s.AvgLoss)), Ui.Text),
            Tile("streak", Lang.T("Séries (gagnants · perdants)"),
                empty ? "—" : $"{s.MaxWinStreak} · {s.MaxLossStreak}", Ui.Text,
                s.CurrentStreak == 0 ? Lang.T("Plus longues suites de trades gagnants et perdants")
                    : Lang.T($"Plus longues suites de trades gagnants et perdants ; en cours : {Math.Abs(s.CurrentStreak)} {(s.CurrentStreak > 0 ? (Math.Abs(s.CurrentStreak) > 1 ? Lang.T("gagnants") : Lang.T("gagnant")) : (Math.Abs(s.CurrentStreak) > 1 ? Lang.T("perdants") : Lang.T("perdant")))}")),

            Tile("drawdown", Lang.T("Recul maximal"),
                empty ? "—" : Money(-s.MaxDrawdown),
                empty ? Ui.Dim : Ui.Brush("#f0b429"),
                Lang.T("Le plus grand recul du cumul net depuis son plus haut, sur la période, trades clos seulement. Dessous : le pire recul latent d'un trade avant sa sortie (le plus grand MAE)."),
                sub: worstOpen is { } risk ? Lang.T($"pire latent {Money(-risk)}") : null),
            Tile("best", Lang.T("Meilleur / pire"),
                s.Best is null ? "—" : Round(s.Best.Net) + " / " + Round(s.Worst!.Net), Ui.Text),
            Tile("duration", Lang.T("Durée moyenne"),
                empty ? "—" : Span(s.AvgDuration), Ui.Text)
        };

        // Without a picked session, the sessions traded over the period; with one,
        // the highest and lowest running net of that session.
        if (day is null)
            cards.Add(Tile("days", Lang.T("Séances"), empty ? "—" : s.Days.Count.ToString(System.Globalization.CultureInfo.InvariantCulture), Ui.Text,
                Lang.T("Séances tradées sur la période, et leur résultat"),
                sub: empty ? null
                    : (s.Days.Count(d => d.Net > 0) <= 1 ? Lang.T($"{s.Days.Count(d => d.Net > 0)} verte") : Lang.T($"{s.Days.Count(d => d.Net > 0)} vertes"))
                      + ", "
                      + (s.Days.Count(d => d.Net < 0) <= 1 ? Lang.T($"{s.Days.Count(d => d.Net < 0)} rouge") : Lang.T($"{s.Days.Count(d => d.Net < 0)} rouges"))));
        else
            cards.Add(Tile("extremes", Lang.T("Plus haut / plus bas"),
                empty ? "—" : Round(Math.Max(0, s.Equity.Max(p => p.Cumulative))) + " / " + Round(Math.Min(0, s.Equity.Min(p => p.Cumulative))),
                Ui.Text,
                Lang.T("Le cumul net le plus haut et le plus bas atteints pendant la séance, trade après trade")));

        // Two auto rows are created up front so the net card can span both of them.
        _tiles.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        _tiles.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        Grid.SetColumnSpan(cards[0], 2);
        Grid.SetRowSpan(cards[0], 2);
        _tiles.Children.Add(cards[0]);
        // Every other tile takes one column: 5 per row beside the net card.
        for (var i = 1; i < cards.Count; i++)
        {
            // z numbers the secondary cards from 0. For example, i = 7 gives z = 6, which is row
            // 1, column 2 + 1 = 3.
            var z = i - 1;
            Grid.SetRow(cards[i], z / 5);
            Grid.SetColumn(cards[i], 2 + z % 5);
            // A row is only added once more than ten secondary cards push z / 5 past the two
            // existing rows.
            if (z / 5 >= _tiles.RowDefinitions.Count) _tiles.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            _tiles.Children.Add(cards[i]);
        }

        _empty.IsVisible = empty;
        // The notice wording depends on whether a single session is picked or a whole period is
        // shown.
        _empty.Text = day is null
            ? Lang.T("Aucun trade clos sur cette période : passe des ordres, ou élargis la période. Le calendrier, lui, montre tous les mois.")
            : Lang.T("Aucun trade clos sur cette séance.");
        // The calendar receives every day passed in, independent of the statistics period, with
        // the marked range highlighted.
        _calendar.Show(calendarDays, marked);
        _curve.Show(s.Equity, day, excursions);
        // With a picked session, the title names its long date. Otherwise it goes back to the
        // generic curve caption.
        _curveTitle.Text = day is { } pick ? Lang.T($"Courbe de la séance · {FrenchDates.Long(pick)}") : Lang.T("Courbe de capital");

        _tables.Children.Clear();
        // Tables are rebuilt even when empty but hidden, because the breakdowns have nothing to
        // show without closed trades.
        _tables.IsVisible = !empty;
        var byProduct = Table(Lang.T("Par produit"), s.ByProduct);
        var byHour = Table(Lang.T("Par heure d'entrée"), s.ByHour);
        var byDay = Table(Lang.T("Par jour"), s.ByWeekday);
        // The product table stays in the default column 0. The hour and weekday tables take
        // columns 1 and 2.
        Grid.SetColumn(byHour, 1);
        Grid.SetColumn(byDay, 2);
        _tables.Children.Add(byProduct);
        _tables.Children.Add(byHour);
        _tables.Children.Add(byDay);
    }
}
