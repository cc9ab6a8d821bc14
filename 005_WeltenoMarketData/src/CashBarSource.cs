using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Bougies indicateur des symboles au comptant, un fichier Parquet par séance
/// et par symbole, servies en HTTP.
/// <para>
/// API : <c>GET ticks/bars/&lt;SYMBOL&gt;/days</c> séances disponibles ;
/// <c>GET ticks/bars/&lt;SYMBOL&gt;/&lt;yyyy-MM-dd&gt;.parquet</c> fichier
/// d'une séance (404 si absent) avec <c>ETag</c> et <c>If-None-Match</c>.
/// Authentification : en-tête <c>Authorization: Bearer &lt;jeton&gt;</c>.
/// </para>
/// </summary>
public sealed class CashBarSource : IDisposable
{
    /// <summary>
    /// This caps both the announced Content-Length and the bytes actually read, at 16 MiB
    /// (16,777,216 bytes).
    /// </summary>
    private const long MaxBytes = 16L * 1024 * 1024;

    private readonly Uri _base;
    private readonly HttpClient _http;
    private readonly RequestPacer _pacer;
    
    /// <summary>Intervalle entre deux requêtes du même processus
	/// (<see cref="RequestPacer"/>). En cas de 429, réserver au moins
	/// <see cref="DefaultRetry"/>.</summary>
	public static TimeSpan Spacing => RequestPacer.DefaultSpacing;

	/// <summary>Attente conseillée sans en-tête <c>Retry-After</c>.</summary>
	public static TimeSpan DefaultRetry => RequestPacer.DefaultRetry;

	/// <summary>Attente maximale acceptée depuis un en-tête
	/// <c>Retry-After</c>.</summary>
	public static TimeSpan LongestRetry => RequestPacer.LongestRetry;

    // Dernier corps obtenu par fichier avec son ETag : la revalidation passe
    // par If-None-Match et ressert ce corps sur 304, sans retéléchargement.
    private readonly ConcurrentDictionary<string, (string ETag, List<CashBar> Bars)> _lastByPath = new();

    public CashBarSource(
        string baseUrl,
        string token,
        HttpMessageHandler? handler = null,
        Func<TimeSpan, CancellationToken, Task>? delay = null,
        TimeSpan? spacing = null)
    {
        // With no custom delay or spacing, every instance shares one process-wide pacer, so
        // requests from all sources together are spaced out.
        _pacer = delay == null && spacing == null ? RequestPacer.Shared : new RequestPacer(spacing, delay);
        var error = RemoteTickSource.ValidateUrl(baseUrl);
        if (error != null)
            throw new ArgumentException(error, nameof(baseUrl));
        if (string.IsNullOrWhiteSpace(token))
            throw new ArgumentException(Lang.T("Jeton manquant."), nameof(token));
        // The trailing slash matters: without it, new Uri(_base, path) would replace the last
        // segment of the base path instead of appending to it.
        _base = new Uri(baseUrl.TrimEnd('/') + "/");
        // The 60-second timeout applies to each request sent through this client.
        _http = new HttpClient(handler ?? RemoteTickSource.CreateHandler()) { Timeout = TimeSpan.FromSeconds(60) };
        _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
    }

    /// <summary>
    /// Jours disponibles d'un symbole, triés et sans doublon. Vide si le
    /// symbole n'est pas un symbole au comptant ou si le serveur répond 404.
    /// </summary>
    public async Task<IReadOnlyList<DateOnly>> DaysAsync(string symbol, CancellationToken ct = default)
    {
        if (!CashSymbols.IsCash(symbol))
            return [];
        // A 404 on the list of days means an empty result. Any other failure status is turned into
        // an HttpRequestException by Check.
        using var response = await SendAsync($"ticks/bars/{symbol}/days", null, ct);
        if (response.StatusCode == HttpStatusCode.NotFound)
            return [];
        Check(response);
        using var body = await ReadLimitedAsync(response, ct);
        try
        {
            // Forme {"days":["yyyy-MM-dd",...]}.
            using var json = JsonDocument.Parse(body);
            // Duplicate dates are removed and the rest sorted ascending. A missing "days" key, a
            // non-string entry or a bad date is reported as InvalidDataException.
            return json.RootElement.GetProperty("days").EnumerateArray()
                .Select(d => DateOnly.ParseExact(d.GetString()!, "yyyy-MM-dd", CultureInfo.InvariantCulture))
                .Distinct()
                .Order()
                .ToList();
        }
        catch (Exception e) when (
            e is JsonException or KeyNotFoundException or InvalidOperationException
            or FormatException or ArgumentNullException)
        {
            throw new InvalidDataException(Lang.T($"Bougies cash : liste des séances {symbol} illisible."));
        }
    }

    /// <summary>
    /// Bougies d'une séance. Une liste vide signifie « aucune bougie pour ce
    /// jour » (404) ou un symbole qui n'est pas au comptant.
    /// </summary>
    public async Task<List<CashBar>> ReadDayAsync(
        string symbol, DateOnly day, CancellationToken ct = default)
    {
        if (!CashSymbols.IsCash(symbol))
            return [];
        var path = $"ticks/bars/{symbol}/{day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}.parquet";
        _lastByPath.TryGetValue(path, out var last);
        // If-None-Match is only sent when an earlier response for this exact path came with an
        // ETag.
        var known = last is { ETag: { } etag } ? etag : null;
        using var response = await SendAsync(path, known, ct);
        // The cached bars are only reused when a validator was sent. A 304 without one is not a
        // success code, so Check throws.
        if (response.StatusCode == HttpStatusCode.NotModified && known != null)
            return last.Bars;
        if (response.StatusCode == HttpStatusCode.NotFound)
            return [];
        Check(response);
        using var body = await ReadLimitedAsync(response, ct);
        var bars = await CashBarFiles.ParseAsync(body, path, ct);
        var etag2 = response.Headers.ETag?.Tag;
        // Without an ETag the bars are not cached, so the next call downloads and parses the file
        // again.
        if (etag2 != null)
            _lastByPath[path] = (etag2, bars);
        return bars;
    }

    /// <summary>
    /// Requête GET cadencée par le pacer, conditionnelle quand un ETag est
    /// connu.
    /// </summary>
    private Task<HttpResponseMessage> SendAsync(string path, string? etag, CancellationToken ct) =>
        _pacer.SendAsync(async token =>
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, new Uri(_base, path));
            if (etag != null)
                request.Headers.TryAddWithoutValidation("If-None-Match", etag);
            // Only the headers are awaited here, so ReadLimitedAsync can enforce the size limit
            // while the body is streamed.
            return await _http.SendAsync(
                request, HttpCompletionOption.ResponseHeadersRead, token).ConfigureAwait(false);
        }, ct);

    private static void Check(HttpResponseMessage response)
    {
        if (response.IsSuccessStatusCode)
            return;
        var code = (int)response.StatusCode;
        // Redirect codes are reported as refused. A 3xx can reach this point only if the handler
        // does not follow it.
        string detail = code switch
        {
            401 or 403 => Lang.T($"Bougies cash : jeton refusé ({code})."),
            429 => Lang.T("Bougies cash : trop de requêtes pour cette clé (429), nouvel essai plus tard."),
            >= 300 and < 400 => Lang.T($"Bougies cash : redirection refusée ({code}). Réglez l'adresse finale."),
            _ => Lang.T($"Bougies cash : erreur {code}."),
        };
        throw new HttpRequestException(detail);
    }

    private static async Task<MemoryStream> ReadLimitedAsync(HttpResponseMessage response, CancellationToken ct)
    {
        // When Content-Length is missing, the comparison is false and only the limit inside the
        // read loop applies.
        if (response.Content.Headers.ContentLength > MaxBytes)
            throw new InvalidDataException(Lang.T("Bougies cash : réponse trop volumineuse."));
        await using var stream = await response.Content.ReadAsStreamAsync(ct);
        var buffer = new MemoryStream();
        var chunk = new byte[32 * 1024];
        while (true)
        {
            var read = await stream.ReadAsync(chunk, ct);
            if (read <= 0)
                break;
            // The check runs before each write, so the buffer never holds more than MaxBytes
            // bytes.
            if (buffer.Length + read > MaxBytes)
                throw new InvalidDataException(Lang.T("Bougies cash : réponse trop volumineuse."));
            buffer.Write(chunk, 0, read);
        }

        // The buffer is rewound so the Parquet or JSON reader starts from the first byte.
        buffer.Position = 0;
        return buffer;
    }

    public void Dispose() => _http.Dispose();
}
