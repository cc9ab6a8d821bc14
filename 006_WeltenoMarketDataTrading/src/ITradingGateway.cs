namespace Welteno.MarketData.Trading;

public interface ITradingGateway : IAsyncDisposable
{
    TradingBook Book { get; }

    IReadOnlyList<TradingAccount> Accounts { get; }

    TradingAccount? Account { get; }

    string System { get; }
    /// <summary>État du passage d'ordres.</summary>
    bool OrdersReady { get; }

    /// <summary>
    /// État du canal d'exécutions ; par défaut celui du passage d'ordres (<see cref="OrdersReady"/>).
    /// </summary>
    public bool FillsReady => OrdersReady;

    bool CanCancel { get; }

    /// <summary>
    /// État du suivi des positions.
    /// </summary>
    bool PositionsReady { get; }

    event Action? Changed;

    event Action<string>? Message;

    event Action<string>? ModificationRefused;

    event Action<string>? LoginDead;

    event Action<string, DateTimeOffset, string>? LimitLatched;

    event Action<string, int, IReadOnlyList<DateOnly>>? PastDaysReplayed;

    Task StartAsync();

    /// <summary>
    /// Relit les positions de chaque compte auprès de la plate-forme, au plus pendant
    /// <paramref name="timeout"/> ; au-delà, on continue avec les positions connues.
    /// </summary>
    Task RefreshAsync(TimeSpan timeout);

    void SelectAccount(string accountId);

    void SetLimits(RiskLimits limits);

    string? LimitReached { get; }

    string? LimitReachedOn(string account);

    /// <summary>
    /// Remet un verrou déjà pris, depuis son état persisté : journée, heure et raison gardées.
    /// </summary>
    void RestoreLatch(string account, DateTimeOffset session, string reason);

    /// <summary>
    /// A null accountId targets the selected Account. The returned string is the basket identifier
    /// used by Modify, Cancel and Link, or null.
    /// </summary>
    Task<string?> SubmitAsync(OrderRequest request, string? accountId = null, CancellationToken ct = default);

    /// <summary>
    /// With link set, the exit is attached OCO-style to the other exits of the same position.
    /// </summary>
    Task<string?> PlaceExitAsync(OrderRequest request, string? accountId = null, bool link = true, CancellationToken ct = default);

    Task ModifyAsync(string basket, double level, string? accountId = null, CancellationToken ct = default);

    Task ModifyQuantityAsync(string basket, long quantity, string? accountId = null, CancellationToken ct = default);

    /// <summary>
    /// Change le bracket d'une entrée déjà au marché ; <c>null</c> garde la valeur courante.
    /// <paramref name="accountId"/> comme dans <see cref="SubmitAsync"/>.
    /// </summary>
    Task UpdateBracketAsync(string basket, BracketPlan current, int? stopTicks, int? targetTicks, string? accountId = null, CancellationToken ct = default);

    Task CancelAsync(string basket, string? accountId = null, CancellationToken ct = default);

    Task CancelSymbolAsync(string symbol, string? accountId = null, CancellationToken ct = default);

    Task FlattenSymbolAsync(string symbol, string exchange, string? accountId = null, CancellationToken ct = default);

    Task FlattenAllAsync(CancellationToken ct = default);

    Task FlattenAccountAsync(string accountId, CancellationToken ct = default);

    /// <summary>
    /// Lie deux ordres façon OCO : la première exécution annule l'autre.
    /// Retour <c>false</c> : rien n'a été lié.
    /// </summary>
    Task<bool> LinkAsync(string first, string second, string? accountId = null, CancellationToken ct = default);

    /// <summary>
    /// État du rattachement OCO d'un panier.
    /// </summary>
    bool IsLinked(string basket);

    /// <summary>
    /// Sorties encore actives d'un compte pour un symbole.
    /// </summary>
    IReadOnlyList<WorkingOrder> WorkingExits(string account, string symbol);

    /// <summary>Paires (compte, symbole) des sorties suivies.</summary>
    IReadOnlyList<(string Account, string Symbol)> ExitKeys();

    /// <summary>
    /// Cancels working exits for the symbol that no longer have a position to protect.
    /// </summary>
    void CancelOrphanExits(string accountId, string symbol);
}

public sealed class TradingRefusedException : Exception
{
    public TradingRefusedException(string message)
        : base(message)
    {
    }
}
