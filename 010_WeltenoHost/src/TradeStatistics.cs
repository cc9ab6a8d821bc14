namespace Welteno.Host;

/// <summary>
/// Statistics over the persisted trade log (closed trades only — legs with a sell
/// and a buy).
///
/// Conventions: a trade is a WIN if Pnl &gt; 0, LOSS if Pnl &lt; 0, FLAT if Pnl == 0.
/// Profit factor is gross-profit / |gross-loss| and is null when there are no losses
/// (infinite — shown as ∞ in the UI). Max drawdown is the largest peak-to-trough fall
/// of the *cumulative realized* equity curve (closed trades only; unrealized for
/// still-open legs is shown elsewhere as "floating P&L").
/// </summary>
public sealed record TradeStatistics(
    int Closed,
    int Wins,
    int Losses,
    int Flat,
    double WinRate,                                 // wins / closed
    double GrossProfit,                             // sum of positive Pnl
    double GrossLoss,                               // sum of negative Pnl (stored ≤ 0)
    double? ProfitFactor,                           // gross profit / |gross loss|; null if no losses
    double AvgWin,                                  // mean over winning trades (0 if none)
    double AvgLoss,                                 // mean over losing trades (0 if none)
    double Expectancy,                              // avgWin·wr + avgLoss·(1−wr)  (currency per trade)
    double Net,                                     // gross P&L − fees of closed trades (what the account actually bought back)
    double Fees,                                    // commissions on closed trades — the broker's last word when an execution report was captured, modeled per-contract otherwise
    bool FeesKnown,                                 // false once one of this subset's fees is an estimate — the UI hedges with "(≈)"
    TradeLine? Best,                                // largest Pnl
    TradeLine? Worst,                               // smallest Pnl
    int MaxWinStreak,
    int MaxLossStreak,
    int CurrentStreak,                              // signed: >0 winning, <0 losing, 0 flat/none
    TimeSpan AvgDuration,
    IReadOnlyList<StatBucket> ByProduct,
    IReadOnlyList<StatBucket> ByHour,               // entry hour, default-TZ local (0..23)
    IReadOnlyList<StatBucket> ByWeekday,            // entry day of week, default-TZ local
    IReadOnlyList<SessionPnl> Days,                 // per trade-day, ascending by Day
    IReadOnlyList<EquityPoint> Equity,              // cumulative realized P&L after each close, ascending
    double MaxDrawdown)                             // non-negative peak-to-trough of Equity
{
    // Shared zero-trade result for an empty log. Every collection is empty, Best and Worst are
    // null, and ProfitFactor is null as well: no losses means the same "infinite" null as
    // elsewhere, so a caller can't distinguish "no trades" from "no losing trades" by ProfitFactor
    // alone and should check Closed first. FeesKnown starts true because no estimated fee has been
    // folded in yet; it only turns false when an estimated fee appears, so an empty set isn't
    // hedged with "(≈)". WinRate is 0 rather than a 0/0 division. Being a record with init-only
    // properties, a changed copy can be made with "with" without touching this shared instance,
    // though the lists it holds are shared by reference.
    public static readonly TradeStatistics Empty = new(
        Closed: 0, Wins: 0, Losses: 0, Flat: 0, WinRate: 0,
        GrossProfit: 0, GrossLoss: 0, ProfitFactor: null,
        AvgWin: 0, AvgLoss: 0, Expectancy: 0, Net: 0,
        Fees: 0, FeesKnown: true,
        Best: null, Worst: null, MaxWinStreak: 0, MaxLossStreak: 0, CurrentStreak: 0,
        AvgDuration: TimeSpan.Zero,
        ByProduct: [], ByHour: [], ByWeekday: [], Days: [], Equity: [], MaxDrawdown: 0);
}
