using System.Collections.Concurrent;
using System.Globalization;
using System.Runtime.CompilerServices;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

// How far price actually travelled while a trade was on, read from the imprint: the volume traded at each price
// over the trade's window. A round trip says how much a trade made; this says how much it cost at its worst and
// how much it could have made at its best.

// The two figures worth keeping per trade: what the trade cost while it was on, and the most it could have made.
// Price points, in the trade's own direction.
public readonly record struct Excursion(double Adverse, double Favorable);

// A trade's excursions, answered hot or cold: from the recorder when it reaches back far enough, from the archive
// otherwise. A closed trade's answer does not change, so it is written down; an open one's does, so it is
// recomputed.
public sealed class TradeExcursions
{
    // Asking again. A failed question was not an answer, so an archive that is still down would otherwise cost
    // every remaining trade a scan of the full window on every call.
    public static TimeSpan Retry { get; set; } = TimeSpan.FromMinutes(10);

    // The state object's prefix, kept apart from every other key in the store.
    private const string Key = "journal.excursion.";

    private readonly HostController _host;
    private readonly LocalStore _store;
    /// <summary>
    /// Closed trades' answers, by trade key, so the store is read at most once per trade for as
    /// long as this object lives.
    /// </summary>
    private readonly ConcurrentDictionary<string, Excursion> _known = new(StringComparer.Ordinal);
    /// <summary>
    /// When each trade last asked the archive. Entries are never removed, so one stays for every
    /// trade that ever asked.
    /// </summary>
    private readonly ConcurrentDictionary<string, DateTime> _asked = new(StringComparer.Ordinal);

    // One scan at a time. Each one is a range read over the archive, and the journal reads every visible trade
    // through these, so an uncapped fan-out would run one scan per trade at once.
    private readonly SemaphoreSlim _turn = new(1, 1);

    internal TradeExcursions(HostController host, LocalStore store)
    {
        _host = host;
        _store = store;
    }

    // The excursions of a trade given the lowest and highest price traded while it was on. Entry and exit are
    // always inside the range, even when the prints do not reach them.
    public static Excursion From(bool isLong, double entry, double? exit, double low, double high)
    {
        // Widening by entry and exit keeps both excursions at zero or above. A long entered at 100
        // and left at 102, with prints only from 101 to 101.5, still comes to adverse 1 and
        // favourable 2.
        low = Math.Min(low, Math.Min(entry, exit ?? entry));
        high = Math.Max(high, Math.Max(entry, exit ?? entry));

        return isLong
            ? new Excursion(entry - low, high - entry)
            : new Excursion(high - entry, entry - low);
    }

    // One trade's excursions, or null when they are not known: no imprint on the instrument yet, an open trade
    // from before recording began, or an archive answer owed but not back. A closed trade's answer is kept; an
    // open one is answered from the recorder only, and a closed one the recorder cannot answer asks the archive
    // at most once every Retry.
    public Excursion? Of(TradeLine trade)
    {
        var key = trade.Key;

        if (!trade.Open)
        {
            if (_known.TryGetValue(key, out var known))
            {
                return known;
            }

            if (Parse(_store.Get(Key + key)) is { } stored)
            {
                return _known[key] = stored;
            }
        }

        var product = HostController.SpecOfSymbol(trade.Symbol).Product;
        // Fractional seconds, so a trade taken inside the recorder's first second is still matched
        // against its start.
        var from = trade.EntryAt.ToUnixTimeMilliseconds() / 1000.0;
        var to = (trade.ExitAt ?? DateTimeOffset.UtcNow).ToUnixTimeMilliseconds() / 1000.0;

        // From the recorder when it has been running since before the trade was taken: the answer then covers
        // the trade's whole window.
        var earliest = _host.Engine.EarliestTradeSeconds(product);

        // A null earliest means nothing recorded on the product yet, and the trade falls through
        // to the archive or to null.
        if (earliest is { } start && start <= from)
        {
            var hot = Read(trade, _host.Engine.ProfileBetween(product, from, to));

            // An empty hot profile gives null and nothing is saved, so a closed trade can still go
            // on to the archive on a later call.
            if (!trade.Open && hot is { } answered)
            {
                Save(key, answered);
            }

            return hot;
        }

        if (trade.Open)
        {
            // Nothing to ask in memory about a trade still on, and the archive answers only for the past, which a
            // trade still on is not yet part of.
            return null;
        }

        // Asked of the archive at most once every Retry per trade, whether the last question failed or came back
        // empty.
        var now = DateTime.UtcNow;

        // Read and write are separate steps, so two callers arriving together can both pass and
        // start two scans; the semaphore only makes them run one after the other.
        if (_asked.TryGetValue(key, out var asked) && now - asked < Retry)
        {
            return null;
        }

        // Claimed before the scan is handed off: the next caller must find the question already asked rather
        // than starting it again.
        _asked[key] = now;

        _ = Task.Run(async () =>
        {
            await _turn.WaitAsync().ConfigureAwait(false);

            try
            {
                // Whole seconds, widened outward on both sides. A window from 10.4 to 20.2 asks
                // for 10 to 22, so the exclusive-looking end still covers the exit's second.
                var profile = await _host.Archive
                    .RangeProfileAsync(product, (long)Math.Floor(from), (long)Math.Ceiling(to) + 1)
                    .ConfigureAwait(false);

                // No profile, or one with nothing in it, is no answer: it is asked again after Retry.
                if (profile is null || Read(trade, profile) is not { } read)
                {
                    return;
                }

                Save(key, read);

                // Called only after the answer is stored, so whoever is told can read it straight
                // from here.
                _host.ExcursionsRead();
            }
            catch (Exception error) when (error is not OutOfMemoryException)
            {
                // Left as asked, so the archive is tried again once Retry has passed.
            }
            finally
            {
                _turn.Release();
            }
        });

        return null;
    }

    private static Excursion? Read(TradeLine trade, UiProfile profile) => profile.Levels.Length == 0
        ? null
        : From(
            trade.Long,
            trade.EntryPrice,
            trade.ExitPrice,
            low: profile.Levels.Min(l => l.P),
            high: profile.Levels.Max(l => l.P));

    // Points are price diffs, already in the instrument's own units.

    public static double Dollars(TradeLine trade, double points)
        => points * (Instruments.OfSymbol(trade.Symbol)?.PointValue ?? 0) * trade.Quantity;

    /// <summary>
    /// A missing instrument or a tick size of zero or less gives 0 rather than a division by zero
    /// or a negative count.
    /// </summary>
    public static double Ticks(TradeLine trade, double points)
        => Instruments.OfSymbol(trade.Symbol)?.TickSize is { } tick and > 0 ? points / tick : 0;

    // The most a run of trades has cost at its worst, in dollars, read off each one that has an answer. Null
    // when none of them answer yet.
    public double? Worst(IEnumerable<TradeLine> trades)
    {
        double? worst = null;

        foreach (var trade in trades)
        {
            if (Of(trade) is not { } excursion)
            {
                continue;
            }

            var dollars = Dollars(trade, excursion.Adverse);

            // Trades with no answer are skipped, so the worst is taken only over the trades that
            // do answer.
            if (worst is null || dollars > worst)
            {
                worst = dollars;
            }
        }

        return worst;
    }

    private void Save(string key, Excursion excursion)
    {
        _known[key] = excursion;

        // Round-trippable, and parsed back in the same culture it was written in.
        _store.Set(
            Key + key,
            string.Create(CultureInfo.InvariantCulture, $"{excursion.Adverse:R}|{excursion.Favorable:R}"));
    }

    private static Excursion? Parse(string? text)
    {
        // Anything other than exactly two fields, or a null value for a key never stored, parses
        // to null and is then computed again.
        var parts = text?.Split('|');

        return parts is not { Length: 2 }
            || !double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var adverse)
            || !double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var favorable)
                ? null
                : new Excursion(adverse, favorable);
    }
}
