/*
 * Keeps a newest-first index of at most Max replay summaries under one store key, and each full
 * report as JSON under its own key built from its id. Save writes the report, rebuilds the index
 * with the new summary in front, blanks reports pushed past Max, stores the index and raises
 * Changed. Report reads one report back, and Delete drops a summary and blanks its report. The
 * index is read from the store once, on first use of Records, and is then kept in memory, so later
 * writes must go through this instance. ReplayTrend.Of averages a list of summaries.
 */
using System.Text.Json;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// Summary stored beside a local report.
public sealed record ReplayRecord(
    string Id,
    DateTimeOffset SavedAt,
    string Label,
    int Closed,
    int Open,
    double Net,
    double OpenPnl,
    double WinRate,
    double ObservedDrawdown,
    double? CaptureRate,
    double? ProfitFactor)
{
    /// <summary>
    /// Adds the unrealized result of still-open trades to the realized net.
    /// </summary>
    public double Total => Net + OpenPnl;
}

/// Average quality over recent days. Capture rates below zero count as zero, and the win rate is averaged only over
/// days that closed at least one trade.
public sealed record ReplayTrend(
    int Sessions,
    int Positive,
    double AverageTotal,
    double AverageDrawdown,
    double? AverageCapture,
    double AverageWinRate)
{
    public static ReplayTrend Of(IReadOnlyList<ReplayRecord> records)
    {
        // Average throws on an empty sequence, so an empty list returns zeros and no capture
        // average instead.
        if (records.Count == 0) return new ReplayTrend(0, 0, 0, 0, null, 0);
        // Days without a capture rate are left out; for rates 0.5, -0.2 and none, the average is
        // (0.5 + 0) / 2 = 0.25.
        var captures = records.Where(r => r.CaptureRate is not null).Select(r => Math.Max(0d, r.CaptureRate!.Value)).ToList();
        var closed = records.Where(r => r.Closed > 0).ToList();
        return new ReplayTrend(
            records.Count,
            records.Count(r => r.Total > 0),
            records.Average(r => r.Total),
            records.Average(r => r.ObservedDrawdown),
            captures.Count > 0 ? captures.Average() : null,
            closed.Count > 0 ? closed.Average(r => r.WinRate) : 0);
    }
}

/// Persists recent local replay reports in the local store. A deleted or dropped report leaves a blank entry under
/// its key.
public sealed class ReplayHistory(LocalStore store, ILogSink? log = null)
{
    public const int Max = 60;
    private const string IndexKey = "replay.history";
    private const string ReportKey = "replay.report.";
    private readonly ILogSink _log = log ?? NullLogSink.Instance;
    private List<ReplayRecord>? _records;

    public event Action? Changed;

    public IReadOnlyList<ReplayRecord> Records =>
        _records ??= (LocalStoreJson.ReadJson<List<ReplayRecord>>(store, IndexKey) ?? []).OrderByDescending(r => r.SavedAt).ToList();

    public static ReplayRecord Summarize(string id, ReplayReport report, DateTimeOffset savedAt) => new(
        id,
        savedAt,
        report.Label,
        report.Stats.Closed,
        report.Trades.Count(t => t.Trade.Open),
        report.Stats.Net,
        report.OpenPnl,
        report.Stats.WinRate,
        report.ObservedDrawdown,
        report.CaptureRate,
        report.Stats.ProfitFactor);

    public void Save(string id, ReplayReport report, DateTimeOffset savedAt)
    {
        // An empty report writes nothing and raises no event.
        if (report.IsEmpty) return;
        try
        {
            store.Set(ReportKey + id, JsonSerializer.Serialize(report));
            // Filtering the id first makes a re-save replace its summary instead of duplicating
            // it; with 60 stored and a new id, 61 entries result and the oldest is blanked below.
            var next = Records.Where(r => r.Id != id).Prepend(Summarize(id, report, savedAt)).OrderByDescending(r => r.SavedAt).ToList();
            foreach (var discarded in next.Skip(Max)) store.Set(ReportKey + discarded.Id, "");
            _records = next.Take(Max).ToList();
            store.Set(IndexKey, JsonSerializer.Serialize(_records));
            Changed?.Invoke();
        }
        catch (Exception e) when (e is JsonException or NotSupportedException
            or Microsoft.Data.Sqlite.SqliteException)
        {
            // Only these exception types are logged and swallowed; any other propagates to the
            // caller.
            _log.Log("warn", "historique des replays, bilan non gardé : " + e.Message);
        }
    }

    public ReplayReport? Report(string id)
    {
        var raw = store.Get(ReportKey + id);
        // A null or blank entry, as left by Delete or trimming, reads as no report.
        if (raw is not { Length: > 0 }) return null;
        try { return JsonSerializer.Deserialize<ReplayReport>(raw); }
        catch (Exception e) when (e is JsonException or NotSupportedException)
        {
            _log.Log("warn", "historique des replays, bilan illisible : " + e.Message);
            return null;
        }
    }

    public void Delete(string id)
    {
        // An unknown id writes nothing and raises no event.
        if (Records.All(r => r.Id != id)) return;
        _records = Records.Where(r => r.Id != id).ToList();
        store.Set(IndexKey, JsonSerializer.Serialize(_records));
        store.Set(ReportKey + id, "");
        Changed?.Invoke();
    }
}
