using Welteno.MarketData;

namespace Welteno.OrderBook;

/// <summary>État d'un carnet.</summary>
public enum BookState
{
    /// <summary>Encore vide.</summary>
    Empty,
    /// <summary>Reçoit des updates mais pas encore validé synchrone.</summary>
    Building,
    /// <summary>Cohérent, utilisable en production.</summary>
    Synchronized,
    /// <summary>À reconstruire.</summary>
    Stale,
}

/// <summary>Coté du carnet.</summary>
public sealed record BookSide(IReadOnlyList<BookLevel> Levels);

/// <summary>Instantané de carnet pour l'UI / DOM.</summary>
public sealed record BookSnapshot(
    string Symbol,
    BookState State,
    string? StaleReason,
    long Version,
    DateTimeOffset LastUpdate,
    IReadOnlyList<BookLevel> Bids,
    IReadOnlyList<BookLevel> Asks,
    bool IsCrossed);

/// <summary>
/// Carnet MBP construit sur l'API évènementielle du Market Data Module :
/// SNAPSHOT invalide l'existant, les niveaux sont idempotents par prix.
/// Une invalidation dégrade l'état en Stale pour forcer une reconstruction.
/// </summary>
public sealed class MbpOrderBook
{
    /// <summary>
    /// Reversed comparer so the first bid entry is the highest price; BestBid and GetSnapshot both
    /// rely on the first value being the best on each side.
    /// </summary>
    private readonly SortedDictionary<long, BookLevel> _bids = new(Comparer<long>.Create((a, b) => b.CompareTo(a)));
    private readonly SortedDictionary<long, BookLevel> _asks = new();
    private readonly double _tickSize;
    private List<BookUpdateEvent>? _batch;
    private bool _inSnapshot;

    public MbpOrderBook(string symbol, double tickSize)
    {
        if (tickSize <= 0)
            throw new ArgumentOutOfRangeException(nameof(tickSize));
        Symbol = symbol;
        _tickSize = tickSize;
    }

    /// <summary>Symbole du carnet.</summary>
    public string Symbol { get; }
    /// <summary>État courant.</summary>
    public BookState State { get; private set; } = BookState.Empty;
    /// <summary>Raison de la dernière invalidation, le cas échéant.</summary>
    public string? StaleReason { get; private set; }
    /// <summary>Compteur de versions du carnet.</summary>
    public long Version { get; private set; }
    /// <summary>Updates refusées (état invalide, ordre inattendu).</summary>
    public long RejectedUpdates { get; private set; }
    /// <summary>Horodatage de la dernière mise à jour.</summary>
    public DateTimeOffset LastUpdate { get; private set; }
    public event Action<MbpOrderBook, string>? BecameStale;

    /// <summary>Meilleure offre.</summary>
    public BookLevel? BestBid => _bids.Count == 0 ? null : _bids.Values.First();
    /// <summary>Meilleure demande.</summary>
    public BookLevel? BestAsk => _asks.Count == 0 ? null : _asks.Values.First();
    /// <summary>Nombre de niveaux bid.</summary>
    public int BidLevels => _bids.Count;
    /// <summary>Nombre de niveaux ask.</summary>
    public int AskLevels => _asks.Count;
    /// <summary>Convertit un prix en ticks avec la tickSize du symbole.</summary>
    public long ToTicks(double price) => TickMath.ToTicks(price, _tickSize);

    /// <summary>
    /// Applique un évènement de carnet. Retourne true s'il a été accepté.
    /// Règles : SOLO en état normal, lots BEGIN/MIDDLE*/END atomiques,
    /// toujours en mode Snapshot ou Update (pas de mélange implicite).
    /// </summary>
    public bool Apply(BookUpdateEvent e)
    {
        // Set before type checks, so even rejected events refresh LastUpdate and delay the silence
        // timeout.
        LastUpdate = e.Time;
        switch (e.UpdateType)
        {
            case BookUpdateType.Snapshot:
                // A snapshot wipes existing levels and any pending batch, and leaves the book
                // Building until an image arrives.
                ClearAll();
                State = BookState.Building;
                StaleReason = null;
                _inSnapshot = true;
                Version++;
                return true;
            case BookUpdateType.NoBook:
                ClearAll();
                State = BookState.Empty;
                StaleReason = "NO_BOOK";
                _inSnapshot = false;
                Version++;
                return true;
            case BookUpdateType.SnapshotImage:
                // Clears only on the first image after a non-snapshot event; consecutive images
                // accumulate into the same book.
                if (!_inSnapshot)
                {
                    ClearAll();
                    _inSnapshot = true;
                }
                ApplyLevels(e);
                State = BookState.Synchronized;
                StaleReason = null;
                Version++;
                return true;
        }
        // mode Update
        _inSnapshot = false;
        // Incremental updates are refused outside Synchronized, so Building, Empty or Stale books
        // only recover through a new Snapshot or SnapshotImage.
        if (State != BookState.Synchronized)
            return Reject();
        switch (e.UpdateType)
        {
            case BookUpdateType.Solo:
                if (_batch is not null)
                    return Stale("SOLO reçu au milieu d'un lot BEGIN/END");
                ApplyLevels(e);
                Version++;
                return true;
            case BookUpdateType.Begin:
                if (_batch is not null)
                    return Stale("BEGIN reçu avant END du lot précédent");
                // Batch events are buffered and the book is untouched until End, so readers never
                // see a half-applied lot.
                _batch = new List<BookUpdateEvent> { e };
                return true;
            case BookUpdateType.Middle:
                if (_batch is null)
                    return Stale("MIDDLE reçu sans BEGIN");
                _batch.Add(e);
                return true;
            case BookUpdateType.End:
                if (_batch is null)
                    return Stale("END reçu sans BEGIN");
                _batch.Add(e);
                // Applied in arrival order, so a later level at the same price overrides an
                // earlier one in the same lot.
                foreach (var item in _batch)
                    ApplyLevels(item);
                _batch = null;
                Version++;
                return true;
            default:
                return Reject();
        }
    }

    /// <summary>Dernière meilleure bid/ask du carnet.</summary>
    public BboEvent? LastBbo { get; private set; }

    /// <summary>
    /// Applique un évènement BBO : premier prix utilisable pour un carnet
    /// souscrit en BBO seul. Fusion champ par champ : les valeurs absentes
    /// d'un évènement CLEAR ne doivent pas effacer une meilleure bid/ask déjà
    /// connue par ailleurs.
    /// </summary>
    public void ApplyBbo(BboEvent b)
    {
        // A first BBO, or one carrying both sides, replaces the stored value outright; only a
        // one-sided event is merged with the previous one.
        if (LastBbo is null || (b.HasBidUpdate && b.HasAskUpdate))
        {
            LastBbo = b;
            return;
        }

        var previous = LastBbo;
        // Each side is taken from the new event only when it is present. Example: previous bid 100
        // and ask 101, new event with only ask 102 gives bid 100 and ask 102.
        LastBbo = b with
        {
            HasBidUpdate = b.HasBidUpdate || previous.HasBidUpdate,
            BidCleared = b.HasBidUpdate ? b.BidCleared : previous.BidCleared,
            BidPrice = b.HasBidUpdate ? b.BidPrice : previous.BidPrice,
            BidSize = b.HasBidUpdate ? b.BidSize : previous.BidSize,
            BidOrders = b.HasBidUpdate ? b.BidOrders : previous.BidOrders,
            HasAskUpdate = b.HasAskUpdate || previous.HasAskUpdate,
            AskCleared = b.HasAskUpdate ? b.AskCleared : previous.AskCleared,
            AskPrice = b.HasAskUpdate ? b.AskPrice : previous.AskPrice,
            AskSize = b.HasAskUpdate ? b.AskSize : previous.AskSize,
            AskOrders = b.HasAskUpdate ? b.AskOrders : previous.AskOrders,
        };
    }

    /// <summary>Marque le carnet Stale sur perte de continuité externe (déconnexion, gap UDP).</summary>
    public void MarkStale(string reason)
    {
        // Already-stale books keep their first reason and do not raise BecameStale again.
        if (State == BookState.Stale)
            return;
        Stale(reason);
    }

    /// <summary>Détecte l'absence prolongée de mises à jour (vivant mais figé).</summary>
    public bool CheckTimeout(DateTimeOffset now, TimeSpan maxSilence)
    {
        // A zero or negative maxSilence turns the check off; only Synchronized books can time out.
        if (State != BookState.Synchronized || maxSilence <= TimeSpan.Zero)
            return false;
        if (now - LastUpdate <= maxSilence)
            return false;
        Stale($"aucune mise à jour depuis {maxSilence.TotalSeconds:0}s");
        return true;
    }

    /// <summary>Consigne l'horodatage d'un évènement sans le réappliquer (trade).</summary>
    public void Touch(DateTimeOffset time)
    {
        // Only moves forward, so an out-of-order timestamp cannot pull LastUpdate back.
        if (time > LastUpdate)
            LastUpdate = time;
    }

    /// <summary>Instantané profondeur bornée, bids décroissants puis asks croissants.</summary>
    public BookSnapshot GetSnapshot(int depth = 20)
    {
        var bids = _bids.Values.Take(depth).ToArray();
        var asks = _asks.Values.Take(depth).ToArray();
        // The top of each side is compared; a bid at or above the ask flags the book as crossed.
        var crossed = bids.Length > 0 && asks.Length > 0 && bids[0].Price >= asks[0].Price;
        return new BookSnapshot(Symbol, State, StaleReason, Version, LastUpdate, bids, asks, crossed);
    }

    private void ApplyLevels(BookUpdateEvent e)
    {
        foreach (var level in e.Bids)
            Set(_bids, level);
        foreach (var level in e.Asks)
            Set(_asks, level);
    }

    private void Set(SortedDictionary<long, BookLevel> side, BookLevel level)
    {
        // Levels are keyed by tick count, so repeating a price overwrites that level instead of
        // duplicating it.
        var ticks = ToTicks(level.Price);
        // A zero or negative size deletes the level; removing an absent price does nothing.
        if (level.Size <= 0)
            side.Remove(ticks);
        else
            side[ticks] = level;
    }

    private void ClearAll()
    {
        _bids.Clear();
        _asks.Clear();
        _batch = null;
    }

    private bool Reject()
    {
        RejectedUpdates++;
        return false;
    }

    /// <summary>
    /// Clears any open batch and snapshot mode before flagging, so no partial lot survives into the
    /// rebuild. Counts as a rejected update and bumps Version, so a Stale transition is always
    /// visible to version watchers.
    /// </summary>
    private bool Stale(string reason)
    {
        _batch = null;
        _inSnapshot = false;
        State = BookState.Stale;
        StaleReason = reason;
        RejectedUpdates++;
        Version++;
        BecameStale?.Invoke(this, reason);
        return false;
    }
}

/// <summary>Gestionnaire multi-carnets alimenté par des flux de symboles.</summary>
public sealed class OrderBookManager
{
    /// <summary>
    /// Symbol lookup ignores case, so differently cased symbols share one book.
    /// </summary>
    private readonly Dictionary<string, MbpOrderBook> _books = new(StringComparer.OrdinalIgnoreCase);
    private readonly Func<string, double> _tickSizeFor;

    public OrderBookManager(Func<string, double> tickSizeFor)
    {
        _tickSizeFor = tickSizeFor;
    }

    /// <summary>Carnets gérés.</summary>
    public IReadOnlyCollection<MbpOrderBook> Books => _books.Values;
    public event Action<string, string>? BookStale;

    /// <summary>Retourne (en la créant si besoin) le carnet d'un symbole.</summary>
    public MbpOrderBook Get(string symbol)
    {
        if (!_books.TryGetValue(symbol, out var book))
        {
            book = new MbpOrderBook(symbol, _tickSizeFor(symbol));
            // Forwards each book's stale notice under its symbol, so subscribers need only the
            // manager event.
            book.BecameStale += (b, reason) => BookStale?.Invoke(b.Symbol, reason);
            _books[symbol] = book;
        }
        return book;
    }

    public bool TryGet(string symbol, out MbpOrderBook? book) => _books.TryGetValue(symbol, out book);

    /// <summary>Route un évènement de marché vers le bon carnet.</summary>
    public void Process(MarketEvent evt)
    {
        var book = Get(evt.Symbol);
        switch (evt)
        {
            case BookUpdateEvent b:
                book.Apply(b);
                break;
            case BboEvent b:
                book.ApplyBbo(b);
                book.Touch(b.Time);
                break;
            case TradeEvent t:
                // Snapshot trades do not refresh LastUpdate.
                if (!t.IsSnapshot)
                    book.Touch(t.Time);
                break;
        }
    }

    /// <summary>Passe tous les carnets en Stale (perte de flux / reconnexion).</summary>
    public void MarkAllStale(string reason)
    {
        foreach (var book in _books.Values)
            book.MarkStale(reason);
    }

    /// <summary>Mise en Stale des carnets silencieux au-delà du seuil (NO_UPDATES).</summary>
    public void CheckTimeouts(DateTimeOffset now, TimeSpan maxSilence)
    {
        foreach (var book in _books.Values)
            book.CheckTimeout(now, maxSilence);
    }
}
