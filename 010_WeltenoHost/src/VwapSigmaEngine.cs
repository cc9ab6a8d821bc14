/*
 * Replays a day's trades against VWAP standard-deviation bands and simulates up to four groups of
 * laddered positions, returning one trade record per leg. Minutes folds trades into cumulative
 * per-minute VWAP and deviation values. Run walks the ticks, reads only minutes that closed before
 * the current trade's minute, and uses quotes only for a rolling spread average that pauses new
 * entries. The groups share the session window, the contract cap and a rule against opening
 * opposite sides, while each keeps its own ladder state in a Group. Window turns the session's
 * start and end times into the Unix seconds that bound entries and force the final close.
 */
using System.Linq;

namespace Welteno.Host;

/// <summary>The VWAP sigma study, with the bands computed per minute or per
/// trade. Both modes use the same minute grid and differ only in how a minute's
/// weight is accumulated. Per minute: the weight is the high/low/close average
/// of the bar, taken with the minute's volume. Per trade: the weight is each
/// trade's price, taken with its size. The standard deviation is the square root
/// of the weighted mean of the squared weight minus the VWAP squared.</summary>
public static class VwapSigmaEngine
{
    /// <summary>
    /// Status strings on each leg: Stopped at the stop, Won at the target, SessionEnd at the first
    /// trade at or past the window end, and Open when the ticks run out before that end.
    /// </summary>
    public const string Stopped = "STOPPED";
    public const string Won = "WON";
    public const string SessionEnd = "CLOSED_AT_SESSION_END";
    public const string Open = "OPEN";

    /// <summary>The trading window of a session: from the start time in its own
    /// zone to the end time in its own zone, in Unix seconds.</summary>
    public static (double From, double To) Window(System.DateOnly session, VwapSigmaSettings s)
    {
        double At(int minutes, string zone)
        {
            // An unknown zone id is passed through unchanged when it matches no Zones entry.
            var tz = Zone(zone);
            // Splits the minute count into hours and minutes, so 570 gives 09:30 on the session
            // date.
            var local = session.ToDateTime(new System.TimeOnly(minutes / 60, minutes % 60));
            // The offset is the zone's offset at that local time, so a session on either side of a
            // daylight-saving change gets its own offset.
            return new System.DateTimeOffset(local, tz.GetUtcOffset(local))
                .ToUnixTimeMilliseconds() / 1000.0;
        }
        return (At(s.StartMinutes, s.StartZone), At(s.EndMinutes, s.EndZone));
    }

    static System.TimeZoneInfo Zone(string id)
        => FriendStudies.Zone(id, System.Array.Find(VwapSigmaSettings.Zones,
            z => z.Iana == id).Windows ?? id);

    /// <summary>Runs the study on a day's ticks, the bands coming from its own
    /// minute aggregation: the high, the low and the close are the trades of the
    /// minute and nothing carried over from the previous one.</summary>
    public static System.Collections.Generic.List<VwapSigmaTrade> Run(
        System.DateOnly session, System.Collections.Generic.IReadOnlyList<SigmaTick> ticks,
        VwapSigmaSettings s)
    {
        return Run(session, Minutes(ticks, s.BandsPerTrade), ticks, s);
    }

    /// <summary>The closed minutes of a day's ticks, the bands the strategy reads.</summary>
    public static System.Collections.Generic.List<SigmaMinute> Minutes(
        System.Collections.Generic.IReadOnlyList<SigmaTick> ticks, bool perTrade)
    {
        var list = new System.Collections.Generic.List<SigmaMinute>();
        // long.MinValue marks that no minute has started yet, so the first Close call does
        // nothing.
        long minute = long.MinValue;
        double high = 0, low = 0, close = 0, volume = 0,
            pv = 0, p2v = 0, v = 0;
        void Close()
        {
            // A minute with no volume is dropped, which also keeps the division by v below from
            // running on zero.
            if (minute == long.MinValue || volume <= 0) return;
            if (!perTrade)
            {
                // Per minute, the weight is the bar's typical price. pv, p2v and v are never
                // reset, so the VWAP is cumulative over all earlier minutes. Example: H 101, L 99,
                // C 100 with volume 10 gives VWAP 100 and deviation 0. A next bar averaging 102
                // with volume 10 gives pv 2020 and v 20, so VWAP 101, and p2v/v 10202 minus 10201
                // gives deviation 1.
                var w = (high + low + close) / 3.0;
                pv += w * volume;
                p2v += w * w * volume;
                v += volume;
            }
            var vwap = pv / v;
            list.Add(new SigmaMinute(
                minute, vwap, System.Math.Sqrt(System.Math.Max(0, p2v / v - vwap * vwap))));
        }
        foreach (var t in ticks)
        {
            if (t.IsQuote) continue;
            // The minute key is the Unix second at the start of the minute, which matches the grid
            // Run computes from the same trades.
            var m = (long)System.Math.Floor(t.TimeMicros / 60_000_000.0) * 60;
            if (m != minute)
            {
                Close();
                minute = m;
                high = low = t.Price;
                volume = 0;
            }
            high = System.Math.Max(high, t.Price);
            low = System.Math.Min(low, t.Price);
            close = t.Price;
            volume += t.Size;
            if (perTrade)
            {
                pv += t.Price * t.Size;
                p2v += t.Price * t.Price * t.Size;
                v += t.Size;
            }
        }
        // The last minute is flushed here. Run still reads it only for trades in a later minute.
        Close();
        return list;
    }

    /// <summary>Same as <see cref="Run(System.DateOnly, System.Collections.Generic.IReadOnlyList{SigmaTick}, VwapSigmaSettings)"/>
    /// with the minutes already aggregated.</summary>
    public static System.Collections.Generic.List<VwapSigmaTrade> Run(
        System.DateOnly session, System.Collections.Generic.IReadOnlyList<SigmaMinute> minutes,
        System.Collections.Generic.IReadOnlyList<SigmaTick> ticks, VwapSigmaSettings s)
    {
        var (from, to) = Window(session, s);
        // "1; 3,x" gives the set {1, 3}. Entries that do not parse, and numbers outside 0 to 4,
        // are dropped.
        var excluded = s.ReversionExcluded.Split(
                new[] { ',', ';' }, System.StringSplitOptions.RemoveEmptyEntries
                | System.StringSplitOptions.TrimEntries)
            .Select(x => int.TryParse(x, out var n) ? n : -1)
            .Where(n => n >= 0 && n < 5).ToHashSet();
        // Reversion long is 0, reversion short 1, continuation long 2, continuation short 3.
        int GroupIndex(Group g) => (g.Reversion ? 0 : 2) + (g.Long ? 0 : 1);
        var groups = new System.Collections.Generic.List<Group>();
        if (s.Reversion)
        {
            groups.Add(new Group { Long = true, Reversion = true, Stop = s.ReversionStop, Target = s.ReversionTarget });
            groups.Add(new Group { Long = false, Reversion = true, Stop = s.ReversionStop, Target = s.ReversionTarget });
            // Only the reversion groups exist at this point, so excluded bands never apply to
            // continuation groups.
            foreach (var g in groups) foreach (var n in excluded) g.Excluded[n] = true;
        }
        if (s.Continuation)
        {
            groups.Add(new Group { Long = true, Reversion = false, Stop = s.ContinuationStop, Target = s.ContinuationTarget });
            groups.Add(new Group { Long = false, Reversion = false, Stop = s.ContinuationStop, Target = s.ContinuationTarget });
        }
        var trades = new System.Collections.Generic.List<VwapSigmaTrade>();
        // The contracts held across all groups, used for the MaxContracts cap.
        double Contracts() => groups.Sum(g => g.Legs.Count) * s.ContractsPerLeg;
        void Close(Group g, double price, double time, string status)
        {
            for (var k = 0; k < g.Legs.Count; k++)
            {
                var (q, fill, q0, vw, sd, entered) = g.Legs[k];
                var pts = g.Long ? price - fill : fill - price;
                trades.Add(new VwapSigmaTrade(
                    GroupIndex(g), k, g.Long, entered, fill, q, q0, vw, sd, time, price, status,
                    s.ContractsPerLeg, (pts * s.PointValue - s.Commission) * s.ContractsPerLeg));
            }
            // Resetting the ladder state here lets the group start a fresh ladder on a later tick.
            g.Legs.Clear();
            g.Deepest = -1;
            g.Aimed = -1;
            g.Guard = g.Armed = false;
            g.Extreme = g.StopLevel = double.NaN;
        }

        var spreads = new System.Collections.Generic.Queue<(double Time, double Spread)>();
        var total = 0.0;
        var blockedUntil = double.MinValue;
        var mi = -1;
        double vwap = double.NaN, sd = double.NaN;
        var d = new double[5];
        double lastPrice = double.NaN, lastTime = double.NaN;
        var reachedEnd = false;
        foreach (var t in ticks)
        {
            var now = t.TimeMicros / 1_000_000.0;
            if (t.IsQuote)
            {
                if (!double.IsNaN(t.Bid) && !double.IsNaN(t.Ask) && t.Ask >= t.Bid)
                {
                    // Quotes with a missing side or an inverted spread are ignored. The sum is
                    // kept alongside the queue, so the average needs no rescan.
                    spreads.Enqueue((now, t.Ask - t.Bid));
                    total += t.Ask - t.Bid;
                    while (spreads.Count > 0 && spreads.Peek().Time
                        < now - s.SpreadWindowSeconds)
                        total -= spreads.Dequeue().Spread;
                    // Example: a 10 s window, 3 samples minimum and a threshold of 1.0, with
                    // spreads 0.75, 1.25 and 1.5, average 1.17, so entries pause until now +
                    // SpreadPauseSeconds. Exits keep running during the pause.
                    if (spreads.Count >= s.SpreadMinSamples
                        && total / spreads.Count > s.SpreadThreshold)
                        blockedUntil = now + s.SpreadPauseSeconds;
                }
                continue;
            }
            // Quotes continue before this check, so only a trade can end the session. Open legs
            // close at the previous trade's price and time.
            if (now >= to)
            {
                foreach (var g in groups) if (g.Legs.Count > 0) Close(g, lastPrice, lastTime, SessionEnd);
                reachedEnd = true;
                break;
            }
            {
                var price = t.Price;
                lastPrice = price; lastTime = now;
                var minute = (long)System.Math.Floor(now / 60.0) * 60;
                while (mi + 1 < minutes.Count && minutes[mi + 1].Time + 60 <= minute) mi++;
                if (mi >= 0) { vwap = minutes[mi].Vwap; sd = minutes[mi].Sd; }
                var entriesOpen = now >= from && now >= blockedUntil
                    && !double.IsNaN(vwap) && !double.IsNaN(sd);
                var hasLong = groups.Any(g => g.Legs.Count > 0 && g.Long);
                var hasShort = groups.Any(g => g.Legs.Count > 0 && !g.Long);
                foreach (var g in groups)
                {
                    var closed = false;
                    if (g.Legs.Count > 0)
                    {
                        var avg = g.Legs.Average(x => x.Fill);
                        var stop = g.Long ? avg - g.Stop : avg + g.Stop;
                        // The stop moves only tighter. A long with legs at 100 and 96 and Stop 10
                        // first gets 90. The new average of 98 would give 88, so 90 stays.
                        if (double.IsNaN(g.StopLevel)
                            || (g.Long ? stop > g.StopLevel : stop < g.StopLevel))
                            g.StopLevel = stop;
                        // The stop is tested before the target. A stop exits at the trade price,
                        // while a target exit is booked at exactly the average plus or minus
                        // Target.
                        if (g.Long ? price <= g.StopLevel : price >= g.StopLevel)
                        { Close(g, price, now, Stopped); closed = true; }
                        else if (g.Long ? price >= avg + g.Target : price <= avg - g.Target)
                        { Close(g, g.Long ? avg + g.Target : avg - g.Target, now, Won); closed = true; }
                        if (closed)
                        {
                            hasLong = groups.Any(x => x.Legs.Count > 0 && x.Long);
                            hasShort = groups.Any(x => x.Legs.Count > 0 && !x.Long);
                        }
                    }
                    if (closed || !entriesOpen) continue;
                    var deepest = g.Legs.Count;
                    if (deepest >= s.MaxLegs) continue;
                    // A group's first leg may not open while any group holds the opposite side.
                    if (deepest == 0 && (g.Long ? hasShort : hasLong)) continue;
                    // The 1e-9 tolerance lets a fractional contract count equal to the cap still
                    // pass.
                    if (Contracts() + s.ContractsPerLeg > s.MaxContracts + 1e-9) continue;
                    var side = g.Long;
                    for (var k = 0; k < 5; k++)
                    {
                        var aligned = side == g.Reversion;
                        // Reversion long and continuation short ladder below the VWAP, and the
                        // other two ladder above it. Band 0 is the VWAP itself.
                        d[k] = aligned ? vwap - k * sd : vwap + k * sd;
                    }
                    if (!g.Guard)
                    {
                        var aligned = side == g.Reversion;
                        var m = -1;
                        for (var k = 0; k < 5; k++)
                        {
                            // m is the deepest band that price has crossed without a gap. For a
                            // reversion long with VWAP 100 and sd 2 the bands are 100, 98, 96, 94
                            // and 92, and price 95 gives m = 2.
                            if (!(aligned ? price < d[k] : price > d[k])) break;
                            m = k;
                        }
                        if (g.Reversion)
                        {
                            // Reversion aims one band past both price and the deepest leg,
                            // skipping excluded bands. In the example that is band 3 at 94, or
                            // band 4 if 3 is excluded.
                            var k = System.Math.Max(m + 1, deepest > 0 ? g.Deepest + 1 : 0);
                            while (k < 5 && g.Excluded[k]) k++;
                            g.Aimed = k;
                        }
                        else g.Aimed = m < 0 || (deepest > 0 && m < g.Deepest + 1) ? -1 : m;
                    }
                    var k2 = g.Aimed;
                    if (k2 < 0 || k2 >= 5) continue;
                    var level = d[k2];
                    // Once Guard is set, the aimed band stays fixed, while its price still follows
                    // the current bands.
                    if (side ? price > level : price < level) g.Guard = true;
                    if (!g.Guard) continue;
                    if (!g.Armed)
                    {
                        // Arming happens when price touches or passes the level. This tick only
                        // records the extreme, so a fill needs a later trade.
                        if (side ? price <= level : price >= level)
                        { g.Armed = true; g.Extreme = price; }
                        continue;
                    }
                    if (side ? price < g.Extreme : price > g.Extreme)
                    {
                        g.Extreme = price;
                        // Example: level 94 with Runaway 3. An extreme of 90.75 is 3.25 past the
                        // level, so the group disarms and aims again on the next tick.
                        if ((side ? level - g.Extreme : g.Extreme - level) > s.Runaway)
                        { g.Armed = false; g.Extreme = double.NaN; g.Guard = false; }
                        continue;
                    }
                    // Long example: extreme 93.0 with Trailing 0.5 fills at 93.5 once a trade
                    // reaches 93.5. The leg records that computed price, not the trade price.
                    var fill = side ? g.Extreme + s.Trailing : g.Extreme - s.Trailing;
                    if (!(side ? price >= fill : price <= fill)) continue;
                    g.Legs.Add((k2, fill, level, vwap, sd, now));
                    g.Deepest = k2;
                    g.Aimed = -1; g.Armed = g.Guard = false; g.Extreme = double.NaN;
                    if (side) hasLong = true; else hasShort = true;
                }
            }
        }
        if (!reachedEnd)
            foreach (var g in groups) if (g.Legs.Count > 0) Close(g, lastPrice, lastTime, Open);
        return trades;
    }

    /// <summary>
    /// The ladder state of one side and mode. Legs hold the band index, the fill, the band price,
    /// the VWAP, the deviation and the entry time.
    /// </summary>
    sealed class Group
    {
        public required bool Long;
        public required bool Reversion;
        public required double Stop;
        public required double Target;
        public readonly System.Collections.Generic.List<(int Level, double Fill, double Q0, double Vwap, double Sd, double Time)> Legs = new();
        public bool[] Excluded = new bool[5];
        public bool Guard, Armed;
        /// <summary>
        /// The band index of the deepest leg. −1 means none.
        /// </summary>
        public int Deepest = -1;
        /// <summary>
        /// The band being stalked. −1 means none, and any value of 5 or more means no entry.
        /// </summary>
        public int Aimed = -1;
        public double Extreme = double.NaN;
        public double StopLevel = double.NaN;
    }
}
