namespace Welteno.Host;

/// <summary>One entry of the macro agenda. <see cref="At"/> is the Unix time of the publication, null
/// when only the day is known; <see cref="Rank"/> is its importance, 0 low, 1 medium, 2 high.</summary>
public sealed record EconEvent(string Id, DateOnly Date, long? At, string Title, string Country, int Rank,
    string? Forecast = null, string? Previous = null, string? Actual = null);

/// <summary>A company's results on a day ("yyyy-MM-dd"): <see cref="Moment"/> 1 before the open, 2 after
/// the close, 0 not told; <see cref="MarketCap"/> in dollars.</summary>
public sealed record EarningsEvent(string Symbol, string Name, string Date, int Moment, double MarketCap,
    string? EpsForecast = null);

/// <summary>A pushed change to an agenda event: the cells given replace the stored ones; <see cref="Whole"/>,
/// when given, replaces the whole event.</summary>
public sealed record EconUpdate(string Id, string? Forecast = null, string? Previous = null, string? Actual = null,
    EconEvent? Whole = null);

/// <summary>A pushed news dispatch.</summary>
public sealed record EconNews(string Id, string Title, string Level, bool Breaking, string Labels, string Source,
    string Published);

/// <summary>The calendar's push connection: text messages in, until the server closes it (null).</summary>
public interface IEconSocket : IAsyncDisposable
{
    Task<string?> ReceiveAsync(CancellationToken ct);
}
