namespace Welteno.Host;

/// <summary>One month's management performance.</summary>
/// <param name="Month">First day of the month.</param>
/// <param name="Cost">What was spent this month.</param>
/// <param name="Payouts">What was paid out this month.</param>
public sealed record MonthCash(DateOnly Month, double Cost, double Payouts)
{
    /// <summary>Payouts less cost: a loss is negative.</summary>
    public double Cash => Payouts - Cost;
}

/// <summary>
///     What the managed programmes cost, what they paid back, and what that is worth —
///     always per programme and per month, all of it taken from the ledger.
/// </summary>
/// <param name="Cycles">One entry per programme cycle.</param>
/// <param name="Cost">What was spent over every managed account.</param>
/// <param name="Payouts">Payouts over every account that qualified.</param>
/// <param name="Return">
///     Payouts as a multiple of cost — 0.35 is 35%, 3.00 is triple.
///     Null when nothing has been spent.
/// </param>
/// <param name="Months">What the spending bought, month by month.</param>
/// <param name="Curve">
///     The running cash position — payouts cumulative, less cost, and how far it has fallen
///     from its own high. Ascending in time.
/// </param>
public sealed record ManagementReport(
    IReadOnlyList<CycleReport> Cycles,
    double Cost,
    double Payouts,
    double? Return,
    IReadOnlyList<MonthCash> Months,
    IReadOnlyList<EquityPoint> Curve)
{
    /// <summary>A report with nothing to report.</summary>
    public static readonly ManagementReport Empty = new(
        Array.Empty<CycleReport>(), 0d, 0d, null,
        Array.Empty<MonthCash>(), Array.Empty<EquityPoint>());

    /// <summary>Extracted payouts less cost: a loss is negative.</summary>
    public double Cash => Payouts - Cost;

    /// <summary>How many managed accounts the report covers.</summary>
    public int Accounts => Cycles.Sum(c => c.Accounts.Count);
}

/// <summary>
///     Turns the account ledger into the management view. Pure — the caller holds the
///     profiles, the trading net and the fallback dates; this only arithmetics them.
/// </summary>
public static class Management
{
    /// <summary>
    ///     Costs run negative, payouts positive, so a month's net is payouts plus costs and a
    ///     running total of it is the cash position. Demo accounts never enter: they cost
    ///     nothing and are the way the engine is checked, not money.
    /// </summary>
    /// <param name="firstSeen">Earliest activity per account; the fallback for the start of a cycle.</param>
    /// <param name="today">Last resort when a cycle has no recorded start at all.</param>
    public static ManagementReport Build(
        IEnumerable<AccountProfile> profiles,
        Func<string, double> tradingNet,
        Func<string, DateOnly?> firstSeen,
        DateOnly today)
    {
        // The list is materialised because profiles is enumerated more than once below.
        var managed = profiles.Where(p => p.Kind != AccountKind.Demo).ToList();
        if (managed.Count == 0)
            return ManagementReport.Empty;

        // Costs run negative, payouts positive, so one sum gives the cash position.
        var moves = new List<(DateOnly Day, double Amount)>();
        // First activity per cycle, for cycles that recorded no start date.
        var starts = new Dictionary<string, DateOnly?>(StringComparer.OrdinalIgnoreCase);
        var accounts = new List<ManagementAccount>();

        foreach (var p in managed)
        {
            // Start falls back in order: recorded start, first seen activity, earliest extra cost,
            // then today, so day is never null here.
            var day = p.StartDate ?? firstSeen(p.Account)
                                  ?? p.ExtraCosts.Select(l => (DateOnly?)l.Date).Min()
                                  ?? today;

            // Only a positive base cost becomes a move; zero or negative cost adds nothing to the
            // months or the curve.
            if (p.Cost > 0) moves.Add((day, -p.Cost));
            moves.AddRange(p.ExtraCosts.Select(l => (l.Date, -l.Amount)));
            moves.AddRange(p.PayoutLines.Select(l => (l.Date, l.Amount)));

            // Active plus blown: everything that ran, including what did not survive.
            accounts.Add(new ManagementAccount(p.Account, p.Name, p.Kind, p.State, p.Cycle,
                p.TotalCost, p.TotalPayouts, tradingNet(p.Account)));

            // A cycle keeps its earliest account start; a null stored value is replaced outright,
            // since comparing a DateOnly with null is false and would keep the null.
            if (!starts.TryGetValue(p.Cycle, out var first) || first is null || day < first)
                starts[p.Cycle] = day;
        }

        // Cycle names group ignoring case, so "A" and "a" are one cycle, named after its first
        // account. starts uses the same comparer, so every group key finds its start.
        var cycles = accounts.GroupBy(a => a.Cycle, StringComparer.OrdinalIgnoreCase)
            .Select(g => new CycleReport(
                g.First().Cycle,
                g.OrderBy(a => a.State is AccountState.Breached or AccountState.Closed ? 1 : 0) // what is running ahead of what died
                    .ThenBy(a => a.Name, StringComparer.Ordinal)
                    .ToList(),
                starts[g.Key]))
            .OrderBy(c => c.Name.Length == 0 ? 1 : 0)   // unnamed cycles last
            .ThenByDescending(c => c.Start)             // newest programme first
            .ThenBy(c => c.Name, StringComparer.Ordinal)
            .ToList();

        var cost = accounts.Sum(a => a.Cost);
        var payouts = accounts.Sum(a => a.Payouts);

        // Per month, from the same moves.
        var months = moves.GroupBy(m => new DateOnly(m.Day.Year, m.Day.Month, 1))
            .OrderBy(g => g.Key)
            .Select(g => new MonthCash(
                g.Key,
                -g.Where(m => m.Amount < 0).Sum(m => m.Amount),
                g.Where(m => m.Amount > 0).Sum(m => m.Amount)))
            .ToList();

        // The running cash position, and how far it has fallen back from its own high.
        var curve = new List<EquityPoint>();
        // Running and high both start at zero, before any money moved.
        var running = 0d;
        var high = 0d;
        // Moves on the same day are summed into one point, so the curve has one entry per day,
        // ascending. The high starts at zero, so an early loss already counts as a fall: costs of
        // 500 then a payout of 200 give running -300 and a fall of 300.
        foreach (var day in moves.GroupBy(m => m.Day).OrderBy(g => g.Key))
        {
            running += day.Sum(m => m.Amount);
            high = Math.Max(high, running);
            curve.Add(new EquityPoint(
                new DateTimeOffset(day.Key.ToDateTime(new TimeOnly(12, 0)), TimeSpan.Zero),
                running, high - running));
        }

        // Totals come from the accounts' own TotalCost and TotalPayouts, not from the moves, so
        // they can differ from the month and curve sums. A return of 0.5 means payouts of 500 on a
        // cost of 1000.
        return new ManagementReport(cycles, cost, payouts, cost > 0 ? payouts / cost : null, months, curve);
    }
}
