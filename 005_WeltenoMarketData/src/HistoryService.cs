using Google.Protobuf;
using Google.Protobuf.Reflection;
using Welteno.Protocol;
using Renlarex;
using Direction = Renlarex.RequestTickBarReplay.Types.Direction;

using System.Diagnostics;

using System.Collections;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Welteno.MarketData;

/// <summary>Replay d'historique : barres de 1 tick (template 206), barres d'une minute (202) et profil de volume de 1 minute (208).</summary>
public sealed class HistoryService
{
    /// <summary>Voies interrogées par <see cref="ProbeAsync"/>.</summary>
    public static readonly string[] ProbeKinds = ["ticks (206)", "ticks (206) à rebours", "barres 1 min (202)", "profil volume 1 min (208)"];

    private readonly Func<WeltenoConnection?> _connection;
    private readonly TimeSpan _pageTimeout;
    private readonly ILogSink _log;
    private readonly ITickPageSource? _source;
    private readonly RecentFirstGate _oneAtATime = new();
    private readonly ConcurrentDictionary<string, (long queued, long server)> _spent = new(StringComparer.Ordinal);

    /// <summary>Fenêtre demandée par requête lors du parcours à rebours.</summary>
    public static TimeSpan BackwardWindow { get; } = TimeSpan.FromHours(24);

    /// <summary>Fenêtres vides d'affilée tolérées à rebours avant d'arrêter.</summary>
    public static int MaxEmptyWindows { get; } = 6;

    /// <summary>Nombre maximal de pages du complément vers le présent.</summary>
    public const int MaxForwardPages = 500;

    /// <summary>Attribue le volume bid du profil au côté acheteur ; sinon les deux côtés sont échangés.</summary>
    public static bool ProfileBidIsBuy { get; set; } = true;
    /// <summary>Fenêtre demandée par requête de profil de volume.</summary>
    public static readonly TimeSpan ProfileWindow = TimeSpan.FromHours(1);

    /// <summary>Service d'historique attaché à une connexion au History Plant : une seule requête à la fois.</summary>
    public HistoryService(Func<WeltenoConnection?> connection, TimeSpan? pageTimeout = null, ILogSink? log = null)
    {
        _connection = connection;
        _pageTimeout = pageTimeout ?? TimeSpan.FromSeconds(90);
        _log = log ?? NullLogSink.Instance;
    }

    /// <summary>Service d'historique servi par une source de pages autre que le History Plant.</summary>
    public HistoryService(ITickPageSource source, ILogSink? log = null)
        : this(() => null, null, log)
    {
        _source = source;
    }

    private static DateTimeOffset Later(DateTimeOffset a, DateTimeOffset b) => a > b ? a : b;

    /// <summary>
    /// Charge les trades du replay entre <see cref="HistoryRequest.Until"/> moins
    /// <see cref="HistoryRequest.Lookback"/> et <see cref="HistoryRequest.Until"/>,
    /// page par page en reculant, puis complète vers le présent. Renvoie la liste triée par temps,
    /// limitée aux <see cref="HistoryRequest.MaxTicks"/> plus récents.
    /// </summary>
    public async Task<IReadOnlyList<TradeEvent>> LoadTicksAsync(
        HistoryRequest rq, IProgress<int>? progress = null, CancellationToken ct = default)
    {
        var pages = new List<List<TradeEvent>>();
        var total = 0;
        var finish = rq.Until;
        var start = finish - (rq.Lookback ?? TimeSpan.FromDays(10));
        DateTimeOffset? windowStart = null;

        // Curseur = horodatage du trade le plus ancien déjà reçu. La page suivante
        // va jusqu'à une seconde après lui, et ce qui déborde est dédupliqué.
        DateTimeOffset? oldest = null;
        var countAtOldest = 0;

        while (total < rq.MaxTicks)
        {
            // The end is pushed one second past the cursor because the request bounds are whole
            // Unix seconds. Without it, trades sharing the cursor's second but later in
            // microseconds could be cut off.
            var until = oldest is { } o ? o.AddSeconds(1) : rq.Until;

            var (trades, returned) =
                await FetchPageAsync(rq, start, until, Direction.Last, pages.Count == 0, ct).ConfigureAwait(false);

            var page = Dedupe(trades, oldest, countAtOldest);
            if (page.Count == 0) break;

            pages.Add(page);
            total += page.Count;
            // The window is anchored once, on the newest trade of the first page. Later pages only
            // narrow start toward it, so the backward walk never goes further back than MaxSpan
            // before that trade.
            windowStart ??= page[^1].Time - rq.MaxSpan;
            start = windowStart.Value;

            // Trades au temps du plus ancien déjà vus : le serveur les renvoie
            // à chaque page qui contient leur horodatage.
            var newOldest = page[0].Time;
            // The count accumulates only while the cursor stays on the same timestamp. A page
            // whose oldest trade is at a new second restarts the count from that page's leading
            // run.
            countAtOldest = (oldest == newOldest ? countAtOldest : 0)
                + page.TakeWhile(t => t.Time == newOldest).Count();
            oldest = newOldest;

            progress?.Report(total);
            _log.Log("info", $"historique {rq.Contract.Symbol} : {total} trades (à rebours, depuis {oldest:yyyy-MM-dd HH:mm:ss}Z)");

            if (returned < rq.PageSize) break;                    // le serveur n'a plus rien
            // Stops once the cursor has reached the anchored window start, even if the last page
            // was full.
            if (oldest is { } o2 && windowStart is { } w && o2 <= w) break;
        }

        if (pages.Count == 0) return Array.Empty<TradeEvent>();

        // Reassemble dans l'ordre chronologique.
        pages.Reverse();
        var result = pages.SelectMany(p => p).ToList();
        var newest = result[^1].Time;
        var countAtNewest = result.Count(t => t.Time == newest);

        // Complément vers le présent, en avançant depuis le trade le plus récent déjà reçu.
        for (var page = 0; page < MaxForwardPages; page++)
        {
            // Les trades au temps du plus récent déjà reçus sont sautés.
            var (trades, returned) = await FetchPageAsync(rq,
                newest, rq.Until, Direction.First, firstPage: false, ct).ConfigureAwait(false);

            // The forward request starts at newest itself, so the server resends trades at that
            // second. The first countAtNewest of them are already in result and are skipped.
            var fresh = trades.Where(t => t.Time == newest).Skip(countAtNewest)
                .Concat(trades.Where(t => t.Time > newest)).ToList();
            if (fresh.Count == 0) break;

            result.AddRange(fresh);
            var newNewest = fresh[^1].Time;
            countAtNewest = (newNewest == newest ? countAtNewest : 0)
                + fresh.Count(t => t.Time == newNewest);
            newest = newNewest;
            progress?.Report(result.Count);
            _log.Log("info", $"historique {rq.Contract.Symbol} : {result.Count} trades (complément jusqu'à {newest:yyyy-MM-dd HH:mm:ss}Z)");

            // This trims only once the list exceeds twice MaxTicks, which keeps it bounded during
            // a long catch-up without a RemoveRange on every page. The exact cut to MaxTicks
            // happens after the loop.
            if (result.Count > rq.MaxTicks * 2) result.RemoveRange(0, result.Count - rq.MaxTicks);

            if (returned < rq.PageSize) break;
        }

        // Ne garde que MaxSpan avant le dernier trade, puis les MaxTicks plus récents.
        var from = result[^1].Time - rq.MaxSpan;
        // The span is measured from the last trade after the forward catch-up, so it can drop
        // older trades gathered by the backward walk.
        result = result.Where(t => t.Time >= from).ToList();

        if (result.Count > rq.MaxTicks)
            result = result.GetRange(result.Count - rq.MaxTicks, rq.MaxTicks);

        return result;
    }

    /// <summary>
    /// Ticks du replay par fenêtres de <see cref="BackwardWindow"/>, page
    /// par page en reculant, de <paramref name="until"/> jusqu'à
    /// <paramref name="floor"/>, du plus récent au plus ancien. Une page
    /// terminée est rendue avant la suivante.
    /// </summary>
    public async IAsyncEnumerable<List<TradeEvent>> BackwardAsync(
        ContractInfo contract, DateTimeOffset until, DateTimeOffset floor,
        DateTimeOffset? before = null, int countAtBefore = 0, int pageSize = 10_000,
        [EnumeratorCancellation] CancellationToken ct = default)
    {
        var rq = new HistoryRequest(contract, until, TimeSpan.Zero, int.MaxValue, pageSize);

        // Curseur = trade le plus ancien déjà rendu. Le serveur l'inclut à chaque page
        // qui le touche, d'où le compteur.
        DateTimeOffset? oldest = before;
        var countAtOldest = countAtBefore;
        var firstPage = before is null;
        // Fin de la prochaine fenêtre quand elle ne se déduit pas du curseur.
        DateTimeOffset? next = null;
        // Fenêtres sans trade d'affilée.
        var empty = 0;

        var pages = 0;
        long total = 0;
        // Temps écoulé depuis la dernière ligne de journal.
        var waited = Stopwatch.StartNew();
        while (true)
        {
            // A pending next, set after an empty window or a full page with nothing new, takes
            // precedence over the cursor.
            var finish = next ?? (oldest is { } o ? o.AddSeconds(1) : until);
            if (finish <= floor) break;
            // The window never crosses floor. When start equals floor, the loop ends after this
            // page unless the page is full.
            var start = Later(floor, finish - BackwardWindow);

            var (trades, returned) =
                await FetchPageAsync(rq, start, finish, Direction.Last, firstPage, ct).ConfigureAwait(false);
            firstPage = false;
            var page = Dedupe(trades, oldest, countAtOldest);

            // Suivi de page en page : page, fenêtre, et répartition du temps entre
            // serveur, attente derrière une autre demande et application.
            pages++;
            total += page.Count;
            if (pages == 1 || pages % 50 == 0)
            {
                // Takes and clears the time accumulated by FetchPageAsync since the last log line.
                // If no page was recorded, both components are zero.
                _spent.TryRemove(contract.Symbol, out var consommé);
                var ms = waited.ElapsedMilliseconds;
                waited.Restart();
                _log.Log("info", $"historique {contract.Symbol} : page {pages} " +
                    $"({returned} barres reçues, {total} trades au total), " +
                    $"fenêtre {start:yyyy-MM-dd HH:mm}Z → {finish:yyyy-MM-dd HH:mm}Z" +
                    $" ; depuis la ligne précédente {ms / 1e3:0.0} s : serveur " +
                    $"{consommé.server / 1e3:0.0} s, attente derrière une autre demande " +
                    $"{consommé.queued / 1e3:0.0} s, application " +
                    $"{Math.Max(0, ms - consommé.server - consommé.queued) / 1e3:0.0} s");
            }

            if (page.Count > 0)
            {
                empty = 0;
                var newOldest = page[0].Time;
                countAtOldest = (oldest == newOldest ? countAtOldest : 0)
                    + page.TakeWhile(t => t.Time == newOldest).Count();
                oldest = newOldest;
                next = null;
                yield return page;

                // A full page can hide older trades in the same window, so the next pass restarts
                // from the cursor without moving the window.
                if (returned >= pageSize) continue;         // page pleine, on reste sur place
            }
            else if (returned >= pageSize && finish.AddSeconds(-1) > start)
            {
                // Page pleine mais sans trade nouveau : on relit la même fenêtre
                // une seconde plus tôt.
                next = finish.AddSeconds(-1);
                continue;
            }
            else empty++;

            // MaxEmptyWindows consecutive empty windows end the walk. With 24-hour windows and a
            // limit of 6, that is six days without trades.
            if (start <= floor || empty >= MaxEmptyWindows) break;
            // The next window ends one second before the current start, so the two do not overlap.
            next = start.AddSeconds(-1);
        }
    }

    /// <summary>
    /// Ticks du replay après <paramref name="after"/> jusqu'à <paramref name="until"/>,
    /// du plus ancien au plus récent, page par page en avançant.
    /// </summary>
    public async IAsyncEnumerable<List<TradeEvent>> ForwardAsync(
        ContractInfo contract, DateTimeOffset after, int countAtAfter,
        DateTimeOffset until, int pageSize = 10_000,
        [EnumeratorCancellation] CancellationToken ct = default)
    {
        var rq = new HistoryRequest(contract, until, TimeSpan.Zero, int.MaxValue, pageSize);

        // Curseur = trade le plus récent déjà connu. Les trades à son horodatage
        // déjà reçus sont sautés.
        var newest = after;
        var skip = countAtAfter;
        // When after is already at or past until, nothing is requested and the sequence is empty.
        while (newest < until)
        {
            var (trades, returned) = await FetchPageAsync(rq, newest, until, Direction.First, false, ct)
                .ConfigureAwait(false);

            // As in LoadTicksAsync, the trades at newest are resent, and skip of them have already
            // been delivered.
            var page = trades.Where(t => t.Time == newest).Skip(skip)
                .Concat(trades.Where(t => t.Time > newest)).ToList();
            if (page.Count == 0) break;

            var newNewest = page[^1].Time;
            skip = (newNewest == newest ? skip : 0)
                + page.Count(t => t.Time == newNewest);
            newest = newNewest;
            yield return page;

            if (returned < pageSize) break;
        }
    }

    /// <summary>
    /// Barres d'une minute entre <paramref name="from"/> et <paramref name="to"/>,
    /// par fenêtres de <see cref="BackwardWindow"/> en reculant.
    /// </summary>
    public async Task<List<MinuteBar>> MinuteBarsAsync(ContractInfo contract,
        DateTimeOffset from, DateTimeOffset to, CancellationToken ct = default)
    {
        var all = new List<MinuteBar>();
        // With a local source there is no minute-bar path, so the result is always empty.
        if (_source is not null) return all;

        var finish = to;
        // Windows go from to back toward from, so the list is in descending window order, and bars
        // inside a window are in forward order. It is neither globally sorted nor deduplicated.
        for (; finish > from; finish -= BackwardWindow)
        {
            var conn = _connection() ?? throw new WeltenoException("History Plant non connecté.");

            var start = Later(from, finish - BackwardWindow);
            var rq = new RequestTimeBarReplay
            {
                TemplateId = 202,
                Symbol = contract.Symbol,
                Exchange = contract.Exchange,
                BarType = RequestTimeBarReplay.Types.BarType.MinuteBar,
                BarTypePeriod = 1,
                StartIndex = (int)start.ToUnixTimeSeconds(),
                FinishIndex = (int)finish.ToUnixTimeSeconds(),
                UserMaxCount = 10_000,
                Direction = RequestTimeBarReplay.Types.Direction.First,
                TimeOrder = RequestTimeBarReplay.Types.TimeOrder.Forwards,
            };

            await _oneAtATime.WaitAsync(long.MaxValue, ct).ConfigureAwait(false);
            IReadOnlyList<IMessage> raw;
            try
            {
                raw = await conn.RequestAsync(rq, TimeSpan.FromSeconds(30), ct)
                    .ConfigureAwait(false);
            }
            finally { _oneAtATime.Release(); }

            var responses = raw.OfType<ResponseTimeBarReplay>().ToList();
            // Only the last response that carries an rp_code decides whether the request failed.
            var last = responses.LastOrDefault(b => b.RpCode.Count > 0);
            if (last is not null)
            {
                var code = ResponseCode.From(last.RpCode);
                // A response carrying "no data" is treated as an empty window rather than an
                // error.
                if (!code.IsOk && !code.Text.Contains("no data", StringComparison.OrdinalIgnoreCase))
                    throw new WeltenoException($"barres d'une minute {contract.Symbol} refusées : {code}", code.Code);
            }

            // Un marker sous 200 000 000 est en minutes : il est converti en secondes.
            all.AddRange(responses.Where(b => b.HasVolume && b.HasMarker && b.HasOpenPrice)
                .Select(b => new MinuteBar(
                    b.Marker < 200_000_000 ? b.Marker * 60L : b.Marker,
                    b.OpenPrice, b.HighPrice, b.LowPrice, b.ClosePrice, (long)b.Volume)));
        }
        return all;
    }

    /// <summary>
    /// Barres d'une minute avec leur profil de volume, par fenêtres de
    /// <see cref="ProfileWindow"/> en reculant, triées par marker.
    /// </summary>
    public async Task<List<ProfileMinuteBar>> ProfileMinuteBarsAsync(ContractInfo contract,
        DateTimeOffset from, DateTimeOffset to, CancellationToken ct = default)
    {
        var all = new List<ProfileMinuteBar>();
        if (_source is not null) return all;

        var finish = to;
        for (; finish > from; finish -= ProfileWindow)
        {
            var conn = _connection() ?? throw new WeltenoException("History Plant non connecté.");

            var start = Later(from, finish - ProfileWindow);
            var rq = new RequestVolumeProfileMinuteBars
            {
                TemplateId = 208,
                Symbol = contract.Symbol,
                Exchange = contract.Exchange,
                BarTypePeriod = 1,
                StartIndex = (int)start.ToUnixTimeSeconds(),
                FinishIndex = (int)finish.ToUnixTimeSeconds(),
                UserMaxCount = 10_000,
            };

            // La réponse est complète dès qu'une barre atteint la fin de la fenêtre.
            var last = finish.ToUnixTimeSeconds();

            await _oneAtATime.WaitAsync(long.MaxValue, ct).ConfigureAwait(false);
            IReadOnlyList<IMessage> raw;
            try
            {
                raw = await conn.RequestAsync(rq, TimeSpan.FromSeconds(60), ct,
                        until: m => m is ResponseVolumeProfileMinuteBars r && r.HasMarker
                            // Un marker sous 200 000 000 est en minutes.
                            && (r.Marker < 200_000_000 ? r.Marker * 60L : r.Marker) >= last,
                        idle: TimeSpan.FromSeconds(5))
                    .ConfigureAwait(false);
            }
            finally { _oneAtATime.Release(); }

            var responses = raw.OfType<ResponseVolumeProfileMinuteBars>().ToList();
            var lastResponse = responses.LastOrDefault(b => b.RpCode.Count > 0);
            if (lastResponse is not null)
            {
                var code = ResponseCode.From(lastResponse.RpCode);
                if (!code.IsOk && !code.Text.Contains("no data", StringComparison.OrdinalIgnoreCase)
                    && !code.Text.Contains("inhibited", StringComparison.OrdinalIgnoreCase))
                    throw new WeltenoException($"barres d'une minute avec profil {contract.Symbol} refusées : {code}", code.Code);
            }

            foreach (var b in responses.Where(b => b.HasVolume && b.HasMarker && b.HasOpenPrice))
                all.Add(new ProfileMinuteBar(
                    // Un marker sous 200 000 000 est en minutes : il est converti en secondes.
                    b.Marker < 200_000_000 ? b.Marker * 60L : b.Marker,
                    b.OpenPrice, b.HighPrice, b.LowPrice, b.ClosePrice, (long)b.Volume, LevelsOf(b)));
        }
        // Deux fenêtres voisines peuvent rendre la même minute : par marker, la première gagne.
        return all.GroupBy(b => b.Marker).Select(g => g.First()).OrderBy(b => b.Marker).ToList();
    }

    /// <summary>
    /// Levels come from the price list. A missing volume at an index is 0, so shorter bid, ask or
    /// neutral lists do not shift the prices.
    /// </summary>
    private static List<ProfileLevel> LevelsOf(ResponseVolumeProfileMinuteBars b)
    {
        // Volume 64 bits s'il est présent à cet indice, sinon volume 32 bits, sinon 0.
        long At(Google.Protobuf.Collections.RepeatedField<ulong> wide,
                Google.Protobuf.Collections.RepeatedField<int> narrow, int i)
            => i < wide.Count ? (long)wide[i] : i < narrow.Count ? narrow[i] : 0;

        var levels = new List<ProfileLevel>(b.ProfilePrice.Count);
        for (var i = 0; i < b.ProfilePrice.Count; i++)
        {
            var bid = At(b.ProfileBidVolume64, b.ProfileBidVolume, i);
            var ask = At(b.ProfileAskVolume64, b.ProfileAskVolume, i);
            var neutral = At(b.ProfileNoAggressorVolume64, b.ProfileNoAggressorVolume, i);
            // ProfileBidIsBuy is read on each bar, so changing it mid-load mixes both conventions
            // within a single result.
            levels.Add(ProfileBidIsBuy
                ? new ProfileLevel(b.ProfilePrice[i], bid, ask, neutral)
                : new ProfileLevel(b.ProfilePrice[i], ask, bid, neutral));
        }
        return levels;
    }

    /// <summary>
    /// Interroge une voie de l'historique sur une période et résume la réponse.
    /// </summary>
    public async Task<HistoryProbeResult> ProbeAsync(string symbol, string exchange, string kind,
        DateTimeOffset from, DateTimeOffset to, CancellationToken ct = default, int maxCount = 200)
    {
        var conn = _connection() ?? throw new WeltenoException("History Plant non connecté.");
        IMessage request = kind switch
        {
            "ticks (206)" or "ticks (206) à rebours" => new RequestTickBarReplay
            {
                TemplateId = 206,
                Symbol = symbol, Exchange = exchange,
                BarType = RequestTickBarReplay.Types.BarType.TickBar,
                BarSubType = RequestTickBarReplay.Types.BarSubType.Regular,
                BarTypeSpecifier = "1",
                StartIndex = (int)from.ToUnixTimeSeconds(),
                FinishIndex = (int)to.ToUnixTimeSeconds(),
                UserMaxCount = maxCount,
                Direction = kind.EndsWith("rebours") ? Direction.Last : Direction.First,
                TimeOrder = RequestTickBarReplay.Types.TimeOrder.Forwards,
            },
            "barres 1 min (202)" => new RequestTimeBarReplay
            {
                TemplateId = 202,
                Symbol = symbol, Exchange = exchange,
                BarType = RequestTimeBarReplay.Types.BarType.MinuteBar, BarTypePeriod = 1,
                StartIndex = (int)from.ToUnixTimeSeconds(), FinishIndex = (int)to.ToUnixTimeSeconds(),
                UserMaxCount = 200,
                Direction = RequestTimeBarReplay.Types.Direction.First, TimeOrder = RequestTimeBarReplay.Types.TimeOrder.Forwards,
            },
            _ => new RequestVolumeProfileMinuteBars
            {
                TemplateId = 208,
                Symbol = symbol, Exchange = exchange,
                BarTypePeriod = 1,
                StartIndex = (int)from.ToUnixTimeSeconds(), FinishIndex = (int)to.ToUnixTimeSeconds(),
                UserMaxCount = 200,
            },
        };

        IReadOnlyList<IMessage> responses;
        try
        {
            // The gate is taken inside the try, so a timeout or I/O error while requesting becomes
            // a "pas de réponse" result instead of an exception.
            await _oneAtATime.WaitAsync(long.MaxValue, ct).ConfigureAwait(false);
            try { responses = await conn.RequestAsync(request, TimeSpan.FromSeconds(30), ct).ConfigureAwait(false); }
            finally { _oneAtATime.Release(); }
        }
        catch (Exception e) when (e is TimeoutException or IOException)
        {
            return new HistoryProbeResult(symbol, kind, from, to, "pas de réponse", 0, 0, 0, 0, 0, null, null);
        }

        var count = 0;
        long volume = 0, bid = 0, ask = 0;
        var levels = 0;
        // Le rp_code vit par réponse : le dernier non vide est retenu.
        string? code = null;
        DateTimeOffset? first = null, last = null;
        foreach (var message in responses)
        {
            // The rp_code is read by raw field number through reflection, so it is found on every
            // response type.
            var list = WeltenoConnection.GetRepeated(message, 132766);
            if (list is { Count: > 0 })
                code = string.Join(" ", list.Cast<string>());

            DateTimeOffset? when = null;
            switch (message)
            {
                case ResponseTickBarReplay { HasVolume: true } b:
                    count++;
                    volume += (long)b.Volume;
                    bid += (long)b.BidVolume;
                    ask += (long)b.AskVolume;
                    // Only the seconds of the timestamp are used. first is the earliest in arrival
                    // order, not necessarily in time.
                    if (b.DataBarSsboe.Count > 0) when = DateTimeOffset.FromUnixTimeSeconds(b.DataBarSsboe[0]);
                    break;
                case ResponseTimeBarReplay { HasVolume: true } b:
                    count++;
                    volume += (long)b.Volume;
                    // For 202 and 208, bid and ask are swapped relative to the 206 tick bars.
                    bid += (long)b.AskVolume;
                    ask += (long)b.BidVolume;
                    if (b.HasMarker) when = DateTimeOffset.FromUnixTimeSeconds(b.Marker);
                    break;
                case ResponseVolumeProfileMinuteBars { HasVolume: true } b:
                    count++;
                    volume += (long)b.Volume;
                    bid += (long)b.AskVolume;
                    ask += (long)b.BidVolume;
                    levels += b.ProfilePrice.Count;
                    if (b.HasMarker) when = DateTimeOffset.FromUnixTimeSeconds(b.Marker);
                    break;
            }
            if (when is { } w) { first ??= w; last = w; }
        }

        // Only the exact text "0" counts as OK.
        var outcome = code is null ? "pas de rp_code" : code == "0" ? "OK" : "rp_code " + code;
        return new HistoryProbeResult(symbol, kind, from, to, outcome, count, volume, bid, ask, levels, first, last);
    }

    /// <summary>Etendue de l'historique disponible pour un instrument, jour par jour.</summary>
    public async Task<HistoryDepthReport> ProbeDepthAsync(
        ContractInfo contract, DateTimeOffset until, TimeSpan lookback,
        int pageSize = 10_000, int maxPages = 300,
        IProgress<int>? progress = null, CancellationToken ct = default)
    {
        // Passing lookback as the sixth argument puts the span to keep at lookback, since this
        // walk has no other limit.
        var rq = new HistoryRequest(contract, until, lookback, int.MaxValue, pageSize, lookback);
        var start = until - lookback;

        var days = new SortedDictionary<DateOnly, DayAccumulator>();
        DateTimeOffset? oldest = null, newest = null;
        var countAtOldest = 0;
        long total = 0;
        var pages = 0;
        bool stoppedByLimit = false;
        TradeEvent? previous = null;

        while (true)
        {
            // The page limit is checked before the request, so at most maxPages pages are read.
            // stoppedByLimit is also set when the last page read had exhausted the server.
            if (pages >= maxPages) { stoppedByLimit = true; break; }

            var topic = oldest is { } o
                ? o.AddSeconds(1) : until;

            var (trades, returned) = await FetchPageAsync(rq, start, topic,
                    Direction.Last, firstPage: pages == 0, ct)
                .ConfigureAwait(false);

            var page = Dedupe(trades, oldest, countAtOldest);
            if (page.Count == 0) break;
            pages++;

            newest ??= page[^1].Time;
            // Du plus récent au plus ancien, pour que chaque trade connaisse le suivant.
            for (var i = page.Count - 1; i >= 0; i--)
            {
                var t = page[i];
                var day = DateOnly.FromDateTime(t.Time.UtcDateTime);
                if (!days.TryGetValue(day, out var acc)) days[day] = acc = new DayAccumulator();
                acc.Add(t, newer: previous);
                previous = t;
            }
            total += page.Count;

            var newOldest = page[0].Time;
            countAtOldest = (oldest == newOldest ? countAtOldest : 0)
                + page.TakeWhile(t => t.Time == newOldest).Count();
            oldest = newOldest;
            progress?.Report((int)Math.Min(int.MaxValue, total));
            _log.Log("info", $"sonde historique {contract.Symbol} : {total} trades, remonté jusqu'au {oldest:yyyy-MM-dd HH:mm:ss}Z");

            if (returned < pageSize) break;
        }

        return new HistoryDepthReport(contract.Symbol, oldest, newest, total, pages, stoppedByLimit,
            days.Select(d => d.Value.ToDay(d.Key)).ToArray());
    }

    /// <summary>
    /// Une page de ticks, depuis la source locale si elle existe, sinon par le
    /// History Plant, une seule requête à la fois.
    /// </summary>
    private async Task<(List<TradeEvent>, int returned)> FetchPageAsync(HistoryRequest rq,
        DateTimeOffset start, DateTimeOffset finish, Direction direction, bool firstPage, CancellationToken ct)
    {
        ct.ThrowIfCancellationRequested();

        if (_source is { } source)
        {
            // The local source does not go through the per-symbol timing and is served with key
            // MaxValue, ahead of all others.
            await _oneAtATime.WaitAsync(long.MaxValue, ct).ConfigureAwait(false);
            try
            {
                var (fetched, full) = await source.FetchAsync(rq.Contract, start, finish,
                    direction == Direction.Last, rq.PageSize, firstPage, ct).ConfigureAwait(false);
                // Une page pleine est signalée par returned >= PageSize.
                return (fetched, full ? Math.Max(rq.PageSize, fetched.Count) : Math.Min(fetched.Count, rq.PageSize - 1));
            }
            finally { _oneAtATime.Release(); }
        }

        var conn = _connection() ?? throw new WeltenoException("History Plant non connecté.");

        var rq2 = new RequestTickBarReplay
        {
            TemplateId = 206,
            Symbol = rq.Contract.Symbol,
            Exchange = rq.Contract.Exchange,
            BarType = RequestTickBarReplay.Types.BarType.TickBar,
            BarSubType = RequestTickBarReplay.Types.BarSubType.Regular,
            BarTypeSpecifier = "1",
            StartIndex = (int)start.ToUnixTimeSeconds(),
            FinishIndex = (int)finish.ToUnixTimeSeconds(),
            UserMaxCount = rq.PageSize,
            Direction = direction,
            TimeOrder = RequestTickBarReplay.Types.TimeOrder.Forwards,
        };

        var waited = Stopwatch.StartNew();

        // Jamais deux pages en vol : la file sert d'abord la fin de fenêtre la plus récente.
        await _oneAtATime.WaitAsync(finish.ToUnixTimeSeconds(), ct).ConfigureAwait(false);
        var queued = waited.ElapsedMilliseconds;
        if (waited.Elapsed > TimeSpan.FromSeconds(30))
            _log.Log("warn", $"historique {rq.Contract.Symbol} : {waited.Elapsed.TotalSeconds:0} s d'attente derrière une autre demande");
        IReadOnlyList<IMessage> responses;
        try
        {
            responses = await conn.RequestAsync(rq2, _pageTimeout, ct).ConfigureAwait(false);
        }
        finally
        {
            _oneAtATime.Release();
            // The server time includes the time lost on error or timeout, because it is counted in
            // the finally block.
            var server = waited.ElapsedMilliseconds - queued;
            _spent.AddOrUpdate(rq.Contract.Symbol, (queued, server),
                (_, was) => (was.queued + queued, was.server + server));
        }
        // Seules les réponses tick bar comptent : d'autres messages peuvent s'intercaler.
        var parsed = responses.OfType<ResponseTickBarReplay>().ToList();

        var last = parsed.LastOrDefault(b => b.RpCode.Count > 0);
        if (firstPage && !parsed.Any(b => b.HasVolume))
        {
            _log.Log("info", $"historique {rq.Contract.Symbol} : première page vide " +
                $"({responses.Count} réponse(s), {(last is null ? "pas de rp_code" : string.Join(" ", last.RpCode))}) " +
                $"pour {start:yyyy-MM-dd HH:mm:ss}Z → {finish:yyyy-MM-dd HH:mm:ss}Z, {direction} ; " +
                $"{Describe(responses)}");
        }
        if (last is not null)
        {
            var code = ResponseCode.From(last.RpCode);
            // A response with no rp_code at all is not checked, and the trades received are
            // returned.
            if (!code.IsOk)
            {
                // no_data est une réponse normale : la page est rendue vide
                // plutôt que d'interrompre le replay entier.
                if (!code.Text.Contains("no data", StringComparison.OrdinalIgnoreCase))
                    throw new WeltenoException(
                        $"historique {rq.Contract.Symbol} refusé : {code} " +
                        $"(demande {start:yyyy-MM-dd HH:mm:ss}Z → {finish:yyyy-MM-dd HH:mm:ss}Z, {direction})", code.Code);
                if (firstPage)
                    _log.Log("info", $"historique {rq.Contract.Symbol} : rien sur le serveur ({code}) pour " +
                        $"{start:yyyy-MM-dd HH:mm:ss}Z → {finish:yyyy-MM-dd HH:mm:ss}Z");
                // On "no data", the bars received are dropped and returned equals 0, which makes
                // every caller stop this pass.
                return (new List<TradeEvent>(), 0);
            }
        }

        // Bars without a price, volume or timestamp are dropped after counting. returned is
        // therefore the number of bars received, so a full page still reaches PageSize.
        var trades = parsed.Select(ToTrade).OfType<TradeEvent>().OrderBy(t => t.Time).ToList();
        return (trades, parsed.Count(b => b.RpCode.Count == 0));
    }

    /// <summary>Garde les trades antérieurs à <paramref name="oldest"/> et, parmi ceux
    /// à <paramref name="oldest"/>, enlève les <paramref name="countAtOldest"/> déjà reçus.</summary>
    public static List<TradeEvent> Dedupe(
        List<TradeEvent> page, DateTimeOffset? oldest, int countAtOldest)
    {
        if (oldest is null) return page;
        var older = page.Where(t => t.Time < oldest).ToList();
        var atOldest = page.Where(t => t.Time == oldest).ToList();
        // Of the trades stamped exactly at the cursor, the first countAtOldest were already
        // delivered, so only the surplus is kept. Example: the cursor holds 3 trades, the page
        // returns 5 at that second, so 2 are kept.
        older.AddRange(atOldest.Take(Math.Max(0, atOldest.Count - countAtOldest)));
        return older;
    }

    /// <summary>
    /// Résumé d'une réponse sans deviner son type : le nom du message, puis les
    /// champs scalaires présents et la longueur des listes non vides.
    /// </summary>
    private static string Describe(IReadOnlyList<IMessage> responses)
        => string.Join(" | ", responses.Take(3).Select(m =>
        {
            var fields = m.Descriptor.Fields.InDeclarationOrder()
                .Where(f => f.IsRepeated ? (f.Accessor.GetValue(m) as IList)?.Count > 0
                                        : f.HasPresence && f.Accessor.HasValue(m))
                .Select(f => f.IsRepeated ? $"{f.Name}[{((IList)f.Accessor.GetValue(m)).Count}]" : f.Name);
            return $"{m.Descriptor.Name}({string.Join(",", fields)})";
        }));

    /// <summary>Prix, taille et côté d'un trade ; null pour une barre sans prix, sans volume ou sans horodatage.</summary>
    public static TradeEvent? ToTrade(ResponseTickBarReplay bar)
    {
        if (!bar.HasClosePrice || !bar.HasVolume || bar.Volume == 0 || bar.DataBarSsboe.Count == 0)
            return null;

        var seconds = DateTimeOffset.FromUnixTimeSeconds(bar.DataBarSsboe[0]);
        var usecs = bar.DataBarUsecs.Count > 0 ? bar.DataBarUsecs[0] : 0;
        // A DateTimeOffset tick is 100 ns, so microseconds times 10.
        var time = seconds.AddTicks(usecs * 10L);

        // A one-sided volume gives the side directly, the larger side wins otherwise, and a tie is
        // Unknown.
        var side = bar.BidVolume > 0 && bar.AskVolume == 0 ? Aggressor.Buy
                 : bar.AskVolume > 0 && bar.BidVolume == 0 ? Aggressor.Sell
                 : bar.BidVolume > bar.AskVolume ? Aggressor.Buy
                 : bar.AskVolume > bar.BidVolume ? Aggressor.Sell
                 : Aggressor.Unknown;

        return new TradeEvent(bar.Symbol, time, bar.ClosePrice, (long)bar.Volume, side);
    }

    /// <summary>Statistiques d'un jour, cumulées sur les pages qui le recouvrent.</summary>
    private sealed class DayAccumulator
    {
        /// <summary>
        /// OneLot counts trades of size 1. BigJumps counts gaps of at least 50 in price units from
        /// the next trade.
        /// </summary>
        public long Trades, Volume, BuyVolume, SellVolume, OneLot, BigJumps;
        /// <summary>
        /// Min and Max start at the double extremes. A day always has at least one trade, so they
        /// get replaced.
        /// </summary>
        public double Min = double.MaxValue, Max = double.MinValue, MaxJump;
        public DateTimeOffset First = DateTimeOffset.MaxValue, Last = DateTimeOffset.MinValue;

        public void Add(TradeEvent t, TradeEvent? newer)
        {
            Trades++;
            Volume += t.Size;
            if (t.Aggressor == Aggressor.Buy) BuyVolume += t.Size;
            else if (t.Aggressor == Aggressor.Sell) SellVolume += t.Size;
            if (t.Size == 1) OneLot++;
            Min = Math.Min(Min, t.Price);
            Max = Math.Max(Max, t.Price);
            if (t.Time < First) First = t.Time;
            if (t.Time > Last) Last = t.Time;
            if (newer is not null)
            {
                var jump = Math.Abs(newer.Price - t.Price);
                MaxJump = Math.Max(MaxJump, jump);
                // The gap is attached to the day of the older trade, even if the newer trade
                // belongs to the next day.
                if (jump >= 50) BigJumps++;
            }
        }

        public HistoryDay ToDay(DateOnly day) => new(day, Trades, Volume, BuyVolume, SellVolume,
            OneLot, Min, Max, MaxJump, BigJumps, First, Last);
    }
}
