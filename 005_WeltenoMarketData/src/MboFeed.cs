/*
 * Keeps order-by-order books for watched contracts. For contracts where the server reports no
 * price-level book, it rebuilds a price-level book from repeated order-by-order snapshot images.
 * Handle is the single entry point for server messages: it routes depth-by-order updates and
 * snapshot rows either to a watched MboBook or to a Rebuild, and tells the two apart by the
 * UserMsg prefix put on each request. Once SetRebuildable has been given contracts, a 5 ms timer
 * drives RebuildTick, which asks Due per symbol when the next image may be requested. Finished
 * images and BBO moves are published through DepthRebuilt, and until an image exists the best bid
 * and ask from BBO messages are published alone. When a session becomes ready, all subscriptions
 * are resent and rebuild state is reset so the next image is published in full.
 */
using System.Collections.Concurrent;
using Google.Protobuf;
using Renlarex;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// Carnet d'ordres Depth By Order.
public sealed class MboFeed : IDepthByOrderFeed, IDisposable
{
    /// <summary>
    /// Prefix put in UserMsg of requests for watched books; SymbolOf reads the symbol back from it
    /// when a response carries none.
    /// </summary>
    private const string Tag = "mbo:";
    /// <summary>
    /// Prefix for requests made by the rebuild; RebuildOf routes rows carrying it to the Rebuild,
    /// never to a watched book, and since it does not start with Tag, SymbolOf never resolves it.
    /// </summary>
    private const string RebuildTag = "mbp:";
    private readonly WeltenoClient _client;
    private readonly ILogSink _log;
    /// <summary>
    /// Checked by Watch, SetRebuildable, Handle and RebuildDue so they stop acting once Dispose has
    /// run, including a timer callback already in flight.
    /// </summary>
    private volatile bool _disposed;
    /// <summary>
    /// Created lazily by SetRebuildable and only disposed in Dispose; with no rebuilds left it
    /// keeps firing but RebuildDue finds nothing to do.
    /// </summary>
    private Timer? _rebuildTimer;

    /// <summary>
    /// Minimum wait between refresh snapshots of a watched book that has seen unknown orders,
    /// compared in milliseconds against _lastSnapshot.
    /// </summary>
    public TimeSpan RefreshEvery { get; set; } = TimeSpan.FromSeconds(120);

    /// <summary>
    /// Symbols whose partial-feed diagnosis has already been logged, so it is written once per
    /// symbol until Unwatch.
    /// </summary>
    private readonly ConcurrentDictionary<string, bool> _saidPartial = new(StringComparer.Ordinal);

    /// <summary>
    /// Watched symbol to its contract and order-by-order book; membership decides whether
    /// depth-by-order messages and Tag-prefixed snapshot rows are applied at all.
    /// </summary>
    private readonly ConcurrentDictionary<string, (ContractInfo Contract, MboBook Book)> _watched = new(StringComparer.Ordinal);
    /// <summary>
    /// Environment.TickCount64 of the last snapshot request per watched symbol, set by Subscribe
    /// and read by the refresh check in Handle.
    /// </summary>
    private readonly ConcurrentDictionary<string, long> _lastSnapshot = new(StringComparer.Ordinal);

    /// Compte de ce que le serveur envoie dans chaque trame, pour le diagnostic d'un flux partiel.
    private readonly ConcurrentDictionary<string, Received> _received = new(StringComparer.Ordinal);
    /// <summary>
    /// Minimum wait between rebuild image requests, also paced by how long the previous image took
    /// (see Due); RebuildDue clamps it to at least 1 ms.
    /// </summary>
    public TimeSpan RebuildEvery { get; set; } = TimeSpan.FromSeconds(1);
    /// <summary>
    /// Rebuild state per symbol, for the contracts last given to SetRebuildable.
    /// </summary>
    private readonly ConcurrentDictionary<string, Rebuild> _rebuilds = new(StringComparer.Ordinal);
    /// <summary>
    /// True once the server said it has no price-level book for the symbol, false once a
    /// price-level image or levels arrived; a missing key reads as false through GetValueOrDefault,
    /// and IsServed reports it as not served.
    /// </summary>
    private readonly ConcurrentDictionary<string, bool> _noBook = new(StringComparer.Ordinal);
    /// <summary>
    /// Last published best bid and ask per symbol in the top-of-book fallback; removed whenever a
    /// rebuilt image, a price-level book or a new session takes over, so the next BBO republishes a
    /// full top.
    /// </summary>
    private readonly ConcurrentDictionary<string, (BookLevel? Bid, BookLevel? Ask)> _top = new(StringComparer.Ordinal);
    /// <summary>
    /// Watched symbols whose order-by-order snapshot is still streaming; RebuildOf uses it to avoid
    /// claiming untagged rows that belong to that snapshot.
    /// </summary>
    private readonly ConcurrentDictionary<string, bool> _snapshotting = new(StringComparer.Ordinal);

    /// <summary>
    /// Handlers are attached here and detached in Dispose; Handle also tracks price-book state for
    /// symbols that are not watched.
    /// </summary>
    public MboFeed(WeltenoClient client, ILogSink? log = null)
    {
        _client = client;
        _log = log ?? NullLogSink.Instance;
        _client.MessageReceived += Handle;
        _client.SessionReady += OnSessionReadyAsync;
    }

    /// <summary>
    /// Returns a copied array of the keys, so callers can enumerate it while symbols are added or
    /// removed.
    /// </summary>
    public IReadOnlyCollection<string> Watched => _watched.Keys.ToArray();

    public MboBook? BookOf(string symbol) =>
        _watched.TryGetValue(symbol, out var w) ? w.Book : null;

    /// <summary>
    /// A duplicate symbol or a disposed feed is a no-op; TryAdd lets only one caller create and
    /// subscribe the book.
    /// </summary>
    public void Watch(ContractInfo contract)
    {
        if (_disposed || !_watched.TryAdd(contract.Symbol, (contract, new MboBook(contract.TickSize, 300_000, 3))))
            return;
        _log.Log("info", $"carnet ordre par ordre {contract.Symbol} : abonnement");
        Subscribe(contract, _watched[contract.Symbol].Book);
    }

    /// <summary>
    /// Drops every per-symbol record of the watched book. The server subscription is kept when the
    /// rebuild holds one for the same updates, since rebuild images are read through them;
    /// SetRebuildable unsubscribes once the symbol stops being rebuildable.
    /// </summary>
    public void Unwatch(string symbol)
    {
        if (!_watched.TryRemove(symbol, out var w)) return;
        _lastSnapshot.TryRemove(symbol, out _);
        _received.TryRemove(symbol, out _);
        _saidPartial.TryRemove(symbol, out _);
        _snapshotting.TryRemove(symbol, out _);
        if (_rebuilds.TryGetValue(symbol, out var r) && r.Subscribed) return;
        Send(new RequestDepthByOrderUpdates
        {
            TemplateId = 117,
            Symbol = symbol,
            Exchange = w.Contract.Exchange,
            Request = RequestDepthByOrderUpdates.Types.Request.Unsubscribe,
            UserMsg = { Tag + symbol },
        });
    }

    /// Passe saisie aux prix : si le niveau est encore dans le carnet, on sait quel côté il a mangé.
    public void OnTrade(TradeEvent t)
    {
        // Snapshot replays, empty trades, trades with no known aggressor and unwatched symbols are
        // ignored; the book gets the trade time in Unix microseconds and whether the buyer was the
        // aggressor.
        if (t.IsSnapshot || t.Size <= 0 || t.Aggressor == Aggressor.Unknown
            || !_watched.TryGetValue(t.Symbol, out var w))
            return;
        w.Book.OnTrade(UnixMicros.From(t.Time), t.Price, t.Size, t.Aggressor == Aggressor.Buy, Environment.TickCount64);
    }

    /// <summary>
    /// Starts a fresh order-by-order snapshot for a watched book, marks the symbol as snapshotting
    /// until the final row arrives in Handle, and restarts the refresh clock; keep is true only
    /// when Handle refreshes a running book.
    /// </summary>
    private void Subscribe(ContractInfo contract, MboBook book, bool keep = false)
    {
        book.BeginSnapshot(keep);
        _snapshotting[contract.Symbol] = true;
        _lastSnapshot[contract.Symbol] = Environment.TickCount64;
        // Trames puis instantané : on abonne d'abord pour ne pas manquer de changement entre les deux.
        Send(new RequestDepthByOrderUpdates
        {
            TemplateId = 117,
            Symbol = contract.Symbol,
            Exchange = contract.Exchange,
            Request = RequestDepthByOrderUpdates.Types.Request.Subscribe,
            UserMsg = { Tag + contract.Symbol },
        });
        Send(new RequestDepthByOrderSnapshot { TemplateId = 115, Symbol = contract.Symbol, Exchange = contract.Exchange, UserMsg = { Tag + contract.Symbol } });
    }

    /// <summary>
    /// Fire and forget: without a current connection the message is dropped, and
    /// OnSessionReadyAsync resends subscriptions when a session becomes ready; a faulted send only
    /// produces a warning through the continuation.
    /// </summary>
    private void Send(IMessage message)
    {
        var c = _client.Current;
        if (c is null) return;
        _ = c.SendAsync(message).ContinueWith(
            t => _log.Log("warn", "carnet ordre par ordre : " + t.Exception!.GetBaseException().Message),
            TaskContinuationOptions.OnlyOnFaulted);
    }

    private Task OnSessionReadyAsync(WeltenoConnection conn, CancellationToken ct)
    {
        // Each watched book restarts with a full snapshot because the new session holds no
        // subscriptions.
        foreach (var (contract, book) in _watched.Values)
            Subscribe(contract, book);
        // Le serveur a oublié ce compte : la prochaine image doit repartir de zéro.
        foreach (var r in _rebuilds.Values)
        {
            r.Pending = false;
            // Subscribed false makes RebuildDue send the updates subscription again; AskedAt zero
            // makes sinceAsked equal the whole tick count, so the next tick asks unless pacing
            // after the last image still holds it back.
            r.Subscribed = false;
            r.Full = true;
            r.Incoming = new Dictionary<string, (bool, double, long)>(StringComparer.Ordinal);
            Interlocked.Exchange(ref r.ImageRows, 0);
            Interlocked.Exchange(ref r.AskedAt, 0);
        }
        // With its entries gone, the top-of-book fallback republishes a full top on the next BBO.
        _top.Clear();
        return Task.CompletedTask;
    }

    /// Le serveur ne sert pas le carnet par prix sur ce compte : le DOM ne montre que
    /// le meilleur bid et le meilleur ask.
    public bool IsTopOfBook(string symbol) =>
        _top.ContainsKey(symbol) && _noBook.GetValueOrDefault(symbol) && !IsRebuilt(symbol);

    /// Le serveur sert le carnet par prix de ce symbole.
    public bool IsServed(string symbol) => _noBook.TryGetValue(symbol, out var none) && !none;

    /// <summary>
    /// Carries both the rebuilt price-level book and the top-of-book fallback: a SnapshotBegin and
    /// SnapshotComplete pair for a full image, Change events with zero-size levels for prices that
    /// vanished.
    /// </summary>
    public event Action<BookUpdateEvent>? DepthRebuilt;
    /// <summary>
    /// Raised when price-level data arrives for a symbol the server had marked as having no book;
    /// from then on the rebuild and fallback stop publishing for it.
    /// </summary>
    public event Action<string>? DepthResumed;

    /// Sans carnet par prix ni reconstitution : le DOM tient sur le meilleur bid et le meilleur ask.
    private void OnTopOfBook(BboEvent b)
    {
        // A symbol absent from _top yields a default tuple, so both previous levels start as null.
        var first = !_top.TryGetValue(b.Symbol, out var top);
        var bidChanges = new List<BookLevel>();
        var askChanges = new List<BookLevel>();
        // Absent size or order counts become zero; a zero size makes NextTop treat that side as
        // empty.
        var bid = NextTop(top.Bid, b.HasBidUpdate, b.BidCleared, b.BidPrice, b.BidSize ?? 0, b.BidOrders ?? 0, bidChanges);
        var ask = NextTop(top.Ask, b.HasAskUpdate, b.AskCleared, b.AskPrice, b.AskSize ?? 0, b.AskOrders ?? 0, askChanges);
        _top[b.Symbol] = (bid, ask);
        // The first BBO publishes a complete book of at most one level per side instead of a
        // change, so the consumer starts from a known state.
        if (first)
        {
            DepthRebuilt?.Invoke(new BookUpdateEvent(b.Symbol, b.Time, BookUpdateType.SnapshotBegin, [], []));
            DepthRebuilt?.Invoke(new BookUpdateEvent(b.Symbol, b.Time, BookUpdateType.SnapshotComplete,
                bid is { } topBid ? new[] { topBid } : [], ask is { } topAsk ? new[] { topAsk } : []));
            _log.Log("info", $"carnet par prix {b.Symbol} : le serveur ne le sert pas à ce compte (Rang 1 seulement), le DOM montre le meilleur Bid et le meilleur Ask");
            return;
        }
        // Later BBOs publish only the sides whose level actually changed.
        if (bidChanges.Count + askChanges.Count > 0)
            DepthRebuilt?.Invoke(new BookUpdateEvent(b.Symbol, b.Time, BookUpdateType.Change,
                bidChanges.ToArray(), askChanges.ToArray()));
    }

    /// Le carnet par prix de ce symbole est reconstitué depuis le carnet ordre par ordre.
    public bool IsRebuilt(string symbol) =>
        _rebuilds.TryGetValue(symbol, out var r) && r.LastBids is not null && r.Refused is null
        && _noBook.GetValueOrDefault(symbol);

    /// Contrats dont le carnet par prix peut être reconstitué ; les autres cessent de l'être.
    public void SetRebuildable(IReadOnlyCollection<ContractInfo> contracts)
    {
        if (_disposed) return;
        foreach (var contract in contracts)
            _rebuilds.TryAdd(contract.Symbol, new Rebuild(contract));
        // Removes rebuilds for symbols no longer listed; the first condition skips every symbol
        // still present in contracts.
        foreach (var symbol in _rebuilds.Keys)
        {
            if (!contracts.All(c => c.Symbol != symbol) || !_rebuilds.TryRemove(symbol, out var r)) continue;
            // The server subscription is shared with a watched book of the same symbol, so it is
            // only cancelled when nothing watches that symbol.
            if (r.Subscribed && !_watched.ContainsKey(symbol))
                Send(new RequestDepthByOrderUpdates
                {
                    TemplateId = 117, Symbol = symbol, Exchange = r.Contract.Exchange,
                    Request = RequestDepthByOrderUpdates.Types.Request.Unsubscribe,
                    UserMsg = { RebuildTag + symbol },
                });
            if (r.Images > 0)
                _log.Log("info", $"carnet par prix {symbol} : reconstitution arrêtée ({Summary(r)})");
            _top.TryRemove(symbol, out _);
        }
        // The timer is created once, with a second check under the lock so concurrent callers
        // create only one; it first fires after 5 ms and then every 5 ms.
        if (_rebuilds.IsEmpty || _rebuildTimer is not null) return;
        lock (_rebuilds)
        {
            _rebuildTimer ??= new Timer(_ => RebuildTick(Environment.TickCount64), null, 5, 5);
        }
    }

    /// <summary>
    /// Averages use integer division and report 0 before the first image.
    /// </summary>
    private static string Summary(Rebuild r) =>
        $"{r.Images} images, {(r.Images > 0 ? r.SpentMs / r.Images : 0)} ms en moyenne, {r.WorstMs} ms au pire, {(r.Images > 0 ? r.Orders / r.Images : 0)} ordres par image, {r.Rows} trames dont {r.Untagged} sans étiquette, {r.Doubled} ordres reçus en double";

    /// <summary>
    /// No waits, Next asks for a new image, Stalled asks again because the pending image stopped
    /// arriving.
    /// </summary>
    internal enum Ask { No, Next, Stalled }
    /// <summary>
    /// A refusal blocks requests for 30 s after the last ask; a pending image is given up only when
    /// both the ask and the last row are at least StalledMs old. Otherwise a new image needs every
    /// ms since the last ask and, since the previous image finished, as long as that image took,
    /// capped at StalledMs. Example: every 1000, sinceAsked 1500, lastTook 800, sinceDone 300 gives
    /// No; at sinceDone 800 it gives Next.
    /// </summary>
    internal static Ask Due(bool refused, bool pending, long sinceAsked, long sinceLastRow,
        double every, long sinceDone = long.MaxValue, long lastTook = 0)
    {
        if (refused && sinceAsked < 30_000) return Ask.No;
        if (pending) return Math.Min(sinceAsked, sinceLastRow) >= StalledMs ? Ask.Stalled : Ask.No;
        return sinceAsked >= every && sinceDone >= Math.Min(lastTook, StalledMs) ? Ask.Next : Ask.No;
    }
    /// <summary>
    /// StalledMs is the wait before a pending image counts as lost; LateMs is the receive time
    /// beyond which an image is counted and logged as late.
    /// </summary>
    internal const int MaxRestMs = 5000, StalledMs = 5000, LateMs = 2000;
    /// <summary>
    /// Invoked at the start of each tick that actually runs, before RebuildDue.
    /// </summary>
    internal Action? RebuildTickEntered;
    private int _rebuildTicking;
    /// <summary>
    /// Timer entry point with the current tick count; a tick that finds the previous one still
    /// running is skipped, not queued.
    /// </summary>
    internal void RebuildTick(long now)
    {
        // Le Timer peut rappeler pendant l'exécution du précédent : on ne chevauche pas.
        if (Interlocked.CompareExchange(ref _rebuildTicking, 1, 0) != 0) return;
        try { RebuildTickEntered?.Invoke(); RebuildDue(now); }
        finally { Volatile.Write(ref _rebuildTicking, 0); }
    }
    /// <summary>
    /// Sends the requests Due allows for each rebuildable symbol, only while a connection exists
    /// and only for symbols the server marked as having no book.
    /// </summary>
    private void RebuildDue(long now)
    {
        if (_disposed || _client.Current is null) return;
        var every = Math.Max(1, RebuildEvery.TotalMilliseconds);
        foreach (var r in _rebuilds.Values)
        {
            var symbol = r.Contract.Symbol;
            if (!_noBook.GetValueOrDefault(symbol)) continue;
            var sinceAsked = now - Interlocked.Read(ref r.AskedAt);
            var sinceRow = now - Interlocked.Read(ref r.LastRowAt);
            // DoneAt zero means no image has finished yet, which is passed to Due as no pacing
            // wait.
            var sinceDone = Interlocked.Read(ref r.DoneAt);
            var decision = Due(r.Refused is not null, r.Pending, sinceAsked, sinceRow, every,
                sinceDone == 0 ? long.MaxValue : now - sinceDone, Interlocked.Read(ref r.LastTookMs));
            if (decision == Ask.No) continue;
            // SaidLate limits the stall warning to one per run of stalls; an accepted image clears
            // it.
            if (decision == Ask.Stalled && !r.SaidLate)
            {
                r.SaidLate = true;
                _log.Log("warn", $"carnet par prix {symbol} : image demandée depuis {sinceAsked} ms, plus aucune trame depuis {sinceRow} ms ({Interlocked.Read(ref r.ImageRows)} trames reçues) ; redemandée");
            }
            // Both clocks restart at the request, so a stall is measured from the latest ask or
            // the latest row, whichever is newer.
            Interlocked.Exchange(ref r.AskedAt, now);
            Interlocked.Exchange(ref r.LastRowAt, now);
            r.Pending = true;
            // L'image est vue à travers les trames du serveur : on s'y abonne aussi.
            if (!r.Subscribed)
            {
                r.Subscribed = true;
                // A watched book of the same symbol already holds the server subscription under
                // Tag, so none is sent; Subscribed is still set so Unwatch keeps that
                // subscription.
                if (!_watched.ContainsKey(symbol)) Send(new RequestDepthByOrderUpdates
                {
                    TemplateId = 117, Symbol = symbol, Exchange = r.Contract.Exchange,
                    Request = RequestDepthByOrderUpdates.Types.Request.Subscribe,
                    UserMsg = { RebuildTag + symbol },
                });
            }
            // The snapshot is tagged with RebuildTag so RebuildOf routes its rows back to this
            // rebuild.
            Send(new RequestDepthByOrderSnapshot
            {
                TemplateId = 115, Symbol = symbol, Exchange = r.Contract.Exchange,
                UserMsg = { RebuildTag + symbol },
            });
        }
    }

    /// Une trame de l'image ordre par ordre : les ordres de chaque prix s'y accumulent ; à la
    /// dernière, ils sont regroupés par prix et publiés. Une image refusée est retentée au bout de 30 s.
    private void OnRebuildRow(Rebuild r, ResponseDepthByOrderSnapshot s)
    {
        var symbol = r.Contract.Symbol;
        if (s.HasDepthPrice && s.ExchangeOrderId.Count > 0)
        {
            var bid = s.DepthSide == ResponseDepthByOrderSnapshot.Types.TransactionType.Buy;
            for (var i = 0; i < s.ExchangeOrderId.Count; i++)
            {
                // The 64-bit size wins over the older field; a missing size becomes 0 and the
                // order is later skipped by the size > 0 filter.
                var size = i < s.DepthSize64.Count ? (long)s.DepthSize64[i] : i < s.DepthSize.Count ? s.DepthSize[i] : 0;
                // An order with an empty id gets a key from side, price and position in the row,
                // so id-less orders at different prices or positions stay apart. Example: the
                // third id-less ask at 101.5 becomes ?a101.5#2.
                var id = s.ExchangeOrderId[i].Length > 0 ? s.ExchangeOrderId[i] : $"?{(bid ? 'b' : 'a')}{s.DepthPrice.ToString(System.Globalization.CultureInfo.InvariantCulture)}#{i}";
                // A repeated id is counted and its latest row replaces the earlier one.
                if (r.Incoming.ContainsKey(id)) r.Doubled++;
                r.Incoming[id] = (bid, s.DepthPrice, size);
            }
            r.Rows++;
            Interlocked.Increment(ref r.ImageRows);
            Interlocked.Exchange(ref r.LastRowAt, Environment.TickCount64);
            // Rows routed here by symbol, without the rebuild prefix, are counted as untagged.
            if (!s.UserMsg.Any(m => m.StartsWith(RebuildTag, StringComparison.Ordinal))) r.Untagged++;
        }
        // Only the final row carries a response code; until then rows keep accumulating in
        // Incoming.
        if (s.RpCode.Count == 0) return;
        var asked = Interlocked.Read(ref r.AskedAt);
        // AskedAt zero, as after a new session, gives a receive time of 0 rather than the whole
        // tick count.
        var took = asked == 0 ? 0 : Math.Max(0, Environment.TickCount64 - asked);
        // Row count of this image, reset for the next one and used in the late-image warning.
        var rows = Interlocked.Exchange(ref r.ImageRows, 0);
        Interlocked.Exchange(ref r.LastTookMs, took);
        Interlocked.Exchange(ref r.DoneAt, Environment.TickCount64);
        // Clearing Pending lets Due pace the next request from DoneAt and LastTookMs.
        r.Pending = false;
        var bids = new Dictionary<long, BookLevel>();
        var asks = new Dictionary<long, BookLevel>();
        // Deux ordres au même prix : le total des deux, sinon des profondeurs fausses.
        foreach (var (bid, price, size) in r.Incoming.Values)
            if (size > 0)
            {
                var side = bid ? bids : asks;
                // Orders are keyed by TickMath.ToTicks of their price, so orders mapping to one
                // tick merge. Example: two bids of 3 and 2 at the same tick become one level of
                // size 5 with 2 orders.
                var k = TickMath.ToTicks(price, r.Contract.TickSize);
                var had = side.GetValueOrDefault(k);
                side[k] = new BookLevel(price, had.Size + size, had.Orders + 1);
            }
        // Orders counts every collected order, including zero sizes and those of refused images.
        r.Orders += r.Incoming.Count;
        r.Incoming = new Dictionary<string, (bool, double, long)>(StringComparer.Ordinal);
        // A refused image leaves LastBids and LastAsks untouched, so the next accepted image is
        // diffed against the last published one.
        if (s.RpCode[0] != "0")
        {
            var why = string.Join(" ", s.RpCode);
            // The warning is repeated only when the refusal reason changes.
            if (r.Refused != why)
                _log.Log("warn", $"carnet par prix {symbol} : image du carnet ordre par ordre refusée ({why}) ; nouvel essai toutes les 30 s");
            r.Refused = why;
            return;
        }
        r.Refused = null;
        r.SaidLate = false;
        // If the symbol is not, or no longer, marked as having no book, the image is dropped
        // without becoming the base for later diffs.
        if (!_noBook.GetValueOrDefault(symbol)) return;
        // Première image, ou après une remise à zéro : publiée en entier ; sinon seuls les prix qui ont changé.
        var now = DateTimeOffset.UtcNow;
        if (r.Full || r.LastBids is null || r.LastAsks is null)
        {
            r.Full = false;
            // The rebuilt image takes over from the top-of-book fallback.
            _top.TryRemove(symbol, out _);
            DepthRebuilt?.Invoke(new BookUpdateEvent(symbol, now, BookUpdateType.SnapshotBegin, [], []));
            DepthRebuilt?.Invoke(new BookUpdateEvent(symbol, now, BookUpdateType.SnapshotComplete,
                bids.Values.ToArray(), asks.Values.ToArray()));
            _log.Log("info", $"carnet par prix {symbol} : le serveur ne le sert pas à ce compte, reconstitué depuis le carnet ordre par ordre ({bids.Values.Sum(l => l.Orders) + asks.Values.Sum(l => l.Orders)} ordres sur {bids.Count} prix bid et {asks.Count} prix ask, image reçue en {took} ms, redemandée toutes les {Math.Max(1, RebuildEvery.TotalMilliseconds):0} ms)");
        }
        else DepthRebuilt?.Invoke(new BookUpdateEvent(symbol, now, BookUpdateType.Change,
            Changes(r.LastBids, bids), Changes(r.LastAsks, asks)));
        // These dictionaries become the base for the next diff and for OnRebuildBbo, which edits
        // them in place, so BBO moves already published are not emitted again.
        r.LastBids = bids;
        r.LastAsks = asks;
        // Le serveur répond parfois à la seconde, parfois au bout de plusieurs : la queue qui le dit.
        if (took >= LateMs)
        {
            r.Late++;
            var now2 = Environment.TickCount64;
            // At most one late warning per 30 s; Late counts the late images folded into it.
            if (now2 - r.LateSaidAt >= 30_000)
            {
                _log.Log("warn", $"carnet par prix {symbol} : image tardive, reçue en {took} ms ({rows} trames, {bids.Count} prix bid et {asks.Count} prix ask) ; {r.Late} image(s) tardive(s) depuis le dernier point");
                r.Late = 0;
                r.LateSaidAt = now2;
            }
        }
        r.Images++;
        r.SpentMs += took;
        r.WorstMs = Math.Max(r.WorstMs, took);
        // Every 500 images a summary is logged; only the per-window counters are reset, while the
        // averages keep covering every image.
        if (r.Images % 500 == 0)
        {
            _log.Log("info", $"carnet par prix {symbol} reconstitué : " + Summary(r));
            r.Untagged = 0;
            r.Doubled = 0;
            r.Rows = 0;
        }
    }

    /// Les prix modifiés sont envoyés tels quels, les prix disparus à zéro.
    private static BookLevel[] Changes(Dictionary<long, BookLevel> before, Dictionary<long, BookLevel> after)
    {
        // BookLevel equality decides what counts as changed. Example: before {100: 5, 101: 3},
        // after {100: 6, 102: 1} gives 100 at 6, 102 at 1, then 101 at 0.
        var changes = new List<BookLevel>();
        foreach (var (key, level) in after)
            if (!before.TryGetValue(key, out var was) || was != level) changes.Add(level);
        foreach (var (key, level) in before)
            if (!after.ContainsKey(key)) changes.Add(level with { Size = 0, Orders = 0 });
        return changes.ToArray();
    }

    /// Le meilleur niveau bouge sans image du DOM pour autant : le mouvement passe dans les
    /// trames BBO du moment et l'image prend le relais à l'instantané suivant.
    private void OnRebuildBbo(Rebuild r, BboEvent b)
    {
        // Only applies on top of a published image; until then Handle sends the BBO to the
        // fallback.
        if (r.Full || r.LastBids is null || r.LastAsks is null) return;
        var (bids, asks) = (r.LastBids, r.LastAsks);
        var bidChanges = new List<BookLevel>();
        var askChanges = new List<BookLevel>();
        // A cleared side is ignored here; the next image settles it.
        if (b.HasBidUpdate && !b.BidCleared) MoveTop(true, b.BidPrice, b.BidSize ?? 0, b.BidOrders ?? 0);
        if (b.HasAskUpdate && !b.AskCleared) MoveTop(false, b.AskPrice, b.AskSize ?? 0, b.AskOrders ?? 0);
        if (bidChanges.Count + askChanges.Count > 0)
            DepthRebuilt?.Invoke(new BookUpdateEvent(r.Contract.Symbol, b.Time, BookUpdateType.Change,
                bidChanges.ToArray(), askChanges.ToArray()));

        // Niveau plus agressif : tout ce qu'il y avait au-dessus quitte l'image.
        void MoveTop(bool bid, double price, long size, int orders)
        {
            // A non-positive price or size is ignored.
            if (price <= 0 || size <= 0) return;
            var key = TickMath.ToTicks(price, r.Contract.TickSize);
            var (side, sideChanges, other, otherChanges) = bid
                ? (bids, bidChanges, asks, askChanges) : (asks, askChanges, bids, bidChanges);
            // On the bid side, levels above the new price are dropped; on the ask side, levels
            // below it. Example: bids at ticks 99 and 100, asks at 101 and 102; a bid at 101
            // removes ask 101 and adds bid 101.
            foreach (var k in side.Keys.Where(k => bid ? k > key : k < key).ToList())
            {
                sideChanges.Add(side[k] with { Size = 0, Orders = 0 }); side.Remove(k);
            }
            // The opposite side loses every level the new price reaches or crosses.
            foreach (var k in other.Keys.Where(k => bid ? k <= key : k >= key).ToList())
            {
                otherChanges.Add(other[k] with { Size = 0, Orders = 0 }); other.Remove(k);
            }
            var had = side.GetValueOrDefault(key);
            // A missing order count keeps the count the level already had.
            var now = new BookLevel(price, size, orders > 0 ? orders : had.Orders);
            // An identical level publishes nothing.
            if (had == now) return;
            side[key] = now;
            sideChanges.Add(now);
        }
    }

    /// Symbole d'une réponse : celui du message, sinon celui de l'étiquette d'abonnement.
    private static string? SymbolOf(IEnumerable<string> userMsg, string symbol)
    {
        if (symbol.Length > 0) return symbol;
        // Only the watched-book prefix is read here, so rebuild-tagged responses never resolve to
        // a symbol.
        var tagged = userMsg.FirstOrDefault(m => m.StartsWith(Tag, StringComparison.Ordinal));
        return tagged?.Substring(Tag.Length);
    }

    /// <summary>
    /// The two guarded OrderBook cases come before the general OrderBook case, which therefore only
    /// sees other update types.
    /// </summary>
    public void Handle(InboundMessage msg)
    {
        if (_disposed) return;
        switch (msg.Message)
        {
            case Renlarex.DepthByOrder d:
            {
                if (!_watched.TryGetValue(d.Symbol, out var w)) return;
                var now = Environment.TickCount64;
                // Per-symbol counts of what each message carried, printed in the partial-feed and
                // refresh logs.
                var received = _received.GetOrAdd(d.Symbol, _ => new Received());
                received.Add(d);
                // The loop stops at the shortest of the three required arrays; a missing side
                // counts as a bid, and any update type other than New or Change as a delete.
                for (var i = 0; i < d.UpdateType.Count && i < d.ExchangeOrderId.Count && i < d.DepthPrice.Count; i++)
                {
                    var bid = i >= d.TransactionType.Count
                        || d.TransactionType[i] == Renlarex.DepthByOrder.Types.TransactionType.Buy;
                    var size = i < d.DepthSize64.Count ? (long)d.DepthSize64[i] : i < d.DepthSize.Count ? d.DepthSize[i] : 0;
                    var kind = d.UpdateType[i] switch
                    {
                        Renlarex.DepthByOrder.Types.UpdateType.New => MboUpdateKind.New,
                        Renlarex.DepthByOrder.Types.UpdateType.Change => MboUpdateKind.Change,
                        _ => MboUpdateKind.Delete,
                    };
                    // A missing priority or sequence number is passed as 0.
                    w.Book.Apply(new MboUpdate(kind, bid, d.DepthPrice[i], size,
                            i < d.DepthOrderPriority.Count ? d.DepthOrderPriority[i] : 0, d.ExchangeOrderId[i]),
                        d.HasSequenceNumber ? d.SequenceNumber : 0, now);
                }
                // Logged once per symbol, the first time the book's stats report a partial feed.
                if (w.Book.Stats.Partial && _saidPartial.TryAdd(d.Symbol, true))
                    _log.Log("info", $"carnet ordre par ordre {d.Symbol} : flux partiel, le serveur n'envoie qu'une partie des mises à jour ; image rafraîchie toutes les {RefreshEvery.TotalSeconds:0} s ({w.Book.Diagnosis(now)} ; {received})");
                // Des ordres inconnus du carnet depuis la dernière image : on en redemande une.
                if (w.Book.UnknownSinceSync > 0
                    && now - _lastSnapshot.GetValueOrDefault(d.Symbol) > RefreshEvery.TotalMilliseconds)
                {
                    _log.Log("info", $"carnet ordre par ordre {d.Symbol} : image rafraîchie ({w.Book.UnknownSinceSync} ordres inconnus depuis la précédente, {received.Messages} messages reçus)");
                    // The diagnostic counts restart with the refresh, and Subscribe resets
                    // _lastSnapshot, so the next refresh waits another RefreshEvery.
                    _received[d.Symbol] = new Received();
                    Subscribe(w.Contract, w.Book, true);
                }
                return;
            }
            case Renlarex.OrderBook o when o.HasUpdateType && o.UpdateType == Renlarex.OrderBook.Types.UpdateType.NoBook:
            {
                // The server has no price book for this symbol: the rebuild, if any, must publish
                // its next image in full and the top-of-book fallback restarts.
                _noBook[o.Symbol] = true;
                _top.TryRemove(o.Symbol, out _);
                if (_rebuilds.TryGetValue(o.Symbol, out var r))
                {
                    r.Full = true;
                    r.LastBids = null;
                    r.LastAsks = null;
                }
                return;
            }
            case Renlarex.OrderBook o when o.HasUpdateType && o.UpdateType == Renlarex.OrderBook.Types.UpdateType.SnapshotImage:
            {
                // Leaving the rebuild is logged only if it had published images.
                if (_noBook.GetValueOrDefault(o.Symbol) && _rebuilds.TryGetValue(o.Symbol, out var stopped) && stopped.Images > 0)
                    _log.Log("info", $"carnet par prix {o.Symbol} : le serveur le sert de nouveau, reconstitution arrêtée ({Summary(stopped)})");
                _noBook[o.Symbol] = false;
                _top.TryRemove(o.Symbol, out _);
                if (_rebuilds.TryGetValue(o.Symbol, out var r))
                {
                    r.LastBids = null;
                    r.LastAsks = null;
                    r.Full = true;
                }
                return;
            }
            case Renlarex.OrderBook o:
            {
                // Only acts on a symbol marked as having no book that now receives at least one
                // level.
                if (!_noBook.GetValueOrDefault(o.Symbol) || o.BidPrice.Count + o.AskPrice.Count <= 0) return;
                _noBook[o.Symbol] = false;
                _top.TryRemove(o.Symbol, out _);
                if (_rebuilds.TryGetValue(o.Symbol, out var r))
                {
                    r.LastBids = null;
                    r.LastAsks = null;
                    r.Full = true;
                }
                _log.Log("info", "carnet par prix " + o.Symbol + " : le serveur l'envoie malgré son « pas de carnet » (Rang 2) ; image complète redemandée");
                DepthResumed?.Invoke(o.Symbol);
                return;
            }
            case Renlarex.BestBidOffer q:
            {
                // BBO only matters here while the server serves no price book.
                if (!_noBook.GetValueOrDefault(q.Symbol)) return;
                foreach (var e in MarketEventNormalizer.NormalizeAll(msg))
                    if (e is BboEvent b)
                    {
                        // A published, non-reset rebuilt image takes BBO moves; otherwise the
                        // fallback publishes the best bid and ask alone.
                        if (_rebuilds.TryGetValue(q.Symbol, out var r) && r.LastBids is not null && !r.Full)
                            OnRebuildBbo(r, b);
                        else
                            OnTopOfBook(b);
                    }
                return;
            }
            case ResponseDepthByOrderSnapshot s:
            {
                // Rebuild rows are claimed first; the rest can only go to a watched book.
                if (RebuildOf(s) is { } rebuild)
                {
                    OnRebuildRow(rebuild, s);
                    return;
                }
                var symbol = SymbolOf(s.UserMsg, s.Symbol);
                if (symbol is null || !_watched.TryGetValue(symbol, out var w)) return;
                if (s.HasDepthPrice && s.ExchangeOrderId.Count > 0)
                {
                    // The whole row uses one size field: the 64-bit list whenever it has any
                    // entries.
                    var sizes = s.DepthSize64.Count > 0
                        ? s.DepthSize64.Select(v => (long)v).ToList()
                        : s.DepthSize.Select(v => (long)v).ToList();
                    w.Book.AddSnapshotLevel(s.DepthSide == ResponseDepthByOrderSnapshot.Types.TransactionType.Buy,
                        s.DepthPrice, sizes, s.DepthOrderPriority, s.ExchangeOrderId,
                        s.HasSequenceNumber ? s.SequenceNumber : 0);
                }
                // Only the final row carries a response code, which ends the snapshot whether
                // accepted or refused.
                if (s.RpCode.Count == 0) return;
                _snapshotting.TryRemove(symbol, out _);
                if (s.RpCode[0] == "0")
                {
                    w.Book.EndSnapshot();
                    _log.Log("info", $"carnet ordre par ordre {symbol} : instantané reçu, {w.Book.Stats.Orders} ordres ({w.Book.SnapshotNote})");
                    return;
                }
                var why = string.Join(" ", s.RpCode);
                w.Book.Refuse(why);
                _log.Log("warn", $"carnet ordre par ordre {symbol} : refusé ({why})");
                return;
            }
            case ResponseDepthByOrderUpdates u:
            {
                // Only refusals matter; the symbol can only come from the watched-book prefix, so
                // refusals of rebuild subscriptions stop here without a log.
                if (u.RpCode.Count == 0 || u.RpCode[0] == "0") return;
                var symbol = SymbolOf(u.UserMsg, "");
                if (symbol is null || !_watched.TryGetValue(symbol, out var w)) return;
                var why = string.Join(" ", u.RpCode);
                w.Book.Refuse(why);
                _log.Log("warn", $"carnet ordre par ordre {symbol} : abonnement refusé ({why})");
                return;
            }
        }
    }

    /// Reconstitution à laquelle répond une trame d'image : par son étiquette, sinon par son
    /// symbole quand une image est attendue et qu'aucun instantané ordre par ordre n'est en cours.
    private Rebuild? RebuildOf(ResponseDepthByOrderSnapshot s)
    {
        // A rebuild-prefixed row goes to that rebuild, or nowhere if the symbol has since been
        // removed.
        var tagged = s.UserMsg.FirstOrDefault(m => m.StartsWith(RebuildTag, StringComparison.Ordinal));
        if (tagged is not null) return _rebuilds.GetValueOrDefault(tagged.Substring(RebuildTag.Length));
        // Rows tagged for a watched book, or without a symbol, are never claimed.
        if (s.UserMsg.Any(m => m.StartsWith(Tag, StringComparison.Ordinal)) || s.Symbol.Length == 0) return null;
        return _rebuilds.TryGetValue(s.Symbol, out var r) && r.Pending && !_snapshotting.ContainsKey(s.Symbol) ? r : null;
    }

    /// <summary>
    /// The flag is set first, so Handle returns early for any message that still arrives while the
    /// handlers are detached.
    /// </summary>
    public void Dispose()
    {
        _disposed = true;
        _rebuildTimer?.Dispose();
        _rebuilds.Clear();
        _top.Clear();
        _client.MessageReceived -= Handle;
        _client.SessionReady -= OnSessionReadyAsync;
        _watched.Clear();
    }

    /// Nouveau meilleur niveau d'un côté : l'ancien prix part à zéro s'il a changé, le nouveau est ajouté.
    internal static BookLevel? NextTop(BookLevel? had, bool present, bool cleared, double price, long size,
        int orders, List<BookLevel> changes)
    {
        // A side absent from the update keeps its level. Example: with 100 x 5 held, an update 100
        // x 7 emits only the new level, one at 99.75 x 4 emits 100 at 0 then 99.75 x 4, and a
        // cleared side emits 100 at 0 and returns null.
        if (!present) return had;
        BookLevel? next = !cleared && price > 0 && size > 0 ? new BookLevel(price, size, orders) : null;
        if (next == had) return had;
        if (had is { } was && was.Price != next?.Price) changes.Add(was with { Size = 0, Orders = 0 });
        if (next is { } level) changes.Add(level);
        return next;
    }

    /// <summary>
    /// Running counts of the arrays in depth-by-order messages for one watched symbol, replaced
    /// when a refresh snapshot is requested.
    /// </summary>
    private sealed class Received
    {
        public long Messages, Types, Sides, Prices, PreviousPrices, Sizes, Sizes64, Priorities, Ids, EmptyIds, Sequenced;

        public void Add(Renlarex.DepthByOrder d)
        {
            Messages++;
            Types += d.UpdateType.Count;
            Sides += d.TransactionType.Count;
            Prices += d.DepthPrice.Count;
            PreviousPrices += d.PrevDepthPrice.Count;
            Sizes += d.DepthSize.Count;
            Sizes64 += d.DepthSize64.Count;
            Priorities += d.DepthOrderPriority.Count;
            Ids += d.ExchangeOrderId.Count;
            foreach (var id in d.ExchangeOrderId)
                if (id.Length == 0) EmptyIds++;
            if (d.HasSequenceNumber) Sequenced++;
        }

        public override string ToString() =>
            $"{Messages} messages reçus du serveur ({Sequenced} numérotés) portant {Types} types, {Sides} côtés, {Prices} prix, {PreviousPrices} prix précédents, {Sizes64} tailles ({Sizes} à l'ancien format), {Priorities} rangs, {Ids} identifiants dont {EmptyIds} vides";
    }

    /// <summary>
    /// State of one symbol's rebuild, shared between RebuildDue on the timer and Handle; the clock
    /// fields are read and written with Interlocked.
    /// </summary>
    private sealed class Rebuild
    {
        public readonly ContractInfo Contract;
        public volatile bool Pending;
        /// <summary>
        /// Tick count of the last image request; 0 means none since creation or the last session.
        /// </summary>
        public long AskedAt = 0;
        public volatile bool Subscribed;
        /// <summary>
        /// True until the first image after creation or a reset is published, forcing a full
        /// snapshot instead of a diff.
        /// </summary>
        public volatile bool Full = true;
        public Dictionary<string, (bool Bid, double Price, long Size)> Incoming =
            new(StringComparer.Ordinal);                     // image en cours de lecture
        public Dictionary<long, BookLevel>? LastBids, LastAsks; // dernière image publiée
        public long Images, Rows, Orders, SpentMs, WorstMs, Untagged, Doubled;
        /// <summary>
        /// Last refusal reason, null once an image is accepted; it blocks requests for 30 s and
        /// makes IsRebuilt false.
        /// </summary>
        public string? Refused;
        public bool SaidLate;
        public long LastRowAt;   // dernière trame reçue : distingue l'image perdue de l'image lente
        public long ImageRows;   // trames comptées pour l'image en cours
        public long Late;        // images au-delà du seuil depuis le dernier point
        public long LateSaidAt;
        public long DoneAt;      // fin de la dernière image : l'espacement demandé court à partir d'elle
        /// <summary>
        /// Receive time of the last finished image, used by Due to space the next request.
        /// </summary>
        public long LastTookMs;
        public Rebuild(ContractInfo contract) => Contract = contract;
    }
}
