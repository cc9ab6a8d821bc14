using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Analytics;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder.Storage;
using System.Globalization;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>The host's trading side: the live gateway, the extra logins and the local simulated one when the market is replayed. Owns the gateway interfaces, the ticket settings and the shortcuts — everything the chart's buttons and the orders notebook ride on.</summary>
public sealed partial class TradingCoordinator : IProtectionExecution {
    private readonly ITradingHost _host;
    private readonly AppConfig _config;
    private readonly LocalStore _store;
    private readonly CredentialVault _vault;
    private readonly ILogSink _log;
    private readonly IShell _shell;
    private readonly FrameTransportFactory _liveTransport;
    private SimulatedWeltenoServer? _demoServer;
    private ITradingGateway? _demo;
    private ITradingGateway? _live;
    private volatile bool _tradingDirty;
    private volatile bool _demoDirty;
    public Func<DateTimeOffset> Clock { get; set; } = () => DateTimeOffset.UtcNow;
    public const string DemoAccount = "SIM-ACCOUNT";
    private const string ShortcutsKey = "trading.shortcuts";
    private ShortcutSettings? _shortcutsCache;  // read from the store once
    private const string BracketsKey = "trading.brackets", TicketKey = "trading.ticket", ScopedTicketKey = "trading.ticket.of.", SettingsKey = "trading.settings", DemoStateKey = "trading.demo", LatchKey = "trading.latch.", CopyKey = "trading.copy";
    private TradingSettings? _settingsCache;    // read from the store once
    private TicketSettings? _ticketCache;       // read from the store once
    private CopySettings? _copyCache;           // read from the store once
    private const string QuantityResetKey = "trading.ticket.quantityReset";
    private List<BracketPreset>? _bracketsCache; // read from the store once
    private const string FeedAccountsKey = "feed.accounts";
    private bool? _ordersUp;
    private const string HardLockKey = "trading.hardlock.";
    public const string UnlockAllPhrase = "DÉVERROUILLER TOUS LES COMPTES";
    public const string AutoUnlockPhrase = "JE CONNAIS LES RISQUES";
    private const string ColorKey = "trading.color.";
    private const string Unlocked = "1", Relocked = "relocked", ManuallyLocked = "locked";
    private const string LinkAccountsKey = "trading.links", KnownAccountsKey = "trading.numbers";
    private Dictionary<string, KnownAccount>? _knownAccounts;
    private volatile IReadOnlyDictionary<string, KnownAccount>? _knownView;
    private volatile TagCache? _tagCache;
    private ProtectionAssistant? _assistant;
    private readonly Dictionary<string, BracketPlan> _pendingBrackets = new();
    private readonly Dictionary<string, (BracketPlan Legs, DateTime SetAt)> _bracketMoves = new();
    private readonly List<(SavedLogin Login, ITradingGateway Service)> _extras = new();
    private DateTime _lastDemoSave = DateTime.MinValue;
    private readonly HashSet<string> _latchesRead = new();
    private readonly Dictionary<string, List<(string, string)>> _copied = new();
    private readonly List<SavedLogin> _disconnected = new();
    private readonly List<SavedLogin> _closedForReplay = new();
    private readonly object _knownGate = new();
    private readonly Dictionary<(string, string, bool), (int, long?, IReadOnlyList<RoundTrip>)> _trades = new();
    private readonly HashSet<string> _tradeNotes = new();
    private readonly Dictionary<(string, string, bool), DateTimeOffset> _tradeMismatch = new();
    private readonly Dictionary<string, (bool, int, double)> _pnlNet = new();
    private readonly object _exitGate = new();
    private readonly Dictionary<(string, string), (string Signature, DateTime Since, bool Flushed)> _exitWatch = new();
    private readonly HashSet<(string, string)> _exitBusy = new();
    private readonly HashSet<string> _sizedByHand = new();
    private DateTime _lastExitPass = DateTime.MinValue;
    public TimeSpan ExitSettle { get; set; } = TimeSpan.FromMilliseconds(700);
    private readonly Dictionary<(string, string), (string Signature, DateTime Since, bool Flushed)> _maxLossWatch = new();
    private readonly HashSet<string> _maxLossStops = new();
    private readonly HashSet<string> _appTrailed = new();
    private readonly Dictionary<(string, string), string> _ocoFirst = new();
    private readonly List<OcoPair> _ocoPairs = new();
    private readonly HashSet<(string, string)> _reducing = new();
    private DateTime _lastAssistantPass = DateTime.MinValue;
    public Func<DateTimeOffset> AssistantClock { get; set; } = () => DateTimeOffset.UtcNow;
    private readonly Dictionary<(string, string), (string, DateTime)> _orphanWatch = new();
    public TimeSpan OrphanSettle { get; set; } = TimeSpan.FromSeconds(3);
    private readonly Dictionary<(string Account, string Symbol), (BracketPlan Plan, DateTime At)> _breakEvenWatch = new();
    private readonly HashSet<(string, string)> _breakEvenBusy = new();
    private readonly Dictionary<string, DateTime> _trailMoved = new();
    private readonly HashSet<string> _trailBusy = new();
    public TimeSpan TrailEvery { get; set; } = TimeSpan.FromSeconds(1);

    internal TradingCoordinator(ITradingHost host, AppConfig config, LocalStore store, CredentialVault vault, ILogSink log, IShell shell, FrameTransportFactory liveTransport) {
        _host = host;
        _config = config;
        _store = store;
        _vault = vault;
        _log = log;
        _shell = shell;
        _liveTransport = liveTransport;
    }

    private MarketEngine Engine => _host.Engine;
    internal void MarkDirty() => _tradingDirty = true;
    internal void ForgetTrades() => _trades.Clear();                                 // demo replay began: its fills start from zero
    internal void ForgetDemoMarket() => _demoServer?.Orders.ForgetMarket();          // replay began: orders that waited for real prices wait for the replayed ones
    internal bool AssistantInUse => _assistant is not null || TradingLimits.Assistant;

    /// <summary>The bracket one of its entries typed, while the host still remembers it — the editor reads it so the stop and the objective are there as soon as the positions are reported.</summary>
    public BracketPlan? PendingBracketOf(string basket) { lock (_pendingBrackets) return _pendingBrackets.GetValueOrDefault(basket); }

    /// <summary>Puts back the prices a bracket had before its last move when the server refuses that move, as long as the refusal came within the refusal window.</summary>
    private void UndoBracketMove(string basket) {
        BracketPlan before;
        lock (_pendingBrackets) {
            // Past the refusal window a refusal is no longer about this move.
            if (!_bracketMoves.Remove(basket, out var moved) || DateTime.UtcNow - moved.SetAt > BracketRefusalWindow) return;
            before = moved.Legs;
            // Restores the displayed bracket to its pre-move prices; the notice is raised on the
            // UI thread outside the lock.
            _pendingBrackets[basket] = before;
        }
        _tradingDirty = true;
        _host.Ui(() => _host.LogNotice(Lang.T($"Déplacement du bracket refusé par le serveur : le stop reste à {before.StopTicks} ticks et l'objectif à {before.TargetTicks} ticks de l'entrée.")));
    }

    private void RememberBracket(string basket, BracketPlan bracket) {
        if (basket is null || bracket is null) return;
        lock (_pendingBrackets) {
            _pendingBrackets[basket] = bracket;
            // Pruning only starts past two hundred remembered baskets; below that nothing is ever
            // removed, so an entry can outlive its orders.
            if (_pendingBrackets.Count <= 200) return;
            // A basket is stale when no account of any connected service still has an order
            // carrying it; baskets with a working order stay, so the map can remain above two
            // hundred.
            foreach (var stale in _pendingBrackets.Keys.Where(k => Services.All(s => s.Accounts.All(a => s.Book.Orders(a.AccountId).All(o => o.BasketId != k && o.ParentBasket != k)))).ToList()) _pendingBrackets.Remove(stale);
        }
    }

    /// <summary>The trading shortcuts: kept in the host's settings so they survive a restart.</summary>
    public ShortcutSettings Shortcuts {
        get => _shortcutsCache ??= LocalStoreJson.ReadJson<ShortcutSettings>(_store, ShortcutsKey) ?? ShortcutSettings.Defaults;
        set { _shortcutsCache = value; _store.Set(ShortcutsKey, JsonSerializer.Serialize(value)); }
    }
    public event Action? TradingChanged;                        // the tickets' positions/P&L broadcast, on the UI thread
    public TicketSettings Ticket {
        get => _ticketCache ??= ReadCommonTicket();
        set {
            // Reading the common ticket before the first write matters: the read performs the
            // one-time quantity reset and writes the ticket back, so a write made before it would
            // be overwritten by the reset's copy.
            if (_ticketCache is null) ReadCommonTicket();   // write the one-off reset first, or it would undo this change
            _ticketCache = value;
            _store.Set(TicketKey, JsonSerializer.Serialize(value)); _tradingDirty = true;   // panels adopt it on the next pass
        }
    }
    // The common panel's ticket, with its quantity reset to one the first time it is read.
    private TicketSettings ReadCommonTicket() {
        var ticket = LocalStoreJson.ReadJson<TicketSettings>(_store, TicketKey) ?? new(1, false, 40, 80, TrailTriggerTicks: 0, BreakEvenTriggerTicks: 0, BreakEvenOffsetTicks: 1, ClickTrading: true, TrailingStops: false);
        // Any non-empty value marks the reset as done; an absent or empty entry makes this read
        // reset the quantity to one and then set the marker, so the reset happens once per store.
        var reset = _store.Get(QuantityResetKey);   // sticky: once read, every later read takes the guarded path
        if (reset is not { Length: > 0 }) {
            if (ticket.Quantity != 1) {
                _log.Log("info", $"ticket commun : quantité {ticket.Quantity} remise à 1 (les panneaux jamais réglés la reprenaient ; ceux qui ont leur propre quantité la gardent)");
                _store.Set(TicketKey, JsonSerializer.Serialize(ticket = ticket with { Quantity = 1 }));
            }
            _store.Set(QuantityResetKey, "1");
        }
        return ticket;
    }
    /// <summary>The order ticket of one panel, by its scope — the common ticket (<see cref="Ticket"/>) when it has none of its own, with the click-trading switch always the common one's.</summary>
    public TicketSettings TicketOf(string? scope) {
        var common = Ticket;
        if (scope is null) return common;
        TicketSettings? own;
        // The store is read once per scope, and a missing entry is cached as null too, so later
        // calls neither touch the store nor notice an entry written elsewhere.
        lock (_scopedTickets) { if (!_scopedTickets.TryGetValue(scope, out own)) _scopedTickets[scope] = own = LocalStoreJson.ReadJson<TicketSettings>(_store, ScopedTicketKey + scope); }
        // A panel with its own ticket still takes the click-trading switch from the common ticket,
        // so that switch is always shared by every panel.
        return own is null ? common : own with { ClickTrading = common.ClickTrading };
    }
    private readonly Dictionary<string, TicketSettings> _scopedTickets = new();
    /// <summary>Writes one panel's ticket (its values only — the click-trading switch belongs to every panel); the null scope is the common panel. A change is logged.</summary>
    public void SetTicket(string? scope, TicketSettings value) {
        if (scope is null) { Ticket = value; return; }
        var common = TicketOf(scope);
        // A click-trading change is written to the common ticket, not the panel's, since every
        // panel reads the switch from there.
        if (value.ClickTrading != common.ClickTrading) Ticket = Ticket with { ClickTrading = value.ClickTrading };
        // Comparing with the common switch forced in means a change that only toggled click
        // trading stores nothing under the scope and logs nothing.
        if (value with { ClickTrading = common.ClickTrading } == common) return;
        // The panel's ticket is stored with whatever click-trading value it came with; readers
        // ignore it and use the common one.
        lock (_scopedTickets) _scopedTickets[scope] = value;
        _store.Set(ScopedTicketKey + scope, JsonSerializer.Serialize(value)); _tradingDirty = true;   // every pass pushes every panel's accounting, whichever scope changed
        _log.Log("info", $"ticket {scope} : quantité {value.Quantity}, bracket {(value.Bracket ? "coché" : "décoché")}, stop {value.StopTicks}, objectif {value.TargetTicks}, suiveur à partir de {value.TrailTriggerTicks}, " +
            $"break-even {value.BreakEvenTriggerTicks}+{value.BreakEvenOffsetTicks}, stop suiveur {(value.TrailingStops ? "coché" : "décoché")} (propre à ce panneau ou à sa pastille)");
    }

    /// <summary>The bracket presets of the ticket, read from the store once; every change is written through <see cref="StoreBracketPresets"/>.</summary>
    public IReadOnlyList<BracketPreset> BracketPresets => _bracketsCache ??= LocalStoreJson.ReadJson<List<BracketPreset>>(_store, BracketsKey) ?? new();
    private void StoreBracketPresets(List<BracketPreset> presets) {
        _bracketsCache = presets;
        _store.Set(BracketsKey, JsonSerializer.Serialize(presets)); _tradingDirty = true;   // every open panel rebuilds its list next pass
    }
    /// <summary>Keeps the ticket's brackets (stop / objective / trail trigger / break-even) under a name; an existing name is overwritten, and a new one is refused once twenty are kept.</summary>
    public bool SaveBracketPreset(string name, string? scope = null) {
        name = name.Trim();
        if (name.Length == 0) return false;
        // Names longer than twenty-four characters are cut to twenty-four; "   Scalp  " becomes
        // "Scalp". An empty name after trimming is refused.
        if (name.Length > 24) name = name[..24];
        var ticket = TicketOf(scope);
        var preset = new BracketPreset(name, ticket.StopTicks, ticket.TargetTicks, ticket.TrailTriggerTicks, ticket.BreakEvenTriggerTicks, ticket.BreakEvenOffsetTicks);
        var presets = BracketPresets.ToList();
        // Names match without regard to case, so "scalp" overwrites "Scalp" and takes its new
        // spelling.
        var index = presets.FindIndex(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        if (index >= 0) presets[index] = preset;
        else {
            // The limit only blocks new names; overwriting an existing one always succeeds, even
            // at twenty.
            if (presets.Count >= 20) return false;   // twenty layouts is the list's room
            presets.Add(preset);
        }
        StoreBracketPresets(presets);
        return true;
    }
    /// <summary>Writes a saved layout's brackets into the ticket and switches the "Bracket" checkbox on: choosing one means wanting it.</summary>
    public bool ApplyBracketPreset(string name, string? scope = null) {
        var preset = BracketPresets.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        if (preset is null) return false;
        SetTicket(scope, TicketOf(scope) with {
            Bracket = true, StopTicks = preset.StopTicks, TargetTicks = preset.TargetTicks,
            TrailTriggerTicks = preset.TrailTriggerTicks, BreakEvenTriggerTicks = preset.BreakEvenTriggerTicks, BreakEvenOffsetTicks = preset.BreakEvenOffsetTicks,
        });
        return true;
    }
    /// <summary>
    /// Removes every preset whose name matches without regard to case; an unknown name still
    /// rewrites the list unchanged and marks trading dirty.
    /// </summary>
    public void DeleteBracketPreset(string name) => StoreBracketPresets(BracketPresets.Where(p => !string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)).ToList());

    /// <summary>The preset the common ticket exactly matches, when there is one — what the selector shows as the current choice.</summary>
    public BracketPreset? CurrentBracketPreset => CurrentBracketPresetOf(null);
    /// <summary>The preset one panel's own ticket exactly matches, under its scope (null: the common panel), when there is one.</summary>
    public BracketPreset? CurrentBracketPresetOf(string? scope) {
        var t = TicketOf(scope);
        // The first preset whose five tick values all match wins; the name plays no part, so two
        // presets with the same values show as the earlier one.
        return BracketPresets.FirstOrDefault(p => p.StopTicks == t.StopTicks && p.TargetTicks == t.TargetTicks && p.TrailTriggerTicks == t.TrailTriggerTicks && p.BreakEvenTriggerTicks == t.BreakEvenTriggerTicks && p.BreakEvenOffsetTicks == t.BreakEvenOffsetTicks);
    }
    /// <summary>The trading settings, with the daily loss and gain limits: kept in the host's settings, and applied to every connected session when the limits change (which also clears the stored latches).</summary>
    public TradingSettings TradingLimits {
        get => _settingsCache ??= LocalStoreJson.ReadJson<TradingSettings>(_store, SettingsKey) ?? new(null, null, 0, 0, true, false, "Z", "A", "D", false, 300, 3, 2, 10, true, true, 30, false, 50, null, true);
        set {
            // The previous settings are read before the cache is replaced, so the limit comparison
            // below sees the old values.
            var old = TradingLimits;
            _settingsCache = value; _store.Set(SettingsKey, JsonSerializer.Serialize(value));
            if (_assistant is not null) _assistant.Settings = value;
            if (_demoServer is not null) _demoServer.Orders.Realistic = value.DemoRealistic;   // the next order placed is the first with the new rule
            // Limits are only pushed to the sessions, and the latches cleared, when a daily limit
            // actually changed; other setting edits leave existing latches in place.
            if (value.MaxDailyLoss != old.MaxDailyLoss || value.MaxDailyGain != old.MaxDailyGain) {
                var limits = new RiskLimits(value.MaxDailyLoss, value.MaxDailyGain);
                foreach (var service in Services) {
                    service.SetLimits(limits);
                    // An empty latch value fails the two-element check in RestoreLatches, so a
                    // cleared account is not re-latched after a restart.
                    foreach (var account in service.Accounts) _store.Set(LatchKey + account.AccountId, "");
                }
            }
            _tradingDirty = true;
        }
    }
    /// <summary>The copy settings between accounts: kept in the host's settings so they survive an application restart.</summary>
    public CopySettings Copy {
        get => _copyCache ??= LocalStoreJson.ReadJson<CopySettings>(_store, CopyKey) ?? CopySettings.None;
        set { _copyCache = value; _store.Set(CopyKey, JsonSerializer.Serialize(value)); _tradingDirty = true; }
    }
    private IEnumerable<ITradingGateway> Services {
        // Yields the demo gateway first, then the live one, then the extra logins; ServiceOf
        // relies on this order, so an account present on more than one session resolves to the
        // first.
        get { if (_demo is not null) yield return _demo; if (_live is not null) yield return _live; foreach (var extra in _extras) yield return extra.Service; }
    }
    /// <summary>The products with a position or a working order on a connected account.</summary>
    internal IReadOnlyCollection<string> ActiveProducts() {
        var products = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        // The service list is copied first, so a login added or removed while this runs does not
        // break the enumeration.
        foreach (var service in Services.ToList()) {
            foreach (var account in service.Accounts) {
                // Only non-flat positions count; a product is added only when the symbol resolves
                // through its code letters or the instruments file, and anything unresolved is
                // skipped silently.
                foreach (var position in service.Book.Positions(account.AccountId).Where(p => p.Net != 0)) { var product = Instruments.ProductOfSymbol(position.Symbol) ?? Instruments.OfSymbol(position.Symbol)?.Product; if (product is not null) products.Add(product); }   // code letters, else whatever of this exists in instruments.json
                foreach (var order in service.Book.Orders(account.AccountId)) { var product = Instruments.ProductOfSymbol(order.Symbol) ?? Instruments.OfSymbol(order.Symbol)?.Product; if (product is not null) products.Add(product); }
            }
        }
        return products;
    }

    /// <summary>The products an account has a position or a working order on that the instruments file does not describe, with their exchange — so the instruments settings can offer them for editing.</summary>
    internal IReadOnlyList<(string Product, string Exchange)> UnknownActiveProducts() {
        var contracts = new List<(string Code, string Exchange)>();
        foreach (var service in Services.ToList()) {
            foreach (var account in service.Accounts) {
                foreach (var position in service.Book.Positions(account.AccountId).Where(p => p.Net != 0)) contracts.Add((position.Symbol, position.Exchange));
                foreach (var order in service.Book.Orders(account.AccountId)) contracts.Add((order.Symbol, order.Exchange));
            }
        }
        return UnknownProducts(contracts);
    }
    /// <summary>The roots of contracts neither the instruments file nor the catalog describes, with their exchanges — one entry per root.</summary>
    public static IReadOnlyList<(string Product, string Exchange)> UnknownProducts(IEnumerable<(string Code, string Exchange)> contracts) {
        var products = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var (symbol, symbolExchange) in contracts) {
            var product = Instruments.ProductOfSymbol(symbol);
            // Skips cash products, anything already described by the instruments file or the
            // catalog, and roots that are not valid catalog codes.
            if (product is null || CashSymbols.IsCash(product) || Instruments.Find(product) is not null || InstrumentCatalog.Find(product) is not null || !InstrumentCatalog.IsCode(product)) continue;   // a describable referential is for its own editor
            if (string.IsNullOrWhiteSpace(symbolExchange)) continue;
            var exchange = symbolExchange.Trim().ToUpperInvariant();
            // An exchange that is not a valid code is dropped, so that contract adds nothing,
            // though a later contract of the same root can still add it.
            if (InstrumentCatalog.IsCode(exchange))
                products.TryAdd(product.ToUpperInvariant(), exchange);   // first contract seen wins: one of them is enough to write the spec
        }
        return products.Select(p => (p.Key, p.Value)).ToList();
    }

    private ITradingGateway? ServiceOf(string account) => Services.FirstOrDefault(s => s.Accounts.Any(a => a.AccountId == account));
    /// <summary>The demo account's fills — what the timeline's markers are made from.</summary>
    internal IReadOnlyList<FillInfo> DemoFills() => _demo?.Book.Fills(DemoAccount) ?? Array.Empty<FillInfo>();

    /// <summary>Gives a trading service its journal, the daily limits of the trading settings, and the handlers that restore stored latches, show its messages, undo refused bracket moves and remember new latches.</summary>
    private ITradingGateway Attach(ITradingGateway service, bool demo) {
        _host.StartJournaling(service, demo);
        var limits = TradingLimits;
        service.SetLimits(new RiskLimits(limits.MaxDailyLoss, limits.MaxDailyGain));
        // The changed handler also restores latches; RestoreLatches works once per account, so
        // this only re-asserts the first time an account appears, including accounts reported
        // after connection.
        service.Changed += () => { _tradingDirty = true; _host.Ui(() => RestoreLatches(service)); };
        service.Message += text => _host.Ui(() => _host.LogNotice(text));
        service.ModificationRefused += UndoBracketMove;                               // puts back what is displayed when the exchange declines the move
        // Latches seen on the demo service while a replay runs are not stored, so a replayed limit
        // never locks the account after a restart; live and extra logins always store theirs.
        service.LimitLatched += (account, session, reason) => _host.Ui(() => {        // remember the stop so a restart re-latches — not for a demo account while a replay is running
            // Stored as a two-element array, the session in round-trip format first and the reason
            // second, the shape RestoreLatches expects.
            if (!demo || !_host.Replaying) _store.Set(LatchKey + account, JsonSerializer.Serialize(new[] { session.ToString("O"), reason }));
        });
        return service;
    }
    /// <summary>Re-asserts the stored latch of each account of a service, once per account.</summary>
    private void RestoreLatches(ITradingGateway service) {
        foreach (var account in service.Accounts) {
            // An account is marked read before its entry is checked, so an account without a
            // latch, or with one that fails to parse, is never looked at again in this run.
            if (!_latchesRead.Add(account.AccountId)) continue;
            if (LocalStoreJson.ReadJson<string[]>(_store, LatchKey + account.AccountId) is not { Length: 2 } latch) continue;
            // A session that does not parse is skipped without a message, and the account stays
            // unlatched.
            if (DateTimeOffset.TryParse(latch[0], CultureInfo.InvariantCulture, DateTimeStyles.None, out var session)) service.RestoreLatch(account.AccountId, session, latch[1]);
        }
    }
}
