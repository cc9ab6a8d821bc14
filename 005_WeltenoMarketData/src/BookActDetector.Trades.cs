namespace Welteno.MarketData;

using System;
using System.Linq;
using Welteno.Protocol;

public sealed partial class BookActDetector
{
    /// <summary>
    ///     One print: its side (inferred from the quotes when the feed gave none), then what it
    ///     feeds: the levels it consumed, pending pulls and walls at its price, the watches and
    ///     traps, walls it pierces, the push, the sweep, and the fight at its price and band.
    /// </summary>
    private void OnTrade(TradeEvent t, double now)
    {
        var key = Key(t.Price);
        var side = t.Aggressor != Aggressor.Unknown ? t.Aggressor : Infer(t.Price);
        _lastTradePrice = t.Price;
        _lastSide = side;
        _lastKey = key;
        CountRate(now, t.Size);
        FeedWatches(key, now);
        FeedTraps(key, now);
        if (side == Aggressor.Unknown)
        {
            return;
        }

        var buy = side == Aggressor.Buy;
        // The resting side the print traded against: buyers lift the asks, sellers hit the bids.
        if ((buy ? _asks : _bids).TryGetValue(key, out var level) && level.WallSince is not null)
        {
            level.WallTraded += t.Size;
        }

        foreach (var pull in _pulls)
        {
            if (pull.Key == key && pull.Bid == !buy)
            {
                pull.Traded += t.Size;
            }
        }

        Consume(buy, key, t.Size);
        Pierce(buy, key, now, t.Size);
        OnPush(buy, key, now, t.Size);
        OnSweep(buy, t, key, now);
        OnFight(buy, key, now, t.Size, level?.Size ?? 0);
        OnZone(buy, key, now, t.Size);
    }

    /// <summary>
    ///     Each side's front: the price its aggressors are eating. When it moves on, the volume
    ///     traded there joins the last <see cref="EtalonLevels" /> consumed levels.
    /// </summary>
    private void Consume(bool buy, long key, long size)
    {
        var side = buy ? 0 : 1;
        var (frontKey, frontVolume) = _fronts[side];
        if (frontKey == key)
        {
            _fronts[side] = (key, frontVolume + size);
            return;
        }

        if (frontKey != long.MinValue && frontVolume > 0)
        {
            if (_consumed.Count < EtalonLevels)
            {
                _consumed.Add(frontVolume);
            }
            else
            {
                _consumed[_consumedNext] = frontVolume;
                _consumedNext = (_consumedNext + 1) % EtalonLevels;
            }

            _etalonDirty = true;
        }

        _fronts[side] = (key, size);
    }

    /// <summary>
    ///     One price fought over: volume traded into a level that keeps being refilled to about
    ///     the size it shows is a hidden order, named once and revised as it grows.
    /// </summary>
    private void OnFight(bool buy, long key, double now, long size, long visible)
    {
        if (!_fights.TryGetValue((buy, key), out var fight) || Ms(fight.Last, now) > _settings.FightGapMs)
        {
            _fights[(buy, key)] = fight = new Fight { Start = now, Visible = visible };
        }

        fight.Last = now;
        fight.Traded += size;
        fight.Visible = Math.Max(fight.Visible, visible);
        if (fight.Traded < _settings.IcebergVolume || fight.Refills < _settings.IcebergRefills
            || fight.Traded < _settings.IcebergRatio * Math.Max(1L, fight.Visible))
        {
            return;
        }

        var detail = Lang.T($"{fight.Traded} échangés contre {fight.Visible} affichés, {fight.Refills} recharges en {now - fight.Start:0.0} s");
        if (fight.Iceberg is null)
        {
            fight.Iceberg = Emit(BookActKind.Iceberg, fight.Start, Price(key), !buy, fight.Traded, detail);
            return;
        }

        Revise(fight.Iceberg, fight.Traded, detail);
    }

    /// <summary>
    ///     A narrow band the aggressors of one side keep trading into without getting through:
    ///     once it has taken what a few typical levels would and held for long enough, the
    ///     resting side is named as absorbing, to be judged held or ceded later.
    /// </summary>
    private void OnZone(bool buy, long key, double now, long size)
    {
        var side = buy ? 0 : 1;
        var zone = _zones[side];
        if (zone is null || Ms(zone.Last, now) > _settings.FightGapMs
            || Math.Max(zone.High, key) - Math.Min(zone.Low, key) > _settings.AbsorptionZoneTicks)
        {
            zone = _zones[side] = new Zone { Low = key, High = key, Start = now };
        }

        zone.Low = Math.Min(zone.Low, key);
        zone.High = Math.Max(zone.High, key);
        zone.Last = now;
        zone.Traded += size;
        var edge = buy ? zone.High : zone.Low;
        var detail = Lang.T($"{zone.Traded} {(buy ? Lang.T("achetés") : Lang.T("vendus"))} sur {zone.High - zone.Low + 1} prix en {now - zone.Start:0.0} s sans passer");
        if (zone.Absorption is { } id)
        {
            if (_absorbed.FirstOrDefault(w => w.Act == id) is { } wall)
            {
                wall.Last = now;
                wall.Volume = zone.Traded;
            }

            Revise(id, zone.Traded, detail);
            return;
        }

        if (zone.Traded < AbsorptionNeed() || Ms(zone.Start, now) < _settings.AbsorptionHoldMs)
        {
            return;
        }

        zone.Absorption = Emit(BookActKind.Absorption, zone.Start, Price(edge), !buy, zone.Traded, detail,
            BookActState.Testing);
        _absorbed.Add(new Absorbed
        {
            Act = zone.Absorption.Value,
            Buyers = !buy,
            Key = edge,
            Last = now,
            Volume = zone.Traded
        });
    }
}
