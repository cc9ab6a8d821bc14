using Welteno.MarketData;

namespace Welteno.Analytics;

public static class SessionCalendar
{
    static readonly TimeZoneInfo Chicago = MarketZones.Chicago;

    /// <summary>The trading day this instant belongs to, judged on Chicago time.</summary>
    public static DateOnly SessionDate(DateTimeOffset time) => TradingDay(TimeZoneInfo.ConvertTime(time, Chicago).DateTime);

    /// <summary>The trading day a Chicago-local time belongs to.</summary>
    public static DateOnly TradingDay(DateTime chicago) => ContractChain.TradingDay(chicago);

    // Daily break 16:00-17:00 Chicago; closed from Friday 16:00 to Sunday 17:00.
    public static bool IsGlobexOpen(DateTimeOffset time)
    {
        // Hours are read in Chicago local time, so the open rule follows the zone's daylight
        // saving shifts.
        var chi = TimeZoneInfo.ConvertTime(time, Chicago);
        int h = chi.Hour;
        // Monday to Thursday close only for the 16:00 hour; Friday's close lasts until Sunday
        // 17:00.
        return chi.DayOfWeek switch
        {
            DayOfWeek.Sunday => h >= 17,
            DayOfWeek.Friday => h < 16,
            DayOfWeek.Saturday => false,
            _ => h != 16,
        };
    }

    public static bool IsWeekend(DateTimeOffset time) => ContractChain.IsWeekend(time);
}
