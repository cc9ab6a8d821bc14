using System.Globalization;

namespace Welteno.MarketData;

/// <summary>
/// Calendars of quarterly futures: quarterly codes, quarterly rolls, and sessions.
/// Reference: docs/04-references/CONTRATS_ET_CHAINE.md.
/// </summary>
public static class ContractChain
{
    private static readonly (char Code, int Month)[] Quarters =
        [('H', 3), ('M', 6), ('U', 9), ('Z', 12)];

    private static readonly TimeZoneInfo Chicago = MarketZones.Chicago;

    public static DateOnly ThirdFriday(int year, int month)
    {
        var first = new DateOnly(year, month, 1);
        // Days from the 1st to the first Friday, then two more weeks. A month starting on a
        // Wednesday gives offset 2, so the 3rd plus 14 is the 17th.
        int offset = ((int)DayOfWeek.Friday - (int)first.DayOfWeek + 7) % 7;
        return first.AddDays(offset + 14);
    }

    /// <summary>
    /// Only the last digit of the year is written, so 2026 and 2036 give the same symbol. A month
    /// outside March, June, September and December throws.
    /// </summary>
    public static string SymbolFor(string product, int year, int month)
        => $"{product}{Quarters.Single(q => q.Month == month).Code}{year % 10}";

    public static FutureExpiry Parse(string product, string symbol, DateOnly reference)
    {
        // Month code followed by a one-digit year ("NQH6") or a two-digit year ("NQH26").
        var digitCount = symbol.Length - product.Length;
        // digitCount counts the month code plus the year digits: 2 means one year digit, 3 means
        // two. A symbol with a code but no digits is rejected.
        if (!symbol.StartsWith(product, StringComparison.OrdinalIgnoreCase) || digitCount is 1 or <1 or >3)
            throw new ArgumentException("Symbole inattendu pour " + product + " : " + symbol, nameof(symbol));
        var code = char.ToUpperInvariant(symbol[product.Length]);
        var quarter = Quarters.FirstOrDefault(q => q.Code == code);
        string digits = symbol[(product.Length + 1)..];
        // An unknown month code leaves the default tuple, whose Month is 0.
        if (quarter.Month == 0 || !digits.All(char.IsAsciiDigit))
            throw new ArgumentException("Symbole inattendu : " + symbol, nameof(symbol));
        // One digit repeats every 10 years and two digits every 100 years.
        int decade = digitCount == 2 ? 10 : 100;
        int year = reference.Year - reference.Year % decade + int.Parse(digits, CultureInfo.InvariantCulture);
        // The year is taken nearest the reference, within half a cycle. With one digit "1" and a
        // reference in 2029, 2021 is more than 5 years back, so the result is 2031.
        if (year < reference.Year - decade / 2) year += decade;
        else if (year > reference.Year + decade / 2) year -= decade;
        return new FutureExpiry(product, symbol.ToUpperInvariant(), year, quarter.Month,
            ThirdFriday(year, quarter.Month));
    }

    /// <summary>True for products on the quarterly cycle (index and currency groups).</summary>
    public static bool FollowsQuarterlyRule(string product)
    {
        string? group = InstrumentCatalog.Find(product)?.Group;
        return group is "Indices" or "Micro indices" or "Devises" or "Micro devises";
    }

    /// <summary>Parses a quarterly contract, or returns null for other products or unreadable symbols.</summary>
    public static FutureExpiry? TryParse(string product, string symbol, DateOnly reference)
    {
        // Other products return null before parsing, so their symbols are never checked.
        if (!FollowsQuarterlyRule(product)) return null;
        try { return Parse(product, symbol, reference); }
        catch (ArgumentException) { return null; }
    }

    /// <summary>The preceding quarter in a continuous history.</summary>
    public static FutureExpiry Previous(FutureExpiry e)
    {
        // March steps back to December of the year before.
        int year = e.Month == 3 ? e.Year - 1 : e.Year;
        int month = e.Month == 3 ? 12 : e.Month - 3;
        return new FutureExpiry(e.Product, SymbolFor(e.Product, year, month), year, month,
            ThirdFriday(year, month));
    }

    /// <summary>The quarterly contract current on <paramref name="today"/>: the first whose rule roll
    /// is still ahead. The quarter after today's always lies ahead; its predecessor is current until
    /// its roll.</summary>
    public static FutureExpiry Current(string product, DateOnly today)
    {
        var next = today.AddMonths(3);
        var (year, month) = (next.Year, (next.Month + 2) / 3 * 3);
        var front = new FutureExpiry(product, SymbolFor(product, year, month), year, month, ThirdFriday(year, month));
        return Previous(front) is var previous && previous.RuleRoll > today ? previous : front;
    }

    /// <summary>Quarters preceding the current quarter, until <paramref name="months"/> are covered.</summary>
    public static IReadOnlyList<FutureExpiry> PreviousChain(FutureExpiry current, DateOnly reference, int months)
    {
        var limit = reference.AddMonths(-months);
        var chain = new List<FutureExpiry>();
        // The count cap stops the walk at 80 quarters, which is 20 years, however large months is.
        for (var previous = Previous(current); previous.RuleRoll >= limit && chain.Count < 80; previous = Previous(previous))
            chain.Add(previous);
        return chain;
    }

    /// <summary>Start (17:00 Chicago on the previous day) of a session day's quote session.</summary>
    public static DateTimeOffset SessionStart(DateOnly sessionDay)
    {
        // Built as a Chicago wall time and converted with that day's offset, so the UTC result
        // follows daylight saving.
        var c = sessionDay.AddDays(-1).ToDateTime(new TimeOnly(17, 0));
        return new DateTimeOffset(c, Chicago.GetUtcOffset(c)).ToUniversalTime();
    }

    /// <summary>
    /// Is there a quote data break between these two instants?
    /// True if [from, to] lies within the daily break (16:00-17:00 Chicago) or the weekend break
    /// (Friday 16:00 to Sunday 17:00 Chicago), give or take the tolerance.
    /// </summary>
    public static bool ClosedThroughout(DateTimeOffset from, DateTimeOffset to, TimeSpan tolerance)
    {
        // An empty or reversed interval counts as closed.
        if (to <= from) return true;
        // Shifting by the tolerance first lets a to-time just before 17:00 still find that day's
        // reopening.
        var close = LastFivePm(to + tolerance);
        // An end inside the weekend break (Friday 16:00 to Sunday 17:00) anchors on the coming
        // Sunday reopening, which SessionStart files under Monday.
        var end = TimeZoneInfo.ConvertTime(to + tolerance, Chicago);
        if (end.DayOfWeek == DayOfWeek.Saturday
            || (end.DayOfWeek == DayOfWeek.Friday && end.Hour >= 16)
            || (end.DayOfWeek == DayOfWeek.Sunday && end.Hour < 17))
            close = SessionStart(DateOnly.FromDateTime(end.DateTime)
                .AddDays(((int)DayOfWeek.Monday - (int)end.DayOfWeek + 7) % 7));
        var chicago = TimeZoneInfo.ConvertTime(close, Chicago);
        // A Sunday reopening closes a break that began Friday 16:00, which is 49 hours earlier.
        // Any other reopening follows the one-hour daily break.
        var weekendGap = chicago.DayOfWeek == DayOfWeek.Sunday ? TimeSpan.FromHours(49) : TimeSpan.FromHours(1);
        return from >= close - weekendGap - tolerance && to <= close + tolerance;
    }

    /// <summary>Start of the session containing <paramref name="now"/>.</summary>
    public static DateTimeOffset CurrentSessionStart(DateTimeOffset now)
        => SessionStart(TradingDay(TimeZoneInfo.ConvertTime(now, Chicago).DateTime));

    /// <summary>Session day of a Chicago wall time: sessions run 17:00 to 17:00, weekend times fold onto Friday.</summary>
    public static DateOnly TradingDay(DateTime chicago)
    {
        var date = DateOnly.FromDateTime(chicago);
        var day = chicago.Hour >= 17 ? date.AddDays(1) : date;
        return day.DayOfWeek switch { DayOfWeek.Saturday => day.AddDays(-1), DayOfWeek.Sunday => day.AddDays(-2), _ => day };
    }

    /// <summary>Is this instant within the periodic weekend gap (Fri ≥ 17:00 – Sun < 17:00 Chicago)?</summary>
    // Whole Unix seconds are enough; a UTC prefilter spares the timezone conversion on most rows.
    public static bool IsWeekend(DateTimeOffset time) => IsWeekend(time.ToUnixTimeMilliseconds() / 1000d);
    public static bool IsWeekend(double unixSeconds)
    {
        // Flooring rather than truncating keeps instants before 1970 on the correct second.
        long totalSeconds = (long)Math.Floor(unixSeconds);
        long weekDays = Math.DivRem(totalSeconds, 86400, out long seconds);
        // DivRem keeps the sign of a negative total, so the remainder is moved into 0..86399 and
        // the day is borrowed.
        if (seconds < 0) { seconds += 86400; weekDays--; }
        // Day 0 of the Unix epoch is a Thursday, so adding 4 makes Sunday 0. The double modulo
        // keeps negative days in range.
        int day = (int)(((weekDays + 4) % 7 + 7) % 7); // Sunday=0 ... Saturday=6
        long hour = seconds / 3600;
        // 22:00 UTC is Friday 17:00 under CDT and 23:00 UTC is Sunday 17:00 under CST. The window
        // therefore contains the break under either offset.
        bool inInterval = day switch
        {
            5 => hour >= 22,   // Friday from 22:00 UTC
            6 => true,
            0 => hour < 23,    // Sunday before 23:00 UTC
            _ => false,
        };
        if (!inInterval) return false;
        // The UTC prefilter covers both Chicago offsets; the exact conversion settles the boundary hours.
        var chicago = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(totalSeconds), Chicago);
        return chicago.DayOfWeek switch
        {
            DayOfWeek.Friday => chicago.Hour >= 17,
            DayOfWeek.Saturday => true,
            DayOfWeek.Sunday => chicago.Hour < 17,
            _ => false,
        };
    }

    /// <summary>
    /// Pushes a freshness threshold back by <paramref name="span"/>, counting only time outside the weekend break
    /// (Friday 17:00 to Sunday 17:00 Chicago): a silence across the weekend is not an incident.
    /// </summary>
    public static DateTimeOffset BackOverWeekends(DateTimeOffset now, TimeSpan span)
    {
        var point = now;
        // A negative span is treated as zero, so the result is never later than now.
        var remaining = span > TimeSpan.Zero ? span : TimeSpan.Zero;
        // The iteration cap only bounds the walk. Each pass crosses at most one weekend.
        for (int i = 0; i < 1000; i++)
        {
            var wall = TimeZoneInfo.ConvertTime(point, Chicago);
            // Steps back to the Saturday on or before this Chicago date. SessionStart of that
            // Saturday is Friday 17:00, which starts the break.
            var day = DateOnly.FromDateTime(wall.DateTime).AddDays(-(((int)wall.DayOfWeek + 1) % 7)); // candidate Saturday
            // Corrects the candidate so the break starting at SessionStart(day) is the latest one
            // at or before point.
            if (SessionStart(day) > point) day = day.AddDays(-7);
            else if (SessionStart(day.AddDays(7)) < point) day = day.AddDays(7);
            var start = SessionStart(day);
            // SessionStart of the Monday is Sunday 17:00, where the break ends.
            var weekendEnd = SessionStart(day.AddDays(2));
            if (point < weekendEnd) { point = start; continue; }     // inside the break: walk back to Friday 17:00
            var available = point - weekendEnd;
            if (remaining <= available) return point - remaining;
            remaining -= available;
            point = start;                                           // skip the break
        }
        return point - remaining;
    }

    /// <summary>Last 5 pm Chicago check, at or before <paramref name="now"/>.</summary>
    private static DateTimeOffset LastFivePm(DateTimeOffset now)
    {
        var ch = TimeZoneInfo.ConvertTime(now, Chicago);
        var date = DateOnly.FromDateTime(ch.DateTime);
        // After 17:00 the latest reopening is today's, which SessionStart files under tomorrow's
        // session day.
        if (ch.Hour >= 17) date = date.AddDays(1);
        return SessionStart(date); // session of the 5 pm of the next Chicago day = same instant
    }

    /// <summary>
    /// Volume roll: from a week before the quarterly rule date up to expiration, the first day on which the
    /// following quarter trades more than the expiring one, with at least 1000 lots. Days without data
    /// do not decide; the search continues. Falls back to the rule date.
    /// </summary>
    public static DateOnly VolumeRoll(FutureExpiry expiring,
        IReadOnlyDictionary<DateOnly, long> previousDaily,
        IReadOnlyDictionary<DateOnly, long> nextDaily)
    {
        // The search starts seven days before the rule roll and includes the expiration day.
        for (var day = expiring.RuleRoll.AddDays(-7); day <= expiring.Expiration; day = day.AddDays(1))
        {
            long previous = previousDaily.GetValueOrDefault(day);
            long next = nextDaily.GetValueOrDefault(day);
            // Missing days read as 0, and the next > 0 test keeps them from ever deciding the
            // roll.
            if (next > 0 && next > previous && next >= 1000) return day;
        }
        // This is reached when no day qualified, including when both maps are empty.
        return expiring.RuleRoll;
    }
}
