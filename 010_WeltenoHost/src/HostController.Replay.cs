using Google.Protobuf;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder;

namespace Welteno.Host;

public sealed partial class HostController
{
    /// <summary>
    /// Plays a replay in the background: its frames are loaded, then fed at the chosen speed to the
    /// replay's engine and to the demo account, which trades them. The state shown follows
    /// (loading, replaying, finished, its report saved when it was traded); a failure is told to
    /// the user. A replay replaced meanwhile no longer touches the state.
    /// </summary>
    private async Task RunReplayAsync(MarketEngine engine, ReplayEngine replay,
        Func<MarketEngine, CancellationToken, Task<IEnumerable<RecordedFrame>>> load, double speed, CancellationToken ct)
    {
        try
        {
            var frames = await load(engine, ct);
            Ui(() => { if (ReferenceEquals(_replay, replay)) { _replayState = "Replaying"; SendAllSnapshots(); SendStatus(); } });
            var delivered = await replay.ReplayAsync(frames, message =>
            {
                foreach (var e in MarketEventNormalizer.NormalizeAll(message))
                {
                    engine.Process(e);
                    Trading.FeedDemo(e);
                }
            }, speed, ct);
            _log.Log("info", $"replay : {delivered} messages rejoués ({_replayFile})");
            Ui(() =>
            {
                if (!ReferenceEquals(_replay, replay)) return;
                _replayState = "Finished";
                SendStatus();
                // A replay traded to its end keeps its report, which opens by itself.
                if (PendingReplayReport() is { } report) ReplayReportReady?.Invoke(report);
            });
        }
        catch (OperationCanceledException) { }
        catch (Exception ex) when (ex is not OutOfMemoryException)
        {
            _log.Log("error", "replay : " + ex.Message);
            Ui(() =>
            {
                if (!ReferenceEquals(_replay, replay)) return;
                _replayState = "Failed";
                BroadcastError(Lang.T($"Replay interrompu : {ex.Message}"));
                SendStatus();
            });
        }
    }

    /// <summary>
    /// Replays a past session from the DxFeed sources: each product's earlier days become the
    /// chart's history, the day's ticks are played as the feed would have sent them, from the
    /// hour asked (local time) when there is one.
    /// </summary>
    private Task StartReplayDayAsync(DateOnly day, TimeSpan? startAt)
    {
        var products = ReplayProducts();
        _replayMissingSaid.Clear();
        (DateTimeOffset At, double Speed, bool Paused)? resume = null;
        if (startAt is { } hour)
        {
            var local = day.ToDateTime(TimeOnly.FromTimeSpan(hour));
            resume = (new DateTimeOffset(local, TimeZoneInfo.Local.GetUtcOffset(local)), _config.ReplaySpeed > 0 ? _config.ReplaySpeed : 1, false);
        }
        var memory = _config.HistoryMemory(new DateTimeOffset(day.ToDateTime(TimeOnly.MinValue), TimeSpan.Zero));
        return StartReplayAsync(ReplayDayLabel(day, startAt), async (engine, ct) =>
        {
            var loaded = await ReadReplayDayAsync(products, day, memory, ct);
            _replayProducts = loaded.Select(p => p.Contract.Product).ToHashSet(StringComparer.OrdinalIgnoreCase);
            var frames = new List<RecordedFrame>();
            foreach (var product in loaded)
            {
                var contract = product.Contract;
                engine.RegisterContract(contract);
                foreach (var before in product.Before) engine.MergeHistory(contract.Symbol, before);
                // The ticks become the frames the live feed sends for them (book, quote, trade),
                // each stamped with its tick's time.
                var at = DateTimeOffset.MinValue;
                var frameOf = new DemoTickFeed(contract.Symbol, contract.Exchange, contract.TickSize,
                    message => frames.Add(new RecordedFrame(at, message.ToByteArray())), _ => Task.CompletedTask, _log);
                foreach (var tick in product.Ticks)
                {
                    at = DateTimeOffset.FromUnixTimeMilliseconds((long)Math.Round(tick.Ts * 1000));
                    frameOf.Push(tick);
                }
            }
            _log.Log("info", $"replay du {day:yyyy-MM-dd} : {loaded.Count} actif(s), {frames.Count} trames");
            return frames.OrderBy(f => f.ReceivedAt).ToList();
        }, resume);
    }
}
