using Welteno.Analytics;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>
/// Initial Balance Break: once the first minutes after the cash open (the initial balance)
/// have printed, the balance's last close is placed on its range. A close in the top zone
/// followed by a bar closing above the balance's high marks a long at that bar's low; a close
/// in the bottom zone followed by a bar closing below the balance's low marks a short at that
/// bar's high. At most one entry a day, before the window's end, on a bar that ends on the
/// close cadence.
///
/// Evaluated over the whole series at once, never bar by bar.
/// </summary>
public static class IbBreakStrategy
{
    /// <summary>Whole minutes from one clock time to another on the 24-hour clock, reading the
    /// gap forwards around midnight.</summary>
    private static int Since(int minute, int anchor) =>
        ((minute - anchor) % 1440 + 1440) % 1440;

    /// <summary>
    /// The smallest positive spacing between bars over the first 200 bars, or one minute
    /// when none is found.
    /// </summary>
    private static long BarSeconds(UiCandle[] c)
    {
        // Only the first 200 gaps are scanned; a series whose finer bars start later keeps the
        // coarser spacing.
        long floor = long.MaxValue;
        for (int i = 1; i < c.Length && i < 200; i++)
        {
            long d = c[i].Time - c[i - 1].Time;
            if (d > 0 && d < floor) floor = d;
        }
        // With fewer than two bars, or only equal or falling times, no gap is found and one minute
        // is assumed.
        return floor == long.MaxValue ? 60 : floor;
    }

    /// <summary>
    /// Computes the two entry rows, resetting at each trading day on the Chicago clock; a new
    /// day's balance, zone and fire flag start clean.
    /// </summary>
    public static double[][] Compute(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length;
        var longArr = new double[n];
        var shortArr = new double[n];
        System.Array.Fill(longArr, double.NaN);
        System.Array.Fill(shortArr, double.NaN);
        // Both rows are all NaN unless a bar fires, so an empty series returns two empty rows.
        if (n == 0) return [longArr, shortArr];

        TimeZoneInfo sessionZone = SessionFlowStudies.ZoneOf(i("zone"));       // where the user sets the session
        // The modulo keeps a value past midnight on the clock; 24:30 reads as 00:30.
        int cashOpen = (int)(i("cashHour") * 60 + i("cashMinute")) % 1440; // cash open, same zone
        int ibEnd = Math.Max(1, (int)i("ibMinutes"));  // minutes after the open the balance carries to, at least one
        int end = (int)(i("endHour") * 60 + i("endMinute")) % 1440; // the window the balance must carry into
        // For an open at 08:30 and an end at 11:00 this is 150; an end before the open wraps
        // forward through midnight.
        int endSince = Since(end, cashOpen);           // minutes after the open the window ends

        // How close to the balance's edge its last close must sit to read as the top or bottom
        // zone, as a fraction of its range.
        double zonePct = Math.Clamp(i("zonePct"), 1, 50) / 100.0;

        long closeSec = Math.Max(1, (int)i("closeMinutes")) * 60L;   // close every N minutes
        long barSec = BarSeconds(c);

        DateOnly? day = null;                          // current session day
        double ibHigh = double.NaN, ibLow = double.NaN; // the balance's range so far
        double ibClose = double.NaN;                   // the balance's last close
        int zone = 0;                                  // -1 the bottom zone, 1 the top zone once read, 0 neither
        bool ibDone = false, fired = false;

        for (int t = 0; t < n; t++)
        {
            DateTimeOffset utc = DateTimeOffset.FromUnixTimeSeconds(c[t].Time);
            // The day is read on the Chicago clock even when the session zone differs, so the
            // reset follows the exchange's trading day.
            DateOnly d = SessionCalendar.TradingDay(TimeZoneInfo.ConvertTime(utc, FriendStudies.Chicago).DateTime);
                // the trading day on the Chicago clock
            if (day != d)
            {
                day = d;
                // Everything from the previous day is cleared, so a day without bars inside the
                // balance never reuses the old range.
                ibHigh = ibLow = ibClose = double.NaN;
                zone = 0; ibDone = fired = false;
            }

            DateTimeOffset when = TimeZoneInfo.ConvertTime(utc, sessionZone);   // the session clock to read the open against
            int since = Since(when.Hour * 60 + when.Minute, cashOpen);

            if (since < ibEnd)
            {
                // Still inside the balance: carry its range (the extremes of the highs and lows so
                // far) and its last close forward.
                if (!ibDone)
                {
                    ibHigh = double.IsNaN(ibHigh) ? c[t].High : Math.Max(ibHigh, c[t].High);
                    ibLow = double.IsNaN(ibLow) ? c[t].Low : Math.Min(ibLow, c[t].Low);
                    ibClose = c[t].Close;
                }
                // Bars inside the balance never fire, even after an entry.
                continue;
            }

            // Just past the balance: fix where its last close sits on it. An empty range says
            // nothing, so there is no zone and no trade for the day.
            if (!ibDone && !double.IsNaN(ibHigh))
            {
                // The balance is fixed once per day, on the first bar past it; a later return
                // inside the window does not reopen it.
                ibDone = true;
                double range = ibHigh - ibLow;
                if (range > 0)
                {
                    double pos = (ibClose - ibLow) / range;
                    // With a 20% zone, a last close at 85% of the range is top, at 10% bottom, at
                    // 50% neither.
                    zone = pos >= 1 - zonePct ? 1 : pos <= zonePct ? -1 : 0;
                }
            }

            // At most one entry a day, and none at or after the window's end.
            if (!ibDone || fired || zone == 0 || since >= endSince) continue;

            // Take the trade only on a bar that ends on the cadence's close (every N minutes on
            // the session clock), and only on a close beyond the balance on the side its zone read.
            long openInstant = c[t].Time + (long)when.Offset.TotalSeconds;
            // The next cadence boundary after the bar's open, on the session clock; with 5-minute
            // closes, a bar opening at 10:03 has its boundary at 10:05.
            long close = (openInstant / closeSec + 1) * closeSec;
            // Only a bar whose end reaches that boundary counts; a 1-minute bar at 10:03 ends at
            // 10:04 and is skipped, the one at 10:04 ends at 10:05 and is kept.
            if (openInstant + barSec < close) continue;

            // A long is marked at the bar's low and a short at its high, not at the breaking
            // close.
            if (zone > 0 && c[t].Close > ibHigh) { longArr[t] = c[t].Low;  fired = true; }
            else if (zone < 0 && c[t].Close < ibLow) { shortArr[t] = c[t].High; fired = true; }
        }

        return [longArr, shortArr];
    }
}
