using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;
using System.Text.RegularExpressions;

namespace Welteno.Host;

/// <summary>Fills journaled → closed round-turns rebuilt through the app's own
/// <see cref="TradeHistory.Build"/>, so a past session lands on the very same
/// rows as a live one. Kept out of the store: it needs the point value, and
/// the store knows nothing about instruments.</summary>
public static partial class TradeLog
{
    /// <summary>Welteno's own time of a fill, out of the payload itself: the
    /// wall-clock date and time of the fill, next to the <c>ssboe</c> and
    /// <c>source_ssboe</c> stamps.</summary>
    [GeneratedRegex(@"fill_date=(?<date>\S*) fill_time=(?<time>\S*) ssboe=(?<ssboe>-?\d+) source_ssboe=(?<source>-?\d+)")]
    private static partial Regex RawTimes();

    /// <param name="feePerSide">Estimated per-contract, per-side fee for an
    /// instrument, used only where a fill carries no fee of its own.</param>
    public static IReadOnlyList<TradeLine> Build(IEnumerable<JournalRow> fills, Func<string, double> pointValue,
        Func<string, double>? feePerSide = null)
    {
        // Fills are journaled more than once, so only the first row per non-empty key is kept.
        // Rows with a null or empty key are dropped and never reach a round trip.
        var executions = fills.Where(r => r.Key is not ("" or null)).GroupBy(r => r.Key)
            .Select(g => g.First()).ToList();
        // The offset is learnt across every account and symbol before grouping, so an instrument
        // with only re-read fills can still be repaired.
        var offset = LearnOffset(executions);

        var lines = new List<TradeLine>();
        foreach (var group in executions.GroupBy(r => (r.Account, r.Symbol)))
        {
            var demo = group.Any(r => r.Demo);
            var point = pointValue(group.Key.Symbol);
            // Estimated, never invented: present exactly where no fill carried a
            // fee of its own.
            var fallback = feePerSide?.Invoke(group.Key.Symbol) ?? 0;
            // Every fill must carry a price here, because Value is taken without a check. Any side
            // other than "Achat" is read as a sell.
            var fills_ = group.Select(r =>
            {
                var (at, old, ok) = Dated(r, offset);
                // A fill's own fee wins only when it is positive. Otherwise the estimate scales
                // with quantity, for example 1.25 per side on 3 contracts gives 3.75.
                return new FillInfo(r.Account, r.Symbol,
                    r.Side == "Achat" ? OrderSide.Buy : OrderSide.Sell, r.Quantity, r.Price!.Value,
                    at, r.Key, r.Fee is > 0 ? r.Fee.Value : fallback * r.Quantity,
                    WallClock: old, Reliable: ok);
            }).ToList();

            foreach (var rt in TradeHistory.Build(fills_))
            {
                var dir = rt.Long ? 1 : -1;
                // An open trade has no exit price, so it scores zero points. Points are signed by
                // direction, so a short entered at 100 and exited at 98 gives +2.
                var points = rt.ExitPrice is { } exit ? (exit - rt.EntryPrice) * dir : 0;
                var gross = points * rt.Quantity * point;
                // Fees are read as per-contract amounts, and both sides are multiplied by the
                // round trip's quantity.
                var fees = rt.Quantity * (rt.EntryFee + rt.ExitFee);
                lines.Add(new TradeLine(
                    group.Key.Account, demo, rt.Symbol, rt.Long, rt.Quantity,
                    rt.EntryAt, rt.EntryPrice, rt.ExitAt, rt.ExitPrice,
                    points, gross, fees,
                    FeesKnown: rt.EntryFee > 0 && (rt.ExitAt is null || rt.ExitFee > 0),
                    EntryKey: rt.EntryId ?? "", ExitKey: rt.ExitId));
            }
        }
        // Open trades sort ahead of closed ones, and within each set the most recent exit (or
        // entry, while still open) comes first.
        return lines.OrderByDescending(t => t.Open)
            .ThenByDescending(t => t.ExitAt ?? t.EntryAt).ToList();
    }

    /// <summary>The instant a journal line carries, read from its Unix
    /// microsecond stamp.</summary>
    private static DateTimeOffset At(JournalRow r) => UnixMicros.ToTime(r.AtMicros);

    /// <summary>Welteno's own wall-clock time of a fill, if its trailer still
    /// carries one, and whether its source stamp is set (a positive
    /// <c>source_ssboe</c>).</summary>
    private static (DateTime? At, bool Reliable) RawOf(JournalRow r)
    {
        var m = RawTimes().Match(r.Raw);
        // A payload without the trailer is treated as reliable, because there is nothing in it to
        // contradict.
        if (!m.Success) return (null, true);
        var reliable = long.TryParse(m.Groups["source"].Value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out var source)
            && source > 0;
        return (TradingBook.ParseWallClock(m.Groups["date"].Value, m.Groups["time"].Value), reliable);
    }

    /// <summary>A re-read execution whose trailer carries no usable source
    /// stamp: its journal stamp is not Welteno's time of the fill.</summary>
    private static bool Unreliable(JournalRow r)
        => r.Kind == "Exécution relue" && !RawOf(r).Reliable;

    /// <summary>The exchange's offset to UTC, learnt from the trusted fills:
    /// the gap between a fill's stamp and Welteno's wall-clock reading of it,
    /// rounded to the quarter hour. The latest plausible value wins.</summary>
    private static TimeSpan? LearnOffset(IEnumerable<JournalRow> executions)
    {
        TimeSpan? learnt = null;
        foreach (var r in executions.Where(r => !Unreliable(r)).OrderBy(r => r.AtMicros))
        {
            if (RawOf(r).At is not { } raw) continue;
            // For example, a stamp at 14:07 UTC read as 15:07 wall clock gives -60.0 minutes,
            // which rounds to a -1h offset. Rounding to the quarter hour also absorbs seconds of
            // latency.
            var o = TimeSpan.FromMinutes(Math.Round((At(r).UtcDateTime - raw).TotalMinutes / 15) * 15);
            // Offsets beyond ±14h are discarded. The rows are processed in stamp order, so the
            // last plausible row sets the offset.
            if (Math.Abs(o.TotalHours) <= 14) learnt = o; // sanity gate
        }
        return learnt;
    }

    /// <summary>What a line shows as a date, and is allowed to be sorted on.
    /// A trusted stamp is the stamp. An untrusted one with Welteno's wall-clock
    /// time becomes that time plus the learnt offset, keeping the original
    /// wall-clock time. Without an offset the stamp stays, flagged as not
    /// reliable.</summary>
    private static (DateTimeOffset At, DateTime? OriginalAt, bool Reliable) Dated(JournalRow r, TimeSpan? offset)
    {
        var at = At(r);
        if (!Unreliable(r)) return (at, null, true);
        var (raw, _) = RawOf(r);
        // With no wall-clock reading there is nothing to repair or to keep as the original time,
        // so the stamp stands as the date.
        if (raw is null) return (at, null, true); // sans horodatage Welteno : rien à montrer, rien à estimer
        if (offset is { } o)
            // Welteno's wall-clock time shifted by the learnt offset.
            return (new DateTimeOffset(DateTime.SpecifyKind(raw.Value + o, DateTimeKind.Utc)),
                raw, true);
        // Without a learnt offset, the journal stamp is kept and the line is flagged unreliable,
        // while the wall-clock reading is still surfaced.
        return (at, raw, false);
    }
}
