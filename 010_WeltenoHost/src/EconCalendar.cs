using System.Globalization;
using static Welteno.Host.FriendStudies;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>The macro agenda: who publishes a figure, when, how much the market cares — and the logic deciding what is shown and what gets journaled.</summary>
public static class EconCalendar
{
    /// <summary>How late the alert is still sent.</summary>
    public static readonly TimeSpan LateLimit = TimeSpan.FromMinutes(5);
    /// <summary>Up to this delay, the actual figure is announced by a pop-up AND journalled.</summary>
    public static readonly TimeSpan ActualPopupLimit = TimeSpan.FromMinutes(30);
    /// <summary>Between the 30-minute mark and this delay, the actual figure is only journalled. Beyond, it is too late to be useful.</summary>
    public static readonly TimeSpan ActualJournalLimit = TimeSpan.FromHours(24);

    /// <summary>Routine: a refresh every 15 minutes is enough.</summary>
    public static readonly TimeSpan NormalRefresh = TimeSpan.FromMinutes(15);
    /// <summary>A scheduled publication is close: we are waiting for the figure, we watch for it more often.</summary>
    public static readonly TimeSpan WatchRefresh = TimeSpan.FromMinutes(1);
    /// <summary>The source refused or is unreachable: we retry soon rather than waiting 15 minutes with an agenda that is out of date.</summary>
    public static readonly TimeSpan FailedRefresh = TimeSpan.FromMinutes(5);
    /// <summary>A cached agenda older than this is considered stale.</summary>
    public static readonly TimeSpan StaleAfter = TimeSpan.FromHours(6);

    // The first calendar, available even if Forex Factory is unreachable. Dates useful for US futures.
    private static readonly (string Date, string Name, string Time, string[] Keys)[] KnownDates =
    [
        ("2026-11-06", "NFP", "08:30", ["Non Farm", "Nonfarm", "Payrolls"]),
        ("2026-11-10", "CPI", "08:30", ["CPI"]),
        ("2026-11-13", "PPI", "08:30", ["PPI"]),
        ("2026-12-04", "NFP", "08:30", ["Non Farm", "Nonfarm", "Payrolls"]),
        ("2026-12-09", "FOMC", "14:00", ["FOMC"]),
        ("2026-12-10", "CPI", "08:30", ["CPI"]),
        ("2026-12-15", "PPI", "08:30", ["PPI"])
    ];

    // The names of the days, Sunday first, as translation keys.
    private static readonly string[] DayNames = ["dimanche", "lundi", "mardi", "mercredi", "jeudi", "vendredi", "samedi"];

    /// <summary>The identifier a seed event that the real feed replaces will have.</summary>
    private static string SeedId(string date, string name) => "connu|" + date + "|" + name;

    /// <summary>
    /// Seed events always carry rank 2 and a "connu|date|name" id, so a fetched agenda can find and
    /// drop them through SeedsReplacedBy.
    /// </summary>
    public static IEnumerable<EconEvent> Seed() =>
        KnownDates.Select(k =>
        {
            var d = DateOnly.ParseExact(k.Date, "yyyy-MM-dd", CultureInfo.InvariantCulture);
            var t = TimeOnly.ParseExact(k.Time, "HH:mm", CultureInfo.InvariantCulture);
            var local = d.ToDateTime(t);
            // The wall-clock time is read as New York time; the offset is taken at that local
            // moment, so dates on either side of a daylight-saving switch get the right UTC
            // instant.
            return new EconEvent(SeedId(k.Date, k.Name), d, new DateTimeOffset(local, NewYork.GetUtcOffset(local)).ToUnixTimeSeconds(),
                k.Name, "US", 2);
        });

    /// <summary>The seed events that a fetched agenda replaces — to be removed from the cache before merging.</summary>
    public static IEnumerable<string> SeedsReplacedBy(IReadOnlyCollection<EconEvent> fetched) =>
        KnownDates.Where(k => fetched.Any(e => e.Country == "US"
                                               && e.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) == k.Date
                                               && k.Keys.Any(m => e.Title.Contains(m, StringComparison.OrdinalIgnoreCase))))
                  .Select(k => SeedId(k.Date, k.Name));

    /// <summary>Does an event pass the importance filter: at least high, or medium too?</summary>
    public static bool Passes(EconEvent e, int gravity) => e.Rank >= gravity;

    /// <summary>Does an event concern a given contract? Crude oil news only matters to crude oil, earnings only to the equity indices; the rest concerns every contract.</summary>
    public static bool RelevantTo(EconEvent e, string product, bool allCountries = false)
    {
        // Natural gas is excluded before the crude check, so a title naming both is never shown,
        // not even to CL.
        if (!allCountries && e.Country != "US") return false;
        if (e.Title.Contains("Natural Gas", StringComparison.OrdinalIgnoreCase)) return false;

        // Crude or OPEC titles go to CL and MCL only; earnings titles go to the four equity index
        // contracts only.
        if (e.Title.Contains("Crude", StringComparison.OrdinalIgnoreCase)
            || e.Title.Contains("OPEC", StringComparison.OrdinalIgnoreCase))
            return product is "CL" or "MCL";

        if (e.Title.Contains("Earnings", StringComparison.OrdinalIgnoreCase))
            return product is "NQ" or "MNQ" or "ES" or "MES";

        return true;
    }

    /// <summary>The short label: without the "US " prefix, cut down past 18 characters.</summary>
    public static string ShortName(string title)
    {
        // Ordinal comparison: only the exact prefix "US " with a capital and a space is removed.
        string clean = title.StartsWith("US ", StringComparison.Ordinal) ? title[3..] : title;
        // Cut at 17 characters plus the ellipsis keeps the label at 18 at most; a 30-character
        // title becomes 17 characters (fewer after trimming) plus "…".
        return clean.Length > 18 ? clean[..17].TrimEnd() + "…" : clean;
    }

    /// <summary>When the event happens, in local time; only the date when the hour is not known.</summary>
    public static string TimeText(EconEvent e) => e.At is { } at
        ? DateTimeOffset.FromUnixTimeSeconds(at).ToLocalTime().ToString("dd/MM HH:mm", CultureInfo.InvariantCulture)
        : e.Date.ToString("dd/MM", CultureInfo.InvariantCulture) + ", " + Lang.T("heure non précisée");

    /// <summary>The published, forecast and previous figures that are known, in that order.</summary>
    public static string Figures(EconEvent e)
    {
        var parts = new List<string>();
        // Empty strings count as unknown, like null, so no label is ever printed without a figure.
        if (e.Actual is { Length: > 0 } actual) parts.Add(Lang.T("Résultat") + " " + actual);
        if (e.Forecast is { Length: > 0 } forecast) parts.Add(Lang.T("Prévu") + " " + forecast);
        if (e.Previous is { Length: > 0 } previous) parts.Add(Lang.T("Précédent") + " " + previous);
        return string.Join(" · ", parts);
    }

    /// <summary>The full line of an event: title, time and, when known, its figures.</summary>
    public static string Detail(EconEvent e)
    {
        string figures = Figures(e);
        return figures.Length > 0 ? $"{e.Title} · {TimeText(e)} · {figures}" : e.Title + " · " + TimeText(e);
    }

    /// <summary>The day's name in the reader's language, capitalised.</summary>
    public static string DayName(DateOnly day)
    {
        string name = Lang.T(DayNames[(int)day.DayOfWeek]);
        // Assumes the translated name is not empty; an empty translation would throw here.
        return char.ToUpperInvariant(name[0]) + name[1..];
    }

    /// <summary>The agenda grouped by local day, in date order; within a day by time, then by importance, then by title.</summary>
    public static List<(DateOnly Day, List<EconEvent> Events)> Agenda(IEnumerable<EconEvent> events, int gravity, bool allCountries, bool past, DateOnly today) =>
        events.Where(e => Passes(e, gravity) && (allCountries || e.Country == "US"))
              .Select(e => (Day: LocalDay(e), Event: e))
              .Where(x => past || x.Day >= today)
              .GroupBy(x => x.Day)
              .OrderBy(g => g.Key)
              .Select(g => (g.Key, g.Select(x => x.Event)
                                     .OrderBy(e => e.At ?? long.MinValue)
                                     .ThenByDescending(e => e.Rank)
                                     .ThenBy(e => e.Title, StringComparer.Ordinal)
                                     .ToList()))
              .ToList();

    /// <summary>The earnings of a given day ("yyyy-MM-dd"), in the order they will be written. <paramref name="keep"/> is the contract's own rule.</summary>
    public static List<EarningsEvent> EarningsOf(IEnumerable<EarningsEvent> earnings, DateOnly day, Func<EarningsEvent, bool> keep)
    {
        string date = day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        // Moment 0 is sorted as 3 so unknown timing follows moments 1 and 2; within a moment,
        // larger companies come first.
        return earnings
            .Where(e => e.Date == date && keep(e))
            .OrderBy(e => e.Moment == 0 ? 3 : e.Moment) // before the opening, then in the session, then after the close; the unknown goes last
            .ThenByDescending(e => e.MarketCap).ToList();
    }

    /// <summary>Is this agenda event one of the listed earnings reports? The first word of its title is matched against the company's name or its symbol.</summary>
    public static bool IsEarningsOf(EconEvent e, IEnumerable<EarningsEvent> listed)
    {
        if (!e.Title.Contains("Earnings", StringComparison.OrdinalIgnoreCase)) return false;
        string first = FirstWord(e.Title);
        // Single-character first words are rejected, so a lone initial never matches a company.
        return first.Length >= 2 && listed.Any(l => string.Equals(first, FirstWord(l.Name), StringComparison.OrdinalIgnoreCase)
                                                      || string.Equals(first, l.Symbol, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Skips leading punctuation and returns the first run of letters or digits; returns an empty
    /// string when there is none.
    /// </summary>
    private static string FirstWord(string text)
    {
        int i = 0;
        while (i < text.Length && !char.IsLetterOrDigit(text[i])) i++;
        int j = i;
        while (j < text.Length && char.IsLetterOrDigit(text[j])) j++;
        return text[i..j];
    }

    /// <summary>A market value in billions of dollars, in the reader's language; from 100 billion on, rounded and grouped by thousands.</summary>
    public static string CapText(double cap)
    {
        // 250e9 gives "250", 1234e9 gives "1 234" with a space as the group separator, 12.34e9
        // gives "12.3".
        double billions = cap / 1e9;
        string number = billions >= 100
            ? Math.Round(billions).ToString("#,0", CultureInfo.InvariantCulture).Replace(',', ' ')
            : billions.ToString("0.#", CultureInfo.InvariantCulture);
        // The formatted number is part of the lookup key, so Lang.T sees a different string for
        // every amount.
        return Lang.T($"{number} Md$");
    }

    /// <summary>What the agenda of a contract renders on a chart.</summary>
    public static List<EconPill> Pills(IEnumerable<EconEvent> events, string product, int gravity, bool past, bool allCountries, DateTimeOffset now)
    {
        var out_ = new List<EconPill>();
        long current = now.ToUnixTimeSeconds();
        foreach (var e in events)
        {
            if (!Passes(e, gravity)) continue;
            if (!RelevantTo(e, product, allCountries)) continue;
            // With no hour known, the pill is placed at midnight New York time on the listed date.
            DateTime local = e.Date.ToDateTime(TimeOnly.MinValue);
            long at = e.At ?? new DateTimeOffset(local, NewYork.GetUtcOffset(local)).ToUnixTimeSeconds();
            // An event with no hour is placed at midnight, so it counts as past from the start of
            // its own day.
            if (!past && at < current) continue;
            out_.Add(new EconPill(at, ShortName(e.Title), Detail(e), e.Rank));
        }
        return out_;
    }

    /// <summary>Watch closely while a ranked figure is due within two minutes, or was due less than 45 minutes ago and is still missing; otherwise the routine interval.</summary>
    public static TimeSpan NextRefresh(IEnumerable<EconEvent> events, DateTimeOffset now)
    {
        long at = now.ToUnixTimeSeconds();
        // The window runs from 2 minutes before to 45 minutes after; rank 0 events and events
        // without an hour never trigger watching. An empty string in Actual still counts as
        // missing.
        return events.Any(e => e.Rank >= 1 && e.At is { } t && t - at is <= 2 * 60 and >= -45 * 60 && e.Actual is not { Length: > 0 })
            ? WatchRefresh : NormalRefresh;
    }

    /// <summary>EST-05: what to journal and alert on from an agenda, with the history of what has already been seen. An event is addressed only once its moment has passed — the agenda also lists the days ahead, and those go through the pills overlay (<see cref="Pills"/>), not the journal — and journalled again when its figure is published afterwards.</summary>
    public static List<(string Id, EconEvent Event, bool Actual, bool SendAlert)> Due(IEnumerable<EconEvent> events, DateTimeOffset now, Func<EconEvent, bool> wanted, Func<string, bool> handled)
    {
        var due = new List<(string, EconEvent, bool, bool)>();
        long current = now.ToUnixTimeSeconds();
        foreach (var e in events)
        {
            // Future events and events with no hour are never journalled here.
            if (e.At is not { } at || at > current || !wanted(e)) continue;
            TimeSpan late = TimeSpan.FromSeconds(current - at);
            // The alert id and the "|résultat" id are separate, so a late figure is still
            // journalled after the alert was sent or skipped.
            if (late <= LateLimit && !handled(e.Id)) due.Add((e.Id, e, false, true));
            // Past 30 minutes the figure is journalled without a pop-up; past 24 hours it is
            // dropped.
            if (e.Actual is { Length: > 0 } && late <= ActualJournalLimit && !handled(e.Id + "|résultat"))
                due.Add((e.Id + "|résultat", e, true, late <= ActualPopupLimit));
        }
        return due;
    }

    /// <summary>Fold the published cells onto the stored events: an absent cell leaves what is there, a whole event given by the update replaces the stored one. Also hands back the events that actually changed.</summary>
    public static (List<EconEvent> Events, List<EconEvent> Changed) Apply(IEnumerable<EconEvent> events, IEnumerable<EconUpdate> updates)
    {
        var all = events.ToList();
        var changed = new Dictionary<string, EconEvent>();
        foreach (var update in updates)
        {
            // Only the first stored event with the id is updated; later duplicates stay as they
            // are.
            int i = all.FindIndex(e => e.Id == update.Id);
            if (i < 0) continue;        // an update for an event that is not in the agenda
            var was = all[i];
            // Cells present in the update override the Whole event too; a null cell keeps the
            // value of the Whole event when one is given, else the stored one.
            var basis = update.Whole ?? was;
            var now = basis with
            {
                Forecast = update.Forecast ?? basis.Forecast,
                Previous = update.Previous ?? basis.Previous,
                Actual = update.Actual ?? basis.Actual
            };
            // Record equality compares every field, so rewritten but identical rows are not
            // reported as changed.
            if (now == was) continue;   // the source rewrites its whole agenda to show new figures — most of it reads back unchanged
            all[i] = now;
            // Keyed by id, so several updates to the same event report it once, with its last
            // state.
            changed[now.Id] = now;
        }
        return (all, [.. changed.Values]);
    }

    /// <summary>The day of an event in local time, or its listed date when the hour is not known.</summary>
    internal static DateOnly LocalDay(EconEvent e) => e.At is { } at
        ? DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeSeconds(at).ToLocalTime().DateTime) : e.Date;
}
