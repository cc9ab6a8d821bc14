/*
 * Reads one day's Parquet file of minute bars into a chronologically sorted list with at most one
 * bar per minute. For each row group, NumbersAsync looks up each of the five columns by name and
 * widens double, float, long or int values to nullable doubles through ColumnAsync. A missing or
 * non-numeric column aborts the whole file with InvalidDataException. A bad row is only skipped.
 * After all groups are read, bars are sorted and same-minute entries are merged.
 */
using Parquet;
using Parquet.Schema;

namespace Welteno.MarketData;

/// <summary>
/// Lecture des fichiers Parquet de bougies indicateur (un fichier par jour).
/// Parsing hors du réseau : testable sans serveur, voir
/// <see cref="CashBarSource"/> pour l'accès HTTP.
/// </summary>
public static class CashBarFiles
{
    /// <summary>
    /// Bougies d'un fichier téléchargé par CashBarSource : colonnes ts, open,
    /// high, low, close, horodatages en secondes UTC, tranches minute, ordre
    /// chronologique, une seule bougie par minute ; valeurs finies, open et
    /// close positifs.
    /// </summary>
    public static async Task<List<CashBar>> ParseAsync(
        Stream parquet, string name, CancellationToken ct = default)
    {
        await using var reader = await ParquetReader.CreateAsync(parquet, cancellationToken: ct);
        var bars = new List<CashBar>();
        for (var g = 0; g < reader.RowGroupCount; g++)
        {
            using var group = reader.OpenRowGroupReader(g);
            var count = (int)group.RowCount;
            // All five arrays have length count, so index i addresses the same row in each column.
            var ts = await NumbersAsync(group, reader, "ts", count, name, ct);
            var open = await NumbersAsync(group, reader, "open", count, name, ct);
            var high = await NumbersAsync(group, reader, "high", count, name, ct);
            var low = await NumbersAsync(group, reader, "low", count, name, ct);
            var close = await NumbersAsync(group, reader, "close", count, name, ct);
            for (var i = 0; i < count; i++)
            {
                // A row is dropped if any field is null or non-finite, or if open or close is zero
                // or negative; high and low may be any finite value.
                if (ts[i] is not { } t || open[i] is not { } o || high[i] is not { } h
                    || low[i] is not { } l || close[i] is not { } c
                    || !double.IsFinite(t) || !double.IsFinite(o) || !double.IsFinite(h)
                    || !double.IsFinite(l) || !double.IsFinite(c) || o <= 0 || c <= 0)
                    continue;
                // Time is floored to the minute, so t=125 gives 120. High and low are stretched to
                // contain open and close: with high 10, open 11 and close 9, the stored high is
                // 11.
                bars.Add(new CashBar(
                    (long)Math.Floor(t / 60.0) * 60,
                    o, Math.Max(Math.Max(h, o), c), Math.Min(Math.Min(l, o), c), c));
            }
        }

        // Sorting puts bars from different row groups in order and makes equal minutes adjacent,
        // which the merge loop below relies on.
        bars.Sort((a, b) => a.Time.CompareTo(b.Time));
        var result = new List<CashBar>(bars.Count);
        foreach (var bar in bars)
        {
            // Only the previous result entry is compared, which is enough after sorting; the later
            // bar in sorted order replaces the earlier one.
            if (result.Count > 0 && result[^1].Time == bar.Time)
            {
                result[^1] = bar; // doublon : une seule bougie par minute
                continue;
            }

            result.Add(bar);
        }

        return result;
    }

    internal static async Task<double?[]> NumbersAsync(
        ParquetRowGroupReader group, ParquetReader reader, string column, int count,
        string name, CancellationToken ct)
    {
        // The name argument only labels error messages.
        var field = reader.Schema.DataFields.FirstOrDefault(f => f.Name == column)
            ?? throw new InvalidDataException($"colonne « {column} » absente de {name}");
        if (field.ClrType == typeof(double))
            return await ColumnAsync<double>(group, field, count, v => v, ct);
        if (field.ClrType == typeof(float))
            return await ColumnAsync<float>(group, field, count, v => v, ct);
        if (field.ClrType == typeof(long))
            return await ColumnAsync<long>(group, field, count, v => v, ct);
        if (field.ClrType == typeof(int))
            return await ColumnAsync<int>(group, field, count, v => v, ct);
        throw new InvalidDataException($"colonne « {column} » de {name} : type non numérique");
    }

    private static async Task<double?[]> ColumnAsync<T>(
        ParquetRowGroupReader group, DataField field, int count,
        Func<T, double> convert, CancellationToken ct) where T : struct
    {
        var values = new double?[count];
        // Nullable columns are read into T? arrays so that missing values become null doubles,
        // which ParseAsync then skips.
        if (field.IsNullable)
        {
            var read = new T?[count];
            await group.ReadAsync(field, read.AsMemory(), cancellationToken: ct);
            for (var i = 0; i < count; i++)
                values[i] = read[i] is { } v ? convert(v) : null;
        }
        else
        {
            var read = new T[count];
            await group.ReadAsync(field, read.AsMemory(), cancellationToken: ct);
            for (var i = 0; i < count; i++)
                values[i] = convert(read[i]);
        }

        return values;
    }
}
