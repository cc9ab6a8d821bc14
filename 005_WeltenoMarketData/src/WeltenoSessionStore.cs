using System.Globalization;
using System.IO.Compression;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Retains the fully assembled sessions — those downloaded off the time-and-sale service — so the backtest reads what your own machine read, not a second service's reassembled copy.
/// </summary>
public sealed class WeltenoSessionStore
{
    /// <summary>How many days back a session is looked for when exporting.</summary>
    public static int LookbackDays { get; } = 400;

    /// <summary>The marker naming what a copy is — any other file in the folder is not this store's to open, and is never taken for one.</summary>
    public const string Suffix = ".welteno.sxtz";

    private readonly string _folder;
    private readonly TickCopyCipher? _cipher;
    private readonly ILogSink? _log;
    private readonly Func<DateTimeOffset> _clock;

    /// <summary>
    /// A copy written while <paramref name="cipher"/> is set is sealed with it, and is what <paramref name="cipher"/> opens to read back.
    /// </summary>
    public WeltenoSessionStore(string folder, TickCopyCipher? cipher = null, ILogSink? log = null,
        Func<DateTimeOffset>? clock = null)
    {
        _folder = folder;
        _cipher = cipher;
        _log = log;
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
    }

    /// <summary>The file a session is kept under — in the product's own folder.</summary>
    public string PathOf(string product, DateOnly day) =>
        Path.Combine(_folder, product, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + Suffix);

    /// <summary>Whether <paramref name="day"/> is already a copy that could be opened — the word the source reads off, and trusts without asking whether the bytes still decode.</summary>
    public bool Has(string product, DateOnly day) => File.Exists(PathOf(product, day));

    /// <summary>Which days a product's kept sessions are filed under — read off the names alone. A folder that cannot be read is what nothing is kept in.</summary>
    public IReadOnlyList<DateOnly> Days(string product)
    {
        var folder = Path.Combine(_folder, product);
        try
        {
            if (!Directory.Exists(folder)) return Array.Empty<DateOnly>();
            return Directory.EnumerateFiles(folder, "*" + Suffix)
                .Select(Path.GetFileName)
                .Select(n => DateOnly.TryParseExact(n![..Math.Min(10, n.Length)], "yyyy-MM-dd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? (DateOnly?)d : null)
                .Where(d => d.HasValue).Select(d => d!.Value)
                .Order().ToList();
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return Array.Empty<DateOnly>();
        }
    }

    /// <summary>A session counts as finished once an hour has passed since it ended.</summary>
    public static bool IsFinished(DateOnly day, DateTimeOffset now) => SessionEnd(day).AddHours(1) <= now;

    /// <summary>When the day that began at <paramref name="day"/> is over.</summary>
    public static DateTimeOffset SessionEnd(DateOnly day) => ContractChain.SessionStart(day).AddHours(23);

    /// <summary>The session under <paramref name="day"/> as ticks, or nothing there to read — a file that cannot be opened counts as that, because the source it stood in for can still be asked for the same session again.</summary>
    public List<LocalTick>? Read(string product, DateOnly day)
    {
        var file = PathOf(product, day);
        try
        {
            if (!File.Exists(file)) return null;
            return TickCodec.Decode(TickCopyCipher.Open(_cipher, File.ReadAllBytes(file)), product).Select(ToTick).ToList();
        }
        catch (Exception e) when (e is InvalidDataException or IOException or UnauthorizedAccessException or FormatException)
        {
            _log?.Log("warn", $"sauvegarde Welteno {product} {day:yyyy-MM-dd} : copie illisible ({e.Message}), séance relue à sa source");
            return null;
        }
    }

    /// <summary>A trade off the disk, the shape the backtest this feeds reads it in.</summary>
    public static LocalTick ToTick(TradeEvent t) => new(
        (t.Time.UtcTicks - DateTimeOffset.UnixEpoch.UtcTicks) / (double)TimeSpan.TicksPerSecond,
        (double)t.Price, t.Size, t.Aggressor, 0, 0);

    /// <summary>A failure to store a session costs the next run a download it would have taken for free, not this run the session — so what the file could not be written does not abort what asked for it.</summary>
    public bool Write(string product, DateOnly day, IReadOnlyList<TradeEvent> trades)
    {
        // An empty session is never stored, since an empty file would later be served as a
        // complete day with no trades.
        if (trades.Count == 0) return false;
        var file = PathOf(product, day);
        // A unique temporary name per write keeps two writers of the same day from mixing bytes in
        // one file.
        var temp = $"{file}.{Guid.NewGuid():N}.tmp";
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file)!);
            var raw = TickCodec.Encode(trades, CompressionLevel.SmallestSize);
            File.WriteAllBytes(temp, _cipher?.Seal(raw) ?? raw);
            // The copy appears under its final name only once fully written, so Has never sees a
            // half-written file; an older copy is replaced.
            File.Move(temp, file, true);
            return true;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            _log?.Log("warn", $"sauvegarde Welteno {product} {day:yyyy-MM-dd} : non écrite ({e.Message})");
            return false;
        }
        finally
        {
            // Whatever happened above, a leftover temporary file is removed; a failure to remove
            // it is ignored so it cannot hide the result.
            try { if (File.Exists(temp)) File.Delete(temp); } catch (Exception e) when (e is IOException or UnauthorizedAccessException) { }
        }
    }

    /// <summary>Stores what this machine read that nothing kept, whole sessions only — a day whose cut from the index says the contract was not its at the start, or less than it at the end, is one the session did not fall inside, and not one to keep.</summary>
    public int Export(HistoryCache cache, ContractInfo current, CancellationToken ct = default)
    {
        var now = _clock();
        var today = DateOnly.FromDateTime(now.UtcDateTime);
        var indexed = new Dictionary<string, HistoryCacheIndex>(StringComparer.Ordinal);
        var kept = new List<DateOnly>();
        // Walks from tomorrow back LookbackDays days, newest first, so a cancel still leaves the
        // most recent sessions stored.
        for (var d = today.AddDays(1); d >= today.AddDays(-LookbackDays); d = d.AddDays(-1))
        {
            if (ct.IsCancellationRequested) break;
            if (d.DayOfWeek is DayOfWeek.Sunday or DayOfWeek.Saturday) continue;
            // Unfinished sessions and days already kept are skipped, so existing copies are never
            // rewritten here.
            if (!IsFinished(d, now) || Has(current.Product, d)) continue;
            var symbol = WeltenoTickSource.SymbolOn(current, d, today);
            // Each symbol's index is read once and reused for every day that maps to that symbol.
            if (!indexed.TryGetValue(symbol, out var index)) indexed[symbol] = index = cache.ReadIndex(symbol);
            var start = ContractChain.SessionStart(d);
            var end = SessionEnd(d);
            if (index.Oldest is not { } oldest || index.Newest is not { } newest)
                continue;
            // Only a session the cache covers from its start to within the closure tolerance of
            // its end, with no hole, is stored; anything partial would be served later as whole.
            if (oldest > start || newest < end - HistoryCoverage.ClosureTolerance
                || cache.HasHole(symbol, start, end))
                continue;
            // The cache may return trades outside the range, so they are cut to the session's
            // half-open span [start, end).
            var trades = cache.Read(symbol, start, end).Where(t => t.Time >= start && t.Time < end).ToList();
            if (Write(current.Product, d, trades)) kept.Add(d);
        }
        if (kept.Count > 0)
            _log?.Log("info", $"sauvegarde Welteno {current.Product} : {kept.Count} séance(s) entière(s) écrite(s) dans le dossier des trades gardés (du {kept.Min():dd/MM/yyyy} au {kept.Max():dd/MM/yyyy})");
        return kept.Count;
    }
}
