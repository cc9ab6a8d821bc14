using System.Globalization;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// Les actions de trading par compte : recopie vers les comptes suiveurs,
/// verrouillage d'un compte jusqu'à une heure donnée, annulations, réduction
/// de position, ajustement et envoi des sorties.
/// </summary>
public sealed partial class TradingCoordinator
{
    /// <summary>
    /// Recopie une action du compte meneur sur chacun de ses suiveurs connectés.
    /// Un suiveur non connecté est signalé et sauté ; l'échec d'un suiveur
    /// n'empêche pas les autres.
    /// </summary>
    private async Task CopyToFollowersAsync(string account, Func<ITradingGateway, string, CopyFollower, Task> action)
    {
        var copy = Copy;
        // Copy is read once so the leader and follower list stay consistent for the whole loop.
        // Nothing is copied unless the account is the current leader.
        if (copy.Leader != account)
            return;
        // The leader is skipped even if it appears among its own followers, so an action is never
        // copied back onto it.
        foreach (var follower in copy.Followers.Where(f => f.Account != account))
        {
            var service = ServiceOf(follower.Account);
            if (service is null)
            {
                _host.LogNotice(Lang.T($"Copie impossible : le compte {follower.Account} n'est pas connecté."));
                continue;
            }
            // Followers are handled one after another. Each is wrapped so that one failure is only
            // reported and the loop goes on.
            await GuardedCopy(follower.Account, () => action(service, follower.Account, follower));
        }
    }

    /// <summary>
    /// Exécute une copie vers un compte en signalant son échec sans le propager.
    /// </summary>
    private async Task GuardedCopy(string account, Func<Task> action)
    {
        try
        {
            await action();
        }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            _host.LogNotice(Lang.T($"Copie vers {account} : {ex.Message}"));
        }
    }

    /// <summary>
    /// Verrouille un compte jusqu'à <paramref name="until"/> (aucun déverrouillage
    /// possible avant), puis annule ses ordres et ferme ses positions.
    /// </summary>
    public async Task HardLockAccountAsync(string account, DateTimeOffset until)
    {
        if (account == DemoAccount)
            throw new ArgumentException(Lang.T("Le compte démo ne se verrouille pas."));
        var now = Clock();
        // The end must be more than one minute ahead. A time within the next minute is refused
        // like a past one.
        if (until <= now.AddMinutes(1))
            throw new ArgumentException(Lang.T("Choisis une heure de fin dans le futur."));
        // A lock can only be extended. An end equal to or earlier than the current lock is
        // refused, so a lock is never shortened.
        if (HardLockUntil(account) is { } current && current >= until)
            throw new ArgumentException(Lang.T($"Ce compte est déjà verrouillé jusqu'au {current.ToLocalTime():dd/MM à HH:mm}."));

        // Stored as "start|end" in round-trip ISO 8601 with the invariant culture, so it parses
        // back the same way under any locale.
        _store.Set(HardLockKey + account,
            now.ToString("O", CultureInfo.InvariantCulture) + "|" + until.ToString("O", CultureInfo.InvariantCulture));
        // The lock is stored and applied before any flatten attempt. A disconnected account or a
        // failed flatten still leaves it locked.
        LockAccount(account);
        _log.Log("warn", $"compte {account} verrouillé jusqu'au {until.ToLocalTime():yyyy-MM-dd HH:mm} (aucun déverrouillage possible avant) ; fermeture du compte demandée");
        _tradingDirty = true;

        var service = ServiceOf(account);
        if (service is null)
        {
            _host.LogNotice(Lang.T($"Compte {account} verrouillé, mais non connecté : sa fermeture n'a pas pu être envoyée. Vérifie qu'il est à plat."));
            return;
        }
        try
        {
            // CancellationToken.None means the flatten is not abandoned partway. Only the listed
            // failure types are caught and reported; anything else propagates after the lock is
            // already in place.
            await service.FlattenAccountAsync(account, CancellationToken.None);
            _host.LogNotice(Lang.T($"Compte {account} verrouillé jusqu'au {until.ToLocalTime():dd/MM à HH:mm}, ordres annulés et positions fermées."));
        }
        catch (Exception ex) when (ex is TradingRefusedException or WeltenoException or TimeoutException or OperationCanceledException)
        {
            _host.LogNotice(Lang.T($"Compte {account} verrouillé jusqu'au {until.ToLocalTime():dd/MM à HH:mm}, mais sa fermeture est à vérifier : {ex.Message}"));
        }
    }

    /// <summary>
    /// Annule un ordre ; un ordre déjà disparu (rempli ou annulé entre-temps)
    /// n'est pas une erreur.
    /// </summary>
    public async Task CancelOrderAsync(string account, string basket)
    {
        var service = ServiceOf(account)
            ?? throw new TradingRefusedException(Lang.T($"Compte {account} non connecté."));
        try
        {
            await service.CancelAsync(basket, account, CancellationToken.None);
        }
        catch (TradingRefusedException ex) when (OrderGone(service, account, basket)
                                                 || ex.Message.Contains("not found", StringComparison.OrdinalIgnoreCase))
        {
            // Déjà parti : rien à annuler.
        }
        _tradingDirty = true;
    }

    /// <summary>
    /// Réduit une position d'une quantité donnée par une sortie au marché.
    /// </summary>
    public async Task ReducePositionAsync(OrderSide side, string symbol, long quantity, string account)
    {
        var service = ServiceOf(account)
            ?? throw new TradingRefusedException(Lang.T($"Compte {account} non connecté."));
        await WhileReducing(service, account, symbol,
            _ => service.PlaceExitAsync(
                new OrderRequest(symbol, ExchangeOf(symbol), side, OrderKind.Market, quantity, null, null, null, 0, null),
                account, true, CancellationToken.None));
        _tradingDirty = true;
    }

    /// <summary>
    /// Ajuste une sortie pour qu'il lui reste <paramref name="remaining"/> lots à
    /// exécuter en plus de ce qui est déjà rempli.
    /// </summary>
    public async Task ResizeExitAsync(string basket, long remaining, string account)
    {
        var service = ServiceOf(account)
            ?? throw new TradingRefusedException(Lang.T($"Compte {account} non connecté."));
        var order = service.Book.Orders(account).FirstOrDefault(o => o.BasketId == basket)
            ?? throw new TradingRefusedException(Lang.T("Sortie disparue pendant l'ajustement."));
        // The new quantity is the order total, not the remainder. For example, with 2 filled and 3
        // remaining, 5 is sent.
        await service.ModifyQuantityAsync(basket, order.Filled + remaining, account, CancellationToken.None);
        _tradingDirty = true;
    }

    /// <summary>
    /// Envoie un ordre de sortie ; pour un stop le prix est le déclencheur,
    /// sinon c'est le prix limite.
    /// </summary>
    public async Task<string> PlaceExitOrderAsync(string symbol, OrderSide side, OrderKind kind, long quantity, double price, string account)
    {
        var service = ServiceOf(account)
            ?? throw new TradingRefusedException(Lang.T($"Compte {account} non connecté."));
        // A stop carries the price in the trigger slot and leaves the limit empty. Every other
        // kind carries it as the limit.
        var request = kind != OrderKind.StopMarket
            ? new OrderRequest(symbol, ExchangeOf(symbol), side, kind, quantity, price, null, null, 0, null)
            : new OrderRequest(symbol, ExchangeOf(symbol), side, kind, quantity, null, price, null, 0, null);
        var id = await service.PlaceExitAsync(request, account, true, CancellationToken.None);
        _tradingDirty = true;
        return id;
    }

    /// <summary>
    /// Exécute une action d'ordre sur un compte (le compte démo par défaut) ;
    /// les refus et erreurs sont signalés à l'utilisateur sans être propagés.
    /// </summary>
    private async Task OnAccountAsync(string? onAccount, Func<ITradingGateway, string, Task> action)
    {
        try
        {
            // A null account means the demo account.
            var account = onAccount ?? DemoAccount;
            var service = ServiceOf(account)
                ?? throw new TradingRefusedException(Lang.T($"Compte {account} non connecté : aucun ordre envoyé."));
            await action(service, account);
        }
        catch (Exception ex) when (ex is TradingRefusedException or WeltenoException or TimeoutException or OperationCanceledException)
        {
            _host.LogNotice(ex.Message);
        }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            _host.LogNotice(Lang.T($"Erreur inattendue pendant un ordre, vérifie les ordres et la position : {ex.Message}"));
        }
    }
}
