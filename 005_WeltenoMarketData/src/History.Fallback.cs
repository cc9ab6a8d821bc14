using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// An inclusive interval of time, in UTC like every timestamp in this library.
/// </summary>
public readonly record struct TimeRange(DateTimeOffset From, DateTimeOffset To);

/// <summary>
/// The stretches of time each feed has already delivered, kept as intervals.
/// Two tables, so that each feed's batches are clipped against what the other
/// one supplied and a trade is never written twice.
/// </summary>
public sealed class HistoryCoverage
{
    private readonly object _gate = new();
    private readonly List<TimeRange> _primary = new();
    private readonly List<TimeRange> _complement = new();

    /// <summary>
    /// Two trades further apart than this are not one run of coverage: that is
    /// exactly what a weekend is, and drawing it as a line from Friday evening
    /// to Sunday night would say the market traded through it.
    /// </summary>
    public static TimeSpan MinGap { get; } = TimeSpan.FromMinutes(2);

    /// <summary>
    /// How much slack is allowed at the edges of a market closure when deciding
    /// whether a gap lies entirely inside it.
    /// </summary>
    public static TimeSpan ClosureTolerance { get; } = TimeSpan.FromMinutes(5);

    private static readonly TimeSpan Resolution = TimeSpan.FromMilliseconds(1);

    /// <summary>
    /// Clips a batch to what the complement has not already supplied, and
    /// records what is left as coverage — before it is written.
    /// </summary>
    public IReadOnlyList<TradeEvent> AcceptPrimary(IReadOnlyList<TradeEvent> batch)
    {
        // Clipping and recording happen under one lock, so a complement batch accepted
        // concurrently sees this batch's coverage and cannot write the same trades again.
        lock (_gate)
        {
            // The batch is clipped only against the complement's ranges; its own earlier ranges do
            // not filter it.
            var fresh = Without(batch, _complement);
            Record(_primary, fresh);
            return fresh;
        }
    }

    /// <summary>
    /// Clips a batch to what the primary has not already supplied, and records
    /// what is left.
    /// </summary>
    public IReadOnlyList<TradeEvent> AcceptComplement(IReadOnlyList<TradeEvent> batch)
    {
        lock (_gate)
        {
            var fresh = Without(batch, _primary);
            Record(_complement, fresh);
            return fresh;
        }
    }

    /// <summary>
    /// The stretches of time neither feed has covered inside <c>[from, to]</c>,
    /// leaving out those that fall entirely within a market closure.
    /// </summary>
    public IReadOnlyList<TimeRange> Gaps(DateTimeOffset from, DateTimeOffset to)
    {
        lock (_gate)
        {
            var gaps = new List<TimeRange>();
            var cursor = from;
            foreach (var range in _primary.Concat(_complement).OrderBy(r => r.From))
            {
                // Ranges are visited by start time, so a gap shows only where no earlier range
                // reached within MinGap of this one's start. With the cursor at 10:00:00.001 and
                // the next range starting at 10:03, the gap runs from 10:00:00.001 to 10:03,
                // clipped at to.
                if (range.From - cursor >= MinGap)
                    gaps.Add(new TimeRange(cursor, range.From < to ? range.From : to));
                // A range lying wholly inside one already passed must not pull the cursor back.
                // Only a later end moves it, to one millisecond past that end, because range ends
                // are inclusive.
                if (range.To >= cursor)
                    cursor = range.To + Resolution;
                // Once the cursor has passed to, no later-starting range can open a gap inside the
                // interval.
                if (cursor >= to) break;
            }
            // The tail after the last range counts as a gap only if it too is at least MinGap
            // long.
            if (to - cursor >= MinGap)
                gaps.Add(new TimeRange(cursor, to));
            // A gap lying wholly inside a market closure, give or take ClosureTolerance at each
            // edge, is expected and is dropped.
            return gaps.Where(g => !ContractChain.ClosedThroughout(g.From, g.To, ClosureTolerance)).ToList();
        }
    }

    /// <summary>
    /// Drops the trades already covered by <paramref name="ranges"/> — which
    /// accumulate across batches, so a trade is never written twice.
    /// </summary>
    private static IReadOnlyList<TradeEvent> Without(
        IReadOnlyList<TradeEvent> batch, List<TimeRange> ranges)
    {
        if (ranges.Count == 0) return batch;
        // Both bounds are inclusive, so a trade stamped exactly at a recorded start or end counts
        // as already supplied and is dropped.
        return batch.Where(t => !ranges.Any(r => t.Time >= r.From && t.Time <= r.To)).ToList();
    }

    private static void Record(List<TimeRange> ranges, IReadOnlyList<TradeEvent> batch)
    {
        // An empty batch records nothing, rather than a range at a default timestamp.
        if (batch.Count == 0) return;
        var runStart = batch[0].Time;
        var runEnd = runStart;
        foreach (var trade in batch)
        {
            // Trades further apart than MinGap close the current run. A batch at 09:00, 09:01 and
            // 09:05 records [09:00, 09:01] and [09:05, 09:05].
            if (trade.Time - runEnd >= MinGap)
            {
                ranges.Add(new TimeRange(runStart, runEnd));
                runStart = trade.Time;
            }
            // runEnd only ever grows, so a trade out of order inside the batch cannot shrink the
            // run already recorded.
            if (trade.Time > runEnd) runEnd = trade.Time;
        }
        ranges.Add(new TimeRange(runStart, runEnd));
    }
}

/// <summary>
/// Backfills a product's history from the primary feed and catches up what it
/// left out from a complement feed, once the primary has loaded its window.
/// A complement that fails is never fatal: it is logged and reported as
/// unavailable. After the primary has finished, one last catch-up sweeps up
/// what is still missing.
/// </summary>
public sealed class HistoryWithFallback
{
    private readonly ITickSource? _complement;
    private readonly ILogSink? _log;

    /// <param name="complement">
    /// The feed that catches the primary up. When <c>null</c>, only the
    /// primary backfills.
    /// </param>
    public HistoryWithFallback(ITickSource? complement, ILogSink? log = null)
    {
        _complement = complement;
        _log = log;
    }

    /// <summary>
    /// The pause between catch-up rounds, handed to each complement fill.
    /// </summary>
    public TimeSpan CatchUpDelay { get; init; } = TimeSpan.FromSeconds(65);

    /// <summary>
    /// How many retries the complement's first fill may make; the final sweep
    /// makes none.
    /// </summary>
    public int CatchUpRounds { get; init; } = 2;

    /// <summary>
    /// Trades accepted from the complement alone.
    /// </summary>
    public long Completed { get; private set; }

    /// <summary>
    /// The primary fetch's own exception, set in the catch below and nowhere else.
    /// </summary>
    public Exception? PrimaryFailure { get; private set; }

    /// <summary>
    /// What each feed has already supplied, so the two never write the same
    /// trade twice.
    /// </summary>
    public HistoryCoverage Coverage { get; } = new();

    /// <summary>
    /// Continuations run asynchronously, so TrySetResult does not run RunAsync's continuation
    /// inline on the caller's thread.
    /// </summary>
    private readonly TaskCompletionSource<DateTimeOffset> _sessionDenied =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    /// <summary>
    /// Reports that the complement's login was turned away. <see cref="RunAsync"/>
    /// then starts its first catch-up from <paramref name="sessionStart"/> without
    /// waiting for the primary's window to load.
    /// </summary>
    public void CurrentSessionDenied(DateTimeOffset sessionStart) =>
        _sessionDenied.TrySetResult(sessionStart);

    /// <summary>
    /// Backfills <paramref name="product"/>'s history. The primary runs on its
    /// own worker; the complement catches up the gaps once the primary's window
    /// has loaded (or at once when its session was denied), and once more after
    /// the primary has finished.
    /// </summary>
    public async Task RunAsync(
        string product,
        string symbol,
        TimeSpan window,
        Func<Func<IReadOnlyList<TradeEvent>, Task>, Action, Task> primary,
        Func<IReadOnlyList<TradeEvent>, Task> merge,
        Func<DateTimeOffset?> liveStart,
        Action<string> status,
        Func<double?>? livePrice = null,
        Action<double, double>? onMismatch = null,
        Func<DateTimeOffset>? clock = null,
        CancellationToken ct = default)
    {
        async Task MergeFinal(IReadOnlyList<TradeEvent> batch)
        {
            // Empty batches, such as fully clipped ones, are never passed to merge.
            if (batch.Count > 0) await merge(batch);
        }

        async Task MergeComplement(IReadOnlyList<TradeEvent> batch)
        {
            // Only trades the primary had not already supplied are counted in Completed and
            // merged.
            var fresh = Coverage.AcceptComplement(batch);
            Completed += fresh.Count;
            await MergeFinal(fresh);
        }

        var windowLoaded = new TaskCompletionSource(
            TaskCreationOptions.RunContinuationsAsynchronously);
        var primaryTask = Task.Run(async () =>
        {
            try
            {
                await primary(
                    batch => MergeFinal(Coverage.AcceptPrimary(batch)),
                    () => windowLoaded.TrySetResult());
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                PrimaryFailure = ex;
                _log?.Log("warn", $"historique {symbol} : {ex.Message}");
            }
            finally
            {
                windowLoaded.TrySetResult(); // even when the primary failed
            }
        }, ct);

        async Task CatchUp(
            int rounds, DateTimeOffset? from = null)
        {
            var at = (clock ?? (() => DateTimeOffset.UtcNow))();
            var window2 = from ?? at - window;
            // A live stream that started before now ends the catch-up there, since later trades
            // come from the stream itself.
            var liveFrom = liveStart() is { } liveAt && liveAt < at ? liveAt : at;
            var gaps = Coverage.Gaps(window2, liveFrom);
            // Nothing is missing, so the complement is not contacted at all.
            if (gaps.Count == 0) return;
            _log?.Log("info",
                $"complément {product} : {gaps.Count} trou(s), de " +
                $"{gaps[0].From:yyyy-MM-dd HH:mm}Z à {gaps[^1].To:yyyy-MM-dd HH:mm}Z");
            try
            {
                await new LocalTickHistory(
                    _complement!, _log)
                {
                    CatchUpDelay = CatchUpDelay,
                    CatchUpRounds = rounds,
                }.FillAsync(
                    product, symbol,
                    gaps,
                    at,
                    MergeComplement,
                    status, livePrice, onMismatch, ct);
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                _log?.Log("warn", $"complément {product} : {ex.Message}");
                // A complement failure ends this catch-up only; the primary and the later sweep
                // carry on.
                status(Lang.T("complément indisponible"));
            }
        }

        try
        {
            if (_complement is not null)
            {
                // The complement waits for the primary's window to load,
                // unless its own session was denied first.
                var rounds = CatchUpRounds;
                // Cancellation stops the wait even if neither signal ever fires.
                if (await Task.WhenAny(windowLoaded.Task, _sessionDenied.Task)
                        .WaitAsync(ct) == _sessionDenied.Task)
                {
                    var from = await _sessionDenied.Task;
                    await CatchUp(rounds, from);
                    // The session-denied fill has already used the retries, so the fill after the
                    // window loads makes none.
                    rounds = 0;
                    // The second catch-up still waits for the primary's window, so it measures
                    // gaps against what the primary loaded.
                    await windowLoaded.Task.WaitAsync(ct);
                }
                await CatchUp(rounds);
            }
            await primaryTask;
            // A final sweep once the primary has finished.
            if (_complement is not null)
                await CatchUp(0);
        }
        finally
        {
            try
            {
                // The primary task is always awaited, even when a catch-up throws, so its
                // cancellation is absorbed here and not left unobserved.
                await primaryTask;
            }
            catch (OperationCanceledException)
            {
            }
        }
    }
}

/// <summary>
/// Fills the gap an outage left in a product's history from the ticks
/// recorded locally, polling until the live stream has been restored and
/// has settled.
/// </summary>
public sealed class OutageFill
{
    private readonly ITickSource _source;
    private readonly ILogSink? _log;

    public OutageFill(ITickSource source, ILogSink? log = null)
    {
        _source = source;
        _log = log;
    }

    /// <summary>
    /// The pause between two polls of the local files.
    /// </summary>
    public TimeSpan PollInterval { get; init; } = TimeSpan.FromSeconds(60);

    /// <summary>
    /// How long after the live stream's restoration the fill keeps polling
    /// before its last pass.
    /// </summary>
    public TimeSpan SettleDelay { get; init; } = TimeSpan.FromSeconds(65);

    /// <summary>Ticks merged so far, every file included.</summary>
    public long Filled { get; private set; }

    /// <summary>
    /// The oldest day the fill may read — the earlier of <paramref name="at"/>'s
    /// UTC date and its Chicago trading day.
    /// </summary>
    private static DateOnly FirstDayOf(DateTimeOffset at)
    {
        var utc = DateOnly.FromDateTime(at.UtcDateTime);
        var day = ContractChain.TradingDay(
            TimeZoneInfo.ConvertTime(at, MarketZones.Chicago).DateTime);
        // Reading from the earlier of the two dates keeps a tick from being skipped when the
        // Chicago trading day and the UTC date differ around midnight.
        return day < utc ? day : utc;
    }

    /// <summary>
    /// Merges every locally recorded tick after <paramref name="since"/>, polling
    /// every <see cref="PollInterval"/>, until <paramref name="restoredAt"/> — the
    /// live stream's first tick — has happened and been settled for
    /// <see cref="SettleDelay"/>: ticks stamped at or after it are the live
    /// stream's own, and the fill ends there. Days are read oldest first, so
    /// rows arrive in time order and every batch continues where the last one
    /// stopped. A failed poll is logged once and retried on the next one.
    /// </summary>
    public async Task RunAsync(
        string product,
        string symbol,
        DateTimeOffset since,
        Func<DateTimeOffset?> restoredAt,
        Func<IReadOnlyList<TradeEvent>, Task> merge,
        Action<long>? progress = null,
        Func<DateTimeOffset>? clock = null,
        CancellationToken ct = default)
    {
        var now = clock ?? (() => DateTimeOffset.UtcNow);
        // The cursor is in seconds with millisecond precision, matching LocalTick.Ts.
        double cursor = since.ToUnixTimeMilliseconds() / 1000.0;
        // Every poll rereads from the cursor's day on; ticks at or before the
        // cursor are skipped, so a completed day yields an empty batch.
        var firstDay = FirstDayOf(since);
        var failing = false;
        while (true)
        {
            var restored = restoredAt();
            // The decision to stop is taken before this poll, so the last pass still reads every
            // tick up to the restoration.
            var last = restored is { } at && now() >= at + SettleDelay;
            try
            {
                // Ticks from the restoration on belong to the live stream.
                var restoredMs = restored is { } stamp
                    ? stamp.ToUnixTimeMilliseconds() / 1000.0
                    : double.PositiveInfinity;
                var days = (await _source.DaysAsync(product, ct))
                    .Where(d => d >= firstDay).ToList();
                var fresh = new List<LocalTick>();
                foreach (var day in days)
                    fresh.AddRange(LocalTickFiles.DropStale(await _source.ReadDayAsync(product, day, ct))
                        .Where(t => t.Ts > cursor && t.Ts < restoredMs));
                if (fresh.Count > 0)
                {
                    // Ticks stamped in the same millisecond as the cursor but read on a later poll
                    // are skipped by the strict comparison above.
                    cursor = fresh.Max(t => t.Ts);
                    // Later polls start from the cursor's day, so days already exhausted are not
                    // reread.
                    firstDay = FirstDayOf(
                        DateTimeOffset.FromUnixTimeMilliseconds((long)(cursor * 1000)));
                    await merge(fresh
                        .Select(t => LocalTickHistory.ToTrade(symbol, t))
                        .ToList());
                    Filled += fresh.Count;
                    progress?.Invoke(Filled);
                }
                // A successful poll resets the flag, so a later run of failures is logged again,
                // once.
                failing = false;
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                if (!failing) _log?.Log("warn", $"repli {product} : {ex.Message}");
                failing = true;
            }
            if (last)
            {
                _log?.Log("info",
                    $"repli {product} terminé : {Filled} trades pendant la coupure");
                return;
            }
            // Cancellation during the pause ends the fill with OperationCanceledException.
            await Task.Delay(PollInterval, ct);
        }
    }
}
