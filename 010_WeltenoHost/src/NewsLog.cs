/*
 * Appends received news items as tab-separated lines to one log file per local day, and deletes
 * day files older than KeptDays. Add and Prune run under the same lock, and pruning happens at
 * most once per day, after a successful write. I/O and permission errors are caught; a warning is
 * logged only when a run of failures starts.
 */
using System.Globalization;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>Nouvelles reçues, une par ligne, un fichier par jour.</summary>
public sealed class NewsLog
{
  public const int KeptDays = 30;

  private readonly string _folder;
  private readonly ILogSink? _log;
  /// <summary>
  /// Serializes writes and pruning across threads, and also guards _failed and _pruned.
  /// </summary>
  private readonly object _writing = new();
  private bool _failed;
  private DateTime _pruned;

  public NewsLog(string folder, ILogSink? log = null) { _folder = folder; _log = log; }

  public void Add(IReadOnlyList<EconNews> news)
  {
    if (news.Count == 0) return;
    lock (_writing)
    {
      try
      {
        Directory.CreateDirectory(_folder);
        // The local date at write time picks the file.
        var file = Path.Combine(_folder, $"nouvelles-{DateTime.Now:yyyyMMdd}.log");
        using (var w = new StreamWriter(file, append: true))
        {
          // Each item becomes one line: time, breaking flag, level, labels, source, id, published
          // and title. Empty labels or sources become "-", and line breaks in the title become
          // spaces.
          foreach (var n in news)
            w.WriteLine(string.Join('\t',
              DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
              n.Breaking ? "BREAKING" : "-", n.Level, n.Labels.Length > 0 ? n.Labels : "-", n.Source.Length > 0 ? n.Source : "-",
              n.Id, n.Published, n.Title.ReplaceLineEndings(" ")));
        }
        _failed = false;
        // _pruned starts at the default DateTime, so the first successful write of each day
        // prunes.
        if (_pruned != DateTime.Today) { _pruned = DateTime.Today; Prune(DateTime.Today); }
      }
      catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
      {
        // Only the first failure of a run is logged; any later success resets _failed.
        if (!_failed) _log?.Log("warn", "journal des nouvelles : écriture impossible (" + ex.Message + ")");
        _failed = true;
      }
    }
  }

  /// <summary>Efface les journaux de plus de <see cref="KeptDays"/> jours.</summary>
  private void Prune(DateTime today)
  {
    // Files whose date part does not parse are kept; a file is deleted only when its date is more
    // than 30 days before today.
    foreach (var f in Directory.EnumerateFiles(_folder, "nouvelles-*.log"))
      if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(f)["nouvelles-".Length..], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
          && today - d > TimeSpan.FromDays(KeptDays))
        File.Delete(f);
  }
}
