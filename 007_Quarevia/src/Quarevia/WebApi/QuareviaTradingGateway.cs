/*
 * Connects the application's trading gateway to a QUAREVIA session. When a session is ready it
 * reloads the tradable accounts and opens one trade subscription. Each server message then updates
 * Book with orders, fills, positions and account summaries, settles pending requests and checks
 * the daily limits. Submit, modify and cancel all go through SendAsync. SendAsync registers a
 * completion source under the client order id and waits until OnOrder completes it, a reject or a
 * lost connection faults it, or the timeout expires. Plain dictionaries and fields are read and
 * written under _gate. Orders are accepted only once the order snapshot of the current
 * subscription has arrived.
 */
using System.Collections.Concurrent;
using System.Linq;
using WebAPI2;
using TradeRouting2;
using Order2;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using OrderRequest = Welteno.MarketData.Trading.OrderRequest;

namespace Quarevia.WebApi;

/// <summary>Le sous-ensemble de FIX TradeCapture que Welteno sait faire, porté par QUAREVIA.</summary>
public sealed class QuareviaTradingGateway : ITradingGateway, IAsyncDisposable
{
    /// <summary>
    /// Supplies events, request ids and transport. The session and message handlers attached in the
    /// constructor are removed in DisposeAsync.
    /// </summary>
    private readonly QuareviaClient _client;
    private readonly ILogSink _log;
    private readonly string _system;
    /// <summary>
    /// How long SendAsync waits for a server answer before the wait becomes a
    /// TradingRefusedException; 15 seconds when not given.
    /// </summary>
    private readonly TimeSpan _timeout;
    /// <summary>
    /// Time source for client order ids, order timestamps and the session start used by limit
    /// latches. At and CancelOrphanExits read the system clock instead.
    /// </summary>
    private readonly Func<DateTimeOffset> _clock;

    /// <summary>
    /// Receives every state change read from messages; limits, exits and flattening read positions,
    /// orders and day P&amp;L back from it.
    /// </summary>
    public TradingBook Book { get; } = new();
    /// <summary>
    /// Ready calls this before a submit or modify; a non-null text refuses the order with that
    /// text. The default allows every account.
    /// </summary>
    public Func<TradingAccount, string?> AccessProblem { get; set; } = _ => null;

    public QuareviaTradingGateway(
        QuareviaClient client, string system, ILogSink? log = null,
        TimeSpan? timeout = null, Func<DateTimeOffset>? clock = null)
    {
        _client = client;
        _system = system;
        _log = log ?? NullLogSink.Instance;
        _timeout = timeout ?? TimeSpan.FromSeconds(15);
        _clock = clock ?? (() => DateTimeOffset.UtcNow);

        // Runs on every session ready, reconnects included, so accounts are reloaded and the
        // subscription is renewed each time.
        _client.SessionReady += OnSessionReadyAsync;
        _client.MessageReceived += OnMessage;
        // Clearing both flags keeps OrdersReady and PositionsReady false until a new snapshot
        // completes. Faulting every pending wait makes SendAsync callers return now instead of
        // after the timeout, and SendAsync's finally then removes their entries.
        _client.ConnectionLost += _ =>
        {
            _ordersReady = false;
            _positionsReady = false;
            // Les demandes en vol ne recevront jamais leur réponse : on rend la main.
            foreach (var pending in _waiting.Values)
                pending.TrySetException(new TradingRefusedException(Lang.T("Connexion QUAREVIA perdue avant la réponse : vérifie l'ordre avant d'en renvoyer un.")));
            Changed?.Invoke();
        };
    }

    public string System => _system;

    public event Action? Changed;
    public event Action<string>? Message;
    public event Action<string>? ModificationRefused;
    public event Action<string>? LoginDead;
    public event Action<string, int, IReadOnlyList<DateOnly>>? PastDaysReplayed;
    public event Action<string, DateTimeOffset, string>? LimitLatched;

    /// <summary>
    /// The same values are sent in the subscription and looked for in snapshot completions; only
    /// the order and position scopes set a ready flag.
    /// </summary>
    private const uint OrderScope = 1, PositionScope = 2, AccountScope = 4;

    /// <summary>
    /// Maps the displayed account id to the numeric QUAREVIA id put on outgoing orders.
    /// _accountNames is the reverse map used on incoming statuses. Both are rebuilt together under
    /// _gate.
    /// </summary>
    private readonly Dictionary<string, int> _accountIds = [];
    private readonly Dictionary<int, string> _accountNames = [];
    /// <summary>
    /// Filled by Learn, one map by contract id and one by symbol; a new session does not clear
    /// them.
    /// </summary>
    private readonly ConcurrentDictionary<uint, Contract> _contracts = new();
    private readonly ConcurrentDictionary<string, Contract> _bySymbol = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// Keyed by chain order id, the basket string handed to callers. Holds the ids that modify and
    /// cancel need. It is emptied on each session ready, so a basket works again only after its
    /// status comes back.
    /// </summary>
    private readonly Dictionary<string, Chain> _chains = new();
    /// <summary>
    /// Client order id to the completion awaited by SendAsync. _requests maps request id to client
    /// order id, because a request reject carries only the request id.
    /// </summary>
    private readonly ConcurrentDictionary<string, TaskCompletionSource<string>> _waiting = new();
    private readonly ConcurrentDictionary<uint, string> _requests = new();
    /// <summary>
    /// Guards the plain dictionaries, the account list, the selected account and the limits.
    /// </summary>
    private readonly object _gate = new();
    private List<TradingAccount> _accounts = [];
    private RiskLimits _limits = new(null, null);
    /// <summary>
    /// Per account: the session start when a limit was hit, and the reason. An entry counts only
    /// while that session is current, so it lapses at the next session without being removed.
    /// </summary>
    private readonly Dictionary<string, (DateTimeOffset Session, string Reason)> _latched = new();
    /// <summary>
    /// Exit baskets tracked per account and symbol, cancelled once that position is flat.
    /// </summary>
    private readonly Dictionary<(string Account, string Symbol), List<string>> _exits = [];
    /// <summary>
    /// Last time a cancel was sent for a tracked exit basket, used to space out retries.
    /// </summary>
    private readonly Dictionary<string, DateTime> _exitCancels = [];
    private TradingAccount? _account;
    /// <summary>
    /// Set from the message handler and read by callers on other threads.
    /// </summary>
    private volatile bool _ordersReady;
    private volatile bool _positionsReady;
    /// <summary>
    /// Id of the latest trade subscription; subscription statuses and snapshot completions carrying
    /// another id are ignored.
    /// </summary>
    private uint _subscriptionId;
    /// <summary>
    /// Incremented atomically by NewClOrderId so two ids made in the same millisecond still differ.
    /// </summary>
    private int _nextClOrder;

    public IReadOnlyList<TradingAccount> Accounts
    {
        // Returns the list itself. A session reload swaps in a new list instead of mutating it, so
        // a caller's enumeration stays stable.
        get { lock (_gate) return _accounts; }
    }
    public TradingAccount? Account => _account;
    public bool OrdersReady => _ordersReady && _client.IsLoggedIn;
    /// <summary>
    /// Needs only a login and some account, not the order snapshot that OrdersReady waits for.
    /// </summary>
    public bool CanCancel => _client.IsLoggedIn && _accounts.Count > 0;
    public bool PositionsReady => _positionsReady && _client.IsLoggedIn;

    /// <summary>
    /// When the client is already logged in, the SessionReady event has already fired, so setup
    /// runs now; otherwise the event will start it.
    /// </summary>
    public Task StartAsync() =>
        _client.IsLoggedIn ? OnSessionReadyAsync(CancellationToken.None) : Task.CompletedTask;

    /// <summary>
    /// QUAREVIA sends positions through the trade subscription, so a fresh subscription brings a
    /// fresh snapshot. It is awaited for at most <paramref name="timeout"/>; past that the caller
    /// goes on with the positions as they stand.
    /// </summary>
    public async Task RefreshAsync(TimeSpan timeout)
    {
        // Nothing to refresh without a login.
        if (!_client.IsLoggedIn) return;
        // One token bounds both the setup requests and the polling below.
        using var cts = new CancellationTokenSource(timeout);
        try
        {
            // Setup resets both flags and subscribes again. The loop polls every 50 ms until the
            // position snapshot completes, and stops at once when no account exists, because then
            // no subscription is sent.
            await OnSessionReadyAsync(cts.Token).ConfigureAwait(false);
            while (!PositionsReady && Accounts.Count > 0) await Task.Delay(50, cts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException) when (cts.IsCancellationRequested)
        {
            // Only the timeout's own cancellation lands here; the method returns normally with the
            // positions as they were.
            _log.Log("warn", $"QUAREVIA : positions non relues en {timeout.TotalSeconds:0} s");
        }
    }

    public void SelectAccount(string accountId)
    {
        // An unknown id keeps the current selection.
        lock (_gate) _account = _accounts.FirstOrDefault(a => a.AccountId == accountId) ?? _account;
        Changed?.Invoke();
    }

    private async Task OnSessionReadyAsync(CancellationToken ct)
    {
        // Cleared first so no order goes out against the previous session's state during the
        // reload.
        _ordersReady = false;
        _positionsReady = false;
        try
        {
            // Flattens brokerages, then sales series, then accounts, keeping the accounts that are
            // neither view-only nor unauthorized; each pairs a TradingAccount with its numeric id.
            var reports = await _client.RequestAsync(r => r.AccountsRequest = new TradingAccount2.AccountsRequest(), ct).ConfigureAwait(false);
            var pairs = new List<(TradingAccount Account, int NumericId)>();
            foreach (var b in reports.Select(r => r.AccountsReport).OfType<TradingAccount2.AccountsReport>().SelectMany(r => r.Brokerages))
                foreach (var series in b.SalesSeries)
                    foreach (var a in series.Accounts.Where(a => !a.IsViewOnly && !a.IsUnauthorized))
                        pairs.Add((new TradingAccount(b.Name, series.Number, a.BrokerageAccountNumber, a.Name), a.AccountId));
            lock (_gate)
            {
                _accounts = [.. pairs.Select(p => p.Account)];
                _accountIds.Clear();
                _accountNames.Clear();
                foreach (var (account, numeric) in pairs)
                {
                    _accountIds[account.AccountId] = numeric;
                    _accountNames[numeric] = account.AccountId;
                }
                // Keeps the previous selection when its id is still listed, else takes the first
                // account, else null.
                _account = _accounts.FirstOrDefault(a => a.AccountId == _account?.AccountId) ?? _accounts.FirstOrDefault();
                _chains.Clear();
            }
            // Orders from the previous session are dropped; the new snapshot lists the working
            // ones again.
            Book.ClearOrders();
            _log.Log("info", $"QUAREVIA : {pairs.Count} compte(s) de trading");
            // With no account nothing is subscribed, so both ready flags stay false.
            if (pairs.Count == 0)
            {
                Message?.Invoke(Lang.T("QUAREVIA ne donne aucun compte de trading à cet identifiant : marché seulement."));
                Changed?.Invoke();
                return;
            }

            // On ne deviendra "prêt pour les ordres" qu'une fois l'instantané reçu,
            // scope par scope. Le scope 4 (résumé de compte) est demandé au passage :
            // sans lui pas de solde.
            _subscriptionId = _client.NextRequestId();
            // Subscribes to the order, position and account scopes together, with the account
            // summary fields listed in SummaryFields.
            var subscription = new TradeSubscription
            {
                Id = _subscriptionId,
                Subscribe = true,
                PublicationType = 4,
                SubscriptionScopes = { OrderScope, PositionScope, AccountScope },
                AccountSummaryParameters = new AccountSummaryParameters { RequestedFields = { SummaryFields } },
            };
            // Readiness is not set here; it comes later from the snapshot completions handled in
            // OnMessage.
            await _client.SendAsync(new ClientMsg { TradeSubscriptions = { subscription } }, ct).ConfigureAwait(false);
            Changed?.Invoke();
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            // Runs from an event handler, so failures are reported through the log and Message,
            // not thrown; cancellation still reaches RefreshAsync.
            _log.Log("error", "QUAREVIA, comptes de trading : " + e.Message);
            Message?.Invoke(Lang.T($"QUAREVIA : comptes de trading non lus ({e.Message})."));
        }
    }

    /// <summary>
    /// Handles, in order, subscription errors, snapshot completions, request rejects, order
    /// statuses, positions and account summaries. Limits are checked and Changed raised only when
    /// something other than a reject was applied.
    /// </summary>
    private void OnMessage(ServerMsg message)
    {
        var changed = false;
        // Only failures of the current subscription are reported; a status code of zero is
        // ignored.
        foreach (var s in message.TradeSubscriptionStatuses.Where(s => s.Id == _subscriptionId && s.StatusCode != 0))
        {
            var details = s.Details is { HasText_: true, Text_: var t } ? t : Lang.T("sans précision");
            _log.Log("error", $"QUAREVIA, abonnement aux ordres refusé (code {s.StatusCode}) : {details}");
            Message?.Invoke(Lang.T($"QUAREVIA refuse l'abonnement aux ordres et positions (code {s.StatusCode}) : {details}"));
        }
        // A completion that lists only the account scope sets neither flag but still counts as a
        // change.
        foreach (var complete in message.TradeSnapshotCompletions.Where(c => c.SubscriptionId == _subscriptionId))
        {
            if (complete.SubscriptionScopes.Contains(OrderScope)) _ordersReady = true;
            if (complete.SubscriptionScopes.Contains(PositionScope)) _positionsReady = true;
            _log.Log("info", $"QUAREVIA : instantané reçu ({string.Join(", ", complete.SubscriptionScopes)}), ordres {(_ordersReady ? "prêts" : "en attente")}, positions {(_positionsReady ? "prêtes" : "en attente")}");
            changed = true;
        }
        foreach (var reject in message.OrderRequestRejects)
        {
            var details = reject.Details is { HasText_: true, Text_: var t } ? t : reject.HasTextMessage ? reject.TextMessage : Lang.T("sans précision");
            var what = Lang.T($"QUAREVIA refuse la demande (code {reject.RejectCode}) : {details}");
            _log.Log("warn", what);
            // A reject is matched through request id, then client order id, to the waiting caller,
            // who gets the exception. With no waiter, for example after the timeout, the reject
            // goes out through Message.
            if (_requests.TryRemove(reject.RequestId, out var cl) && _waiting.TryRemove(cl, out var task)) task.TrySetException(new TradingRefusedException(what));
            else Message?.Invoke(what);
        }

        foreach (var status in message.OrderStatuses)
        {
            OnOrder(status);
            changed = true;
        }
        foreach (var status in message.PositionStatuses)
        {
            OnPosition(status);
            changed = true;
        }
        // Summaries without an account id or for an unknown account are skipped.
        foreach (var summary in message.AccountSummaryStatuses.Where(s => s.HasAccountId))
        {
            if (NameOf(summary.AccountId) is not {} accountName) continue;
            // Realized and unrealized P&L are added when either is present, a missing one counting
            // as zero: ProfitLoss 120 with no unrealized gives 120. With neither present, null is
            // passed.
            var profit = summary.HasProfitLoss || summary.HasUnrealizedProfitLoss
                ? (summary.HasProfitLoss ? summary.ProfitLoss : 0) + (summary.HasUnrealizedProfitLoss ? summary.UnrealizedProfitLoss : 0) : (double?)null;
            Book.SetAccount(accountName, summary.HasCurrentBalance ? summary.CurrentBalance : null, summary.HasPurchasingPower ? summary.PurchasingPower : null, profit);
            changed = true;
        }
        // A message that held only rejects or subscription errors changes nothing here.
        if (!changed) return;
        CheckLimits();
        Changed?.Invoke();
    }

    /// <summary>
    /// Null for a numeric id not seen in the last account load; callers drop such statuses.
    /// </summary>
    private string? NameOf(int accountId) { lock (_gate) return _accountNames.GetValueOrDefault(accountId); }

    /// <summary>Un décimal QUAREVIA vaut Significand × 10^Exponent.</summary>
    private static long Quantity(Quarevia.Decimal d) =>
        d is null ? 0 : (long)Math.Round(d.Significand * Math.Pow(10, d.Exponent));
    /// <summary>
    /// The opposite conversion to the one above, using exponent 0. On the way in, Significand 25
    /// with Exponent -1 gives 2.5, which Math.Round turns into 2; a null decimal gives 0.
    /// </summary>
    private static Quarevia.Decimal Quantity(long q) => new() { Significand = q, Exponent = 0 };

    /// <summary>
    /// The first metadata seen for a contract id is kept; later metadata for that id is not read
    /// again.
    /// </summary>
    private Contract? Learn(Metadata2.ContractMetadata? md)
    {
        if (md is null) return null;
        if (_contracts.TryGetValue(md.ContractId, out var known)) return known;
        var mt = md.HasContractSymbol ? md.ContractSymbol : md.DialectContractSymbol;
        var product = QuareviaSymbols.ProductOf(mt);
        // A CME-style symbol is built when one can be made, otherwise the QUAREVIA symbol is used as it
        // is. _bySymbol is keyed by this value, so order requests must use the same form.
        var symbol = QuareviaSymbols.CmeSymbol(product, md.HasMaturityMonthYear ? md.MaturityMonthYear : null) ?? mt;
        // Exchange comes from InstrumentCatalog, else from Instruments, else from the default
        // string.
        var exchange = InstrumentCatalog.Find(product)?.Exchange ?? Instruments.Find(product)?.Exchange ?? "CME";
        var contract = new Contract(md.ContractId, symbol, exchange, md.CorrectPriceScale);
        _contracts[md.ContractId] = contract;
        _bySymbol[symbol] = contract;
        return contract;
    }

    /// <summary>
    /// Any type other than market, stop or stop-limit is treated as Limit.
    /// </summary>
    private static OrderKind KindOf(uint type) =>
        (Order.Types.OrderType)type switch
        {
            Order.Types.OrderType.Mkt => OrderKind.Market,
            Order.Types.OrderType.Stp => OrderKind.StopMarket,
            Order.Types.OrderType.Stl => OrderKind.StopLimit,
            _ => OrderKind.Limit,
        };

    /// <summary>
    /// A missing timestamp is replaced by the current system time.
    /// </summary>
    private static DateTimeOffset At(Google.Protobuf.WellKnownTypes.Timestamp? t) =>
        t is not null ? t.ToDateTimeOffset() : DateTimeOffset.UtcNow;

    /// <summary>
    /// Applies one order status. Metadata is learned first so that the contract of this same status
    /// resolves. Statuses without an order, for an unknown account or on an unknown contract are
    /// dropped.
    /// </summary>
    private void OnOrder(OrderStatus status)
    {
        foreach (var m in status.ContractMetadata) Learn(m);
        if (status.Order is not { } order || NameOf(status.AccountId) is not {} account) return;
        if (!_contracts.TryGetValue(order.ContractId, out var contract))
        {
            _log.Log("warn", $"QUAREVIA : ordre {status.ChainOrderId} sur un contrat inconnu ({order.ContractId}), ignoré");
            return;
        }

        // The chain order id is the basket id used by Book, the chains and every public method.
        var basket = status.ChainOrderId;
        // Une sortie d'un bracket retrouve le panier de son entrée par le lien posé à l'envoi.
        string? parentBasket = null;
        lock (_gate)
        {
            // Each status overwrites OrderId and AccountId, so modify and cancel use the latest
            // values.
            if (!_chains.TryGetValue(basket, out var chain)) _chains[basket] = chain = new();
            chain.OrderId = status.OrderId;
            chain.AccountId = status.AccountId;
            // An empty client order id keeps the previous one.
            if (order.ClOrderId.Length > 0) chain.ClOrderId = order.ClOrderId;
            // Only bracket entries have a key here, set to an empty string before sending; the
            // entry's first status stores its real basket.
            if (_basketOfEntry.ContainsKey(order.ClOrderId)) _basketOfEntry[order.ClOrderId] = basket;
            // ParentCl is set once from the link SubmitAsync wrote. parentBasket is set only once
            // the entry's basket is known, otherwise the exit is shown without a parent.
            if (chain.ParentCl is null && _parentCl.TryGetValue(order.ClOrderId, out var p))
                chain.ParentCl = p;
            if (chain.ParentCl is not null
                && _basketOfEntry.TryGetValue(chain.ParentCl, out var owner) && owner.Length > 0)
                parentBasket = owner;
        }
        // Any client order id in this status, on the order or on a transaction, completes its
        // waiting request with the basket. A modify or cancel therefore finishes when a status
        // carries its new id, and TryRemove completes each wait once.
        foreach (var tx in status.TransactionStatuses.Select(t => t.ClOrderId).Append(order.ClOrderId))
            if (tx.Length > 0 && _waiting.TryRemove(tx, out var task)) task.TrySetResult(basket);

        // Les ordres en cours au moment de la connexion arrivent avec is_snapshot : ce ne sont
        // pas des évènements.
        bool snapshot = status.HasIsSnapshot && status.IsSnapshot;
        var kind = KindOf(order.OrderType);
        // Side 1 is buy; every other value is sell.
        var side = order.Side == 1 ? OrderSide.Buy : OrderSide.Sell;
        foreach (var tx in status.TransactionStatuses)
        {
            // Status 11 means executed. Each trade becomes one fill keyed "quarevia|" plus the trade
            // id, so the same trade repeated in a later status gives the same key. The last flag
            // marks fills coming from stop orders.
            if (tx.Status == 11) // executed : chaque trade est un fill
            {
                // Fills marked as coming from a stop use the kind of the parent order, not of the
                // trade.
                foreach (var trade in tx.Trades)
                    Book.AddFill(new FillInfo(account, contract.Symbol, trade.Side == 1 ? OrderSide.Buy : OrderSide.Sell, Quantity(trade.Qty),
                        trade.PriceCorrect, At(trade.TradeUtcTimestamp), "quarevia|" + trade.TradeId, 0, null, true), snapshot, kind is OrderKind.StopMarket or OrderKind.StopLimit);
                continue;
            }
            // Refusals inside a snapshot are past events and are not reported again.
            if (!snapshot && tx.Status is 7 or 10) // refus d'annulation (7) ou de modification (10)
            {
                var text = tx.HasTextMessage ? tx.TextMessage : Lang.T("sans précision");
                var what = tx.Status == 10 ? Lang.T($"QUAREVIA refuse la modification de l'ordre {basket} : {text}") : Lang.T($"QUAREVIA refuse l'annulation de l'ordre {basket} : {text}");
                _log.Log("warn", what);
                Message?.Invoke(what);
                if (tx.Status == 10) ModificationRefused?.Invoke(basket);
            }
        }

        // Filled, Cancelled, Expired and Rejected end the order in Book. Suspended leaves it as it
        // is. Every other status writes it back as a working order with its status name.
        switch ((Shared1.OrderStatus.Types.Status)status.Status)
        {
            case Shared1.OrderStatus.Types.Status.Filled:
                Book.EndOrder(basket, null, snapshot);
                break;
            case Shared1.OrderStatus.Types.Status.Cancelled or Shared1.OrderStatus.Types.Status.Expired:
                Book.EndOrder(basket, OrderSignal.Canceled, snapshot);
                break;
            case Shared1.OrderStatus.Types.Status.Rejected:
                Book.EndOrder(basket, OrderSignal.Rejected, snapshot);
                // A rejection seen in a snapshot ends the order without a message.
                if (snapshot) break;
                var why = Lang.T($"Ordre refusé par QUAREVIA : {(status.HasRejectMessage ? status.RejectMessage : Lang.T("sans précision"))}");
                _log.Log("warn", why);
                Message?.Invoke(why);
                break;
            case Shared1.OrderStatus.Types.Status.Suspended:
                break;
            default:
                // Scaled prices go back to real prices through the contract scale: 18250 at a
                // scale of 0.25 gives 4562.5.
                var limit = order.HasScaledLimitPrice ? order.ScaledLimitPrice * contract.Scale : (double?)null;
                var stop = order.HasScaledStopPrice ? order.ScaledStopPrice * contract.Scale : (double?)null;
                Book.SetOrder(new WorkingOrder(basket, account, contract.Symbol, contract.Exchange, side, kind,
                    Quantity(order.Qty), Quantity(status.FillQty), limit, stop, parentBasket, 0), snapshot, At(status.StatusUtcTimestamp), ((Shared1.OrderStatus.Types.Status)status.Status).ToString());
                break;
        }
    }

    /// <summary>
    /// Net is the signed sum of the open lots, and the average price is weighted by their unsigned
    /// sizes. Long 2 at 100 and long 1 at 103 give net 3 at 101. No lots gives net 0 at price 0.
    /// </summary>
    private void OnPosition(PositionStatus p)
    {
        var contract = Learn(p.ContractMetadata) ?? _contracts.GetValueOrDefault(p.ContractId);
        if (contract is null || NameOf(p.AccountId) is not {} account) return;
        long net = 0;
        double cost = 0, quantity = 0;
        foreach (var pos in p.OpenPositions)
        {
            var q = Quantity(pos.Qty);
            net += pos.IsShort ? -q : q;
            cost += q * pos.PriceCorrect;
            quantity += q;
        }
        Book.SetPosition(new PositionInfo(account, contract.Symbol, net, quantity > 0 ? cost / quantity : 0, 0, 0, contract.Exchange));
        // Only a live update to flat cancels the tracked exits; a flat snapshot does not.
        if (net == 0 && !(p.HasIsSnapshot && p.IsSnapshot)) CancelOrphanExits(account, contract.Symbol);
    }

    // --- limites journalières ---

    public void SetLimits(RiskLimits limits)
    {
        // New limits clear every latch and are checked again at once against the current P&L.
        lock (_gate) { _limits = limits; _latched.Clear(); }
        CheckLimits();
    }

    /// <summary>Plafond touché pour le compte sélectionné (null tant qu'aucun n'a sauté).</summary>
    public string? LimitReached => _account is { } a ? LimitReachedOn(a.AccountId) : null;

    /// <summary>
    /// A latch counts only if its session equals the current session start from the injected clock.
    /// </summary>
    public string? LimitReachedOn(string account)
    {
        lock (_gate)
            return _latched.TryGetValue(account, out var v) && v.Session == ContractChain.CurrentSessionStart(_clock())
                ? v.Reason
                : null;
    }

    /// <summary>Restaure un verrou de plafond déjà posé pour une séance.</summary>
    public void RestoreLatch(string account, DateTimeOffset session, string reason)
    {
        // A restored latch for a past session is kept but ignored by LimitReachedOn.
        lock (_gate) _latched[account] = (session, reason);
    }

    /// <summary>Motif de refus d'une entrée sur ce compte, selon les plafonds.</summary>
    private string? EntryProblem(TradingAccount account, OrderRequest request)
    {
        // With no loss or gain limit, every entry passes. Otherwise the checks run in this order:
        // a reduction passes, then a latch refuses, then unknown P&L refuses.
        RiskLimits limits; lock (_gate) limits = _limits;
        if (limits.MaxDailyLoss is null && limits.MaxDailyGain is null) return null;
        // Une réduction de position passe quoi qu'il arrive.
        var open = Book.Position(account.AccountId, request.Symbol)?.Net ?? 0L;
        // A reduction is an order opposite to the position and no larger than it. With long 3,
        // selling 3 passes but selling 4 goes on to the checks because it would flip the position.
        // Book.Position is read here, not the QUAREVIA account id.
        if (open != 0 && (open > 0) == (request.Side == OrderSide.Sell) && request.Quantity <= Math.Abs(open)) return null;
        // A latched limit refuses every entry that does not reduce the position.
        if (LimitReachedOn(account.AccountId) is { } reason) return reason;
        // With positions not yet loaded or no day P&L, the order is refused rather than sent
        // unwatched.
        if (!PositionsReady || Book.DayPnl(account.AccountId) is null)
            return Lang.T("P&L indisponible : les plafonds journaliers ne sont pas surveillés, nouvelle entrée refusée.");
        return null;
    }

    /// <summary>
    /// Accounts without a day P&amp;L are skipped. Logging, events and cancellation run outside the
    /// lock once the latch is written.
    /// </summary>
    private void CheckLimits()
    {
        foreach (var account in Accounts)
        {
            // The session start is read per account, so an account checked after a session
            // boundary is compared with the new session.
            if (Book.DayPnl(account.AccountId) is not { } pnl) continue;
            var session = ContractChain.CurrentSessionStart(_clock());
            string? reason = null;
            lock (_gate)
            {
                // Un seul verrou par séance : recalculer à chaque fill réécrirait la raison.
                if (_latched.TryGetValue(account.AccountId, out var v) && v.Session == session) continue;
                // The loss limit is compared with its negative absolute value, so 500 and -500
                // behave alike: a P&L of -520 latches. The gain limit is checked only if the loss
                // limit did not trigger.
                if (_limits.MaxDailyLoss is { } loss && pnl <= -Math.Abs(loss))
                    reason = $"Perte journalière maximale atteinte ({pnl:0.00}) : plus de nouvelle entrée pour cette séance.";
                else if (_limits.MaxDailyGain is { } gain && pnl >= gain)
                    reason = $"Gain journalier maximal atteint ({pnl:0.00}) : plus de nouvelle entrée pour cette séance.";
                if (reason is null) continue;
                // Written before the cancellations, so a new fill in this session cannot latch
                // again or change the reason.
                _latched[account.AccountId] = (session, reason);
            }
            _log.Log("warn", reason);
            LimitLatched?.Invoke(account.AccountId, session, reason);
            Message?.Invoke(reason);
            // Not awaited. Cancel failures of the caught kinds come back through Message from
            // CancelEntriesAsync.
            _ = CancelEntriesAsync(account);
        }
    }

    /// <summary>Annule toute entrée encore active sur le compte, sur tous les contrats.</summary>
    private async Task CancelEntriesAsync(TradingAccount account)
    {
        // Orders on a flat symbol, or on the same side as the position, count as entries and are
        // cancelled one by one.
        foreach (var order in Book.Orders(account.AccountId))
        {
            // Un ordre de sens contraire à la position la réduit : c'est une sortie, on la laisse.
            var net = Book.Position(account.AccountId, order.Symbol)?.Net ?? 0L;
            // Example: long 2 with a working sell is kept; the same position with a working buy is
            // cancelled.
            if (net != 0 && (net > 0) == (order.Side == OrderSide.Sell)) continue;
            try { await CancelAsync(order.BasketId, account.AccountId).ConfigureAwait(false); }
            catch (Exception e) when (e is TradingRefusedException or QuareviaException or TimeoutException or OperationCanceledException)
            { Message?.Invoke(Lang.T($"Ordre {order.BasketId} non annulé au plafond : {e.Message}")); }
        }
    }

    // --- ordres ---

    private TradingAccount Find(string? accountId)
    {
        // A null id means the selected account; an unknown id, or no selection, refuses.
        lock (_gate)
        {
            var account = accountId is null ? _account : _accounts.FirstOrDefault(a => a.AccountId == accountId);
            return account
                ?? throw new TradingRefusedException(accountId is null ? Lang.T("Aucun compte de trading disponible.") : Lang.T($"Compte {accountId} non connecté."));
        }
    }

    /// <summary>
    /// The indexer throws for an account missing from the map, so callers run Ready first.
    /// </summary>
    private int IdOf(TradingAccount account) { lock (_gate) return _accountIds[account.AccountId]; }

    /// <summary>
    /// Id made of the clock in hexadecimal milliseconds and a per-instance counter.
    /// </summary>
    private string NewClOrderId()
    {
        var n = Interlocked.Increment(ref _nextClOrder);
        return $"sx{_clock().ToUnixTimeMilliseconds():x}-{n}";
    }

    private async Task<Contract> ResolveAsync(string symbol, CancellationToken ct)
    {
        // Symbols already learned come from the cache under the same form Learn built them in.
        if (!_bySymbol.TryGetValue(symbol, out var contract))
        {
            var product = Welteno.MarketData.Instruments.ProductOfSymbol(symbol);
            if (product is null) throw new TradingRefusedException(Lang.T($"Contrat {symbol} inconnu."));
            // The QUAREVIA request symbol is derived from the product and symbol for today's UTC
            // date; when no form can be made the order is refused.
            var asked = QuareviaSymbols.ContractRequest(product, symbol, DateOnly.FromDateTime(_clock().UtcDateTime));
            if (asked is null) throw new TradingRefusedException(Lang.T($"Contrat {symbol} inconnu."));
            var reports = await _client.RequestAsync(r => r.SymbolResolutionRequest = new Metadata2.SymbolResolutionRequest { Symbol = asked }, ct).ConfigureAwait(false);
            // The last report that carries metadata wins; when none carries it the order is
            // refused.
            var md = reports.Select(r => r.SymbolResolutionReport?.ContractMetadata).LastOrDefault(m => m is not null)
                ?? throw new TradingRefusedException(Lang.T($"QUAREVIA ne connaît pas {asked} : ordre non envoyé."));
            contract = Learn(md)!;
        }
        return contract;
    }

    /// <summary>
    /// Checks, in order, the account access rule, the order snapshot and login, then whether the
    /// account still has a numeric id.
    /// </summary>
    private void Ready(TradingAccount account)
    {
        if (AccessProblem(account) is { } problem) throw new TradingRefusedException(problem);
        if (!OrdersReady) throw new TradingRefusedException(Lang.T("Connexion QUAREVIA pas prête pour les ordres : ordre non envoyé."));
        if (!_accountIds.ContainsKey(account.AccountId)) throw new TradingRefusedException(Lang.T($"Compte {account.AccountId} non connecté."));
    }

    private async Task<string> SendAsync(Order2.OrderRequest request, string clOrderId, string what, CancellationToken ct)
    {
        // Continuations run asynchronously so completing from the message handler does not run the
        // caller's code on that thread.
        var pending = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
        // Registered before sending so a status or reject arriving before the await still finds
        // its waiter.
        _waiting[clOrderId] = pending;
        _requests[request.RequestId] = clOrderId;
        try
        {
            await _client.SendAsync(new ClientMsg { OrderRequests = { request } }, ct).ConfigureAwait(false);
            // The timeout turns into a refusal saying the request may have left. A cancelled token
            // passes through as OperationCanceledException.
            return await pending.Task.WaitAsync(_timeout, ct).ConfigureAwait(false);
        }
        catch (TimeoutException)
        {
            throw new TradingRefusedException(Lang.T($"QUAREVIA n'a pas répondu en {_timeout.TotalSeconds:0} s ({what}) : la demande est peut-être partie, vérifie avant de recommencer."));
        }
        catch (QuareviaException e)
        {
            throw new TradingRefusedException(Lang.T($"{what} non envoyé : {e.Message}"));
        }
        finally
        {
            // A status or reject arriving after the wait ends finds no entry; a late reject then
            // goes out through Message.
            _waiting.TryRemove(clOrderId, out _);
            _requests.TryRemove(request.RequestId, out _);
        }
    }

    /// <summary>
    /// Validates the account, quantity and unsupported options, then the limits, before resolving
    /// the contract and building either a plain order or a bracket with one or two exits.
    /// </summary>
    public async Task<string> SubmitAsync(OrderRequest request, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        Ready(account);
        // Zero and negative quantities are refused.
        if (request.Quantity <= 0) throw new TradingRefusedException(Lang.T("Quantité invalide."));
        if (request.TrailTicks > 0) throw new TradingRefusedException(Lang.T("Le stop suiveur ne passe pas encore par QUAREVIA."));
        if (request.Bracket is { } brk)
        {
            if (brk.StopTicks <= 0 && brk.TargetTicks <= 0)
                throw new TradingRefusedException(Lang.T("Bracket sans stop ni objectif."));
            if (brk.TrailTriggerTicks > 0 || brk.BreakEvenTriggerTicks > 0)
                throw new TradingRefusedException(Lang.T("Le stop suiveur et le point mort d'un bracket ne passent pas encore par QUAREVIA : retire-les du bracket, ou pose l'entrée seule."));
        }

        if (EntryProblem(account, request) is { } blocked)
            throw new TradingRefusedException(blocked);

        var contract = await ResolveAsync(request.Symbol, ct).ConfigureAwait(false);
        var quareviaAccount = IdOf(account);
        var cl = NewClOrderId();
        // Holds the limit price, required for Limit and StopLimit orders.
        var type = request.Kind is OrderKind.Limit or OrderKind.StopLimit
            ? (double?)(request.Price ?? throw new TradingRefusedException(Lang.T("Ordre limite sans prix.")))
            : null;
        // A stop without Trigger falls back to Price and is refused only when both are missing.
        var trigger = request.Kind is OrderKind.StopMarket or OrderKind.StopLimit
            ? (double?)(request.Trigger ?? request.Price ?? throw new TradingRefusedException(Lang.T("Ordre stop sans déclenchement.")))
            : null;
        // Build captures quareviaAccount and contract from this method, so both must be set before
        // the first call.
        var order = Build(cl, request.Side, request.Kind, type, trigger);

        var newOrder = new Order2.OrderRequest { RequestId = _client.NextRequestId() };
        if (request.Bracket is { } bracket)
        {
            // Exits take the opposite side. dir makes the target rise above a buy and fall below a
            // sell.
            var exitSide = request.Side == OrderSide.Buy ? OrderSide.Sell : OrderSide.Buy;
            var dir = request.Side == OrderSide.Buy ? 1 : -1;
            // Stop entries measure from the trigger, others from the price; a market entry has no
            // reference, so its exits get no price.
            var reference = request.Kind is OrderKind.StopMarket or OrderKind.StopLimit ? request.Trigger ?? request.Price : request.Price;
            var tick = Welteno.MarketData.Instruments.OfSymbol(request.Symbol)?.TickSize ?? 0;
            // Buy at 4500, tick 0.25, target 8 gives 4502; stop 12 is passed as -12 and gives
            // 4497. Without a reference or a known tick the level is null and Build sets no price.
            static double? Level(int ticks, double? reference, double tick, int dir) =>
                reference is { } r && tick > 0 ? r + dir * ticks * tick : null;

            var exits = new List<Order>();
            // Exit ids reuse the entry id with a suffix, so all three can be linked back to one
            // submission.
            if (bracket.TargetTicks > 0) exits.Add(Build(cl + "-tp", exitSide, OrderKind.Limit, Level(bracket.TargetTicks, reference, tick, dir), null));
            if (bracket.StopTicks > 0) exits.Add(Build(cl + "-sl", exitSide, OrderKind.StopMarket, null, Level(-bracket.StopTicks, reference, tick, dir)));

            // The tick offsets are set on the compound as well as being used for the exit prices.
            var panier = new CompoundOrder { Type = 1, ClCompoundId = cl + "-b", IsBracket = true };
            if (bracket.TargetTicks > 0) panier.ProfitTickOffset = bracket.TargetTicks;
            if (bracket.StopTicks > 0) panier.LossTickOffset = bracket.StopTicks;
            panier.CompoundOrderEntries.Add(new CompoundOrderEntry { Order = order });
            // A single exit goes beside the entry; two exits are wrapped together in an inner
            // compound.
            if (exits.Count == 1) panier.CompoundOrderEntries.Add(new CompoundOrderEntry { Order = exits[0] });
            else
            {
                var groupe = new CompoundOrder { Type = 2, ClCompoundId = cl + "-o" };
                groupe.CompoundOrderEntries.AddRange(exits.Select(s => new CompoundOrderEntry { Order = s }));
                panier.CompoundOrderEntries.Add(new CompoundOrderEntry { CompoundOrder = groupe });
            }
            // Le lien sortie → entrée existe avant l'envoi : le statut d'une sortie peut
            // revenir avant la réponse pour l'entrée.
            lock (_gate)
            {
                // An empty basket marks an entry whose real basket is not known yet; OnOrder and
                // the line after sending fill it.
                _basketOfEntry[cl] = "";
                foreach (var s in exits) _parentCl[s.ClOrderId] = cl;
            }
            newOrder.NewCompoundOrder = new NewCompoundOrder { CompoundOrder = panier };
        }
        else newOrder.NewOrder = new NewOrder { Order = order };
        // The wait is keyed by the entry's client id, so for a bracket the returned basket is the
        // entry's.
        var quareviaBasket = await SendAsync(newOrder, cl, Lang.T("ordre"), ct).ConfigureAwait(false);
        // Stores the basket in case no status had done so yet.
        lock (_gate) if (_basketOfEntry.ContainsKey(cl)) _basketOfEntry[cl] = quareviaBasket;
        _log.Log("info", $"ordre envoyé à QUAREVIA : {account.AccountId} {request.Describe()} ({quareviaBasket})");
        return quareviaBasket;

        // Every order, exits included, carries the full requested quantity. Prices are converted
        // with Scaled, so a contract without a positive scale refuses the whole order.
        Order Build(string id, OrderSide side, OrderKind kind, double? price, double? trigger)
        {
            var o = new Order
            {
                AccountId = quareviaAccount,
                ContractId = contract.Id,
                ClOrderId = id,
                Duration = 1,
                Side = side == OrderSide.Buy ? 1u : 2u,
                Qty = Quantity(request.Quantity),
                WhenUtcTimestamp = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTimeOffset(_clock()),
                OrderType = (uint)(kind switch
                {
                    OrderKind.Market => Order.Types.OrderType.Mkt,
                    OrderKind.StopMarket => Order.Types.OrderType.Stp,
                    OrderKind.StopLimit => Order.Types.OrderType.Stl,
                    _ => Order.Types.OrderType.Lmt,
                }),
            };
            if (price is { } pr) o.ScaledLimitPrice = Scaled(pr, contract);
            if (trigger is { } tr) o.ScaledStopPrice = Scaled(tr, contract);
            return o;
        }
    }

    /// <summary>Le prix QUAREVIA côté serveur est toujours un entier multiple de l'échelle du contrat.</summary>
    private static long Scaled(double price, Contract contract)
    {
        // The negated comparison also refuses a NaN scale.
        if (!(contract.Scale > 0)) throw new TradingRefusedException(Lang.T("Échelle de prix du contrat inconnue : ordre non envoyé."));
        // Off-grid prices round to the nearest step: 4562.6 / 0.25 = 18250.4, sent as 18250.
        return (long)Math.Round(price / contract.Scale);
    }

    /// <summary>
    /// Exit client id to entry client id, and entry client id to its basket; both are written by
    /// SubmitAsync and read by OnOrder under _gate.
    /// </summary>
    private readonly Dictionary<string, string> _parentCl = new();
    private readonly Dictionary<string, string> _basketOfEntry = new();

    /// <summary>Pose une sortie et la suit pour l'annuler quand la position se ferme.</summary>
    public async Task<string> PlaceExitAsync(OrderRequest request, string? accountId = null, bool link = true, CancellationToken ct = default)
    {
        // Resolved first so the tracked key uses the real account id even when accountId is null.
        var account = Find(accountId);
        var quareviaBasket = await SubmitAsync(request, account.AccountId, ct).ConfigureAwait(false);
        // An empty basket is returned without tracking.
        if (quareviaBasket.Length == 0) return quareviaBasket;

        // Working baskets are read from Book before taking the lock.
        var working = Book.Orders(account.AccountId).Where(o => o.Remaining > 0).Select(o => o.BasketId).ToHashSet();
        lock (_gate)
        {
            if (!_exits.TryGetValue((account.AccountId, request.Symbol), out var ids))
                _exits[(account.AccountId, request.Symbol)] = ids = [];
            // Drops exits no longer working, then adds the new one.
            ids.RemoveAll(id => !working.Contains(id));
            ids.Add(quareviaBasket);
            _log.Log("info", $"sortie glissée {quareviaBasket} suivie sur {request.Symbol} : {ids.Count} sortie(s) tenue(s) par l'application (pas de liaison OCO chez QUAREVIA pour l'instant)");
        }
        return quareviaBasket;
    }

    // --- modification et annulation, par le chain_order_id QUAREVIA ---

    private (TradingAccount Account, Chain Chain, WorkingOrder Order) Working(string basket, string? accountId)
    {
        // Both a working order in Book and a chain entry are needed; a missing one refuses with
        // the same message.
        var account = Find(accountId);
        Ready(account);
        var order = Book.Orders(account.AccountId).FirstOrDefault(o => o.BasketId == basket)
            ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));
        Chain chain; lock (_gate) chain = _chains.GetValueOrDefault(basket) ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));
        return (account, chain, order);
    }

    /// <summary>
    /// Sets the price only; the private overload decides whether it is the stop or the limit.
    /// </summary>
    public Task ModifyAsync(string basket, double level, string? accountId = null, CancellationToken ct = default) =>
        ModifyAsync(basket, level, null, accountId, ct);

    /// <summary>
    /// Changes the quantity only.
    /// </summary>
    public Task ModifyQuantityAsync(string basket, long quantity, string? accountId = null, CancellationToken ct = default) =>
        ModifyAsync(basket, null, quantity, accountId, ct);

    /// <summary>
    /// Sends a modify under a new client id that names the last known one as origin. It completes
    /// when a status carries the new id.
    /// </summary>
    private async Task ModifyAsync(string basket, double? level, long? quantity, string? accountId, CancellationToken ct)
    {
        var (account, chain, order) = Working(basket, accountId);
        // The contract comes from the symbol cache using the symbol stored in Book.
        var contract = _bySymbol.GetValueOrDefault(order.Symbol) ?? throw new TradingRefusedException(Lang.T("Contrat de l'ordre inconnu."));
        var (cl, modKind) = (NewClOrderId(), order.Kind);

        var modify = new ModifyOrder
        {
            OrderId = chain.OrderId, AccountId = chain.AccountId, OrigClOrderId = chain.ClOrderId,
            ClOrderId = cl, WhenUtcTimestamp = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTimeOffset(_clock()),
        };
        // A missing value leaves that field unset in the request.
        if (quantity is { } q) modify.Qty = Quantity(q);
        if (level is { } price)
        {
            // Stop kinds move the trigger price; other kinds move the limit price.
            if (modKind is OrderKind.StopMarket or OrderKind.StopLimit) modify.ScaledStopPrice = Scaled(price, contract);
            else modify.ScaledLimitPrice = Scaled(price, contract);
        }
        // Told before sending, so a status that arrives quickly is already expected as a
        // modification.
        Book.ExpectModification(basket);
        await SendAsync(new Order2.OrderRequest { RequestId = _client.NextRequestId(), ModifyOrder = modify }, cl, Lang.T("modification"), ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Every call refuses; the caller must cancel and submit again.
    /// </summary>
    public Task UpdateBracketAsync(string basket, BracketPlan current, int? stopTicks, int? targetTicks, string? accountId = null, CancellationToken ct = default)
    {
        throw new TradingRefusedException(Lang.T("Les distances d'un bracket en attente ne se changent pas encore par QUAREVIA : annule l'ordre et repose-le."));
    }

    /// <summary>
    /// Unlike submit and modify there is no Ready check: a login and a known chain are enough.
    /// </summary>
    public async Task CancelAsync(string basket, string? accountId = null, CancellationToken ct = default)
    {
        var account = Find(accountId);
        // The account is resolved only to check it and to log it.
        if (!_client.IsLoggedIn) throw new TradingRefusedException(Lang.T("Connexion QUAREVIA coupée : ordre non annulé."));
        Chain chain;
        // A basket not seen since the last session setup refuses.
        lock (_gate) chain = _chains.GetValueOrDefault(basket) ?? throw new TradingRefusedException(Lang.T("Cet ordre n'est plus en cours."));
        // A fresh client id lets OnOrder complete this cancel when a status carries it.
        var cl = NewClOrderId();
        await SendAsync(new Order2.OrderRequest { RequestId = _client.NextRequestId(), CancelOrder = new CancelOrder
        {
            OrderId = chain.OrderId, AccountId = chain.AccountId, OrigClOrderId = chain.ClOrderId,
            ClOrderId = cl, WhenUtcTimestamp = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTimeOffset(_clock()),
        } }, cl, Lang.T("annulation"), ct).ConfigureAwait(false);
        _log.Log("info", "annulation envoyée à QUAREVIA : " + account.AccountId + " " + basket);
    }

    // --- fermeture ---

    public async Task CancelSymbolAsync(string symbol, string? accountId = null, CancellationToken ct = default)
    {
        // Cancels run one after another. Refusals are collected, while any other exception stops
        // the loop.
        var account = Find(accountId);
        var errors = new List<string>();
        // The list is copied so Book changes during the awaits do not affect the loop.
        foreach (var w in Book.Orders(account.AccountId).Where(o => o.Symbol == symbol && o.Remaining > 0).ToList())
        {
            try { await CancelAsync(w.BasketId, account.AccountId, ct).ConfigureAwait(false); }
            catch (TradingRefusedException e) { errors.Add(e.Message); }
        }
        if (errors.Count > 0) throw new TradingRefusedException(Lang.T("Annulation incomplète, à vérifier :") + " " + string.Join(" ; ", errors));
    }

    /// <summary>Annule les ordres du symbole et ferme sa position au marché.</summary>
    public async Task FlattenSymbolAsync(string symbol, string exchange, string? accountId = null, CancellationToken ct = default)
    {
        // The exit goes through SubmitAsync, so the limit check lets it pass as a reduction.
        var account = Find(accountId);
        // Net is read before any cancel starts; a fill arriving later is not in the closing order.
        var net = Book.Position(account.AccountId, symbol)?.Net ?? 0L;
        _log.Log("info", $"fermeture {symbol} sur {account.AccountId} (QUAREVIA) : position connue {net}");
        // Annulations et fermeture partent ensemble.
        var cancels = CancelSymbolAsync(symbol, account.AccountId, ct);
        // A flat position sends no order and only the cancels run.
        var exit = net == 0
            ? Task.CompletedTask
            : SubmitAsync(new OrderRequest(symbol, exchange, net > 0 ? OrderSide.Sell : OrderSide.Buy, OrderKind.Market, Math.Abs(net)), account.AccountId, ct);
        // The exit is awaited first, and the cancels are always awaited afterwards.
        try { await exit.ConfigureAwait(false); }
        finally { await cancels.ConfigureAwait(false); }
    }
    /// <summary>
    /// Covers every loaded account.
    /// </summary>
    public async Task FlattenAllAsync(CancellationToken ct = default) => await FlattenAccountsAsync(Accounts, ct).ConfigureAwait(false);
    /// <summary>
    /// An unknown id gives an empty list, so only the login check runs.
    /// </summary>
    public async Task FlattenAccountAsync(string accountId, CancellationToken ct = default) =>
        await FlattenAccountsAsync([.. Accounts.Where(a => a.AccountId == accountId)], ct).ConfigureAwait(false);

    /// <summary>
    /// For each account, flattens each symbol with a non-zero position or an order. Refusals are
    /// collected per symbol and reported together at the end.
    /// </summary>
    private async Task FlattenAccountsAsync(IEnumerable<TradingAccount> accounts, CancellationToken ct)
    {
        // Checked before any account is touched.
        if (!_client.IsLoggedIn) throw new TradingRefusedException(Lang.T("Connexion QUAREVIA coupée : rien n'a pu être fermé."));
        var errors = new List<string>();
        foreach (var account in accounts)
            foreach (var (symbol, exchange) in Book.Positions(account.AccountId).Where(p => p.Net != 0).Select(p => (p.Symbol, Exchange: p.Exchange ?? "CME"))
                         .Concat(Book.Orders(account.AccountId).Select(o => (o.Symbol, o.Exchange))).DistinctBy(s => s.Symbol).ToList())
                try { await FlattenSymbolAsync(symbol, exchange, account.AccountId, ct).ConfigureAwait(false); }
                catch (TradingRefusedException e) { errors.Add(Lang.T($"{symbol} : {e.Message}")); }
        // All refusals are joined into one message after every symbol has been tried.
        if (errors.Count > 0) throw new TradingRefusedException(Lang.T("Tout fermer incomplet, à vérifier :") + " " + string.Join(" ; ", errors));
    }

    /// <summary>Les sorties glissées ne se lient pas : chacune annule seule, et l'application garde sa liaison.</summary>
    public bool IsLinked(string basket) => false;
    /// <summary>
    /// Always false: each exit stays on its own and the tracking here replaces linking.
    /// </summary>
    public Task<bool> LinkAsync(string first, string second, string? accountId = null, CancellationToken ct = default) => Task.FromResult(false);

    /// <summary>
    /// Copies the tracked ids under the lock, then keeps the Book orders among them that still have
    /// quantity left.
    /// </summary>
    public IReadOnlyList<WorkingOrder> WorkingExits(string account, string symbol)
    {
        HashSet<string> ids;
        // A missing key gives an empty set.
        lock (_gate) ids = _exits.TryGetValue((account, symbol), out var l) ? new(l) : [];
        var working = new List<WorkingOrder>();
        working.AddRange(Book.Orders(account).Where(o => ids.Contains(o.BasketId) && o.Remaining > 0));
        return working;
    }

    /// <summary>
    /// Returns a copy of the keys.
    /// </summary>
    public IReadOnlyList<(string Account, string Symbol)> ExitKeys()
    {
        lock (_gate) return [.. _exits.Keys];
    }

    /// <summary>
    /// Runs only when the position is flat. Stale ids are pruned first, then each remaining exit is
    /// cancelled at most once per ExitCancelRetry. Cancels run on the thread pool without being
    /// awaited.
    /// </summary>
    public void CancelOrphanExits(string accountId, string symbol)
    {
        // A non-zero position means the exits still protect something.
        if ((Book.Position(accountId, symbol)?.Net ?? 0L) != 0) return;
        var working = Book.Orders(accountId).Where(o => o.Remaining > 0).Select(o => o.BasketId).ToHashSet();
        var now = DateTime.UtcNow;
        var targets = new List<string>();
        lock (_gate)
        {
            // Nothing is tracked for this pair.
            if (!_exits.TryGetValue((accountId, symbol), out var ids)) return;
            ids.RemoveAll(id => !working.Contains(id));
            // The key is removed once no tracked exit is still working.
            if (ids.Count == 0) { _exits.Remove((accountId, symbol)); return; }
            // Called at 0 s and again at 1 s, one cancel goes out; a call at 3.5 s sends it again,
            // with the default delay of 3 s.
            foreach (var id in ids)
                if (!_exitCancels.TryGetValue(id, out var last) || now - last >= ExitCancelRetry)
                {
                    // Written under the lock so concurrent calls do not both send.
                    _exitCancels[id] = now;
                    targets.Add(id);
                }
        }
        // Baskets are collected under the lock and cancelled outside it.
        foreach (var basket in targets)
        {
            _log.Log("info", $"sortie {basket} annulée : position fermée sur {symbol} (QUAREVIA)");
            // Fire-and-forget so a position update does not wait on the network.
            _ = Task.Run(async () =>
            {
                try
                {
                    await CancelAsync(basket, accountId).ConfigureAwait(false);
                    // The throttle entry is dropped only once Book no longer lists the basket;
                    // otherwise a later call can retry after the delay.
                    var cancelled = Book.Orders(accountId).All(o => o.BasketId != basket);
                    if (cancelled) lock (_gate) _exitCancels.Remove(basket);
                }
                catch (Exception e) when (e is TradingRefusedException or QuareviaException or TimeoutException or OperationCanceledException)
                { Message?.Invoke(Lang.T($"Sortie {basket} non annulée : {e.Message}")); }
            });
        }
    }

    public ValueTask DisposeAsync()
    {
        // Removes the session and message handlers so those events stop reaching this instance.
        _client.SessionReady -= OnSessionReadyAsync;
        _client.MessageReceived -= OnMessage;
        return ValueTask.CompletedTask;
    }

    /// <summary>Champs du résumé de compte demandés à QUAREVIA.</summary>
    private static readonly uint[] SummaryFields = { 8, 15, 16, 17 };
    /// <summary>Délai avant de renvoyer l'annulation d'une sortie orpheline.</summary>
    public static TimeSpan ExitCancelRetry { get; set; } = TimeSpan.FromSeconds(3);

    /// <summary>
    /// Scale converts between QUAREVIA's integer prices and real prices, as real = scaled × Scale.
    /// </summary>
    private sealed record Contract(uint Id, string Symbol, string Exchange, double Scale);

    /// <summary>
    /// Holds the ids that modify and cancel need for a basket, updated by every status of that
    /// basket.
    /// </summary>
    private sealed class Chain
    {
        /// <summary>
        /// Numeric QUAREVIA account id, not the displayed account id.
        /// </summary>
        public int AccountId;
        /// <summary>
        /// For a bracket exit, the client id of its entry, used to find the entry's basket.
        /// </summary>
        public string? ParentCl;
        /// <summary>
        /// The latest server order id, and the latest non-empty client order id, named as origin in
        /// modify and cancel.
        /// </summary>
        public string OrderId = "";
        public string ClOrderId = "";
    }
}
