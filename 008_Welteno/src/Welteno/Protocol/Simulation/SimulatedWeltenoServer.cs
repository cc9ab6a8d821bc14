/*
 * Simulates the market data and agreement side of the protocol in process. CreateTransport binds
 * each new SimulatedTransport to this server, and that transport registers itself and hands every
 * received frame to Handle. Handle decodes the frame, lets Orders claim it first, and otherwise
 * switches on the message type to push one or more reply frames back on the same transport.
 * Callers shape the replies through the public properties and read the counter fields to see what
 * arrived. Feeds in _feeds, the subscription queue and the agreement lists are shared by every
 * connection.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Renlarex;
using static Renlarex.RequestLogin.Types;

namespace Welteno.Protocol.Simulation;

/// <summary>
/// Counters are bumped with Interlocked, and both agreement lists are read and written under a lock
/// on PendingAgreements, so several transports can share one instance.
/// </summary>
public sealed class SimulatedWeltenoServer
{
    /// <summary>
    /// Bumped with Interlocked in RegisterConnection, and the new value is returned to the
    /// transport that registers.
    /// </summary>
    int _connectionCount;
    /// <summary>
    /// Each Subscribe request is appended here and nothing is ever removed, so the queue keeps a
    /// record of every subscribe, including superseded ones.
    /// </summary>
    readonly ConcurrentQueue<SimulatedSubscription> _subscriptions = new();
    /// <summary>
    /// Holds one cancellation source per connection number and symbol pair. A resubscribe replaces
    /// the entry and an unsubscribe removes it, cancelling the old source in both cases.
    /// </summary>
    readonly ConcurrentDictionary<(int Connection, string Symbol), CancellationTokenSource> _feeds = new();

    /// <summary>
    /// Public field rather than property so that Interlocked.Increment can take it by ref. Bumped
    /// once per RequestReferenceData, whether or not data is found.
    /// </summary>
    public int ReferenceDataRequests;

    /// <summary>
    /// Counts every tick replay request, including denied and bad-input ones. The denial guard
    /// reads it before the bump, and the drop check compares against it after the bump.
    /// </summary>
    public int TickReplayRequests;

    /// <summary>
    /// Counts only requests whose start is after their finish and that were not already denied by
    /// the first guard.
    /// </summary>
    public int TickReplayBadRequests;

    /// <summary>
    /// Number of upcoming Subscribe acks to suppress. Each Subscribe decrements it, and the ack is
    /// sent only once it drops below zero. For example, with 2, the first two subscribes get no ack
    /// and the third does. The value keeps falling after that.
    /// </summary>
    public int SilentSubscribes;

    public int HeartbeatsReceived;

    public int LogoutsReceived;

    /// <summary>
    /// Sent as HeartbeatInterval only in successful login replies.
    /// </summary>
    public double HeartbeatIntervalSeconds { get; set; } = 5;

    public string[] Systems { get; set; } = ["Welteno Test"];

    /// <summary>
    /// A system is flagged as having aggregated quotes only if its name appears here. When this is
    /// null, no system is flagged.
    /// </summary>
    public string[]? AggregatedSystems { get; set; }

    /// <summary>
    /// Counts every market data request that is not a Subscribe, even when no feed existed for it.
    /// </summary>
    public int Unsubscribes;

    /// <summary>
    /// Called with the connection's user name on each depth snapshot request. Item1 becomes
    /// snapshot rows and Item2 is pushed as live updates after the snapshot's end frame. While this
    /// is null, both depth requests answer "7".
    /// </summary>
    public Func<string, (IReadOnlyList<(bool IsBid, double Price, string Id)>, IReadOnlyList<DepthByOrder>)>? DepthByOrder { get; set; }

    /// <summary>
    /// When set, rejects every login on every plant and takes precedence over every other
    /// rejection.
    /// </summary>
    public (string Code, string Text)? LoginFailure { get; set; }

    /// <summary>
    /// Refuses a login only while PendingAgreements is non-empty, and never refuses a repository
    /// plant login.
    /// </summary>
    public bool RefuseLoginUntilAgreementsAccepted { get; set; }

    /// <summary>
    /// Maps a product to its trading symbol for front month requests. Reference data lookups also
    /// search it in reverse, from trading symbol back to product.
    /// </summary>
    public Dictionary<string, string> FrontMonths { get; } = new()
    {
        ["ES"] = "ESM6"
    };

    /// <summary>
    /// Keyed by trading symbol or by product, giving tick size, point value and name.
    /// </summary>
    public Dictionary<string, (double Tick, double PointValue, string Name)> ReferenceData { get; } = new()
    {
        ["ESM6"] = (0.25, 50, "E-mini S&P 500 2026-06-19")
    };

    /// <summary>
    /// Replies include only entries whose exchange equals the requested one. An empty or null
    /// requested exchange returns them all.
    /// </summary>
    public List<(string Exchange, string ProductCode, string Name)> ProductCodes { get; } =
    [
        ("CME", "ES", "E-mini S&P 500"),
        ("NYMEX", "CL", "Crude Oil")
    ];

    /// <summary>
    /// Distinct symbols with a live feed on any connection, sorted.
    /// </summary>
    public string[] ActiveSubscriptions => _feeds.Keys.Select(k => k.Symbol).Distinct().Order().ToArray();

    /// <summary>
    /// Searches match a case-insensitive substring of the symbol. Every hit is reported on CME.
    /// </summary>
    public List<(string ProductCode, string Symbol, string Expiration)> SearchableContracts { get; } =
    [
        ("ES", "ESM6", "20260619"),
        ("ES", "ESU6", "20260918")
    ];

    /// <summary>
    /// Replayed for any symbol that has no HistoryBySymbol entry. Replay reads it under a lock on
    /// the list itself, so writers should take the same lock.
    /// </summary>
    public List<(DateTimeOffset When, double Price, ulong Volume, bool IsBid)> HistoryTicks { get; } = [];

    public Dictionary<string, List<(DateTimeOffset When, double Price, ulong Volume, bool IsBid)>> HistoryBySymbol { get; } = new();

    /// <summary>
    /// Makes Last-direction replays take from the start of the range instead of the end.
    /// </summary>
    public bool TickReplayTruncatesForward { get; set; }

    /// <summary>
    /// Makes First-direction replays return nothing, ending with "no data".
    /// </summary>
    public bool TickReplayIgnoresFirst { get; set; }

    /// <summary>
    /// An empty array behaves like a missing symbol: only the terminating ack is sent.
    /// </summary>
    public Dictionary<string, (double Price, ulong Volume)[]> VolumeAtPrice { get; } = new();

    /// <summary>
    /// Denies a replay whose finish index, in Unix seconds, is later than this instant.
    /// </summary>
    public DateTimeOffset? DenyHistoryAfter { get; set; }

    public HashSet<string> HistoryDeniedUsers { get; } = new();

    /// <summary>
    /// A replay starting before now minus this span gets no ticks at all, not just the ticks older
    /// than the cutoff.
    /// </summary>
    public TimeSpan? HistoryRetention { get; set; }
    /// <summary>
    /// Set on every ticker plant login, including ones that are then dropped.
    /// </summary>
    public string? LastTickerUser { get; private set; }
    /// <summary>
    /// Invoked once for every tick replay request, with the user name or an empty string, through
    /// Observed.
    /// </summary>
    public Action<string>? TickReplayObserver { get; set; }
    /// <summary>
    /// Per-user delay before a heartbeat reply is pushed. The delayed push runs on a continuation,
    /// so later replies can reach the client first.
    /// </summary>
    public Dictionary<string, TimeSpan> HeartbeatDelays { get; } = new();
    /// <summary>
    /// Compared with the request count before it is bumped. For example, with 2, the first two
    /// replays are served and the third onward are denied.
    /// </summary>
    public int? HistoryDeniedAfterRequests { get; set; }
    /// <summary>
    /// Compared with the request count after it is bumped. The matching request drops the transport
    /// with no reply, and the setting then clears itself, so the drop happens once.
    /// </summary>
    public int? DropHistoryAtRequest { get; set; }
    /// <summary>
    /// Adds a frame carrying a fresh RequestKey before the replay's bars.
    /// </summary>
    public bool TickReplaySendsHeader { get; set; }

    /// <summary>
    /// Started on the thread pool for each Subscribe, with a token that cancels on resubscribe,
    /// unsubscribe or the end of the transport's lifetime.
    /// </summary>
    public Func<SimulatedSubscription, SimulatedTransport, CancellationToken, Task>? OnSubscribe { get; set; }

    public int ConnectionCount => _connectionCount;

    /// <summary>
    /// Returns a copy, so later subscribes do not change an array already handed out.
    /// </summary>
    public IReadOnlyCollection<SimulatedSubscription> Subscriptions => _subscriptions.ToArray();

    /// <summary>
    /// Both values describe the most recent login on any plant. They are recorded before any
    /// rejection is decided.
    /// </summary>
    public bool LastLoginHadPassword { get; private set; }

    public SysInfraType? LastLoginInfraType { get; private set; }

    /// <summary>
    /// The transport that registered last. Each RegisterConnection overwrites it.
    /// </summary>
    SimulatedTransport? _active;

    /// <summary>
    /// Holds null until the first transport registers.
    /// </summary>
    public SimulatedTransport ActiveTransport => _active;

    /// <summary>
    /// The latest transport per user from ticker plant logins, used by CutTicker to drop it.
    /// </summary>
    public ConcurrentDictionary<string, SimulatedTransport> TickerTransports { get; } = new();

    /// <summary>
    /// Only the presence of a key matters. Listed users are dropped as soon as their ticker plant
    /// login arrives.
    /// </summary>
    public ConcurrentDictionary<string, bool> DownTickerUsers { get; } = new();

    /// <summary>
    /// Consulted only for ticker plant logins, and only when LoginFailure is not set.
    /// </summary>
    public ConcurrentDictionary<string, (string Code, string Text)> TickerLoginFailures { get; } = new();

    /// <summary>
    /// The user is marked down before the current transport is dropped, so a reconnect that logs in
    /// afterwards is dropped as well.
    /// </summary>
    public void CutTicker(string user)
    {
        DownTickerUsers[user] = true;

        if (TickerTransports.TryGetValue(user, out var t))
            t.Drop();
    }

    /// <summary>
    /// Only clears the mark. The next ticker login from the user proceeds normally.
    /// </summary>
    public void RestoreTicker(string user) => DownTickerUsers.TryRemove(user, out _);

    /// <summary>
    /// Gets the first look at every decoded message in Handle.
    /// </summary>
    public SimulatedOrders Orders { get; } = new();

    /// <summary>
    /// A pending agreement is an agreement ID, a title, an optional
    /// acceptance request and the HTML shown to the trader.
    /// </summary>
    public List<(string Id, string Title, string? Request, string Html)> PendingAgreements { get; } = [];

    /// <summary>
    /// Capacity is null when the accept request did not carry one. Entries are added under the
    /// PendingAgreements lock.
    /// </summary>
    public List<(string Id, string? Capacity)> AcceptedAgreements { get; } = [];

    /// <summary>
    /// Each call returns a new transport tied to this server's shared state.
    /// </summary>
    public IFrameTransport CreateTransport() => new SimulatedTransport(this);

    /// <summary>
    /// Used inside a pattern guard purely to run the observer. It returns true so it never changes
    /// which case matches.
    /// </summary>
    bool Observed(SimulatedTransport t)
    {
        TickReplayObserver?.Invoke(t.User ?? "");
        return true;
    }

    /// <summary>
    /// Returns the count including this connection, so numbers start at 1.
    /// </summary>
    internal int RegisterConnection(SimulatedTransport t)
    {
        _active = t;
        return Interlocked.Increment(ref _connectionCount);
    }

    internal void Handle(SimulatedTransport t, byte[] frame)
    {
        // A frame that fails to decode is dropped with no reply.
        if (!MessageRouter.TryDecode(frame, DateTimeOffset.UtcNow, out var inbound, out _))
            return;

        // When Orders reports that it handled the message, no market data reply is sent.
        if (Orders.Handle(t, inbound.Message))
            return;

        switch (inbound.Message)
        {
            case RequestWeltenoSystemGatewayInfo system:
                // Echoes the requested system name and always lists the same two gateways.
                var gatewayInfo = new ResponseWeltenoSystemGatewayInfo { TemplateId = (int) TemplateId.ResponseWeltenoSystemGatewayInfo, SystemName = system.SystemName };
                gatewayInfo.UserMsg.AddRange(system.UserMsg);
                gatewayInfo.RpCode.Add("0");
                gatewayInfo.GatewayName.AddRange(["Chicago Area", "Europe"]);
                gatewayInfo.GatewayUri.AddRange(["wss://simulation.local/", "wss://europe.simulation.local/"]);
                t.Push(gatewayInfo);
                break;

            case RequestWeltenoSystemInfo info:
                var systemInfo = new ResponseWeltenoSystemInfo { TemplateId = (int) TemplateId.ResponseWeltenoSystemInfo };
                systemInfo.UserMsg.AddRange(info.UserMsg);
                systemInfo.RpCode.Add("0");
                systemInfo.SystemName.AddRange(Systems);
                // Parallel to SystemName by index: the nth flag belongs to the nth system.
                systemInfo.HasAggregatedQuotes.AddRange(Systems.Select(s => AggregatedSystems?.Contains(s) == true));
                t.Push(systemInfo);
                break;

            case RequestLogin login:
                LastLoginHadPassword = !string.IsNullOrEmpty(login.Password);
                LastLoginInfraType = login.InfraType;
                t.User = login.User;
                // A ticker plant transport is recorded and its user set before the down check, so
                // CutTicker can still reach it later.
                if (login.InfraType == SysInfraType.TickerPlant)
                {
                    LastTickerUser = login.User;
                    TickerTransports[login.User] = t;

                    if (DownTickerUsers.ContainsKey(login.User))
                    {
                        // A down user gets no login reply at all, only the dropped connection.
                        t.Drop();
                        break;
                    }
                }
                bool hasPending;
                // Read under the lock that accept requests also take, so the count is consistent
                // with concurrent acceptances.
                lock (PendingAgreements)
                    hasPending = PendingAgreements.Count > 0;
                // Precedence is LoginFailure, then the per-user ticker failure, then the agreement
                // refusal. For example, with LoginFailure unset and a pending agreement, a ticker
                // plant login is refused with "13" while a repository plant login succeeds.
                var rejection = LoginFailure
                                ?? (login.InfraType == SysInfraType.TickerPlant && TickerLoginFailures.TryGetValue(login.User, out var tickerFailure)
                                    ? (ValueTuple<string, string>?) tickerFailure : null)
                                ?? (RefuseLoginUntilAgreementsAccepted && hasPending
                                    && login.InfraType != SysInfraType.RepositoryPlant
                                    ? (ValueTuple<string, string>?) ("13", "permission denied")
                                    : null);
                if (rejection is null)
                    Orders.Connected(t, login.InfraType);
                var rp = new ResponseLogin { TemplateId = (int) TemplateId.ResponseLogin };
                rp.UserMsg.AddRange(login.UserMsg);
                if (rejection is { } rejected)
                {
                    // A rejection carries the code followed by its text. A success carries "0"
                    // plus the heartbeat interval and FcmId.
                    rp.RpCode.Add(rejected.Code);
                    rp.RpCode.Add(rejected.Text);
                }
                else
                {
                    rp.RpCode.Add("0");
                    rp.HeartbeatInterval = HeartbeatIntervalSeconds;
                    rp.FcmId = "SIM";
                }
                t.Push(rp);
                break;

            case RequestListUnacceptedAgreements list:
                List<(string Id, string Title, string? Request, string Html)> pending;
                lock (PendingAgreements)
                    pending = PendingAgreements.ToList();
                foreach (var (id, title, request, _) in pending)
                {
                    var item = new ResponseListUnacceptedAgreements
                    {
                        TemplateId = (int) TemplateId.ResponseListUnacceptedAgreements,
                        AgreementId = id,
                        AgreementTitle = title
                    };
                    if (request is not null)
                        item.AgreementAcceptanceRequest = request;
                    item.UserMsg.AddRange(list.UserMsg);
                    // Item frames use RqHandlerRpCode while the closing frame uses RpCode, which
                    // marks the end of the stream. The other streamed replies below follow the
                    // same pattern.
                    item.RqHandlerRpCode.Add("0");
                    t.Push(item);
                }

                var listEnd = new ResponseListUnacceptedAgreements { TemplateId = (int) TemplateId.ResponseListUnacceptedAgreements };
                listEnd.UserMsg.AddRange(list.UserMsg);
                // An empty list ends with "7" and "no data" instead of "0".
                if (pending.Count == 0)
                {
                    listEnd.RpCode.Add("7");
                    listEnd.RpCode.Add("no data");
                }
                else
                    listEnd.RpCode.Add("0");
                t.Push(listEnd);
                break;

            case RequestShowAgreement show:
                var show2 = new ResponseShowAgreement { TemplateId = (int) TemplateId.ResponseShowAgreement, AgreementId = show.AgreementId };
                show2.UserMsg.AddRange(show.UserMsg);
                lock (PendingAgreements)
                {
                    var found = PendingAgreements.FirstOrDefault(a => a.Id == show.AgreementId);
                    // The default tuple has a null Id, so an unknown agreement still gets "0",
                    // only without a title or HTML.
                    if (found.Id is not null)
                    {
                        show2.AgreementTitle = found.Title;
                        show2.AgreementHtml = Google.Protobuf.ByteString.CopyFromUtf8(found.Html);
                        show2.AgreementMandatoryFlag = "true";
                    }
                }
                show2.RpCode.Add("0");
                t.Push(show2);
                break;

            case RequestAcceptAgreement accept:
                var reply = new ResponseAcceptAgreement { TemplateId = (int) TemplateId.ResponseAcceptAgreement };
                reply.UserMsg.AddRange(accept.UserMsg);
                lock (PendingAgreements)
                {
                    // RemoveAll clears every pending entry with the ID, but the acceptance is
                    // recorded once.
                    var removed = PendingAgreements.RemoveAll(a => a.Id == accept.AgreementId) > 0;
                    if (removed)
                        AcceptedAgreements.Add((accept.AgreementId, accept.HasMarketDataUsageCapacity ? accept.MarketDataUsageCapacity : null));

                    if (removed)
                        reply.RpCode.Add("0");
                    else
                    {
                        // Accepting an unknown or already accepted ID replies "5".
                        reply.RpCode.Add("5");
                        reply.RpCode.Add("unknown agreement");
                    }
                }
                t.Push(reply);
                break;

            case RequestHeartbeat heartbeat:
                Interlocked.Increment(ref HeartbeatsReceived);
                var beat = new ResponseHeartbeat { TemplateId = (int) TemplateId.ResponseHeartbeat };
                beat.UserMsg.AddRange(heartbeat.UserMsg);
                beat.RpCode.Add("0");
                // A connection with no user is looked up under the empty string.
                if (HeartbeatDelays.TryGetValue(t.User ?? "", out var delay))
                    Task.Delay(delay).ContinueWith(_ => t.Push(beat), TaskScheduler.Default);
                else
                    t.Push(beat);
                break;

            case RequestLogout logout:
                Interlocked.Increment(ref LogoutsReceived);
                var loggedOut = new ResponseLogout { TemplateId = (int) TemplateId.ResponseLogout };
                loggedOut.UserMsg.AddRange(logout.UserMsg);
                loggedOut.RpCode.Add("0");
                t.Push(loggedOut);
                break;

            case RequestFrontMonthContract front:
                var month = new ResponseFrontMonthContract { TemplateId = (int) TemplateId.ResponseFrontMonthContract };
                month.UserMsg.AddRange(front.UserMsg);
                // Dictionary lookup is case-sensitive here, unlike the reverse lookup for
                // reference data. The reply reuses the requested exchange as the trading exchange.
                if (FrontMonths.TryGetValue(front.Symbol, out var trading))
                {
                    month.RpCode.Add("0");
                    month.Symbol = front.Symbol;
                    month.Exchange = front.Exchange;
                    month.TradingSymbol = trading;
                    month.TradingExchange = front.Exchange;
                    month.IsFrontMonthSymbol = true;
                    month.SymbolName = trading;
                }
                else
                {
                    month.RpCode.Add("7");
                    month.RpCode.Add("no data");
                }
                t.Push(month);
                break;

            case RequestReferenceData reference:
                Interlocked.Increment(ref ReferenceDataRequests);
                var referenceReply = new ResponseReferenceData { TemplateId = (int) TemplateId.ResponseReferenceData };
                referenceReply.UserMsg.AddRange(reference.UserMsg);
                // A trading symbol maps back to its product through FrontMonths, ignoring case, so
                // ESM6 resolves to ES. Reference data is looked up by the symbol as-is first,
                // then by the resolved product.
                var frontMonth = FrontMonths.FirstOrDefault(kv => kv.Value.Equals(reference.Symbol, StringComparison.OrdinalIgnoreCase));
                // When no trading symbol matches, the default pair has a null Key, so the product
                // falls back to the symbol itself. For example, a request for ESM6 is found
                // directly and reports product ES.
                var product = frontMonth.Key ?? reference.Symbol;
                if (ReferenceData.TryGetValue(reference.Symbol, out var data) || ReferenceData.TryGetValue(product, out data))
                {
                    referenceReply.RpCode.Add("0");
                    referenceReply.Symbol = reference.Symbol;
                    referenceReply.Exchange = reference.Exchange;
                    referenceReply.ProductCode = product;
                    referenceReply.SymbolName = data.Name;
                    referenceReply.InstrumentType = "Future";
                    referenceReply.Currency = "USD";
                    referenceReply.MinQpriceChange = data.Tick;
                    referenceReply.SinglePointValue = data.PointValue;
                }
                else
                {
                    referenceReply.RpCode.Add("7");
                    referenceReply.RpCode.Add("no data");
                }
                t.Push(referenceReply);
                break;

            case RequestProductCodes codes:
                foreach (var (ex, code, name) in ProductCodes.Where(c => string.IsNullOrEmpty(codes.Exchange) || c.Exchange == codes.Exchange))
                {
                    var item = new ResponseProductCodes
                    {
                        TemplateId = (int) TemplateId.ResponseProductCodes,
                        Exchange = ex,
                        ProductCode = code,
                        SymbolName = name
                    };
                    item.UserMsg.AddRange(codes.UserMsg);
                    item.RqHandlerRpCode.Add("0");
                    t.Push(item);
                }

                // The closing frame is "0" even when no code matched, unlike the agreement list.
                var codesEnd = new ResponseProductCodes { TemplateId = (int) TemplateId.ResponseProductCodes };
                codesEnd.UserMsg.AddRange(codes.UserMsg);
                codesEnd.RpCode.Add("0");
                t.Push(codesEnd);
                break;

            case RequestSearchSymbols search:
                foreach (var (productCode, symbol, expiration) in SearchableContracts)
                {
                    // A null search text becomes an empty string, which matches every contract.
                    if (symbol.Contains(search.SearchText ?? "", StringComparison.OrdinalIgnoreCase))
                    {
                        var hit = new ResponseSearchSymbols
                        {
                            TemplateId = (int) TemplateId.ResponseSearchSymbols,
                            Symbol = symbol,
                            Exchange = "CME",
                            ProductCode = productCode,
                            InstrumentType = "Future",
                            ExpirationDate = expiration
                        };
                        hit.UserMsg.AddRange(search.UserMsg);
                        hit.RqHandlerRpCode.Add("0");
                        t.Push(hit);
                    }
                }

                var searchEnd = new ResponseSearchSymbols { TemplateId = (int) TemplateId.ResponseSearchSymbols };
                searchEnd.UserMsg.AddRange(search.UserMsg);
                searchEnd.RpCode.Add("0");
                t.Push(searchEnd);
                break;

            // Observed runs first for every replay request. Denial applies for a listed user, once
            // the count reaches HistoryDeniedAfterRequests, or when the finish is after
            // DenyHistoryAfter. The counter is bumped only after the guard is evaluated.
            case RequestTickBarReplay bars when Observed(t)
                                                && (HistoryDeniedUsers.Contains(t.User ?? "")
                                                    || (HistoryDeniedAfterRequests.HasValue && TickReplayRequests >= HistoryDeniedAfterRequests.Value)
                                                    || (DenyHistoryAfter.HasValue && bars.FinishIndex > DenyHistoryAfter.Value.ToUnixTimeSeconds())):
                Interlocked.Increment(ref TickReplayRequests);
                var refused = new ResponseTickBarReplay { TemplateId = (int) TemplateId.ResponseTickBarReplay };
                refused.UserMsg.AddRange(bars.UserMsg);
                refused.RpCode.Add("13");
                refused.RpCode.Add("permission denied");
                t.Push(refused);
                break;

            // Equal start and finish are allowed. Only a start after the finish is bad input.
            case RequestTickBarReplay bars when bars.StartIndex > bars.FinishIndex:
                Interlocked.Increment(ref TickReplayRequests);
                Interlocked.Increment(ref TickReplayBadRequests);
                var badInput = new ResponseTickBarReplay { TemplateId = (int) TemplateId.ResponseTickBarReplay };
                badInput.UserMsg.AddRange(bars.UserMsg);
                badInput.RpCode.Add("6");
                badInput.RpCode.Add("bad input");
                t.Push(badInput);
                break;

            case RequestTickBarReplay bars:
                // The comparison with a nullable int is false while DropHistoryAtRequest is null.
                if (Interlocked.Increment(ref TickReplayRequests) == DropHistoryAtRequest)
                {
                    DropHistoryAtRequest = null;
                    t.Drop();
                    break;
                }
                // Per-symbol history takes priority; without an entry every symbol replays
                // HistoryTicks. Both range ends are inclusive and compared in whole Unix seconds. A
                // history still being written to is read under its lock.
                var source = HistoryBySymbol.TryGetValue(bars.Symbol, out var perSymbol) ? perSymbol : HistoryTicks;
                List<(DateTimeOffset When, double Price, ulong Volume, bool IsBid)> all;
                lock (source)
                    all = source.Where(h => h.When.ToUnixTimeSeconds() >= bars.StartIndex && h.When.ToUnixTimeSeconds() <= bars.FinishIndex)
                        .ToList();
                // For example, with a one-day retention, a start two days ago clears the whole
                // result even if the finish falls inside the retention window.
                if (HistoryRetention is { } retention && bars.StartIndex < (DateTimeOffset.UtcNow - retention).ToUnixTimeSeconds())
                    all.Clear();
                // A zero or negative UserMaxCount means a cap of 10000.
                var max = bars.UserMaxCount > 0 ? bars.UserMaxCount : 10000;
                if (TickReplayIgnoresFirst && bars.Direction == RequestTickBarReplay.Types.Direction.First)
                    all.Clear();
                // For example, with five ticks in range and a cap of 3, Last yields ticks 3 to 5
                // and First yields ticks 1 to 3.
                var selected = bars.Direction == RequestTickBarReplay.Types.Direction.Last && !TickReplayTruncatesForward
                    ? all.Skip(Math.Max(0, all.Count - max)) // the final ticks of the range
                    : all.Take(max); // the full range up to the cap, "First" included
                if (TickReplaySendsHeader)
                {
                    var header = new ResponseTickBarReplay { TemplateId = (int) TemplateId.ResponseTickBarReplay, RequestKey = "sim-" + Guid.NewGuid().ToString("N") };
                    header.UserMsg.AddRange(bars.UserMsg);
                    t.Push(header);
                }

                foreach (var tick in selected)
                {
                    // The microseconds are split into whole seconds and a remainder. For example,
                    // 1_700_000_000_250_000 becomes 1_700_000_000 seconds and 250_000
                    // microseconds.
                    var micros = UnixMicros.From(tick.When);
                    // Each tick becomes a one-trade bar with all four prices equal. Its volume
                    // goes wholly to the bid or the ask side.
                    var bar = new ResponseTickBarReplay
                    {
                        TemplateId = (int) TemplateId.ResponseTickBarReplay,
                        Symbol = bars.Symbol,
                        Exchange = bars.Exchange,
                        Type = ResponseTickBarReplay.Types.BarType.TickBar,
                        SubType = ResponseTickBarReplay.Types.BarSubType.Regular,
                        TypeSpecifier = "1",
                        NumTrades = 1,
                        Volume = tick.Volume,
                        BidVolume = tick.IsBid ? tick.Volume : 0,
                        AskVolume = tick.IsBid ? 0 : tick.Volume,
                        OpenPrice = tick.Price,
                        HighPrice = tick.Price,
                        LowPrice = tick.Price,
                        ClosePrice = tick.Price
                    };
                    bar.DataBarSsboe.Add((int) (micros / 1_000_000));
                    bar.DataBarUsecs.Add((int) (micros % 1_000_000));
                    bar.UserMsg.AddRange(bars.UserMsg);
                    bar.RqHandlerRpCode.Add("0");
                    t.Push(bar);
                }

                var replayEnd = new ResponseTickBarReplay { TemplateId = (int) TemplateId.ResponseTickBarReplay };
                replayEnd.UserMsg.AddRange(bars.UserMsg);
                // The end code depends on the filtered range, not the capped selection, so a
                // cleared range reports "no data".
                if (all.Count == 0)
                {
                    replayEnd.RpCode.Add("7");
                    replayEnd.RpCode.Add("no data");
                }
                else
                    replayEnd.RpCode.Add("0");
                t.Push(replayEnd);
                break;

            case RequestGetVolumeAtPrice vp:
                // A missing or empty entry produces no price frame, only the closing ack.
                if (VolumeAtPrice.TryGetValue(vp.Symbol, out var levels) && levels.Length > 0)
                {
                    var prints = new ResponseGetVolumeAtPrice { TemplateId = (int) TemplateId.ResponseGetVolumeAtPrice, Symbol = vp.Symbol, Exchange = vp.Exchange };
                    prints.UserMsg.AddRange(vp.UserMsg);
                    prints.RqHandlerRpCode.Add("0");
                    foreach (var (priceLevel, volumeAtLevel) in levels)
                    {
                        prints.TradePrice.Add(priceLevel);
                        prints.VolumeAtPrice64.Add(volumeAtLevel);
                    }

                    t.Push(prints);
                }
                // The handler terminates the stream with an empty ack
                var done = new ResponseGetVolumeAtPrice { TemplateId = (int) TemplateId.ResponseGetVolumeAtPrice };
                done.UserMsg.AddRange(vp.UserMsg);
                done.RpCode.Add("0");
                t.Push(done);
                break;

            case RequestTimeBarReplay timeBars:
                // Time bar and volume profile requests always answer "no data".
                var denied = new ResponseTimeBarReplay { TemplateId = (int) TemplateId.ResponseTimeBarReplay };
                denied.UserMsg.AddRange(timeBars.UserMsg);
                denied.RpCode.Add("7");
                denied.RpCode.Add("no data");
                t.Push(denied);
                break;

            case RequestVolumeProfileMinuteBars volumeProfile:
                var profile = new ResponseVolumeProfileMinuteBars { TemplateId = (int) TemplateId.ResponseVolumeProfileMinuteBars };
                profile.UserMsg.AddRange(volumeProfile.UserMsg);
                profile.RpCode.Add("7");
                profile.RpCode.Add("no data");
                t.Push(profile);
                break;

            case RequestDepthByOrderUpdates updates:
                var acknowledged = new ResponseDepthByOrderUpdates { TemplateId = (int) TemplateId.ResponseDepthByOrderUpdates };
                acknowledged.UserMsg.AddRange(updates.UserMsg);
                // The ack is "0" only while a DepthByOrder provider is set.
                acknowledged.RpCode.Add(DepthByOrder is null ? "7" : "0");
                t.Push(acknowledged);
                break;

            case RequestDepthByOrderSnapshot snapshot:
                // The provider is invoked on every snapshot request, so each request can see a
                // different book.
                var book = DepthByOrder?.Invoke(t.User ?? "");
                foreach (var (isBid, levelPrice, id) in book?.Item1 ?? [])
                {
                    var row = new ResponseDepthByOrderSnapshot
                    {
                        TemplateId = (int) TemplateId.ResponseDepthByOrderSnapshot,
                        Symbol = snapshot.Symbol,
                        Exchange = snapshot.Exchange,
                        DepthPrice = levelPrice,
                        DepthSide = isBid ? ResponseDepthByOrderSnapshot.Types.TransactionType.Buy : ResponseDepthByOrderSnapshot.Types.TransactionType.Sell
                    };
                    row.UserMsg.AddRange(snapshot.UserMsg);
                    // Every order row reports size 1 and priority 1.
                    row.DepthSize64.Add(1);
                    row.DepthOrderPriority.Add(1);
                    row.ExchangeOrderId.Add(id);
                    t.Push(row);
                }

                var end = new ResponseDepthByOrderSnapshot
                {
                    TemplateId = (int) TemplateId.ResponseDepthByOrderSnapshot,
                    Symbol = snapshot.Symbol,
                    Exchange = snapshot.Exchange
                };
                end.UserMsg.AddRange(snapshot.UserMsg);
                // The live updates follow the closing frame, after the snapshot has been
                // delivered.
                end.RpCode.Add(book is null ? "7" : "0");
                t.Push(end);
                foreach (var update in book?.Item2 ?? [])
                {
                    // Cloned so that overwriting TemplateId and symbol does not alter the
                    // provider's own messages.
                    var push = update.Clone();
                    push.TemplateId = (int) TemplateId.DepthByOrder;
                    push.Symbol = snapshot.Symbol;
                    push.Exchange = snapshot.Exchange;
                    t.Push(push);
                }

                break;

            case RequestMarketDataUpdate subscribe:
                var ack = new ResponseMarketDataUpdate { TemplateId = (int) TemplateId.ResponseMarketDataUpdate };
                ack.UserMsg.AddRange(subscribe.UserMsg);
                ack.RpCode.Add("0");
                // The decrement runs only for Subscribe requests, because the first test
                // short-circuits the check.
                if (subscribe.Request != RequestMarketDataUpdate.Types.Request.Subscribe || Interlocked.Decrement(ref SilentSubscribes) < 0)
                    t.Push(ack);

                var key = (t.ConnectionNumber, subscribe.Symbol);
                // Any existing feed for this connection and symbol is cancelled before a subscribe
                // or unsubscribe proceeds, so a resubscribe never leaves two feeds running.
                if (_feeds.TryRemove(key, out var existing))
                    existing.Cancel();

                if (subscribe.Request == RequestMarketDataUpdate.Types.Request.Subscribe)
                {
                    var sub = new SimulatedSubscription(subscribe.Symbol, subscribe.Exchange, subscribe.UpdateBits, t.ConnectionNumber);
                    _subscriptions.Enqueue(sub);
                    // Linked to the transport's lifetime so that the feed also stops when the
                    // connection ends.
                    var stop = CancellationTokenSource.CreateLinkedTokenSource(t.Lifetime);
                    _feeds[key] = stop;
                    // Copied to a local so that changing OnSubscribe afterwards does not affect
                    // this feed.
                    var feed = OnSubscribe;
                    if (feed is not null)
                        _ = Task.Run(() => feed(sub, t, stop.Token));
                }
                else
                    Interlocked.Increment(ref Unsubscribes);

                break;
        }
    }
}
