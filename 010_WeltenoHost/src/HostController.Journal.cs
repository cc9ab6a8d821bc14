namespace Welteno.Host;

public sealed partial class HostController
{
    /// <summary>
    /// Erases the journal of the accounts chosen in the purge window: the demo account is reset
    /// as well (position, orders and P&amp;L start again from nothing); any other account loses
    /// its trades, notes and sheet in the app, nothing changes at the broker.
    /// </summary>
    public void PurgeJournal(IEnumerable<string> accounts)
    {
        foreach (var account in accounts.Distinct().ToList())
        {
            if (account == DemoAccount) Trading.ResetDemoAccount();
            else ClearJournal(account);
            _log.Log("info", $"journal purgé : {(account == DemoAccount ? "compte démo remis à zéro" : AccountLabel(account))}");
        }
    }
}
