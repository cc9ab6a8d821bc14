/*
 * Scores an account's closed trades against the limits set in its profile and turns the result
 * into a report with a short status text. Only closed trades on or after the profile's start date
 * are kept, and they are summarised by TradeStats.Compute. Each rule is checked only when the
 * profile sets it, so a null check means that rule is not set. The status text is chosen by a
 * fixed priority. The account state comes first, then rule breaches, then what is still missing
 * toward the target.
 */
using Welteno.Protocol;

namespace Welteno.Host;

public sealed record AccountProgressReport(
    double Net,
    double Fees,
    int Trades,
    int DaysTraded,
    double? TargetProgress,
    double BestDay,
    double? BestDayShare,
    bool? ConsistencyOk,
    double ProfitStillNeededForConsistency,
    IReadOnlyList<SessionPnl> DailyLossBreaches,
    double MaxDrawdown,
    bool? DrawdownOk,
    bool? MinDaysOk,
    double Cost,
    double Result,
    string Verdict,
    double Payouts = 0d)
{
    /// <summary>
    /// Counts only payouts against the cost. For example, no payouts and a cost of 150 gives -150,
    /// while Result uses trading net instead.
    /// </summary>
    public double Cash => Payouts - Cost;
}

public static class AccountProgress
{
    public static AccountProgressReport Evaluate(AccountProfile profile, IEnumerable<TradeLine> trades)
    {
        TradeStatistics stats = TradeStats.Compute(
            trades.Where(t => !t.Open && (profile.StartDate is not { } start || t.Session >= start)).ToList(), null);
        // Max throws on an empty sequence, so with no trading days the best day is 0.
        double bestDay = stats.Days.Count == 0 ? 0d : stats.Days.Max(d => d.Net);

        // A negative net is clamped to 0 so progress never goes below zero, but it can exceed 1.
        // For example, net 1500 against a target of 3000 gives 0.5.
        double? targetProgress = profile.ProfitTarget is { } target ? Math.Max(0d, stats.Net) / target : null;
        double? bestDayShare = stats.Net > 0d && bestDay > 0d ? bestDay / stats.Net : null;
        double? maxDayShare = profile.ConsistencyMaxDayPct is { } pct ? pct / 100d : null;
        // The 1e-09 slack lets a share that equals the limit pass despite floating-point division
        // error.
        bool? consistencyOk = maxDayShare is { } maxShare && bestDayShare is { } share ? share <= maxShare + 1e-09 : null;
        // This is the net needed for the best day to fall to the allowed share, minus the current
        // net. For example, a best day of 900 with a limit of 0.3 needs 3000, so a net of 2000
        // leaves 1000. The limit > 0 test avoids dividing by zero.
        double stillNeeded = maxDayShare is { } limit && limit > 0d && consistencyOk == false
            ? Math.Max(0d, bestDay / limit - stats.Net)
            : 0d;
        List<SessionPnl> breaches = profile.MaxDailyLoss is { } maxLoss
            ? stats.Days.Where(d => d.Net < -maxLoss).ToList()
            : new List<SessionPnl>();
        bool? drawdownOk = profile.MaxDrawdown is { } maxDrawdown ? stats.MaxDrawdown <= maxDrawdown : null;
        bool? minDaysOk = profile.MinTradingDays is { } minDays ? stats.Days.Count >= minDays : null;
        double result = stats.Net - profile.TotalCost;

        string verdict;
        if (profile.State == AccountState.Breached)
        {
            verdict = Lang.T("Cramé");
        }
        else if (profile.State == AccountState.Closed)
        {
            verdict = Lang.T("Clos");
        }
        else if (profile.State == AccountState.Passed)
        {
            verdict = Lang.T("Validé");
        }
        else if (breaches.Count > 0)
        {
            verdict = Lang.T($"Perte journalière dépassée ({breaches.Count} séance{(breaches.Count > 1 ? "s" : "")})");
        }
        else if (drawdownOk == false)
        {
            verdict = Lang.T("Recul maximal dépassé");
        }
        else if (profile.ProfitTarget is { } goal)
        {
            var missing = new List<string>();
            if (stats.Net < goal)
            {
                missing.Add(Lang.T($"il manque {(goal - stats.Net).ToString("#,##0 $", FrenchNumbers.Format)} de gain"));
            }
            if (consistencyOk == false)
            {
                missing.Add(Lang.T($"consistance : encore {stillNeeded.ToString("#,##0 $", FrenchNumbers.Format)} à gagner sur d'autres séances"));
            }
            if (minDaysOk == false)
            {
                // Nullable arithmetic gives an int?, but minDaysOk is false only when
                // MinTradingDays is set, so left has a value here.
                int? left = profile.MinTradingDays - stats.Days.Count;
                missing.Add(Lang.T($"encore {left} séance{(left > 1 ? "s" : "")} à trader"));
            }
            // An empty list means the target is reached and every set rule passes.
            verdict = missing.Count == 0 ? Lang.T("Objectif atteint, règles respectées") : string.Join(" · ", missing);
        }
        else if (consistencyOk == false)
        {
            verdict = Lang.T($"Consistance : encore {stillNeeded.ToString("#,##0 $", FrenchNumbers.Format)} à gagner sur d'autres séances");
        }
        else
        {
            verdict = stats.Closed == 0 ? Lang.T("Aucun trade clos") : Lang.T("En cours");
        }

        return new AccountProgressReport(stats.Net, stats.Fees, stats.Closed, stats.Days.Count, targetProgress, bestDay, bestDayShare,
            consistencyOk, stillNeeded, breaches, stats.MaxDrawdown, drawdownOk, minDaysOk, profile.TotalCost, result, verdict, profile.TotalPayouts);
    }
}
