/*
 * Simulates one instrument's market-data stream as protobuf messages, keeping the book as integer
 * ticks mapped to sizes on each side of a one-tick spread. Initial builds both sides and emits a
 * clear, a full snapshot and a BBO. Each Step then advances Clock, emits a few trades and either
 * shifts the whole spread by one tick or resizes one level. A spread shift sends its diffs over
 * Begin, Middle and End plus a BBO; a resize sends one Solo update. Initial must run before Step,
 * since Step and Bbo read levels that only BuildSide creates, and a given seed with the same call
 * sequence reproduces the same stream.
 */
using Google.Protobuf;
using Renlarex;

namespace Welteno.Protocol.Simulation;

/// <summary>
///     Générateur wire-level cohérent (templates 150, 151, 156) : un carnet MBP des deux côtés autour du billet,
///     le BBO dessus et des trades au bid ou à l'ask — le même fil que le vrai flux.
/// </summary>
public sealed class SyntheticMarketFeed
{
    private readonly string _symbol;
    private readonly string _exchange;
    /// <summary>
    /// Price of one tick; every price sent is a tick count times this value.
    /// </summary>
    private readonly double _tick;
    private readonly Random _rng;
    /// <summary>
    /// Number of consecutive tick levels built on each side.
    /// </summary>
    private readonly int _depth;

    private long _bestBid;                      // en ticks ; best ask = bestBid + 1
    /// <summary>
    /// Running total of traded size, reported in every LastTrade's Volume.
    /// </summary>
    private ulong _volume;
    /// <summary>
    /// Drifting bias kept within [-0.6, 0.6]; positive values favour buy trades and upward moves.
    /// </summary>
    private double _trend;
    private readonly bool _flat;
    /// <summary>
    /// Replaced by new dictionaries when the spread moves, mutated in place by a Solo change.
    /// </summary>
    private SortedDictionary<long, long> _bids = [];   // tick → size
    private SortedDictionary<long, long> _asks = [];   // tick → size

    public SyntheticMarketFeed(string symbol, string exchange, double startPrice, double tickSize,
        int seed, DateTimeOffset start, int depth = 40, bool flat = false)
    {
        _flat = flat;
        _symbol = symbol;
        _exchange = exchange;
        _tick = tickSize;
        _rng = new Random(seed);
        _depth = depth;
        // E.g. startPrice 4500.1 with tick 0.25 gives 18000.4, rounded to 18000: bid 4500.00, ask
        // 4500.25.
        _bestBid = (long)Math.Round(startPrice / tickSize);
        Clock = start;
    }

    public DateTimeOffset Clock { get; private set; }
    /// <summary>
    /// Reads the current dictionaries; a reference held across a spread move still points to the
    /// old one.
    /// </summary>
    public IReadOnlyDictionary<long, long> TrueBids => _bids;
    public IReadOnlyDictionary<long, long> TrueAsks => _asks;

    /// <summary>État de départ rejoué comme un vrai flux : clear + snapshot du carnet, puis BBO frais.</summary>
    public IEnumerable<IMessage> Initial()
    {
        // With previous null every level draws a fresh size, so calling Initial again rebuilds the
        // whole book.
        _bids = BuildSide(_bestBid, direction: -1, previous: null);
        _asks = BuildSide(_bestBid + 1, direction: 1, previous: null);
        yield return Book(OrderBook.Types.UpdateType.ClearOrderBook, [], []);
        yield return Book(OrderBook.Types.UpdateType.SnapshotImage,
            _bids.Select(kv => (kv.Key, kv.Value)), _asks.Select(kv => (kv.Key, kv.Value)));
        yield return Bbo(isSnapshot: true);
    }

    /// <summary>Un pas du monde : quelques trades, parfois un déplacement du billet (Begin…End) ou la variation d'un niveau (Solo).</summary>
    public IEnumerable<IMessage> Step(TimeSpan dt)
    {
        // Advanced first, so every frame of this step carries the new timestamp.
        Clock += dt;
        var frames = new List<IMessage>();
        // Decays by 0.5% and adds noise within ±0.1, e.g. 0.4 becomes 0.398 ± 0.1.
        _trend = Math.Clamp(_trend * 0.995 + (_rng.NextDouble() - 0.5) * 0.2, -0.6, 0.6);

        var tradeCount = _rng.Next(0, 4);
        long lastSignedSize = 0;
        for (var i = 0; i < tradeCount; i++)
        {
            // Trend 0.6 gives a buy probability of 0.8; trend -0.6 gives 0.2.
            var buy = _rng.NextDouble() < 0.5 + _trend * 0.5; // acheteur agressif : trade à l'ask
            // About 90% of trades have size 1 to 4 and about 10% size 6 to 40.
            var size = (ulong)(1 + (_rng.NextDouble() < 0.1 ? _rng.Next(5, 40) : _rng.Next(0, 4)));
            // Net signed size of all trades in this step, not only the last one.
            lastSignedSize += buy ? (long)size : -(long)size;
            frames.Add(Trade(buy ? _bestBid + 1 : _bestBid, size, buy));
        }

        // Déplacement du billet : un flux agressif net décisif (plus de 6 lots) l'emporte sur le tirage
        // aléatoire biaisé par la tendance.
        var r = _rng.NextDouble();
        var upP = 0.12 + Math.Max(0, _trend) * 0.1;
        var downP = 0.12 + Math.Max(0, -_trend) * 0.1;
        // E.g. trend 0.3 gives upP 0.15 and downP 0.12, so r below 0.15 moves up and r above 0.88
        // moves down; trades of +5, +3 and -1 net 7 and force an up move whatever r is.
        var move = lastSignedSize > 6 ? 1 : lastSignedSize < -6 ? -1 : r < upP ? 1 : r > 1 - downP ? -1 : 0;
        // Only 0.2% of moves survive; this extra draw happens only when flat, so flat also shifts
        // the later random sequence.
        if (_flat && _rng.NextDouble() > 0.002) move = 0; // plateau : le carnet turbine (ticks de prix), le billet ne bouge pas
        if (move != 0)
        {
            _bestBid += move;
            // With previous given, surviving levels keep their size. Depth 40, move +1: bids gain
            // the new best bid, formerly the best ask tick, with a fresh size and lose their
            // lowest tick; asks lose that tick and gain one level at the far end.
            var newBids = BuildSide(_bestBid, direction: -1, previous: _bids);
            var newAsks = BuildSide(_bestBid + 1, direction: 1, previous: _asks);
            // Diffs must be taken against the old dictionaries, before the fields are replaced.
            var askDiff = Diff(_asks, newAsks).ToList();
            var bidDiff = Diff(_bids, newBids).ToList();
            _bids = newBids;
            _asks = newAsks;
            // bids en Begin, asks répartis entre Middle et End
            frames.Add(Book(OrderBook.Types.UpdateType.Begin, bidDiff, []));
            // The two ask changes of a one-tick move give one level each to Middle and End; an odd
            // count puts the extra level in End.
            frames.Add(Book(OrderBook.Types.UpdateType.Middle, [], askDiff.Take(askDiff.Count / 2)));
            frames.Add(Book(OrderBook.Types.UpdateType.End, [], askDiff.Skip(askDiff.Count / 2)));
            // The BBO follows End, once the book update is complete.
            frames.Add(Bbo(isSnapshot: false));
        }
        else if (_rng.NextDouble() < 0.8)
        {
            // variation de taille d'un niveau : Solo
            var side = _rng.NextDouble() < 0.5 ? _bids : _asks;
            // Linear walk over the sorted keys; the side must not be empty.
            var key = side.Keys.ElementAt(_rng.Next(side.Count));
            // Next(-8, 9) shifts the size by -8 to 8; the floor of 1 means a Solo change never
            // deletes a level.
            side[key] = Math.Max(1, side[key] + _rng.Next(-8, 9));
            var changed = new[] { (key, side[key]) };
            frames.Add(ReferenceEquals(side, _bids) ? Book(OrderBook.Types.UpdateType.Solo, changed, []) : Book(OrderBook.Types.UpdateType.Solo, [], changed));
            // A BBO follows only when the changed level is the best bid or the best ask.
            if (key == _bestBid || key == _bestBid + 1) frames.Add(Bbo(isSnapshot: false));
        }

        return frames;
    }

    /// <summary>
    /// Builds _depth consecutive ticks from best: downward for bids (direction -1), upward for
    /// asks.
    /// </summary>
    private SortedDictionary<long, long> BuildSide(long best, int direction, SortedDictionary<long, long>? previous)
    {
        var side = new SortedDictionary<long, long>();
        for (var i = 0; i < _depth; i++)
        {
            var key = best + direction * i;
            // Fresh sizes grow with distance: level 0 gets 5 to 34, level 39 gets 83 to 112.
            side[key] = previous is not null && previous.TryGetValue(key, out var existing)
                ? existing
                : 5 + _rng.Next(0, 30) + i * 2; // plus épais loin du billet
        }
        return side;
    }

    /// <summary>Niveaux à envoyer pour passer de <paramref name="before" /> à <paramref name="after" />.</summary>
    private static IEnumerable<(long key, long size)> Diff(SortedDictionary<long, long> before, SortedDictionary<long, long> after)
    {
        // Removed levels come first with size 0, then new or resized levels in ascending tick
        // order.
        foreach (var removed in before.Keys.Where(k => !after.ContainsKey(k))) yield return (removed, 0);
        foreach (var (key, size) in after)
        {
            if (!before.TryGetValue(key, out var old) || old != size) yield return (key, size);
        }
    }

    private (int ssboe, int usecs) Stamp()
    {
        var us = UnixMicros.From(Clock);
        // E.g. 12_345_678 microseconds gives ssboe 12 and usecs 345_678.
        return ((int)(us / 1_000_000), (int)(us % 1_000_000));
    }

    private OrderBook Book(OrderBook.Types.UpdateType type,
        IEnumerable<(long key, long size)> bids, IEnumerable<(long key, long size)> asks)
    {
        var (ssboe, usecs) = Stamp();
        var ob = new OrderBook
        {
            TemplateId = TemplateIds.OrderBook, Symbol = _symbol, Exchange = _exchange,
            UpdateType = type, Ssboe = ssboe, Usecs = usecs
        };
        // Bit 1 marks bid levels present and bit 2 ask levels; the clear message carries 0.
        uint bits = 0;
        foreach (var (key, size) in bids)
        {
            // Ticks back to price: 18000 × 0.25 = 4500.
            ob.BidPrice.Add(key * _tick);
            ob.BidSize64.Add((ulong)size);
            // Order count is a quarter of the size, at least 1, and 0 for a deleted level: size 3
            // gives 1, size 17 gives 4.
            ob.BidOrders.Add(size == 0 ? 0 : (int)Math.Max(1, size / 4));
            bits |= 1u;
        }
        foreach (var (key, size) in asks)
        {
            ob.AskPrice.Add(key * _tick);
            ob.AskSize64.Add((ulong)size);
            ob.AskOrders.Add(size == 0 ? 0 : (int)Math.Max(1, size / 4));
            bits |= 2u;
        }
        ob.PresenceBits = bits;
        return ob;
    }

    private BestBidOffer Bbo(bool isSnapshot)
    {
        var (ssboe, usecs) = Stamp();
        // These indexers throw if either best level is absent, so _depth must be at least 1 and
        // the book built.
        var bidSize = _bids[_bestBid];
        var askSize = _asks[_bestBid + 1];
        var bbo = new BestBidOffer
        {
            TemplateId = TemplateIds.BestBidOffer, Symbol = _symbol, Exchange = _exchange,
            PresenceBits = 3u,
            BidPrice = _bestBid * _tick, BidSize64 = (ulong)bidSize, BidOrders = (int)Math.Max(1, bidSize / 4),
            AskPrice = (_bestBid + 1) * _tick, AskSize64 = (ulong)askSize, AskOrders = (int)Math.Max(1, askSize / 4),
            Ssboe = ssboe, Usecs = usecs
        };
        // IsSnapshot is set only for the BBO from Initial.
        if (isSnapshot) bbo.IsSnapshot = true;
        return bbo;
    }

    private LastTrade Trade(long priceTicks, ulong size, bool buy)
    {
        var (ssboe, usecs) = Stamp();
        // Cumulative total that includes this trade.
        _volume += size;
        return new LastTrade
        {
            TemplateId = TemplateIds.LastTrade, Symbol = _symbol, Exchange = _exchange,
            PresenceBits = 9u,
            TradePrice = priceTicks * _tick, TradeSize64 = size,
            Aggressor = buy ? LastTrade.Types.TransactionType.Buy : LastTrade.Types.TransactionType.Sell,
            Volume = _volume, SourceSsboe = ssboe, SourceUsecs = usecs, Ssboe = ssboe, Usecs = usecs
        };
    }
}
