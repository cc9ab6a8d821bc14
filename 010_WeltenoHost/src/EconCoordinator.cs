using System.Text.Json;
using Welteno.MarketData;
using Welteno.Recorder.Storage;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Tout ce qui, côté hôte, concerne le calendrier économique et les résultats
/// d'entreprises : leur cycle de vie, le journal et les alertes.
/// </summary>
public sealed class EconCoordinator
{
    private readonly IEconHost _host;
    private readonly LocalStore _store;
    private readonly ILogSink _log;
    internal EconCoordinator(IEconHost host, LocalStore store, ILogSink log) { _host = host; _store = store; _log = log; }

    // ---- Calendrier économique ----
    // SQLite partagée avec l'UI : le journal vit là, persistant, et l'onglet le charge.
    private const string EconJournalKey = "econ.journal";
    private const string EconReadKey = "econ.read";
    private const string EconPopupKey = "econ.popup";
    private const string EconSeededKey = "econ.seeded";
    private const int EconJournalMax = 200;
    private List<EconJournalEntry>? _econJournal;
    public IReadOnlyList<EconJournalEntry> EconJournal => _econJournal ??= ReadEconJournal();

    private List<EconJournalEntry> ReadEconJournal()
    {
        try
        {
            var json = _store.Get(EconJournalKey);
            // An empty or corrupt value gives an empty journal instead of an error.
            return json is { Length: > 0 } ? JsonSerializer.Deserialize<List<EconJournalEntry>>(json) ?? new() : new List<EconJournalEntry>();
        }
        catch (JsonException) { return new List<EconJournalEntry>(); }
    }

    /// <summary>Instant de la dernière entrée marquée comme lue ; 0 si aucune.</summary>
    private long EconReadUpTo => long.TryParse(_store.Get(EconReadKey), out var upTo) ? upTo : 0;

    /// <summary>Entrées du journal plus récentes que la dernière lecture.</summary>
    public int EconUnread => EconJournal.Count(e => e.At > EconReadUpTo);

    public void MarkEconRead()
    {
        if (EconJournal.Count == 0) return;
        // Marks everything read up to the latest entry time, not up to now, so entries later
        // stamped with an older time could still count as unread.
        _store.Set(EconReadKey, EconJournal.Max(e => e.At).ToString(System.Globalization.CultureInfo.InvariantCulture));
        EconJournalChanged?.Invoke();
    }

    /// <summary>Position gardée de la fenêtre d'alerte ; null tant qu'aucune n'est connue.</summary>
    public (double, double)? EconPopupPosition
    {
        get
        {
            // Stored as "x,y" with invariant culture; anything malformed reads as null.
            var parts = _store.Get(EconPopupKey)?.Split(',');
            return parts is { Length: 2 }
                && double.TryParse(parts[0], System.Globalization.CultureInfo.InvariantCulture, out var x)
                && double.TryParse(parts[1], System.Globalization.CultureInfo.InvariantCulture, out var y)
                ? (x, y) : null;
        }
        set
        {
            // Assigning null leaves the stored position unchanged; nothing clears it here.
            if (value is { } position)
                _store.Set(EconPopupKey, FormattableString.Invariant($"{position.Item1},{position.Item2}"));
        }
    }

    private long _lastEconCheck;
    private CancellationTokenSource? _econStop;
    private CancellationTokenSource? _econPushStop;

    /// <summary>
    /// Moment de la dernière lecture RÉUSSIE du calendrier — pas de la dernière
    /// tentative : c'est précisément ce qui permet de dire depuis quand on tourne sur
    /// des renseignements anciens. null tant qu'aucune lecture n'a abouti dans cette
    /// session.
    /// </summary>
    private DateTimeOffset? _econLastRead;
    private bool _econFailed;

    /// <summary>
    /// Horloge du calendrier économique. Réinjectable (tests).
    /// </summary>
    public Func<DateTimeOffset> EconClock { get; set; } = () => DateTimeOffset.UtcNow;

    /// <summary>
    /// Transport HTTP du calendrier : null = le vrai. Réinjectable (tests).
    /// </summary>
    public System.Net.Http.HttpMessageHandler? EconTransport { get; set; }
    /// <summary>
    /// Ouvre la connexion poussée du calendrier : null = le vrai. Réinjectable (tests).
    /// </summary>
    public Func<Uri, CancellationToken, Task<IEconSocket>>? EconSocket { get; set; }

    public event Action<EconAlert>? EconAlertRaised;
    public event Action? EconJournalChanged;
    public event Action? EconChanged;

    /// <summary>Au moins une étude « Economic Calendar » visible.</summary>
    public bool EconActive => EconStudies().Any();

    // ---- Résultats d'entreprises ----
    private const string EarningsKey = "econ.earnings";
    /// <summary>Combien de jours, à partir d'aujourd'hui, sont récoltés (week-ends sautés).</summary>
    public const int EarningsDays = 14;
    /// <summary>Plancher de capitalisation : sous un milliard, rien n'est gardé.</summary>
    public const double EarningsMinCap = 1_000_000_000;
    /// <summary>Combien des plus grandes entreprises du Nasdaq-100 sont retenues.</summary>
    public const int EarningsTopCount = 15;
    private EarningsCache? _earnings;
    private CancellationTokenSource? _earningsStop;

    public System.Collections.Generic.IReadOnlyList<string> EarningsTop => EarningsKept.Top ?? new();

    private EarningsCache EarningsKept => _earnings ??= ReadEarnings();
    private EarningsCache ReadEarnings()
    {
        try
        {
            var json = _store.Get(EarningsKey);
            // The cache field is assigned here as well, so any path through this method fills it;
            // a corrupt value gives an empty cache stamped 0.
            return _earnings = json is { Length: > 0 }
                ? JsonSerializer.Deserialize<EarningsCache>(json) ?? new EarningsCache(0, new())
                : new EarningsCache(0, new());
        }
        catch (JsonException) { return _earnings = new EarningsCache(0, new()); }
    }
    public System.Collections.Generic.IReadOnlyList<EarningsEvent> Earnings => EarningsKept.Events;
    // Les résultats sont relus au plus toutes les six heures.
    private static readonly TimeSpan EarningsFreshFor = TimeSpan.FromHours(6);

    /// <summary>
    /// Fenêtre de stockage du calendrier : ce qui est plus ancien est effacé à
    /// chaque lecture réussie.
    /// </summary>
    private static readonly TimeSpan EconKeptFor = TimeSpan.FromDays(400);

    private void ApplyEarnings()
    {
        if (_host.ShuttingDown || _watchers == 0)
        {
            _earningsStop?.Cancel();
            _earningsStop = null;
            return;
        }
        var now = EconClock();
        if (_earningsStop != null) return;
            // The cache time is checked only when no harvest is running; a cache stamped 0 after
            // an incomplete read is always stale, so the next call retries straight away.
            if (now.ToUnixTimeSeconds() - EarningsKept.At < EarningsFreshFor.TotalSeconds) return;
        var stop = _earningsStop = new CancellationTokenSource();
        var first = DateOnly.FromDateTime(
            TimeZoneInfo.ConvertTime(now, FriendStudies.NewYork).DateTime);
        var source = new EarningsSource(EconTransport);
        _ = Task.Run(() => EarningsLoopAsync(source, first, now, stop));
    }

    private async Task EarningsLoopAsync(EarningsSource source, DateOnly first, DateTimeOffset now,
        CancellationTokenSource stop)
    {
        var read = new Dictionary<string, List<EarningsEvent>>();
        string? problem = null;
        List<string>? top = null;
        using (source)
        {
            try
            { top = EarningsSource.Largest((await source.FetchNasdaq100Async(stop.Token).ConfigureAwait(false)), EarningsTopCount); }
            catch (OperationCanceledException) when (stop.IsCancellationRequested) { return; }
            catch (Exception e) when (e is not OutOfMemoryException)
            { problem = e.GetType().Name + " : " + e.Message; }
            for (var i = 0; i < EarningsDays && !stop.IsCancellationRequested; i++)
            {
                var day = first.AddDays(i);
                // Weekends still count toward the 14 days, so about ten working days are fetched.
                if (day.DayOfWeek is DayOfWeek.Sunday or DayOfWeek.Saturday) continue;
                try
                {
                    var found = await source.FetchAsync(day, stop.Token).ConfigureAwait(false);
                    read[day.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture)] =
                        found.Where(e => e.MarketCap >= EarningsMinCap).ToList();
                    // The pause between days spaces out the requests; a cancellation during the
                    // pause exits through the handler below.
                    await Task.Delay(250, stop.Token).ConfigureAwait(false);
                }
                catch (OperationCanceledException) when (stop.IsCancellationRequested) { return; }
                catch (Exception e) when (e is not OutOfMemoryException)
                { problem = e.GetType().Name + " : " + e.Message; }
            }
        }
        if (problem != null)
            _log.Log("warn", $"résultats d'entreprises : lecture incomplète ({read.Count} jour(s) lus ; {problem})");
        _host.Ui(() =>
        {
            // Only the harvest that is still current clears the slot; if it was cancelled and
            // another started, that newer source stays in place.
            if (_earningsStop == stop) _earningsStop = null;
            // An empty result, with no day and no top list read, leaves the kept cache untouched
            // rather than erasing it.
            if (_host.ShuttingDown || (read.Count == 0 && (top is null or { Count: 0 }))) return;
            // Gardé de l'ancien : ce qui n'est pas antérieur au premier jour lu et
            // n'a pas été relu cette fois.
            string floor = first.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            // Old events dated before the first day read are dropped, and every day read this time
            // replaces its old entries wholesale. For example, with a first day of 2024-03-04, an
            // old event dated 2024-03-01 goes, while an old event dated 2024-03-20 stays only if
            // that day was not fetched.
            var merged = EarningsKept.Events
                .Where(e => string.CompareOrdinal(e.Date, floor) >= 0 && !read.ContainsKey(e.Date))
                .Concat(read.Values.SelectMany(v => v))
                .ToList();
            // A read with any failure is stamped 0 so that it is never seen as fresh, while
            // whatever was read is still kept and shown.
            _earnings = new EarningsCache(problem == null ? now.ToUnixTimeSeconds() : 0, merged,
                top is { Count: > 0 } ? top : EarningsKept.Top);
            _store.Set(EarningsKey, JsonSerializer.Serialize(_earnings));
            EconChanged?.Invoke();
        });
    }

    /// <summary>
    /// The watcher count never drops below zero, so an extra WatchEcon(false) cannot leave a
    /// negative count that a later WatchEcon(true) would fail to lift back to one.
    /// </summary>
    public void WatchEcon(bool on) { _watchers = Math.Max(0, _watchers + (on ? 1 : -1)); ApplyEconFeed(); ApplyEarnings(); }
    private int _watchers;
    public IReadOnlyList<EconEvent> EconEvents => _econEvents;
    private IReadOnlyList<EconEvent> _econEvents = Array.Empty<EconEvent>();

    /// <summary>La mention de fraîcheur, telle que l'utilisateur la lit — ou null
    /// s'il n'y a rien à dire.</summary>
    public string? EconNote
    {
        get
        {
            var now = EconClock();
            // No note is shown while the last success is recent enough and the last attempt did
            // not fail.
            if (_econLastRead is { } read && now - read <= EconCalendar.StaleAfter && !_econFailed) return null;
            if (_econLastRead is null) return _econFailed
                ? Lang.T("Calendrier : lecture impossible, nouvel essai dans 5 min")
                : Lang.T("Calendrier : lecture en cours…");
            return Lang.T($"Calendrier : pas de mise à jour depuis {_econLastRead.Value.ToLocalTime():HH:mm}");
        }
    }

    /// <summary>Les études « Economic Calendar » visibles, sur n'importe quel graphique
    /// ouvert : c'est leurs propres réglages qui font foi.</summary>
    private IEnumerable<(string Product, Study Study)> EconStudies() =>
        _host.Workspace.Panels.OfType<ChartPanel>()
        .SelectMany(p => p.Studies.Where(s => s.Type == "econCalendar" && s.Visible).Select(s => (p.Product, s)));

    /// <summary>La durée d'affichage la plus longue réclamée par un graphique ouvert.
    /// Dix secondes par défaut.</summary>
    public int EconPopupSeconds => EconStudies().Select(x => (int)x.Study.Input("popupSeconds")).DefaultIfEmpty(10).Max();

    internal void ApplyEconFeed()
    {
        // The push side is applied first on every call, even when the polling loop is already
        // running, so that toggling the "live" input takes effect without restarting the poll.
        if (!_host.ShuttingDown && (EconActive || _watchers > 0))
        {
            ApplyEconPush();
        }
        if (_host.ShuttingDown || (!EconActive && _watchers == 0)) { StopEconFeed(); return; }
        // At most one polling loop runs; it restarts only after StopEconFeed has cleared
        // _econStop.
        if (_econStop != null) return;
        // The seed rows are written only once per store, because the flag stays set afterward;
        // later fetches then delete the seeds that real events replace.
        if (_store.Get(EconSeededKey) == null)
        {
            _store.UpsertEconEvents(EconCalendar.Seed().Select(ToRow));
            _store.Set(EconSeededKey, "1");
        }
        _econEvents = _store.ReadEconEvents().Select(FromRow).ToList();
        var stop = _econStop = new CancellationTokenSource();
        var source = new EconCalendarSource(EconTransport);
        _ = Task.Run(() => EconLoopAsync(source, stop.Token));
    }

    internal void StopEconFeed() { _econStop?.Cancel(); _econStop = null; StopEconPush(); }

    private void StopEconPush()
    {
        _econPushStop?.Cancel();
        _econPushStop = null;
    }

    /// <summary>
    /// La connexion poussée : ouverte tant qu'une étude visible la demande (entrée
    /// « live »), jetée sinon. Avec un transport de test sans connexion de test,
    /// elle n'est pas ouverte.
    /// </summary>
    private void ApplyEconPush()
    {
        // Live = 0 force le tirage lu ; toutes les autres entrées (pass, countries…)
        // s'appliquent par-dessus le flux poussé, dans Tick.
        if (!EconStudies().Any(x => x.Study.Input("live") != 0)
            || EconSocket == null && EconTransport != null)
        { StopEconPush(); return; }
        if (_econPushStop != null) return;
        var stop = _econPushStop = new CancellationTokenSource();
        var source = new EconCalendarSource(EconTransport);
        var newsLog = _host.BookActLogFolder is { } folder ? new NewsLog(folder, _log) : null;
        var feed = new EconPushFeed(source.PushAccessAsync, EconSocket ?? EconWebSocket.ConnectAsync,
            updates => _host.Ui(() => ApplyEconUpdates(updates, stop)),
            text => _log.Log("warn", text),
            null, null, news =>
            {
                newsLog?.Add(news);
                // Every dispatch is logged to the file, but the UI is only reached when at least
                // one of them is red.
                if (news.Any(EconNewsRules.IsRed)) _host.Ui(() => ApplyEconNews(news));
            });
        _ = Task.Run(async () =>
        {
            using (source) await feed.RunAsync(stop.Token).ConfigureAwait(false);
        });
    }

    /// <summary>
    /// Deltas du poussé, appliqués au calendrier tenu et enregistrés ; ignorés s'ils
    /// viennent d'une connexion déjà remplacée.
    /// </summary>
    private void ApplyEconUpdates(IReadOnlyList<EconUpdate> updates, CancellationTokenSource from)
    {
        // Each push connection carries its own stop source; once it is replaced or stopped,
        // _econPushStop points elsewhere, so deltas still queued from the old connection are
        // dropped instead of overwriting the calendar.
        if (_host.ShuttingDown || !ReferenceEquals(from, _econPushStop)) return;
        var (next, changed) = EconCalendar.Apply(_econEvents, updates);
        if (changed.Count == 0) return;
        _store.UpsertEconEvents(changed.Select(ToRow));
        _econEvents = next;
        EconChanged?.Invoke();
        // Les alertes sont revues tout de suite, même dans la seconde déjà vérifiée.
        _lastEconCheck = 0;
        EconTick();
    }

    /// <summary>
    /// Le tirage du calendrier : lecture, enregistrement, purge de l'ancien, puis
    /// attente jusqu'au prochain rafraîchissement.
    /// </summary>
    private async Task EconLoopAsync(EconCalendarSource source, CancellationToken ct)
    {
        using (source)
        {
            while (!ct.IsCancellationRequested)
            {
                TimeSpan wait;
                try
                {
                    var fetched = await source.FetchAsync(ct).ConfigureAwait(false);
                    _store.UpsertEconEvents(fetched.Select(ToRow));
                    _store.DeleteEconEvents(EconCalendar.SeedsReplacedBy(fetched));
                    // Rows older than 400 days before now are purged on every successful read
                    // only, so a run of failures never empties the store.
                    _store.DeleteEconEventsBefore((EconClock() - EconKeptFor).ToUnixTimeSeconds());
                    var events = _store.ReadEconEvents().Select(FromRow).ToList();
                    wait = EconCalendar.NextRefresh(events, EconClock());
                    // Fields read by the UI are only assigned on the UI thread; the loop itself
                    // only touches the store and local variables.
                    _host.Ui(() =>
                    {
                        _econEvents = events;
                        _econLastRead = EconClock();
                        _econFailed = false;
                        EconChanged?.Invoke();
                    });
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested) { return; }
                catch (Exception e) when (e is not OutOfMemoryException)
                {
                    // On failure, _econLastRead keeps the last success, so EconNote can tell how
                    // long the data has been stale.
                    wait = EconCalendar.FailedRefresh;
                    _log.Log("warn", "calendrier économique : lecture échouée (" + e.GetType().Name + " : " + e.Message + ")");
                    _host.Ui(() =>
                    {
                        _econFailed = true;
                        EconChanged?.Invoke();
                    });
                }
                // A cancellation during the wait ends the loop quietly; any other exception
                // propagates.
                try { await Task.Delay(wait, ct).ConfigureAwait(false); }
                catch (OperationCanceledException) { return; }
            }
        }
    }

        private static EconEventRow ToRow(EconEvent e) =>
        new(e.Id, e.Date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture),
            e.At, e.Title, e.Country, e.Rank, e.Forecast, e.Previous, e.Actual);

    private static EconEvent FromRow(EconEventRow r) =>
        new(r.Id, DateOnly.ParseExact(r.Date, "yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), r.At,
            r.Title, r.Country, r.Rank, r.Forecast, r.Previous, r.Actual);

    /// <summary>Le pupitre d'un onglet : ses pilules (pays ET devises de ce produit) et la mention.</summary>
    public EconView EconFor(string product, Study study) =>
        new(EconCalendar.Pills(_econEvents, product,
                (int)study.Input("gravity"), study.Input("past") != 0,
                study.Input("countries") == 1, EconClock()),
            EconNote);

    /// <summary>
    /// Les dépêches rouges du flux poussé : au journal et en alerte, une seule fois
    /// chacune.
    /// </summary>
    public void ApplyEconNews(IReadOnlyList<EconNews> news)
    {
        // Seulement si une étude visible veut à la fois les alertes et les dépêches.
        if (!EconStudies().Any(x => x.Study.Input("alerts") != 0 && x.Study.Input("news") != 0)) return;
        var journal = _econJournal ??= ReadEconJournal(); // le lit / le charge au premier passage
        var now = EconClock();
        bool changed = false;
        foreach (var item in news.Where(EconNewsRules.IsRed))
        {
            var key = "news:" + item.Id;
            // La même dépêche peut revenir, sous le même id ou sous un autre : le titre
            // suffit alors à la reconnaître.
            if (journal.Exists(j => j.Key == key
                || (j.Key.StartsWith("news:", StringComparison.Ordinal) && j.Name == item.Title))) continue;
            var status = $"{Lang.T("Dépêche")} · {now.ToLocalTime().ToString("HH:mm", System.Globalization.CultureInfo.InvariantCulture)}"
                + (item.Labels.Length > 0 ? $" · {item.Labels}" : "");
            // New entries go at the front, so trimming to 200 drops the oldest ones at the end.
            journal.Insert(0, new EconJournalEntry(key, now.ToUnixTimeSeconds(), item.Title, 2, status));
            EconAlertRaised?.Invoke(new EconAlert(item.Title, status, 2));
            changed = true;
        }
        if (!changed) return;
        // The journal holds at most 200 entries; anything beyond that is cut off before saving.
        if (journal.Count > EconJournalMax) journal.RemoveRange(EconJournalMax, journal.Count - EconJournalMax);
        _store.Set(EconJournalKey, JsonSerializer.Serialize(journal));
        EconJournalChanged?.Invoke();
    }

    internal void EconTick()
    {
        if (_econEvents.Count == 0) return;
        var now = EconClock();
        // This check runs at most once per second of the clock.
        if (now.ToUnixTimeSeconds() == _lastEconCheck) return;
        _lastEconCheck = now.ToUnixTimeSeconds();
        var studies = EconStudies().Where(x => x.Study.Input("alerts") != 0).ToList();
        if (studies.Count == 0) return;
        var journal = _econJournal ??= ReadEconJournal(); // le lit / le charge au premier passage
        var due = EconCalendar.Due(_econEvents, now,
            e => studies.Any(x => EconCalendar.Passes(e, (int)x.Study.Input("gravity"))
                && EconCalendar.RelevantTo(e, x.Product, x.Study.Input("countries") == 1)),
            key => journal.Exists(j => j.Key == key));
        if (due.Count == 0) return;
        foreach (var (key, ev, published, notify) in due)
        {
            var status = (published ? Lang.T("Publié") : Lang.T("Maintenant"))
                + $" · {EconCalendar.TimeText(ev)}" + (EconCalendar.Figures(ev) is { Length: > 0 } f ? $" · {f}" : "");
            journal.Insert(0, new EconJournalEntry(key, now.ToUnixTimeSeconds(), ev.Title, ev.Rank, status));
            // Every due event is recorded in the journal, but a popup is shown only when notify is
            // set.
            if (notify) EconAlertRaised?.Invoke(new EconAlert(ev.Title, status, ev.Rank));
        }
        if (journal.Count > EconJournalMax) journal.RemoveRange(EconJournalMax, journal.Count - EconJournalMax);
        _store.Set(EconJournalKey, JsonSerializer.Serialize(journal));
        EconJournalChanged?.Invoke();
    }

    private sealed record EarningsCache(long At, List<EarningsEvent> Events, List<string>? Top = null);
}
