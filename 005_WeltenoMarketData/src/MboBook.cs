using System.Globalization;

namespace Welteno.MarketData;

public enum MboUpdateKind
{
    New,
    Change,
    Delete,
}

/// <summary>
/// One order-by-order row as the wire gave it, for <see cref="MboListener"/>: the order, what
/// the update did, its side, price and size, the source time in Unix microseconds (0 when the
/// row had none), and whether it came after the snapshot status, when rows count as capture.
/// </summary>
public sealed record MboSeen(string OrderId, MboUpdateKind Kind, bool Bid, double Price, long Size,
    long SourceMicros, bool AfterSnapshot);

/// <summary>
/// The book of one symbol, order by order. A snapshot fills it; updates that arrive while the
/// snapshot is in flight are held and replayed past its sequence number. Trades are matched
/// to the orders resting at their price, so <see cref="PassiveSize"/> can tell what a print
/// filled against.
/// </summary>
public sealed class MboBook : IPassiveLookup
{
    /// <summary>A fill waits this long for the update that reduces the order it hit.</summary>
    private const long ReductionWindowMs = 250;

    private readonly object _gate = new();
    private readonly double _tick;
    private readonly int _maxFills;
    private readonly int _partialAfter;
    private readonly Dictionary<string, Order> _orders = new(StringComparer.Ordinal);
    private readonly Dictionary<string, Order> _snapshot = new(StringComparer.Ordinal);
    private readonly List<(MboUpdate Update, ulong Sequence)> _held = new();
    private readonly Dictionary<(long Micros, long Ticks, bool Buyer), long> _fills = new();
    private readonly Queue<(long Micros, long Ticks, bool Buyer)> _fillOrder = new();
    private (long Ticks, bool Buyer, long At, (long Micros, long Ticks, bool Buyer) Fill)? _lastTrade;
    private bool _inSnapshot;
    private bool _synced;
    private string? _refused;
    private ulong _snapshotSequence;
    private long _byReduction, _byQueue, _unmatched, _unknown;
    private int _snapshots, _unknownRefreshes;

    /// <param name="tickSize">The price step that turns prices into ticks.</param>
    /// <param name="maxFills">How many matched prints are remembered for <see cref="PassiveSize"/>.</param>
    /// <param name="partialAfter">Snapshots in a row that each follow unknown orders before the feed is called partial.</param>
    public MboBook(double tickSize, int maxFills, int partialAfter)
    {
        _tick = tickSize;
        _maxFills = maxFills;
        _partialAfter = partialAfter;
    }

    /// <summary>Updates naming an order the book did not hold, since the last snapshot.</summary>
    public long UnknownSinceSync { get; private set; }

    /// <summary>What the last snapshot brought, for the log.</summary>
    public string SnapshotNote { get; private set; } = "";

    public MboStats Stats
    {
        get
        {
            lock (_gate)
                return new MboStats(_synced, _refused, _orders.Count, _byReduction, _byQueue, _unmatched, _unknown,
                    _snapshots, _unknownRefreshes >= _partialAfter);
        }
    }

    private long Ticks(double price) => TickMath.ToTicks(price, _tick);

    /// <summary>A snapshot starts: its rows gather apart; without <paramref name="keep"/> the book empties now.</summary>
    public void BeginSnapshot(bool keep)
    {
        lock (_gate)
        {
            _inSnapshot = true;
            _snapshot.Clear();
            _held.Clear();
            _snapshotSequence = 0;
            _refused = null;
            if (!keep)
            {
                _orders.Clear();
                _synced = false;
            }
        }
    }

    /// <summary>One snapshot price level: its orders, by id, with their sizes and priorities.</summary>
    public void AddSnapshotLevel(bool bid, double price, IReadOnlyList<long> sizes, IReadOnlyList<ulong> priorities,
        IReadOnlyList<string> ids, ulong sequence)
    {
        lock (_gate)
        {
            for (var i = 0; i < ids.Count; i++)
                _snapshot[ids[i]] = new Order(bid, Ticks(price), i < sizes.Count ? sizes[i] : 0,
                    i < priorities.Count ? priorities[i] : 0);
            _snapshotSequence = Math.Max(_snapshotSequence, sequence);
        }
    }

    /// <summary>The snapshot is whole: it becomes the book, and the updates held meanwhile are replayed past its sequence.</summary>
    public void EndSnapshot()
    {
        lock (_gate)
        {
            _unknownRefreshes = UnknownSinceSync > 0 ? _unknownRefreshes + 1 : 0;
            _orders.Clear();
            foreach (var (id, order) in _snapshot)
                _orders[id] = order;
            var replayed = 0;
            foreach (var (update, sequence) in _held)
            {
                if (sequence != 0 && _snapshotSequence != 0 && sequence <= _snapshotSequence) continue;
                ApplyUnlocked(update, 0);
                replayed++;
            }
            SnapshotNote = string.Create(CultureInfo.InvariantCulture,
                $"{_snapshot.Count} ordres dans l'image, {replayed} mises à jour rejouées sur {_held.Count} reçues pendant");
            _snapshot.Clear();
            _held.Clear();
            _inSnapshot = false;
            _synced = true;
            _snapshots++;
            UnknownSinceSync = 0;
        }
    }

    /// <summary>The server refused the book: it is no longer synchronised, and says why.</summary>
    public void Refuse(string why)
    {
        lock (_gate)
        {
            _refused = why;
            _synced = false;
            _inSnapshot = false;
            _held.Clear();
        }
    }

    public void Apply(MboUpdate update, ulong sequence, long now)
    {
        lock (_gate)
        {
            if (_inSnapshot)
                _held.Add((update, sequence));
            if (_inSnapshot && !_synced)
                return;
            ApplyUnlocked(update, now);
        }
    }

    private void ApplyUnlocked(MboUpdate u, long now)
    {
        var ticks = Ticks(u.Price);
        if (u.Kind == MboUpdateKind.New)
        {
            _orders[u.OrderId] = new Order(u.Bid, ticks, u.Size, u.Priority);
            return;
        }

        if (!_orders.TryGetValue(u.OrderId, out var had))
        {
            _unknown++;
            UnknownSinceSync++;
            return;
        }

        // A reduction of an order the last print hit, soon after it, is that print's fill.
        var reduced = u.Kind == MboUpdateKind.Delete ? had.Size : had.Size - u.Size;
        if (reduced > 0 && _lastTrade is { } last && last.Ticks == had.Ticks && last.Buyer != had.Bid
            && now - last.At <= ReductionWindowMs)
        {
            _byReduction++;
            _fills[last.Fill] = Math.Max(_fills.GetValueOrDefault(last.Fill), had.Size);
            _lastTrade = null;
        }

        if (u.Kind == MboUpdateKind.Delete)
            _orders.Remove(u.OrderId);
        else
            _orders[u.OrderId] = new Order(u.Bid, ticks, u.Size, u.Priority != 0 ? u.Priority : had.Priority);
    }

    /// <summary>
    /// A print: the order at the front of the queue at its price, on the side it traded against,
    /// is taken as what it filled, until an update shows which order it reduced.
    /// </summary>
    public void OnTrade(long micros, double price, long size, bool buyer, long now)
    {
        lock (_gate)
        {
            if (!_synced) return;
            var ticks = Ticks(price);
            var front = _orders.Values.Where(o => o.Ticks == ticks && o.Bid != buyer && o.Size > 0)
                .OrderBy(o => o.Priority).Select(o => (long?)o.Size).FirstOrDefault();
            var fill = (micros, ticks, buyer);
            if (front is null)
            {
                _unmatched++;
                return;
            }

            // The previous print, never matched to a reduction, stays with the queue's front.
            if (_lastTrade is not null)
                _byQueue++;
            if (!_fills.ContainsKey(fill))
                _fillOrder.Enqueue(fill);
            _fills[fill] = Math.Max(_fills.GetValueOrDefault(fill), front.Value);
            while (_fillOrder.Count > _maxFills)
                _fills.Remove(_fillOrder.Dequeue());
            _lastTrade = (ticks, buyer, now, fill);
        }
    }

    /// <inheritdoc/>
    public long? PassiveSize(long timeMicros, long priceTicks, bool buyer, long size)
    {
        lock (_gate)
            return _fills.TryGetValue((timeMicros, priceTicks, buyer), out var passive) ? passive : null;
    }

    /// <summary>Per side and price, the resting orders of at least <paramref name="minSize"/>, added up.</summary>
    public IReadOnlyDictionary<(bool Ask, long Ticks), long> LargeOrders(int minSize)
    {
        lock (_gate)
        {
            var levels = new Dictionary<(bool Ask, long Ticks), long>();
            foreach (var o in _orders.Values)
                if (o.Size >= minSize)
                    levels[(!o.Bid, o.Ticks)] = levels.GetValueOrDefault((!o.Bid, o.Ticks)) + o.Size;
            return levels;
        }
    }

    /// <summary>The counters in one line, for the log.</summary>
    public string Diagnosis(long now)
    {
        var s = Stats;
        var waiting = _lastTrade is { } last ? now - last.At : 0;
        return string.Create(CultureInfo.InvariantCulture,
            $"{s.Orders} ordres, {s.UnknownOrders} inconnus dont {UnknownSinceSync} depuis l'image, {s.Snapshots} images, passes : {s.ByReduction} par réduction, {s.ByQueue} par file, {s.Unmatched} sans ordre, dernière passe en attente depuis {waiting} ms");
    }

    private readonly record struct Order(bool Bid, long Ticks, long Size, ulong Priority);
}
