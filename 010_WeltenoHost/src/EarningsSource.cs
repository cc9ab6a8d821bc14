using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>
/// Reads the companies reporting on a day and the Nasdaq-100 members with their market value, from
/// the Nasdaq calendar (addresses "Econ" → "EarningsUrl" and "Nasdaq100Url" in the per-machine
/// settings; "{date}" in the first is replaced by the day).
/// </summary>
public sealed class EarningsSource : IDisposable
{
    public const string DefaultEarningsUrl = "https://api.nasdaq.com/api/calendar/earnings?date={date}";
    public const string DefaultNasdaq100Url = "https://api.nasdaq.com/api/quote/list-type/nasdaq100";

    private readonly HttpClient _http;
    private readonly string _earnings;
    private readonly Uri _nasdaq100;

    /// <param name="transport">Test transport; null = the network.</param>
    public EarningsSource(HttpMessageHandler? transport)
    {
        _http = transport is null ? new HttpClient() : new HttpClient(transport, disposeHandler: false);
        _http.Timeout = TimeSpan.FromSeconds(30);
        _http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/5.0 SquirrelX/" + AppInfo.Version);
        _http.DefaultRequestHeaders.Accept.ParseAdd("application/json");
        _earnings = AppConfig.EconAddress("EarningsUrl", DefaultEarningsUrl);
        _nasdaq100 = new Uri(AppConfig.EconAddress("Nasdaq100Url", DefaultNasdaq100Url));
    }

    /// <summary>The companies reporting on <paramref name="day"/>.</summary>
    public async Task<IReadOnlyList<EarningsEvent>> FetchAsync(DateOnly day, CancellationToken ct)
    {
        string date = day.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        var events = new List<EarningsEvent>();
        foreach (var row in await RowsAsync(new Uri(_earnings.Replace("{date}", date, StringComparison.Ordinal)), ct).ConfigureAwait(false))
        {
            if (EconCalendarSource.Text(row, "symbol") is not { Length: > 0 } symbol) continue;
            int moment = EconCalendarSource.Text(row, "time") switch { "time-pre-market" => 1, "time-after-hours" => 2, _ => 0 };
            events.Add(new EarningsEvent(symbol, EconCalendarSource.Text(row, "name") ?? symbol, date, moment,
                Money(EconCalendarSource.Text(row, "marketCap")),
                EconCalendarSource.Text(row, "epsForecast") is { Length: > 0 } eps ? eps : null));
        }
        return events;
    }

    /// <summary>The Nasdaq-100 members and their market value in dollars.</summary>
    public async Task<IReadOnlyList<(string Symbol, double MarketCap)>> FetchNasdaq100Async(CancellationToken ct) =>
        [.. (await RowsAsync(_nasdaq100, ct).ConfigureAwait(false))
            .Select(r => (Symbol: EconCalendarSource.Text(r, "symbol") ?? "", MarketCap: Money(EconCalendarSource.Text(r, "marketCap"))))
            .Where(m => m.Symbol.Length > 0)];

    /// <summary>The <paramref name="count"/> largest members, largest first.</summary>
    public static List<string> Largest(IReadOnlyList<(string Symbol, double MarketCap)> members, int count) =>
        [.. members.OrderByDescending(m => m.MarketCap).Take(count).Select(m => m.Symbol)];

    /// <summary>The table's rows, under data.rows or data.data.rows; none when the day has no table.</summary>
    private async Task<List<JsonElement>> RowsAsync(Uri url, CancellationToken ct)
    {
        using var response = await _http.GetAsync(url, ct).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        var root = await response.Content.ReadFromJsonAsync<JsonElement>(ct).ConfigureAwait(false);
        JsonElement data = root.ValueKind == JsonValueKind.Object && root.TryGetProperty("data", out var d) ? d : default;
        if (data.ValueKind == JsonValueKind.Object && data.TryGetProperty("data", out var inner) && inner.ValueKind == JsonValueKind.Object) data = inner;
        return data.ValueKind == JsonValueKind.Object && data.TryGetProperty("rows", out var rows) && rows.ValueKind == JsonValueKind.Array
            ? [.. rows.EnumerateArray()] : [];
    }

    /// <summary>"$1,234,567" as 1234567; what does not read is 0.</summary>
    private static double Money(string? text) =>
        double.TryParse(new string((text ?? "").Where(c => char.IsDigit(c) || c == '.').ToArray()), NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;

    public void Dispose() => _http.Dispose();
}
