/*
 * Turns a time-ordered stream of market events into named book acts. Process handles each event
 * under one lock. It converts the event time to seconds since the Unix epoch, lets Judge settle
 * whatever has waited long enough, and then routes trades, book updates and best-quote changes.
 * Book and quote levels all pass through Change, which keeps per-price state and queues pulled
 * walls and lines for Judge to classify later. Per-trade helpers keep short-lived state (sweeps,
 * one push, exhaustion watches, traps, pierced walls) that later trades or Judge resolve. Emit
 * stores each act in a capped list and raises Noted while the lock is still held; Revise and
 * SetState rewrite a stored act in place.
 */
namespace Welteno.MarketData;

using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.Protocol;

/// <summary>
///     Watches the book and the tape and records the moments worth naming:
///     large resting orders, orders pulled before they trade, layered pulls,
///     sweeps through several prices, bursts of book updates, pushes that run
///     out of volume at their tip, traders trapped at an extreme and walls that
///     absorb the opposite side. Every act is handed to <see cref="Noted" />.
/// </summary>
public sealed partial class BookActDetector
{
    private const int EtalonLevels = 120;

    // Below this many levels there is not yet enough history for "typical
    // wall" to mean anything.
    private const int EtalonMin = 20;

    // Weight of each finished second in the smoothed traded-volume rate.
    private const double RateAlpha = 0.01;

    // Seconds of activity before a rate means anything.
    private const int RateWarmupSeconds = 30;

    // A feed gap longer than this is not to be smoothed over: the timeline
    // jumps, no per-second average is judged for supposed missing seconds,
    // and the counter starts over.
    private const int RateGapSeconds = 300;

    private readonly BookActSettings _settings;
    /// <summary>
    /// Price step that Key and Price use to convert between prices and integer tick keys. Every
    /// dictionary and comparison below works in these keys.
    /// </summary>
    private readonly double _tick;
    /// <summary>
    /// Act id mapped to the volume last published for it. Revise compares against this value to
    /// decide whether a grown act is worth republishing.
    /// </summary>
    private readonly Dictionary<long, long> _notedVolume = new();
    /// <summary>
    /// Lock shared by Process and Acts, so readers never see the act list halfway through a change.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Resting size and tracking history per price key on the bid side. An entry is dropped once
    /// its size reaches zero and no wall is tracked on it, which also discards its drop and
    /// distance history.
    /// </summary>
    private readonly Dictionary<long, Level> _bids = new();
    private readonly Dictionary<long, Level> _asks = new();
    /// <summary>
    /// Keyed by side flag and price key. Change looks up the entry for the opposite flag at the
    /// same key to count refills. OnBook thins the dictionary past 500 entries, and a snapshot,
    /// clear or reset empties it.
    /// </summary>
    private readonly Dictionary<(bool, long), Fight> _fights = new();
    private readonly Zone[] _zones = new Zone[2];
    /// <summary>
    /// One sweep slot per side: index 0 holds buyers, index 1 holds sellers.
    /// </summary>
    private readonly Sweep[] _sweeps = new Sweep[2];
    /// <summary>
    /// Walls and lines seen shrinking, held until Judge has waited JudgeDelayMs and can classify
    /// them.
    /// </summary>
    private readonly List<Pending> _pulls = new();
    /// <summary>
    /// Time and key of recent judged wall pulls on each side. Layering keeps only those within
    /// LayerMs of the newest pull.
    /// </summary>
    private readonly List<(double At, long Key)> _bidPulls = new();
    private readonly List<(double At, long Key)> _askPulls = new();
    /// <summary>
    /// Acts in emission order, trimmed from the front to MaxKept.
    /// </summary>
    private readonly List<BookAct> _acts = new();
    /// <summary>
    /// Walls under absorption watch. Pierce moves them to Ceded and removes them; Judge moves them
    /// from Testing to Held and later drops them.
    /// </summary>
    private readonly List<Absorbed> _absorbed = new();
    private readonly List<Watch> _watches = new();
    private readonly List<Trap> _traps = new();
    /// <summary>
    /// The current one-direction run of trades, or null when none is open. A new trade on the other
    /// side, a retreat behind the tip or a quiet spell closes it.
    /// </summary>
    private Push? _push;
    private readonly (long, long)[] _fronts = { (long.MinValue, 0L), (long.MinValue, 0L) };
    /// <summary>
    /// Volumes whose median becomes the etalon. Any change to them must set _etalonDirty, or Etalon
    /// keeps returning the cached value.
    /// </summary>
    private readonly List<long> _consumed = new();
    private int _consumedNext;
    private double? _etalon;
    private bool _etalonDirty;
    /// <summary>
    /// NaN until a best-quote update arrives. Until then Infer takes quotes from the stored book
    /// levels.
    /// </summary>
    private double _bboBid = double.NaN;
    private double _bboAsk = double.NaN;
    private double? _lastTradePrice;
    private Aggressor _lastSide;
    /// <summary>
    /// Whole second currently being filled in the rate counter; long.MinValue means no second has
    /// started yet.
    /// </summary>
    private long _second = long.MinValue;
    private long _secondVolume;
    private double _rate;
    /// <summary>
    /// Starts at 1 and is multiplied by 0.99 (one minus RateAlpha) for every finished second. Rate
    /// divides by one minus this value to remove the pull toward zero that comes from starting the
    /// average at 0.
    /// </summary>
    private double _rateBias = 1d;
    private int _seconds;
    /// <summary>
    /// Reference price key that every tick distance in this class is measured from. While it is
    /// null, distances count as unknown.
    /// </summary>
    private long? _lastKey;
    /// <summary>
    /// Act ids are produced by pre-increment, so the first act gets id 1.
    /// </summary>
    private long _nextId;
    /// <summary>
    /// Start of the current one-second window for counting book updates. Its initial value of 0
    /// guarantees that the first update opens a fresh window.
    /// </summary>
    private double _stuffStart;
    private int _stuffCount;
    private bool _stuffReported;

    public BookActDetector(BookActSettings settings, double tick)
    {
        _settings = settings;
        _tick = tick;
    }

    public event Action<BookAct>? Noted;

    /// <summary>
    ///     What has been named so far, oldest first. A copy, so the caller
    ///     cannot race the next <see cref="Process" />.
    /// </summary>
    public IReadOnlyList<BookAct> Acts
    {
        get
        {
            lock (_gate)
            {
                return _acts.ToArray();
            }
        }
    }

    private long Key(double price) => TickMath.ToTicks(price, _tick);

    private double Price(long key) => key * _tick;

    /// <summary>
    /// Fractional seconds since the Unix epoch. UtcTicks count 100 ns steps, so there are
    /// 10,000,000 ticks per second.
    /// </summary>
    private static double Seconds(DateTimeOffset at) =>
        (at.UtcTicks - DateTimeOffset.UnixEpoch.UtcTicks) / 10_000_000.0;

    /// <summary>
    ///     Milliseconds between two instants of the same session clock, as a signed
    ///     difference.
    /// </summary>
    private static double Ms(double from, double to) => (to - from) * 1000d;

    /// <summary>
    ///     One event in. Events are assumed to arrive in time order, which the
    ///     capture guarantees: one clock, one queue, no re-ordering.
    /// </summary>
    public void Process(MarketEvent e)
    {
        lock (_gate)
        {
            // Judge runs before the event is applied, so any verdict that has come due is settled
            // at this event's timestamp and before this event can alter the state involved.
            var now = Seconds(e.Time);
            Judge(now);

            switch (e)
            {
                // Snapshot trades and trades of size zero or less are ignored entirely.
                case TradeEvent t when !t.IsSnapshot && t.Size > 0:
                    OnTrade(t, now);
                    break;
                case BookUpdateEvent u:
                    OnBook(u, now);
                    break;
                case BboEvent b:
                    OnBbo(b, now);
                    break;
            }
        }
    }

    private long Emit(BookActKind kind, double time, double price, bool buyers, long volume, string detail,
        BookActState state = BookActState.None)
    {
        // Ids increase for every act and are never reused, even after the act is trimmed from the
        // list.
        var id = ++_nextId;
        _acts.Add(new BookAct(id, kind, time, price, buyers, volume, detail, state));
        if (_acts.Count > _settings.MaxKept)
        {
            _acts.RemoveRange(0, _acts.Count - _settings.MaxKept);
        }

        // Once this record is cleared, a Revise on an older act finds 0 recorded, so that act is
        // republished on its next revision.
        if (_notedVolume.Count > _settings.MaxKept)
        {
            // The printed-size record is bookkeeping for one act at a time; once it
            // outgrows the same cap that trims the act list the older entries are gone.
            _notedVolume.Clear();
        }

        _notedVolume[id] = volume;

        // The new act is the last element, because trimming only removes from the front.
        Noted?.Invoke(_acts[^1]);
        return id;
    }

    /// <summary>
    ///     Updates an act that has GROWN since it was printed. Republishes only past a
    ///     doubling, so a slow fill does not flood every client.
    /// </summary>
    private void Revise(long? id, long volume, string detail)
    {
        if (id is null)
        {
            return;
        }

        // If the act has already been trimmed out of the list, the revision is dropped without any
        // notice.
        var slot = _acts.FindLastIndex(a => a.Id == id);
        if (slot < 0)
        {
            return;
        }

        _acts[slot] = _acts[slot] with
        {
            Volume = volume,
            Detail = detail
        };
        // The stored act is updated on every call, but Noted fires only once the volume reaches
        // twice the published size. For example, an act printed at 100 is silently updated at 150
        // and republished at 200; after that, the next republish needs 400.
        if (volume < _notedVolume.GetValueOrDefault(id.Value) * 2)
        {
            return;
        }

        _notedVolume[id.Value] = volume;
        Noted?.Invoke(_acts[slot]);
    }

    private void SetState(Absorbed wall, BookActState state)
    {
        // The wall's own state changes even when its act is no longer in the list. When the act is
        // still stored, Noted fires on every state change, with no doubling rule.
        wall.State = state;
        var slot = _acts.FindLastIndex(a => a.Id == wall.Act);
        if (slot < 0)
        {
            return;
        }

        _acts[slot] = _acts[slot] with
        {
            State = state
        };
        Noted?.Invoke(_acts[slot]);
    }

    /// <summary>
    ///     Which side initiated a trade the aggregated feed did not, or
    ///     <see cref="Aggressor.Unknown" /> when no working quote exists for it.
    /// </summary>
    private Aggressor Infer(double price)
    {
        // Prefers the last best-quote price; otherwise takes the highest bid level with positive
        // size. The result is NaN when neither exists.
        var bid = !double.IsNaN(_bboBid) ? _bboBid : _bids.Where(l => l.Value.Size > 0).Select(l => Price(l.Key)).DefaultIfEmpty(double.NaN).Max();

        var ask = !double.IsNaN(_bboAsk) ? _bboAsk : _asks.Where(l => l.Value.Size > 0).Select(l => Price(l.Key)).DefaultIfEmpty(double.NaN).Min();

        // Any comparison involving NaN is false, so a missing or crossed quote skips the quote
        // test. Example: with bid 100.00 and ask 100.25, a trade at 100.25 is Buy, one at 100.00
        // is Sell, and one at 100.10 falls through to the tick test.
        if (ask > bid)
        {
            if (price >= ask)
            {
                return Aggressor.Buy;
            }

            if (price <= bid)
            {
                return Aggressor.Sell;
            }
        }

        // Inside the quotes, or with no quotes at all: fall back on direction,
        // then on the last known side.
        if (_lastTradePrice is not { } last)
        {
            return Aggressor.Unknown;
        }

        if (price > last)
        {
            return Aggressor.Buy;
        }

        // A trade at the same price as the last trade inherits the last known side.
        return price < last ? Aggressor.Sell : _lastSide;
    }

    private long AbsorptionNeed()
    {
        // The need is the larger of the fixed volume and the median consumed volume times
        // AbsorptionLevels. Example: a median of 40 with levels 2.5 gives 100, which beats a fixed
        // 80.
        if (_settings.AbsorptionLevels > 0d && Etalon() is { } etalon)
        {
            return Math.Max(_settings.AbsorptionVolume, (long)Math.Ceiling(etalon * _settings.AbsorptionLevels));
        }

        return _settings.AbsorptionVolume;
    }

    /// <summary>The median of the consumed volumes, recomputed only when they changed.</summary>
    private double? Etalon()
    {
        if (!_etalonDirty)
        {
            return _etalon;
        }

        // A null result below EtalonMin samples is cached as well, until the consumed volumes
        // change again.
        _etalonDirty = false;
        if (_consumed.Count < EtalonMin)
        {
            return _etalon = null;
        }

        var sorted = _consumed.Order().ToArray();
        // For an even count this picks the upper of the two middle values. With 20 samples it
        // returns the 11th smallest.
        return _etalon = sorted[sorted.Length / 2];
    }

    private void Pierce(bool buy, long key, double now, long size)
    {
        // Walks backwards so that RemoveAt does not shift the walls still to be visited.
        for (var index = _absorbed.Count - 1; index >= 0; index--)
        {
            var wall = _absorbed[index];
            if (wall.Buyers == buy)
            {
                continue;
            }

            // Only trades that print beyond the wall count: buyers above a sell-side wall, or
            // sellers below a buy-side wall.
            if (buy ? key <= wall.Key : key >= wall.Key)
            {
                continue;
            }

            // A piercing episode starts over after a silence of more than four times
            // AbsorptionPierceMs, with a floor of 1 ms.
            if (wall.PierceCount == 0 || Ms(wall.PierceLast, now) > 4 * Math.Max(1, _settings.AbsorptionPierceMs))
            {
                wall.Pierced = 0;
                wall.PierceCount = 0;
                wall.PierceStart = now;
            }

            wall.Pierced += size;
            wall.PierceCount++;
            wall.PierceLast = now;
            // The wall cedes when pierced volume reaches its share of the wall's volume, or when
            // two or more pierces span AbsorptionPierceMs. Example: with Volume 1000 and a share
            // of 0.3, pierces of 200 then 150 within the window reach 350 and cede it.
            if (wall.Pierced >= wall.Volume * _settings.AbsorptionPierce
                || (wall.PierceCount >= 2 && Ms(wall.PierceStart, now) >= _settings.AbsorptionPierceMs))
            {
                _absorbed.RemoveAt(index);
                SetState(wall, BookActState.Ceded);
            }
        }
    }

    private void OnPush(bool buy, long key, double now, long size)
    {
        var push = _push;
        // A trade at the tip or further in the push's direction extends the push. A trade behind
        // the tip, on the other side, or after more than ExhaustPushMs of quiet closes the push.
        if (push is not null
            && (push.Buy != buy || Ms(push.Last, now) > _settings.ExhaustPushMs || (buy ? key < push.TipKey : key > push.TipKey)))
        {
            ClosePush(push);
            push = null;
        }

        push ??= new Push
        {
            Buy = buy,
            StartKey = key,
            TipKey = key
        };
        _push = push;
        push.Last = now;
        push.Volume += size;
        // When the tip advances, tip volume restarts from this trade. Volume traded earlier at
        // lower tips counts only in the total and in ByKey.
        if (key != push.TipKey)
        {
            push.TipKey = key;
            push.TipVolume = size;
        }
        else
        {
            push.TipVolume += size;
        }

        push.ByKey[key] = push.ByKey.GetValueOrDefault(key) + size;
    }

    private void ClosePush(Push push)
    {
        // The reference check lets Judge and OnPush close a push without clearing a newer one.
        if (ReferenceEquals(_push, push))
        {
            _push = null;
        }

        var ticks = Math.Abs(push.TipKey - push.StartKey);
        // Exhaustion candidate: the push covered at least ExhaustTicks and little traded at its
        // tip. Example: start 100, tip 106, volume 1000, tip volume 40 and ExhaustTip 0.05 gives 6
        // ticks and 40 ≤ 50, so a watch opens.
        if (ticks >= _settings.ExhaustTicks && push.TipVolume <= push.Volume * _settings.ExhaustTip)
        {
            _watches.Add(new Watch(push.Buy, push.Last, push.Last + _settings.ExhaustWatchMs / 1000d, push.TipKey,
                push.Volume, push.TipVolume));
            if (_watches.Count > _settings.MaxKept)
            {
                _watches.RemoveAt(0);
            }
        }

        // Trap candidate: the volume at the tip and one tick inside it must reach TrappedMultiple
        // times three seconds of the smoothed rate. No trap is set while the rate is still warming
        // up.
        if (ticks >= 1 && Rate() is { } rate)
        {
            var inner = push.TipKey - (push.Buy ? 1 : -1);
            var tipVolume = push.ByKey.GetValueOrDefault(push.TipKey);
            var innerVolume = push.ByKey.GetValueOrDefault(inner);
            var total = tipVolume + innerVolume;
            if (total > 0 && total >= rate * 3d * _settings.TrappedMultiple)
            {
                // Volume-weighted key of the two prices, rounded to a whole key. Example: 300 at
                // 106 and 100 at 105 gives 105.75, which rounds to 106.
                var price = Price((long)Math.Round(((double)push.TipKey * tipVolume + (double)inner * innerVolume) / total));
                _traps.Add(new Trap(push.Buy, push.Last, push.Last + _settings.TrappedMs / 1000d,
                    Math.Min(push.TipKey, inner), Math.Max(push.TipKey, inner), total, price));
                if (_traps.Count > _settings.MaxKept)
                {
                    _traps.RemoveAt(0);
                }
            }
        }
    }

    private void FeedWatches(long key, double now)
    {
        for (var index = _watches.Count - 1; index >= 0; index--)
        {
            var watch = _watches[index];
            // Positive values mean price has gone past the tip in the push's direction; negative
            // values mean it has come back.
            var beyond = watch.Buy ? key - watch.Key : watch.Key - key;
            // The watch is dropped when it expires or when price breaks more than ExhaustBeyond
            // ticks past the tip.
            if (now > watch.End || beyond > _settings.ExhaustBeyond)
            {
                _watches.RemoveAt(index);
            }
            else if (-beyond >= _settings.ExhaustRecoil)
            {
                _watches.RemoveAt(index);
                // The act carries the push's last trade time and tip price, not the moment the
                // recoil was seen.
                Emit(BookActKind.Exhaustion, watch.Time, Price(watch.Key), watch.Buy, watch.Volume,
                    Lang.T($"{watch.Volume} en poussée, {watch.TipVolume} seulement {(watch.Buy ? Lang.T("au sommet") : Lang.T("au plus bas"))}, puis {(watch.Buy ? Lang.T("repli") : Lang.T("rebond"))} de {-beyond} ticks"));
            }
        }
    }

    private void FeedTraps(long key, double now)
    {
        for (var index = _traps.Count - 1; index >= 0; index--)
        {
            var trap = _traps[index];
            // For a buy trap, a trade more than one tick above the high cancels it, and one at Low
            // minus TrappedRecoil fires it. Example: Low 105, High 106, recoil 3: the trap fires
            // at 102 and is cancelled at 108.
            if (now > trap.End || (trap.Buy ? key > trap.High + 1 : key < trap.Low - 1))
            {
                _traps.RemoveAt(index);
            }
            else if (trap.Buy ? key <= trap.Low - _settings.TrappedRecoil : key >= trap.High + _settings.TrappedRecoil)
            {
                _traps.RemoveAt(index);
                Emit(BookActKind.Trapped, trap.Time, trap.Price, trap.Buy, trap.Volume,
                    Lang.T($"{trap.Volume} pris {(trap.Buy ? Lang.T("au sommet") : Lang.T("au plus bas"))}, le prix est repassé {(trap.Buy ? Lang.T("dessous") : Lang.T("dessus"))} de {_settings.TrappedRecoil} ticks"));
            }
        }
    }

    /// <summary>
    ///     Feeds the smoothed traded volume per second. A second that passes with no
    ///     trade counts as a zero second.
    /// </summary>
    private void CountRate(double now, long size)
    {
        var second = (long)Math.Floor(now);
        // The first call, or time stepping back more than 5 seconds, restarts the second counter.
        // Only the restart also wipes the rate, the bias and the warm-up count.
        if (_second == long.MinValue || second < _second - 5)
        {
            if (_second != long.MinValue)
            {
                _rate = 0d;
                _rateBias = 1d;
                _seconds = 0;
            }

            _second = second;
            _secondVolume = 0;
        }
        else if (second - _second > RateGapSeconds)
        {
            _second = second;
            _secondVolume = 0;
        }

        // Each finished second is folded into the average once, so seconds with no trades count as
        // zero. Example: 100 traded in second 10 and the next trade at 13.4 folds 100, 0 and 0.
        // Time stepping back by up to 5 seconds skips this loop, and the volume joins the current
        // second.
        while (second > _second)
        {
            _rate += (_secondVolume - _rate) * RateAlpha;
            _rateBias *= 0.99;
            _secondVolume = 0;
            _second++;
            _seconds++;
        }

        _secondVolume += size;
    }

    private double? Rate()
    {
        if (_seconds < RateWarmupSeconds)
        {
            return null;
        }

        // Example: after 30 seconds of 100 each, the bias is 0.99^30 ≈ 0.740. The raw average is
        // 100 × 0.260 = 26.0, and dividing by 0.260 restores 100.
        var correction = 1d - _rateBias;
        return correction > 0d ? _rate / correction : _rate;
    }

    private void OnSweep(bool buy, TradeEvent t, long key, double now)
    {
        var side = buy ? 0 : 1;
        var sweep = _sweeps[side];
        // A new sweep starts when none exists, after more than SweepMs of quiet, or when price
        // moves against the sweep (a buy below the previous price).
        if (sweep is null || Ms(sweep.Last, now) > _settings.SweepMs || (buy ? t.Price < sweep.LastPrice : t.Price > sweep.LastPrice))
        {
            sweep = _sweeps[side] = new Sweep { Start = now };
        }

        sweep.Last = now;
        sweep.LastPrice = t.Price;
        sweep.Volume += t.Size;
        sweep.Prices.Add(key);
        // Prices is a set, so the level count is the number of distinct keys reached, not the
        // number of trades.
        if (sweep.Prices.Count < _settings.SweepLevels || sweep.Volume < _settings.SweepVolume)
        {
            return;
        }

        var detail = Lang.T($"{sweep.Volume} en {Ms(sweep.Start, now):0} ms sur {sweep.Prices.Count} prix");
        // The first time both thresholds are met, an act is emitted with the sweep's start time;
        // later trades in the same sweep only revise that act.
        if (sweep.Act is null)
        {
            sweep.Act = Emit(BookActKind.Sweep, sweep.Start, t.Price, buy, sweep.Volume, detail);
            return;
        }

        Revise(sweep.Act, sweep.Volume, detail);
    }

    private void OnBook(BookUpdateEvent u, double now)
    {
        // Pruning only starts past 500 entries, and it drops fights quiet for longer than
        // FightGapMs.
        if (_fights.Count > 500)
        {
            foreach (var stale in _fights.Where(f => Ms(f.Value.Last, now) > _settings.FightGapMs).Select(f => f.Key).ToList())
            {
                _fights.Remove(stale);
            }
        }

        // These update types replace the whole book, so per-level history, fights and queued pulls
        // from the old book no longer apply.
        if (u.UpdateType is BookUpdateType.Snapshot or BookUpdateType.Clear or BookUpdateType.Reset)
        {
            _bids.Clear();
            _asks.Clear();
            _fights.Clear();
            _pulls.Clear();
        }

        // Snapshot levels are stored without any detection, so a freshly loaded book does not
        // produce walls, pulls or stuffing.
        var quiet = u.UpdateType == BookUpdateType.Snapshot;
        foreach (var level in u.Bids)
        {
            Change(true, Key(level.Price), level.Size, level.Orders, now, quiet);
        }

        foreach (var level in u.Asks)
        {
            Change(false, Key(level.Price), level.Size, level.Orders, now, quiet);
        }
    }

    private void OnBbo(BboEvent b, double now)
    {
        // The top level goes through Change exactly like a book level. A missing size counts as 0,
        // which empties that price.
        if (b.HasBidUpdate && !b.BidCleared)
        {
            _bboBid = b.BidPrice;
            Change(true, Key(b.BidPrice), b.BidSize ?? 0, b.BidOrders ?? 0, now, b.IsSnapshot);
        }

        if (b.HasAskUpdate && !b.AskCleared)
        {
            _bboAsk = b.AskPrice;
            Change(false, Key(b.AskPrice), b.AskSize ?? 0, b.AskOrders ?? 0, now, b.IsSnapshot);
        }
    }

    private void Change(bool bid, long key, long size, int orders, double now, bool quiet)
    {
        var side = bid ? _bids : _asks;
        side.TryGetValue(key, out var level);
        var before = level?.Size ?? 0;
        // When the size is unchanged, only the order count is updated: no update is counted and no
        // detection runs.
        if (size == before)
        {
            if (level is not null)
            {
                level.Orders = orders;
            }

            return;
        }

        if (level is null)
        {
            side[key] = level = new Level();
        }

        var ordersBefore = level.Orders;
        level.Size = size;
        level.Orders = orders;
        if (quiet)
        {
            if (size == 0)
            {
                side.Remove(key);
            }

            return;
        }

        CountUpdate(now, Price(key), bid);
        // Farthest holds the greatest distance price has been from this level. The approach tests
        // later require price to be closer than that.
        long? distance = _lastKey is { } lastKey ? Math.Abs(lastKey - key) : null;
        if (distance is { } away)
        {
            level.Farthest = Math.Max(level.Farthest, away);
        }

        // A level growing back within RefillWindowMs of a fight recorded at the same key under the
        // opposite side flag may be a hidden order showing a new slice.
        if (size > before && _fights.TryGetValue((!bid, key), out var fight) && Ms(fight.Last, now) <= _settings.RefillWindowMs)
        {
            var newOrder = orders > 0 && ordersBefore > 0 && orders > ordersBefore;
            // It counts as a refill only if the order count did not rise and the new size lies
            // within IcebergTip of the size already shown (at least 1 lot). Example: shown size 50
            // with tip 0.2 accepts 40 to 60.
            var sameTip = fight.Visible == 0 || Math.Abs(size - fight.Visible) <= Math.Max(1d, fight.Visible * _settings.IcebergTip);
            if (!newOrder && sameTip)
            {
                fight.Refills++;
            }

            fight.Visible = Math.Max(fight.Visible, size);
        }

        // During a drop that started within SpoofDropMs, this is the size when the drop began;
        // otherwise it is the size just before this change. Fast compares the whole fall against
        // the wall's peak.
        var dropFrom = size < before && Ms(level.DropStart, now) <= _settings.SpoofDropMs ? level.DropFrom : before;
        if (level.WallSince is null)
        {
            // A wall needs WallVolume and WallRatio times the mean of the other levels on its
            // side. Example: a mean of 40 with ratio 5 needs 200. If this price is the only level
            // on its side, the mean is 0 and only WallVolume applies.
            if (size >= _settings.WallVolume && size >= _settings.WallRatio * Average(side, key))
            {
                level.WallSince = now;
                level.WallPeak = size;
                level.WallTraded = 0;
                level.WallDistance = distance ?? long.MaxValue;
                // Tracking begins even during the cooldown; only the act is withheld. The initial
                // double.MinValue makes the elapsed time infinite, so the first wall is always
                // printed.
                if (Ms(level.LastWallAct, now) > _settings.WallCooldownMs)
                {
                    level.LastWallAct = now;
                    Emit(BookActKind.Wall, now, Price(key), bid, size,
                        Lang.T($"{size} posés, {size / Math.Max(1d, Average(side, key)):0.0} fois la moyenne du carnet"));
                }
            }
        }
        else
        {
            level.WallPeak = Math.Max(level.WallPeak, size);
            // Example: with a peak of 500 and PullRatio 0.5, any size below 250 queues the wall
            // for judgement and ends its tracking.
            if (size < level.WallPeak * (1d - _settings.PullRatio))
            {
                _pulls.Add(new Pending
                {
                    Bid = bid,
                    Key = key,
                    At = now,
                    Since = level.WallSince.Value,
                    Peak = level.WallPeak,
                    Remaining = size,
                    Traded = level.WallTraded,
                    StartDistance = level.WallDistance,
                    Fast = dropFrom - size >= level.WallPeak * _settings.SpoofDrop
                });
                level.WallSince = null;
            }
        }

        // Keeps a wall pull queued by this same change from also being queued again as a line
        // drop.
        var justPulled = _pulls.Count > 0 && _pulls[^1] is { } lastPull
            && lastPull.Key == key && lastPull.Bid == bid && lastPull.At == now;
        if (size >= before)
        {
            // A rise ends any drop episode. double.MinValue makes the next fall look expired, so
            // that fall starts a new episode from the size it left.
            level.DropStart = double.MinValue;
        }
        else
        {
            if (Ms(level.DropStart, now) > _settings.SpoofDropMs)
            {
                level.DropFrom = before;
                level.DropStart = now;
            }

            // A line drop needs a starting size of at least SpoofVolume, a fall by at least
            // SpoofDrop of it, and price within SpoofTicks. Optionally price must also have
            // approached. Example: a start of 300 with SpoofDrop 0.8 fires at 60 or less.
            if (!justPulled && level.DropFrom >= _settings.SpoofVolume && size <= level.DropFrom * (1d - _settings.SpoofDrop)
                && distance is { } near && near <= _settings.SpoofTicks
                && (!_settings.SpoofApproach || near < level.Farthest))
            {
                _pulls.Add(new Pending
                {
                    Bid = bid,
                    Key = key,
                    At = now,
                    Since = level.DropStart,
                    Peak = level.DropFrom,
                    Remaining = size,
                    Traded = 0,
                    StartDistance = level.Farthest,
                    LineOnly = true
                });
                // Resetting the episode stops the same drop from being queued again on the next
                // decrease.
                level.DropStart = double.MinValue;
            }
        }

        // An empty level stays stored while a wall is still tracked on it.
        if (size == 0 && level.WallSince is null)
        {
            side.Remove(key);
        }
    }

    private static double Average(Dictionary<long, Level> side, long except)
    {
        long total = 0;
        var count = 0;
        // Zero-size levels still held for wall tracking count in the mean and pull it down.
        foreach (var (key, level) in side)
        {
            if (key != except)
            {
                total += level.Size;
                count++;
            }
        }

        return count != 0 ? (double)total / count : 0d;
    }

    /// <summary>
    ///     Settles what has waited long enough: pulled walls and lines, absorption
    ///     verdicts, a push that went quiet, and watches and traps past their end.
    /// </summary>
    private void Judge(double now)
    {
        // Walks backwards so that removals do not disturb the entries still to be checked. Entries
        // younger than JudgeDelayMs stay queued.
        for (var index = _pulls.Count - 1; index >= 0; index--)
        {
            var pull = _pulls[index];
            if (Ms(pull.At, now) < _settings.JudgeDelayMs)
            {
                continue;
            }

            _pulls.RemoveAt(index);
            var removed = pull.Peak - pull.Remaining;
            if (pull.LineOnly)
            {
                // A line drop is called spoofing only when little of the removed size traded;
                // otherwise nothing is emitted for it.
                if (pull.Traded < removed * _settings.TradedShare)
                {
                    Emit(BookActKind.Spoofing, pull.At, Price(pull.Key), pull.Bid, removed,
                        Lang.T($"la ligne passe de {pull.Peak} à {pull.Remaining}, le prix à {(_lastKey is { } last ? Math.Abs(last - pull.Key) : 0)} ticks, {pull.Traded} échangés"));
                }
            }
            else if (pull.Traded >= removed * _settings.TradedShare)
            {
                Emit(BookActKind.Broken, pull.At, Price(pull.Key), pull.Bid, pull.Traded,
                    Lang.T($"mur de {pull.Peak} brisé après {pull.At - pull.Since:0.0} s, {pull.Traded} échangés"));
            }
            else
            {
                var held = pull.At - pull.Since;
                // Distance is measured from the reference price at judgement time, not at the
                // moment of the pull.
                var distance = _lastKey is { } last ? Math.Abs(last - pull.Key) : long.MaxValue;
                // The spoofing verdict also needs the drop to have been fast. A slow pull that
                // meets every other condition stays a Pull and is labelled as progressive.
                var spoof = distance <= _settings.SpoofTicks && (!_settings.SpoofApproach || distance < pull.StartDistance)
                    && held <= _settings.SpoofMaxSeconds;
                var detail = Lang.T($"{removed} retirés après {held:0.0} s, à {(distance == long.MaxValue ? "?" : distance.ToString())} ticks du prix, {pull.Traded} échangés")
                    + (spoof && !pull.Fast ? Lang.T(", retrait progressif") : "");
                Emit(spoof && pull.Fast ? BookActKind.Spoofing : BookActKind.Pull, pull.At, Price(pull.Key), pull.Bid, removed, detail);
                // Only wall pulls judged as Pull or Spoofing take part in layering; broken walls
                // and line drops do not.
                Layering(pull);
            }
        }

        for (var index = _absorbed.Count - 1; index >= 0; index--)
        {
            var wall = _absorbed[index];
            // A Testing wall with no activity for AbsorptionVerdictMs is declared Held. A Held
            // wall is dropped after AbsorptionWatchMinutes, and no more acts follow for it.
            if (wall.State == BookActState.Testing && Ms(wall.Last, now) >= _settings.AbsorptionVerdictMs)
            {
                wall.HeldAt = now;
                SetState(wall, BookActState.Held);
            }
            else if (wall.State == BookActState.Held && now - wall.HeldAt > _settings.AbsorptionWatchMinutes * 60d)
            {
                _absorbed.RemoveAt(index);
            }
        }

        // A push with no trade for ExhaustPushMs is closed here, so watches and traps can open
        // even when no further trade arrives.
        if (_push is { } push && Ms(push.Last, now) > _settings.ExhaustPushMs)
        {
            ClosePush(push);
        }

        _watches.RemoveAll(w => now > w.End);
        _traps.RemoveAll(t => now > t.End);
    }

    private void Layering(Pending pull)
    {
        var recent = pull.Bid ? _bidPulls : _askPulls;
        recent.Add((pull.At, pull.Key));
        // Pulls more than LayerMs away from this pull, in either direction, are discarded.
        recent.RemoveAll(r => Math.Abs(Ms(r.At, pull.At)) > _settings.LayerMs);
        if (recent.Select(r => r.Key).Distinct().Count() < _settings.LayerLevels)
        {
            return;
        }

        // The price is the mean key cut to a whole key, and the volume field carries the number of
        // pulls. Clearing afterwards stops the same pulls from counting towards the next layering
        // act.
        Emit(BookActKind.Layering, pull.At, Price((long)recent.Average(r => r.Key)), pull.Bid, recent.Count,
            Lang.T($"{recent.Count} murs retirés ensemble en moins de {_settings.LayerMs} ms"));
        recent.Clear();
    }

    private void CountUpdate(double now, double price, bool bid)
    {
        // Windows are fixed one-second spans that open on the first update after the previous span
        // ended; they do not slide.
        if (now - _stuffStart >= 1d)
        {
            _stuffStart = now;
            _stuffCount = 0;
            _stuffReported = false;
        }

        _stuffCount++;
        // At most one stuffing act per window. It carries the price and side of the update that
        // reached StuffingRate.
        if (_stuffReported || _stuffCount < _settings.StuffingRate)
        {
            return;
        }

        _stuffReported = true;
        Emit(BookActKind.Stuffing, now, price, bid, _stuffCount,
            Lang.T($"plus de {_settings.StuffingRate} mises à jour du carnet en une seconde"));
    }

    /// <summary>
    /// Per-price state: the current size, the wall being tracked, the current drop episode, and the
    /// farthest distance price has been from this level.
    /// </summary>
    private sealed class Level
    {
        public long Size;
        public int Orders;
        public double? WallSince;
        public long WallPeak;
        public long WallDistance;
        public long WallTraded;
        public long DropFrom;
        public long Farthest;
        public double LastWallAct = double.MinValue;
        public double DropStart = double.MinValue;
    }

    private sealed class Fight
    {
        public double Start;
        public double Last;
        public long Traded;
        public long Visible;
        public int Refills;
        public long? Iceberg;
        public long? Absorption;
    }

    private sealed class Zone
    {
        public long Low;
        public long High;
        public double Start;
        public double Last;
        public long Traded;
        public long? Absorption;
    }

    private sealed class Sweep
    {
        public double Start;
        public double Last;
        public long Volume;
        public double LastPrice;
        public long? Act;
        public readonly HashSet<long> Prices = new();
    }

    /// <summary>
    /// A shrinking wall or line waiting for Judge. LineOnly marks a line drop; Fast marks a wall
    /// whose drop, counted from the start of the episode, reached SpoofDrop of its peak.
    /// </summary>
    private sealed class Pending
    {
        public required bool Bid;
        public required long Key;
        public required double At;
        public required double Since;
        public required long Peak;
        public required long Remaining;
        public required long Traded;
        public required long StartDistance;
        public bool Fast;
        public bool LineOnly;
    }

    /// <summary>
    /// A wall under absorption watch. It starts as Testing, and Act is the id of the act whose
    /// state it rewrites.
    /// </summary>
    private sealed class Absorbed
    {
        public required long Act;
        public required bool Buyers;
        public required long Key;
        public double Last;
        public double HeldAt;
        public long Volume;
        public long Pierced;
        public int PierceCount;
        public double PierceStart;
        public double PierceLast;
        public BookActState State = BookActState.Testing;
    }

    /// <summary>
    /// ByKey holds the volume traded at each key during the push. ClosePush uses it to weigh the
    /// tip against the key just inside it.
    /// </summary>
    private sealed class Push
    {
        public required bool Buy;
        public double Last;
        public long StartKey;
        public long TipKey;
        public long Volume;
        public long TipVolume;
        public readonly Dictionary<long, long> ByKey = new();
    }

    /// <summary>
    /// Time is the push's last trade and End is when the watch expires, both in epoch seconds.
    /// </summary>
    private sealed record Watch(bool Buy, double Time, double End, long Key, long Volume, long TipVolume);

    /// <summary>
    /// Low and High are the tip key and the key inside it, in ascending order; Price is their
    /// volume-weighted price.
    /// </summary>
    private sealed record Trap(bool Buy, double Time, double End, long Low, long High, long Volume, double Price);
}
