using System.Collections.Generic;
using Avalonia;
using Welteno.App.Rendering;
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Views;

/// <summary>Boutons de sortie directe sur le graphique : un cliquable TP et/ou SL pour les
/// niveaux de sortie de la pyramide (filleuls IF-DONE + bracket a traiter), sans passer par Sortie.</summary>
public sealed record ExitButtons(double Price, bool Target, bool Stop, string Basket = null)
{
    /// <summary>
    /// Sizes are in chart pixels; FromRight is the offset of the button pair from the plot's right
    /// edge, or from its left edge when drawn on the left.
    /// </summary>
    const float Width = 26, Height = 16, Gap = 3, FromRight = 190;

    /// <summary>Les boutons a dessiner pour un produit : un et un seul pour les
    /// sorties directes (objectif/filet du bracket), un par niveau de pyramide.</summary>
    public static IReadOnlyList<ExitButtons> For(HostController host, ProductTrading t)
    {
        // The average-price button comes first, so on overlapping hits it wins over a pyramid
        // level at the same price.
        var all = new List<ExitButtons>();
        if (t.NeedsTarget || t.NeedsStop)
            all.Add(new(t.AvgPrice, t.NeedsTarget, t.NeedsStop));
        foreach (var o in t.Orders)
            if (TradingCoordinator.IsBareEntry(o, t.Net, t.Beyond.Contains(o.BasketId)))
            {
                // A pending bracket that already carries a positive target or stop distance
                // suppresses that side's button; with no plan both sides are offered.
                var plan = host.PendingBracketOf(o.BasketId);
                bool target = plan is not { TargetTicks: > 0 }, stop = plan is not { StopTicks: > 0 };
                // A level whose plan covers both sides gets no button at all, so the list can be
                // empty.
                if (target || stop) all.Add(new(o.Level.Value, target, stop, o.BasketId));
            }
        return all;
    }

    /// <summary>Le bouton touche par un clic. <paramref name="yOf"/> donne, pour un bouton
    /// du jeu, l'ordonnee de sa ligne (entree, TP ou SL) sur le graphique.</summary>
    public static (ExitButtons plan, bool target)? Hit(IReadOnlyList<ExitButtons> all, Point p,
        double plotWidth, Func<double, double> yOf, bool onLeft = false)
    {
        // First match in list order wins; buttons on nearby prices can overlap vertically.
        foreach (var b in all)
            if (b.HitTest(p, plotWidth, yOf(b.Price), onLeft) is { } target)
                return (b, target);
        return null;
    }

    /// <summary>
    /// SL sits to the left of TP. With plotWidth 800: SL starts at 800 - 190 - 52 - 3 = 555, TP at
    /// 555 + 26 + 3 = 584.
    /// </summary>
    static float StopLeft(double plotWidth, bool onLeft) =>
        onLeft ? FromRight : (float)plotWidth - FromRight - Width * 2 - Gap;

    static float TargetLeft(double plotWidth, bool onLeft) =>
        StopLeft(plotWidth, onLeft) + Width + Gap;

    /// <summary>True si le clic touche Objectif, false si le bouton Filet, null sinon.</summary>
    public bool? HitTest(Point p, double plotWidth, double y, bool onLeft = false)
    {
        // Half the button height plus one pixel of slack, so a click within 9 px of the line
        // counts.
        if (Math.Abs(p.Y - y) > Height / 2 + 1) return null;
        var tp = TargetLeft(plotWidth, onLeft); var sl = StopLeft(plotWidth, onLeft);
        // A side not offered is never hit, even when the click lands on its slot.
        if (Target && p.X >= tp && p.X <= tp + Width) return true;
        if (Stop && p.X >= sl && p.X <= sl + Width) return false;
        return null;
    }

    /// <summary>Dessine les boutons disponibles TP, SL ou TP+SL pour le prix
    /// considere. onLeft les place depuis la gauche du graphique.</summary>
    public static void Draw(SKCanvas c, DrawKit k, ExitButtons plan, double plotWidth, float y, bool onLeft = false)
    {
        if (plan.Target) Btn(TargetLeft(plotWidth, onLeft), "TP", "#26a69a");
        if (plan.Stop) Btn(StopLeft(plotWidth, onLeft), "SL", "#ef5350");

        void Btn(float left, string text, string color)
        {
            k.Rect(c, left, y - Height / 2, Width, Height, Palette.Parse(color));
            // The +4 roughly centres the label vertically on the line y.
            k.Text(c, text, left + 6, y + 4, SKTextAlign.Left, k.SansFont, SKColors.White);
        }
    }
}
