using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Pure, stateless computation over a set of round trips — nothing here touches the trade writer,
/// so it is trivially testable and reusable. The inputs are CLOSED trades only: an open position has
/// no realised P&amp;L and must not enter the rates. Net is what the account
/// earned; ratios run on it, never on <see cref="TradeLine.Pnl"/>.
/// </summary>
public static class TradeStats
{
    public static TradeStatistics Compute(IEnumerable<TradeLine> trades, Func<DateTimeOffset, int>? hourOf = null)
    {
        hourOf ??= at => at.ToLocalTime().Hour;
        // Exit order, with entry as tie-break, fixes the sequence that runs and the equity curve
        // depend on.
        var closed = trades.Where(t => !t.Open).OrderBy(t => t.ExitAt).ThenBy(t => t.EntryAt).ToList();
        // Returning early keeps the averages, MaxBy and MinBy below from running on an empty list.
        if (closed.Count == 0) return TradeStatistics.Empty;

        var wins = closed.Where(t => t.Net > 0).ToList();
        var losses = closed.Where(t => t.Net < 0).ToList();
        var grossProfit = wins.Sum(t => t.Net);
        // Negated so profit factor and average loss come out positive.
        var grossLoss = -losses.Sum(t => t.Net);                       // positive magnitude

        var winRate = (double)wins.Count / closed.Count;
        var avgWin = wins.Count == 0 ? 0 : grossProfit / wins.Count;
        var avgLoss = losses.Count == 0 ? 0 : grossLoss / losses.Count;
        var lossRate = (double)losses.Count / closed.Count;

        // Runs, in exit order; a flat trade ends both.
        int maxConsecWins = 0, maxConsecLosses = 0, run = 0;
        foreach (var t in closed)
        {
            // A win extends a positive run or starts one at 1, a loss extends a negative run or
            // starts one at -1, a flat trade resets to 0; so after W W L the run reads 2, 1... no:
            // 1, 2, -1.
            run = t.Net > 0 ? Math.Max(run, 0) + 1 : t.Net < 0 ? Math.Min(run, 0) - 1 : 0;
            maxConsecWins = Math.Max(maxConsecWins, run);
            maxConsecLosses = Math.Max(maxConsecLosses, -run);
        }

        // Equity and its worst fall: the figure a size is decided against. Computed from the net
        // track record — the account's history — not from any run’s starting balance.
        var curve = new List<EquityPoint>(closed.Count);
        // Peak starts at 0, so a first trade of -50 already counts as a drawdown of 50 from a flat
        // start.
        double equity = 0, peak = 0, maxDrawdown = 0;
        foreach (var t in closed)
        {
            equity += t.Net;
            peak = Math.Max(peak, equity);
            var dd = peak - equity;
            maxDrawdown = Math.Max(maxDrawdown, dd);
            // Closed trades are assumed to carry an exit time; a null here throws.
            curve.Add(new EquityPoint(t.ExitAt!.Value, equity, dd));
        }

        var byProduct = closed.GroupBy(t => Product(t.Symbol)).OrderBy(g => g.Key, StringComparer.Ordinal)
            .Select(g => Bucket(g.Key, g.ToList())).ToList();
        var byHour = closed.GroupBy(t => hourOf(t.EntryAt)).OrderBy(g => g.Key)
            .Select(g => Bucket($"{g.Key:00} h", g.ToList())).ToList();
        // Weekdays come from the session date, not the entry time, so a trade entered after
        // midnight stays with its session's day.
        var byWeekday = closed.GroupBy(t => WeekdayIndex(t.Session)).OrderBy(g => g.Key)
            .Select(g => Bucket(Weekdays[g.Key], g.ToList())).ToList();
        var sessions = closed.GroupBy(t => t.Session).OrderBy(g => g.Key)
            .Select(g => new SessionPnl(
                g.Key,
                g.Sum(t => t.Net),
                g.Sum(t => t.Pnl),
                g.Sum(t => t.Fees),
                g.Count(),
                g.Count(t => t.Net > 0),
                g.Count(t => t.Net < 0))).ToList();

        var n = closed.Count;
        // With 3 wins of 100 and 1 loss of 50 over 4 trades: 0.75 × 100 − 0.25 × 50 = 62.5 per
        // trade.
        var expectancy = winRate * avgWin - lossRate * avgLoss;
        return new TradeStatistics(
            n,
            wins.Count,
            losses.Count,
            n - wins.Count - losses.Count,
            winRate,
            grossProfit,
            grossLoss,
            grossLoss > 0 ? grossProfit / grossLoss : null,
            avgWin,
            avgLoss,
            expectancy,
            closed.Sum(t => t.Net),
            closed.Sum(t => t.Fees),
            closed.All(t => t.FeesKnown),
            closed.MaxBy(t => t.Net)!,
            closed.MinBy(t => t.Net)!,
            maxConsecWins,
            maxConsecLosses,
            run,
            TimeSpan.FromTicks((long)closed.Average(t => t.Duration!.Value.Ticks)),
            byProduct,
            byHour,
            byWeekday,
            sessions,
            curve,
            maxDrawdown);
    }

    /// <summary>The root of a futures symbol: <c>MNQH6</c> → <c>MNQ</c>. The leading letters are
    /// kept; the month's code letter before the year is cut.</summary>
    public static string Product(string symbol)
    {
        var letters = 0;
        while (letters < symbol.Length && char.IsLetter(symbol[letters])) letters++;
        // Steps back one letter only when digits follow, so MNQH6 gives MNQ while a bare root like
        // ES keeps both letters.
        if (letters > 1 && letters < symbol.Length && char.IsDigit(symbol[letters])) letters--;   // the month's code letter
        // A symbol starting with a digit is returned whole rather than as an empty root.
        return letters == 0 ? symbol : symbol[..letters];
    }

    /// <summary>Monday first, as the weekday lists below order it; <c>DayOfWeek</c> puts Sunday first.</summary>
    public static int WeekdayIndex(DateOnly day) => ((int)day.DayOfWeek + 6) % 7;

    /// <summary>Localized names for <see cref="WeekdayIndex"/>, Monday first.</summary>
    public static readonly string[] Weekdays =
    [
        Lang.T("Lundi"), Lang.T("Mardi"), Lang.T("Mercredi"), Lang.T("Jeudi"),
        Lang.T("Vendredi"), Lang.T("Samedi"), Lang.T("Dimanche"),
    ];

    /// <summary>
    /// Callers pass non-empty groups from GroupBy, so the division never sees a zero count.
    /// </summary>
    internal static StatBucket Bucket(string key, IReadOnlyList<TradeLine> group)
        => new(key, group.Count, group.Sum(t => t.Net),
               group.Count(t => t.Net > 0) / (double)group.Count);
}
