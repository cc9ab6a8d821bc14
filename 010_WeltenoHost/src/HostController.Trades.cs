using System.Collections.Concurrent;
using System.Linq;
using System.Text.Json;
using Welteno.Analytics;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

using static Welteno.Protocol.Lang;
using static Welteno.Host.LocalStoreJson;

public sealed partial class HostController : IArchiveHost, ICashGexHost, IEconHost, IFlowHost, IHistoryHost, ITradingHost, IAsyncDisposable
{
    /// <summary>Produits favoris : codes du catalogue, hors actifs cash, sans doublon.</summary>
    public IReadOnlyList<string> Favorites
    {
        get
        {
            // A missing entry falls back to the default instruments. A stored empty list stays
            // empty.
            var saved = LocalStoreJson.ReadJson<List<string>>(_store, FavoritesKey)
                ?? (from s in InstrumentSpec.Defaults select s.Product).ToList();
            // The filter also runs on stored values, so codes no longer in the catalogue, or cash
            // ones, disappear on read without a rewrite.
            return saved.Where(p => InstrumentCatalog.IsCode(p) && !CashSymbols.IsCash(p))
                .Distinct().ToList();
        }
    }

    public bool IsFavorite(string product) => Favorites.Contains(product);

    /// <summary>Ajoute ou retire un favori.</summary>
    public void SetFavorite(string product, bool favorite)
    {
        // The list is built from the filtered favourites, so saving also drops invalid entries
        // from storage.
        var list = Favorites.ToList();
        // Nothing is written, and no event is raised, when the state already matches or the code
        // is not in the catalogue.
        if (favorite == list.Contains(product) || !InstrumentCatalog.IsCode(product)) return;
        if (favorite) list.Add(product);
        else list.Remove(product);
        _store.Set(FavoritesKey, JsonSerializer.Serialize(list));
        InstrumentsChanged?.Invoke();
    }

    /// <summary>Produits dont les flux doivent vivre : les actifs suivis hors cash, la paire
    /// des marqueurs ES des graphiques et les produits actifs du trading.</summary>
    internal IReadOnlyCollection<string> WantedProducts()
    {
        var wanted = new HashSet<string>(_products.Where(p => !CashSymbols.IsCash(p)), StringComparer.OrdinalIgnoreCase);
        foreach (var chart in _workspace.Panels.OfType<ChartPanel>().Where(c => !c.IsCash))
            foreach (var study in chart.Studies.Where(s => s.Type == "esMarker"))
            {
                var pair = (int)study.Input("pair") switch
                {
                    1 => "ES", 2 => "MES", 3 => "NQ", 4 => "MNQ",
                    _ => PairTracker.DefaultPair(chart.Product),
                };
                // A pair equal to the chart's own product would track the product against itself,
                // so the default pair for that product is used instead. For example, input 1
                // ("ES") on an ES chart gives DefaultPair("ES").
                wanted.Add(pair == chart.Product ? PairTracker.DefaultPair(chart.Product) : pair);
            }
        foreach (var product in Trading.ActiveProducts()) wanted.Add(product);
        return wanted;
    }

    /// <summary>Contrats en position ou en ordre sur le compte, absents des actifs : on les
    /// ajoute pour avoir leur prix.</summary>
    private void AdoptUnknownContracts()
    {
        foreach (var (product, exchange) in Trading.UnknownActiveProducts())
            if (AddInstrument(product, exchange, "") is not null)
                RecordingNotice(T($"{product} ({exchange}) ajouté aux actifs : une position ou un ordre de ce compte porte sur ce contrat."));
    }

    /// <summary>Recalcule les produits souhaités ; s'ils ont changé, les transmet au flux et
    /// lance la couverture de l'historique de ceux qui ont un flux dxFeed.</summary>
    private void UpdateWanted()
    {
        // Unknown contracts are added before the wanted set is computed, so their prices are
        // requested in this same pass.
        AdoptUnknownContracts();
        var wanted = WantedProducts();
        // The key is the sorted, comma-joined set, so the same products in another order do not
        // count as a change, and the feed and history cover are not restarted.
        var key = string.Join(",", wanted.Order(StringComparer.Ordinal));
        if (key == _wantedKey) return;
        _wantedKey = key;
        _marketData?.SetWanted(wanted);
        // History cover starts only when the set changed, and only for products with a dxFeed
        // stream.
        foreach (var product in wanted.Where(Instruments.HasDxFeed)) History.CoverStart(product);
    }

    /// <summary>Raison lisible de l'absence de prix d'un produit, ou null quand rien ne manque
    /// ou qu'il s'agit d'un actif cash.</summary>
    public string? ProductProblem(string product)
    {
        if (CashSymbols.IsCash(product)) return null;       // les actifs cash ont leur propre suivi
        var problem = _marketData?.ProblemOf(product);
        if (problem is not null)
            return _mode == "live" ? T($"{product} : {problem}") : T($"{product} n'a de prix que connecté à Welteno.");
        // With no reported problem, only a product outside live or replay and without dxFeed has a
        // reason to show.
        return _mode is "live" or "replay" || Instruments.HasDxFeed(product) ? null
            : T($"{product} n'a de prix que connecté à Welteno.");
    }

    /// <summary>Recherche dans le catalogue embarqué, complété par les codes produit que Welteno
    /// liste pour chaque bourse et que le catalogue n'a pas. La liste d'une bourse est
    /// demandée une fois puis gardée.</summary>
    public async Task<IReadOnlyList<CatalogEntry>> SearchWeltenoAsync(string text, CancellationToken ct = default)
    {
        var md = _marketData;
        // Outside live mode, without market data, or for blank or whitespace-only text, the result
        // is empty without any request.
        if (_mode != "live" || md is null || text.Trim().Length == 0) return [];
        var found = new List<CatalogEntry>();
        foreach (var exchange in InstrumentCatalog.Exchanges)
        {
            if (!_productCodes.TryGetValue(exchange, out var codes))
            {
                try { codes = await md.ListProductsAsync(exchange, ct); }
                catch (Exception e) when (e is not OperationCanceledException) { _log.Log("warn", $"codes produit {exchange} : {e.Message}"); codes = []; }
                // Only non-empty lists are cached, so an exchange that failed or returned nothing
                // is asked again on the next search.
                if (codes.Count > 0) _productCodes[exchange] = codes;
            }
            found.AddRange(codes.Where(c => InstrumentCatalog.IsCode(c.Item2)
                    && InstrumentCatalog.Find(c.Item2) is null && !CashSymbols.IsCash(c.Item2))
                .Select(c => new CatalogEntry(c.Item2, c.Item1,
                    c.Item3.Length > 0 ? c.Item3 : c.Item2, "Autres")));
        }
        // Duplicates across exchanges keep their first entry, and at most 200 results are
        // returned.
        return InstrumentCatalog.Search(text, found.DistinctBy(e => e.Product)).Take(200).ToList();
    }

    /// <summary>Levée par tout ce qui change le journal des trades.</summary>
    public event Action? JournalChanged;

    /// <summary>Excursions des trades.</summary>
    public TradeExcursions Excursions { get; private set; }

    /// <summary>Demande aux vues du journal de se relire, sur le fil de l'interface.</summary>
    internal void ExcursionsRead()
    {
        Ui(() =>
        {
            JournalChanged?.Invoke();
        });
    }

    /// <summary>Révision courante du journal, lisible hors verrou.</summary>
    public int JournalRevision => Volatile.Read(in _journalRevision);

    private void StartJournaling(ITradingGateway service, bool demo)
    {
        // Journal du compte, tenu même sans onglet de trading. Pendant le rejeu, les
        // événements du démo ne sont pas inscrits.
        service.Book.Journaled += e =>
        {
            // Demo events are skipped only while replaying. Real-account events are always queued.
            if (!demo || !Replaying)
                _journalQueue.Enqueue(new(e.Key, UnixMicros.From(e.At), e.Account, demo,
                    e.Symbol, e.Kind, e.Side, e.Quantity, e.Price, e.Detail, e.Raw, e.Fee, e.Corrects));
            // The order id is the second field of an "F|…|…" key. Fills without that prefix never
            // reach the assistant.
            if (e.Kind == "Exécution" && e.Key.StartsWith("F|", StringComparison.Ordinal)
                && Trading.AssistantInUse)  // l'assistant existe pour élever le stop : sans stop, rien à faire
                Assistant.OnFill(e.Key.Split('|')[1], e.Quantity, e.Key);
        };
        // Sons des ordres.
        service.Book.Signaled += signal =>
        {
            PlaySound(signal switch
            {
                OrderSignal.Placed => SoundEvent.OrderPlaced,
                OrderSignal.Modified => SoundEvent.OrderModified,
                OrderSignal.Filled => SoundEvent.OrderFilled,
                OrderSignal.StopFilled => SoundEvent.StopFilled,
                OrderSignal.Canceled => SoundEvent.OrderCanceled,
                _ => SoundEvent.OrderRejected,
            });
        };
        // Jours passés relus dans le journal, comptes réels seulement : on le signale.
        if (!demo) service.PastDaysReplayed += (account, scanned, days) => Ui(() =>
        {
            var notice = days.Count == 0
                ? T($"Historique des ordres {AccountLabel(account)} : aucun jour avec des ordres sur les {scanned} derniers jours interrogés.")
                : days.Count == 1
                    ? T($"Historique des ordres {AccountLabel(account)} : {days.Count} jour avec des ordres sur les {scanned} derniers ({string.Join(", ", days.Select(d => d.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture)))}), relu dans le journal.")
                    : T($"Historique des ordres {AccountLabel(account)} : {days.Count} jours avec des ordres sur les {scanned} derniers ({string.Join(", ", days.Select(d => d.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture)))}), relus dans le journal.");
            RoutineNotice(notice);
        });
        // The ??= keeps a single flush timer even when several gateways start journaling.
        _journalFlush ??= new Timer(_ => FlushJournal(), null, TimeSpan.FromSeconds(1), TimeSpan.FromSeconds(1));
    }

    /// <summary>Une seule écriture du journal à la fois : minuterie et appels directs.</summary>
    private readonly object _journalFlushGate = new();

    /// <summary>Écrit le journal en attente, par lot borné à <see cref="MaxRebuiltBookMs"/> lignes.
    /// Sur erreur SQLite, le lot est gardé pour un nouvel essai au tic suivant.</summary>
    private void FlushJournal()
    {
        lock (_journalFlushGate)
        {
            // A batch held back by a failed write is taken first, so its rows stay ahead of newer
            // queued events. It was already bounded, so the loop adds nothing when it is full.
            var batch = Interlocked.Exchange(ref _journalRetry, null) ?? [];
            while (batch.Count < MaxRebuiltBookMs && _journalQueue.TryDequeue(out var row)) batch.Add(row);
            if (batch.Count == 0) return;
            // When the store reports zero rows written, the batch is not retried and the revision is
            // not raised, so views are not asked to reread for nothing.
            try { if (_store.AddJournal(batch) == 0) return; }
            // Verrou occupé ou disque plein : on rend le lot et on réessaie dans une seconde.
            catch (Microsoft.Data.Sqlite.SqliteException e)
            {
                // The batch is put back for the next timer tick, one second later. Queued events are
                // not dequeued meanwhile, so nothing is lost and the order holds.
                Volatile.Write(ref _journalRetry, batch);
                _log.Log("warn", $"journal des trades : {batch.Count} événement(s) non écrit(s), nouvel essai dans une seconde ({e.Message})");
                return;
            }
            catch (ObjectDisposedException e) { _log.Log("warn", "journal des trades : " + e.Message); return; }
            // The revision is raised before views are told, so a view that reads JournalRevision on
            // the event sees the new value and AllTrades rebuilds.
            Interlocked.Increment(ref _journalRevision);
        }
        Ui(() => JournalChanged?.Invoke());
    }

    /// <summary>Signale aux vues que le journal est à relire.</summary>
    public void ReloadJournal()
    {
        Interlocked.Increment(ref _journalRevision);
        Ui(() => JournalChanged?.Invoke());
    }

    /// <summary>Comptes présents dans le journal.</summary>
    public IReadOnlyList<string> JournalAccounts() => _store.JournalAccounts();

    /// <summary>Efface le journal, les notes et la fiche de ce compte. On draine d'abord la file
    /// de traces : un événement encore en attente viendrait réinscrire le compte juste après
    /// l'effacement.</summary>
    private void ClearJournal(string account)
    {
        // Rows for other accounts are put back in their old order: held retry rows first, then the
        // rest of the queue. Rows for the cleared account are dropped, so no late write recreates
        // it.
        var kept = new List<JournalRow>();
        if (Interlocked.Exchange(ref _journalRetry, null) is { } held)
            kept.AddRange(held.Where(row => row.Account != account));
        while (_journalQueue.TryDequeue(out var row)) if (row.Account != account) kept.Add(row);
        foreach (var row in kept) _journalQueue.Enqueue(row);
        // The queue is drained before the deletes. Doing it the other way round would let the
        // timer write pending rows for this account right after the delete.
        _store.DeleteJournal(account);
        _store.DeleteTradeNotes(account);
        _store.DeleteAccountProfile(account);
        // The cached trades are forgotten here. Without it the trading side would still show
        // trades of an account the journal no longer holds.
        Trading.ForgetTrades();
        Interlocked.Increment(ref _notesRevision);
        Ui(() => { TradeNotesChanged?.Invoke(); AccountProfilesChanged?.Invoke(); });
        Interlocked.Increment(ref _journalRevision);
        Ui(() => JournalChanged?.Invoke());
    }

    /// <summary>Comptes du journal absents des comptes réels de la connexion courante : ceux
    /// qu'on peut effacer.</summary>
    public IReadOnlyList<string> PurgeableJournalAccounts()
    {
        // Pending events are written first, so an account seen only in the queue is listed.
        FlushJournal();       // les événements en attente comptent aussi
        // Only real accounts of the current connection count as present. Demo rows never protect
        // an account.
        var present = Accounts().Rows.Where(r => !r.IsDemo).Select(r => r.AccountId).ToHashSet();
        return _store.JournalAccounts().Where(a => !present.Contains(a)).ToList();
    }

    /// <summary>Journal des trades d'un compte, ou de tous, limité aux exécutions lorsque
    /// <paramref name="fillsOnly"/>.</summary>
    public IReadOnlyList<JournalLine> TradeJournal(string? account = null, bool fillsOnly = false, int limit = 2000)
    {
        IReadOnlyCollection<string>? kinds = fillsOnly ? ["Exécution", "Exécution relue"] : null;
        return [ .._store.ReadJournal(account, kinds, limit)
            .Select(r => new JournalLine(UnixMicros.ToTime(r.AtMicros), r.Account, r.Demo, r.Symbol,
                r.Kind, r.Side, r.Quantity, r.Price, r.Detail, r.Raw)) ];
    }

    /// <summary>Tous les trades du journal, calculés une fois par révision du journal et par frais.</summary>
    public IReadOnlyList<TradeLine> AllTrades()
    {
        var settings = TradingLimits;
        // The revision is read before the lock. If a flush lands while trades are built, the cache
        // keeps the older revision and the next call rebuilds, so a stale list is never kept as
        // current.
        var rev = JournalRevision;
        lock (_tradesGate)
        {
            // Les frais changent le résultat net : la clé les inclut avec la révision du journal.
            if (_tradesCache is { } c && c.Item1 == rev && c.Item2 == settings.FeePerSideNq && c.Item3 == settings.FeePerSideMnq)
                return c.Item4;
            // int.MaxValue lifts the row limit: trades need every fill, not the latest 2000.
            var trades = TradeLog.Build(_store.ReadJournal(null, ["Exécution", "Exécution relue"], int.MaxValue),
                symbol => Instruments.OfSymbol(symbol)?.PointValue ?? 0,
                symbol => Trading.FeeFor(symbol, settings));
            _tradesCache = (rev, settings.FeePerSideNq, settings.FeePerSideMnq, trades);
            return trades;
        }
    }

    /// <summary>Trades d'un compte, ou tous les trades si <paramref name="account"/> est null.</summary>
    public IReadOnlyList<TradeLine> Trades(string? account = null)
    {
        // Filtering makes a new list on each call. The null case returns the cached list itself.
        if (account is not null) return AllTrades().Where(t => t.Account == account).ToList();
        return AllTrades();
    }

    /// <summary>Compte du dernier trade, pour ouvrir la révision sur le compte actif et non sur
    /// le total des comptes.</summary>
    public string? LastTradedAccount() => AllTrades().FirstOrDefault()?.Account;

    /// <summary>Cartes P&amp;L affichables : le total des comptes réels s'il y en a, chaque compte
    /// réel du journal, puis le compte démo.</summary>
    public IReadOnlyList<CardScope> CardScopes()
    {
        var realAccounts = JournalAccountsAll().Where(a => a != DemoAccount).ToList();
        var scopes = new List<CardScope>();
        // The all-real card appears only when a real account exists. The demo card is always last.
        if (realAccounts.Count > 0) scopes.Add(new("global", T("Tous les comptes réels"), false));
        scopes.AddRange(realAccounts.Select(a => new CardScope(a, AccountLabel(a), false)));
        scopes.Add(new(DemoAccount, T("Compte démo"), true));
        return scopes;
    }

    /// <summary>Comptes non affichés sur la carte « Tous les comptes réels ».</summary>
    public IReadOnlySet<string> CardHidden()
        => (UiValue(CardHiddenKey) ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .ToHashSet(StringComparer.Ordinal);

    public void SetCardShown(string account, bool shown)
    {
        var hidden = CardHidden().ToHashSet(StringComparer.Ordinal);
        // Remove or Add returning false means the account was already in the wanted state, so the
        // setting is not rewritten.
        if (shown ? !hidden.Remove(account) : !hidden.Add(account)) return;
        // Sorted so the same hidden set always gives the same stored string.
        SetUiValue(CardHiddenKey, string.Join(';', hidden.Order(StringComparer.Ordinal)));
    }

    /// <summary>Carte P&amp;L du jour pour une portée ; <paramref name="day"/> choisit un autre
    /// jour qu'aujourd'hui.</summary>
    public DailyCard DailyCard(string scope, DateOnly? day = null)
    {
        var demo = scope == DemoAccount;
        var visible = TradesOf(scope);
        // Sur la carte des comptes réels, les comptes masqués sortent des trades et du libellé.
        var scopeLabel = scope == "global" ? T("Tous les comptes réels")
            : scope == AllScope ? T("Tous les comptes") : demo ? T("Compte démo") : AccountLabel(scope);
        if (scope == "global")
        {
            var hidden = CardHidden();
            if (hidden.Count > 0)
            {
                var real = JournalAccountsAll().Where(a => a != DemoAccount).ToList();
                var shown = real.Where(a => !hidden.Contains(a)).ToList();
                // The label changes only when a hidden name matches a journal account, e.g. 3 real
                // with 1 hidden gives "2 comptes réels".
                if (shown.Count < real.Count)
                {
                    visible = visible.Where(t => !hidden.Contains(t.Account)).ToList();
                    scopeLabel = shown.Count == 0 ? T("Aucun compte réel")
                        : shown.Count == 1 ? AccountLabel(shown[0])
                        : T($"{shown.Count} comptes réels");
                }
            }
        }
        var unofficial = AppInfo.IsDemo ? T("Version de démonstration")
            : demo ? T("Compte démo · simulation") : "";
        return Welteno.Host.DailyCard.Build(visible, day ?? Welteno.Host.DailyCard.Today(), scopeLabel, unofficial, demo);
    }

    /// <summary>Demande de ramener la fenêtre principale au premier plan.</summary>
    public event Action? WorkspaceRequested;

    /// <summary>Demande qu'un panneau reçoive le focus dans la fenêtre principale.</summary>
    public event Action<string>? PanelFocusRequested;

    /// <summary>Ouvre le journal dans un panneau détaché s'il n'existe pas, sinon met son panneau
    /// au premier plan.</summary>
    public void OpenJournal()
    {
        var journal = _workspace.Panels.FirstOrDefault(p => p.Kind == PanelKind.Journal);
        if (journal is null)
        {
            // A journal created here opens detached, so the method returns before any focus
            // request.
            var ws = _workspace.AddDetachedPanel(PanelKind.Journal, "NQ").Item1;
            ChangeWorkspace(ws, true);
            PlaySound(SoundEvent.Navigation);
            return;
        }
        if (journal.Window == MainWindowId)
        {
            WorkspaceRequested?.Invoke();
            PanelFocusRequested?.Invoke(journal.Id);
        }
        else FocusWindow(journal.Window);
    }

    /// <summary>Trades sélectionnés par une portée de carte : un compte, tous les réels ou tous les
    /// comptes.</summary>
    public IReadOnlyList<TradeLine> TradesOf(string scope) => scope switch
    {
        AllScope => AllTrades(),
        "global" => AllTrades().Where(t => !t.Demo).ToList(),
        _ => Trades(scope),
    };

    /// <summary>Levée quand une fiche change (édition, effacement à la réinitialisation).</summary>
    public event Action? AccountProfilesChanged;

    /// <summary>Fiches de tous les comptes suivis.</summary>
    public IReadOnlyList<AccountProfile> AccountProfiles()
        => _store.ListAccountProfiles().Select(p => AccountProfile.Parse(p.Item2)).OfType<AccountProfile>().ToList();

    /// <summary>Fiche du compte : celle du stockage, ou une fiche par défaut.</summary>
    public AccountProfile ProfileOf(string account)
        => AccountProfile.Parse(_store.GetAccountProfile(account))
            ?? new AccountProfile(account, AccountLabel(account),
                account == DemoAccount ? AccountKind.Demo : AccountKind.Funded, AccountState.Active, null, null, null, null, null, null,
                false, null, 0, "", "", null, null);

    /// <summary>Enregistre une fiche et signale le changement.</summary>
    public void SaveAccountProfile(AccountProfile profile)
    {
        // An empty account id is refused, since the profile is stored under that id.
        if (profile.Account.Length == 0) throw new ArgumentException(T("Fiche sans compte."), nameof(profile));
        _store.SaveAccountProfile(profile.Account, profile.Normalized().Serialize());
        AccountProfilesChanged?.Invoke();
    }

    /// <summary>Progression du compte contre ses objectifs.</summary>
    public AccountProgressReport AccountProgressOf(string account)
        => AccountProgress.Evaluate(ProfileOf(account), Trades(account));
}
