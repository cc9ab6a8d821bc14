using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// The "burn limit" line: the price at which the open position takes the account below its
/// drawdown floor, so the trader does not have to fire the sizing calculator to see where
/// he sits.
///
/// End-of-day account: with a drawdown budget of DD, the floor is
///   <c>floor = min(starting_balance, highest_EOD_balance − DD)</c>,
/// and the settled balance carries no floating, so the line starts from the average price
/// and only counts at the close of the session. For a long, dropping below the line crosses
/// the floor; for a short, rising above it; flat, there is nothing to burn.
///
/// Intraday drawdown: the equity includes the floating and raises the day's peak, which
/// raises the floor with it; the line starts from the current price and is burnt as soon as
/// the price touches it.
///
/// An account profile can set its own floor: it then replaces the computed one.
/// </summary>
public static class BurnLine
{
    public static (double start, double budget, bool configured) Rules(double start, double budget, AccountProfile? sheet)
    {
        // Non-positive or missing profile values fall back to the passed defaults; configured is
        // true when either one came from the profile.
        var referenceBalance = sheet?.StartingBalance is > 0 ? sheet.StartingBalance : (double?)null;
        var maximumLoss = sheet?.MaxDrawdown is > 0 ? sheet.MaxDrawdown : (double?)null;
        return (referenceBalance ?? start,
                maximumLoss ?? budget,
                referenceBalance is not null || maximumLoss is not null);
    }

    private static double RoundSafe(double p, int side, double tick) => side < 0 ? TickMath.RoundDown(p, tick) : TickMath.RoundUp(p, tick);

    private static string Money(double v) => v.ToString("N0", FrenchNumbers.Format);

    /// <summary>Computes the line from the rules of the account, the settled balance
    /// (<paramref name="balance"/>), the floating (<paramref name="openPnl"/>, only counted
    /// intraday), the position (sign of <paramref name="net"/>, average price
    /// <paramref name="avgPrice"/>), the price and the value of a point.
    ///
    /// <paramref name="peakEquity"/> (read and write) is the intraday peak of the equity.
    ///
    /// <paramref name="alertBuffer"/> (> 0): second price for the same side, moved up so the
    /// account keeps that much margin over the floor.
    /// <paramref name="previewAdd"/> (> 0): where the line goes if the trader adds that many
    /// contracts at the current price; flat, the band around the current price for an
    /// opening of that size.</summary>
    /// <param name="commissionPerSide">commission per contract and per side, taken off the
    /// margin.</param>
    public static BurnInfo Compute(bool intraday, double? balance, double? openPnl, long net,
        double avgPrice, double price,
        double pointValue, double tick, double startBalance, double ddBudget, double highestEod,
        double floorOverride, double commissionPerSide,
        double alertBuffer, int previewAdd, ref double peakEquity)
    {
        // Without a settled balance no floor or margin exists, so every price is null and nothing
        // is reported as burnt.
        if (balance is not { } settled)
            return new BurnInfo(null, null, null, null, null,
                [Lang.T("Ligne de cramage : solde du compte inconnu (le serveur ne l'a pas encore donné).")], false);
        if (pointValue <= 0 || price <= 0)
            return new BurnInfo(null, null, null, null, null,
                [Lang.T("Ligne de cramage : en attente du prix.")], false);

        // Intraday, the equity is marked to market (settled + floating); end of day, the
        // settled balance only.
        var equity = intraday ? settled + (openPnl ?? 0) : settled;
        var dayPeak = Math.Max(highestEod, startBalance);
        // The stored peak only ever rises, so the intraday floor can rise during the day but never
        // falls back within it.
        if (intraday) { peakEquity = Math.Max(peakEquity, Math.Max(dayPeak, equity)); dayPeak = peakEquity; }
        // Floor: the override wins; else min(start, peak − budget).
        var floor = floorOverride > 0 ? floorOverride : Math.Min(startBalance, dayPeak - ddBudget);

        var quantity = Math.Abs(net);
        var direction = net == 0 ? 0 : net > 0 ? 1 : -1;
        // Money in equity if the price were equal to the burn price (one money unit per point
        // per contract, the side is already in direction): net × point_value × (price − burn
        // price) — hence the margin in money to the floor divided by that coefficient.
        var margin = equity - floor - quantity * commissionPerSide;   // commission still due to close the position
        var basis = Money(equity);
        var status = Lang.T($"{(intraday ? Lang.T("DD intrajour") : Lang.T("DD fin de journée"))} · {(intraday ? Lang.T("equity") : Lang.T("solde"))} {basis} $ · plancher {Money(floor)} $ · marge {Money(margin)} $");
        var infos = new List<string>
        {
            status,
        };

        if (quantity == 0)
        {
            // Flat: nothing held to burn.
            // Preview: the band around the current price if N contracts were opened here,
            // their commissions (both sides) taken off the margin.
            double? bandDistance = null, bandPrice = null;
            infos.Add(Lang.T("Flat."));
            if (previewAdd > 0)
            {
                // Both sides of the opening are charged, so swing is the point move the margin
                // survives after those commissions. Margin 1000, 2 contracts, commission 2.5 and
                // point value 20 gives (1000 − 10)/40 = 24.75 points.
                var swing = (margin - 2 * previewAdd * commissionPerSide) / (previewAdd * pointValue);
                // The long band is rounded up and the short band down, each toward the current
                // price.
                bandDistance = RoundSafe(price - swing, 1, tick);
                bandPrice = RoundSafe(price + swing, -1, tick);
                infos.Add(Lang.T($"Si tu ouvres {previewAdd} contrat(s) ici : cramage long {bandDistance:0.00} / short {bandPrice:0.00} (±{swing:0.00} pts)"));
            }
            // Flat, the burn flag is still set when the margin is already gone.
            return new BurnInfo(null, null, null, bandDistance, bandPrice, infos, margin <= 0);
        }

        var basePrice = intraday ? price : avgPrice;          // end of day: the settled balance holds no floating
        // Long example: margin 500, one contract, point value 50, average 100 gives 100 − 500/50 =
        // 90. Rounding goes up for a long and down for a short, toward the current price, so the
        // line shown never sits past the true breach.
        var burn = RoundSafe(basePrice - direction * margin / (quantity * pointValue), direction, tick);
        // Second line: burn moved up so the account keeps the buffer over the floor.
        double? alert = alertBuffer > 0 && margin > alertBuffer
            ? RoundSafe(basePrice - direction * (margin - alertBuffer) / (quantity * pointValue), direction, tick)
            : null;
        // Signed so a positive value means room left before the line for either side.
        var distance = direction * (price - burn);
        infos.Add(Lang.T($"{quantity} contrat(s) {(direction > 0 ? "LONG" : "SHORT")} @ {avgPrice:0.00} · ligne de cramage {burn:0.00} ({distance:0.00} pts du prix, {(intraday ? Lang.T("cramé dès que le prix y touche") : Lang.T("cramé si la séance clôture au-delà"))})"));
        if (margin <= 0)
            infos.Add(Lang.T("Solde déjà sous le plancher : la clôture actuelle crame le compte."));

        // Preview: N fresh contracts at the current price — the average follows, and the
        // commissions of the new contracts come off the margin.
        double? previewPrice = null;
        if (previewAdd > 0)
        {
            var total = quantity + previewAdd;
            // Volume-weighted average: 2 at 100 plus 1 at 106 gives 102.
            var newAverage = (avgPrice * quantity + price * previewAdd) / total;
            var newMargin = margin - 2 * previewAdd * commissionPerSide;
            // Intraday the line still starts from the current price, since the floating already
            // sits in the margin; end of day it starts from the new average.
            var reference = intraday ? price : newAverage;
            previewPrice = RoundSafe(reference - direction * newMargin / (total * pointValue), direction, tick);
            infos.Add(Lang.T($"Si tu renforces de {previewAdd} au prix actuel : ligne à {previewPrice:0.00} ({direction * (price - previewPrice.Value):0.00} pts du prix)"));
        }
        return new BurnInfo(burn, alert, previewPrice, null, null, infos, margin <= 0);
    }
}
