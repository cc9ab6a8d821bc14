/*
 * Keeps a lock-guarded, in-memory picture of trading accounts built from broker stream messages:
 * working orders by basket id, positions by account and symbol, account metrics, risk fields, day
 * P&L and a capped list of fills. The Apply overloads and the SetOrder, EndOrder, AddFill,
 * SetPosition and SetAccount entry points update these maps under one shared gate, and most of
 * them also journal the raw event. Signaled cues are raised for live changes, never for snapshot
 * replays. Fill rows that carry both a transaction instant and a wall-clock date and time teach an
 * offset, which Fills and FlatPrice use to place rows that lack the instant. Completed baskets are
 * remembered so late live updates cannot reopen them until a snapshot re-establishes them, and day
 * P&L resets recapture the commission baseline that DayCommission subtracts.
 */
namespace Welteno.MarketData.Trading;

using System.Globalization;
using Google.Protobuf;
using Rith = Renlarex;

/// <summary>Latest known state of the account streams.</summary>
public sealed class TradingBook
{
    /// <summary>
    /// Single lock over every collection and counter below; the public methods and the
    /// WallClockOffset and FillCount getters take it, and the private helpers AddFill, LearnOffset,
    /// NoteDayReset and Resolve run only inside it.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Working orders keyed by basket id; a basket leaves on a completion, Forget, EndOrder,
    /// ClearOrders or a terminal exchange snapshot.
    /// </summary>
    private readonly Dictionary<string, WorkingOrder> _orders = [];
    /// <summary>
    /// Entries here are overwritten but never removed, so a flattened position stays with Net 0.
    /// </summary>
    private readonly Dictionary<(string Account, string Symbol), PositionInfo> _positions = [];
    /// <summary>
    /// An account is absent until an update carries a parseable day P&amp;L, which DayPnl then
    /// reports as null.
    /// </summary>
    private readonly Dictionary<string, double> _accountDayPnl = [];
    /// <summary>
    /// Fills in arrival order, trimmed from the head past MaxFills; _fillIds mirrors their Id
    /// values for duplicate detection.
    /// </summary>
    private readonly List<FillInfo> _fills = [];
    private readonly HashSet<string> _fillIds = [];
    private const int MaxFills = 20000;
    /// <summary>
    /// Each account update fills only the values it carries and keeps the others from the previous
    /// record.
    /// </summary>
    private readonly Dictionary<string, AccountMetrics> _metrics = [];
    /// <summary>
    /// Risk fields per account as name/value text, merged field by field from AccountRisk.Read.
    /// </summary>
    private readonly Dictionary<string, Dictionary<string, string>> _risk = [];
    /// <summary>
    /// Per-account commission baseline and the session it was captured for; DayCommission reports
    /// the broker total minus Base.
    /// </summary>
    private readonly Dictionary<string, (double Base, DateTimeOffset? Session)> _commissionBase = [];
    /// <summary>
    /// Baskets already seen as working: the first live add of a parentless basket raises Placed,
    /// and snapshots pre-mark baskets so replays stay silent.
    /// </summary>
    private readonly HashSet<string> _announced = [];
    /// <summary>
    /// Basket to Environment.TickCount64 at the user's modification request; a terms change within
    /// 30000 ms consumes the entry and raises Modified.
    /// </summary>
    private readonly Dictionary<string, long> _requestedModifications = [];
    /// <summary>
    /// Trailing distances in ticks from NoteTrailing, reused when a later notification or order
    /// carries no positive trail.
    /// </summary>
    private readonly Dictionary<string, int> _trails = [];

    /// <summary>
    /// Offset from the producer wall-clock stamps (fill date/time) to the transaction
    /// instants, learned from rows carrying both.
    /// </summary>
    private TimeSpan? _wallOffset;
    /// <summary>
    /// Bumped each time LearnOffset adopts a different offset, so FillCount changes even when the
    /// number of fills does not.
    /// </summary>
    private int _offsetVersion;
    /// <summary>
    /// Instant at which NoteDayReset saw each account restart its day; DayStart uses it only when
    /// it is later than the session start.
    /// </summary>
    private readonly Dictionary<string, DateTimeOffset> _dayReset = [];
    /// <summary>Baskets completed this session: later live updates must not reopen them.</summary>
    private readonly HashSet<string> _completed = [];

    /// <summary>Order outcome signals, for optional UI cues.</summary>
    public event Action<OrderSignal>? Signaled;
    /// <summary>Wall-clock source, injectable for deterministic tests.</summary>
    public Func<DateTimeOffset> Clock { get; set; } = () => DateTimeOffset.UtcNow;

    /// <summary>Raw events (order/execution notifications), for the post-mortem journal.</summary>
    public event Action<JournalEvent>? Journaled;

    /// <summary>
    /// Returns a copy, so the caller can read it outside the lock; an unknown account yields an
    /// empty dictionary.
    /// </summary>
    public IReadOnlyDictionary<string, string> Risk(string account)
    {
        lock (_gate)
        {
            return _risk.TryGetValue(account, out var risk) ? new Dictionary<string, string>(risk) : [];
        }
    }

    /// <summary>
    /// Empty account ids are dropped before locking; fields the message omits keep their earlier
    /// values because entries are only overwritten, never cleared.
    /// </summary>
    public void ApplyRisk(string account, IMessage message)
    {
        if (string.IsNullOrEmpty(account))
        {
            return;
        }
        lock (_gate)
        {
            if (!_risk.TryGetValue(account, out var risk))
            {
                _risk[account] = risk = [];
            }
            foreach (var (field, value) in AccountRisk.Read(message))
            {
                risk[field] = value;
            }
        }
    }

    /// <summary>
    /// An unknown account gets metrics with all three values null rather than a null result.
    /// </summary>
    public AccountMetrics Metrics(string account)
    {
        lock (_gate)
        {
            return _metrics.GetValueOrDefault(account) ?? new AccountMetrics(null, null, null);
        }
    }

    /// <summary>
    /// The filtered list is materialised under the lock, so the caller holds a stable copy.
    /// </summary>
    public IReadOnlyList<WorkingOrder> Orders(string account)
    {
        lock (_gate)
        {
            return _orders.Values.Where(o => o.Account == account).ToList();
        }
    }

    public IReadOnlyList<PositionInfo> Positions(string account)
    {
        lock (_gate)
        {
            return _positions.Values.Where(p => p.Account == account).ToList();
        }
    }

    /// <summary>
    /// Null when nothing has been recorded for this account and symbol pair.
    /// </summary>
    public PositionInfo? Position(string account, string symbol)
    {
        lock (_gate)
        {
            return _positions.GetValueOrDefault((account, symbol));
        }
    }

    /// <summary>The account's fills in execution order, wall-clock stamps resolved where possible.</summary>
    public IReadOnlyList<FillInfo> Fills(string account)
    {
        // Each fill passes through Resolve before sorting, so ordering uses corrected instants;
        // ties on SortKey fall back to the wall-clock stamp, with stampless rows first.
        lock (_gate)
        {
            return _fills.Where(f => f.Account == account).Select(Resolve)
                .OrderBy(f => f.SortKey).ThenBy(f => f.WallClock ?? DateTime.MinValue).ToList();
        }
    }

    /// <summary>Places an unreliable fill at its wall-clock stamp shifted by the learned offset.</summary>
    private FillInfo Resolve(FillInfo fill)
        => !fill.Reliable && fill.WallClock is { } wall && _wallOffset is { } offset
            ? fill with { At = new DateTimeOffset(DateTime.SpecifyKind(wall + offset, DateTimeKind.Utc)), Reliable = true }
            : fill;

    /// <summary>
    /// Null until a row with both a source instant and a parseable wall stamp has been seen.
    /// </summary>
    public TimeSpan? WallClockOffset
    {
        get
        {
            lock (_gate)
            {
                return _wallOffset;
            }
        }
    }

    /// <summary>A change stamp: moves with the stored fills and with each relearned wall-clock offset.</summary>
    public int FillCount
    {
        get
        {
            lock (_gate)
            {
                // Scaling the version by 1000003 keeps an offset change far larger than any count
                // change the 20000-row cap allows; for example 150 fills at version 2 give
                // 2000156.
                return _fills.Count + _offsetVersion * 1000003;
            }
        }
    }

    /// <summary>
    /// French display labels for the journal; any transaction type other than buy or sell gives an
    /// empty string.
    /// </summary>
    private static string SideOf(Rith.WeltenoOrderNotification.Types.TransactionType type) => type switch
    {
        Rith.WeltenoOrderNotification.Types.TransactionType.Buy => "Achat",
        Rith.WeltenoOrderNotification.Types.TransactionType.Sell => "Vente",
        _ => "",
    };

    /// <summary>
    /// Same labelling for exchange notifications.
    /// </summary>
    private static string SideOf(Rith.ExchangeOrderNotification.Types.TransactionType type) => type switch
    {
        Rith.ExchangeOrderNotification.Types.TransactionType.Buy => "Achat",
        Rith.ExchangeOrderNotification.Types.TransactionType.Sell => "Vente",
        _ => "",
    };

    /// <summary>A message's own instant, or now when it carries none.</summary>
    private static DateTimeOffset MessageTime(int ssboe, int usecs)
        => ssboe <= 0 ? DateTimeOffset.UtcNow : DateTimeOffset.FromUnixTimeSeconds(ssboe).AddTicks(usecs * 10L);

    // Accepted layouts of the fill date and time fields.
    private static readonly string[] DateFormats = ["yyyyMMdd", "yyyy-MM-dd", "MMddyyyy"];
    /// <summary>
    /// Parsing is exact, so a time with fractional seconds must have three or six digits, and
    /// "H:mm:ss" admits a single-digit hour.
    /// </summary>
    private static readonly string[] TimeFormats = ["HH:mm:ss", "HHmmss", "HH:mm:ss.fff", "HH:mm:ss.ffffff", "H:mm:ss"];

    /// <summary>A snapshot row stamped before the current session belongs to a previous day.</summary>
    private bool IsPastDay(bool snapshot, int ssboe)
    {
        // Live rows and rows without a stamp never count as past; only snapshot rows stamped
        // before the session start computed at Clock() do.
        if (!snapshot || ssboe <= 0)
        {
            return false;
        }
        return DateTimeOffset.FromUnixTimeSeconds(ssboe) < ContractChain.CurrentSessionStart(Clock());
    }

    /// <summary>
    /// Null when either part is blank or fits no accepted layout; otherwise the parsed day plus the
    /// time of day, for example "093005" becomes 09:30:05 on that day, with no time zone attached.
    /// </summary>
    public static DateTime? ParseWallClock(string date, string time)
    {
        if (string.IsNullOrWhiteSpace(date) || string.IsNullOrWhiteSpace(time)
            || !DateTime.TryParseExact(date.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
            || !DateTime.TryParseExact(time.Trim(), TimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t))
        {
            return null;
        }
        return d.Date + t.TimeOfDay;
    }

    /// <summary>A fill's own transaction instant, when the row carries one.</summary>
    private static DateTimeOffset? SourceTime(int ssboe, int usecs)
        => ssboe <= 0 ? null : DateTimeOffset.FromUnixTimeSeconds(ssboe).AddTicks(usecs * 10L);

    /// <summary>Learns the wall-clock offset from a message carrying both instants, rounded
    /// to a quarter hour; offsets beyond 14 hours are ignored.</summary>
    private void LearnOffset(DateTimeOffset at, DateTime? wall)
    {
        // Without a wall stamp there is nothing to compare.
        if (wall is null)
        {
            return;
        }
        // Rounding absorbs the seconds between the two stamps: an instant of 14:30:07 UTC against
        // a wall stamp of 09:30:05 gives 5 h 0 min 2 s, which becomes 300 minutes, so Resolve
        // later adds 5 hours to wall stamps.
        var raw = at.UtcDateTime - wall.Value;
        var candidate = TimeSpan.FromMinutes(Math.Round(raw.TotalMinutes / 15) * 15);
        // Re-learning the current offset returns early, so _offsetVersion and FillCount stay
        // unchanged.
        if (Math.Abs(candidate.TotalHours) > 14 || candidate == _wallOffset)
        {
            return;
        }
        // The latest differing candidate replaces the old one outright; rows are not averaged.
        _wallOffset = candidate;
        _offsetVersion++;
    }

    /// <summary>
    /// Null when the account has never reported a parseable day P&amp;L.
    /// </summary>
    public double? DayPnl(string account)
    {
        lock (_gate)
        {
            return _accountDayPnl.TryGetValue(account, out var raw) ? raw : null;
        }
    }

    /// <summary>
    /// Commission charged since the base captured for the session (or at the last day reset).
    /// </summary>
    public double DayCommission(string account, DateTimeOffset sessionStart)
    {
        lock (_gate)
        {
            // Missing metrics or a missing commission count as 0.
            var broker = _metrics.TryGetValue(account, out var metrics) ? metrics.Commission ?? 0D : 0D;
            // A missing baseline reads as Base 0 with no session, so the first call reports the
            // whole broker total unless a day reset captured a base.
            _commissionBase.TryGetValue(account, out var baseline);
            // Only a change from a recorded session rebases; a baseline without a session, as
            // NoteDayReset can leave it, keeps its captured Base.
            if (baseline.Session is { } session && session != sessionStart)
            {
                baseline.Base = broker;   // a new session starts from the broker's current total
            }
            baseline.Session = sessionStart;
            // If the broker total drops below the base, for example from 12.5 to 3 with a base of
            // 4, the base becomes 0 and the result is 3.
            if (broker < baseline.Base)
            {
                baseline.Base = 0D;       // the broker's total was reset
            }
            _commissionBase[account] = baseline;
            // The baseline is written back on every call, so this query also moves state; with a
            // broker total of 12.5 and a base of 4 it returns 8.5, and on the first call for a new
            // session it returns 0.
            return broker - baseline.Base;
        }
    }

    /// <summary>Account P&amp;L start: the session start, or a later day reset.</summary>
    public DateTimeOffset DayStart(string account, DateTimeOffset sessionStart)
    {
        lock (_gate)
        {
            // A reset recorded before this session start is ignored, so resets from earlier
            // sessions need no cleanup.
            return _dayReset.TryGetValue(account, out var reset) && reset > sessionStart
                ? reset
                : sessionStart;
        }
    }

    /// <summary>
    /// The day restarts when the account's day P&amp;L falls back to zero while the account is
    /// flat, and either the market is closed or no fill happened this session; the commission
    /// base is recaptured then.
    /// </summary>
    private void NoteDayReset(string account, double? pnlBefore)
    {
        // A reset needs the current value to be exactly 0 after a change from a non-zero value; a
        // previous null, meaning the first report, also counts as a change.
        if (!_accountDayPnl.TryGetValue(account, out var current) || current != 0D || pnlBefore == 0D)
        {
            return;
        }
        // Any non-zero net position for the account blocks the reset.
        if (_positions.Any(p => p.Key.Account == account && p.Value.Net != 0))
        {
            return;
        }
        var now = Clock();
        var session = ContractChain.CurrentSessionStart(now);
        // The market counts as closed when ContractChain reports it closed throughout the last
        // second; while it is open, any fill resolved at or after the session start blocks the
        // reset.
        if (!ContractChain.ClosedThroughout(now.AddSeconds(-1), now, TimeSpan.Zero)
            && _fills.Any(f => f.Account == account && Resolve(f).At >= session))
        {
            return;
        }
        // The commission base is recaptured at the broker's current total, so DayCommission counts
        // from here; the baseline's session is left as it was.
        _dayReset[account] = now;
        _commissionBase.TryGetValue(account, out var commission);
        commission.Base = _metrics.TryGetValue(account, out var metrics) ? metrics.Commission ?? 0D : 0D;
        _commissionBase[account] = commission;
    }

    /// <summary>
    /// Forgets a basket's local trace and marks it completed for this session.
    /// </summary>
    public bool Forget(string basket)
    {
        // Marking the basket completed makes later live notifications for it ignored until a
        // snapshot; the result says whether it was working. Remembered trails are kept.
        lock (_gate)
        {
            _completed.Add(basket);
            _announced.Remove(basket);
            _requestedModifications.Remove(basket);
            return _orders.Remove(basket);
        }
    }

    /// <summary>Forgets every working order.</summary>
    public void ClearOrders()
    {
        // Completed marks and pending modification requests are left in place, so completed
        // baskets stay blocked.
        lock (_gate)
        {
            _orders.Clear();
            _announced.Clear();
        }
    }

    /// <summary>
    /// Ids are released before the rows are removed, so a later replay can add the same fills
    /// again; positions, orders, metrics and risk for the account stay, and dropping the commission
    /// baseline makes the next DayCommission call treat the account as new.
    /// </summary>
    public void ClearAccount(string account)
    {
        lock (_gate)
        {
            foreach (var fill in _fills.Where(f => f.Account == account))
            {
                _fillIds.Remove(fill.Id);
            }
            _fills.RemoveAll(f => f.Account == account);
            _commissionBase.Remove(account);
        }
    }

    /// <summary>
    /// Notifications without a basket id are dropped without even being journaled.
    /// </summary>
    public void Apply(Rith.WeltenoOrderNotification n)
    {
        if (string.IsNullOrEmpty(n.BasketId))
        {
            return;
        }
        lock (_gate)
        {
            // Journal price: a non-zero limit price, else the trigger price when present, else
            // null.
            var price = n.HasPrice && n.Price != 0 ? n.Price : n.HasTriggerPrice ? n.TriggerPrice : (double?)null;
            var detail = $"{n.NotifyType} · {n.Status}{(string.IsNullOrEmpty(n.CompletionReason) ? "" : " · " + n.CompletionReason)}{(string.IsNullOrEmpty(n.Text) ? "" : " · " + n.Text)}";
            // Journaling comes before every filter, so past-day rows and blocked updates are still
            // recorded.
            Journaled?.Invoke(new JournalEvent(
                $"R|{n.BasketId}|{n.NotifyType}|{n.Status}|{n.Ssboe}|{n.Usecs}|{n.SequenceNumber}",
                MessageTime(n.Ssboe, n.Usecs), n.AccountId, n.Symbol,
                "Ordre", SideOf(n.TransactionType),
                n.HasQuantity64 ? (long)n.Quantity64 : 0,
                price, detail, $"basket={n.BasketId} ssboe={n.Ssboe} usecs={n.Usecs} seq={n.SequenceNumber}"));
            // Past-day snapshot rows stop here, after journaling.
            if (IsPastDay(n.IsSnapshot, n.Ssboe))
            {
                return;
            }
            // A basket completed this session ignores later live updates; a snapshot
            // re-establishes it.
            if (!n.IsSnapshot && _completed.Contains(n.BasketId))
            {
                return;
            }
            // A snapshot clears the completed mark before the rest of the processing.
            if (n.IsSnapshot)
            {
                _completed.Remove(n.BasketId);
            }
            // Completion is recognised either by notify type or by a status of "complete" in any
            // letter case.
            if (n.NotifyType == Rith.WeltenoOrderNotification.Types.NotifyType.Complete
                || string.Equals(n.Status, "complete", StringComparison.OrdinalIgnoreCase))
            {
                // A completed basket is removed; a live completion signals a cancellation
                // or a rejection according to its completion reason.
                if (!n.IsSnapshot)
                {
                    // Only a live completion blocks later live updates; a snapshot completion just
                    // removes the basket.
                    _completed.Add(n.BasketId);
                }
                _orders.Remove(n.BasketId);
                _announced.Remove(n.BasketId);
                _requestedModifications.Remove(n.BasketId);
                // "cancel" is tested before "reject", so a reason containing both signals
                // Canceled; other reasons signal nothing.
                var reason = n.CompletionReason ?? "";
                if (!n.IsSnapshot)
                {
                    if (reason.Contains("cancel", StringComparison.OrdinalIgnoreCase))
                    {
                        Signaled?.Invoke(OrderSignal.Canceled);
                    }
                    else if (reason.Contains("reject", StringComparison.OrdinalIgnoreCase))
                    {
                        Signaled?.Invoke(OrderSignal.Rejected);
                    }
                }
                return;
            }
            // The previous record serves both modification detection and carrying forward fields
            // this notification omits.
            _orders.TryGetValue(n.BasketId, out var before);
            if (n.IsSnapshot)
            {
                // Snapshots pre-announce the basket, so a later live Open raises no Placed cue.
                _announced.Add(n.BasketId);
            }
            else if (n.NotifyType is Rith.WeltenoOrderNotification.Types.NotifyType.Open
                                  or Rith.WeltenoOrderNotification.Types.NotifyType.TriggerPending)
            {
                // The first placement surfaces it; bracket children stay silent.
                if (_announced.Add(n.BasketId) && string.IsNullOrEmpty(n.OriginalBasketId))
                {
                    Signaled?.Invoke(OrderSignal.Placed);
                }
            }
            else if (n.NotifyType == Rith.WeltenoOrderNotification.Types.NotifyType.Modified
                     && before is not null
                     && ((n.HasPrice && n.Price != before.Price)
                         || (n.HasTriggerPrice && n.TriggerPrice != before.Trigger)
                         || (n.HasQuantity64 && (long)n.Quantity64 != before.Quantity)))
            {
                // A modification that changed the terms signals only when the user asked
                // for it recently.
                if (_requestedModifications.Remove(n.BasketId, out var requestedAt)
                    && Environment.TickCount64 - requestedAt < 30000)
                {
                    // Reached only when a request entry existed; a request 30000 ms old or older
                    // is consumed without a cue. A Modified notification for a basket not yet
                    // recorded never signals.
                    Signaled?.Invoke(OrderSignal.Modified);
                }
            }
            // Any side other than Buy becomes Sell and unknown price types become Limit; omitted
            // fields keep the previous record's values, and the remembered trail applies only when
            // there is no previous record.
            _orders[n.BasketId] = new WorkingOrder(
                n.BasketId, n.AccountId, n.Symbol, n.Exchange,
                n.TransactionType == Rith.WeltenoOrderNotification.Types.TransactionType.Buy
                    ? OrderSide.Buy : OrderSide.Sell,
                n.PriceType switch
                {
                    Rith.WeltenoOrderNotification.Types.PriceType.Market => OrderKind.Market,
                    Rith.WeltenoOrderNotification.Types.PriceType.StopMarket => OrderKind.StopMarket,
                    Rith.WeltenoOrderNotification.Types.PriceType.StopLimit => OrderKind.StopLimit,
                    _ => OrderKind.Limit,
                },
                n.HasQuantity64 ? (long)n.Quantity64 : before?.Quantity ?? 0,
                n.HasTotalFillSize64 ? (long)n.TotalFillSize64 : before?.Filled ?? 0,
                n.HasPrice ? n.Price : before?.Price,
                n.HasTriggerPrice ? n.TriggerPrice : before?.Trigger,
                !string.IsNullOrEmpty(n.OriginalBasketId) ? n.OriginalBasketId : before?.ParentBasket,
                n.HasTrailByTicks && n.TrailByTicks > 0 ? n.TrailByTicks : before?.TrailTicks ?? (_trails.TryGetValue(n.BasketId, out var remembered) ? remembered : 0));
        }
    }

    /// <summary>
    /// Records a ticks-trailing distance for a basket, applied to the working order and
    /// remembered for later notifications that carry none.
    /// </summary>
    public void NoteTrailing(string basket, int ticks)
    {
        // The trail is remembered even when the basket is not working yet, so a later notification
        // or SetOrder picks it up.
        lock (_gate)
        {
            _trails[basket] = ticks;
            if (_orders.TryGetValue(basket, out var order))
            {
                _orders[basket] = order with { TrailTicks = ticks };
            }
        }
    }

    /// <summary>
    /// The user requested a modification: its completion within 30 s is worth the
    /// "modified" cue.
    /// </summary>
    public void ExpectModification(string basket)
    {
        // A repeated request overwrites the stamp and restarts the window; TickCount64 is a
        // monotonic millisecond count, unaffected by clock changes.
        lock (_gate)
        {
            _requestedModifications[basket] = Environment.TickCount64;
        }
    }

    /// <summary>
    /// Unparseable text gives 0, so a missing commission rate yields zero commission.
    /// </summary>
    private static double Number(string text)
        => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : 0;

    /// <summary>Executions that reused a key already held and were disambiguated.</summary>
    public int FillKeyClashes { get; private set; }
    /// <summary>Summary rows replaced by the matching execution row.</summary>
    public int FillsCorrected { get; private set; }
    /// <summary>
    /// Ids of fills stored as summary rows, which a matching execution row can replace once.
    /// </summary>
    private readonly HashSet<string> _summaries = [];

    /// <summary>
    /// A fill with a new id is appended directly; the branch below handles a key already held.
    /// </summary>
    private void AddFill(FillInfo fill, bool summary = false)
    {
        if (!_fillIds.Add(fill.Id))
        {
            // A second row under the same key: identical rows are dropped, a held summary
            // is replaced by the execution row, anything else gets a distinct key.
            var existing = _fills.FindLastIndex(f => f.Id == fill.Id);
            // A summary row under a key already held is always dropped.
            if (existing < 0 || summary)
            {
                return;
            }
            var held = _fills[existing];
            // A row equal in account, symbol, side, quantity and price counts as a duplicate even
            // if its instant differs.
            if (held.Account == fill.Account && held.Symbol == fill.Symbol
                && held.Side == fill.Side && held.Quantity == fill.Quantity && held.Price == fill.Price)
            {
                return;
            }
            // The summary is replaced in place, keeping its list position, with its commission
            // scaled to the new quantity: a 3-lot summary charged 6.0 replaced by a 2-lot
            // execution keeps 4.0.
            if (_summaries.Remove(fill.Id))
            {
                _fills[existing] = fill with
                {
                    Commission = held.Quantity > 0 ? held.Commission * fill.Quantity / held.Quantity : fill.Commission,
                };
                FillsCorrected++;
                return;
            }
            // Any other clash gets a suffixed key, for example "B1|77" becoming "B1|77#3" on the
            // third clash, so both rows are kept.
            FillKeyClashes++;
            fill = fill with { Id = $"{fill.Id}#{FillKeyClashes}" };
            _fillIds.Add(fill.Id);
        }
        if (summary)
        {
            _summaries.Add(fill.Id);
        }
        _fills.Add(fill);
        // The oldest row leaves both id sets as well, so it could be added again later.
        if (_fills.Count > MaxFills)
        {
            _fillIds.Remove(_fills[0].Id);
            _summaries.Remove(_fills[0].Id);
            _fills.RemoveAt(0);
        }
    }

    /// <summary>
    /// Returns the broker's message when the notification is a rejection (reason
    /// classification is the caller's job).
    /// </summary>
    public string? Apply(Rith.ExchangeOrderNotification n)
    {
        // The whole notification is processed under the lock; only rejections return text.
        lock (_gate)
        {
            // Only rows with a symbol are journaled.
            if (!string.IsNullOrEmpty(n.Symbol))
            {
                // Journaling treats any non-zero size as a fill, while storing and cueing below
                // require a positive size.
                var isFill = n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Fill && n.FillSize64 != 0;
                // A fill is stamped at its own transaction instant when the row carries one.
                var at = isFill && SourceTime(n.SourceSsboe, n.SourceUsecs) is { } source
                    ? source : MessageTime(n.Ssboe, n.Usecs);
                // Only fills are checked for a past day; such rows are journaled as rereads.
                var past = isFill && IsPastDay(n.IsSnapshot, n.Ssboe);
                // The free text falls back to ReportText.
                var text = string.IsNullOrEmpty(n.Text) ? n.ReportText : n.Text;
                Journaled?.Invoke(new JournalEvent(
                    isFill ? "F|" + FillKey(n.BasketId, n.FillId, n.SequenceNumber, n.FillPrice, n.Ssboe)
                           : $"E|{n.BasketId}|{n.NotifyType}|{n.Status}|{n.Ssboe}|{n.Usecs}|{n.SequenceNumber}",
                    at, n.AccountId, n.Symbol,
                    isFill ? (past ? "Exécution relue" : "Exécution")
                           : n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Reject ? "Rejet" : "Bourse",
                    SideOf(n.TransactionType),
                    (long)(isFill ? n.FillSize64 : n.HasQuantity64 ? n.Quantity64 : 0),
                    isFill ? n.FillPrice : n.HasPrice ? n.Price : null,
                    $"{n.NotifyType}{(string.IsNullOrEmpty(n.Status) ? "" : " · " + n.Status)}"
                        + $"{(string.IsNullOrEmpty(text) ? "" : " · " + text)}"
                        + $"{(past ? " · relue de l'historique des ordres" : "")}",
                    $"basket={n.BasketId} fill_date={n.FillDate} fill_time={n.FillTime} ssboe={n.Ssboe}"
                        + $" source_ssboe={n.SourceSsboe} id={n.FillId}",
                    isFill && Number(n.CommissionFillRate) * n.FillSize64 is > 0 and var commission ? commission : null));
            }
            // The snapshot image: terminal snapshots remove, unknown live ids with a working
            // price are added.
            if (n.IsSnapshot && !string.IsNullOrEmpty(n.BasketId) && !string.IsNullOrEmpty(n.Symbol)
                && !IsPastDay(true, n.Ssboe))
            {
                // Terminal snapshots remove the basket; a snapshot for a basket already working
                // does not update it here.
                if (string.Equals(n.Status, "complete", StringComparison.OrdinalIgnoreCase)
                    || n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Reject)
                {
                    _orders.Remove(n.BasketId);
                }
                else if (!_orders.ContainsKey(n.BasketId) && n.HasQuantity64 && n.Quantity64 > 0
                         && (n.HasPrice && n.Price != 0 || n.HasTriggerPrice && n.TriggerPrice != 0))
                {
                    // Replayed state is the starting line: no placement cue.
                    _completed.Remove(n.BasketId);
                    // Replayed baskets are pre-announced so a later live update raises no Placed
                    // cue.
                    _announced.Add(n.BasketId);
                    // Zero prices become null here, and the remembered trail is used whenever the
                    // row carries no positive trail.
                    _orders[n.BasketId] = new WorkingOrder(
                        n.BasketId, n.AccountId, n.Symbol, n.Exchange,
                        n.TransactionType == Rith.ExchangeOrderNotification.Types.TransactionType.Buy
                            ? OrderSide.Buy : OrderSide.Sell,
                        n.PriceType switch
                        {
                            Rith.ExchangeOrderNotification.Types.PriceType.Market => OrderKind.Market,
                            Rith.ExchangeOrderNotification.Types.PriceType.StopMarket => OrderKind.StopMarket,
                            Rith.ExchangeOrderNotification.Types.PriceType.StopLimit => OrderKind.StopLimit,
                            _ => OrderKind.Limit,
                        },
                        (long)n.Quantity64,
                        n.HasTotalFillSize64 ? (long)n.TotalFillSize64 : 0,
                        n.HasPrice && n.Price != 0 ? n.Price : null,
                        n.HasTriggerPrice && n.TriggerPrice != 0 ? n.TriggerPrice : null,
                        string.IsNullOrEmpty(n.OriginalBasketId) ? null : n.OriginalBasketId,
                        n.HasTrailByTicks && n.TrailByTicks > 0 ? n.TrailByTicks
                            : _trails.TryGetValue(n.BasketId, out var remembered) ? remembered : 0);
                }
            }
            // The lookup happens before any change to _orders in this call; an unknown basket
            // gives the plain Filled cue.
            if (!n.IsSnapshot && n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Fill
                && n.FillSize64 > 0)
            {
                // A fill of a stop-order leg fires the dedicated stop cue.
                Signaled?.Invoke(_orders.TryGetValue(n.BasketId, out var order)
                                 && order.Kind is OrderKind.StopMarket or OrderKind.StopLimit
                    ? OrderSignal.StopFilled : OrderSignal.Filled);
            }
            // Only live rejections cue; the text is returned for snapshots as well.
            if (!n.IsSnapshot && n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Reject)
            {
                Signaled?.Invoke(OrderSignal.Rejected);
            }
            // Fills are stored for snapshots too; only the cue above is restricted to live rows.
            if (n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Fill && n.FillSize64 > 0)
            {
                // Instant fallback: the source instant, then the message instant, then the current
                // time.
                var at = SourceTime(n.SourceSsboe, n.SourceUsecs)
                    ?? (n.Ssboe > 0
                        ? DateTimeOffset.FromUnixTimeSeconds(n.Ssboe).AddTicks(n.Usecs * 10L)
                        : DateTimeOffset.UtcNow);
                var wall = ParseWallClock(n.FillDate, n.FillTime);
                // Only rows with a source instant teach the offset; the fallback instant would skew
                // it.
                if (n.SourceSsboe > 0)
                {
                    // The source instant decides here: rows without one are neither used to learn
                    // the offset nor treated as executions, and they enter as summaries.
                    LearnOffset(at, wall);
                }
                // Snapshot rows or rows without a source instant are summaries, so a later
                // execution row under the same key replaces them.
                AddFill(new FillInfo(
                    n.AccountId, n.Symbol,
                    n.TransactionType == Rith.ExchangeOrderNotification.Types.TransactionType.Buy
                        ? OrderSide.Buy : OrderSide.Sell,
                    (long)n.FillSize64, n.FillPrice, at,
                    FillKey(n.BasketId, n.FillId, n.SequenceNumber, n.FillPrice, n.Ssboe),
                    Number(n.CommissionFillRate) * n.FillSize64, wall, true),
                    n.IsSnapshot || n.SourceSsboe == 0);   // bare replayed summaries reconcile
            }
            // A rejection returns Text, or ReportText when Text is empty.
            if (n.NotifyType == Rith.ExchangeOrderNotification.Types.NotifyType.Reject)
            {
                return string.IsNullOrEmpty(n.Text) ? n.ReportText : n.Text;
            }
            return null;
        }
    }

    /// <summary>
    /// Any side other than Buy is labelled "Vente".
    /// </summary>
    private static string SideText(OrderSide side) => side == OrderSide.Buy ? "Achat" : "Vente";

    /// <summary>
    /// A reconstructed order state, live or replayed: replayed state never emits a
    /// placement cue.
    /// </summary>
    public void SetOrder(WorkingOrder order, bool snapshot, DateTimeOffset at, string detail)
    {
        // Every call is journaled first with a key that includes the instant, before the completed
        // filter.
        lock (_gate)
        {
            Journaled?.Invoke(new JournalEvent($"C|{order.BasketId}|{detail}|{at.UtcTicks}", at,
                order.Account, order.Symbol, "Ordre", SideText(order.Side),
                order.Quantity, order.Level, detail, "order=" + order.BasketId));
            // Live updates for a basket completed this session are dropped; snapshots re-open it
            // below.
            if (!snapshot && _completed.Contains(order.BasketId))
            {
                return;
            }
            if (snapshot)
            {
                _completed.Remove(order.BasketId);
                _announced.Add(order.BasketId);
            }
            // The previous record drives the modification check.
            _orders.TryGetValue(order.BasketId, out var before);
            // The first sighting surfaces it; bracket children stay silent.
            if (!snapshot && _announced.Add(order.BasketId) && order.ParentBasket is null)
            {
                // Raised for the first live sighting of a parentless order; a child's first
                // sighting is marked without a cue.
                Signaled?.Invoke(OrderSignal.Placed);
            }
            else if (!snapshot && before is not null
                     && (order.Price != before.Price || order.Trigger != before.Trigger
                         || order.Quantity != before.Quantity)
                     && _requestedModifications.Remove(order.BasketId, out var requestedAt)
                     && Environment.TickCount64 - requestedAt < 30000)
            {
                // The modification request is consumed only when the terms actually changed, and
                // only a request younger than 30000 ms gives the cue.
                Signaled?.Invoke(OrderSignal.Modified);
            }
            // The order's positive trail wins, else the remembered one, else 0.
            _orders[order.BasketId] = order with
            {
                TrailTicks = order.TrailTicks > 0 ? order.TrailTicks
                    : _trails.TryGetValue(order.BasketId, out var remembered) ? remembered : 0,
            };
        }
    }

    /// <summary>Removes a basket from the live working set.</summary>
    public void EndOrder(string basket, OrderSignal? signal, bool snapshot)
    {
        // A live end blocks later live updates; a snapshot end only removes the basket.
        lock (_gate)
        {
            if (!snapshot)
            {
                _completed.Add(basket);
            }
            _orders.Remove(basket);
            _announced.Remove(basket);
            _requestedModifications.Remove(basket);
            // The signal is raised only for live ends.
            if (!snapshot && signal is { } value)
            {
                Signaled?.Invoke(value);
            }
        }
    }

    /// <summary>
    /// A reconstructed execution (live, or replayed from the session history).
    /// Cue only for genuinely new live fills — replayed ones are history.
    /// </summary>
    public void AddFill(FillInfo fill, bool snapshot, bool stop)
    {
        // The fill is journaled before any duplicate filtering.
        lock (_gate)
        {
            Journaled?.Invoke(new JournalEvent("F|" + fill.Id, fill.At, fill.Account, fill.Symbol,
                snapshot ? "Exécution relue" : "Exécution", SideText(fill.Side), fill.Quantity,
                fill.Price, snapshot ? "relue à la connexion" : "exécution", "id=" + fill.Id,
                fill.Commission > 0 ? fill.Commission : null));
            // The cue is decided before the id is registered; an id already held gives no cue even
            // when the row is then stored under a suffixed key.
            if (!snapshot && !_fillIds.Contains(fill.Id))
            {
                Signaled?.Invoke(stop ? OrderSignal.StopFilled : OrderSignal.Filled);
            }
            // Stored as an execution row, never as a summary.
            AddFill(fill);
        }
    }

    /// <summary>
    /// The open position's average price including commissions, rebuilt from the local fill
    /// history (oldest first); null when that history does not account for the position.
    /// </summary>
    /// <param name="pointValue">Value per point of the symbol; 0 leaves commissions out.</param>
    public double? FlatPrice(string account, string symbol, double pointValue = 0, double feePerSide = 0)
    {
        // Null for an unknown or flat position.
        lock (_gate)
        {
            if (!_positions.TryGetValue((account, symbol), out var position) || position.Net == 0)
            {
                return null;
            }
            // Running state while replaying fills oldest first: net lots, cost as negative cash
            // flow, commission and the lots it covers.
            long net = 0;
            var cost = 0D;
            var commission = 0D;
            long legged = 0;
            foreach (var fill in _fills.Where(f => f.Account == account && f.Symbol == symbol)
                .Select(Resolve).OrderBy(f => f.SortKey).ThenBy(f => f.WallClock ?? DateTime.MinValue))
            {
                // Recorded commission wins; otherwise feePerSide per lot.
                var delta = fill.Side == OrderSide.Buy ? fill.Quantity : -fill.Quantity;
                var fee = fill.Commission > 0 ? fill.Commission : feePerSide * fill.Quantity;
                // A cross closes the old leg and opens the new one at the fill: cost and
                // commission restart on the residual leg.
                if (net != 0 && Math.Sign(net + delta) == -Math.Sign(net))
                {
                    // Crossing through zero, for example long 2 then selling 5 at 110, leaves net
                    // -3, cost 330 and three lots carrying 3/5 of the fill's fee.
                    net += delta;
                    cost = -net * fill.Price;
                    legged = Math.Abs(net);
                    commission = fee * legged / Math.Max(1, fill.Quantity);
                }
                else
                {
                    // A fill bringing net exactly to zero stays on this branch and clears the leg.
                    net += delta;
                    cost -= delta * fill.Price;
                    commission += fee;
                    legged += fill.Quantity;
                    if (net == 0)
                    {
                        cost = 0;
                        commission = 0;
                        legged = 0;
                    }
                }
            }
            // The replay must end at exactly the stored net, so a history shortened by trimming or
            // ClearAccount gives null.
            if (net != position.Net)
            {
                return null;
            }
            // Paid commission plus an equal per-lot estimate for closing, in points: buying 2 at
            // 100 and 1 at 103 with a fee of 2.5 per lot gives 7.5 + 7.5, divided by a point value
            // of 50 is 0.3.
            var adjustment = pointValue > 0 && legged > 0
                ? (commission + commission / legged * Math.Abs(net)) / pointValue
                : 0;
            // Continuing the example, (303 + 0.3) / 3 = 101.1; for a short, net is negative, so
            // the adjustment lowers the price.
            return (-cost + adjustment) / net;
        }
    }

    /// <summary>
    /// The exchange and a positive fill count carry forward when the new record lacks them.
    /// </summary>
    public void SetPosition(PositionInfo position)
    {
        lock (_gate)
        {
            _positions.TryGetValue((position.Account, position.Symbol), out var before);
            _positions[(position.Account, position.Symbol)] =
                position with
                {
                    Exchange = position.Exchange ?? before?.Exchange,
                    Fills = position.Fills > 0 ? position.Fills : before?.Fills ?? 0,
                };
        }
    }

    /// <summary>
    /// Null inputs keep earlier values and the commission always carries over; the previous P&amp;L
    /// is read first so NoteDayReset can see the change.
    /// </summary>
    public void SetAccount(string account, double? balance, double? buyingPower, double? dayPnl)
    {
        lock (_gate)
        {
            var previous = _accountDayPnl.TryGetValue(account, out var before) ? before : (double?)null;
            if (dayPnl is { } value)
            {
                _accountDayPnl[account] = value;
            }
            _metrics.TryGetValue(account, out var @old);
            _metrics[account] = new AccountMetrics(
                balance ?? @old?.Balance, buyingPower ?? @old?.BuyingPower, @old?.Commission);
            NoteDayReset(account, previous);
        }
    }

    /// <summary>
    /// Rows without a symbol or with zero size are ignored before locking.
    /// </summary>
    public void Apply(Rith.ResponseShowFillHistory r)
    {
        if (string.IsNullOrEmpty(r.Symbol) || r.FillSize == 0)
        {
            return;
        }
        lock (_gate)
        {
            // Rows with their own transaction instant are placed there and teach the
            // wall-clock offset; rows without one keep the response instant.
            var source = SourceTime(r.SourceSsboe, r.SourceUsecs);
            var wall = ParseWallClock(r.FillDate, r.FillTime);
            if (source is { } sourceStamp)
            {
                LearnOffset(sourceStamp, wall);
            }
            // The side is Buy when the transaction type starts with "B" in any case, else Sell.
            Journaled?.Invoke(new JournalEvent(
                "F|" + FillKey(r.BasketId, r.FillId, r.SequenceNumber, r.FillPrice, r.Ssboe),
                source ?? DateTimeOffset.FromUnixTimeSeconds(r.Ssboe).AddTicks(r.Usecs * 10L),
                r.AccountId, r.Symbol, "Exécution relue",
                r.TransactionType.StartsWith("B", StringComparison.OrdinalIgnoreCase) ? "Achat" : "Vente",
                (long)r.FillSize, r.FillPrice,
                source is null ? "relue sans heure d'origine (heure de la réponse)" : "relue de l'historique",
                $"basket={r.BasketId} fill_date={r.FillDate} fill_time={r.FillTime} ssboe={r.Ssboe}"
                    + $" source_ssboe={r.SourceSsboe} id={r.FillId}",
                null, true));
            // History rows carry no commission and enter as executions, never as summaries.
            AddFill(new FillInfo(
                r.AccountId, r.Symbol,
                r.TransactionType.StartsWith("B", StringComparison.OrdinalIgnoreCase)
                    ? OrderSide.Buy : OrderSide.Sell,
                (long)r.FillSize, r.FillPrice,
                source ?? DateTimeOffset.FromUnixTimeSeconds(r.Ssboe).AddTicks(r.Usecs * 10L),
                FillKey(r.BasketId, r.FillId, r.SequenceNumber, r.FillPrice, r.Ssboe),
                0, wall, source is not null), false);
        }
    }

    /// <summary>A stable execution key from whatever FillID the venue provided.</summary>
    private static string FillKey(string basket, string fillId, string sequence, double price, int ssboe)
        => !string.IsNullOrEmpty(fillId)
            ? basket + "|" + fillId
            : $"{basket}|{sequence}|{price.ToString(CultureInfo.InvariantCulture)}|{ssboe}";

    /// <summary>
    /// Updates without a symbol are ignored.
    /// </summary>
    public void Apply(Rith.InstrumentPnLPositionUpdate u)
    {
        if (string.IsNullOrEmpty(u.Symbol))
        {
            return;
        }
        lock (_gate)
        {
            _positions.TryGetValue((u.AccountId, u.Symbol), out var before);
            // Net comes from the explicit value, else buys minus sells when either is present (5
            // and 3 give 2), else the previous net, else 0.
            var net = u.HasNetQuantity ? u.NetQuantity : u.HasBuyQty || u.HasSellQty ? u.BuyQty - u.SellQty : before?.Net ?? 0;
            _positions[(u.AccountId, u.Symbol)] = new PositionInfo(
                u.AccountId, u.Symbol, net,
                u.HasAvgOpenFillPrice ? u.AvgOpenFillPrice : before?.AvgPrice ?? 0,
                u.HasDayPnl ? u.DayPnl : before?.DayPnl ?? 0,
                u.HasFillBuyQty || u.HasFillSellQty ? u.FillBuyQty + u.FillSellQty : before?.Fills ?? 0,
                !string.IsNullOrEmpty(u.Exchange) ? u.Exchange : before?.Exchange);
        }
    }

    /// <summary>Net exposure from an update's own accounting.</summary>
    public static long NetOf(Rith.InstrumentPnLPositionUpdate u)
        => u.HasNetQuantity ? u.NetQuantity : u.BuyQty - u.SellQty;

    /// <summary>
    /// The local parser returns null for unparseable text, so that field keeps its earlier value.
    /// </summary>
    public void Apply(Rith.AccountPnLPositionUpdate u)
    {
        static double? Parse(string text)
            => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : null;
        lock (_gate)
        {
            // The previous P&L is captured before the update so NoteDayReset can detect a change
            // to zero.
            var previous = _accountDayPnl.TryGetValue(u.AccountId, out var before) ? before : (double?)null;
            if (Parse(u.DayPnl) is { } value)
            {
                _accountDayPnl[u.AccountId] = value;
            }
            _metrics.TryGetValue(u.AccountId, out var @old);
            _metrics[u.AccountId] = new AccountMetrics(
                Parse(u.AccountBalance) ?? @old?.Balance,
                Parse(u.AvailableBuyingPower) ?? @old?.BuyingPower,
                Parse(u.RmsAccountCommission) ?? @old?.Commission);
            NoteDayReset(u.AccountId, previous);
        }
        // The same message is then merged into the risk fields, which takes the gate on its own.
        ApplyRisk(u.AccountId, u);
    }
}
