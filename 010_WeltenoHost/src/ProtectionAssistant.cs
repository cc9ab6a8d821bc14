/*
 * Keeps one stop/target exit pair per account-and-symbol key, driven by market ticks and fill
 * reports. OnMarket builds a rolling price window per symbol, and OnFill totals filled quantity
 * per basket. EvaluateAsync runs one evaluation at a time per key through Step, which reads the
 * account through IProtectionExecution. Step then cleans up, adjusts an existing pair, recovers a
 * pair from a saved intent or from resting orders, or plans and places a new pair from the window.
 * Pairs, intents and cycle counters are rewritten as JSON to the local store on every change and
 * reloaded by the constructor; windows, fills, status and busy flags live only in memory under the
 * single lock.
 */
using System.Text.Json;

using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>Machine d'état de l'assistant SL/TP : une paire stop/objectif par position, une seule
/// instance, synchronisée. Il ne décide jamais à partir d'une position ou d'une protection qu'il
/// n'a pas lue au compte dans l'état Ready.
/// Stop écarté de l'extrême de la fenêtre de prix ; objectif pris sur l'extrême opposé, jamais
/// plus près du prix moyen que la distance mini ; niveau déjà franchi ⇒ sortie au marché.</summary>
public sealed class ProtectionAssistant
{
    /// <summary>
    /// Keys in the local store under which the three persisted dictionaries are written whole.
    /// </summary>
    private const string PairsKey = "assistant.pairs";
    private const string IntentsKey = "assistant.intents";
    private const string CyclesKey = "assistant.cycles";

    /// <summary>
    /// A window whose last tick is older than this many seconds is refused by ValidWindow.
    /// </summary>
    public static readonly TimeSpan Freshness = TimeSpan.FromSeconds(3);
    /// <summary>
    /// A gap between ticks longer than this restarts the window from empty.
    /// </summary>
    public static readonly TimeSpan Continuity = TimeSpan.FromSeconds(30);
    /// <summary>
    /// How long an unconfirmed intent blocks a new placement before Step decides what to do with
    /// it.
    /// </summary>
    public static readonly TimeSpan IntentTimeout = TimeSpan.FromSeconds(15);

    private readonly IProtectionExecution _execution;
    private readonly LocalStore _store;
    private readonly ILogSink _log;
    private readonly Action<string> _notify;
    private readonly Func<DateTimeOffset> _clock;
    /// <summary>
    /// These three dictionaries are loaded from the store in the constructor and written back after
    /// each change.
    /// </summary>
    private readonly Dictionary<string, ProtectionPair> _pairs;
    private readonly Dictionary<string, ProtectionIntent> _intents;
    private readonly Dictionary<string, int> _cycles;
    private readonly Dictionary<string, Window> _windows = new();
    private readonly Dictionary<string, long> _filledByBasket = new();
    private readonly Dictionary<string, string> _status = new();
    /// <summary>
    /// _busy marks keys with an evaluation loop running; _again asks that loop for one more pass
    /// instead of starting a second one.
    /// </summary>
    private readonly HashSet<string> _busy = new();
    private readonly HashSet<string> _again = new();
    /// <summary>
    /// Fill keys already counted, so a replayed fill does not raise a basket total twice.
    /// </summary>
    private readonly HashSet<string> _seenFills = new();
    private readonly object _gate = new();

    public TradingSettings Settings { get; set; } = new();

    public ProtectionAssistant(IProtectionExecution execution, LocalStore store, ILogSink log, Action<string> notify, Func<DateTimeOffset>? clock = null)
    {
        _execution = execution;
        _store = store;
        _log = log;
        _notify = notify;
        // Every time comparison goes through _clock; without an injected clock it reads UTC wall
        // time.
        _clock = clock ?? (() => DateTimeOffset.UtcNow);
        _pairs = Read<ProtectionPair>(PairsKey);
        _intents = Read<ProtectionIntent>(IntentsKey);
        _cycles = Read<int>(CyclesKey);
    }

    /// <summary>
    /// For example, Key("A1", "ES") gives "A1|ES", which indexes pairs, intents, cycles, status and
    /// busy flags.
    /// </summary>
    public static string Key(string account, string symbol) => account + "|" + symbol;

    /// <summary>
    /// Returns a copy taken under the lock, so callers can enumerate it while evaluations keep
    /// changing _pairs.
    /// </summary>
    public IReadOnlyDictionary<string, ProtectionPair> Pairs
    { get { lock (_gate) return new Dictionary<string, ProtectionPair>(_pairs); } }

    public string StatusOf(string account, string symbol)
    { lock (_gate) return _status.GetValueOrDefault(Key(account, symbol), "inactif"); }

    public void OnMarket(string symbol, double? last, bool quoteOnly)
    {
        var now = _clock();
        lock (_gate)
        {
            if (!_windows.TryGetValue(symbol, out var window))
                _windows[symbol] = window = new Window { Contract = symbol };
            // A valid trade price replaces Last. A quote-only update without one re-adds the
            // previous Last as a new point, which keeps the window continuous; with no Last yet it
            // is ignored.
            if (last is double price && double.IsFinite(price) && price > 0) window.Last = price;
            else if (!quoteOnly || window.Last is null) return;
            var lastValue = window.Last!.Value;
            // A gap above Continuity, or a clock that moved backwards, clears the points and
            // Start, so the window must again cover its full duration.
            if (window.LastAt is DateTimeOffset previous && (now - previous > Continuity || now < previous))
            {
                window.Points.Clear();
                window.Start = null;
            }
            window.Start ??= now;
            window.LastAt = now;
            window.Points.Add((now, lastValue));
            // Trimming keeps at least 10 s of points: a setting of 60 drops points older than 60
            // s, while a setting of 5 still keeps 10 s. Start is not moved by trimming, so it
            // measures unbroken coverage.
            var cutoff = now - TimeSpan.FromSeconds(Math.Max(10, Settings.AssistantWindowSeconds));
            var drop = 0;
            while (drop < window.Points.Count && window.Points[drop].At < cutoff) drop++;
            if (drop > 0) window.Points.RemoveRange(0, drop);
        }
    }

    /// <summary>Jette la fenêtre d'un contrat : au prochain tick, l'évaluation attend un range
    /// neuf au lieu de poser un niveau sur un prix pris l'instant d'avant.</summary>
    public void InvalidateWindow(string symbol)
    {
        // With the entry gone, the next OnMarket creates a window with a fresh Start, and
        // ValidWindow refuses it until the full duration has passed again.
        lock (_gate) _windows.Remove(symbol);
    }

    public void OnFill(string? basket, long quantity, string? key = null)
    {
        // Fills without a basket cannot be tied to a leg and are dropped.
        if (string.IsNullOrEmpty(basket)) return;
        lock (_gate)
        {
            // Un fill peut être relu : il ne compte qu'une fois sous une clé stable.
            if (key is not null && !_seenFills.Add(key)) return;
            // With a null key, the fill is added every time it is reported.
            _filledByBasket[basket!] = _filledByBasket.GetValueOrDefault(basket!) + quantity;
        }
    }

    /// <summary>Fenêtre exploitable : plus bas, plus haut et dernier prix.</summary>
    private (double low, double high, double last)? ValidWindow(string symbol, out string reason)
    {
        // Returns null with a readable reason when there is no window, no point, a stale last
        // tick, or too little coverage; the reason ends up in the status text.
        var now = _clock();
        lock (_gate)
        {
            if (!_windows.TryGetValue(symbol, out var window) || window.Points.Count == 0 || window.Start is null || window.LastAt is null)
            { reason = "pas encore de prix"; return null; }
            if (now - window.LastAt.Value > Freshness)
            { reason = $"prix vieux de {(now - window.LastAt.Value).TotalSeconds:0} s"; return null; }
            var span = now - window.Start.Value;
            var required = TimeSpan.FromSeconds(Settings.AssistantWindowSeconds);
            // For example, a 30 s setting with Start 12 s ago yields "fenêtre en cours de
            // constitution (12 / 30 s)".
            if (span < required) { reason = $"fenêtre en cours de constitution ({span.TotalSeconds:0} / {required.TotalSeconds:0} s)"; return null; }
            var low = double.MaxValue;
            var high = double.MinValue;
            // Low and high are scanned over the kept points; the returned last is window.Last,
            // which equals the newest point's value.
            foreach (var (_, value) in window.Points)
            {
                if (value < low) low = value;
                if (value > high) high = value;
            }
            reason = "";
            return (low, high, window.Last!.Value);
        }
    }

    /// <summary>Calcule stop et objectif. Stop écarté de l'extrême de la fenêtre ; objectif pris
    /// sur l'extrême opposé, jamais plus près du prix moyen que la distance mini.</summary>
    public static (double stop, double target) Plan(bool isLong, double avg, double low, double high, double tick, double stopPoints, double targetPoints, double minTargetPoints)
    {
        // Long example: avg 100, low 98, high 103, stop 1, target 0.5, minimum 2, tick 0.25. The
        // stop is 97, the ceiling 102.5 and the floor 102 after rounding, so the target is 102.5.
        // The stop is not rounded here; Step rounds both levels.
        if (isLong)
        {
            var stop = low - stopPoints;
            var ceiling = high - targetPoints;
            var floor = TickMath.RoundUp(avg + minTargetPoints, tick);
            return (stop, Math.Max(ceiling, floor));
        }
        else
        {
            // A short mirrors the long case: the stop sits above the high, and the target takes
            // the lower of low+targetPoints and the tick-rounded avg−minimum.
            var stop = high + stopPoints;
            var floor = low + targetPoints;
            var ceiling = TickMath.RoundDown(avg - minTargetPoints, tick);
            return (stop, Math.Min(floor, ceiling));
        }
    }

    public async Task EvaluateAsync(string account, string symbol)
    {
        var key = Key(account, symbol);
        // If an evaluation for this key is already running, the call only flags a rerun and
        // returns at once; the running loop performs that pass.
        lock (_gate) { if (!_busy.Add(key)) { _again.Add(key); return; } }
        var repeat = true;
        try
        {
            while (repeat)
            {
                // The flag is cleared before Step, so a request arriving during Step (or added by
                // Step itself) causes another pass.
                lock (_gate) _again.Remove(key);
                // A refusal only updates the status. Other errors are also logged, and the loop
                // continues to its repeat check; OutOfMemoryException escapes.
                try { await Step(account, symbol); }
                catch (TradingRefusedException ex) { Status(key, "refus : " + ex.Message); }
                catch (Exception ex) when (ex is not OutOfMemoryException)
                {
                    Status(key, "erreur : " + ex.Message);
                    _log.Log("warn", $"assistant {symbol} : {ex}");
                }
                // Checking the flag and releasing _busy happen under one lock, so a caller cannot
                // flag a rerun after the last check and be lost.
                lock (_gate) { repeat = _again.Contains(key); if (!repeat) _busy.Remove(key); }
            }
        }
        finally { lock (_gate) if (repeat) _busy.Remove(key); }
    }

    /// <summary>
    /// Handles one pass for one key. It never decides without a Ready context, and each branch sets
    /// a status.
    /// </summary>
    private async Task Step(string account, string symbol)
    {
        var key = Key(account, symbol);
        var ctx = _execution.Read(account, symbol);
        if (ctx is null || !ctx.Ready) { Status(key, "suspendu : compte ou contrat non synchronisé"); return; }
        var pair = GetPair(key);
        // A leg counts as present only if a working order with the pair's basket still has
        // remaining quantity.
        var stop = pair is null ? null : ctx.Orders.FirstOrDefault(o => o.BasketId == pair.StopBasket && o.Remaining > 0);
        var target = pair is null ? null : ctx.Orders.FirstOrDefault(o => o.BasketId == pair.TargetBasket && o.Remaining > 0);

        if (ctx.Net == 0)
        {
            if (pair is null) { Status(key, Settings.Assistant ? "à plat : prêt pour une prochaine entrée" : "désarmé"); return; }
            // Flat with a known pair: cancel both legs before forgetting the pair.
            await CancelLegs(account, stop, target);
            // Une annulation refusée ne lâche pas les jambes : la paire reste suivie, le
            // prochain relevé rejoue.
            if (stop is null && target is null) { RemovePair(key); Status(key, "à plat : sorties retirées"); }
            else Status(key, "à plat : retrait des sorties en cours");
            return;
        }
        if (!Settings.Assistant)
        {
            // Assistant coupé : on ne retire rien — une paire posée doit pouvoir jouer seule,
            // et une position orpheline au moins se voit.
            Status(key, pair is null ? "désarmé : position non protégée" : "désarmé : paire conservée telle quelle");
            return;
        }
        var long_ = ctx.Net > 0;
        var size = Math.Abs(ctx.Net);
        var exitSide = long_ ? OrderSide.Sell : OrderSide.Buy;

        if (pair is not null)
        {
            // A missing leg whose basket has recorded fills means an exit executed. The other leg
            // is cancelled, the pair dropped, and a rerun protects any residual position. && binds
            // tighter than ||.
            if (stop is null && Filled(pair.StopBasket) > 0 || target is null && Filled(pair.TargetBasket) > 0)
            {
                await CancelLegs(account, stop, target);
                RemovePair(key);
                Status(key, "cycle terminé par une sortie : nouvelle protection à calculer");
                lock (_gate) _again.Add(key);
                return;
            }
            // The position changed side. The pair is dropped only once no leg remains, so an
            // unfinished cancel is retried on the next pass.
            if (pair.Long != long_)
            {
                await CancelLegs(account, stop, target);
                if (stop is null && target is null) { RemovePair(key); lock (_gate) _again.Add(key); }
                Status(key, "retournement : anciennes sorties retirées");
                return;
            }
            if (stop is not null && target is not null)
            {
                // Paire complète : on l'ajuste, on n'en pose jamais une deuxième. Les niveaux
                // sont ceux des ordres au compte.
                var adopted = pair with { StopPrice = stop.Level ?? pair.StopPrice, TargetPrice = target.Level ?? pair.TargetPrice };
                // Resting quantities follow the current position size, so a partial fill or an
                // add-on resizes both legs.
                if (stop.Remaining != size) await _execution.ModifyQuantityAsync(account, stop.BasketId, size);
                if (target.Remaining != size) await _execution.ModifyQuantityAsync(account, target.BasketId, size);
                SavePair(key, adopted with { Quantity = size });
                Status(key, $"protégé : SL {Format.Price(adopted.StopPrice, ctx.Tick)} / TP {Format.Price(adopted.TargetPrice, ctx.Tick)} × {size}");
                return;
            }
            // Paire incomplète : on retire ce qui reste et on repart proprement.
            await CancelLegs(account, stop, target);
            RemovePair(key);
            // Execution continues below in the same pass, so a new pair can be placed at once.
            Status(key, "paire incomplète : réparation");
        }

        // Mémoire d'intention : peut annoncer une paire déjà posée mais pas encore vue
        // au compte.
        var intent = GetIntent(key);
        if (intent is not null)
        {
            // A confirmed match turns the intent into a pair, with no new orders placed.
            var adopted = Adopt(ctx, key, intent);
            if (adopted is not null) { RemoveIntent(key); SavePair(key, adopted); Status(key, "paire retrouvée après une création incertaine"); return; }
            if (_clock() - intent.At < IntentTimeout) { Status(key, "création en attente de confirmation"); return; }
            // After the timeout, the intent is dropped only if neither of its baskets shows a
            // fill; otherwise placement stops and waits for a manual check.
            if (Filled(intent.StopBasket ?? "") == 0 && Filled(intent.TargetBasket ?? "") == 0) RemoveIntent(key);
            else { Status(key, "création incertaine : sortie exécutée sans paire reconnue, vérification manuelle"); return; }
        }

        // Candidate exits are resting stop-market or limit orders on the closing side, whoever
        // placed them.
        var orphans = ctx.Orders.Where(o => o.Remaining > 0 && o.Side == exitSide && (o.Kind == OrderKind.StopMarket || o.Kind == OrderKind.Limit)).ToList();
        if (orphans.Count == 2 && orphans.Count(o => o.Kind == OrderKind.StopMarket) == 1)
        {
            // Exactement une jambe de chaque genre : la paire existe déjà au compte, on
            // l'adopte telle quelle.
            var s = orphans.First(o => o.Kind == OrderKind.StopMarket);
            var t = orphans.First(o => o.Kind == OrderKind.Limit);
            // Missing levels are stored as 0. The rerun then goes through the complete-pair
            // branch, which adopts the account levels and resizes the quantities.
            var adopted = new ProtectionPair(account, symbol, NextCycle(key), long_, size, s.BasketId, t.BasketId, s.Level ?? 0, t.Level ?? 0);
            SavePair(key, adopted);
            Status(key, "paire existante adoptée");
            lock (_gate) _again.Add(key);
            return;
        }
        // Any other combination of exit orders blocks placement, so that orders are not
        // duplicated.
        if (orphans.Count > 0) { Status(key, $"suspendu : {orphans.Count} sortie(s) non reconnue(s), aucune paire choisie"); return; }

        // Written as !(AvgPrice > 0) so that NaN is also rejected.
        if (!(ctx.AvgPrice > 0) || !double.IsFinite(ctx.AvgPrice)) { Status(key, "suspendu : prix moyen de la position inconnu"); return; }
        if (ValidWindow(symbol, out var reason) is not var (low, high, last)) { Status(key, $"en attente : {reason}"); return; }
        // The negated comparisons also catch NaN values in the window.
        if (!(low <= high) || !(low > 0 && last > 0)) { Status(key, "suspendu : range incohérent"); return; }

        var (rawStop, rawTarget) = Plan(long_, ctx.AvgPrice, low, high, ctx.Tick, Settings.AssistantStopPoints, Settings.AssistantTargetPoints, Settings.AssistantMinTargetPoints);
        var stopPrice = TickMath.RoundToTick(rawStop, ctx.Tick);
        var targetPrice = TickMath.RoundToTick(rawTarget, ctx.Tick);
        // Rounding or settings can make the levels meet or invert; in that case nothing is placed.
        if (long_ ? stopPrice >= targetPrice : stopPrice <= targetPrice) { Status(key, "suspendu : niveaux incohérents (stop et objectif inversés)"); return; }

        // Position relue : si elle a changé pendant le calcul, la paire se recalcule.
        var verify = _execution.Read(account, symbol);
        // Exact comparison of the two reads; any change restarts the pass through _again.
        if (verify is null || verify.Net != ctx.Net || verify.AvgPrice != ctx.AvgPrice) { lock (_gate) _again.Add(key); return; }

        // Long example with stop 97 and target 102.5: a last price of 96.75 gives "stop", so the
        // position is closed at market instead of placing levels already passed.
        var crossed = long_ ? (last <= stopPrice ? "stop" : last >= targetPrice ? "objectif" : null)
                            : (last >= stopPrice ? "stop" : last <= targetPrice ? "objectif" : null);
        if (crossed is not null)
        {
            await _execution.CloseAsync(account, symbol, exitSide, size);
            _notify(Lang.T($"Assistant SL/TP : {Lang.T(crossed)} déjà franchi ({Format.Price(last, ctx.Tick)}), position {symbol} fermée au marché."));
            Status(key, $"fermée : {crossed} déjà franchi");
            return;
        }

        var cycle = NextCycle(key);
        var intentId = Guid.NewGuid().ToString("N");
        // The intent is saved before any order is sent. If placement is interrupted, the next pass
        // can find the orders through Adopt or wait for them.
        var pending = new ProtectionIntent(intentId, account, symbol, cycle, long_, size, stopPrice, targetPrice, _clock(), null, null);
        SaveIntent(key, pending);
        var stopBasket = await _execution.PlaceExitAsync(account, symbol, exitSide, OrderKind.StopMarket, size, stopPrice);
        // Once the stop basket is known, Adopt matches that leg by basket instead of by price.
        SaveIntent(key, pending with { StopBasket = stopBasket });
        var targetBasket = await _execution.PlaceExitAsync(account, symbol, exitSide, OrderKind.Limit, size, targetPrice);
        // The intent is removed and the pair saved only after both placements have returned; an
        // exception leaves the intent in place for recovery.
        RemoveIntent(key);
        SavePair(key, new ProtectionPair(account, symbol, cycle, long_, size, stopBasket, targetBasket, stopPrice, targetPrice));
        _notify(Lang.T($"Assistant SL/TP : {symbol} {(long_ ? "long" : "short")} ×{size} protégé, SL {Format.Price(stopPrice, ctx.Tick)} / TP {Format.Price(targetPrice, ctx.Tick)}."));
        Status(key, $"protégé : SL {Format.Price(stopPrice, ctx.Tick)} / TP {Format.Price(targetPrice, ctx.Tick)} × {size}");
    }

    private async Task CancelLegs(string account, WorkingOrder? stop, WorkingOrder? target)
    {
        // Cancels run one after the other, stop first; an exception stops the second cancel and
        // reaches EvaluateAsync.
        if (stop is not null) await _execution.CancelAsync(account, stop.BasketId);
        if (target is not null) await _execution.CancelAsync(account, target.BasketId);
    }

    private static ProtectionPair? Adopt(ProtectionContext ctx, string key, ProtectionIntent intent)
    {
        var side = intent.Long ? OrderSide.Sell : OrderSide.Buy;
        // Matches by basket when the intent knows it, otherwise by level within half a tick. With
        // tick 0.25, a level of 101.9 matches 102, since 0.1 < 0.125. A missing level becomes NaN
        // and never matches by price.
        WorkingOrder? Find(OrderKind kind, double price, string? basket) =>
            ctx.Orders.FirstOrDefault(o => o.Remaining > 0 && o.Side == side && o.Kind == kind &&
                (basket is not null ? o.BasketId == basket : Math.Abs((o.Level ?? double.NaN) - price) < ctx.Tick / 2));

        var stop = Find(OrderKind.StopMarket, intent.StopPrice, intent.StopBasket);
        var target = Find(OrderKind.Limit, intent.TargetPrice, intent.TargetBasket);
        // Both legs must be found, and the account levels take precedence over the intended ones.
        return stop is null || target is null ? null
            : new ProtectionPair(intent.Account, intent.Symbol, intent.Cycle, intent.Long, intent.Quantity,
                stop.BasketId, target.BasketId, stop.Level ?? intent.StopPrice, target.Level ?? intent.TargetPrice);
    }

    private long Filled(string basket) { lock (_gate) return _filledByBasket.GetValueOrDefault(basket); }
    private ProtectionPair? GetPair(string key) { lock (_gate) return _pairs.GetValueOrDefault(key); }
    private ProtectionIntent? GetIntent(string key) { lock (_gate) return _intents.GetValueOrDefault(key); }
    /// <summary>
    /// Each change rewrites the whole dictionary under the lock, so memory and store change
    /// together.
    /// </summary>
    private void SavePair(string key, ProtectionPair pair) { lock (_gate) { _pairs[key] = pair; Write(PairsKey, _pairs); } }
    private void RemovePair(string key) { lock (_gate) { if (_pairs.Remove(key)) Write(PairsKey, _pairs); } }
    private void SaveIntent(string key, ProtectionIntent intent) { lock (_gate) { _intents[key] = intent; Write(IntentsKey, _intents); } }
    private void RemoveIntent(string key) { lock (_gate) { if (_intents.Remove(key)) Write(IntentsKey, _intents); } }
    /// <summary>
    /// The counter starts from 0, so the first cycle for a key is 1; it is saved before being
    /// returned.
    /// </summary>
    private int NextCycle(string key) { lock (_gate) { var value = _cycles.GetValueOrDefault(key) + 1; _cycles[key] = value; Write(CyclesKey, _cycles); return value; } }

    private void Status(string key, string text)
    {
        var changed = false;
        // Only a changed text is logged, so repeated passes with the same outcome leave a single
        // log line.
        lock (_gate) { changed = _status.GetValueOrDefault(key) != text; _status[key] = text; }
        if (changed) _log.Log("info", "assistant " + key + " : " + text);
    }

    /// <summary>
    /// Rolling price window for one symbol: Start marks the beginning of unbroken coverage, LastAt
    /// the latest tick, and Points the kept ticks in arrival order.
    /// </summary>
    private sealed class Window { public DateTimeOffset? Start; public DateTimeOffset? LastAt; public double? Last; public readonly List<(DateTimeOffset At, double Value)> Points = new(); public string Contract = ""; }

    // Chaque état vit sous sa clé (valeur JSON) dans le magasin local. Une lecture absente ou
    // indéchiffrable commence l'état vide.
    private Dictionary<string, T> Read<T>(string key)
    {
        // A missing value becomes "null", which deserializes to null and then to an empty
        // dictionary; only JsonException is caught.
        try { return JsonSerializer.Deserialize<Dictionary<string, T>>(_store.Get(key) ?? "null") ?? new(); }
        catch (JsonException) { return new(); }
    }

    /// <summary>
    /// The whole dictionary is serialized as one JSON value under its key.
    /// </summary>
    private void Write<T>(string key, Dictionary<string, T> value) =>
        _store.Set(key, JsonSerializer.Serialize(value));
}
