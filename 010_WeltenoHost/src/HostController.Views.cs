using System.Diagnostics;
using System.Text.Json;
using System.Text.Json.Nodes;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

public sealed partial class HostController
{
    // ---- logins and accounts -------------------------------------------------

    public IReadOnlyList<WeltenoLoginRow> LoginRows() => Trading.LoginRows(
        _mode == "live" ? _liveLogin?.Item2 : null,
        _mode == "live" ? _feed?.Item2.LoginKey() : null);

    /// <summary>The entry login is the market connection itself; every other
    /// login belongs to the trading side.</summary>
    public void DisconnectLogin(string key)
    {
        if (key == "main")
        {
            _ = Guard(DisconnectAsync);
            return;
        }
        Trading.DisconnectLogin(key);
    }

    public void ReconnectLogin(string key) => Trading.ReconnectLogin(key);

    public void RemoveLogin(string key)
    {
        if (key == "main")
        {
            _ = Guard(ForgetLoginAsync);
            return;
        }
        Trading.RemoveLogin(key);
    }

    public IReadOnlyList<(string, string)> AbsentAccounts() => Trading.AbsentAccounts();

    public void RemoveAbsentAccount(string account) => Trading.RemoveAbsentAccount(account);

    public int ExtraLoginCount => Trading.ExtraLogins.Count;

    public int ReconnectSaved() => Trading.ReconnectSaved();

    public bool IsLocked(string account) => Trading.IsLocked(account);

    public void UnlockAccount(string account, string typed) => Trading.UnlockAccount(account, typed);

    public void LockAccount(string account) => Trading.LockAccount(account);

    public DateTimeOffset? HardLockUntil(string account) => Trading.HardLockUntil(account);

    public Task LockUntilAsync(string account, DateTimeOffset until) => Trading.HardLockAccountAsync(account, until);

    public int UnlockAllAccounts(string typed) => Trading.UnlockAllAccounts(typed);

    public string AccountColor(string account) => Trading.AccountColor(account);

    public void SetAccountColor(string account, string color) => Trading.SetAccountColor(account, color);

    public void ResetDemoAccount() => Trading.ResetDemoAccount();

    public string AccountOfLink(string? link) => Trading.AccountOfLink(link);

    public void SetLinkAccount(string link, string account) => Trading.SetLinkAccount(link, account);

    public string AccountLabel(string account) => Trading.AccountLabel(account);

    public IReadOnlyList<AccountChoice> AccountChoices() => Trading.AccountChoices();

    public IReadOnlyDictionary<string, string> AccountRiskFields(string account) => Trading.AccountRiskFields(account);

    public string AccountName(string account) => Trading.AccountName(account);

    public void RenameAccount(string account, string name) => Trading.RenameAccount(account, name);

    // ---- orders ----------------------------------------------------------------

    public ProductTrading TradingFor(string product, string? onAccount = null) => Trading.TradingFor(product, onAccount);

    public IReadOnlyList<RoundTrip> TradesFor(string product, bool lifo = false, string? onAccount = null) =>
        Trading.TradesFor(product, lifo, onAccount);

    public AccountsSummary Accounts() => Trading.Accounts();

    public OrderKind? KindAt(string product, OrderSide side, double price) => Trading.KindAt(product, side, price);

    public void PlaceOrder(string product, OrderSide side, double? price = null, OrderKind? forced = null,
        string? onAccount = null, string? scope = null, string? origin = null) =>
        Trading.PlaceOrder(product, side, price, forced, onAccount, scope, origin);

    public void SetOrderQuantity(string basket, long remaining, string? onAccount = null) =>
        Trading.SetOrderQuantity(basket, remaining, onAccount);

    public void ReduceOrder(string basket, string? onAccount = null, string? scope = null) =>
        Trading.ReduceOrder(basket, onAccount, scope);

    public void ReducePosition(string product, string? onAccount = null, string? scope = null) =>
        Trading.ReducePosition(product, onAccount, scope);

    public void PlacePositionOrder(string product, bool isLong, double entry, double stop, double target,
        long quantity, string? onAccount = null) =>
        Trading.PlacePositionOrder(product, isLong, entry, stop, target, quantity, onAccount);

    public void PlaceExit(string product, bool target, double price, string? onAccount = null) =>
        Trading.PlaceExit(product, target, price, onAccount);

    public void PlaceEntryExit(string product, string basket, bool target, double price, string? onAccount = null) =>
        Trading.PlaceEntryExit(product, basket, target, price, onAccount);

    public void MoveOrder(string product, string basket, double price, string? onAccount = null) =>
        Trading.MoveOrder(product, basket, price, onAccount);

    public void CancelOrder(string basket, string? onAccount = null) => Trading.CancelOrder(basket, onAccount);

    public void CancelProductOrders(string product, string? onAccount = null) =>
        Trading.CancelProductOrders(product, onAccount);

    public void FlattenProduct(string product, string? onAccount = null) => Trading.FlattenProduct(product, onAccount);

    public void ReverseProduct(string product, string? onAccount = null, string? scope = null) =>
        Trading.ReverseProduct(product, onAccount, scope);

    public void FlattenEverything() => Trading.FlattenEverything();

    public IReadOnlyList<PendingEntry> PendingEntries() => Trading.PendingEntries();

    public Task<IReadOnlyList<PendingEntry>> CancelEntriesAsync(IReadOnlyList<PendingEntry> entries, TimeSpan wait) =>
        Trading.CancelEntriesAsync(entries, wait);

    // ---- copy trading and protection assistant ----------------------------------

    public void SetCopyLeader(string account) => Trading.SetCopyLeader(account);

    public void SetCopyFollower(string account, double ratio) => Trading.SetCopyFollower(account, ratio);

    public void SetCopyFollowerLots(string account, int lots) => Trading.SetCopyFollowerLots(account, lots);

    public Func<DateTimeOffset> AssistantClock
    {
        get => Trading.AssistantClock;
        set => Trading.AssistantClock = value;
    }

    public ProtectionAssistant Assistant => Trading.Assistant;

    public string AssistantStatus(string product, string? onAccount = null) => Trading.AssistantStatus(product, onAccount);

    IMarketFeed ITradingHost.MarketData => _marketData;

    IMarketConnection ITradingHost.Client => _client;

    bool ITradingHost.Replaying => Replaying;

    Task ITradingHost.Guard(Func<Task> action) => Guard(action);

    void ITradingHost.Ui(Action action) => Ui(action);

    void ITradingHost.RaiseNotice(string text) => NoticeRaised?.Invoke(text);

    void ITradingHost.LogNotice(string text) => RecordingNotice(text);

    void ITradingHost.StartJournaling(ITradingGateway service, bool demo) => StartJournaling(service, demo);

    void ITradingHost.ClearJournal(string account) => ClearJournal(account);

    // ---- updates -----------------------------------------------------------------

    public UpdateCoordinator Updates { get; }

    public Func<string, UpdateService> UpdateServiceFactory
    {
        get => Updates.UpdateServiceFactory;
        set => Updates.UpdateServiceFactory = value;
    }

    public UpdateOffer? AvailableUpdate => Updates.AvailableUpdate;

    public event Action<string>? InstallRequested
    {
        add => Updates.InstallRequested += value;
        remove => Updates.InstallRequested -= value;
    }

    public event Action? UpdateChanged
    {
        add => Updates.UpdateChanged += value;
        remove => Updates.UpdateChanged -= value;
    }

    public event Action<UpdateOffer, string>? UpdatePrompt
    {
        add => Updates.UpdatePrompt += value;
        remove => Updates.UpdatePrompt -= value;
    }

    /// <summary>Hands the downloaded release to the update coordinator.</summary>
    public void RestartForUpdate(string downloadedPath)
        => Updates.RestartForUpdate(downloadedPath);

    /// <summary>The update mode the user chose.</summary>
    public string UpdateMode => Updates.UpdateMode;

    public bool UpdateChecksEnabled
    {
        get => Updates.UpdateChecksEnabled;
        set => Updates.UpdateChecksEnabled = value;
    }

    public void SaveUpdateSettings(string mode) => Updates.SaveUpdateSettings(mode);

    /// <summary>Update check; <paramref name="manual"/> is true when the user
    /// asked for it.</summary>
    public void CheckForUpdates(bool manual = true) => Updates.CheckForUpdates(manual);

    public void InstallUpdate() => Updates.InstallUpdate();

    public Task CheckForUpdatesAsync(bool manual) => Updates.CheckForUpdatesAsync(manual);

    // ---- memory report -------------------------------------------------------------

    /// <summary>GC activity since <paramref name="before"/>, as a French
    /// sentence: how many full (gen2) collections, how many seconds of
    /// pause and what share of the time that was, and how fast the program
    /// allocates. .NET's counters are cumulative; a report only ever wants
    /// the rate.</summary>
    public static string GcSince((DateTime At, TimeSpan Pause, long Bytes, int Gen2) before,
        (DateTime At, TimeSpan Pause, long Bytes, int Gen2) now)
    {
        // The span is floored at one second so a report taken in the same instant as the previous
        // one divides by 1, not 0. The percentage is pauseMs / 10 / seconds, which equals (pauseMs
        // / 1000) / seconds × 100. For example, 3,000 ms of pause over 600 s gives 0.5 %.
        double seconds = Math.Max(1, (now.At - before.At).TotalSeconds);
        double pauseMs = (now.Pause - before.Pause).TotalMilliseconds;
        // Invariant formatting keeps the decimal separator a point whatever the machine culture
        // is, so log lines read the same everywhere. Allocation is reported in MiB per second. For
        // example, 6,291,456,000 bytes over 600 s gives 10.
        return FormattableString.Invariant($"depuis le rapport précédent ({seconds / 60:0} min) : {now.Gen2 - before.Gen2} collecte(s) complète(s), ") +
            FormattableString.Invariant($"{pauseMs / 1000:0.0} s de pause ({pauseMs / 10 / seconds:0.0} % du temps), ") +
            FormattableString.Invariant($"{(now.Bytes - before.Bytes) / 1048576.0 / seconds:0} Mo alloués par seconde");
    }

    /// <summary>Every ten minutes logs the process's, the engine's and the
    /// store's memory, plus how busy the garbage collector was. Measured on
    /// a background thread.</summary>
    private void ReportMemory(DateTime now)
    {
        // The caller may invoke this on every tick. Only one report passes per ten minutes, and
        // the timestamp moves before the work starts, so a slow or failing report is never retried
        // early.
        if (now - _lastMemoryReport < TimeSpan.FromMinutes(10)) return;
        _lastMemoryReport = now;
        // The measurement runs off the calling thread, and its result is only logged, so nothing
        // awaits it.
        _ = Task.Run(() =>
        {
            try
            {
                using var process = Process.GetCurrentProcess();
                var info = GC.GetGCMemoryInfo(GCKind.FullBlocking);
                var lastInfo = GC.GetGCMemoryInfo();
                // GetGCMemoryInfo(FullBlocking) has an Index of 0 until a blocking full collection
                // has happened. Until then, the live size falls back to the latest collection of
                // any kind.
                long live = info.Index > 0 ? info.HeapSizeBytes - info.FragmentedBytes
                                           : lastInfo.HeapSizeBytes - lastInfo.FragmentedBytes;
                var line = $"mémoire : processus {process.WorkingSet64 / 1048576:N0} Mo " +
                    $"(privé {process.PrivateMemorySize64 / 1048576:N0} Mo), " +
                    $"tas géré {GC.GetTotalMemory(false) / 1048576:N0} Mo, " +
                    $"vivant {live / 1048576:N0} Mo, réservé {lastInfo.TotalCommittedBytes / 1048576:N0} Mo, " +
                    $"fragmenté {lastInfo.FragmentedBytes / 1048576:N0} Mo, GC gen2 ×{GC.CollectionCount(2)}, " +
                    GcSince(_memoryBefore, _memoryBefore = (DateTime.UtcNow, GC.GetTotalPauseDuration(),
                        GC.GetTotalAllocatedBytes(), GC.CollectionCount(2)));
                var parts = new List<string> { line, "moteur : " + _engine.MemoryReport(), "store : " + Store.MemoryReport() };
                parts.AddRange(MemoryStats.Collect());
                _log.Log("info", string.Join(" | ", parts));
                // Ask the engine to let go of built work when the committed memory is high against the live heap
                if (lastInfo.TotalCommittedBytes > Math.Max(2147483648L, 2L * live)) MemoryRelief.Request();
            }
            catch (Exception e)
            {
                _log.Log("warn", "rapport mémoire : " + e.Message);
            }
        });
    }

    public VwapSigmaView VwapSigmaFor(string product, Study study, string account)
    {
        // Cached views are keyed by product and study, so two studies on the same product never
        // share a result.
        var key = (product, study.Id);
        var stamp = _engine.TradeStamp(product);
        // The pin starts with the account, and inputs are sorted by key so that the same account and
        // settings always produce the same pin, whatever order the dictionary yields them in.
        var pin = account + "|" + string.Join(",", study.Inputs.OrderBy(i => i.Key).Select(i => $"{i.Key}={i.Value}"));
        // A cached view is reused only when the inputs are unchanged and either no new trade has
        // arrived (all three stamp parts equal) or the view is younger than SigmaReplayInterval.
        if (_sigma.TryGetValue(key, out var held) && held.Pin == pin
            && ((held.Stamp.Item1 == stamp.Item1 && held.Stamp.Item2 == stamp.Item2 && held.Stamp.Item3 == stamp.Item3)
                || DateTime.UtcNow - held.At < SigmaReplayInterval))
        {
            return held.View;
        }
        var now = DateTimeOffset.UtcNow;
        var date = SessionCalendar.SessionDate(now);
        var sessionStart = VwapSigmaRules.SessionStart(date);
        var risk = Accounts().Rows.FirstOrDefault(r => r.AccountId == account);
        var size = VwapSigmaRules.AccountSize(study, risk?.Name, risk?.Balance);
        // Any product starting with 'M' and longer than one letter is treated as a micro, and
        // settings are built with 10 instead of 1.
        var micro = product.StartsWith('M') && product.Length > 1;
        // When the instrument is unknown, the point value defaults to 20.
        var pointValue = Instruments.Find(product)?.PointValue ?? 20;
        var settings = VwapSigmaRules.Settings(study, size, pointValue, micro ? 10 : 1);
        // The end of the range is the current time in Unix seconds with a fractional part,
        // matching the seconds-based sessionStart.
        var (prints, priceScale) = _engine.TradesBetween(product, sessionStart, now.ToUnixTimeMilliseconds() / 1000.0);
        var ticks = new SigmaTick[prints.Length];
        for (int i = 0; i < prints.Length; i++)
        {
            // Prices are converted from integer ticks by priceScale. The two NaN fields are left
            // for the engine to fill.
            ticks[i] = new SigmaTick(prints[i].TimeMicros, prints[i].PriceTicks * priceScale, double.NaN, double.NaN,
                prints[i].Size);
        }
        string? scope = product is "NQ" or "MNQ" ? null : Lang.T("Stratégie validée sur le NQ seulement.");
        // History counts as complete only if the first print falls within 1,800 s (30 minutes) of
        // the session start. Print times are in microseconds, hence the division by 1,000,000.
        bool complete = prints.Length > 0 && prints[0].TimeMicros / 1_000_000.0 <= sessionStart + 1800;
        // With no prints at all, the scope keeps the product note and no trades are simulated,
        // because complete is false.
        if (prints.Length > 0 && !complete)
        {
            scope = Lang.T("Début de séance absent de l'historique : bandes incomplètes, aucune entrée simulée.");
        }
        var minutes = VwapSigmaEngine.Minutes(ticks, settings.BandsPerTrade);
        // Bands and minutes are still built from partial history, but the trade list is left empty
        // unless the session start is covered.
        var view = new VwapSigmaView(complete
            ? VwapSigmaEngine.Run(date, minutes, ticks, settings) : new List<VwapSigmaTrade>(),
            minutes, size, settings.ContractsPerLeg, scope);
        _sigma[key] = (stamp, pin, DateTime.UtcNow, view);
        return view;
    }

    // ---- panels and series --------------------------------------------------

    /// <summary>The one place the workspace changes: it logs its shape, marks
    /// it unsaved, opens or closes the panel windows it asks for and follows
    /// the products and series its charts need.</summary>
    public void ChangeWorkspace(Workspace next, bool saveNow = false)
    {
        // The order of steps matters. The shape is logged and the workspace marked dirty before
        // any save, so SaveWorkspace sees it as changed. Windows and subscriptions then follow the
        // new state, and listeners are notified last.
        _workspace = next;
        SayShape("disposition");
        _workspaceDirtySince = DateTime.UtcNow;
        if (saveNow) SaveWorkspace();
        ReconcileWindows();
        ApplySubscriptions();
        WorkspaceChanged?.Invoke();
    }

    /// <summary>Saves the autosaved workspace as a layout under a name of its
    /// own and clears the autosave. Returns the name it was saved under, or
    /// <c>null</c> when there was nothing to set aside.</summary>
    public static string? SetWorkspaceAside(LocalStore store, DateTime now)
    {
        string current = store.Get(WorkspaceKey);
        // Returns null for an empty autosave as well as a missing one, so an earlier cleared
        // autosave is not turned into a layout.
        if (current == null || current.Length == 0) return null;
        // The minute-resolution name means two set-asides within the same minute are saved under
        // the same layout name.
        string name = $"Avant secours {now:yyyy-MM-dd HH.mm}";
        store.SaveLayout(name, current);
        // The autosave is cleared only after the layout is written.
        store.Set(WorkspaceKey, "");
        return name;
    }

    /// <summary>Logs, once per change, the workspace's shape and which account
    /// each panel is linked to.</summary>
    private void SayShape(string what)
    {
        string shape = _workspace.Shape();
        // The comparison is against the last logged shape, not the last saved one, so repeated
        // changes that land on the same shape log nothing.
        if (shape == _shapeSaid)
        {
            return;
        }
        _shapeSaid = shape;
        _log.Log("info", $"{what} : {shape}");
        var links = string.Join(", ", _workspace.Panels.Select(p =>
            $"{p.Kind} {p.Product} {(p.Link is { } link ? "lien " + link + " → " + AccountOfLink(link) : "sans lien → " + AccountOfLink(null))}"));
        _log.Log("info", "liaisons des panneaux : " + links);
    }

    /// <summary>Writes the autosave if the workspace changed since the last
    /// write.</summary>
    private void SaveWorkspace()
    {
        // Nothing is written unless a change is pending, and the flag is cleared before writing.
        if (_workspaceDirtySince == null) return;
        _workspaceDirtySince = null;
        _store.Set(WorkspaceKey, _workspace.Serialize());
    }

    /// <summary>Saves the current workspace as a layout under a name of its own,
    /// so it can be loaded later.</summary>
    public void SaveLayout(string name)
    {
        _store.SaveLayout(Limit(name), _workspace.Serialize());
        WorkspaceChanged?.Invoke();
    }

    /// <summary>Makes a saved layout the current workspace and saves it at once.</summary>
    public void LoadLayout(string name)
    {
        var next = Workspace.Parse(_store.GetLayout(name));
        // An unreadable layout leaves the current workspace untouched and plays no sound.
        if (next == null) return;
        ChangeWorkspace(next, saveNow: true);
        PlaySound(SoundEvent.Navigation);
    }

    /// <summary>Deletes a saved layout; the open workspace stays as it is.</summary>
    public void DeleteLayout(string name)
    {
        _store.DeleteLayout(name);
        WorkspaceChanged?.Invoke();
    }

    // ---- template export / import (modèles, shared byte for byte) -----------

    /// <summary>Exports a saved layout as a self-describing <c>.json</c> file:
    /// <c>{"squirrelx":"layout","name":…,"data":<workspace>}</c>. The bytes are
    /// the layout's, so importing on another machine restores it exactly.</summary>
    public string? ExportLayoutFile(string name)
    {
        string? json = _store.GetLayout(name);
        // Returns null when the layout is missing or parses to a JSON null.
        if (json == null || JsonNode.Parse(json) is not { } node) return null;
        return TemplateFile(TemplateLayout, name, node);
    }

    /// <summary>Exports the named study template as that file.</summary>
    public string? ExportStudiesFile(string name)
    {
        JsonArray? studies = Library.ExportTemplate(name);
        return studies == null ? null : TemplateFile(TemplateStudies, name, studies);
    }

    private static string TemplateFile(string kind, string name, JsonNode data) =>
        new JsonObject { ["squirrelx"] = kind, ["name"] = name, ["data"] = data }
            .ToJsonString(new JsonSerializerOptions { WriteIndented = true });

    /// <summary>Reads a template file and stores it. The file's kind decides what
    /// it restores; its name decides where it lands. Returns a summary for the
    /// user.</summary>
    public string ImportTemplateFile(string json)
    {
        JsonObject? doc;
        try { doc = JsonNode.Parse(json) as JsonObject; }
        catch (JsonException) { doc = null; }
        // Malformed JSON, a non-object root, a missing kind or missing data all raise the same
        // message.
        if (doc is null || doc["squirrelx"]?.GetValue<string>() is not { } kind || doc["data"] is not { } data)
        {
            throw new ArgumentException(Lang.T("Ce fichier n'est pas un modèle Squirrel X."));
        }
        // The name defaults to the translated word for "imported" when it is absent or empty, and
        // it passes through Limit, as in SaveLayout.
        string near = Limit(doc["name"]?.GetValue<string>() is { Length: > 0 } n ? n : Lang.T("importé"));
        switch (kind)
        {
            case TemplateLayout:
                // The layout is checked by parsing before it is stored, so an unreadable layout
                // never reaches the store.
                if (Workspace.Parse(data.ToJsonString()) == null)
                {
                    throw new ArgumentException(Lang.T("Le layout de ce fichier est illisible."));
                }
                _store.SaveLayout(near, data.ToJsonString());
                WorkspaceChanged?.Invoke();
                return Lang.T($"Layout « {near} » importé : choisissez-le dans Layouts….");
            case TemplateStudies:
                if (data is not JsonArray studies || !Library.ImportTemplate(near, studies))
                {
                    throw new ArgumentException(Lang.T("Le modèle d'indicateurs de ce fichier est illisible."));
                }
                return Lang.T($"Modèle d'indicateurs « {near} » importé : il est dans Modèles… du sélecteur d'indicateurs.");
            default:
                throw new ArgumentException(Lang.T($"Type de modèle inconnu : {kind}."));
        }
    }

    /// <summary>Keeps a chart's drawings for the session and, for a contract or
    /// a cash symbol, saves them under its product.</summary>
    public void SaveDrawings(string product, IReadOnlyList<Drawing> items)
    {
        Store.SetDrawings(product, items);
        // Drawings always stay in memory for the session, but they are persisted only for a
        // product or cash symbol.
        if (IsProduct(product) || CashSymbols.IsCash(product))
        {
            _store.SaveDrawings(product, Drawings.Serialize(items));
        }
    }

    private void ApplySubscriptions()
    {
        var (products, series) = _workspace.Subscriptions();
        // A product newly followed gets its saved drawings.
        foreach (string product in products.Where(p => !_products.Contains(p)))
        {
            Store.SetDrawings(product, Drawings.Parse(_store.GetDrawings(product)));
        }
        // Snapshots are applied to new non-cash series only. Cash series are gathered below and
        // published after the cash feed is applied.
        foreach (var s in series.Where(s => !_series.Contains(s) && !CashSymbols.IsCash(s.Product)))
        {
            ApplySnapshot(s.Product, s.Timeframe);
        }
        var cash = series.Where(s => !_series.Contains(s) && CashSymbols.IsCash(s.Product))
            .Select(s => s.Product).Distinct().ToList();
        // The followed sets are replaced only after the differences have been computed from the
        // old ones.
        _products = [.. products];
        _series = [.. series];
        UpdateWanted();
        WarnReplayProducts();
        ApplyCashFeed();
        foreach (string p in cash)
        {
            PublishCash(p);
        }
        ApplyGexFeed();
        ApplyEconFeed();
        ApplyBookActs();
        ApplyMbo();
    }

    /// <summary>
    /// Window ids must be 1 to 40 ASCII letters, digits, '-' or '_'. Other ids are never opened or
    /// closed as panel windows.
    /// </summary>
    private static bool IsWindowId(string id) =>
        id.Length is > 0 and <= 40 && id.All(c => char.IsAsciiLetterOrDigit(c) || c is '-' or '_');

    /// <summary>Reconciles the panel windows the ``_shell`` has opened with
    /// the workspace's panels: a window a panel needs is opened (with the
    /// bounds it was last left at), one no panel names any more is closed.</summary>
    private void ReconcileWindows()
    {
        // During shutdown, windows are left alone.
        if (_shuttingDown) return;
        var needed = _workspace.Panels.Select(p => p.Window)
            .Where(w => w != MainWindowId && IsWindowId(w)).ToHashSet();
        // Both loops iterate over ToList copies because _panelWindows is modified inside them.
        foreach (string id in needed.Where(id => !_panelWindows.Contains(id)).ToList())
        {
            _panelWindows.Add(id);
            _shell.OpenWindow(id, LoadWindowBounds(id));
        }
        foreach (string id in _panelWindows.Where(id => !needed.Contains(id)).ToList())
        {
            _panelWindows.Remove(id);
            _shell.CloseWindow(id);
        }
    }

    /// <summary>The shell's window-close hook: the user closed one of the
    /// panel windows directly. Each panel in it is removed when it is meant to
    /// go with its window, otherwise put back in the main window, and the
    /// workspace is saved.</summary>
    public void OnPanelWindowClosedByUser(string windowId)
    {
        // The id is removed before the shutdown check, so a window closed during shutdown is not
        // closed again later.
        _panelWindows.Remove(windowId);
        if (_shuttingDown) return;

        var updated = _workspace;
        foreach (var panel in _workspace.PanelsIn(windowId).ToList())
        {
            updated = panel.DismissOnWindowClose ? updated.RemovePanel(panel.Id) : updated.AttachPanel(panel.Id);
        }
        // Saved at once, so panels moved or removed along with a closed window persist.
        ChangeWorkspace(updated, saveNow: true);
    }
}
