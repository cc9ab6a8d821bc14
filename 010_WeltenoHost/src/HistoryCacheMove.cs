using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Carries the tick cache to the folder chosen in the settings before it is opened: the database
/// and its sqlite companions (-wal, -shm) are copied, then the old ones removed. A move that cannot
/// be made (not enough room at the target, a file in use) leaves the cache where it was and says
/// why; the cache then opens at its old place and the move is tried again at the next start.
/// </summary>
internal static class HistoryCacheMove
{
    private static readonly string[] Companions = ["", "-wal", "-shm"];

    /// <summary>The database path to open.</summary>
    public static string Prepare(string? from, string to, CancellationToken ct, Action moved, Action<string> notice,
        Action<string, string> status, long minFreeBytes, ILogSink log)
    {
        if (string.IsNullOrEmpty(from)
            || string.Equals(Path.GetFullPath(from), Path.GetFullPath(to), StringComparison.OrdinalIgnoreCase))
            return to;
        if (!File.Exists(from))
        {
            // Nothing left at the old place: the cache simply starts at the new one.
            moved();
            return to;
        }
        var label = Lang.T("Cache de ticks");
        var folder = Path.GetDirectoryName(Path.GetFullPath(to))!;
        var bytes = Companions.Select(c => from + c).Where(File.Exists).Sum(p => new FileInfo(p).Length);
        try
        {
            Directory.CreateDirectory(folder);
            if (HostController.FreeSpace(folder) is { } free && free - bytes < minFreeBytes)
            {
                notice(Lang.T($"Cache de ticks laissé dans {Path.GetDirectoryName(from)} : il n'y a pas assez de place dans {folder}."));
                return from;
            }
            status(label, Lang.T($"transfert vers {folder}"));
            foreach (var companion in Companions.Where(c => File.Exists(from + c)))
            {
                ct.ThrowIfCancellationRequested();
                File.Copy(from + companion, to + companion, overwrite: true);
            }
            foreach (var companion in Companions.Where(c => File.Exists(from + c)))
                File.Delete(from + companion);
            log.Log("info", $"cache de ticks déplacé vers {to} ({bytes / (double)(1 << 20):0.0} Mo)");
            status(label, Lang.T("transféré"));
            moved();
            return to;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // A half copy at the target is dropped so the next try starts clean.
            foreach (var companion in Companions)
                try { if (File.Exists(from + companion)) File.Delete(to + companion); } catch (IOException) { }
            log.Log("warn", "transfert du cache de ticks : " + ex.Message);
            notice(Lang.T($"Cache de ticks laissé à son ancienne place : {ex.Message}"));
            return from;
        }
    }
}
