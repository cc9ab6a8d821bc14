/*
 * Draws a month grid of daily P&L from session records. Show stores the sessions and the selected
 * range, may move the shown month, then calls Rebuild. Rebuild clears and refills the grid with
 * the weekday headers, one bordered cell per day, a week-total column and a footer summary. The
 * month buttons change _month and call Rebuild directly, so every redraw reads the same _days and
 * _selected fields. A click does not change _selected here; it raises DaySelected, and the new
 * range only shows once the owner calls Show again.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Lang = Welteno.Protocol.Lang;

namespace Welteno.App.Views;

// P&L calendar: one month, one cell per day, monday first, with saturdays and
// sundays included and slightly faded. A day cell holds the net P&L colored
// like every other P&L sign, and a tooltip that adds the gross and the fees.
// A click selects that day, a second click on the only selected day clears the
// selection, and shift + click passes the shift flag along with the day.
// The French labels go through the translation catalog.
public sealed class PnlCalendarView : Border
{
    /// <summary>
    /// The date is null when the click asks to clear the selection, and the bool carries the shift
    /// modifier. It is raised only from cells dated today or earlier.
    /// </summary>
    public event Action<DateOnly?, bool>? DaySelected;

    private readonly TextBlock _title;
    private readonly Grid _grid;
    private readonly TextBlock _footer;
    private readonly Button _next;
    /// <summary>
    /// Holds every session passed to Show, from any month; Rebuild filters them to _month on each
    /// redraw.
    /// </summary>
    private IReadOnlyList<SessionPnl> _days = Array.Empty<SessionPnl>();
    /// <summary>
    /// An inclusive range, or null when nothing is selected; it is compared with each new selection
    /// so that re-sending the same one does not move the calendar.
    /// </summary>
    private (DateOnly From, DateOnly To)? _selected;
    /// <summary>
    /// Always the first day of a month, because every assignment builds day 1 and AddMonths on day
    /// 1 stays on day 1.
    /// </summary>
    private DateOnly _month;
    public DateOnly Month => _month;

    public PnlCalendarView()
    {
        _title = new TextBlock
        {
            FontSize = 15, FontWeight = FontWeight.Bold,
            FontFamily = Ui.Display,
            Foreground = Ui.Text, TextAlignment = TextAlignment.Center,
            MinWidth = 170, VerticalAlignment = VerticalAlignment.Center,
            Name = "cal-month"
        };
        _grid = new Grid { ColumnSpacing = 6, RowSpacing = 6 };
        _footer = new TextBlock { FontSize = 12, Foreground = Ui.Dim, Margin = new Thickness(0, 8, 0, 0), Name = "cal-footer" };
        var now = DailyCard.Today();
        // The grid stays empty until Show or a navigation button first triggers Rebuild.
        _month = new DateOnly(now.Year, now.Month, 1);
        var previous = Ui.Btn("◀", Lang.T("Mois précédent"), () => { _month = _month.AddMonths(-1); Rebuild(); });
        previous.Name = "cal-previous";
        _next = Ui.Btn("▶", Lang.T("Mois suivant"), () => { _month = _month.AddMonths(1); Rebuild(); });
        _next.Name = "cal-next";
        var today = Ui.Btn(Lang.T("Ce mois"), null, () =>
        {
            _month = new DateOnly(DailyCard.Today().Year, DailyCard.Today().Month, 1);
            Rebuild();
        });
        today.Name = "cal-this-month";
        var header = Ui.Row(previous, _title, _next, today);
        header.Margin = new Thickness(0, 0, 0, 8);
        // Weekday columns weigh 1.3 and weekend columns 0.7, with 1.1 for the week column: out of
        // a total of 9, a weekday column gets about 14% of the width and a weekend column about
        // 8%.
        for (int i = 0; i < 7; i++)
            _grid.ColumnDefinitions.Add(new ColumnDefinition(i < 5 ? 1.3 : 0.7, GridUnitType.Star));
        _grid.ColumnDefinitions.Add(new ColumnDefinition(1.1, GridUnitType.Star));
        var stack = new StackPanel();
        stack.Children.Add(header);
        stack.Children.Add(_grid);
        stack.Children.Add(_footer);
        Child = stack;
    }

    /// <summary>
    /// Eight labels, one per grid column, with index i heading column i; as a static initializer
    /// they are translated once, when the type is first used.
    /// </summary>
    private static readonly string[] Heads =
    {
        Lang.T("Lun"), Lang.T("Mar"), Lang.T("Mer"), Lang.T("Jeu"), Lang.T("Ven"), Lang.T("Sam"), Lang.T("Dim"),
        Lang.T("Semaine")
    };

    /// <summary>
    /// The three format sections give positive, negative and zero, all rounded to whole units:
    /// 1234.6 shows as +1 235 and a plus sign, while -0.4 rounds to zero and takes the zero
    /// section.
    /// </summary>
    private static string Money(double v) => v.ToString("+#,##0 $;-#,##0 $;0 $", Ui.French);

    // days holds the sessions computed by the panel; only those of the shown
    // month are drawn. A new selection that ends in another month, not in the
    // future, moves the calendar to that month.
    // selected marks the range the journal is showing over the cells, whatever
    // they hold, a day without a session included.
    public void Show(IReadOnlyList<SessionPnl> days, (DateOnly From, DateOnly To)? selected)
    {
        _days = days;
        // The jump happens only for a range that is new, ends outside the shown month and does not
        // end after today. For example, while March is shown, a new selection ending on 14
        // February moves the calendar to 1 February.
        if (selected is { } range && range != _selected && (range.To.Year != _month.Year || range.To.Month != _month.Month)
            && range.To <= DailyCard.Today())
            _month = new DateOnly(range.To.Year, range.To.Month, 1);
        _selected = selected;
        Rebuild();
    }

    private bool IsSelected(DateOnly date)
    {
        // A null selection matches no day; both bounds are inclusive, so a single-day range has
        // From equal to To.
        if (_selected is not var (from, to)) return false;
        return date >= from && date <= to;
    }

    private void Rebuild()
    {
        _title.Text = FrenchDates.Month(_month);
        var today = DailyCard.Today();
        // This stops forward navigation at the current month; Show cannot pass it either, because
        // it only jumps to ranges ending on or before today.
        _next.IsEnabled = _month < new DateOnly(today.Year, today.Month, 1);
        _grid.Children.Clear();
        // Only the month's sessions, indexed by day.
        var byDay = _days.Where(d => d.Day.Year == _month.Year && d.Day.Month == _month.Month)
            .ToDictionary(d => d.Day);
        // The rows are rebuilt on each redraw because the row count depends on the month, while
        // the eight columns are set once in the constructor.
        _grid.RowDefinitions.Clear();
        _grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        for (int i = 0; i < Heads.Length; i++)
        {
            var head = new TextBlock
            {
                Text = Heads[i], FontSize = 11, Foreground = Ui.Dim, TextAlignment = TextAlignment.Center
            };
            Grid.SetColumn(head, i);
            _grid.Children.Add(head);
        }
        // first is the column of day 1 in the Monday-first header order, and it offsets every day
        // into the grid.
        int first = TradeStats.WeekdayIndex(_month);
        int daysInMonth = DateTime.DaysInMonth(_month.Year, _month.Month);
        // This rounds the cells up to whole weeks: a 31-day month starting in the last column
        // gives (6+31+6)/7 = 6 rows, and a 28-day month starting on Monday gives 4.
        int rows = (first + daysInMonth + 6) / 7;
        for (int r = 0; r < rows; r++) _grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        // The largest absolute net of the month scales every cell's shade, and it is 0 when the
        // month has no sessions.
        double strongest = byDay.Count == 0 ? 0 : byDay.Values.Max(d => Math.Abs(d.Net));
        for (int day = 1; day <= daysInMonth; day++)
        {
            var date = new DateOnly(_month.Year, _month.Month, day);
            // Row 0 holds the headers, so the cell goes to row 1 + index/7 and column index%7.
            // With first = 2, day 10 has index 11 and lands in row 2, column 4.
            int index = first + day - 1;
            var weekend = date.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday;
            byDay.TryGetValue(date, out var pnl);
            var cell = new Border
            {
                Name = "cal-day-" + date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                CornerRadius = new CornerRadius(8),
                Padding = new Thickness(7, 4), MinHeight = 54,
                BorderThickness = new Thickness(IsSelected(date) ? 2 : 1),
                BorderBrush = IsSelected(date) ? Ui.Brush("@accent") : date == today ? Ui.Brush("#3a4456") : Ui.Border,
                Background = pnl != null ? ShadeOf(pnl.Net, strongest) : weekend ? Brushes.Transparent : Ui.Head,
                Cursor = date > today ? null : new Cursor(StandardCursorType.Hand)
            };
            var cellStack = new StackPanel { Spacing = 1 };
            cellStack.Children.Add(new TextBlock
            {
                Text = day.ToString(CultureInfo.InvariantCulture), FontSize = 11,
                Foreground = weekend ? Ui.Brush("#3a4456") : Ui.Dim
            });
            if (pnl != null)
            {
                var net = pnl.Net >= 0 ? Ui.Brush("#26a69a") : Ui.Brush("#ef5350");
                // The sign test alone would paint a flat day green, so a zero net is switched to
                // the plain text color.
                if (pnl.Net == 0) net = Ui.Text;
                cellStack.Children.Add(new TextBlock
                {
                    Text = Money(pnl.Net), FontSize = 14, FontWeight = FontWeight.Bold, Foreground = net
                });
                // Trade count of the day, with the wins and the losses.
                cellStack.Children.Add(new TextBlock
                {
                    Text = Lang.T($"{pnl.Trades} trade{(pnl.Trades > 1 ? "s" : "")} · {pnl.Wins}W / {pnl.Losses}L"),
                    FontSize = 10, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap
                });
                // Gross and net carry a sign and two decimals, while the fees are shown unsigned.
                ToolTip.SetTip(cell, Lang.T($"{FrenchDates.Long(date)} : brut {pnl.Gross.ToString("+#,##0.00 $;-#,##0.00 $;0.00 $", Ui.French)}, frais {pnl.Fees.ToString("#,##0.00 $", Ui.French)}, net {pnl.Net.ToString("+#,##0.00 $;-#,##0.00 $;0.00 $", Ui.French)}. Clic : la séance en détail. Maj + clic : jusqu'à cette séance."));
            }
            if (date <= today)
                cell.PointerPressed += (_, e) =>
                {
                    bool shift = e.KeyModifiers.HasFlag(KeyModifiers.Shift);
                    // Without shift, clicking the day that is already the only selected day sends
                    // null to clear the selection; any other click, and every shift-click, sends
                    // the date.
                    DaySelected?.Invoke(!shift && _selected is ({ } sameFrom, { } sameTo) && sameFrom == date && sameTo == date
                        ? null : date, shift);
                };
            cell.Child = cellStack;
            Grid.SetRow(cell, 1 + index / 7);
            Grid.SetColumn(cell, index % 7);
            _grid.Children.Add(cell);
        }
        // Week total, in the column on the right of each calendar row.
        int weekOf(DateOnly d) => (first + d.Day - 1) / 7;
        for (int r = 0; r < rows; r++)
        {
            var week = byDay.Values.Where(d => weekOf(d.Day) == r).ToList();
            // A row with no sessions gets no week cell at all.
            if (week.Count == 0) continue;
            double net = week.Sum(d => d.Net);
            var stack = new StackPanel { Spacing = 1, VerticalAlignment = VerticalAlignment.Center };
            stack.Children.Add(new TextBlock
            {
                Text = Money(net), FontSize = 13, FontWeight = FontWeight.Bold,
                Foreground = net > 0 ? Ui.Brush("#26a69a") : net < 0 ? Ui.Brush("#ef5350") : Ui.Text,
                TextAlignment = TextAlignment.Right
            });
            stack.Children.Add(new TextBlock
            {
                Text = week.Sum(d => d.Trades) > 1
                    ? Lang.T($"{week.Sum(d => d.Trades)} trades")
                    : Lang.T($"{week.Sum(d => d.Trades)} trade"),
                FontSize = 10, Foreground = Ui.Dim, TextAlignment = TextAlignment.Right
            });
            var weekCell = new Border
            {
                Name = "cal-week-" + r,
                CornerRadius = new CornerRadius(8), Padding = new Thickness(7, 4), MinHeight = 54,
                BorderThickness = new Thickness(1), BorderBrush = Ui.Border, Background = Brushes.Transparent,
                Child = stack
            };
            Grid.SetRow(weekCell, 1 + r);
            Grid.SetColumn(weekCell, 7);
            _grid.Children.Add(weekCell);
        }
        // Flat sessions count in the month total and the trade count, but neither as green nor as
        // red.
        var all = byDay.Values.ToList();
        double month = all.Sum(d => d.Net);
        _footer.Text = all.Count == 0
            ? Lang.T("Aucune séance tradée ce mois-ci.")
            : Lang.T($"Total du mois : {month.ToString("+#,##0.00 $;-#,##0.00 $;0.00 $", Ui.French)}") + " · "
              + (all.Count(d => d.Net > 0) > 1 ? Lang.T($"{all.Count(d => d.Net > 0)} séances vertes") : Lang.T($"{all.Count(d => d.Net > 0)} séance verte")) + ", "
              + (all.Count(d => d.Net < 0) > 1 ? Lang.T($"{all.Count(d => d.Net < 0)} rouges") : Lang.T($"{all.Count(d => d.Net < 0)} rouge")) + " · "
              + (all.Sum(d => d.Trades) > 1 ? Lang.T($"{all.Sum(d => d.Trades)} trades") : Lang.T($"{all.Sum(d => d.Trades)} trade"));
        // The footer color follows the sign of the month total, and it is dimmed when there are no
        // sessions.
        _footer.Foreground = all.Count == 0 ? Ui.Dim : month > 0 ? Ui.Brush("#26a69a") : month < 0 ? Ui.Brush("#ef5350") : Ui.Text;
    }

    // The cell color of a day with sessions, the shade weighing its net P&L
    // against the strongest day of the month. A winning day in green, a losing
    // one in red, and a flat day gets the neutral head color.
    private static IBrush ShadeOf(double net, double strongest)
    {
        // A zero strongest value, which happens when every session of the month is flat, would
        // divide by zero below, so it returns the head color.
        if (net == 0 || strongest <= 0) return Ui.Head;
        // The opacity goes from 0.12 to 0.48: with a strongest day of 1000, a net of -250 gives
        // 0.12 + 0.36 × 0.25 = 0.21 of the red.
        var ratio = 0.12 + 0.36 * Math.Min(1, Math.Abs(net) / strongest);
        return new SolidColorBrush(((ISolidColorBrush)Ui.Brush(net > 0 ? "#26a69a" : "#ef5350")).Color, ratio);
    }
}
