/*
 * Shows economic announcements and company earnings grouped by day, with filter controls whose
 * settings are kept in the host's UI value store. Every control change goes through Changed, which
 * writes all five settings and then redraws. Refresh rebuilds the whole list from the host's event
 * and earnings collections each time it runs. It runs at the end of construction, on opening,
 * whenever the host raises EconChanged, and every 30 seconds, so countdowns and dimmed past rows
 * stay current. Row and EarningsRow build each line on the same five-column grid, so times,
 * markers, codes, titles and figures line up across both kinds of row.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>Calendrier économique importable avec ses filtres : gravité, pays, passé.
/// Les calculs vivent dans <see cref="EconCalendar"/> : ici on ne fait qu'afficher et
/// mémoriser les réglages.</summary>
public sealed class EconCalendarWindow : Window
{
    /// <summary>
    /// Keys under which the host stores the five filter settings; Changed writes them and the
    /// constructor reads them back.
    /// </summary>
    private const string GravityKey = "econ.window.gravity";
    private const string CountriesKey = "econ.window.countries";
    private const string PastKey = "econ.window.past";
    private const string EarningsKey = "econ.window.earnings";
    private const string CapKey = "econ.window.filter";
    // Paliers de la capitalisation conservée : toutes les sociétés au-dessus de ce plancher.
    private static readonly int[] Caps = [10, 50, 200, 500];
    // Les plus grosses sociétés : la liste relue avec le calendrier. Tant qu'elle n'est
    // pas arrivée, un plancher de 400 Md$ relaie.
    private const double TopFallbackCap = 400e9;
    /// <summary>
    /// Shared by the square marker and the symbol text of every earnings row.
    /// </summary>
    private static readonly IBrush EarningsTone = Ui.Brush("#ab47bc");

    private readonly HostController _host;
    private readonly StackPanel _days;
    private readonly TextBlock _note;
    private readonly ComboBox _gravity;
    private readonly CheckBox _countries;
    private readonly CheckBox _past;
    private readonly CheckBox _earnings;
    private readonly ComboBox _cap;
    private readonly DispatcherTimer _clock;
    /// <summary>
    /// True until the constructor finishes, so Changed ignores control events fired while the
    /// controls are being set up and does not rewrite the stored settings.
    /// </summary>
    private bool _loading = true;

    public EconCalendarWindow(HostController host)
    {
        _host = host;
        Title = Lang.T("Calendrier des annonces");
        Icon = Ui.AppIcon;
        Width = 860;
        Height = 720;
        MinWidth = 560;
        MinHeight = 360;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Brush("#0e1116");

        _days = new StackPanel { Spacing = 14, Margin = new Thickness(18, 10, 18, 18), Name = "econ-calendar-days" };
        _note = new TextBlock
        {
            FontSize = 11,
            Foreground = Ui.Brush("#f0b429"),
            Margin = new Thickness(18, 0, 18, 0), TextWrapping = TextWrapping.Wrap,
        };
        _gravity = new ComboBox { Name = "econ-calendar-gravity", MinWidth = 170 };
        _gravity.ItemsSource = new[] { Lang.T("Toutes les gravités"), Lang.T("Moyenne et haute"), Lang.T("Haute seulement") };
        // The stored gravity index is accepted only if it parses to 0, 1 or 2; otherwise,
        // including on first use, "Moyenne et haute" (index 1) is selected.
        _gravity.SelectedIndex = int.TryParse(host.UiValue(GravityKey), out int g) && g is >= 0 and <= 2 ? g : 1;

        _countries = new CheckBox { Content = Lang.T("Tous les pays"), Name = "econ-calendar-countries" };
        // Countries and past days start unchecked unless the stored value is exactly "1", while
        // earnings below starts checked unless it is exactly "0".
        _countries.IsChecked = host.UiValue(CountriesKey) == "1";
        ToolTip.SetTip(_countries, Lang.T("Décoché : les États-Unis seulement"));
        _past = new CheckBox { Content = Lang.T("Jours passés"), Name = "econ-calendar-past" };
        _past.IsChecked = host.UiValue(PastKey) == "1";
        ToolTip.SetTip(_past, Lang.T("Montre aussi les jours déjà passés que le calendrier garde"));

        _earnings = new CheckBox { Content = Lang.T("Résultats d'entreprises"), Name = "econ-calendar-earnings" };
        _earnings.IsChecked = host.UiValue(EarningsKey) != "0";
        _cap = new ComboBox { Name = "econ-calendar-cap", MinWidth = 150 };
        // Index 0 is the top-list choice and indexes 1 to 4 map to Caps[index - 1]; Refresh relies
        // on this offset.
        _cap.ItemsSource = new[] { Lang.T($"{15} plus grosses du Nasdaq-100") }
            .Concat(Caps.Select(c => Lang.T($"à partir de {c} Md$"))).ToArray();
        // Accepts 0 through Caps.Length, which is 4, matching the five entries just built;
        // anything else falls back to the top-list choice.
        _cap.SelectedIndex = int.TryParse(host.UiValue(CapKey), out int f) && f >= 0 && f <= Caps.Length ? f : 0;
        ToolTip.SetTip(_earnings, Lang.T("Publications de résultats des sociétés américaines (source : Nasdaq), sur les deux semaines à venir"));
        ToolTip.SetTip(_cap, Lang.T("Sociétés affichées : les plus grosses du Nasdaq-100 (liste relue avec le calendrier), ou toutes celles au-dessus d'une capitalisation"));
        _earnings.IsCheckedChanged += (_, _) => Changed();
        _cap.SelectionChanged += (_, _) => Changed();

        _gravity.SelectionChanged += (_, _) => Changed();
        _countries.IsCheckedChanged += (_, _) => Changed();
        _past.IsCheckedChanged += (_, _) => Changed();

        var bar = new WrapPanel
        {
            Orientation = Orientation.Horizontal, ItemSpacing = 14, LineSpacing = 6,
            Margin = new Thickness(18, 14, 18, 8),
        };
        bar.Children.Add(_gravity);
        bar.Children.Add(_countries);
        bar.Children.Add(_past);
        bar.Children.Add(_earnings);
        bar.Children.Add(_cap);

        var footer = new StackPanel();
        footer.Children.Add(bar);
        footer.Children.Add(_note);
        var dock = new DockPanel();
        DockPanel.SetDock(footer, Dock.Bottom);
        dock.Children.Add(footer);
        dock.Children.Add(new ScrollViewer { Content = _days });
        Content = dock;

        // The 30-second tick only redraws. It keeps the countdown on the next announcement and the
        // dimming of passed rows current between data updates.
        _clock = new DispatcherTimer { Interval = TimeSpan.FromSeconds(30) };
        _clock.Tick += (_, _) => Refresh();
        // Subscribing and watching start only once the window is open; Closed undoes exactly these
        // three steps, so the host keeps no handler pointing at a closed window.
        Opened += (_, _) =>
        {
            host.EconChanged += Refresh;
            host.WatchEcon(true);
            _clock.Start();
            Refresh();
        };
        Closed += (_, _) =>
        {
            _clock.Stop();
            host.EconChanged -= Refresh;
            host.WatchEcon(false);
        };
        // Cleared before the first Refresh, so later user changes are persisted.
        _loading = false;
        Refresh();
    }

    private void Changed()
    {
        if (_loading) return;
        // Indexes are written with the invariant culture, so the int.TryParse calls in the
        // constructor read them back unchanged.
        _host.SetUiValue(GravityKey, _gravity.SelectedIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
        _host.SetUiValue(CountriesKey, _countries.IsChecked == true ? "1" : "0");
        _host.SetUiValue(PastKey, _past.IsChecked == true ? "1" : "0");
        _host.SetUiValue(EarningsKey, _earnings.IsChecked == true ? "1" : "0");
        _host.SetUiValue(CapKey, _cap.SelectedIndex.ToString(System.Globalization.CultureInfo.InvariantCulture));
        Refresh();
    }

    /// <summary>Gravité en pastille colorée : 2 = haute, 1 = moyenne, sinon basse (grise).</summary>
    private static IBrush RankBrush(int rank) => Ui.Brush(rank == 2 ? "#ef5350" : rank == 1 ? "#f59e0b" : "#94a3b8");

    /// <summary>Durée relative prête à afficher : « dans 35 min », puis « dans 4 h 12 »,
    /// puis le nombre de jours au-delà.</summary>
    internal static string In(TimeSpan wait)
    {
        // Rounds up, so a wait of 34.2 minutes shows as 35 and a wait just over zero shows as 1. A
        // zero or negative wait also falls into the minute branch.
        int minutes = (int)Math.Ceiling(wait.TotalMinutes);
        if (minutes < 60) return Lang.T($"dans {minutes} min");
        int hours = minutes / 60;
        int rest = minutes % 60;
        // Example: 253 minutes gives 4 h 13; 3000 minutes gives 50 hours, which is at least 48, so
        // it shows 2 j (integer days).
        return hours >= 48 ? Lang.T($"dans {hours / 24} j") : Lang.T($"dans {hours} h {rest:00}");
    }

    public void Refresh()
    {
        DateTimeOffset now = _host.EconClock();
        DateOnly today = DateOnly.FromDateTime(now.ToLocalTime().DateTime);
        // SelectedIndex can be -1 when nothing is selected, so it is raised to 0 before being
        // passed as the gravity filter.
        int rank = Math.Max(0, _gravity.SelectedIndex);
        var agenda = EconCalendar.Agenda(_host.EconEvents, rank, _countries.IsChecked == true,
            _past.IsChecked == true, today);
        _note.Text = _host.EconNote ?? "";
        _note.IsVisible = _note.Text.Length > 0;

        _cap.IsEnabled = _earnings.IsChecked == true;
        var top = _host.EarningsTop;
        // Index 0 keeps the host's top list when it has arrived, else companies worth at least 400
        // billion. Example: index 2 picks Caps[1] = 50, so the floor is 50e9. The clamp keeps the
        // Caps index in range.
        Func<EarningsEvent, bool> keep = _cap.SelectedIndex > 0
            ? MinCap(Caps[Math.Clamp(_cap.SelectedIndex - 1, 0, Caps.Length - 1)] * 1e9)
            : top.Count > 0
                ? e => top.Contains(e.Symbol)
                : e => e.MarketCap >= TopFallbackCap;
        // With earnings unchecked the list is empty, so no economic events are removed below and
        // no earnings rows are drawn.
        var earnings = _earnings.IsChecked == true ? _host.Earnings : (IReadOnlyList<EarningsEvent>)[];
        var noting = earnings.Where(keep).ToList();
        // Economic events that EconCalendar.IsEarningsOf matches against a kept earnings entry are
        // dropped, and days left with no events are removed.
        var days = agenda
            .Select(d => (d.Item1, d.Item2.Where(e => !EconCalendar.IsEarningsOf(e, noting)).ToList()))
            .Where(d => d.Item2.Count > 0).ToDictionary(d => d.Item1, d => d.Item2);
        // Adds an empty day for each kept earnings date from today on that has no economic events,
        // so earnings-only days still get a section. Dates that do not parse as yyyy-MM-dd are
        // skipped.
        foreach (var symbol in earnings.Where(keep).Select(e => e.Date).Distinct())
            if (DateOnly.TryParseExact(symbol, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.None, out DateOnly day) && day >= today && !days.ContainsKey(day))
                days[day] = [];
        // Re-sorts by date, because the added earnings-only days were appended out of order.
        agenda = days.OrderBy(d => d.Key).Select(d => (d.Key, d.Value)).ToList();
        _days.Children.Clear();
        if (agenda.Count == 0)
        {
            _days.Children.Add(Ui.Label(Lang.T("Aucune annonce à venir avec ces filtres."), Ui.Dim));
            return;
        }
        // L'événement à venir le plus proche est mis en évidence.
        var next = agenda.SelectMany(d => d.Item2).Where(e => e.At > now.ToUnixTimeSeconds())
            .OrderBy(e => e.At).FirstOrDefault();
        foreach ((DateOnly day, List<EconEvent> dayEvents) in agenda)
        {
            // Example: tomorrow's section reads as the day name, then "dd/MM", then " · demain".
            // Only today's title uses the accent colour.
            string title = EconCalendar.DayName(day) + " " + day.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture)
                + (day == today ? " · " + Lang.T("aujourd'hui") : day == today.AddDays(1) ? " · " + Lang.T("demain") : "");
            var section = new StackPanel { Spacing = 3 };
            section.Children.Add(new TextBlock { Text = title, FontSize = 14, FontWeight = FontWeight.SemiBold,
                Foreground = day == today ? Ui.Accent : Ui.Text });
            section.Children.Add(new Border { Height = 1, Background = Ui.Border, Margin = new Thickness(0, 0, 0, 2) });
            foreach (EconEvent e in dayEvents)
                section.Children.Add(Row(e, now, ReferenceEquals(e, next)));
            // Earnings rows come after the day's economic events, filtered by the same keep
            // predicate as the dates added above.
            foreach (EarningsEvent corp in EconCalendar.EarningsOf(earnings, day, keep))
                section.Children.Add(EarningsRow(corp));
            _days.Children.Add(section);
        }
    }

    /// <summary>
    /// cap is in dollars, so Caps entries are multiplied by 1e9 before they reach here.
    /// </summary>
    private static Func<EarningsEvent, bool> MinCap(double cap) => e => e.MarketCap >= cap;

    private static Control EarningsRow(EarningsEvent e)
    {
        var grid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("52,14,34,*,Auto"),
            ColumnSpacing = 8,
            Margin = new Thickness(0, 1),
        };
        void Put(Control c, int column)
        {
            Grid.SetColumn(c, column);
            grid.Children.Add(c);
        }
        // Moment 1 means before the Wall Street open, 2 means after the close, and any other value
        // shows a dash.
        var when = new TextBlock
        {
            Text = e.Moment == 1 ? Lang.T("avant") : e.Moment == 2 ? Lang.T("après") : "—",
            FontSize = 11, Foreground = Ui.Dim, VerticalAlignment = VerticalAlignment.Center,
        };
        ToolTip.SetTip(when, e.Moment == 1 ? Lang.T("Publié avant l'ouverture de Wall Street")
            : e.Moment == 2 ? Lang.T("Publié après la clôture de Wall Street") : Lang.T("Moment de la publication pas encore précisé"));
        Put(when, 0);
        // A square marker (radius 2 on 9 pixels) sets earnings apart from the round gravity dots
        // of economic rows.
        var tone = new Border
        {
            Width = 9, Height = 9, CornerRadius = new CornerRadius(2),
            Background = EarningsTone, VerticalAlignment = VerticalAlignment.Center,
        };
        ToolTip.SetTip(tone, Lang.T("Résultats d'entreprise"));
        Put(tone, 1);
        var symbol = new TextBlock { Text = e.Symbol, FontSize = 11, FontWeight = FontWeight.SemiBold,
            Foreground = EarningsTone, VerticalAlignment = VerticalAlignment.Center };
        Put(symbol, 2);
        var name = new TextBlock { Text = e.Name, FontSize = 12, Foreground = Ui.Text,
            TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center };
        Put(name, 3);
        var detail = new TextBlock
        {
            Text = (e.EpsForecast is { } eps ? Lang.T($"BPA prévu {eps}") + " · " : "") + EconCalendar.CapText(e.MarketCap),
            FontSize = 11, Foreground = Ui.Dim, VerticalAlignment = VerticalAlignment.Center, TextAlignment = TextAlignment.Right,
        };
        Put(detail, 4);
        grid.Name = "econ-calendar-earning-" + e.Symbol;
        return grid;
    }

    private static Control Row(EconEvent e, DateTimeOffset now, bool isNext)
    {
        // An event counts as passed once its time is at or before now. An event without a time is
        // never passed.
        bool passed = e.At is { } t && t <= now.ToUnixTimeSeconds();
        IBrush primary = passed ? Ui.Dim : Ui.Text;
        var grid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("52,14,34,*,Auto"),
            ColumnSpacing = 8,
            Margin = new Thickness(0, 1),
        };
        void Put(Control c, int column)
        {
            Grid.SetColumn(c, column);
            grid.Children.Add(c);
        }
        var when = new TextBlock
        {
            Text = e.At is { } t2
                ? DateTimeOffset.FromUnixTimeSeconds(t2).ToLocalTime().ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture)
                : "—",
            FontSize = 12, Foreground = primary, VerticalAlignment = VerticalAlignment.Center,
        };
        Put(when, 0);
        var tone = new Border
        {
            Width = 9, Height = 9, CornerRadius = new CornerRadius(5),
            Background = RankBrush(e.Rank), VerticalAlignment = VerticalAlignment.Center,
            Opacity = passed ? 0.5 : 1.0,
        };
        ToolTip.SetTip(tone, e.Rank == 2 ? Lang.T("Gravité haute")
            : e.Rank == 1 ? Lang.T("Gravité moyenne") : Lang.T("Gravité basse"));
        Put(tone, 1);
        var country = new TextBlock { Text = e.Country, FontSize = 11, Foreground = Ui.Dim, VerticalAlignment = VerticalAlignment.Center };
        Put(country, 2);
        var title = new TextBlock
        {
            Text = e.Title, FontSize = 12, Foreground = primary,
            FontWeight = e.Rank == 2 && !passed ? FontWeight.SemiBold : FontWeight.Normal,
            TextWrapping = TextWrapping.Wrap, VerticalAlignment = VerticalAlignment.Center,
        };
        Put(title, 3);
        // Chiffres connus (consensus puis résultat) ; pour l'annonce à venir la plus proche,
        // précédés du décompte.
        string added = EconCalendar.Figures(e);
        string detail;
        // The countdown is shown only for the highlighted event and only when it has a time. The
        // figures follow after " · " when there are any.
        if (isNext && e.At is { } at)
            detail = In(DateTimeOffset.FromUnixTimeSeconds(at) - now) + (added.Length > 0 ? " · " + added : "");
        else
            detail = added;
        var info = new TextBlock { Text = detail, FontSize = 11,
            Foreground = isNext ? Ui.Accent : Ui.Dim,
            VerticalAlignment = VerticalAlignment.Center, TextAlignment = TextAlignment.Right };
        Put(info, 4);
        // Ordinary rows are returned bare; only the next announcement gets the background wrapper.
        if (!isNext) return grid;
        // Sceau de l'annonce à venir la plus proche : un fond discret autour de la ligne.
        var seal = new Border
        {
            Background = Ui.Brush("#13233a"), CornerRadius = new CornerRadius(4),
            Padding = new Thickness(4, 2), Margin = new Thickness(-4, 0),
            Child = grid,
        };
        seal.Name = "econ-calendar-next";
        return seal;
    }
}
