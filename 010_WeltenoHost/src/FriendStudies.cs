/*
 * Builds chart overlays from candles. It projects opening-range levels and volatility-based
 * expected-move bands in New York time, and tracks session, week, month and regular-session
 * high/low/mid, VWAP and open levels in Chicago time. Each study reads its inputs by name through
 * the i callback and walks the candles once in order. It keeps running state for the current
 * period plus a history of earlier ones, and writes a value only on candles where a level applies,
 * leaving NaN elsewhere.
 */
namespace Welteno.Host;

using Welteno.Analytics;
using Welteno.Analytics.Engine;

/// <summary>Open Range and level studies.</summary>
public static class FriendStudies
{
    public static readonly TimeZoneInfo NewYork = Zone("America/New_York", "Eastern Standard Time");
    public static readonly TimeZoneInfo Chicago = Zone("America/Chicago", "Central Standard Time");
    public static TimeZoneInfo Zone(string iana, string windows)
    {
        // If the IANA id is missing, the Windows id is tried instead; an exception from that
        // second lookup is not caught.
        try { return TimeZoneInfo.FindSystemTimeZoneById(iana); } catch (TimeZoneNotFoundException) { return TimeZoneInfo.FindSystemTimeZoneById(windows); }
    }
    private static double[] Nan(int n) { var a = new double[n]; Array.Fill(a, double.NaN); return a; }
    /// <summary>
    /// Returns wall-clock time in the zone, so minute-of-day checks follow that zone's daylight
    /// saving.
    /// </summary>
    private static DateTime Local(long unixSeconds, TimeZoneInfo zone) => TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(unixSeconds), zone).DateTime;

    /// <summary>Order: OR High, OR Mid, OR Low, 0.5 up, 1 up, 0.5 down, 1 down, expected high, open, expected low, count.</summary>
    public static double[][] OpenRange(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length;
        var orHigh = Nan(n); var orLow = Nan(n); var orMid = Nan(n);
        var up5 = Nan(n); var up10 = Nan(n); var down5 = Nan(n); var down10 = Nan(n);
        var eh = Nan(n); var eo = Nan(n); var el = Nan(n); var count = Nan(n);
        if (n == 0) return [orHigh, orMid, orLow, up5, up10, down5, down10, eh, eo, el, count];
        // start is minutes after New York midnight and length is the window in minutes; start 570
        // with length 30 covers 9:30 to 9:59.
        var start = (int)i("start");
        var length = Math.Max(1, (int)i("length"));
        var sessions = Math.Max(1, (int)i("sessions"));
        var auto = i("mode") == 0;
        var extend = i("extend") == 1;
        var vxn = i("vxn");
        var anchor = (int)i("anchor");
        var sigma = i("sigma");
        // Keeps at most sessions finished ranges as (width, high above open, low below open),
        // dropping the oldest first.
        var ranges = new List<(double Width, double High, double Low)>();
        DateOnly? day = null; double open = double.NaN, high = 0, low = 0;
        var or = false;
        double highExpected = double.NaN, lowExpected = double.NaN, rangeMid = double.NaN;
        double averageWidth = double.NaN;
        double expected = double.NaN, expectedOpen = double.NaN, expectedMove = double.NaN;
        bool calculated = false; DateOnly? calculatedDay = null;
        bool previousStudyWindow = false;
        for (var k = 0; k < n; k++)
        {
            var t = Local(c[k].Time, NewYork); var d = DateOnly.FromDateTime(t); var minutes = t.Hour * 60 + t.Minute;
            var inOr = minutes >= start && minutes < start + length;
            if (day != d)
            {
                // A range still open when the date changes is recorded before the reset, so a
                // session whose data ends inside the window still counts.
                if (or && !double.IsNaN(open))
                {
                    ranges.Add((high - low, high - open, open - low));
                    if (ranges.Count > sessions) ranges.RemoveAt(0);
                }
                or = false; open = double.NaN; averageWidth = double.NaN;
                highExpected = lowExpected = rangeMid = double.NaN;
                day = d;
            }
            if (inOr && !or)
            {
                open = c[k].Open; high = c[k].High; low = c[k].Low; or = true;
                // Projections come only from earlier sessions, not from the range now forming. In
                // auto mode, stored widths of 20 and 30 average 25, so an open of 100 gives 112.5
                // and 87.5, with extensions at 125 and 137.5 above and 75 and 62.5 below.
                if (ranges.Count > 0)
                {
                    rangeMid = open; averageWidth = ranges.Average(r => r.Width);
                    if (auto) { highExpected = open + averageWidth / 2; lowExpected = open - averageWidth / 2; }
                    else { highExpected = open + ranges.Average(r => r.High); lowExpected = open - ranges.Average(r => r.Low); }
                }
            }
            else if (inOr) { high = Math.Max(high, c[k].High); low = Math.Min(low, c[k].Low); }
            else if (or) { ranges.Add((high - low, high - open, open - low)); if (ranges.Count > sessions) ranges.RemoveAt(0); or = false; }
            // With extend on, the levels stay drawn until 16:00 New York; otherwise they show only
            // inside the window.
            var end = extend ? 16 * 60 : start + length;
            if (!double.IsNaN(highExpected) && minutes >= start && minutes < end)
            { orHigh[k] = highExpected; orLow[k] = lowExpected; orMid[k] = rangeMid; up5[k] = highExpected + averageWidth * 0.5; up10[k] = highExpected + averageWidth; down5[k] = lowExpected - averageWidth * 0.5; down10[k] = lowExpected - averageWidth; }
            count[k] = ranges.Count;
            if (vxn > 0)
            {
                var inRegular = minutes >= 570 && minutes < 16 * 60;
                if (inRegular) expected = c[k].Close;
                // anchor picks when the band is set, once per New York date. Anchor 1 sets it at
                // or after 18:00, 2 on the date's first candle, and 3 on the first regular-session
                // candle. Any other anchor sets it on the first candle after the regular session,
                // using the last regular close.
                var trigger = anchor switch
                {
                    1 => minutes >= 18 * 60 && calculatedDay != d,
                    2 => calculatedDay != d,
                    3 => inRegular && calculatedDay != d,
                    _ => previousStudyWindow && !inRegular && calculatedDay != d,
                };
                if (trigger)
                {
                    expectedOpen = anchor == 0 ? expected : c[k].Open;
                    if (!double.IsNaN(expectedOpen) && expectedOpen > 0)
                    {
                        // vxn is scaled from an annual percent to one day by √252, then multiplied
                        // by sigma; an open of 20000 with vxn 25 and sigma 1 gives 5000 / 15.87 ≈
                        // 315.
                        expectedMove = expectedOpen * vxn / 100 / Math.Sqrt(252) * sigma;
                        calculated = true; calculatedDay = d;
                    }
                }
                // Anchors other than 0 drop the band on the first candle after the regular
                // session. Anchor 0 sets its band on that same candle, so it keeps it.
                if (calculated && previousStudyWindow && !inRegular && anchor != 0) calculated = false;
                if (calculated && !double.IsNaN(expectedMove))
                {
                    eh[k] = expectedOpen + expectedMove; eo[k] = expectedOpen; el[k] = expectedOpen - expectedMove;
                }
                previousStudyWindow = inRegular;
            }
        }
        return [orHigh, orMid, orLow, up5, up10, down5, down10, eh, eo, el, count];
    }

    /// <summary>
    /// Order: session, week and month H/L/Mid, then VWAP of session, previous session, week,
    /// previous week, month, previous month and regular session, then the opens in the same order.
    /// </summary>
    public static double[][] Levels(UiCandle[] c, Func<string, double> i)
    {
        // Series 0–8 hold high/low/mid, 9–15 the VWAPs and 16–22 the opens, in the order listed
        // above.
        int n = c.Length; var series = new double[23][];
        for (int j = 0; j < series.Length; j++) series[j] = Nan(n);
        if (n == 0) return series;
        // Every completed period advances only in response to a current
        // candle. Nothing is computed from incomplete displays or future data.
        var timeframe = n > 1 ? Math.Max(1, c[1].Time - c[0].Time) : 60;
        var first = c[0].Time;
        Period? day = null, week = null, month = null, current = null, previousDay = null, previousWeek = null, previousMonth = null;
        DateTime local; long dayKey, weekKey; int k;
        for (k = 0; k < n; k++)
        {
            local = Local(c[k].Time, Chicago);
            var tradingDay = TradingDay(local); dayKey = tradingDay.DayNumber; weekKey = WeekKey(tradingDay).DayNumber;
            // Year × 12 + month gives each month its own increasing key.
            long monthKey = tradingDay.Year * 12L + tradingDay.Month;
            var minutes = local.Hour * 60 + local.Minute;
            // The regular session runs from 8:30 to 14:59 Chicago time and is keyed by calendar
            // date, not trading day; its periods are always complete.
            long currentKey = minutes is >= 510 and < 900 ? DateOnly.FromDateTime(local).DayNumber : -1;
            day = Advance(day, dayKey, ref previousDay, true, k);
            week = Advance(week, weekKey, ref previousWeek, true, k);
            month = Advance(month, monthKey, ref previousMonth, true, k);
            if (currentKey >= 0 && (current is null || current.Key != currentKey)) current = new Period { Key = currentKey, StartTime = c[k].Time, Complete = true };
            day.Add(c[k]); week.Add(c[k]); month.Add(c[k]); if (currentKey >= 0) current!.Add(c[k]);
            Value(0, day, p => p.High); Value(1, day, p => p.Low); Value(2, day, p => p.Mid);
            Value(3, week, p => p.High); Value(4, week, p => p.Low); Value(5, week, p => p.Mid);
            Value(6, month, p => p.High); Value(7, month, p => p.Low); Value(8, month, p => p.Mid);
            Value(9, day, p => p.Vwap); Value(10, previousDay, p => p.Vwap);
            Value(11, week, p => p.Vwap); Value(12, previousWeek, p => p.Vwap);
            Value(13, month, p => p.Vwap); Value(14, previousMonth, p => p.Vwap);
            // The regular-session VWAP and open stay drawn for the rest of that calendar date and
            // disappear on the next date until its session begins.
            if (current != null && current.Key == DateOnly.FromDateTime(local).DayNumber) Value(15, current, p => p.Vwap);
            Value(16, day, p => p.Open); Value(17, previousDay, p => p.Open);
            Value(18, week, p => p.Open); Value(19, previousWeek, p => p.Open);
            Value(20, month, p => p.Open); Value(21, previousMonth, p => p.Open);
            if (current != null && current.Key == DateOnly.FromDateTime(local).DayNumber) Value(22, current, p => p.Open);
        }
        return series;

        // A key change makes the old period previous only if it was complete. The new period is
        // incomplete only when it begins on the first candle away from its opening time, because
        // its levels would otherwise miss earlier data. The kind of period is chosen by comparing
        // key with the current day and week keys.
        Period Advance(Period? current, long key, ref Period? previous, bool keepPrevious, int index)
        {
            if (current != null && current.Key == key) return current;
            if (current != null && keepPrevious && current.Complete) previous = current;
            return new() { Key = key, StartTime = c[index].Time, Complete = c[index].Time - first >= timeframe || (index == 0 && IsPeriodStart(local, key == dayKey ? 0 : key == weekKey ? 1 : 2)) };
        }
        // Missing, incomplete or empty periods leave the candle at NaN.
        void Value(int index, Period? p, Func<Period, double> value) { if (p != null && p.Complete && !double.IsNaN(p.Open)) series[index][k] = value(p); }
    }
    /// <summary>Whether a Chicago time opens a session (0), week (1) or month (2).</summary>
    private static bool IsPeriodStart(DateTime chicago, int kind) => kind switch
    {
        1 => chicago is { Hour: 17, Minute: 0 } && chicago.DayOfWeek == DayOfWeek.Sunday,
        2 => chicago is { Hour: 17, Minute: 0 } && TradingDay(chicago).Day == 1 || chicago.Day == 1 && chicago.Hour < 17,
        _ => chicago is { Hour: 17, Minute: 0 },
    };
    /// <summary>
    /// The first Add sets open, high and low; later calls only widen high and low.
    /// </summary>
    private sealed class Period
    {
        public long Key;
        public long StartTime;
        public bool Complete;
        public double Open = double.NaN, High = double.NaN, Low = double.NaN, Pv, V;
        /// <summary>
        /// NaN while no volume has been added.
        /// </summary>
        public double Vwap => V > 0 ? Pv / V : double.NaN;
        public double Mid => (High + Low) / 2;
        public void Add(UiCandle c)
        {
            if (double.IsNaN(Open)) { Open = c.Open; High = c.High; Low = c.Low; }
            else { High = Math.Max(High, c.High); Low = Math.Min(Low, c.Low); }
            // Accumulates the typical price (high + low + close) / 3 weighted by volume.
            Pv += (c.High + c.Low + c.Close) / 3 * c.Volume; V += c.Volume;
        }
    }
    private static DateOnly TradingDay(DateTime chicago) => SessionCalendar.TradingDay(chicago);
    /// <summary>
    /// (DayOfWeek + 6) % 7 counts days back to Monday, so a Wednesday steps back 2 days.
    /// </summary>
    private static DateOnly WeekKey(DateOnly tradingDay) => tradingDay.AddDays(-(((int)tradingDay.DayOfWeek + 6) % 7));
}
