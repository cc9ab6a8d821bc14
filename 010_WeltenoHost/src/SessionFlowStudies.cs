using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>Session and tape studies: TWAP, anchored VWAP, average daily range, tape speed and
/// effort against result. Candle times are Unix seconds; a session is the Globex day (17:00 Chicago).</summary>
public static class SessionFlowStudies
{
    /// <summary>The time zones a "zone" input picks from, in index order.</summary>
    public static readonly string[] ZoneNames = ["New York", "Chicago", "Paris"];

    private static readonly TimeZoneInfo Paris = FriendStudies.Zone("Europe/Paris", "Romance Standard Time");

    /// <summary>The zone of a "zone" input; anything out of range reads as New York.</summary>
    public static TimeZoneInfo ZoneOf(double zone) => (int)zone switch
    {
        1 => FriendStudies.Chicago,
        2 => Paris,
        _ => FriendStudies.NewYork,
    };

    private static double[] Nan(int n) => Ta.Nan(n);
    private static DateOnly Session(long time) => SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(time));
    private static double Typical(UiCandle k) => (k.High + k.Low + k.Close) / 3;

    /// <summary>The average typical price of the session's bars so far, each bar counting once.</summary>
    public static double[][] Twap(UiCandle[] c, Func<string, double> i)
    {
        var line = Nan(c.Length);
        DateOnly? day = null;
        double sum = 0;
        int count = 0;
        for (int k = 0; k < c.Length; k++)
        {
            var d = Session(c[k].Time);
            if (d != day) { day = d; sum = 0; count = 0; }
            sum += Typical(c[k]);
            line[k] = sum / ++count;
        }
        return [line];
    }

    /// <summary>A VWAP started again every day at the anchor time (in the chosen zone), with up to two
    /// bands of standard deviations on each side.</summary>
    public static double[][] AnchoredVwap(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length, bands = (int)i("bands");
        var r = new[] { Nan(n), Nan(n), Nan(n), Nan(n), Nan(n) };
        var zone = ZoneOf(i("zone"));
        var anchor = new TimeSpan((int)i("hour"), (int)i("minute"), 0);
        DateTime? start = null;
        double volume = 0, pv = 0, p2v = 0;
        for (int k = 0; k < n; k++)
        {
            var local = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(c[k].Time), zone).DateTime;
            // The latest anchor at or before this bar: today's, or yesterday's before the anchor time.
            var at = local.Date + anchor <= local ? local.Date + anchor : local.Date.AddDays(-1) + anchor;
            if (at != start) { start = at; volume = pv = p2v = 0; }
            double p = Typical(c[k]), v = Math.Max(0, c[k].Volume);
            volume += v; pv += p * v; p2v += p * p * v;
            if (volume <= 0) continue;
            double mean = pv / volume, sd = Math.Sqrt(Math.Max(0, p2v / volume - mean * mean));
            r[0][k] = mean;
            if (bands >= 1) { r[1][k] = mean + i("sd1") * sd; r[2][k] = mean - i("sd1") * sd; }
            if (bands >= 2) { r[3][k] = mean + i("sd2") * sd; r[4][k] = mean - i("sd2") * sd; }
        }
        return r;
    }

    /// <summary>The average range of the previous N sessions laid on the running one: low + ADR,
    /// high − ADR, open ± ADR / 2, the ADR and the share of it already covered (%).</summary>
    public static double[][] AverageDailyRange(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length, sessions = Math.Max(1, (int)i("sessions"));
        var r = new[] { Nan(n), Nan(n), Nan(n), Nan(n), Nan(n), Nan(n) };
        var ranges = new List<double>();
        DateOnly? day = null;
        double open = double.NaN, high = double.NaN, low = double.NaN;
        for (int k = 0; k < n; k++)
        {
            var d = Session(c[k].Time);
            if (d != day)
            {
                if (day is not null) ranges.Add(high - low);
                day = d; open = c[k].Open; high = c[k].High; low = c[k].Low;
            }
            high = Math.Max(high, c[k].High);
            low = Math.Min(low, c[k].Low);
            if (ranges.Count < sessions) continue;
            double adr = ranges.Skip(ranges.Count - sessions).Average();
            r[0][k] = low + adr;
            r[1][k] = high - adr;
            r[2][k] = open + adr / 2;
            r[3][k] = open - adr / 2;
            r[4][k] = adr;
            r[5][k] = adr > 0 ? (high - low) / adr * 100 : double.NaN;
        }
        return r;
    }

    /// <summary>Contracts a second in each bar over its real length (the running bar counts the time
    /// gone by), their average, and the bars past factor × the average.</summary>
    public static double[][] TapeSpeed(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length;
        var speed = Nan(n);
        long now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        for (int k = 0; k < n; k++)
        {
            // A bar lasts until the next one opens; the last one, until now, at most as long as the one before.
            long length = k + 1 < n ? c[k + 1].Time - c[k].Time
                : k > 0 ? Math.Min(now - c[k].Time, c[k].Time - c[k - 1].Time) : now - c[k].Time;
            speed[k] = c[k].Volume / (double)Math.Max(1, length);
        }
        var average = Ta.Sma(speed, Math.Max(1, (int)i("length")));
        var fast = Nan(n);
        for (int k = 0; k < n; k++)
            if (double.IsFinite(average[k]) && speed[k] > i("factor") * average[k]) fast[k] = speed[k];
        return [speed, average, fast];
    }

    /// <summary>Volume over its average, divided by range over its average; the bars at or past the
    /// threshold again on their own; and the line at 1.</summary>
    public static double[][] EffortResult(UiCandle[] c, Func<string, double> i)
    {
        int n = c.Length, length = Math.Max(1, (int)i("length"));
        var volume = Ta.Sma(Ta.Volume(c), length);
        var range = Ta.Sma(c.Select(k => k.High - k.Low).ToArray(), length);
        var ratio = Nan(n);
        var absorb = Nan(n);
        for (int k = 0; k < n; k++)
        {
            double result = range[k] > 0 ? (c[k].High - c[k].Low) / range[k] : double.NaN;
            if (!(volume[k] > 0) || !(result > 0)) continue;
            ratio[k] = c[k].Volume / volume[k] / result;
            if (ratio[k] >= i("threshold")) absorb[k] = ratio[k];
        }
        return [ratio, absorb, Ta.Fill(n, 1)];
    }
}
