/*
 * Builds the horizontal price lines drawn on a product's chart: the position at its average price,
 * each working order that has a level, projected stop and target lines for orders whose bracket
 * plan is still pending, and price alerts. For concatenates these in that order. A line with a
 * Basket gets a close cross at the plot's right edge. DrawCross paints the cross and OnCross
 * hit-tests it using the same geometry, so the two must change together.
 */
using Avalonia;
using Welteno.App.Rendering;
using Welteno.Host;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using SkiaSharp;

namespace Welteno.App.Views;

public sealed record OrderLine(
    double Price,
    string Label,
    string Color,
    string? Basket,
    OrderSide? Side = null,
    long Quantity = 0,
    bool Stop = false,
    string? Role = null)
{
    public bool IsAlert => AlertBasket.Is(Basket);
    public bool IsPending => PendingBasket.Is(Basket);
    /// <summary>
    /// Only lines tied to a basket get a close cross; the position line is built with a null
    /// Basket, so it has none.
    /// </summary>
    public bool HasCross => Basket is not null;

    public static string StillActive => Lang.T("toujours actif ici jusqu'au relâchement");

    /// <summary>
    /// The point hits when it lies horizontally between plotRight − 18 and plotRight − 2 (CrossSize
    /// 16, Gap 2) and vertically within half the line height of y.
    /// </summary>
    public static bool OnCross(Point p, double plotRight, double y, double height) =>
        p.X >= plotRight - Gap - CrossSize && p.X <= plotRight - Gap
        && Math.Abs(p.Y - y) <= height / 2;

    /// <summary>Vendre au prix du trait : (prix − avg) × signe × nb d'ordres × $/point.
    /// Min 1 ordre pour que le signe 0 reste à 0., ≤|net| pour ne pas gonfler.</summary>
    public static double ExitPnl(double exitPrice, double avgPrice, long net, long quantity,
        double pointValue) =>
        (exitPrice - avgPrice) * Math.Sign(net)
        * Math.Max(1, Math.Min(Math.Abs(net), quantity)) * pointValue;

    public const float CrossSize = 16, CrossGap = 2;

    private const float Gap = CrossGap;

    public const string Position = "POS";

    public const string StopLoss = "SL";
    public const string TakeProfit = "TP";
    public const string PendingStop = "SL?";
    public const string PendingTarget = "TP?";

    public static void DrawCross(SKCanvas c, DrawKit k, SKColor color,
        double plotRight, double y, double height)
    {
        float x = (float)(plotRight - Gap - CrossSize), top = (float)(y - height / 2);
        k.Rect(c, x, top, CrossSize, (float)height, color);
        // This leaves the shared Smooth paint white with a 1.6 stroke after the call, so later
        // users of k.Smooth must set their own colour and width.
        k.Smooth.Color = SKColors.White;
        k.Smooth.StrokeWidth = 1.6f;
        float cx = x + CrossSize / 2, cy = (float)y;
        c.DrawLine(cx - 3.5f, cy - 3.5f, cx + 3.5f, cy + 3.5f, k.Smooth);
        c.DrawLine(cx - 3.5f, cy + 3.5f, cx + 3.5f, cy - 3.5f, k.Smooth);
    }

    public static (long Buy, int BuyOrders, long Sell, int SellOrders) PendingTotals(
        IReadOnlyList<OrderLine> lines)
    {
        long buy, sell; int buyN = 0, sellN = 0;
        buy = sell = 0;
        // Lines with a null Side, such as the position, pending brackets and alerts, count toward
        // neither total.
        foreach (OrderLine l in lines)
            if (l.Side == OrderSide.Buy) { buy += l.Quantity; buyN++; }
            else if (l.Side == OrderSide.Sell) { sell += l.Quantity; sellN++; }
        return (buy, buyN, sell, sellN);
    }

    /// <summary>
    /// Zero orders gives "0"; otherwise the text is the quantity and then the order count, e.g. 5
    /// over 2 orders gives "5 (2)".
    /// </summary>
    public static string PendingText(long quantity, int orders)
        => orders == 0 ? "0" : $"{quantity} ({orders})";

    /// <summary>Tous les traits d'un produit : position, ordres, brackets en attente, alertes.</summary>
    public static IReadOnlyList<OrderLine> For(HostController host, string product,
        ProductTrading trading) =>
        [.. From(trading), .. PendingBrackets(host, product, trading),
            .. host.AlertsFor(product).Select(a =>
                new OrderLine(a, Lang.T("Alerte"), "#b388ff", AlertBasket.Of(product, a)))];

    /// <summary>Les ordres pas encore déposés, tracés comme les brackets
    /// encaissés : même prix que la porte enverra, même couleur.</summary>
    public static IEnumerable<OrderLine> PendingBrackets(HostController host, string product,
        ProductTrading t)
    {
        double tick = host.Store.Product(product).TickSize;
        // Without a positive tick size the tick distances cannot become prices, so no bracket
        // lines are produced.
        if (tick <= 0) yield break;
        foreach (WorkingOrder o in t.Orders)
        {
            if (o.Level is not { } level) continue;
            BracketPlan? plan = host.PendingBracketOf(o.BasketId);
            if (plan is null) continue;
            // The sign puts the stop below a buy and above a sell: a buy at 100 with StopTicks 8,
            // TargetTicks 12 and tick 0.25 gives SL 98 and TP 103, and a sell flips both.
            int sign = o.Side == OrderSide.Buy ? 1 : -1;
            // Each side is drawn only for a positive tick count. These lines carry no Side or
            // Quantity, so PendingTotals ignores them.
            if (plan.StopTicks > 0)
                yield return new(level - sign * plan.StopTicks * tick,
                    Lang.T("SL (si servi)"), "#ef5350", PendingBasket.Of(o.BasketId,
                    StopLoss), Stop: false, Role: PendingStop);
            if (plan.TargetTicks > 0)
                yield return new(level + sign * plan.TargetTicks * tick,
                    Lang.T("TP (si servi)"), "#26a69a", PendingBasket.Of(o.BasketId,
                    TakeProfit), Stop: false, Role: PendingTarget);
        }
    }

    /// <summary>Position + ordres en attente.</summary>
    public static IReadOnlyList<OrderLine> From(ProductTrading t)
    {
        List<OrderLine> lines = [];
        // A flat position (Net 0) gets no line; FromFlat only switches the wording between Flat
        // and Position.
        if (t.Net != 0)
            lines.Add(new(t.AvgPrice, t.FromFlat
                ? Lang.T($"Flat {t.Net:+0;-0}  {TradeBar.Money(t.OpenPnl)}")
                : Lang.T($"Position {t.Net:+0;-0}  {TradeBar.Money(t.OpenPnl)}"),
                "#4aa3ff", null, Role: Position));
        foreach (WorkingOrder o in t.Orders)
        {
            if (o.Level is not { } level) continue;
            bool stop = o.Kind is OrderKind.StopMarket or OrderKind.StopLimit;
            // Orders that Reduces accepts are labelled SL or TP by their kind; all other orders
            // are labelled as plain buy or sell orders.
            if (t.Reduces(o))
            {
                // Seul le SOLDE compte : « TP 3 » l'annonçait alors qu'un scale-out en
                // avait déjà pris 2 — les clics lisaient un niveau parti.
                string q = o.Remaining == Math.Abs(t.Net) ? "" : $" {o.Remaining}";
                // The label chains the kind, the remaining size when it differs from the net
                // position, trailing ticks and OCO membership, e.g. "SL 1 suiveur 4t OCO".
                lines.Add(new(level, (stop ? StopLoss : TakeProfit) + q
                    + (o.TrailTicks <= 0 ? "" : $" {Lang.T($"suiveur {o.TrailTicks}t")}")
                    + (t.Oco.Contains(o.BasketId) ? " OCO" : ""),
                    stop ? "#ef5350" : "#26a69a", o.BasketId, o.Side, o.Remaining, stop,
                    Role: stop ? StopLoss : TakeProfit));
            }
            else
                lines.Add(new(level, $"{(o.Side == OrderSide.Buy ? Lang.T($"A {o.Remaining}") : Lang.T($"V {o.Remaining}"))} {(stop ? "STOP" : "LIM")}"
                    + (o.TrailTicks <= 0 ? "" : $" {Lang.T($"suiveur {o.TrailTicks}t")}")
                    + (t.Oco.Contains(o.BasketId) ? " OCO" : ""),
                    stop ? "#f0b429" : o.Side == OrderSide.Buy ? "#26a69a" : "#ef5350",
                    o.BasketId, o.Side, o.Remaining, stop));
        }
        return lines;
    }
}
