using Welteno.Analytics;

namespace Welteno.Host;

/// <summary>The scope a card refers to : a day, or everything.</summary>
public sealed record CardScope(string Id, string Label, bool Demo)
{
    public const string Global = "global";

    public override string ToString() => Label;
}

/// <summary>
/// Compact daily trading sheet : the day's P&L curve, synthetic stats and
/// best/worst trades.
/// </summary>
public sealed record DailyCard(
    DateOnly Day,
    string Title,
    string Subtitle,
    bool Demo,
    double Net,
    double Gross,
    double Fees,
    bool FeesKnown,
    int Trades,
    double WinRate,
    double? Best,
    double? Worst,
    IReadOnlyList<EquityPoint> Curve)
{
    /// <summary>Builds a card from a day's closed round-trips.</summary>
    public static DailyCard Build(IEnumerable<TradeLine> trades, DateOnly day, string title,
        string subtitle, bool demo)
    {
        // Only closed trades of the given session count; ordering by exit, then entry, fixes the
        // curve order when two trades close at the same instant.
        var list = trades.Where(t => !t.Open && t.Session == day).OrderBy(t => t.ExitAt).ThenBy(t => t.EntryAt).ToList();
        var curve = new List<EquityPoint>(list.Count);
        // Peak starts at zero, so a day that opens with a loss already shows drawdown: -50 then
        // +20 gives drawdown 50 then 30.
        double cumul = 0, peak = 0;
        foreach (var t in list)
        {
            cumul += t.Net;
            peak = Math.Max(peak, cumul);
            // Closed trades are assumed to carry an exit time; a closed line without one throws
            // here.
            curve.Add(new EquityPoint(t.ExitAt!.Value, cumul, peak - cumul));
        }
        // With no trades, win rate is 0 and best/worst are null rather than 0. FeesKnown is true
        // on an empty day.
        return new DailyCard(day, title, subtitle, demo,
            list.Sum(t => t.Net), list.Sum(t => t.Pnl), list.Sum(t => t.Fees),
            list.All(t => t.FeesKnown), list.Count,
            list.Count == 0 ? 0 : (double)list.Count(t => t.Net > 0) / list.Count,
            list.Count == 0 ? null : list.Max(t => t.Net),
            list.Count == 0 ? null : list.Min(t => t.Net), curve);
    }

    /// <summary>Trading day of today.</summary>
    public static DateOnly Today() => SessionCalendar.SessionDate(DateTimeOffset.UtcNow);

    /// <summary>Previous session in the calendar (skipping weekends).</summary>
    public static DateOnly PreviousSession(DateOnly day)
    {
        var d = day.AddDays(-1);
        while (d.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday) d = d.AddDays(-1);
        return d;
    }

    /// <summary>Next session (skipping weekends), capped at today.</summary>
    public static DateOnly NextSession(DateOnly day)
    {
        var d = day.AddDays(1);
        while (d.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday) d = d.AddDays(1);
        var today = Today();
        // Never returns a day after today; if today falls on a weekend it can return that weekend
        // day.
        return d > today ? today : d;
    }
}

/// <summary>French date formatting built from fixed day and month names.</summary>
public static class FrenchDates
{
    // The French day/month names are used as translation keys.
    static readonly string[] Days   = [Welteno.Protocol.Lang.T("dimanche"), Welteno.Protocol.Lang.T("lundi"), Welteno.Protocol.Lang.T("mardi"), Welteno.Protocol.Lang.T("mercredi"), Welteno.Protocol.Lang.T("jeudi"), Welteno.Protocol.Lang.T("vendredi"), Welteno.Protocol.Lang.T("samedi")];
    static readonly string[] Months = [Welteno.Protocol.Lang.T("janvier"), Welteno.Protocol.Lang.T("février"), Welteno.Protocol.Lang.T("mars"), Welteno.Protocol.Lang.T("avril"), Welteno.Protocol.Lang.T("mai"), Welteno.Protocol.Lang.T("juin"), Welteno.Protocol.Lang.T("juillet"), Welteno.Protocol.Lang.T("août"), Welteno.Protocol.Lang.T("septembre"), Welteno.Protocol.Lang.T("octobre"), Welteno.Protocol.Lang.T("novembre"), Welteno.Protocol.Lang.T("décembre")];

    /// <summary>
    /// Days is indexed by DayOfWeek, so it must stay in Sunday-first order.
    /// </summary>
    public static string Long(DateOnly day) => $"{Days[(int)day.DayOfWeek]} {day.Day} {Months[day.Month - 1]} {day.Year}";

    /// <summary>Short form "12 octo. 2026", month truncated.</summary>
    public static string Short(DateOnly day)
    {
        var m = Months[day.Month - 1];
        // Keeps at most four letters: "octobre" gives "octo", "mai" stays "mai" and then gets a
        // dot, which the replacements below remove for names of four letters or fewer.
        var abb = m.Substring(0, Math.Min(4, m.Length)).TrimEnd('.');
        return $"{day.Day} {abb}. {day.Year}".Replace("mai.", "mai").Replace("juin.", "juin")
            .Replace("août.", "août").Replace("mars.", "mars");
    }

    /// <summary>Capitalized month and year, e.g. "Octobre 2026".</summary>
    public static string Month(DateOnly day) => char.ToUpperInvariant(Months[day.Month - 1][0]) + Months[day.Month - 1][1..] + " " + day.Year;
}
