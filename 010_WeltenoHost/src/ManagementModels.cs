/*
 * Records that summarise accounts by cycle: each account's cash is payouts minus cost, and a cycle
 * report sums these over its accounts and counts them by state.
 */
namespace Welteno.Host;

public sealed record ManagementAccount(
    string Account,
    string Name,
    AccountKind Kind,
    AccountState State,
    string Cycle,
    double Cost,
    double Payouts,
    double TradingNet)
{
    public double Cash => Payouts - Cost;
}

public sealed record CycleReport(string Name, IReadOnlyList<ManagementAccount> Accounts, DateOnly? Start)
{
    public double Cost => Accounts.Sum(a => a.Cost);
    public double Payouts => Accounts.Sum(a => a.Payouts);
    public double Cash => Payouts - Cost;
    public int Count(AccountState state) => Accounts.Count(a => a.State == state);
    /// <summary>
    /// An empty report is never over; otherwise every account must be breached, so one account in
    /// any other state keeps the cycle open.
    /// </summary>
    public bool Over => Accounts.Count > 0 && Accounts.All(a =>
        a.State is AccountState.Breached);
}
