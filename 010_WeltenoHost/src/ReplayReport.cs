/*
 * Turns raw fills into a replay of one trading window: fills are grouped by account and symbol,
 * paired into round trips by TradeHistory, priced in dollars, and then summarised as statistics,
 * excursions, time in market, an equity curve and text notes. Build computes every aggregate and
 * calls BuildCurve for the minute-by-minute equity and drawdown, then BuildNotes for the
 * sentences. Each note carries a tone: true for good, false for bad and null for neutral. Money
 * formats the amounts used in those sentences.
 */
using Welteno.Analytics.Engine;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>A review of what was traded, not the account: equity, sides, drawdown. What the screen and the PDF show.</summary>
public sealed record ReplayReport(string Label, DateTimeOffset? From, DateTimeOffset? To, TradeStatistics Stats, IReadOnlyList<ReplayTrade> Trades,
    double? WorstLatent, double ObservedDrawdown, DateTimeOffset? ObservedDrawdownAt, double GivenBack, double? CaptureRate,
    StatBucket? Longs, StatBucket? Shorts, TimeSpan InMarket, double OpenPnl, IReadOnlyList<ReplayEquityPoint> Curve,
    string Product, IReadOnlyList<UiCandle> Prices, IReadOnlyList<ReplayNote> Notes)
{
    /// <summary>A trade is taken "too soon" when it opens within this delay after a losing exit.</summary>
    public static readonly TimeSpan AfterLoss = TimeSpan.FromMinutes(2);

    /// <summary>True when there was nothing to replay — the report cannot be more than that.</summary>
    public bool IsEmpty => Trades.Count == 0;

    /// <summary>Build from the fills of a trading day: the round trips of <see cref="TradeHistory"/> priced against their own bars.</summary>
    /// <param name="from">The start of the window this is a report of.</param>
    /// <param name="to">The end of that window. When given, the curve does not stop at the fills: it goes on to it (flat).</param>
    /// <param name="range">min/max low and high of a symbol over a period, from the stored bars. Null = never seen.</param>
    /// <param name="candles">The stored bars of a symbol, to draw the trades on them.</param>
    /// <param name="pointValue">Dollar value of one point for a symbol.</param>
    public static ReplayReport Build(string label, IEnumerable<FillInfo> fills, Func<string, double> pointValue, Func<string, IReadOnlyList<UiCandle>> candles, Func<string, DateTimeOffset, DateTimeOffset, (double Low, double High)?> range, DateTimeOffset? from = null, DateTimeOffset? to = null)
    {
        var lines = new List<TradeLine>();
        // Grouping by account and symbol means TradeHistory only pairs fills of the same account
        // on the same symbol.
        foreach (var group in fills.GroupBy(f => (Account: f.Account, Symbol: f.Symbol)))
        {
            double point = pointValue(group.Key.Symbol);
            foreach (var c in TradeHistory.Build(group))
            {
                int sign = c.Long ? 1 : -1;
                // Points gained per contract, with the sign set by side; open trades have no exit
                // price and get 0. Example: a long at 100 exiting at 102 gives 2, and with 3
                // contracts at 50 $ a point the PnL is 300.
                double per = c.ExitPrice is double e ? (e - c.EntryPrice) * sign : 0;
                lines.Add(new TradeLine(group.Key.Account, true, c.Symbol, c.Long, c.Quantity, c.EntryAt, c.EntryPrice,
                    c.ExitAt, c.ExitPrice, per, per * c.Quantity * point, c.Quantity * (c.EntryFee + c.ExitFee),
                    true, c.EntryId ?? "", c.ExitId));
            }
        }

        // Closed trades come first, ordered by exit time, because false sorts before true; open
        // trades follow.
        lines = lines.OrderBy(t => t.Open).ThenBy(t => t.ExitAt ?? t.EntryAt).ThenBy(t => t.EntryAt).ToList();
        // The end of the window is the given end; otherwise it is the latest exit, or the entry
        // time for open trades. The current time is used only when there are no trades.
        var end = to ?? lines.Select(t => t.ExitAt ?? t.EntryAt).DefaultIfEmpty(DateTimeOffset.UtcNow).Max();
        // Open trades take their excursion range up to the end of the window; when the range is
        // null, the trade has no excursion.
        var trades = lines.Select(t => new ReplayTrade(t, range(t.Symbol, t.EntryAt, t.ExitAt ?? end) is { } r
            ? TradeExcursions.From(t.Long, t.EntryPrice, t.ExitPrice, r.Low, r.High) : (Excursion?)null)).ToList();
        var stats = TradeStats.Compute(lines);
        var closed = trades.Where(t => !t.Trade.Open).ToList();
        // Bars are fetched once per distinct symbol, and symbols are matched case-insensitively.
        var series = lines.Select(t => t.Symbol).Distinct(StringComparer.OrdinalIgnoreCase).ToDictionary(s => s, candles, StringComparer.OrdinalIgnoreCase);
        double floating = lines.Where(t => t.Open).Sum(Floating);

        var (curve, observed, observedAt) = BuildCurve(trades, series, pointValue, end);
        // Max over nullable values is null when no trade has a known adverse excursion.
        double? worst = trades.Select(t => t.AdverseDollars).Where(d => d.HasValue).Max();
        // For each closed trade this uses the best price it was offered, or its positive PnL when
        // no excursion is known. GivenBack is this total minus realised PnL, floored at 0.
        double favourable = closed.Sum(t => t.FavorableDollars ?? Math.Max(0, t.Trade.Pnl));
        double realised = closed.Sum(t => t.Trade.Pnl);
        var inMarket = TimeSpan.Zero;
        DateTimeOffset? until = null;
        // Holding periods are merged so that overlap is counted once. Example: 10:00–10:30 and
        // 10:20–10:50 add 30 and then 20 minutes, 50 in total.
        foreach (var t in lines.OrderBy(t => t.EntryAt))
        {
            var exit = t.ExitAt ?? end;
            var start = until is { } u && u > t.EntryAt ? u : t.EntryAt;
            if (exit > start) inMarket += exit - start;
            if (until is null || exit > until) until = exit;
        }
        // The product is the symbol with the most trades; on a tie, the one seen first in the
        // sorted lines wins.
        var product = lines.GroupBy(t => t.Symbol).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault() ?? "";
        IReadOnlyList<UiCandle> shown = Array.Empty<UiCandle>();
        if (product.Length > 0 && series[product] is { Count: > 0 } all)
        {
            // Shown bars run from 20 minutes before the first entry on that symbol to 5 minutes
            // after the end, compared in Unix seconds.
            var first = lines.Where(t => t.Symbol == product).Min(t => t.EntryAt).AddMinutes(-20).ToUnixTimeSeconds();
            var last  = end.AddMinutes(5).ToUnixTimeSeconds();
            shown = [..all.Where(c => c.Time >= first && c.Time <= last)];
        }
        return new ReplayReport(label, from, to, stats, trades, worst, observed, observedAt, Math.Max(0, favourable - realised),
            favourable > 0 ? realised / favourable : null, Side(true), Side(false), inMarket, floating, curve, product, shown, BuildNotes(stats, closed, favourable, realised));

        double Mtm(TradeLine t, double price) => (price - t.EntryPrice) * (t.Long ? 1 : -1) * t.Quantity * pointValue(t.Symbol);

        // Open trades are marked at the close of the last stored bar, or count 0 when there are no
        // bars.
        double Floating(TradeLine t) => series[t.Symbol] is { Count: > 0 } bars ? Mtm(t, bars[^1].Close) : 0;

        // One bucket per side from closed trades only: the count, the net sum and the share of
        // winners. It is null when that side has no trade.
        StatBucket? Side(bool isLong)
        {
            List<TradeLine> side = closed.Select(t => t.Trade).Where(t => t.Long == isLong).ToList();
            return side.Count == 0 ? null : new(isLong ? Lang.T("Achats") : Lang.T("Ventes"), side.Count, side.Sum(t => t.Net),
                side.Count(t => t.Net > 0) / (double)side.Count);
        }
    }

    /// <summary>Equity at the end of each minute, from the minute of the first entry to the end, plus the largest drop from a new high.</summary>
    static (List<ReplayEquityPoint> Curve, double Drawdown, DateTimeOffset? At) BuildCurve(List<ReplayTrade> trades, Dictionary<string, IReadOnlyList<UiCandle>> series, Func<string, double> pointValue, DateTimeOffset end)
    {
        var curve = new List<ReplayEquityPoint>();
        if (trades.Count == 0) return (curve, 0, null);
        // The start is floored to the whole minute, so 10:03:27 becomes 10:03:00.
        long first = trades.Min(t => t.Trade.EntryAt).ToUnixTimeSeconds() / 60 * 60, last = end.ToUnixTimeSeconds();
        // Maps each bar's start time to the bar; when two bars share a time, the last one is kept.
        Dictionary<string, Dictionary<long, UiCandle>> byMinute = series.ToDictionary(s => s.Key, s => s.Value.GroupBy(c => c.Time).ToDictionary(g => g.Key, g => g.Last()), StringComparer.OrdinalIgnoreCase);
        var lastClose = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        double peak = 0, drawdown = 0; DateTimeOffset? at = null; bool noBars = false;
        // The loop always runs at least once, even when the end falls before the first minute is
        // over.
        for (long begin = first; begin < last || begin == first; begin += 60)
        {
            var from = DateTimeOffset.FromUnixTimeSeconds(begin);
            DateTimeOffset to = DateTimeOffset.FromUnixTimeSeconds(begin + 60);
            double closedPnl = 0, closedWorst = 0, floatingPnl = 0, floatingWorst = 0; bool traded = false;
            foreach (ReplayTrade rt in trades)
            {
                TradeLine t = rt.Trade;
                if (t.EntryAt >= to) continue;
                // A trade that exited before this minute adds its realised net to both the equity
                // and the worst case.
                if (t.ExitAt is { } e && e < from) { closedPnl += t.Net; closedWorst += t.Net; continue; }
                traded = true;
                double value = pointValue(t.Symbol) * t.Quantity;
                int sign = t.Long ? 1 : -1;
                byMinute[t.Symbol].TryGetValue(begin, out UiCandle? bar);
                if (bar is not null) lastClose[t.Symbol] = bar.Close;
                // Until a bar is seen, the mark is the entry price; after that, it is the last
                // close seen.
                double mark = lastClose.GetValueOrDefault(t.Symbol, t.EntryPrice);
                // The worst intraminute value uses the low for a long and the high for a short.
                double worstMark = ((bar is null ? mark : t.Long ? bar.Low : bar.High) - t.EntryPrice) * sign * value;
                // It is never worse than minus the trade's own recorded adverse excursion.
                if (rt.AdverseDollars is { } risk) worstMark = Math.Max(worstMark, -risk);
                // A trade exiting inside this minute counts its net, and its worst value is capped
                // by that net.
                if (t.ExitAt is { } x && x < to) { floatingPnl += t.Net; floatingWorst += Math.Min(worstMark, t.Net); continue; }
                floatingPnl += (mark - t.EntryPrice) * sign * value;
                floatingWorst += Math.Min(worstMark, (mark - t.EntryPrice) * sign * value);
            }
            // Minutes where no trade is active are skipped, except the last one, so the curve
            // still reaches the end.
            if (!traded && curve.Count > 0 && begin + 60 < last) { noBars = true; continue; }
            // After a skipped gap, a point at this minute's start repeats the previous equity,
            // which keeps the line flat across the gap.
            if (noBars && curve.Count > 0) curve.Add(new(from, curve[^1].Equity, curve[^1].Equity));
            noBars = false;
            double floating = closedPnl + floatingPnl, worstEquity = Math.Min(floating, closedPnl + floatingWorst);
            // The drop is measured from the peak of earlier equity to this minute's worst value.
            // The peak starts at 0, so an early loss counts. Example: peak 500 and worst 200 give
            // 300.
            if (peak - worstEquity > drawdown) { drawdown = peak - worstEquity; at = from; }
            peak = Math.Max(peak, floating);
            // The time of each point is clipped to the end.
            curve.Add(new(to < end ? to : end, floating, worstEquity));
        }
        return (curve, drawdown, at);
    }

    /// <summary>
    /// Rounds to whole dollars with a typographic minus: −12.6 gives "−13 $".
    /// </summary>
    static string Money(double value) => (value < 0 ? "−" : "") + Math.Abs(value).ToString("0", System.Globalization.CultureInfo.InvariantCulture) + " $";

    /// <summary>The pages of the PDF in words, from the aggregates: what you made, where it died.</summary>
    static List<ReplayNote> BuildNotes(TradeStatistics stats, List<ReplayTrade> closed, double offered, double kept)
    {
        List<ReplayNote> notes = [];
        if (closed.Count == 0) return notes;
        if (offered > 0)
        {
            // The percentage is clamped at 0. The tone is good from 50 %, bad under 25 % and
            // neutral in between; for example, 300 kept of 800 offered gives 38 %, which is
            // neutral.
            double rate = kept / offered; int percent = (int)Math.Round(Math.Max(0, rate) * 100);
            notes.Add(new(Lang.T($"Tu as gardé {percent} % de ce que le prix a offert au mieux pendant tes trades ({Money(kept)} sur {Money(offered)} possibles)."),
                rate >= 0.5 ? true : rate < 0.25 ? false : null));
        }
        // Losers whose favourable excursion reached the average win (at least 1 $) are counted,
        // and only when the average win is positive.
        var wasUp = closed.Where(t => t.Trade.Net < 0 && t.FavorableDollars is { } f && f >= Math.Max(stats.AvgWin, 1) && stats.AvgWin > 0).ToList();
        if (wasUp.Count > 0) notes.Add(new(Lang.T($"{wasUp.Count} trade(s) perdant(s) avaient d'abord été gagnants d'au moins {Money(stats.AvgWin)}, ton gain moyen."), false));
        var winners = closed.Where(t => t.Trade.Net > 0 && t.AdverseDollars.HasValue).ToList();
        if (winners.Count > 0) notes.Add(new(Lang.T($"Tes trades gagnants ont reculé de {Money(winners.Average(t => t.AdverseDollars!.Value))} en moyenne avant de payer."), null));
        var ordered = closed.OrderBy(t => t.Trade.EntryAt).ToList();
        // A closed trade is counted once if it was entered strictly after a losing exit and within
        // AfterLoss of it.
        List<ReplayTrade> soon = [..ordered.Where(t => ordered.Any(p => p.Trade.Net < 0 && p.Trade.ExitAt is { } e && t.Trade.EntryAt > e && t.Trade.EntryAt - e <= AfterLoss))];
        if (soon.Count > 0)
        {
            var sum = soon.Sum(t => t.Trade.Net);
            notes.Add(new(Lang.T($"{soon.Count} trade(s) pris dans les {(int)AfterLoss.TotalMinutes} minutes qui suivent une perte : résultat {Money(sum)}."), sum >= 0 ? null : false));
        }
        // A losing streak is only mentioned from 3 trades on.
        if (stats.MaxLossStreak >= 3) notes.Add(new(Lang.T($"Ta plus longue série de pertes : {stats.MaxLossStreak} trades d'affilée."), false));
        if (stats.AvgLoss > 0 && stats.AvgWin > 0)
        {
            // The note's tone is good when the average win at least equals the average loss.
            double ratio = stats.AvgWin / stats.AvgLoss;
            notes.Add(new(Lang.T($"Gain moyen {Money(stats.AvgWin)} pour une perte moyenne de {Money(stats.AvgLoss)} : rapport de {ratio.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)}."), ratio >= 1));
        }
        return notes;
    }
}
