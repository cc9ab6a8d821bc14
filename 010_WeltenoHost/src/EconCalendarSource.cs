using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>
/// Reads the week's macro agenda (the Forex Factory JSON feed, or the address set under "Econ" →
/// "CalendarUrl" in the per-machine settings) and asks the push server where its socket is
/// ("Econ" → "PushUrl").
/// </summary>
public sealed class EconCalendarSource : IDisposable
{
    public const string DefaultCalendarUrl = "https://nfs.faireconomy.media/ff_calendar_thisweek.json";
    public const string DefaultPushUrl = "https://squirrelx.example/econ/push";

    private readonly HttpClient _http;
    private readonly Uri _calendar;
    private readonly Uri _push;

    /// <param name="transport">Test transport; null = the network.</param>
    public EconCalendarSource(HttpMessageHandler? transport)
    {
        _http = transport is null ? new HttpClient() : new HttpClient(transport, disposeHandler: false);
        _http.Timeout = TimeSpan.FromSeconds(30);
        _http.DefaultRequestHeaders.UserAgent.ParseAdd("SquirrelX/" + AppInfo.Version);
        _calendar = new Uri(AppConfig.EconAddress("CalendarUrl", DefaultCalendarUrl));
        _push = new Uri(AppConfig.EconAddress("PushUrl", DefaultPushUrl));
    }

    /// <summary>The agenda as published: one event per row, its country from its currency.</summary>
    public async Task<IReadOnlyCollection<EconEvent>> FetchAsync(CancellationToken ct)
    {
        using var response = await _http.GetAsync(_calendar, ct).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        var rows = await response.Content.ReadFromJsonAsync<JsonElement>(ct).ConfigureAwait(false);
        if (rows.ValueKind != JsonValueKind.Array) throw new InvalidDataException("agenda : tableau attendu");
        var events = new List<EconEvent>();
        foreach (var row in rows.EnumerateArray())
            if (Parse(row) is { } e) events.Add(e);
        return events;
    }

    /// <summary>One agenda row; null when it has no title or no readable date.</summary>
    internal static EconEvent? Parse(JsonElement row)
    {
        string? title = Text(row, "title");
        if (title is null || !DateTimeOffset.TryParse(Text(row, "date"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var when))
            return null;
        string country = Country(Text(row, "country") ?? "");
        var day = DateOnly.FromDateTime(when.DateTime);
        int rank = Text(row, "impact") switch { "High" => 2, "Medium" => 1, _ => 0 };
        string id = Text(row, "id") ?? $"ff|{day:yyyy-MM-dd}|{country}|{title}";
        return new EconEvent(id, day, when.ToUnixTimeSeconds(), title, country, rank,
            Empty(Text(row, "forecast")), Empty(Text(row, "previous")), Empty(Text(row, "actual")));
    }

    /// <summary>The push socket's address, with the ticket the server hands out for it.</summary>
    public async Task<Uri> PushAccessAsync(CancellationToken ct)
    {
        using var response = await _http.GetAsync(_push, ct).ConfigureAwait(false);
        response.EnsureSuccessStatusCode();
        var body = await response.Content.ReadFromJsonAsync<JsonElement>(ct).ConfigureAwait(false);
        if (Text(body, "url") is not { } url) throw new InvalidDataException("poussé : adresse absente");
        return Text(body, "ticket") is { } ticket
            ? new Uri(url + (url.Contains('?') ? "&" : "?") + "ticket=" + Uri.EscapeDataString(ticket))
            : new Uri(url);
    }

    /// <summary>The feed names currencies; the agenda keeps countries ("USD" is "US").</summary>
    private static string Country(string currency) => currency switch
    {
        "USD" => "US", "EUR" => "EU", "GBP" => "UK", "JPY" => "JP", "CAD" => "CA",
        "AUD" => "AU", "NZD" => "NZ", "CHF" => "CH", "CNY" => "CN",
        _ => currency,
    };

    internal static string? Text(JsonElement e, string name) =>
        e.ValueKind == JsonValueKind.Object && e.TryGetProperty(name, out var v)
            ? v.ValueKind switch { JsonValueKind.String => v.GetString(), JsonValueKind.Number => v.GetRawText(), _ => null }
            : null;

    private static string? Empty(string? s) => string.IsNullOrEmpty(s) ? null : s;

    public void Dispose() => _http.Dispose();
}
