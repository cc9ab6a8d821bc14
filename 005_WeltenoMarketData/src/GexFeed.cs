using System.Net;
using System.Net.Http.Headers;

namespace Welteno.MarketData;

/// <summary>Ce que le consommateur affiche : le flux se porte-t-il encore.</summary>
public enum GexFeedState { Connecting, Live, Reconnecting }

/// <summary>
/// Niveaux gamma, en direct, tels que le poste les reçoit du service REST
/// distant.
/// </summary>
/// <remarks>
/// <para>Le <c>Handler</c> est par défaut celui du <see cref="RemoteTickSource"/>.</para>
/// </remarks>
public sealed class GexFeed : IAsyncDisposable
{
    private static readonly TimeSpan FirstRetry = TimeSpan.FromSeconds(1);
    private static readonly TimeSpan LongestRetry = TimeSpan.FromSeconds(60);

    // Rythme des reprises quand l'hôte refuse le jeton.
    private static readonly TimeSpan BusyRetry = TimeSpan.FromSeconds(15);

    private readonly HttpClient _http;
    private readonly Uri _stream;
    private readonly Func<TimeSpan, CancellationToken, Task> _delay;
    private readonly TimeSpan _idleLimit;
    private readonly CancellationTokenSource _stop = new();

    private Task? _run;
    /// <summary>
    /// Written by the background loop and read from other threads without a lock.
    /// </summary>
    private volatile GexFeedState _state;
    private volatile string? _problem;

    // Trois portes selon le produit : NQ/ES vers `GexLevels`, forme portée
    // vers `GexProfile`, forme liée vers `GexLinked`.
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, GexLevels> _levels = new();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, GexProfile> _profiles = new();
    private readonly System.Collections.Concurrent.ConcurrentDictionary<(string Product, string Underlying), GexLinked> _linked = new();

    private readonly System.Collections.Concurrent.ConcurrentDictionary<(string Product, string Underlying), GexStrikeGrid> _grids = new();

    /// <summary>Les flux options demandés, ceux que l'hôte sait servir.</summary>
    public IReadOnlyList<string> Flow { get; }

    /// <summary>Les symboles cash demandés.</summary>
    public IReadOnlyList<string> Cash { get; }

    /// <summary>Vrai si les niveaux NQ/ES sont demandés.</summary>
    public bool Levels { get; }

    /// <summary>Vrai si la forme liée est demandée.</summary>
    public bool Linked { get; }

    /// <summary>
    /// Strike par strike. La plus grosse part de la charge utile, d'où la
    /// porte ; `strikes` emporte la liaison, qu'il n'y a pas de grille sans
    /// sa forme, l'inverse n'est pas vrai.
    /// </summary>
    public bool Strikes { get; }

    public GexFeed(
        string baseUrl,
        string token,
        HttpMessageHandler? handler = null,
        Func<TimeSpan, CancellationToken, Task>? delay = null,
        TimeSpan? idleLimit = null,
        IEnumerable<string>? cash = null,
        bool levels = true,
        bool linked = false,
        bool strikes = false,
        IEnumerable<string>? flow = null)
    {
        var invalid = RemoteTickSource.ValidateUrl(baseUrl);
        if (invalid != null) throw new ArgumentException(invalid, nameof(baseUrl));
        if (string.IsNullOrWhiteSpace(token)) throw new ArgumentException("Jeton manquant.", nameof(token));

        // Triés en ordinal : l'URL du flux demande toujours la même liste.
        Cash = (cash ?? [])
            .Where(CashSymbols.IsCash).Distinct().Order(StringComparer.Ordinal)
            .ToArray();

        // Seuls les flux que l'hôte sait servir.
        Flow = (flow ?? [])
            .Where(OptionsFlowSymbols.Has).Distinct().Order(StringComparer.Ordinal)
            .ToArray();

        // Sans cash, pas de produit : l'URL ne dit ni l'un ni l'autre et
        // l'hôte servirait NQ/ES sans le dire.
        Levels = levels || Cash.Count == 0;
        // Strikes implies the linked shape, so "linked=full" is sent instead of "linked=1". Linked
        // alone never brings the grid.
        Linked = linked || strikes;
        Strikes = strikes;

        // Les niveaux NQ/ES ne sont demandés que s'ils sont voulus.
        var query = new List<string>();
        if (Levels) query.Add("products=NQ,ES");
        if (Cash.Count > 0) query.Add("cash=" + string.Join(",", Cash));

        // La forme liée, avec la grille strike par strike si elle est demandée.
        if (Linked) query.Add(Strikes ? "linked=full" : "linked=1");
        if (Flow.Count > 0) query.Add("flow=" + string.Join(",", Flow));

        // For example, levels with cash SPX and nothing else gives the path
        // "/ticks/stream?products=NQ,ES&cash=SPX". Because the lists are sorted and de-duplicated,
        // the same inputs always build the same URL.
        _stream = new Uri(baseUrl.TrimEnd('/') + "/ticks/stream?" + string.Join("&", query));
        // The stream never ends, so the client timeout is disabled. Silence is bounded instead by
        // the idle limit inside each read.
        _http = new HttpClient(handler ?? RemoteTickSource.CreateHandler()) { Timeout = Timeout.InfiniteTimeSpan };
        _http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
        // The delay is injectable so the wait between attempts can be replaced. It must honour the
        // token, since a cancellation during the wait ends the loop.
        _delay = delay ?? Task.Delay;
        _idleLimit = idleLimit ?? TimeSpan.FromSeconds(45);
    }

    /// <summary>Un niveau ou un état vient d'arriver, ou un défaut change.</summary>
    public event Action? Changed;

    /// <summary>Chandelier du cash, à mesure qu'il se ferme.</summary>
    public event Action<CashBarEvent>? BarReceived;

    /// <summary>Un instantané du flux options, avec le produit à qui il appartient.</summary>
    public event Action<OptionsFlowEvent>? FlowReceived;

    /// <summary>
    /// Returns null until a grid for this exact product and underlying pair has arrived.
    /// </summary>
    public GexStrikeGrid? GridOf(string product, string underlying) =>
        _grids.GetValueOrDefault((product, underlying));

    /// <summary>La grille du sous-jacent, quel que soit le produit.</summary>
    public GexStrikeGrid? GridOfUnderlying(string underlying) =>
        _grids.Values.FirstOrDefault(g => g.Underlying == underlying);

    /// <summary>La forme liée d'un produit, triée par sous-jacent.</summary>
    public IReadOnlyList<GexLinked> LinkedOf(string product) =>
        _linked.Values.Where(l => l.Product == product).OrderBy(l => l.Underlying, StringComparer.Ordinal).ToList();

    /// <summary>La forme liée d'un sous-jacent quel que soit le produit.</summary>
    public GexLinked? LinkedUnderlying(string underlying) =>
        _linked.Values.FirstOrDefault(l => l.Underlying == underlying);

    public GexFeedState State => _state;
    public string? Problem => _problem;
    /// <summary>
    /// Null until the first levels for this symbol have arrived. After that, always the most recent
    /// one.
    /// </summary>
    public GexLevels? LevelsOf(string symbol) => _levels.GetValueOrDefault(symbol);
    public GexProfile? ProfileOf(string symbol) => _profiles.GetValueOrDefault(symbol);

    /// <summary>Boucle qui ne s'arrête qu'à l'arrêt du poste.</summary>
    public void Start() => _run ??= Task.Run(() => RunAsync(_stop.Token));

    /// <summary>Rapporte un changement d'état seulement s'il en est un.</summary>
    private void SetState(GexFeedState state)
    {
        // Changed fires only on a real transition, so repeated reconnect failures do not flood
        // listeners.
        if (_state == state) return;
        _state = state;
        Changed?.Invoke();
    }

    /// <summary>Une connexion, puis une autre.</summary>
    private async Task RunAsync(CancellationToken ct)
    {
        var retry = FirstRetry;
        while (!ct.IsCancellationRequested)
        {
            bool received;
            HttpStatusCode? refusal;
            TimeSpan? asked;
            try { (refusal, asked, received) = await ReadOnceAsync(ct).ConfigureAwait(false); }
            // Le poste qui ferme : retourner nettement, sans laisser l'annulation fuir dans le fil d'arrière-plan.
            catch (OperationCanceledException) when (ct.IsCancellationRequested) { return; }
            // Déconnexion : rattraper et relancer.
            catch (Exception) { refusal = null; asked = null; received = false; }
            SetState(GexFeedState.Reconnecting);

            // Jeton manquant : reboucler à un rythme de tentative humain, pas toutes les secondes.
            retry = refusal == HttpStatusCode.Forbidden ? BusyRetry : received ? FirstRetry : Next(retry);
            Report(refusal switch
            {
                HttpStatusCode.Forbidden => "jeton manquant ou invalide",
                HttpStatusCode.TooManyRequests => "limite atteinte",
                HttpStatusCode.ServiceUnavailable => "désactivé",
                not null => $"HTTP {(int)refusal}",
                _ => null,
            });
            // Le délai demandé par le serveur, s'il est plus long que le nôtre.
            var wait = refusal == HttpStatusCode.TooManyRequests ? LongestRetry : retry;
            if (asked is { } a && a > wait) wait = a;
            try { await _delay(wait, ct).ConfigureAwait(false); } catch (OperationCanceledException) { return; }
        }
    }

    /// <summary>Rapporte un problème seulement s'il en est un.</summary>
    private void Report(string? problem)
    {
        // Strings compare by value, so the same message on successive attempts raises Changed only
        // once.
        if (_problem == problem) return;
        _problem = problem;
        Changed?.Invoke();
    }

    /// <summary>Le délai suivant, doublé jusqu'au délai maximal.</summary>
    private static TimeSpan Next(TimeSpan retry) => TimeSpan.FromTicks(Math.Min(retry.Ticks * 2, LongestRetry.Ticks));

    /// <summary>
    /// Une connexion qui dure jusqu'à ce qu'elle se ferme.
    /// </summary>
    /// <returns>
    /// Le refus s'il y en a un, le délai de reprise qu'il a demandé s'il y a
    /// lieu, et si une seule ligne utile est passée — ce qui sépare un
    /// instant de silence d'un jeton refusé.
    /// </returns>
    private async Task<(HttpStatusCode? Refusal, TimeSpan? Asked, bool Received)> ReadOnceAsync(CancellationToken ct)
    {
        // Un silence plus long que la limite fait tomber la ligne : une
        // connexion muette ne dit pas toujours qu'elle est finie.
        using var alive = CancellationTokenSource.CreateLinkedTokenSource(ct);
        alive.CancelAfter(_idleLimit);
        using var request = new HttpRequestMessage(HttpMethod.Get, _stream);
        request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("text/event-stream"));

        // Le flux n'est pas fini : lire le corps en entier ne reviendrait jamais.
        using var response = await _http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, alive.Token).ConfigureAwait(false);
        // A 200 answer with any other media type also returns here, so Report shows it as "HTTP
        // 200". It is then retried on the doubling delay, because nothing was received.
        if (response.StatusCode != HttpStatusCode.OK || response.Content.Headers.ContentType?.MediaType != "text/event-stream")
            return (response.StatusCode, response.Headers.RetryAfter?.Delta, false);
        // The problem is cleared without its own Changed. The SetState call just below raises
        // Changed only if the state actually moves to Live.
        _problem = null;
        SetState(GexFeedState.Live);

        var received = false;
        await using var stream = await response.Content.ReadAsStreamAsync(alive.Token).ConfigureAwait(false);
        using var reader = new StreamReader(stream);
        while (await reader.ReadLineAsync(alive.Token).ConfigureAwait(false) is { } line)
        {
            // Every line restarts the idle timer, including lines that are not data, so keep-alive
            // comments from the server keep the connection open.
            alive.CancelAfter(_idleLimit);
            if (!line.StartsWith("data:", StringComparison.Ordinal)) continue;
            // Skip the five characters of "data:" and any spaces after them.
            switch (GexStream.Parse(line[5..].TrimStart()))
            {
                case GexLevels l: _levels[l.Symbol] = l; break;
                case GexProfile p: _profiles[p.Symbol] = p; break;
                case GexLinked l: _linked[(l.Product, l.Underlying)] = l; break;
                case GexStrikeGrid g: _grids[(g.Product, g.Underlying)] = g; break;
                // Bars and flow snapshots are passed on without being stored. They skip the shared
                // Changed call below, but they still count as received so the backoff resets.
                case CashBarEvent b: received = true; BarReceived?.Invoke(b); continue;
                case OptionsFlowEvent f: received = true; FlowReceived?.Invoke(f); continue;
                // Lines that do not parse to a known event neither mark the connection as useful
                // nor raise Changed.
                default: continue;
            }
            // Only reached by the four stored kinds. Each one replaces the previous value under
            // the same key, so only the latest is kept.
            received = true;
            Changed?.Invoke();
        }
        return (null, null, received);
    }

    public async ValueTask DisposeAsync()
    {
        // The loop is cancelled and awaited before the client is disposed, so no request is in
        // flight on a disposed client. Its exceptions are swallowed, because shutdown must finish
        // either way.
        _stop.Cancel();
        if (_run is { } run)
            try { await run.ConfigureAwait(false); } catch (Exception) { }
        _http.Dispose();
        _stop.Dispose();
    }
}
