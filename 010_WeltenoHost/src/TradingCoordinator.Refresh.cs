/*
 * Builds one display row per trading account across the demo, main and extra connections, then
 * hands the sorted list to a caller-supplied callback. For each account it reads positions, day
 * P&L, metrics and risk values from its gateway's book. It reconciles the day P&L with commissions
 * and open P&L, and derives the status, copy role, panel links and loss-limit distances.
 * ServiceAccounts supplies the accounts.
 */
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

public sealed partial class TradingCoordinator : IProtectionExecution
{
    public void RefreshAccounts(TradingSettings settings, CopySettings copy, Action<List<AccountRow>> publish)
    {
        var rows = new List<AccountRow>();
        foreach (var (service, account, demo, connection) in ServiceAccounts())
        {
            var positions = service.Book.Positions(account.AccountId);
            var dayPnl = service.Book.DayPnl(account.AccountId);
            var feesTotal = FeesOf(service, account.AccountId, positions, settings);
            // Le P&L jour que le serveur rapporte peut deja tenir les commissions.
            var folded = PnlAlreadyNet(service, account.AccountId, positions, dayPnl, feesTotal);
            var openPnl = positions
                .Select(OpenPnl)
                .ToList();
            var metrics = service.Book.Metrics(account.AccountId);
            var risk = service.Book.Risk(account.AccountId);
            // The risk value "day_open_pnl" is preferred, and "open_position_pnl" is used only
            // when the first is absent.
            var localDay = AccountRisk.Number(risk, "day_open_pnl") ?? AccountRisk.Number(risk, "open_position_pnl");
            // The open P&L sum is passed only when every position yields a value; a single null
            // gives null rather than a partial sum.
            dayPnl = LiveDayPnl(dayPnl, localDay,
                openPnl.All(x => x.HasValue) ? openPnl.Sum() : null,
                positions.Any(p => p.Net != 0));
            var mll = AccountRisk.Mll(risk);
            var limit = string.IsNullOrEmpty(account.LossLimit)
                ? risk.GetValueOrDefault("loss_limit")
                : account.LossLimit;
            var peakBalance = AccountRisk.Number(risk, "auto_liq_peak_account_balance");
            // For example, a peak of 52000 with an MLL of 2000 gives a target of 50000; if either
            // value is missing, or the peak is not above the MLL, the target is null.
            var restoreTarget = peakBalance.HasValue && mll.HasValue && peakBalance.Value > mll.Value
                ? peakBalance.Value - mll.Value
                : (double?)null;
            // Orders readiness is checked first, so the connecting status wins when neither orders
            // nor positions are ready.
            var status = !service.OrdersReady
                ? Lang.T("connexion")
                : !service.PositionsReady
                    ? Lang.T("P&L indisponible")
                    : Lang.T("connecté");
            if (!demo && HardLockUntil(account.AccountId) is { } lockedUntil)
                status += " · " + Lang.T(
                    $"verrouillé jusqu'au {lockedUntil.ToLocalTime():dd/MM HH:mm}");
            var role = copy.Leader == account.AccountId
                ? Lang.T("maître")
                : copy.Followers.FirstOrDefault(f => f.Account == account.AccountId) != null
                    ? Lang.T("suiveur")
                    : "";
            var live = positions
                .Where(p => p.Net != 0)
                .ToList();
            // Only filled when more than one position is open, e.g. nets 2 on ES and -1 on NQ give
            // "+2 ES, -1 NQ"; with one or none it stays empty.
            var symbol = live.Count > 1 ? string.Join(", ", live.Select(p => $"{p.Net:+0;-0} {p.Symbol}")) : "";
            var links = PanelLinks.All
                .Where(l => LinkAccounts.TryGetValue(l.Key, out var id) && id == account.AccountId)
                .ToList();
            var link = string.Join(", ", links.Select(l => l.Label));
            // With dayPnl 100 and fees 10, a folded P&L gives gross 110 and net 100, otherwise
            // gross 100 and net 90; the colour falls back to the first linked panel's hex.
            var row = new AccountRow(account.AccountId,
                demo ? Lang.T("Compte démo (simulation)") : AccountLabel(account.AccountId),
                demo, link, status, !demo && IsLocked(account.AccountId),
                positions.Sum(p => p.Net), service.Book.Orders(account.AccountId).Count,
                openPnl.All(x => x.HasValue) ? openPnl.Sum() : null,
                folded ? dayPnl + feesTotal : dayPnl, feesTotal,
                folded ? dayPnl : dayPnl - feesTotal,
                metrics.Balance, metrics.BuyingPower, limit,
                service.LimitReachedOn(account.AccountId),
                role, connection, symbol,
                AccountColor(account.AccountId) ?? (links.Count > 0 ? links[0].Hex : null),
                mll, metrics.Balance is { } b && mll is { } m ? b - m : null, restoreTarget);
            var follower = copy.Followers.FirstOrDefault(f => f.Account == account.AccountId);
            // Non-followers get 0 lots; followers get their quantity for one leader lot, capped at
            // 999.
            row = row with { CopyLots = follower != null ? (int)Math.Min(999L, follower.QuantityFor(1)) : 0 };
            rows.Add(row);
        }
        // Rows are ordered by AccountOrder, with the display name breaking ties.
        publish(rows.OrderBy(r => AccountOrder(r.AccountId)).ThenBy(r => r.Name).ToList());
    }

    /// <summary>Every account of every platform, the demo first, with the name of the connection that serves it.</summary>
    private IEnumerable<(ITradingGateway Service, TradingAccount Account, bool Demo, string Connection)> ServiceAccounts()
    {
        if (_demo is { } demo)
            foreach (var a in demo.Accounts) yield return (demo, a, true, Lang.T("simulation"));
        if (_live is { } live)
            foreach (var a in live.Accounts) yield return (live, a, false, Lang.T("principale"));
        // Iterates a copy of _extras, with each extra account labelled by its login's System.
        foreach (var (login, service) in _extras.ToList())
            foreach (var a in service.Accounts) yield return (service, a, false, login.System);
    }
}
