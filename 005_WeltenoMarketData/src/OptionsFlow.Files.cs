/*
 * Fetches a symbol's list of served days and single days of option flow over HTTP with a bearer
 * token, and turns each day's Parquet file into running totals per minute. A day read goes through
 * the request pacer, then a status and content-type check, then a bounded copy of the body into
 * memory, then row parsing, sorting and accumulation. Symbols that OptionsFlowSymbols rejects
 * return an empty result without any request, and an HTTP 404 also yields an empty result, while
 * other failures throw.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Welteno.MarketData;

/// <summary>Fichiers de flux d'options (niveau OI) et graphique du panneau.</summary>
public static class OptionsFlowFiles
{
    /// <summary>Fichier plat de la minute : instant POSIX, delta net, prime nette,
    /// notionnels calls et puts facultatifs. Delta ou prime non finis : zéro.</summary>
    public static async Task<List<FlowPoint>> ParseAsync(
        Stream parquet, string name, CancellationToken ct = default)
    {
        // Each row group is read in turn, and every column comes back as nullable doubles with one
        // entry per row of that group.
        await using var reader = await Parquet.ParquetReader.CreateAsync(parquet, cancellationToken: ct);
        var minutes = new List<FlowPoint>();
        for (var g = 0; g < reader.RowGroupCount; g++)
        {
            using var group = reader.OpenRowGroupReader(g);
            var count = (int)group.RowCount;
            var ts = await CashBarFiles.NumbersAsync(group, reader, "ts", count, name, ct);
            var delta = await CashBarFiles.NumbersAsync(group, reader, "net_delta", count, name, ct);
            var premium = await CashBarFiles.NumbersAsync(group, reader, "net_premium", count, name, ct);
            // When an optional notional column is absent from the schema, an all-null array of the
            // same length keeps indexing by r valid, so Calls and Puts are null for those rows.
            var calls = Has(reader, "notional_calls")
                ? await CashBarFiles.NumbersAsync(group, reader, "notional_calls", count, name, ct)
                : new double?[count];
            var puts = Has(reader, "notional_puts")
                ? await CashBarFiles.NumbersAsync(group, reader, "notional_puts", count, name, ct)
                : new double?[count];
            for (var r = 0; r < count; r++)
            {
                // Rows whose timestamp is null, zero, negative, NaN or infinite are dropped.
                if (ts[r] is not (double seconds and > 0) || !double.IsFinite(seconds)) continue;
                // The time is floored to the start of its minute: 125.7 s gives Floor(2.095) = 2,
                // so 120.
                minutes.Add(new FlowPoint(
                    (long)Math.Floor(seconds / 60d) * 60,
                    Finite(delta[r]) ?? 0,
                    Finite(premium[r]) ?? 0,
                    Positive(calls[r]),
                    Positive(puts[r])));
            }
        }
        // Sorting puts equal minutes next to each other, which Cumulate needs because it only
        // merges a duplicate minute with the point just before it.
        minutes.Sort((a, b) => a.Time.CompareTo(b.Time));
        return Cumulate(minutes);
    }

    /// <summary>Cumule le delta net, la prime nette et les notionnels dans le temps.
    /// Un timestamp dupliqué remplace le point précédent de la même minute.</summary>
    public static List<FlowPoint> Cumulate(IEnumerable<FlowPoint> minutes)
    {
        // Totals start at zero for delta and premium, but the notionals start at null so that a
        // day with no notional data stays null.
        var result = new List<FlowPoint>();
        double delta = 0, premium = 0;
        double? calls = null, puts = null;
        foreach (var point in minutes)
        {
            delta += point.NetDelta;
            premium += point.NetPremium;
            // Null notionals neither add nor reset: calls null, 5, null, 3 become null, 5, 5, 8.
            if (point.Calls is { } c) calls = (calls ?? 0) + c;
            if (point.Puts is { } p) puts = (puts ?? 0) + p;
            var next = new FlowPoint(point.Time, delta, premium, calls, puts);
            // A repeated minute keeps both contributions in the running total: (60, 1), (60, 2),
            // (120, −1) give (60, 3) then (120, 2).
            if (result.Count > 0 && result[^1].Time == point.Time) result[^1] = next;
            else result.Add(next);
        }
        return result;
    }

    /// <summary>
    /// The column name must match exactly, with a case-sensitive comparison.
    /// </summary>
    private static bool Has(Parquet.ParquetReader reader, string column) =>
        reader.Schema.DataFields.Any(f => f.Name == column);

    private static double? Finite(double? value) =>
        value is double v && double.IsFinite(v) ? v : null;

    /// <summary>
    /// Unlike Finite, this also treats a negative notional as absent, while zero is kept.
    /// </summary>
    private static double? Positive(double? value) =>
        value is double v && double.IsFinite(v) && v >= 0 ? v : null;
}

/// <summary>Source de flux d'options : journées servies sous ticks/flow/{symbole}.</summary>
public sealed class OptionsFlowSource : IDisposable
{
    /// <summary>
    /// Cap of 4 × 1024 × 1024 = 4,194,304 bytes on any response body.
    /// </summary>
    private const long MaxBytes = 4 * 1024 * 1024;

    private readonly Uri _base;
    private readonly HttpClient _http;
    private readonly RequestPacer _pacer;

    public OptionsFlowSource(string baseUrl, string token,
        HttpMessageHandler? handler = null,
        Func<TimeSpan, CancellationToken, Task>? delay = null, TimeSpan? spacing = null)
    {
        // Passing a delay or a spacing builds a private pacer, and otherwise the static Shared
        // pacer is used.
        _pacer = delay != null || spacing != null
            ? new RequestPacer(spacing, delay) : RequestPacer.Shared;
        var err = RemoteTickSource.ValidateUrl(baseUrl);
        if (err != null) throw new ArgumentException(err, nameof(baseUrl));
        if (string.IsNullOrWhiteSpace(token)) throw new ArgumentException("Jeton manquant.", nameof(token));
        // The trailing slash is normalised to exactly one, so that new Uri(_base, path) appends to
        // the base path instead of replacing its last segment.
        _base = new Uri(baseUrl.TrimEnd('/') + "/");
        _http = new HttpClient(handler ?? RemoteTickSource.CreateHandler()) { Timeout = TimeSpan.FromSeconds(60) };
        _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    /// <summary>Journées servies pour un symbole, ordre croissant, sans doublon.
    /// Un symbole hors éventail renvoie la liste vide sans appel.</summary>
    public async Task<IReadOnlyList<DateOnly>> DaysAsync(string symbol, CancellationToken ct = default)
    {
        if (!OptionsFlowSymbols.Has(symbol)) return Array.Empty<DateOnly>();
        using var response = await SendAsync($"ticks/flow/{symbol}/days", ct);
        // The 404 test comes before Check, which would otherwise throw on it.
        if (response.StatusCode == System.Net.HttpStatusCode.NotFound) return Array.Empty<DateOnly>();
        Check(response);
        using var body = await ReadLimitedAsync(response, ct);
        try
        {
            using var json = JsonDocument.Parse(body);
            // The body must be an object with a "days" array of "yyyy-MM-dd" strings, and
            // duplicates are removed before sorting in ascending order.
            return json.RootElement.GetProperty("days").EnumerateArray()
                .Select(d => DateOnly.ParseExact(d.GetString()!, "yyyy-MM-dd", CultureInfo.InvariantCulture))
                .Distinct().Order().ToList();
        }
        catch (Exception e) when (e is JsonException or KeyNotFoundException or InvalidOperationException
            or FormatException or ArgumentNullException)
        {
            throw new InvalidDataException($"liste des journées {symbol} illisible");
        }
    }

    /// <summary>Une journée : journée absente (HTTP 404), la liste vide.<br/>
    /// Un fichier invalide reste une erreur, pas une nuit calme.</summary>
    public async Task<List<FlowPoint>> ReadDayAsync(
        string symbol, DateOnly day, CancellationToken ct = default)
    {
        if (!OptionsFlowSymbols.Has(symbol)) return new List<FlowPoint>();
        var path = $"ticks/flow/{symbol}/{day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}.parquet";
        using var response = await SendAsync(path, ct);
        if (response.StatusCode == System.Net.HttpStatusCode.NotFound) return new List<FlowPoint>();
        Check(response);
        using var body = await ReadLimitedAsync(response, ct);
        // The request path is passed as the name argument of the column reader.
        return await OptionsFlowFiles.ParseAsync(body, path, ct);
    }

    /// <summary>
    /// ResponseHeadersRead leaves the body unread so ReadLimitedAsync can enforce the cap while
    /// streaming. The request is disposed here, and the caller disposes the response.
    /// </summary>
    private Task<HttpResponseMessage> SendAsync(string path, CancellationToken ct) =>
        _pacer.SendAsync(async token =>
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(_base, path));
            return await _http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, token)
                .ConfigureAwait(false);
        }, ct);

    /// <summary>
    /// The status is checked first, so an error response never reaches the content-type test.
    /// </summary>
    private static void Check(HttpResponseMessage response)
    {
        var code = (int)response.StatusCode;
        if (!response.IsSuccessStatusCode) throw new HttpRequestException($"réponse {code}");
        // Un flux d'événements n'est pas le fichier attendu.
        if (response.Content.Headers.ContentType?.MediaType == "text/event-stream")
            throw new InvalidDataException("réponse inattendue (flux d'événements)");
    }

    private static async Task<MemoryStream> ReadLimitedAsync(HttpResponseMessage response, CancellationToken ct)
    {
        // Longueur annoncée au-delà du plafond : refus immédiat.
        if (response.Content.Headers.ContentLength > MaxBytes)
            throw new InvalidDataException("réponse trop volumineuse");
        await using var stream = await response.Content.ReadAsStreamAsync(ct);
        // Le plafond vaut aussi sans longueur annoncée.
        var buffer = new MemoryStream();
        var chunk = new byte[32768]; // 32 Kio
        while (true)
        {
            var read = await stream.ReadAsync(chunk, ct);
            if (read <= 0) break;
            // The check runs before writing: exactly 4 MiB passes, and one byte more throws.
            if (buffer.Length + read > MaxBytes) throw new InvalidDataException("réponse trop volumineuse");
            buffer.Write(chunk, 0, read);
        }
        // The stream is rewound so that the parser reads from the first byte.
        buffer.Position = 0;
        return buffer;
    }

    public void Dispose() => _http.Dispose();
}
