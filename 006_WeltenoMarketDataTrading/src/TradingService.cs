using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Welteno.Protocol;
using Renlarex;

namespace Welteno.MarketData.Trading;

/// <summary>
/// Trading façade: one Order Plant connection (order ops, accounts, risk) and one
/// PnL Plant connection (positions, account P&amp;L), over every account the login
/// sees, not only the selected one.
/// </summary>
public sealed partial class TradingService : ITradingGateway, IAsyncDisposable
{
    /// <summary>How many whole days the order history scan covers.</summary>
    public static int PastDays { get; set; } = 30;

    /// <summary>How long an exit cancel may stand before it is asked again.</summary>
    public static TimeSpan ExitCancelRetry { get; set; } = TimeSpan.FromSeconds(3);

    private static readonly TimeSpan HistoryDepth = TimeSpan.FromDays(7);
    private readonly object _gate = new();
    /// <summary>
    /// Completed once the first account list is stored; RunContinuationsAsynchronously keeps the
    /// PnL login from running inline on the Order Plant's thread.
    /// </summary>
    private readonly TaskCompletionSource _accountsLoaded = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private readonly WeltenoClient _orderClient;
    private readonly WeltenoClient _pnlClient;
    private readonly WeltenoCredentials _credentials;
    private readonly ILogSink _log;
    private readonly TimeSpan _timeout;
    private readonly Func<TradingAccount, string?> _accessProblem;

    private readonly Func<DateTimeOffset> _clock;

    // Written under _gate, read without it by Account and LimitReached.
    private volatile TradingAccount? _account;
    /// <summary>
    /// _orderLinked means order updates are subscribed (cancels possible); _orderReady means orders
    /// were relisted and fills loaded (new orders possible). Both drop on connection loss.
    /// </summary>
    private volatile bool _orderReady, _pnlReady, _orderLinked;
    private volatile bool _fillsReady;
    // Set by OnOrderSessionAsync when the login sees no account: "tout fermer"
    // then has nothing to do.
    private volatile bool _noAccounts;
    private List<TradingAccount> _accounts = new();
    /// <summary>
    /// Exchange to trade route. A route flagged default replaces whatever was kept; otherwise the
    /// first route seen for an exchange stays.
    /// </summary>
    private readonly Dictionary<string, string> _routes = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// No loss and no gain limit until SetLimits is called.
    /// </summary>
    private RiskLimits _limits = new(null, null);
    // latched at the session start the threshold fired in; an entry after the
    // next session start is accepted again.
    private readonly Dictionary<string, (DateTimeOffset Session, string Reason)> _latched = new();

    // Exits placed by this app, grouped by (account, symbol), oldest first.
    private readonly Dictionary<(string Account, string Symbol), List<string>> _exits = new();
    // Exits the server was asked to link as a pair.
    private readonly HashSet<string> _linkedExits = new();
    // When a closed position's exit was last cancelled, so an update arriving a
    // moment later does not cancel the same order again while the cancel lands.
    private readonly Dictionary<string, DateTime> _exitCancels = new();
    // Every trail_by_price_id seen, logged the first time one shows up.
    private readonly HashSet<int> _seenTrailPriceIds = new();

    // When each bracket leg's move was last logged, so a burst of moves logs once a second.
    private readonly Dictionary<string, long> _legSaid = new();
    // The last status logged per basket, so a repeated notification logs once.
    private readonly Dictionary<string, string> _orderStateSaid = new();
    // The orders, fills, positions and risk this session has seen.
    public TradingBook Book { get; } = new();

    // Welteno confirms an order or cancel before the position replay settles,
    // so the fetches wait a beat; internal so tests skip the wait.
    internal TimeSpan RefreshSettle { get; init; } = TimeSpan.FromMilliseconds(700);

    public TradingService(
        WeltenoClient orderClient,
        WeltenoClient pnlClient,
        WeltenoCredentials credentials,
        Func<TradingAccount, string?> accessProblem,
        ILogSink? log = null,
        TimeSpan? requestTimeout = null,
        Func<DateTimeOffset>? clock = null)
    {
        _orderClient = orderClient;
        _pnlClient = pnlClient;
        _credentials = credentials;
        _accessProblem = accessProblem;
        _log = log ?? NullLogSink.Instance;
        _timeout = requestTimeout ?? TimeSpan.FromSeconds(15);
        _clock = clock ?? (() => DateTimeOffset.UtcNow);

        orderClient.SessionReady += OnOrderSessionAsync;
        pnlClient.SessionReady += OnPnlSessionAsync;
        orderClient.MessageReceived += OnOrderMessage;
        pnlClient.MessageReceived += OnPnlMessage;
        // Only the flags drop here; the accounts, routes and latches are kept for the next
        // session.
        orderClient.ConnectionLost += _ => { _orderReady = false; _orderLinked = false; Changed?.Invoke(); };
        pnlClient.ConnectionLost += _ => { _pnlReady = false; Changed?.Invoke(); };
        orderClient.StatusChanged += s =>
        {
            if (s.State != ConnectionState.Failed)
                return;
            // Every failed Order Plant state is reported, not only a dead login.
            Refused(Lang.T($"Order Plant ({_credentials.SystemName}) : {s.Detail}"));
            // A granted login on a dead account looks exactly like a bad password
            // to the listener, which retries until it hits the limit.
            if (WeltenoLogins.IsDead(s.Detail))
                LoginDead?.Invoke(s.Detail);
        };
        pnlClient.StatusChanged += s =>
        {
            if (s.State == ConnectionState.Failed)
                Refused(Lang.T($"PnL Plant ({_credentials.SystemName}) : {s.Detail}"));
        };
    }

    /// <summary>The Welteno system these connections are logged into.</summary>
    public string System => _credentials.SystemName;

    public event Action? Changed;
    public event Action<string>? Message;
    /// <summary>A modification the exchange refused.</summary>
    public event Action<string>? ModificationRefused;
    /// <summary>An Order Plant login that can not trade: the caller stops asking for it.</summary>
    public event Action<string>? LoginDead;
    /// <summary>A new-entry protection reached its threshold: which account, when its
    /// current session started, and the reason.</summary>
    public event Action<string, DateTimeOffset, string>? LimitLatched;
    /// <summary>The selectable accounts, from the RequestAccountList answer.</summary>
    public IReadOnlyList<TradingAccount> Accounts { get { lock (_gate) return _accounts; } }
    public TradingAccount? Account => _account;
    public bool OrdersReady => _orderReady;
    /// <summary>Whether orders can be cancelled: the order updates are subscribed.</summary>
    public bool CanCancel => _orderLinked;
    public bool PositionsReady => _pnlReady;
    /// <summary>Set once the first load of executions and order days has finished,
    /// so "no execution today" can not be confused with "not loaded yet".</summary>
    public bool FillsReady => _fillsReady;

    public async Task StartAsync()
    {
        await _orderClient.StartAsync(_credentials).ConfigureAwait(false);
        await _pnlClient.StartAsync(_credentials).ConfigureAwait(false);
    }

    /// <summary>Reads every account's positions again, for at most <paramref name="timeout"/>.</summary>
    public async Task RefreshAsync(TimeSpan timeout)
    {
        using var cts = new CancellationTokenSource(timeout);
        try
        {
            await Task.WhenAll(Accounts.Select(account => RefreshPositionsAsync(account, cts.Token))).ConfigureAwait(false);
        }
        // Past the timeout the caller goes on with the positions as they stand.
        catch (OperationCanceledException) when (cts.IsCancellationRequested)
        {
            _log.Log("warn", $"positions non relues en {timeout.TotalSeconds:0} s");
        }
    }

    public void SelectAccount(string accountId)
    {
        // An unknown id keeps the current selection rather than clearing it.
        lock (_gate)
            _account = _accounts.FirstOrDefault(a => a.AccountId == accountId) ?? _account;
        Changed?.Invoke();
    }

    private TradingAccount Find(string? accountId)
    {
        lock (_gate)
        {
            // A null id means the selected account; an id means one of the pool's accounts,
            // selected or not.
            var found = accountId is null ? _account : _accounts.FirstOrDefault(a => a.AccountId == accountId);
            if (found is null)
                throw new TradingRefusedException(accountId is null
                    ? Lang.T("Aucun compte de trading disponible.")
                    : Lang.T($"Compte {accountId} non connecté."));
            return found;
        }
    }

    public void SetLimits(RiskLimits limits)
    {
        lock (_gate)
        {
            _limits = limits;
            // New limits start unlatched, including latches restored from an earlier run; the
            // check just after re-latches any account already past the new threshold.
            _latched.Clear();
        }
        // Re-evaluate the P&L against the new limit immediately, so a limit set
        // while already past the threshold latches now rather than on the next update.
        CheckLimits();
    }

    /// <summary>The reason new entries are refused, or null when none is latched.</summary>
    public string? LimitReached
    {
        get
        {
            var account = _account;
            return account is null ? null : LimitReachedOn(account.AccountId);
        }
    }

    /// <summary>The reason new entries are refused on this account in the current
    /// session, or null when none is latched.</summary>
    public string? LimitReachedOn(string account)
    {
        // A latch from an earlier session is ignored rather than removed, so it stops blocking as
        // soon as the next session starts.
        lock (_gate)
            return _latched.TryGetValue(account, out var latch) && latch.Session == ContractChain.CurrentSessionStart(_clock())
                ? latch.Reason
                : null;
    }

    /// <summary>
    /// Why a new entry is refused on this account under the daily limits, or null. An order that
    /// only reduces the standing position always goes through.
    /// </summary>
    private string? EntryProblem(TradingAccount account, OrderRequest request)
    {
        RiskLimits limits;
        lock (_gate)
            limits = _limits;
        if (limits.MaxDailyLoss is null && limits.MaxDailyGain is null)
            return null;
        // A reduction is opposite the position and no larger than it. Example: long 3, selling 3
        // passes, selling 4 would flip the position and is checked.
        var net = Book.Position(account.AccountId, request.Symbol)?.Net ?? 0;
        if (net != 0 && net > 0 == (request.Side == OrderSide.Sell) && request.Quantity <= Math.Abs(net))
            return null;
        if (LimitReachedOn(account.AccountId) is { } reason)
            return reason;
        // Without the day P&L the limits can not be watched, so a new entry is refused.
        if (!_pnlReady || Book.DayPnl(account.AccountId) is null)
            return Lang.T("P&L indisponible : les plafonds journaliers ne sont pas surveillés, nouvelle entrée refusée.");
        return null;
    }

    /// <summary>Puts back a latch kept from an earlier run.</summary>
    public void RestoreLatch(string account, DateTimeOffset session, string reason)
    {
        lock (_gate)
            _latched[account] = (session, reason);
    }

    /// <summary>Whether the exit was linked by the server with a peer.</summary>
    public bool IsLinked(string basket)
    {
        lock (_gate)
            return _linkedExits.Contains(basket);
    }

    /// <summary>Asks the server to link two orders, so one closing cancels the other.</summary>
    public async Task<bool> LinkAsync(string first, string second, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        // Linking needs only the order updates subscription, not full readiness.
        var conn = _orderLinked ? _orderClient.Current : null;
        if (conn is null)
            throw new TradingRefusedException(Lang.T("Order Plant non connecté : ordres non liés."));

        var request = new RequestLinkOrders { TemplateId = 344 };
        foreach (var basket in new[] { first, second })
        {
            request.FcmId.Add(account.FcmId);
            request.IbId.Add(account.IbId);
            request.AccountId.Add(account.AccountId);
            request.BasketId.Add(basket);
        }
        await SendAsync(conn, request, Lang.T("liaison"), ct).ConfigureAwait(false);
        // Recorded only after the server accepted the link; a refusal throws before this point.
        lock (_gate)
        {
            _linkedExits.Add(first);
            _linkedExits.Add(second);
        }
        return true;
    }

    /// <summary>The exits this app placed on the symbol that are still working.</summary>
    public IReadOnlyList<WorkingOrder> WorkingExits(string account, string symbol)
    {
        List<string> ids;
        lock (_gate)
            ids = _exits.TryGetValue((account, symbol), out var exits) ? exits.ToList() : new List<string>();
        return Book.Orders(account).Where(o => o.Symbol == symbol && o.Remaining > 0 && ids.Contains(o.BasketId)).ToList();
    }

    /// <summary>Sends a new order, or a bracket order when the request carries a plan,
    /// on the exchange's trade route. Returns the basket id, empty when none came back.</summary>
    public async Task<string> SubmitAsync(OrderRequest request, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        var conn = ReadyConnection(account);
        // Checked before the quantity goes into an unsigned field, where a negative quantity would
        // cast to a huge value.
        if (request.Quantity <= 0)
            throw new TradingRefusedException(Lang.T("Quantité invalide."));
        // The entry check comes before the route lookup, so a latched limit is reported even when
        // the exchange has no route.
        var problem = EntryProblem(account, request);
        if (problem is not null)
            throw new TradingRefusedException(problem);

        string? route;
        lock (_gate)
        {
            if (!_routes.TryGetValue(request.Exchange, out route))
                throw new TradingRefusedException(Lang.T($"Aucune route d'ordres pour {request.Exchange}."));
        }

        IMessage message = request.Bracket is null
            ? BuildOrder(account, request, route)
            : BuildBracket(account, request, request.Bracket, route);
        var responses = await SendAsync(conn, message, Lang.T("ordre"), ct).ConfigureAwait(false);
        var basket = responses.OfType<ResponseNewOrder>().Select(r => r.BasketId)
            .Concat(responses.OfType<ResponseBracketOrder>().Select(r => r.BasketId))
            .FirstOrDefault(id => !string.IsNullOrEmpty(id));
        _log.Log("info", $"ordre envoyé : {account.AccountId} {request.Describe()} ({basket})");
        // A trailing amount is noted only for a plain order; a bracket carries its own trailing
        // settings.
        if (request.TrailTicks > 0 && request.Bracket is null && !string.IsNullOrEmpty(basket))
            Book.NoteTrailing(basket, request.TrailTicks);
        return basket ?? "";
    }

    /// <summary>Places an exit and keeps it in this app's list of exits for its symbol.
    /// With <paramref name="link"/>, a working exit of the other kind (stop against
    /// target) not linked yet is linked with it by the server.</summary>
    public async Task<string> PlaceExitAsync(OrderRequest request, string? accountId = null, bool link = true, CancellationToken ct = default)
    {
        var account = Find(accountId);
        var basket = await SubmitAsync(request, account.AccountId, ct).ConfigureAwait(false);
        // With no basket id there is nothing to track or link.
        if (basket.Length == 0)
            return basket;

        string[]? pair = null;
        // Snapshot taken outside the lock: the exits list below is pruned against this view of the
        // book, so an exit the book no longer holds is dropped here.
        var working = Book.Orders(account.AccountId).Where(o => o.Remaining > 0).ToDictionary(o => o.BasketId);
        var stop = request.Kind is OrderKind.StopMarket or OrderKind.StopLimit;
        lock (_gate)
        {
            var key = (account.AccountId, request.Symbol);
            if (!_exits.TryGetValue(key, out var exits))
                _exits[key] = exits = new List<string>();
            // The peer is the newest unlinked working exit of the opposite kind (stop against
            // target). Example: a target already working and a stop just placed become a pair; two
            // stops never do.
            var peer = !link ? null : exits.LastOrDefault(id => !_linkedExits.Contains(id)
                                                                && working.TryGetValue(id, out var order)
                                                                && (order.Kind is OrderKind.StopMarket or OrderKind.StopLimit) != stop);
            // Pruned after the peer search and before the new basket goes in, so the new exit, not
            // yet in the book, is kept.
            exits.RemoveAll(id => !working.ContainsKey(id));
            exits.Add(basket);
            _log.Log("info", $"sortie glissée {basket} suivie sur {request.Symbol} : {exits.Count} sortie(s) tenue(s) par l'application{(peer != null ? ", liée par le serveur à " + peer : "")}");
            if (peer is not null)
            {
                pair = new[] { peer, basket };
                // Marked linked before the request is sent so a second exit placed meanwhile does
                // not pick the same peer; they stay marked even if the server refuses the link.
                _linkedExits.Add(peer);
                _linkedExits.Add(basket);
            }
        }

        // A link with no connection is skipped without notice; the pair stays marked linked.
        if (pair is not null && _orderClient.Current is { } conn)
        {
            var linkRequest = new RequestLinkOrders { TemplateId = 344 };
            foreach (var id in pair)
            {
                linkRequest.FcmId.Add(account.FcmId);
                linkRequest.IbId.Add(account.IbId);
                linkRequest.AccountId.Add(account.AccountId);
                linkRequest.BasketId.Add(id);
            }
            // A refused link does not fail the placement: the exit is already working, and the
            // flat-position cleanup in CancelOrphanExits cancels whichever exit is left.
            try { await SendAsync(conn, linkRequest, Lang.T("liaison"), ct).ConfigureAwait(false); }
            catch (TradingRefusedException ex)
            {
                Refused(Lang.T($"TP et SL non liés par le serveur, l'application annulera le second à la fermeture de la position : {ex.Message}"));
            }
        }
        return basket;
    }

    private static RequestNewOrder BuildOrder(TradingAccount account, OrderRequest request, string route)
    {
        var order = new RequestNewOrder
        {
            TemplateId = 312,
            FcmId = account.FcmId,
            IbId = account.IbId,
            AccountId = account.AccountId,
            Symbol = request.Symbol,
            Exchange = request.Exchange,
            Quantity64 = (ulong)request.Quantity,
            TransactionType = request.Side == OrderSide.Buy
                ? RequestNewOrder.Types.TransactionType.Buy
                : RequestNewOrder.Types.TransactionType.Sell,
            Duration = RequestNewOrder.Types.Duration.Day,
            TradeRoute = route,
            ManualOrAuto = RequestNewOrder.Types.OrderPlacement.Manual,
            PriceType = request.Kind switch
            {
                OrderKind.Market => RequestNewOrder.Types.PriceType.Market,
                OrderKind.StopMarket => RequestNewOrder.Types.PriceType.StopMarket,
                OrderKind.StopLimit => RequestNewOrder.Types.PriceType.StopLimit,
                _ => RequestNewOrder.Types.PriceType.Limit,
            },
        };
        // Price and trigger are sent only when the request carries them; a market order leaves
        // both unset.
        if (request.Price is { } price)
            order.Price = price;
        if (request.Trigger is { } trigger)
            order.TriggerPrice = trigger;
        return order;
    }

    private static RequestBracketOrder BuildBracket(TradingAccount account, OrderRequest request, BracketPlan plan, string route)
    {
        var bracket = new RequestBracketOrder
        {
            TemplateId = 330,
            FcmId = account.FcmId,
            IbId = account.IbId,
            AccountId = account.AccountId,
            Symbol = request.Symbol,
            Exchange = request.Exchange,
            Quantity64 = (ulong)request.Quantity,
            TransactionType = request.Side == OrderSide.Buy
                ? RequestBracketOrder.Types.TransactionType.Buy
                : RequestBracketOrder.Types.TransactionType.Sell,
            Duration = RequestBracketOrder.Types.Duration.Day,
            TradeRoute = route,
            ManualOrAuto = RequestBracketOrder.Types.OrderPlacement.Manual,
            UserType = RequestBracketOrder.Types.UserType.Trader,
            BracketType = (plan.StopTicks > 0, plan.TargetTicks > 0) switch
            {
                (true, true) => RequestBracketOrder.Types.BracketType.TargetAndStop,
                (true, false) => RequestBracketOrder.Types.BracketType.StopOnly,
                (false, true) => RequestBracketOrder.Types.BracketType.TargetOnly,
                _ => throw new TradingRefusedException(Lang.T("Bracket sans stop ni objectif.")),
            },
            PriceType = request.Kind switch
            {
                OrderKind.Market => RequestBracketOrder.Types.PriceType.Market,
                OrderKind.StopMarket => RequestBracketOrder.Types.PriceType.StopMarket,
                OrderKind.StopLimit => RequestBracketOrder.Types.PriceType.StopLimit,
                _ => RequestBracketOrder.Types.PriceType.Limit,
            },
        };
        if (request.Price is { } price)
            bracket.Price = price;
        if (request.Trigger is { } trigger)
            bracket.TriggerPrice = trigger;
        if (plan.StopTicks > 0)
        {
            bracket.StopTicks.Add(plan.StopTicks);
            // Each leg covers the whole entry quantity, one level per leg.
            bracket.StopQuantity64.Add((ulong)request.Quantity);
        }
        if (plan.TargetTicks > 0)
        {
            bracket.TargetTicks.Add(plan.TargetTicks);
            bracket.TargetQuantity64.Add((ulong)request.Quantity);
        }
        // A break-even takes precedence over the trailing stop.
        if (plan.TrailTriggerTicks > 0 && plan.BreakEvenTriggerTicks <= 0)
        {
            bracket.TrailingStopTriggerTicks = plan.TrailTriggerTicks;
            bracket.TrailingStopByLastTradePrice = true;
        }
        if (plan.BreakEvenTriggerTicks > 0)
        {
            bracket.BreakEvenTriggerTicks = plan.BreakEvenTriggerTicks;
            bracket.BreakEvenTicks = plan.BreakEvenOffsetTicks;
        }
        return bracket;
    }

    /// <summary>
    /// Changes only the price; the quantity goes back as the book holds it.
    /// </summary>
    public async Task ModifyAsync(string basket, double level, string? accountId = null, CancellationToken ct = default)
        => await ModifyAsync(basket, level, null, accountId, ct).ConfigureAwait(false);

    /// <summary>Modifies the working order's quantity, leaving its price untouched:
    /// the order's own price goes back with it.</summary>
    public async Task ModifyQuantityAsync(string basket, long quantity, string? accountId = null, CancellationToken ct = default)
        => await ModifyAsync(basket, null, quantity, accountId, ct).ConfigureAwait(false);

    private async Task ModifyAsync(string basket, double? newLevel, long? quantity, string? accountId, CancellationToken ct)
    {
        var account = Find(accountId);
        var conn = ReadyConnection(account);
        var order = Book.Orders(account.AccountId).FirstOrDefault(o => o.BasketId == basket)
            ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));

        // With no new level the order's own price is sent back; an order with no known price
        // cannot be modified by quantity.
        var price = newLevel ?? order.Level ?? throw new TradingRefusedException(Lang.T("Cet ordre n'a pas de prix."));

        var request = new RequestModifyOrder
        {
            TemplateId = 314,
            FcmId = account.FcmId,
            IbId = account.IbId,
            AccountId = account.AccountId,
            BasketId = basket,
            Symbol = order.Symbol,
            Exchange = order.Exchange,
            Quantity64 = (ulong)(quantity ?? order.Quantity),
            ManualOrAuto = RequestModifyOrder.Types.OrderPlacement.Manual,
            PriceType = order.Kind switch
            {
                OrderKind.StopMarket => RequestModifyOrder.Types.PriceType.StopMarket,
                OrderKind.StopLimit => RequestModifyOrder.Types.PriceType.StopLimit,
                _ => RequestModifyOrder.Types.PriceType.Limit,
            },
        };
        // Stop orders move their trigger price; every other kind moves its limit price.
        if (order.Kind is OrderKind.StopMarket or OrderKind.StopLimit)
            request.TriggerPrice = price;
        else
            request.Price = price;

        // The book's price is trusted from here until the exchange acknowledges it.
        Book.ExpectModification(basket);
        await SendAsync(conn, request, Lang.T("modification"), ct).ConfigureAwait(false);
    }

    /// <summary>Moves one or both bracket levels of an open position, in ticks from
    /// the entry.</summary>
    public async Task UpdateBracketAsync(string basket, BracketPlan current, int? stopTicks, int? targetTicks, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        var conn = ReadyConnection(account);
        // The stop goes first; if it is refused the target request is never sent.
        if (stopTicks is { } stop)
            await SendAsync(conn, new RequestUpdateStopBracketLevel
            {
                TemplateId = 334,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
                BasketId = basket,
                Level = current.StopTicks,
                StopTicks = stop,
            }, Lang.T("stop du bracket"), ct).ConfigureAwait(false);
        if (targetTicks is { } target)
            await SendAsync(conn, new RequestUpdateTargetBracketLevel
            {
                TemplateId = 332,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
                BasketId = basket,
                Level = current.TargetTicks,
                TargetTicks = target,
            }, Lang.T("objectif du bracket"), ct).ConfigureAwait(false);
        _log.Log("info", $"bracket {basket} : demandé stop {stopTicks?.ToString() ?? "inchangé"}, objectif {targetTicks?.ToString() ?? "inchangé"}, depuis {current.StopTicks} et {current.TargetTicks} ticks");
    }

    /// <summary>Cancels one order by basket id.</summary>
    public async Task CancelAsync(string basket, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        // Cancels need only the updates subscription, so an order can be cancelled before the
        // relist finishes.
        var conn = _orderLinked ? _orderClient.Current : null;
        if (conn is null)
            throw new TradingRefusedException(Lang.T("Order Plant non connecté : ordre non annulé."));

        await SendAsync(conn, new RequestCancelOrder
        {
            TemplateId = 316,
            FcmId = account.FcmId,
            IbId = account.IbId,
            AccountId = account.AccountId,
            BasketId = basket,
            ManualOrAuto = RequestCancelOrder.Types.OrderPlacement.Manual,
        }, Lang.T("annulation"), ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Cancels every working order of one symbol, one basket at a time, after
    /// relisting the account's working orders. The orders outside that symbol are
    /// left working.
    /// </summary>
    public async Task CancelSymbolAsync(string symbol, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        // Relisted first so orders the book missed are cancelled too; a failed relist is only
        // logged and the cancels use the book as it is.
        await RefreshOrdersAsync(account, ct).ConfigureAwait(false);
        var book = Book.Orders(account.AccountId);
        var working = book.Where(o => o.Symbol == symbol && o.Remaining > 0).ToList();
        _log.Log("info", $"annulation {symbol} sur {account.AccountId} : {working.Count} ordre(s) à annuler, {book.Count} connu(s) sur le compte"
            + (book.Count > working.Count ? $" ({string.Join(", ", book.Except(working).Select(o => $"{o.Symbol} reste {o.Remaining}"))})" : ""));

        // One at a time, never a batch: an order that went in the meantime is
        // refused like any other and skipped.
        foreach (var order in working)
            await CancelIfStillThereAsync(order.BasketId, account.AccountId, ct).ConfigureAwait(false);
    }

    private async Task CancelIfStillThereAsync(string basket, string? account, CancellationToken ct)
    {
        try { await CancelAsync(basket, account, ct).ConfigureAwait(false); }
        catch (TradingRefusedException ex) when (OrderGone(account!, basket) || ex.Message.Contains("not found", StringComparison.OrdinalIgnoreCase)) { }
    }

    /// <summary>Brings the order book up to date: the account's working orders are asked
    /// for before anything acts on them, then settled the same way the positions are.</summary>
    private async Task RefreshOrdersAsync(TradingAccount account, CancellationToken ct)
    {
        // Skipped silently without the updates subscription; the caller then works from the book
        // as it stands.
        if (!_orderLinked || _orderClient.Current is not { } conn)
            return;
        try
        {
            await conn.RequestAsync(new RequestShowOrders
            {
                TemplateId = 320,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
            // Waits for the replay to land in the book, since the answer comes before it settles.
            await Task.Delay(RefreshSettle, ct).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is WeltenoException or TimeoutException || ConnectionBroke(ex, ct))
        {
            _log.Log("warn", $"ordres en cours {account.AccountId} non relus avant annulation : {ex.Message}");
        }
    }

    /// <summary>
    /// Refreshes the account's positions and lets them settle: Welteno confirms an
    /// order before its fill settles into the position.
    /// </summary>
    private async Task RefreshPositionsAsync(TradingAccount account, CancellationToken ct)
    {
        if (_pnlClient.Current is not { } conn)
            return;
        try
        {
            await conn.RequestAsync(new RequestPnLPositionSnapshot
            {
                TemplateId = 402,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
            await Task.Delay(RefreshSettle, ct).ConfigureAwait(false);
        }
        catch (Exception ex) when (ex is WeltenoException or TimeoutException || ConnectionBroke(ex, ct))
        {
            _log.Log("warn", $"positions {account.AccountId} non relues avant fermeture : {ex.Message}");
        }
    }

    private void LogState(TradingAccount account, string when)
    {
        var working = Book.Orders(account.AccountId);
        var positions = Book.Positions(account.AccountId).Where(p => p.Net != 0).ToList();
        _log.Log("info", $"{when} {account.AccountId} : {working.Count} ordre(s) en cours"
            + (working.Count > 0 ? $" ({string.Join(", ", working.Select(o => $"{o.Side} {o.Remaining} {o.Symbol} {o.Kind} {o.Level}"))})" : "")
            + $", {positions.Count} position(s)"
            + (positions.Count > 0 ? $" ({string.Join(", ", positions.Select(p => $"{p.Symbol} {p.Net:+0;-0}"))})" : ""));
    }

    private bool OrderGone(string account, string basket)
    {
        var current = Book.Orders(account).FirstOrDefault(o => o.BasketId == basket);
        // A book entry with nothing remaining counts as gone, the same as no entry.
        return current is null || current.Remaining <= 0;
    }

    /// <summary>"Fermer la position sur ce symbole": the known working orders of the
    /// symbol are cancelled while the position is exited, then whatever still works on
    /// the symbol is cancelled.</summary>
    public async Task FlattenSymbolAsync(string symbol, string exchange, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        var conn = _orderLinked ? _orderClient.Current : null;
        if (conn is null)
            throw new TradingRefusedException(Lang.T("Order Plant non connecté : position non fermée."));

        // The list is taken before anything is sent, so it holds only orders known at this moment.
        var working = Book.Orders(account.AccountId).Where(o => o.Symbol == symbol && o.Remaining > 0).ToList();
        _log.Log("info", $"fermeture {symbol} sur {account.AccountId} : position connue {Book.Position(account.AccountId, symbol)?.Net ?? 0}, {working.Count} ordre(s) connu(s) annulé(s) en même temps");
        // Cancels are started without awaiting, so they run alongside the exit instead of after
        // it.
        var cancels = working.Select(o => CancelIfStillThereAsync(o.BasketId, account.AccountId, ct)).ToList();
        try
        {
            await SendAsync(conn, new RequestExitPosition
            {
                TemplateId = 3504,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
                Symbol = symbol,
                Exchange = exchange,
                ManualOrAuto = RequestExitPosition.Types.OrderPlacement.Manual,
            }, Lang.T("fermeture"), ct).ConfigureAwait(false);
        }
        finally
        {
            try { await Task.WhenAll(cancels).ConfigureAwait(false); }
            catch (Exception ex) when (ex is WeltenoException or TradingRefusedException)
            {
                Refused(Lang.T($"Ordre de {symbol} non annulé pendant la fermeture : {ex.Message}"));
            }
            await CancelSymbolAsync(symbol, account.AccountId, ct).ConfigureAwait(false);
        }
    }

    public async Task FlattenAllAsync(CancellationToken ct = default)
    {
        if (_noAccounts)
        {
            _log.Log("info", "tout fermer : aucun compte de trading sur cet identifiant, rien à fermer");
            return;
        }
        // Every account this session opened, not only the one being shown.
        var conn = _orderLinked ? _orderClient.Current : null;
        if (conn is null)
            throw new TradingRefusedException(Lang.T("Order Plant non connecté : rien n'a pu être fermé."));

        var errors = new List<string>();
        // The pool is read once, so an account list changed meanwhile does not change the count
        // logged below.
        var accounts = Accounts;
        // Accounts run in parallel, each adding its failures to one shared list, so one failing
        // account does not stop the others.
        await Task.WhenAll(accounts.Select(account => FlattenAccountAsync(conn, account, errors, ct))).ConfigureAwait(false);
        _log.Log(errors.Count == 0 ? "info" : "warn",
            $"tout fermer : {accounts.Count} compte(s) traité(s), {errors.Count} échec(s)");
        if (errors.Count > 0)
            throw new TradingRefusedException(Lang.T("Tout fermer incomplet, à vérifier :") + " " + string.Join(" ; ", errors));
    }

    /// <summary>Flattens one account: every working order is cancelled and every
    /// position on the account is exited.</summary>
    public async Task FlattenAccountAsync(string accountId, CancellationToken ct = default)
    {
        var conn = _orderLinked ? _orderClient.Current : null;
        if (conn is null)
            throw new TradingRefusedException(Lang.T("Order Plant non connecté : rien n'a pu être fermé."));
        var account = Accounts.FirstOrDefault(a => a.AccountId == accountId)
            ?? throw new TradingRefusedException(Lang.T($"Compte {accountId} non connecté : rien n'a pu être fermé."));
        var errors = new List<string>();
        await FlattenAccountAsync(conn, account, errors, ct).ConfigureAwait(false);
        if (errors.Count > 0)
            throw new TradingRefusedException(Lang.T("Fermeture du compte incomplète, à vérifier :") + " " + string.Join(" ; ", errors));
    }

    private async Task FlattenAccountAsync(WeltenoConnection conn, TradingAccount account, List<string> errors, CancellationToken ct)
    {
        // The cancel and the exits run concurrently, so the shared list is locked on each add.
        void Note(string what)
        {
            lock (errors) errors.Add(what);
        }

        // Each known position exited from its own exchange, alongside the cancel of
        // every working order of the account.
        var known = Book.Positions(account.AccountId).Where(p => p.Net != 0).ToList();
        var operations = new List<Task> { CancelWorkingAsync() };
        operations.AddRange(known.Select(position => ExitAsync(position)));
        await Task.WhenAll(operations).ConfigureAwait(false);
        // A position the first pass did not know of is exited once the positions
        // are read again.
        await RefreshPositionsAsync(account, ct).ConfigureAwait(false);
        // Keyed by symbol only, so a symbol already exited in the first pass is not exited twice
        // even if its net still shows.
        var done = known.Select(p => p.Symbol).ToHashSet(StringComparer.Ordinal);
        foreach (var position in Book.Positions(account.AccountId)
                     .Where(p => p.Net != 0 && !done.Contains(p.Symbol)))
            await ExitAsync(position).ConfigureAwait(false);

        async Task CancelWorkingAsync()
        {
            try
            {
                await SendAsync(conn, new RequestCancelAllOrders
                {
                    TemplateId = 346,
                    FcmId = account.FcmId,
                    IbId = account.IbId,
                    AccountId = account.AccountId,
                    UserType = RequestCancelAllOrders.Types.UserType.Trader,
                    ManualOrAuto = RequestCancelAllOrders.Types.OrderPlacement.Manual,
                }, Lang.T("annulation générale"), ct).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is WeltenoException or TimeoutException or TradingRefusedException)
            {
                Note(ex.Message);
            }
        }

        async Task ExitAsync(PositionInfo position)
        {
            try
            {
                await SendAsync(conn, new RequestExitPosition
                {
                    TemplateId = 3504,
                    FcmId = account.FcmId,
                    IbId = account.IbId,
                    AccountId = account.AccountId,
                    Symbol = position.Symbol,
                    Exchange = ExchangeOf(position),
                    ManualOrAuto = RequestExitPosition.Types.OrderPlacement.Manual,
                }, Lang.T("fermeture"), ct).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is WeltenoException or TimeoutException or TradingRefusedException)
            {
                Note(Lang.T($"{position.Symbol} : {ex.Message}"));
            }
        }
    }

    /// <summary>The exchange of a position: the position's own, else the symbol's
    /// exchange from its known working orders, else the instruments list's, else CME.</summary>
    private string ExchangeOf(PositionInfo position)
        => position.Exchange
           ?? Book.Orders(position.Account).FirstOrDefault(o => o.Symbol == position.Symbol && o.Exchange.Length > 0)?.Exchange
           ?? Instruments.ExchangeOfSymbol(position.Symbol)
           ?? "CME";

    private static bool ConnectionBroke(Exception ex, CancellationToken ct)
        => ex is global::System.IO.IOException or ObjectDisposedException or global::System.Net.WebSockets.WebSocketException
        || ex is OperationCanceledException && !ct.IsCancellationRequested;

    private WeltenoConnection ReadyConnection(TradingAccount account)
    {
        // The access check runs before the connection check, so a barred account is reported even
        // while disconnected.
        var refusal = _accessProblem(account);
        if (refusal is not null)
            throw new TradingRefusedException(refusal);
        // Unlike cancels, sending needs full readiness: orders relisted and fills loaded.
        return _orderReady && _orderClient.Current is { } conn
            ? conn
            : throw new TradingRefusedException(Lang.T("Order Plant non connecté : ordre non envoyé."));
    }

    /// <summary>
    /// Daily-profit / daily-loss stop from each account's day P&amp;L. Latches one
    /// reason per account for the current session, so new entries are refused
    /// locally, and cancels the account's entry orders.
    /// </summary>
    private void CheckLimits()
    {
        // One latch per account, each on its own account's day P&L.
        foreach (var account in Accounts)
        {
            // An account with no day P&L yet is skipped and cannot latch.
            if (Book.DayPnl(account.AccountId) is not { } day)
                continue;

            var now = _clock();
            string? reason = null;
            var session = ContractChain.CurrentSessionStart(now);
            lock (_gate)
            {
                // Already latched in this session: no second event or cancel pass.
                if (_latched.TryGetValue(account.AccountId, out var latch) && latch.Session == session)
                    continue;
                // The loss limit is compared as a negative whatever its sign. Example:
                // MaxDailyLoss 500 or -500 latches at a day P&L of -500 or below; a loss check
                // wins over a gain check.
                if (_limits.MaxDailyLoss is { } max && day <= -Math.Abs(max))
                    reason = $"Perte journalière maximale atteinte ({day:0.00}) : plus de nouvelle entrée pour cette séance.";
                else if (_limits.MaxDailyGain is { } gain && day >= gain)
                    reason = $"Gain journalier maximal atteint ({day:0.00}) : plus de nouvelle entrée pour cette séance.";
                if (reason is null)
                    continue;
                _latched[account.AccountId] = (session, reason);
            }
            _log.Log("warn", reason);
            LimitLatched?.Invoke(account.AccountId, session, reason);
            Message?.Invoke(reason);
            Changed?.Invoke();
            // Fire and forget: this runs from the P&L message handler and must not block it.
            _ = CancelEntriesAsync(account);
        }
    }

    /// <summary>Cancels the account's working orders that would open or add to a
    /// position, one at a time; an order against the standing position is its exit
    /// and stays.</summary>
    private async Task CancelEntriesAsync(TradingAccount account)
    {
        foreach (var order in Book.Orders(account.AccountId))
        {
            var net = Book.Position(account.AccountId, order.Symbol)?.Net ?? 0;
            // An order opposite the standing position is its exit and stays. Example: net +2 keeps
            // a sell and cancels a buy; net 0 cancels every order.
            if (net != 0 && net > 0 == (order.Side == OrderSide.Sell))
                continue;
            try { await CancelAsync(order.BasketId, account.AccountId).ConfigureAwait(false); }
            catch (Exception ex) when (ex is WeltenoException or TimeoutException or TradingRefusedException or OperationCanceledException)
            {
                Refused(Lang.T($"Ordre {order.BasketId} non annulé au plafond : {ex.Message}"));
            }
        }
    }

    /// <summary>
    /// Called on every instrument update, snapshot or live, after the book has applied it.
    /// </summary>
    private void CancelOrphanExits(InstrumentPnLPositionUpdate u) => CancelOrphanExits(u.AccountId, u.Symbol);

    /// <summary>The (account, symbol) pairs this app holds exits for.</summary>
    public IReadOnlyList<(string Account, string Symbol)> ExitKeys()
    {
        lock (_gate)
            return [.. _exits.Keys];
    }

    /// <summary>
    /// Once a symbol is flat, cancels the exits this app placed for it that are still
    /// working, and forgets the ones that are gone.
    /// </summary>
    public void CancelOrphanExits(string accountId, string symbol)
    {
        // Only a flat symbol has orphan exits; a symbol with no known position counts as flat.
        if ((Book.Position(accountId, symbol)?.Net ?? 0) != 0)
            return;
        var working = Book.Orders(accountId).Where(o => o.Remaining > 0).Select(o => o.BasketId).ToHashSet();
        var completedAt = DateTime.UtcNow;
        var due = new List<string>();
        List<string> orphans;
        lock (_gate)
        {
            if (!_exits.TryGetValue((accountId, symbol), out orphans!))
                return;
            // The list in the dictionary is pruned in place, so exits that stopped working are
            // forgotten for good.
            orphans.RemoveAll(id => !working.Contains(id));
            if (orphans.Count == 0)
            {
                _exits.Remove((accountId, symbol));
                return;
            }
            // Only the ones not already being cancelled.
            foreach (var basket in orphans)
                if (!_exitCancels.TryGetValue(basket, out var last) || completedAt - last >= ExitCancelRetry)
                {
                    _exitCancels[basket] = completedAt;
                    due.Add(basket);
                }
            // An order that stopped working needs no retry any more.
            foreach (var key in _exitCancels.Keys.Where(k => !working.Contains(k)).ToList())
                _exitCancels.Remove(key);
        }
        foreach (var basket in due)
        {
            _log.Log("info", $"sortie {basket} annulée : position fermée sur {symbol}");
            // Run off the message thread so the P&L handler is not held by the round trip.
            _ = Task.Run(async () =>
            {
                try { await CancelAsync(basket, accountId).ConfigureAwait(false); }
                catch (TradingRefusedException ex) when (OrderGone(accountId, basket) || ex.Message.Contains("not found", StringComparison.OrdinalIgnoreCase)) { }
                catch (Exception ex) when (ex is WeltenoException or TimeoutException or TradingRefusedException or OperationCanceledException)
                {
                    Refused(Lang.T($"Sortie {basket} non annulée après fermeture de la position : {ex.Message}"));
                }
            });
        }
    }

    private async Task<IReadOnlyList<IMessage>> SendAsync(WeltenoConnection conn, IMessage request, string what, CancellationToken ct)
    {
        IReadOnlyList<IMessage> responses;
        try
        {
            // A timeout or a broken link does not mean the request was dropped, hence the messages
            // telling the user to check before retrying.
            responses = await conn.RequestAsync(request, _timeout, ct).ConfigureAwait(false);
        }
        catch (TimeoutException)
        {
            throw new TradingRefusedException(Lang.T($"Pas de réponse du serveur pour : {what}. Il a peut-être été pris en compte : vérifie les ordres et la position avant de recommencer."));
        }
        catch (Exception ex) when (ConnectionBroke(ex, ct))
        {
            throw new TradingRefusedException(Lang.T($"Connexion coupée pendant : {what}. Il a peut-être été pris en compte : vérifie les ordres et la position après la reconnexion."));
        }

        // Some answers carry their refusal in rp_code instead of arriving as a Reject.
        foreach (var response in responses)
        {
            // 132766 is the rp_code field number; it is read generically so any answer type
            // carrying one is checked.
            var raw = WeltenoConnection.GetRepeated(response, 132766);
            if (raw is { Count: > 0 })
            {
                // The repeated field is copied into a string list so ResponseCode reads it the
                // same way as a Reject's code.
                var code = ResponseCode.From(new RepeatedField<string> { raw.Cast<string>() });
                if (!code.IsOk)
                    throw new TradingRefusedException(Lang.T($"{what} refusé par le serveur : {code}"));
            }
        }

        var rejected = responses.OfType<Reject>().FirstOrDefault();
        if (rejected is not null)
            throw new TradingRefusedException(Lang.T($"{what} rejeté : {ResponseCode.From(rejected.RpCode)}"));

        return responses;
    }

    private async Task LoadHistoryAsync(WeltenoConnection conn, TradingAccount account, CancellationToken ct)
    {
        try
        {
            // IndexFormat "ssboe" makes both bounds seconds since the Unix epoch.
            var now = _clock();
            var responses = await conn.RequestAsync(new RequestShowFillHistory
            {
                TemplateId = 3512,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
                StartIndex = (int)(now - HistoryDepth).ToUnixTimeSeconds(),
                FinishIndex = (int)now.ToUnixTimeSeconds(),
                IndexFormat = "ssboe",
            }, TimeSpan.FromSeconds(30), ct).ConfigureAwait(false);
            var fills = responses.OfType<ResponseShowFillHistory>().ToList();
            // At most 12 of the non-empty fills are logged one by one; all of them are applied
            // below.
            foreach (var f in fills.Where(r => r.FillSize != 0).Take(12))
                _log.Log("info", $"exécution relue {f.Symbol} {f.TransactionType} {f.FillSize}@{f.FillPrice} fill_date={f.FillDate} fill_time={f.FillTime} ssboe={f.Ssboe} source_ssboe={f.SourceSsboe}");
            foreach (var fill in fills)
                Book.Apply(fill);
            if (Book.WallClockOffset is { } offset)
                _log.Log("info", $"heure des exécutions : décalage du serveur {offset.TotalHours:+0.##;-0.##;0} h");
            _log.Log("info", $"historique d'exécutions {account.AccountId} : {fills.Count(r => r.FillSize != 0)} lignes");
            foreach (var byCode in Book.Fills(account.AccountId).GroupBy(f => f.Symbol))
                _log.Log("info", $"exécutions connues {account.AccountId} {byCode.Key} : {byCode.Count()} lignes, solde {byCode.Sum(f => f.Side == OrderSide.Buy ? f.Quantity : -f.Quantity):+0;-0;0} (à comparer à la position relue), {byCode.Count(f => f.Id.Length == 0 || !f.Id.Contains('|'))} sans clé, {byCode.Count(f => !f.Reliable)} sans heure d'origine");
            if (Book.FillsCorrected > 0)
                _log.Log("info", $"exécutions {account.AccountId} : {Book.FillsCorrected} résumé(s) d'ordre rejoué(s) à la connexion remplacé(s) par le détail de l'historique");
            if (Book.FillKeyClashes > 0)
                _log.Log("warn", $"exécutions {account.AccountId} : {Book.FillKeyClashes} exécution(s) différente(s) arrivée(s) sous une clé déjà prise, gardée(s)");
        }
        catch (Exception ex) when (ex is WeltenoException or TimeoutException)
        {
            _log.Log("warn", $"historique d'exécutions {account.AccountId} : {ex.Message}");
        }
    }

    /// <summary>Fires after an account's past order days are scanned: the account,
    /// how many days were fetched (the scan stops at the first error), and the days
    /// whose summary answered with success.</summary>
    public event Action<string, int, IReadOnlyList<DateOnly>>? PastDaysReplayed;

    /// <summary>
    /// Scans the order history of the past <see cref="PastDays"/> days, today excluded.
    /// The dates come from Welteno (<c>RequestShowOrderHistoryDates</c>), and each of
    /// them in the window is fetched, newest first, one round trip each
    /// (<c>RequestShowOrderHistorySummary</c>). A request that fails ends the pass.
    /// </summary>
    private async Task LoadPastDaysAsync(WeltenoConnection conn, TradingAccount account, CancellationToken ct)
    {
        IReadOnlyList<DateOnly> available;
        try
        {
            var datesResponses = await conn.RequestAsync(new RequestShowOrderHistoryDates
            {
                TemplateId = 318,
            }, _timeout, ct).ConfigureAwait(false);
            // Dates that do not parse as yyyyMMdd are dropped; the rest come out sorted without
            // duplicates.
            available = datesResponses.OfType<ResponseShowOrderHistoryDates>()
                .SelectMany(r => r.Date)
                .Select(d => DateOnly.TryParseExact(d.Trim(), "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day) ? (DateOnly?)day : null)
                .OfType<DateOnly>()
                .Distinct()
                .Order()
                .ToList();
            // The dates answer is parsed first, but a Reject still discards it through the catch
            // below.
            var refusal = datesResponses.OfType<Reject>().FirstOrDefault();
            if (refusal is not null)
                throw new WeltenoException($"dates refusées : {refusal.RpCode}");
        }
        catch (Exception ex) when (ex is WeltenoException or TimeoutException)
        {
            _log.Log("warn", $"historique des ordres {account.AccountId} : dates indisponibles ({ex.Message})");
            return;
        }

        _log.Log("info", $"historique des ordres {account.AccountId} : {available.Count} jour(s) au calendrier"
            + (available.Count > 0 ? $", du {available[0]:yyyy-MM-dd} au {available[^1]:yyyy-MM-dd}" : ""));
        var today = DateOnly.FromDateTime(_clock().UtcDateTime);
        // With the default of 30 days, on day D the window covers D-30 up to D-1.
        var floor = today.AddDays(-PastDays);
        var withOrders = new List<DateOnly>();
        var scanned = 0;
        foreach (var day in available.Where(d => d < today && d >= floor).OrderDescending())
        {
            try
            {
                var responses = await conn.RequestAsync(new RequestShowOrderHistorySummary
                {
                    TemplateId = 324,
                    FcmId = account.FcmId,
                    IbId = account.IbId,
                    AccountId = account.AccountId,
                    Date = day.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
                }, TimeSpan.FromSeconds(30), ct).ConfigureAwait(false);
                // Counted before the code is read, so a day answered with a refusal still counts
                // as fetched.
                scanned++;
                // The summary's own code first, then a Reject's, then "?" when neither answered;
                // only "0" counts as a day with an answer.
                var code = responses.OfType<ResponseShowOrderHistorySummary>().SelectMany(r => r.RpCode).FirstOrDefault()
                    ?? responses.OfType<Reject>().Select(r => string.Join(",", r.RpCode)).FirstOrDefault()
                    ?? "?";
                // rp_code "0" is success: the server had an answer for that account
                // and that date.
                if (code == "0")
                    withOrders.Add(day);
                _log.Log("info", $"historique des ordres {account.AccountId} {day:yyyy-MM-dd} : rp_code {code}");
            }
            catch (Exception ex) when (ex is WeltenoException or TimeoutException)
            {
                _log.Log("warn", $"historique des ordres {account.AccountId} {day:yyyy-MM-dd} : {ex.Message}");
                // The days fetched so far are still reported below.
                break;
            }
        }

        PastDaysReplayed?.Invoke(account.AccountId, scanned, withOrders);
    }


    /// <summary>
    /// Login sequence for the Order Plant, run on every (re)connection: login info, account list,
    /// risk, routes, subscriptions, relisted orders, fill history, then past order days. Any
    /// request here other than the risk, history and past-day reads throws and ends the sequence,
    /// so the ready flags stay false.
    /// </summary>
    private async Task OnOrderSessionAsync(WeltenoConnection conn, CancellationToken ct)
    {
        var infoResponses = await conn.RequestAsync(new RequestLoginInfo { TemplateId = 300 }, _timeout, ct).ConfigureAwait(false);
        var info = infoResponses.OfType<ResponseLoginInfo>().FirstOrDefault()
            ?? throw new WeltenoException("Réponse 301 absente.");

        // Every account the login sees goes into the pool.
        var accountsResponses = await conn.RequestAsync(new RequestAccountList
        {
            TemplateId = 302,
            FcmId = info.FcmId,
            IbId = info.IbId,
            UserType = RequestAccountList.Types.UserType.Trader,
        }, _timeout, ct).ConfigureAwait(false);
        // Rows without an account id are dropped; an account with no name shows its id.
        var accounts = accountsResponses.OfType<ResponseAccountList>()
            .Where(a => !string.IsNullOrEmpty(a.AccountId))
            .Select(a => new TradingAccount(a.FcmId, a.IbId, a.AccountId, string.IsNullOrEmpty(a.AccountName) ? a.AccountId : a.AccountName, a.LossLimit))
            .ToList();
        // The list's own risk fields are kept for each account.
        foreach (var account in accountsResponses.OfType<ResponseAccountList>().Where(a => !string.IsNullOrEmpty(a.AccountId)))
            Book.ApplyRisk(account.AccountId, account);
        await LoadRiskAsync(conn, info, accounts, ct).ConfigureAwait(false);

        var routeResponses = await conn.RequestAsync(new RequestTradeRoutes { TemplateId = 310, SubscribeForUpdates = false }, _timeout, ct).ConfigureAwait(false);

        lock (_gate)
        {
            _accounts = accounts;
            // The selection survives a reconnection when its account is still listed; otherwise it
            // falls back to the first one, or null when there are none.
            if (_account is null || accounts.All(id => id.AccountId != _account.AccountId))
                _account = accounts.FirstOrDefault();
            foreach (var route in routeResponses.OfType<ResponseTradeRoutes>()
                         .Where(r => !string.IsNullOrEmpty(r.Exchange) && !string.IsNullOrEmpty(r.TradeRoute)))
                if (route.IsDefault || !_routes.ContainsKey(route.Exchange))
                    _routes[route.Exchange] = route.TradeRoute;
        }
        // Released before the subscriptions so the PnL session, which waits on this, can start
        // subscribing positions while the order replay is still coming in. It is a one-shot: on a
        // reconnection the PnL session no longer waits for the account list.
        _accountsLoaded.TrySetResult();
        // The orders are cleared before subscribing, so the replay that follows rebuilds the
        // working orders from scratch instead of adding to ones that may have completed while
        // disconnected.
        Book.ClearOrders();
        foreach (var account in accounts)
        {
            await conn.RequestAsync(new RequestSubscribeForOrderUpdates
            {
                TemplateId = 308,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
            await conn.RequestAsync(new RequestSubscribeToBracketUpdates
            {
                TemplateId = 336,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
        }
        // Cancels need only the order updates subscription, so they become possible before the
        // relist and history load below; with no account they stay impossible.
        _orderLinked = accounts.Count > 0;
        Changed?.Invoke();

        // The working orders are relisted, then the executions loaded.
        foreach (var account in accounts)
        {
            await conn.RequestAsync(new RequestShowOrders
            {
                TemplateId = 320,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
            await LoadHistoryAsync(conn, account, ct).ConfigureAwait(false);
        }
        // New orders are only accepted once every account's orders are relisted and its fills
        // loaded, so an entry never goes out against a half-known book.
        _orderReady = accounts.Count > 0;
        _ = LogStateLaterAsync(accounts, "ordres relus à la connexion", ct);
        _log.Log("info", $"Order Plant prêt : {accounts.Count} compte(s)");
        // Set after the whole load, so "tout fermer" during a login still reaches the
        // not-connected refusal rather than returning as if there were nothing.
        _noAccounts = accounts.Count == 0;
        if (accounts.Count == 0)
        {
            Refused(Lang.T("Aucun compte de trading sur cet identifiant."));
            // Nothing can be traded, so queueing another login only adds refusals.
            LoginDead?.Invoke(Lang.T("aucun compte de trading renvoyé"));
        }
        Changed?.Invoke();

        // The past order days of every account, once the rest is loaded.
        foreach (var account in accounts)
            await LoadPastDaysAsync(conn, account, ct).ConfigureAwait(false);

        // FillsReady turns true once the first full load has finished, and stays so
        // across reconnections.
        if (!_fillsReady)
            _log.Log("info", "exécutions : chargement terminé, traits des trades calculés");
        _fillsReady = true;
        Changed?.Invoke();
    }

    private async Task OnPnlSessionAsync(WeltenoConnection conn, CancellationToken ct)
    {
        // The PnL subscriptions need the account pool filled by the Order Plant login; without
        // this wait a PnL session coming up first would subscribe nothing.
        await _accountsLoaded.Task.WaitAsync(ct).ConfigureAwait(false);
        // Every account of the pool: each one's updates and its snapshot.
        foreach (var account in Accounts)
        {
            await conn.RequestAsync(new RequestPnLPositionUpdates
            {
                TemplateId = 400,
                Request = RequestPnLPositionUpdates.Types.Request.Subscribe,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
            await conn.RequestAsync(new RequestPnLPositionSnapshot
            {
                TemplateId = 402,
                FcmId = account.FcmId,
                IbId = account.IbId,
                AccountId = account.AccountId,
            }, _timeout, ct).ConfigureAwait(false);
        }
        _pnlReady = true;
        Changed?.Invoke();
        // A limit crossed while the stream was down is checked against what the
        // snapshots just brought in, not only on the next live update.
        CheckLimits();
        _ = LogStateLaterAsync(Accounts, "positions relues à la connexion", ct);
    }

    // The order and position replays arrive just after each subscription: waiting a
    // few seconds reads them settled rather than half-delivered.
    private async Task LogStateLaterAsync(IReadOnlyList<TradingAccount> accounts, string when, CancellationToken ct)
    {
        // A session that closes before the delay ends logs nothing.
        try { await Task.Delay(TimeSpan.FromSeconds(3), ct).ConfigureAwait(false); }
        catch (OperationCanceledException) { return; }
        foreach (var account in accounts)
            LogState(account, when);
    }

    private void LogLeg(WorkingOrder? before, WorkingOrder? after)
    {
        // Only bracket legs with a price are logged: orders with a parent basket.
        if (after?.ParentBasket is not { } parent || after.Level is not { } price)
            return;
        var leg = after.Kind is OrderKind.StopMarket or OrderKind.StopLimit ? "stop" : "objectif";
        if (before?.Level is not { } previous)
        {
            _log.Log("info", $"bracket de {parent} : {leg} {after.BasketId} posé à {price.ToString(CultureInfo.InvariantCulture)} ({after.Side} {after.Quantity} {after.Symbol})");
            return;
        }
        if (previous == price)
            return;
        // A move is logged at most once a second per leg, so a trailing stop moving every tick
        // does not flood the log.
        var now = Environment.TickCount64;
        lock (_legSaid)
            if (_legSaid.TryGetValue(after.BasketId, out var last) && now - last < 1000)
                return;
            else
            {
                // The map is cleared past 500 legs to bound its size; a leg may then log twice
                // within a second.
                if (_legSaid.Count > 500) _legSaid.Clear();
                _legSaid[after.BasketId] = now;
            }
        _log.Log("info", $"bracket de {parent} : {leg} {after.BasketId} déplacé de {previous.ToString(CultureInfo.InvariantCulture)} à {price.ToString(CultureInfo.InvariantCulture)}");
    }

    /// <summary>Every order status change, once per basket and status, with its price,
    /// completion reason and text, and whether the app still holds the order.</summary>
    private void LogOrderState(WeltenoOrderNotification n, WorkingOrder? held)
    {
        if (string.IsNullOrEmpty(n.BasketId))
            return;
        var state = $"{n.NotifyType} · {n.Status}";
        lock (_gate)
        {
            if (_orderStateSaid.TryGetValue(n.BasketId, out var last) && last == state)
                return;
            _orderStateSaid[n.BasketId] = state;
            // Past 2000 baskets the map is cleared to bound its size, so a repeated status can be
            // logged again once.
            if (_orderStateSaid.Count > 2000) _orderStateSaid.Clear();
        }
        var inv = CultureInfo.InvariantCulture;
        var level = n.HasPrice && n.Price != 0 ? " à " + n.Price.ToString(inv)
            : n.HasTriggerPrice && n.TriggerPrice != 0 ? " déclenché à " + n.TriggerPrice.ToString(inv) : "";
        var reason = string.IsNullOrEmpty(n.CompletionReason) ? "" : " · " + n.CompletionReason;
        var text = string.IsNullOrEmpty(n.Text) ? "" : " · " + n.Text;
        var standing = held is null ? "absent des ordres en cours de l'appli" : $"en cours dans l'appli ({held.Remaining} restant)";
        _log.Log("info", $"ordre {n.BasketId} {n.AccountId} {n.Symbol} : {state}{reason}{text}{level} ; {standing}");
    }

    private void OnOrderMessage(InboundMessage msg)
    {
        if (msg.Message is WeltenoOrderNotification notification)
        {
            // Read before applying so LogLeg can compare a leg's price before and after.
            var wasWorking = Book.Orders(notification.AccountId).FirstOrDefault(o => o.BasketId == notification.BasketId);
            Book.Apply(notification);
            var nowWorking = Book.Orders(notification.AccountId).FirstOrDefault(o => o.BasketId == notification.BasketId);
            LogLeg(wasWorking, nowWorking);
            // Replayed snapshots are not logged, to keep a reconnection's replay out of the status
            // log.
            if (!notification.IsSnapshot)
                LogOrderState(notification, nowWorking);
            // Each trail_by_price_id seen is logged once.
            if (notification.HasTrailByPriceId && _seenTrailPriceIds.Add(notification.TrailByPriceId))
                _log.Log("info", $"stop suiveur vu chez Welteno : trail_by_price_id={notification.TrailByPriceId}, trail_by_ticks={(notification.HasTrailByTicks ? notification.TrailByTicks : 0)}");
            // A refused modification or cancel on an order already complete only means
            // the book kept it too long.
            if (notification.NotifyType is WeltenoOrderNotification.Types.NotifyType.ModificationFailed or WeltenoOrderNotification.Types.NotifyType.CancellationFailed)
            {
                const string completed = "Order is complete";
                // The text match is the only sign the order already finished; such a refusal is
                // not shown to the user.
                if ((notification.Text ?? "").Contains(completed, StringComparison.OrdinalIgnoreCase))
                {
                    Book.Forget(notification.BasketId);
                    _log.Log("info", $"ordre {notification.BasketId} déjà terminé chez Welteno : retiré des ordres en cours");
                }
                else
                {
                    Refused(Lang.T($"Ordre {notification.BasketId} : {(string.IsNullOrEmpty(notification.Text) ? notification.Status : notification.Text)}"));
                    if (notification.NotifyType == WeltenoOrderNotification.Types.NotifyType.ModificationFailed)
                        ModificationRefused?.Invoke(notification.BasketId);
                }
            }
        }
        else if (msg.Message is ExchangeOrderNotification fill)
        {
            var rejected = Book.Apply(fill);
            if (rejected is not null)
                Refused(Lang.T($"Ordre rejeté ({fill.Symbol}) : {rejected}"));
            // Fills and rejects are logged, a fill with its size and price.
            if (!fill.IsSnapshot
                && fill.NotifyType is ExchangeOrderNotification.Types.NotifyType.Fill or ExchangeOrderNotification.Types.NotifyType.Reject)
                _log.Log("info", $"ordre {fill.BasketId} {fill.AccountId} : bourse {fill.NotifyType}{(fill.NotifyType == ExchangeOrderNotification.Types.NotifyType.Fill ? $" {fill.FillSize64}@{fill.FillPrice.ToString(CultureInfo.InvariantCulture)}" : "")}{(string.IsNullOrEmpty(fill.Text) ? "" : " · " + fill.Text)}");
        }
        else if (msg.Message is AccountRmsUpdates rms)
        {
            // The account carried by an update is the one it changed.
            Book.ApplyRisk(rms.AccountId, rms);
        }
        else if (msg.Message is AccountAndUserUpdate account && !string.IsNullOrEmpty(account.AccountId))
        {
            Book.ApplyRisk(account.AccountId, account);
            _log.Log("info", $"risque {account.AccountId} mis à jour par Welteno : {RiskText(account.AccountId)}");
        }
        else return;
        Changed?.Invoke();
    }

    private void OnPnlMessage(InboundMessage msg)
    {
        if (msg.Message is InstrumentPnLPositionUpdate instrument)
        {
            if (instrument.IsSnapshot)
                _log.Log("info", $"position relue {instrument.AccountId} {instrument.Symbol} : net_quantity={(instrument.HasNetQuantity ? instrument.NetQuantity.ToString() : "absent")} buy_qty={(instrument.HasBuyQty ? instrument.BuyQty.ToString() : "absent")} sell_qty={(instrument.HasSellQty ? instrument.SellQty.ToString() : "absent")} open_position_quantity={(instrument.HasOpenPositionQuantity ? instrument.OpenPositionQuantity.ToString() : "absent")}");
            var before = Book.Position(instrument.AccountId, instrument.Symbol);
            Book.Apply(instrument);
            // Only live changes of net or average price are logged; snapshots were logged above.
            if (!instrument.IsSnapshot && Book.Position(instrument.AccountId, instrument.Symbol) is { } after
                && (before?.Net != after.Net || before.AvgPrice != after.AvgPrice))
                _log.Log("info", FormattableString.Invariant($"position {instrument.AccountId} {instrument.Symbol} : net {before?.Net ?? 0:+0;-0;0} → {after.Net:+0;-0;0}, prix du fournisseur {before?.AvgPrice ?? 0} → {after.AvgPrice}"));
            CancelOrphanExits(instrument);
        }
        else if (msg.Message is AccountPnLPositionUpdate account)
        {
            Book.Apply(account);
            // Every account P&L update re-checks the limits.
            CheckLimits();
        }
        else return;
        Changed?.Invoke();
    }

    /// <summary>
    /// Reads the accounts' current risk settings and subscribes to their updates.
    /// Best-effort: a failed read is logged and the login goes on.
    /// </summary>
    private async Task LoadRiskAsync(WeltenoConnection conn, ResponseLoginInfo info, IReadOnlyList<TradingAccount> accounts, CancellationToken ct)
    {
        // All accounts in one request, so every account's risk rows come back
        // instead of one round trip per account.
        try
        {
            var responses = await conn.RequestAsync(new RequestAccountRmsInfo
            {
                TemplateId = 304,
                FcmId = info.FcmId,
                IbId = info.IbId,
                UserType = RequestAccountRmsInfo.Types.UserType.Trader,
            }, _timeout, ct).ConfigureAwait(false);
            foreach (var risk in responses.OfType<ResponseAccountRmsInfo>()
                         .Where(r => !string.IsNullOrEmpty(r.AccountId)))
                Book.ApplyRisk(risk.AccountId, risk);
        }
        catch (Exception ex) when (ex is WeltenoException or TimeoutException)
        {
            _log.Log("warn", $"risque des comptes : {ex.Message}");
        }

        foreach (var account in accounts)
        {
            try
            {
                await conn.RequestAsync(new RequestAccountRmsUpdates
                {
                    TemplateId = 3508,
                    FcmId = account.FcmId,
                    IbId = account.IbId,
                    AccountId = account.AccountId,
                    Request = "subscribe",
                    UpdateBits = 1,
                }, _timeout, ct).ConfigureAwait(false);
            }
            catch (Exception ex) when (ex is WeltenoException or TimeoutException)
            {
                _log.Log("warn", $"seuil de liquidation {account.AccountId} : {ex.Message}");
            }
            // Logged whether the subscription went through or not.
            _log.Log("info", $"risque {account.AccountId} à la connexion : {RiskText(account.AccountId)}");
        }
    }

    /// <summary>The account's risk settings as the logs show them: the value per
    /// reported field, or that none was reported.</summary>
    private string RiskText(string account)
    {
        var risk = Book.Risk(account);
        return risk.Count == 0 ? "aucun champ" : string.Join(", ", risk.Select(kv => $"{kv.Key}={kv.Value}"));
    }

    private void Refused(string text)
    {
        // A subscribed handler takes the message instead of the log, never both.
        if (Message is { } handler) handler(text);
        else _log.Log("warn", text);
    }

    public async ValueTask DisposeAsync()
    {
        // The order connection is closed first; a failure there skips closing the PnL connection.
        await _orderClient.DisposeAsync().ConfigureAwait(false);
        await _pnlClient.DisposeAsync().ConfigureAwait(false);
    }
}
