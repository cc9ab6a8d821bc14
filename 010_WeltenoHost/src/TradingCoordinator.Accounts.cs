using System;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Threading.Tasks;
using Welteno.Protocol;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Recorder;
using Welteno.Recorder.Storage;
using Welteno.Analytics;
using Welteno.Protocol.Simulation;
using TickClock = Welteno.Protocol.UnixMicros;

namespace Welteno.Host;

/// <summary>
/// Trading lock, limits and the panel-tracking links. Every gate that would
/// short-circuit an order lives here.
/// </summary>
public sealed partial class TradingCoordinator : IProtectionExecution
{
    internal void ForgetLogin(SavedLogin login, string reason, bool manual = false)
    {
        var dirty = _disconnected.RemoveAll(l => l.User == login.User
            && l.System == login.System) > 0;

        foreach (var (extraLogin, extraService) in _extras
            .Where(e => e.Login.User == login.User && e.Login.System == login.System)
            .ToList())
        {
            // Entries are matched by service reference, so only this exact connection is dropped
            // from the list.
            _extras.RemoveAll(e => ReferenceEquals(e.Service, extraService));
            _host.Guard(async () => await extraService.DisposeAsync());
            dirty = true;
        }

        if (_vault.IsAvailable)
        {
            var all = _vault.LoadConnections();
            if (all.Any(l => l.User == login.User && l.System == login.System))
            {
                _vault.SaveConnections(all.Where(l =>
                    !(l.User == login.User && l.System == login.System)).ToList());
                dirty = true;
            }
        }

        // Its remembered accounts go with it, whatever system they sat on.
        var feedMap = FeedAccounts;
        var key = new WeltenoCredentials(login.User, login.Password, login.System).LoginKey();
        // The remembered accounts are read before the key is removed, so they can still be
        // forgotten one by one below.
        var accounts = feedMap.TryGetValue(key, out var ids) ? ids : [];
        if (feedMap.Remove(key))
            _store.Set(FeedAccountsKey, JsonSerializer.Serialize(feedMap));
        foreach (var account in accounts)
            ForgetAccount(account, manual
                ? Lang.T("sa connexion a été retirée")
                : Lang.T("son identifiant n'est plus ouvert chez Welteno"));

        // When nothing was removed anywhere, no notice is logged and no refresh is triggered.
        if (!dirty) return;
        _tradingDirty = true;
        _host.LogNotice(manual
            ? Lang.T($"Connexion {login.System} retirée : son identifiant est oublié.")
            : Lang.T($"Identifiant {login.User} ({login.System}) retiré : " +
              $"Welteno ne le renvoie plus à la connexion ({reason}).") );
    }

    /// <summary>
    /// Close the Order Plant connection.
    /// </summary>
    internal async Task StopLiveTradingAsync()
    {
        var service = _live;
        _live = null;
        _tradingDirty = true;
        if (service is null) return;
        try { await service.DisposeAsync(); }
        catch (Exception ex) { _log.Log("warn", "arrêt Order Plant : " + ex.Message); }
    }

    /// <summary>
    /// Turn the demo account off and take down every account servicing it.
    /// Order Plant gets nothing.
    /// </summary>
    internal async Task StopDemoAccountAsync()
    {
        SaveDemo();
        _demoServer = null;
        // The demo gateway, when present, comes first. OfType drops a null _demo. Each dispose is
        // caught on its own, so one failure does not stop the rest.
        var services = new List<ITradingGateway>(
            new ITradingGateway[] { _demo }.OfType<ITradingGateway>()
                .Concat(_extras.Select(e => e.Service)));
        foreach (var service in services)
        {
            try { await service.DisposeAsync(); }
            catch (Exception ex) { _log.Log("warn", "arrêt d'une connexion : " + ex.Message); }
        }
        // Cleared only after every dispose has been awaited.
        _demo = null;
        _extras.Clear();
        _tradingDirty = true;
    }

    /// <summary>
    /// Back to its first orders, as when it was first created - said out loud
    /// because positions, orders and P&amp;L all go.
    /// </summary>
    internal async Task RestartDemoAccountAsync()
    {
        // The fields are cleared before the await, so nothing works on the old demo while it shuts
        // down.
        var service = _demo;
        _demo = null;
        _demoServer = null;
        // Clearing the dirty flag drops any unsaved demo state, so the restart does not save the
        // old account back.
        _demoDirty = false;
        _trades.Clear();
        _latchesRead.Remove(DemoAccount);
        if (service is not null)
        {
            try { await service.DisposeAsync(); }
            catch (Exception ex) { _log.Log("warn", "arrêt du compte démo : " + ex.Message); }
        }
        StartDemoAccount();
        _tradingDirty = true;
    }

    internal void SaveDemoNow() => SaveDemo();

    private void SaveDemo()
    {
        // Nothing is saved during replay, so replayed fills never overwrite the stored demo
        // account.
        if (_host.Replaying) return;
        var server = _demoServer;
        if (server is null || !_demoDirty) return;
        _demoDirty = false;
        _lastDemoSave = DateTime.UtcNow;
        _store.Set(DemoStateKey, server.Orders.Export());
    }

    /// <summary>
    /// The demo account fills resting orders off the same tape the charts draw.
    /// There is no feed subscription to win, so this is what keeps a stop or a
    /// limit alive past the moment the ticket button flashed.
    /// </summary>
    internal void FeedDemo(MarketEvent e)
    {
        var orders = _demoServer?.Orders;
        if (orders is null) return;
        switch (e)
        {
            // Snapshot trades are replayed history. Filling on them would trigger resting orders
            // against prices already past.
            case TradeEvent t: if (!t.IsSnapshot) orders.OnTrade(t.Symbol, t.Price, t.Size, TickClock.From(t.Time)); break;
            // A side that is absent or cleared is passed as null rather than as its stale price.
            case BboEvent q: orders.OnBbo(q.Symbol, q.HasBidUpdate && !q.BidCleared ? q.BidPrice : null,
                q.HasAskUpdate && !q.AskCleared ? q.AskPrice : null, q.BidSize ?? 0, q.AskSize ?? 0); break;
            case BookUpdateEvent b:
                // A snapshot or reset replaces the whole book, so the old depth is cleared before
                // the new levels are applied.
                if (b.UpdateType is BookUpdateType.Snapshot or BookUpdateType.Reset) orders.ClearDepth(b.Symbol);
                foreach (var level in b.Bids) orders.OnDepth(b.Symbol, true, level.Price, level.Size);
                foreach (var level in b.Asks) orders.OnDepth(b.Symbol, false, level.Price, level.Size);
                break;
        }
    }

    /// <summary>Sounds for the order connection coming up and going down.</summary>
    private void WatchOrderConnection()
    {
        var up = _live?.OrdersReady;
        // No sound plays on the very first reading while ready is false, because there was no
        // earlier state to lose. Coming up from unknown still sounds.
        if (up is { } ready && ready != (_ordersUp ?? false) && (ready || _ordersUp is not null))
            _host.PlaySound(ready ? SoundEvent.Connected : SoundEvent.ConnectionLost);
        _ordersUp = up;
    }


    internal void WatchTrading(DateTime now)
    {
        UiTrace.Mark("Tick trading : connexion des ordres");
        WatchOrderConnection();
        UiTrace.Mark("Tick trading : enregistrement du compte démo");
        // Saves are throttled to at most one per second while the demo changes.
        if (_demoDirty && now - _lastDemoSave >= TimeSpan.FromSeconds(1)) SaveDemo();
        // Runs when the wall-clock second is zero, so the session roll is tried about once a
        // minute, given that this is called at least once a second.
        if (now.Second == 0)
            _demoServer?.Orders.RollSession(ContractChain.CurrentSessionStart(DateTimeOffset.UtcNow).ToString("O"));
        UiTrace.Mark("Tick trading : sorties");
        ExitPass(DateTime.UtcNow);
        if (!_tradingDirty) return;
        _tradingDirty = false;
        // Each subscriber is its own phase : one listener drawing the dialogs
        // hid every subscriber that came after it.
        if (TradingChanged is { } changed)
            foreach (var action in changed.GetInvocationList().Cast<Action>())
            {
                UiTrace.Mark("Tick trading : " + UiTrace.NameOf(action));
                action();
            }
        UiTrace.Mark("Tick trading : assistant");
        AssistantPass(DateTime.UtcNow, true);
    }

    private string? AccessProblem(TradingAccount account) =>
        ReplayProblem() is { } replay ? replay
        : HardLockUntil(account.AccountId) is { } until
            ? Lang.T($"Compte {account.AccountId} verrouillé jusqu'au {until.ToLocalTime():dd/MM à HH:mm} : " +
              $"aucun ordre possible avant cette heure.")
        : IsLocked(account.AccountId) ? Lang.T($"Compte {account.AccountId} verrouillé : " +
              $"déverrouille-le dans le module Comptes avant d'y envoyer des ordres.")
        : null;

    private string? ReplayProblem() => !_host.Replaying ? null
        : Lang.T("Replay en cours : aucun ordre n'est envoyé sur un compte réel. Le replay se trade sur le compte démo.");

    private string UnlockKey(string account) =>
        "trading.unlocked." + ServiceOf(account)?.System + "." + account;

    /// <summary>
    /// What a trading system's name means to the lock: a lock set by hand
    /// always holds, and test systems are never locked.
    /// </summary>
    public static bool? LockOfSystem(string system, string state) =>
        state == ManuallyLocked ? true
        : system.Contains("test", StringComparison.OrdinalIgnoreCase) ? false
        : null;

    /// <summary>
    /// The rehearsal position for safe work : only the demo can take an order,
    /// and no account detail crosses the screen.
    /// </summary>
    public bool DemoOnly { get; private set; }

    /// <summary>
    /// Everything else locked and kept locked. Returns how many were not
    /// already locked by hand.
    /// </summary>
    public int StartDemoOnly()
    {
        DemoOnly = true;
        var kept = 0;
        foreach (var row in Accounts().Rows.Where(r => !r.IsDemo))
        {
            // Counts only accounts that were not already locked by hand. Every real account is
            // locked either way.
            if (_store.Get(UnlockKey(row.AccountId)) != ManuallyLocked) kept++;
            LockAccount(row.AccountId);
        }
        _log.Log("info", $"compte démo seul actif sur le flux réel : {kept} compte(s) " +
            "réel(s) verrouillé(s), les suivants le seront à leur connexion");
        _tradingDirty = true;
        return kept;
    }

    /// <summary>
    /// When an account is refused for the day and when it opens again (null
    /// when it never was). Binding, unlike the toggleable lock.
    /// </summary>
    public DateTimeOffset? HardLockUntil(string account)
    {
        var raw = _store.Get(HardLockKey + account);
        if (raw is not { Length: > 0 }) return null;
        // Stored as "opensAt|until", both in round-trip format. Any other number of parts is
        // treated as unlocked here.
        var p = raw.Split('|');
        if (p.Length != 2
            || !DateTimeOffset.TryParse(p[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var opensAt)
            || !DateTimeOffset.TryParse(p[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out var until)) return null;
        var now = Clock();
        // The lock holds until both the opening time and the end time have passed. A parse failure
        // or a malformed value counts as no hard lock at all.
        return (now >= until && now >= opensAt) ? null : until;
    }

    /// <summary>True when no order may go out on the account.</summary>
    public bool IsLocked(string account)
    {
        if (HardLockUntil(account) is not null) return true;
        // While demo-only is on, any account not yet locked by hand is locked on first sight.
        // After that the check reads that lock back through the state below.
        if (DemoOnly && _store.Get(UnlockKey(account)) != ManuallyLocked)
        {
            // Locking everything at boot cannot see this account yet - the
            // demo comes first and the rest arrive afterwards. Lock it here
            // too, or it stays unlocked forever.
            LockAccount(account);
            _log.Log("info", $"compte {account} verrouillé à sa connexion : compte démo seul actif");
        }
        var state = _store.Get(UnlockKey(account));
        // A manual lock, or a system whose name contains "test", settles the answer before
        // auto-unlock or the relock rule are considered.
        if (LockOfSystem(ServiceOf(account)?.System ?? "", state) is { } structural) return structural;
        // Auto-unlock means nothing stays locked, but a lock set by hand is
        // still honoured.
        if (TradingLimits.AutoUnlock) return state == ManuallyLocked;
        if (state == "1") return false;

        // Relocked at exit while a position was still open : it stays
        // unlocked so that position can be managed.
        if (state == Relocked && ServiceOf(account)?.Book.Positions(account).All(p => p.Net == 0) == false)
        {
            // The relocked state is turned back into a plain unlock, so the account stays open on
            // later checks even after the position is flat.
            _store.Set(UnlockKey(account), "1");
            _log.Log("warn", $"compte {account} reste déverrouillé : position ouverte à la reconnexion");
            _tradingDirty = true;
            return false;
        }
        return true; // never decided, relocked, or locked by hand: nothing goes out
    }

    /// <summary>
    /// Unlock for orders. The account id has to be typed exactly.
    /// </summary>
    public void UnlockAccount(string account, string typed)
    {
        if (HardLockUntil(account) is { } held)
            throw new ArgumentException(Lang.T($"Compte verrouillé jusqu'au " +
                $"{held.ToLocalTime():dd/MM à HH:mm} : aucun déverrouillage possible avant cette heure."));
        if (typed != account)
            throw new ArgumentException(Lang.T("L'identifiant saisi ne correspond pas à ce compte."));
        // Unlocking any single account turns demo-only off. Otherwise IsLocked would lock that
        // account again on the next check.
        DemoOnly = false;
        _store.Set(UnlockKey(account), "1");
        _log.Log("warn", $"compte {account} déverrouillé pour les ordres");
        _tradingDirty = true;
    }

    /// <summary>The confirmation phrase, ignoring how the keyboard spaced it.</summary>
    public static bool PhraseMatches(string expected, string typed) =>
        string.Equals(string.Join(' ', typed.Split(' ', StringSplitOptions.RemoveEmptyEntries)),
            expected, StringComparison.OrdinalIgnoreCase);
    public int UnlockAllAccounts(string typed)
    {
        // Spacing and case are ignored, but the words must match exactly.
        if (!PhraseMatches(UnlockAllPhrase, typed))
            throw new ArgumentException(Lang.T("Phrase incorrecte : tape exactement « DÉVERROUILLER TOUS LES COMPTES »."));
        DemoOnly = false;
        var unlocked = Accounts().Rows
            .Where(r => r.Locked && HardLockUntil(r.AccountId) is null)
            .Select(r => r.AccountId).ToList();
        foreach (var id in unlocked) _store.Set(UnlockKey(id), "1");
        _log.Log("info", $"{unlocked.Count} compte(s) déverrouillé(s) pour les ordres d'un coup");
        _tradingDirty = true;
        return unlocked.Count;
    }

    /// <summary>
    /// Put an account back under the lock, for ever (until unlocked again).
    /// </summary>
    public void LockAccount(string account)
    {
        _store.Set(UnlockKey(account), ManuallyLocked);
        _tradingDirty = true;
    }
    public string? AccountColor(string account)
    {
        var color = _store.Get(ColorKey + account);
        // When the colour maps to a palette link, the palette's own hex is returned instead of the
        // stored one.
        return color is { Length: > 0 } ? PanelLinks.Find(LinkOfColor(color))?.Item3 ?? color : null;
    }

    public void SetAccountColor(string account, string? color)
    {
        _store.Set(ColorKey + account, color ?? "");
        // A palette colour takes its link with it: an account on yellow picks
        // up the prices clicked in the watchlist. Any other colour leaves it
        // with no link.
        foreach (var link in LinkAccounts.Where(kv => kv.Value == account).Select(kv => kv.Key).ToList())
            LinkAccounts.Remove(link);
        if (LinkOfColor(color) is { } taken)
        {
            // One link, one account: claiming a link takes it off whoever held
            // it, and that one loses the link's colour too.
            if (LinkAccounts.TryGetValue(taken, out var holder) && holder != account
                && LinkOfColor(AccountColor(holder)) == taken)
                _store.Set(ColorKey + holder, "");
            LinkAccounts[taken] = account;
        }
        _store.Set(LinkAccountsKey, JsonSerializer.Serialize(LinkAccounts));
        _tradingDirty = true;
    }

    /// <summary>
    /// The palette link an account colour stands for: the nearest palette
    /// colour, when it is close enough.
    /// </summary>
    public static string? LinkOfColor(string? color)
    {
        // Only "#RRGGBB" form is read. Anything else has no link.
        if (color is null || color.Length != 7 || color[0] is not '#'
            || !int.TryParse(color[1..], NumberStyles.HexNumber, null, out var rgb)) return null;
        var (dl, da, db) = Oklab(rgb);
        string? best = null;
        var bestDelta = double.MaxValue;
        foreach (var (link, _, hex) in PanelLinks.All)
        {
            var (l, a, b) = Oklab(int.Parse(hex[1..], NumberStyles.HexNumber));
            var delta = Math.Sqrt((dl - l) * (dl - l) + (da - a) * (da - a) + (db - b) * (db - b));
            if (delta < bestDelta) { best = link; bestDelta = delta; }
        }
        // 60 is the largest Oklab distance that still counts as the palette colour. Beyond it, the
        // colour carries no link.
        return bestDelta <= 60 ? best : null;
    }

    /// <summary>
    /// Start today's rehearsal from nothing : zero (and flat) position,
    /// forgotten ids, fresh latches.
    /// </summary>
    public void ResetDemoAccount()
    {
        _demoServer?.Orders.Reset();
        _demo?.Book.ClearAccount(DemoAccount);
        // This latch key is written out literally. It clears the demo's stored latch without going
        // through DemoAccount.
        _store.Set("trading.latch.SIM-ACCOUNT", "");
        _host.ClearJournal(DemoAccount);
        _demo?.SetLimits(new(TradingLimits.MaxDailyLoss, TradingLimits.MaxDailyGain));
        _demoDirty = true;
        SaveDemo();
        _tradingDirty = true;
    }

    /// <summary>At shutdown : put every account back under the lock.</summary>
    internal void RelockAccounts()
    {
        if (!TradingLimits.RelockOnExit) return;
        // Only explicitly unlocked accounts ("1") are marked relocked. Manual locks are left as
        // they are.
        _store.ReplaceSettings("trading.unlocked.", "1", Relocked);
        _tradingDirty = true;
    }

    // panel link -> account ; persisted as JSON, read once.
    private Dictionary<string, string>? _linkAccounts;
    private Dictionary<string, string> LinkAccounts =>
        _linkAccounts ??= _store.ReadJson<Dictionary<string, string>>(LinkAccountsKey) ?? [];

    /// <summary>
    /// The account wired to a panel link. The saved choice wins, then an
    /// account on the link's palette colour. With nothing, the demo.
    /// </summary>
    public string AccountOfLink(string? link)
    {
        if (link is null) return DemoAccount;
        if (LinkAccounts.TryGetValue(link, out var account)) return account;
        // The demo is tried first, so it wins a colour tie against a real account.
        foreach (var candidate in KnownAccounts().Keys.Prepend(DemoAccount))
            if (LinkOfColor(AccountColor(candidate)) == link) return candidate;
        return DemoAccount;
    }

    /// <summary>
    /// A link belongs to one account, and an account shows one link. Taking a
    /// link takes it off whoever held it ; an account set back on its link's
    /// palette colour is the same thing as being linked.
    /// </summary>
    public void SetLinkAccount(string link, string account)
    {
        // The old holder's colour is cleared only when that colour still matched this link.
        if (LinkAccounts.TryGetValue(link, out var previous) && previous != account
            && LinkOfColor(AccountColor(previous)) == link)
            _store.Set(ColorKey + previous, "");
        // Putting an account on a link also puts it on that link's palette
        // colour, so the two stay one thing wherever the account is seen.
        if (PanelLinks.Find(link) is { } found && LinkOfColor(AccountColor(account)) != link)
            _store.Set(ColorKey + account, found.Item3);
        // One account, one link: any other link this account held is released.
        foreach (var other in LinkAccounts.Where(kv => kv.Value == account && kv.Key != link).Select(kv => kv.Key).ToList())
            LinkAccounts.Remove(other);
        LinkAccounts[link] = account;
        _store.Set(LinkAccountsKey, JsonSerializer.Serialize(LinkAccounts));
        _tradingDirty = true;
    }

    private IReadOnlyDictionary<string, KnownAccount> KnownAccounts()
    {
        var view = _knownView;
        // The happy path is a single reference publish - no lock, no copy,
        // no Dictionary mutation while another thread iterates one.
        if (view is not null && !HasUnknownAccount(view)) return view;
        lock (_knownGate)
        {
            NumberKnownAccounts();
            return _knownView!;
        }
    }

    private bool HasUnknownAccount(IReadOnlyDictionary<string, KnownAccount> view)
    {
        foreach (var service in Services)
            if (!ReferenceEquals(service, _demo))
                foreach (var account in service.Accounts)
                    if (!view.ContainsKey(account.AccountId)) return true;
        return false;
    }

    /// <summary>
    /// Publish an immutable snapshot. Mutations land in the working
    /// <c>Dictionary</c>; readers get the identical view until the next
    /// publish, never a partially-written one.
    /// </summary>
    private void PublishKnownAccounts(
        Dictionary<string, KnownAccount> known, bool save)
    {
        if (save)
            _store.Set(KnownAccountsKey, JsonSerializer.Serialize(known));
        // A copy is published, so later changes to the working dictionary never show through a
        // view a reader already holds.
        _knownView = new Dictionary<string, KnownAccount>(known);
    }

    /// <summary>
    /// Give every new account the next number, then close the gaps so the
    /// numbers run 1, 2, 3... The demo account takes no number.
    /// </summary>
    private Dictionary<string, KnownAccount> NumberKnownAccounts()
    {
        _knownAccounts ??= _store.ReadJson<Dictionary<string, KnownAccount>>(KnownAccountsKey) ?? [];
        var known = _knownAccounts;
        var changed = false;
        foreach (var service in Services.Where(s => !ReferenceEquals(s, _demo)))
            foreach (var account in service.Accounts)
            {
                if (known.ContainsKey(account.AccountId)) continue;
                // Numbers continue past the highest one held, not the count: with numbers 1 and 3
                // held, the next account gets 4. The pass below then closes the gap.
                var number = known.Count == 0 ? 1 : known.Values.Max(k => k.Number) + 1;
                known[account.AccountId] = new KnownAccount(number,
                    AccountNames.Deduce(service.System, account.AccountId, number));
                changed = true;
            }

        // No holes in the numbering : a default name follows its number.
        var ordered = known.OrderBy(k => k.Value.Number).ToList();
        for (var i = 0; i < ordered.Count; i++)
        {
            var (id, value) = ordered[i];
            if (value.Number == i + 1) continue;
            // A name still on its default follows the renumbering: "Compte 03" moved to slot 2
            // becomes "Compte 02". A name that was changed keeps its text.
            var name = value.Name == $"Compte {value.Number:00}" ? $"Compte {i + 1:00}" : value.Name;
            known[id] = new KnownAccount(i + 1, name);
            changed = true;
        }
        // Writes to the store only when something changed. The first call still publishes a view
        // even when nothing changed, so KnownAccounts never returns a null view.
        if (changed || _knownView is null) PublishKnownAccounts(known, changed);
        return known;
    }
}
