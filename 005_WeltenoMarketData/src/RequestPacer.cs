using System.Net;

namespace Welteno.MarketData;

/// <summary>
/// Espace les requêtes envoyées au relais de ticks : une à la fois, au moins
/// <c>spacing</c> entre deux départs. Une réponse 429 repousse le départ suivant de son
/// <c>Retry-After</c> (borné à <see cref="LongestRetry"/>), ou de <see cref="DefaultRetry"/>
/// sans en-tête ; la réponse est rendue telle quelle à l'appelant.
/// </summary>
public sealed class RequestPacer
{
    public static TimeSpan DefaultSpacing { get; } = TimeSpan.FromMilliseconds(250);
    public static TimeSpan DefaultRetry { get; } = TimeSpan.FromSeconds(30);
    public static TimeSpan LongestRetry { get; } = TimeSpan.FromMinutes(5);

    /// <summary>Le pacer commun à toutes les sources du processus.</summary>
    public static RequestPacer Shared { get; } = new();

    private readonly TimeSpan _spacing;
    private readonly Func<TimeSpan, CancellationToken, Task> _delay;
    private readonly SemaphoreSlim _gate = new(1, 1);
    private DateTimeOffset _next = DateTimeOffset.MinValue;

    public RequestPacer(TimeSpan? spacing = null, Func<TimeSpan, CancellationToken, Task>? delay = null)
    {
        _spacing = spacing ?? DefaultSpacing;
        _delay = delay ?? Task.Delay;
    }

    public async Task<HttpResponseMessage> SendAsync(
        Func<CancellationToken, Task<HttpResponseMessage>> send, CancellationToken ct)
    {
        await _gate.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            var wait = _next - DateTimeOffset.UtcNow;
            if (wait > TimeSpan.Zero)
                await _delay(wait, ct).ConfigureAwait(false);
            var response = await send(ct).ConfigureAwait(false);
            var after = _spacing;
            if (response.StatusCode == HttpStatusCode.TooManyRequests)
            {
                var asked = response.Headers.RetryAfter is { } r
                    ? r.Delta ?? (r.Date is { } date ? date - DateTimeOffset.UtcNow : DefaultRetry)
                    : DefaultRetry;
                after = asked < DefaultRetry ? DefaultRetry : asked > LongestRetry ? LongestRetry : asked;
            }
            _next = DateTimeOffset.UtcNow + after;
            return response;
        }
        finally
        {
            _gate.Release();
        }
    }
}
