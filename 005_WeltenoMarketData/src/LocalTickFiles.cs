using System.Globalization;
using System.Text.RegularExpressions;
using Parquet;
using Parquet.Schema;

namespace Welteno.MarketData;

/// <summary>
/// Les historiques locaux, exactement comme l’enregistreur Python les écrit : un fichier Parquet
/// par produit et par séance (<c>{dossier}/{PRODUCT}/{AAAA-MM-JJ}.parquet</c>, ts/price/volume/side,
/// trié, zstd). Le jour dont le seau est encore ouvert s’appelle <c>…parquet.partial</c> — jamais
/// lu, il est réécrit en boucle.
/// </summary>
public sealed class LocalTickFiles : ITickSource
{
    private string folder;

    /// <summary>
    /// Only names shaped exactly like a date plus ".parquet" count as sessions, so the growing
    /// "….parquet.partial" file and any other name are skipped.
    /// </summary>
    private static readonly Regex DayFile = new(@"^\d{4}-\d{2}-\d{2}\.parquet$", RegexOptions.Compiled);

    /// 1 s : bien au-dessus de la gigue réseau.
    public const double StaleToleranceSeconds = 1;

    /// <param name="folder">le dossier qui contient un sous-dossier par futures, en majuscules (ES, NQ, CL…)</param>
    public LocalTickFiles(string folder)
    {
        this.folder = folder;
    }

    /// <summary>Les séances disponibles, les plus récentes en dernier.</summary>
    public IReadOnlyList<DateOnly> Days(string product)
    {
        var dir = Path.Combine(folder, product);
        if (!Directory.Exists(dir))
            return Array.Empty<DateOnly>();
        // ISO date names sort the same as dates, but the explicit Order keeps the newest session
        // last whatever order the file system enumerates in.
        return [.. Directory.EnumerateFiles(dir, "*.parquet")
            .Select(Path.GetFileName)
            .Where(n => DayFile.IsMatch(n!))
            .Select(n => DateOnly.ParseExact(n![..10], "yyyy-MM-dd", CultureInfo.InvariantCulture))
            .Order()];
    }

    /// <inheritdoc/>
    public Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default)
        => Task.FromResult(Days(product));

    /// <summary>Faut-il compléter l’historique distant ? Le plus frais des jours locaux doit dater d’au plus quelques jours.</summary>
    public bool Covers(string product, DateOnly today, int maxAgeDays = 4)
    {
        var days = Days(product);
        // The age is measured against the newest local session only; with no sessions the answer
        // is always false.
        return days.Count > 0 && today.DayNumber - days[^1].DayNumber <= maxAgeDays;
    }

    /// <summary>Lit tout le fichier en lecture partagée.</summary>
    private static async Task<byte[]> ReadAllSharedAsync(string path, CancellationToken ct)
    {
        byte[] bytes;
        // FileShare.ReadWrite lets the read open a file the recorder may still hold open for
        // writing.
        await using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1 << 16))
        {
            // The size is taken once at open; bytes appended later are not read, and a short read
            // leaves the tail of the buffer zeroed.
            bytes = new byte[fs.Length];
            var got = 0;
            while (got < bytes.Length)
            {
                var n = await fs.ReadAsync(bytes.AsMemory(got), ct);
                if (n == 0) break;
                got += n;
            }
        }
        return bytes;
    }

    public async Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default)
    {
        var path = Path.Combine(folder, product, day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".parquet");
        if (!File.Exists(path))
            return [];
        // The whole file is copied to memory first so the file handle is released before parsing
        // starts.
        var bytes = await ReadAllSharedAsync(path, ct);
        using var ms = new MemoryStream(bytes);
        return await ParseAsync(ms, Path.GetFileName(path), ct);
    }

    /// <summary>Parquet → prints, dans l’ordre du fichier.</summary>
    public static async Task<List<LocalTick>> ParseAsync(Stream parquet, string name, CancellationToken ct = default)
    {
        // The three required columns are checked once per file, so a file lacking ts, price or
        // volume throws InvalidDataException before any row is read.
        var reader = await ParquetReader.CreateAsync(parquet, cancellationToken: ct);
        try
        {
            var tsF = NeedColumn("ts");
            var priceF = NeedColumn("price");
            var volumeF = NeedColumn("volume");
            var result = new List<LocalTick>();
            for (var i = 0; i < reader.RowGroupCount; i++)
            {
                using var group = reader.OpenRowGroupReader(i);
                var n = (int)group.RowCount;

                var ts = await ColumnAsync<double>(group, tsF, n, ct);
                var price = await ColumnAsync<double>(group, priceF, n, ct);
                var volume = await ColumnAsync<long>(group, volumeF, n, ct);
                var side = new string[n];
                // Files without a side column leave every entry null, which maps to
                // Aggressor.Unknown below.
                var sideF = reader.Schema.DataFields.FirstOrDefault(f => f.Name == "side");
                if (sideF is not null)
                    await group.ReadAsync(sideF, side.AsMemory(), cancellationToken: ct);
                // colonnes optionnelles : les historiques antérieurs à l’ajout du carnet n’en ont pas (ou pas toutes)
                var bid = await OptionalNumbersAsync(group, reader, "bid", n, ct);
                var ask = await OptionalNumbersAsync(group, reader, "ask", n, ct);
                var bidSize = await OptionalNumbersAsync(group, reader, "bid_size", n, ct);
                var askSize = await OptionalNumbersAsync(group, reader, "ask_size", n, ct);

                result.EnsureCapacity(result.Count + n);
                for (var r = 0; r < n; r++)
                {
                    // A row with a null timestamp, price or volume is skipped; missing bid, ask or
                    // sizes become 0 instead.
                    if (ts[r] is not { } t || price[r] is not { } p || volume[r] is not { } v)
                        continue;
                    var agg = side[r] switch { "BUY" => Aggressor.Buy, "SELL" => Aggressor.Sell, _ => Aggressor.Unknown };
                    result.Add(new LocalTick(t, p, v, agg, bid?[r] ?? 0, ask?[r] ?? 0, (long)(bidSize?[r] ?? 0), (long)(askSize?[r] ?? 0)));
                }
            }
            return result;
        }
        finally
        {
            if (reader is not null) await reader.DisposeAsync();
        }

        DataField NeedColumn(string column)
            => reader.Schema.DataFields.FirstOrDefault(f => f.Name == column)
               ?? throw new InvalidDataException($"colonne « {column} » absente de {name}");
    }

    /// <summary>Une colonne numérique quel que soit son type (double/float/long/int) — null si elle n’existe pas dans ce fichier.</summary>
    private static async Task<double?[]?> OptionalNumbersAsync(ParquetRowGroupReader group, ParquetReader reader, string column, int count, CancellationToken ct)
    {
        var f = reader.Schema.DataFields.FirstOrDefault(f => f.Name == column);
        if (f is null) return null;
        if (f.ClrType == typeof(double)) return await ColumnAsync<double>(group, f, count, ct);
        // Bid and ask columns may be stored as float, long or int; each is widened to double so
        // callers see one type.
        if (f.ClrType == typeof(float)) return (await ColumnAsync<float>(group, f, count, ct)).Select(v => (double?)v).ToArray();
        if (f.ClrType == typeof(long)) return (await ColumnAsync<long>(group, f, count, ct)).Select(v => (double?)v).ToArray();
        if (f.ClrType == typeof(int)) return (await ColumnAsync<int>(group, f, count, ct)).Select(v => (double?)v).ToArray();
        // Any other column type is treated as if the column were absent.
        return null;
    }

    /// <summary>Lit une colonne, nullable ou non, en tableau de valeurs nullables.</summary>
    private static async Task<T?[]> ColumnAsync<T>(ParquetRowGroupReader group, DataField field, int count, CancellationToken ct) where T : struct
    {
        var values = new T?[count];
        // Non-nullable columns must be read into a plain T array and then copied, because the
        // nullable buffer does not match their stored layout.
        if (field.IsNullable)
        {
            await group.ReadAsync(field, values.AsMemory(), cancellationToken: ct);
        }
        else
        {
            var plain = new T[count];
            await group.ReadAsync(field, plain.AsMemory(), cancellationToken: ct);
            for (var i = 0; i < count; i++)
                values[i] = plain[i];
        }
        return values;
    }

    /// Écarte les prints qui reculent de plus d’1 s sur le plus récent déjà vu.
    public static IEnumerable<LocalTick> DropStale(IEnumerable<LocalTick> ticks)
    {
        // Starting from negative infinity means the first print is always kept.
        var newest = double.NegativeInfinity;
        foreach (var t in ticks)
        {
            // Prints up to 1 s behind the newest are kept; with the newest at 100.0, a print at
            // 99.2 passes and one at 98.9 is dropped.
            if (t.Ts < newest - StaleToleranceSeconds) continue;
            // The reference only moves forward, so a kept late print never lowers it.
            if (t.Ts > newest) newest = t.Ts;
            yield return t;
        }
    }
}
