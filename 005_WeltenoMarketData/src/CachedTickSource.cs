using System.Globalization;
using Parquet;
using Parquet.Schema;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Une source distante doublée de copies locales : une séance terminée lue une fois est gardée
/// dans <c>{dossier}/{PRODUIT}/{AAAA-MM-JJ}.dxfeed.parquet</c> (colonnes de
/// <see cref="LocalTickFiles"/>, quotes comprises), scellée quand un chiffrement est donné, et
/// relue de là ensuite. Une copie illisible est relue à la source.
/// </summary>
public sealed class CachedTickSource : ITickSource, IDisposable
{
    public const string Suffix = ".dxfeed.parquet";

    private readonly ITickSource _remote;
    private readonly string _folder;
    private readonly Func<DateTimeOffset> _clock;
    private readonly ILogSink _log;
    private readonly TickCopyCipher? _cipher;

    public CachedTickSource(ITickSource remote, string folder, Func<DateTimeOffset>? clock = null,
        ILogSink? log = null, TickCopyCipher? cipher = null)
    {
        _remote = remote;
        _folder = folder;
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
        _log = log ?? NullLogSink.Instance;
        _cipher = cipher;
    }

    public string PathOf(string product, DateOnly day) =>
        Path.Combine(_folder, product, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + Suffix);

    /// <summary>Les séances de la source, plus celles gardées ici ; les copies seules quand la source ne répond pas.</summary>
    public async Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default)
    {
        var kept = Kept(product);
        try
        {
            // The source's days and the kept days are merged, deduplicated and sorted.
            return (await _remote.DaysAsync(product, ct).ConfigureAwait(false)).Union(kept).Order().ToList();
        }
        catch (Exception e) when (kept.Count > 0 && e is HttpRequestException or IOException or TaskCanceledException
                                      && !ct.IsCancellationRequested)
        {
            _log.Log("warn", $"source distante {product} : {e.Message} ; {kept.Count} séances gardées servies");
            return kept;
        }
    }

    public Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default)
        => ReadDayWithQuotesAsync(product, day, ct);

    /// <summary>La séance avec ses quotes, depuis la copie si elle existe, sinon depuis la source, gardée si elle est terminée.</summary>
    public async Task<List<LocalTick>> ReadDayWithQuotesAsync(string product, DateOnly day, CancellationToken ct = default)
    {
        var file = PathOf(product, day);
        if (File.Exists(file))
        {
            try
            {
                // An unreadable or unopenable copy falls through to the source and is rewritten if
                // the session is finished.
                using var copy = new MemoryStream(TickCopyCipher.Open(_cipher, await File.ReadAllBytesAsync(file, ct).ConfigureAwait(false)));
                return await LocalTickFiles.ParseAsync(copy, Path.GetFileName(file), ct).ConfigureAwait(false);
            }
            catch (Exception e) when (e is InvalidDataException or IOException or UnauthorizedAccessException)
            {
                _log.Log("warn", $"copie DxFeed {product} {day:yyyy-MM-dd} illisible ({e.Message}), séance relue à sa source");
            }
        }
        var ticks = await _remote.ReadDayAsync(product, day, ct).ConfigureAwait(false);
        // Only non-empty, finished sessions are kept, so the running session is always fetched
        // again.
        if (ticks.Count > 0 && WeltenoSessionStore.IsFinished(day, _clock()))
            await KeepAsync(file, ticks, ct).ConfigureAwait(false);
        return ticks;
    }

    private IReadOnlyList<DateOnly> Kept(string product)
    {
        var folder = Path.Combine(_folder, product);
        try
        {
            if (!Directory.Exists(folder)) return [];
            return Directory.EnumerateFiles(folder, "*" + Suffix)
                .Select(f => DateOnly.TryParseExact(Path.GetFileName(f)[..10], "yyyy-MM-dd",
                    CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? (DateOnly?)d : null)
                .Where(d => d.HasValue).Select(d => d!.Value)
                .Order().ToList();
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            return [];
        }
    }

    private async Task KeepAsync(string file, List<LocalTick> ticks, CancellationToken ct)
    {
        // The copy is written to a unique temp file and moved over the final name, so readers
        // never see a half-written copy and concurrent writers do not collide.
        var temp = $"{file}.{Guid.NewGuid():N}.tmp";
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(file)!);
            using var raw = new MemoryStream();
            var fields = new DataField[]
            {
                new DataField<double>("ts"), new DataField<double>("price"), new DataField<long>("volume"),
                new DataField<string>("side"), new DataField<double>("bid"), new DataField<double>("ask"),
                new DataField<long>("bid_size"), new DataField<long>("ask_size"),
            };
            await using (var writer = await ParquetWriter.CreateAsync(new ParquetSchema(fields), raw, cancellationToken: ct).ConfigureAwait(false))
            {
                using var group = writer.CreateRowGroup();
                await group.WriteAsync<double>(fields[0], ticks.Select(t => t.Ts).ToArray(), cancellationToken: ct).ConfigureAwait(false);
                await group.WriteAsync<double>(fields[1], ticks.Select(t => t.Price).ToArray(), cancellationToken: ct).ConfigureAwait(false);
                await group.WriteAsync<long>(fields[2], ticks.Select(t => t.Size).ToArray(), cancellationToken: ct).ConfigureAwait(false);
                await group.WriteAsync(fields[3], ticks.Select(t => t.Aggressor switch
                    { Aggressor.Buy => "BUY", Aggressor.Sell => "SELL", _ => "" }).ToArray()).ConfigureAwait(false);
                await group.WriteAsync<double>(fields[4], ticks.Select(t => t.Bid).ToArray(), cancellationToken: ct).ConfigureAwait(false);
                await group.WriteAsync<double>(fields[5], ticks.Select(t => t.Ask).ToArray(), cancellationToken: ct).ConfigureAwait(false);
                await group.WriteAsync<long>(fields[6], ticks.Select(t => t.BidSize).ToArray(), cancellationToken: ct).ConfigureAwait(false);
                await group.WriteAsync<long>(fields[7], ticks.Select(t => t.AskSize).ToArray(), cancellationToken: ct).ConfigureAwait(false);
            }
            var bytes = raw.ToArray();
            await File.WriteAllBytesAsync(temp, _cipher?.Seal(bytes) ?? bytes, ct).ConfigureAwait(false);
            File.Move(temp, file, true);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException)
        {
            _log.Log("warn", $"copie DxFeed {Path.GetFileName(file)} non écrite ({e.Message})");
        }
        finally
        {
            // Removes a temp file left by a failed write, ignoring delete errors.
            try { if (File.Exists(temp)) File.Delete(temp); } catch (Exception e) when (e is IOException or UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// The remote source is owned here and disposed with this one.
    /// </summary>
    public void Dispose() => (_remote as IDisposable)?.Dispose();
}
