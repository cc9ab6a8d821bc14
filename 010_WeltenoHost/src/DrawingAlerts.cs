using Welteno.Analytics;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Alertes de dessin : un dessin « armé » prévient quand le prix le touche.
/// </summary>
public static class DrawingAlerts
{
    /// <summary>Option de dessin : 1 = alerte armée, absente/0 = désarmée.</summary>
    public const string Option = "alert";

    /// <summary>Quels types de dessin peuvent sonner, espèce par espèce.</summary>
    public static bool CanAlert(Drawing d) => d is HLineDrawing or HRayDrawing or TrendDrawing or RectDrawing
                                              or ShapeDrawing { Kind: ShapeKind.Ray or ShapeKind.Extended
                                                  or ShapeKind.Fib or ShapeKind.Channel
                                                  or ShapeKind.LongPosition or ShapeKind.ShortPosition
                                                  or ShapeKind.PriceRange };

    public static bool IsArmed(Drawing d) => CanAlert(d) && d.Option(Option) == 1.0;

    /// <summary>Le nom du dessin pour l'affichage, « Nom » s'il en porte un.</summary>
    public static string NameOf(Drawing d) => d.Label.Length > 0 ? $"« {d.Label} »" : d switch
    {
        HLineDrawing => Lang.T("la ligne horizontale"),
        HRayDrawing => Lang.T("la demi-droite horizontale"),
        TrendDrawing => Lang.T("la ligne de tendance"),
        RectDrawing => Lang.T("le rectangle"),
        ShapeDrawing { Kind: ShapeKind.Ray } => Lang.T("la demi-droite"),
        ShapeDrawing { Kind: ShapeKind.Extended } => Lang.T("la droite"),
        ShapeDrawing { Kind: ShapeKind.Channel } => Lang.T("le canal"),
        ShapeDrawing { Kind: ShapeKind.Fib } => Lang.T("un niveau de Fibonacci"),
        ShapeDrawing { Kind: ShapeKind.PriceRange } => Lang.T("la plage de prix"),
        ShapeDrawing { Kind: ShapeKind.LongPosition } => Lang.T("la position longue"),
        ShapeDrawing { Kind: ShapeKind.ShortPosition } => Lang.T("la position courte"),
        _ => Lang.T("le dessin"),
    };

    /// <summary>
    /// Les prix du dessin à un instant donné.<para/>
    /// Les instants (celui du prix comme ceux des ancres) sont ramenés dans le
    /// domaine des INDEX de barres (<c>Drawings.TimeToLogical</c>) dès qu'il y
    /// a plus d'une barre et un cadre ; sinon ils restent tels quels.
    /// </summary>
    public static List<double> Levels(Drawing d, double now,
                                      IReadOnlyList<long> times, int timeframe)
    {
        var levels = new List<double>();
        if (!CanAlert(d)) return levels;

        // L'instant du prix, dans le domaine des INDEX quand il y en a un.
        double at = L(now);
        // The price time and every anchor go through the same mapping, so interpolation happens in
        // bar-index units when bars exist and in raw time otherwise.
        double L(double time) => times.Count > 1 && timeframe > 0
            ? Drawings.TimeToLogical(times, time, timeframe)!.Value
            : time;

        double? On(Anchor a, Anchor b, bool before, bool after)
        {
            double ax = L(a.Time), bx = L(b.Time);
            // Two anchors at the same instant give a vertical segment with no price at a given
            // time, so no level is produced.
            if (ax == bx) return null;
            // Anchors are swapped so that ax is the earlier one; before and after then mean left
            // and right in time, whatever order the user drew them in.
            if (ax > bx) (a, b, ax, bx) = (b, a, bx, ax);
            if ((at < ax && !before) || (at > bx && !after)) return null;
            // Linear interpolation: A(10, 100), B(20, 110), at 15 gives 105.
            return a.Price + (b.Price - a.Price) * (at - ax) / (bx - ax);
        }
        bool Within(Anchor a, Anchor b) => at >= Math.Min(L(a.Time), L(b.Time))
                                        && at <= Math.Max(L(a.Time), L(b.Time));

        switch (d)
        {
            case HLineDrawing h:
                levels.Add(h.Price);
                break;
            // Before its anchor the ray does not exist, so it yields no level and the watch sees
            // an empty list.
            case HRayDrawing h when at >= L(h.At.Time):
                levels.Add(h.At.Price);
                break;
            case TrendDrawing r:
            {
                var extL = r.Option("extendLeft") == 1.0;
                var extR = r.Option("extendRight") == 1.0;
                var y = On(r.A, r.B, extL, extR);
                if (y is { } yy) levels.Add(yy);
                break;
            }
            // Le rectangle ne sonne qu'à ses côtés horizontaux, et seulement
            // dans sa plage de temps.
            case RectDrawing r when Within(r.A, r.B):
                levels.Add(r.A.Price);
                levels.Add(r.B.Price);
                break;
            case ShapeDrawing s:
            {
                // A ray extends past B away from A: if A is earlier it runs right, otherwise left,
                // which is why the flags are passed as (!before, before).
                bool before = L(s.A.Time) <= L(s.B.Time);
                switch (s.Kind)
                {
                    case ShapeKind.Ray:
                        if (On(s.A, s.B, !before, before) is { } yy) levels.Add(yy);
                        break;
                    case ShapeKind.Extended:
                        if (On(s.A, s.B, true, true) is { } extY) levels.Add(extY);
                        break;
                    case ShapeKind.Channel:
                        // The second line of a channel is the first shifted by Offset in price,
                        // over the anchors' time span only.
                        if (On(s.A, s.B, false, false) is { } chY) levels.AddRange([chY, chY + s.Offset]);
                        break;
                    case ShapeKind.Fib when at >= Math.Min(L(s.A.Time), L(s.B.Time))
                                            && (s.Option("fibExtend") == 1.0
                                                || at <= Math.Max(L(s.A.Time), L(s.B.Time))):
                        levels.AddRange(Drawings.FibLevelsOf(s).Select(level => Drawings.FibPrice(s, level)));
                        break;
                    case ShapeKind.PriceRange when Within(s.A, s.B):
                        levels.AddRange([s.A.Price, s.B.Price]);
                        break;
                    // Une position prévient sur son entrée comme sur ses deux
                    // sorties : touche ou stop traversé, c'est le même signal.
                    case ShapeKind.LongPosition or ShapeKind.ShortPosition when Within(s.A, s.B):
                        // The third price is the other exit, placed at Offset from the entry in A.
                        levels.AddRange([s.A.Price, s.B.Price, s.A.Price + s.Offset]);
                        break;
                }
                break;
            }
        }
        return levels;
    }
}

/// <summary>Le suivi d'une <see cref="DrawingAlerts"/> : la mémoire qui dit
/// d'un instant à l'autre où le prix se trouvait par rapport à chaque dessin.</summary>
public sealed class DrawingAlertWatch
{
    private readonly Dictionary<string, (Drawing Drawing, int[] Sides)> _state
        = new(StringComparer.Ordinal);

    /// <summary>
    /// Les dessins dont le prix vient de les TOUCHER. Un niveau n'est pas un
    /// point mais un alignement (une droite prolongée balaie mille prix à chaque
    /// seconde), d'où la question à un couple d'instants sans retour en arrière :
    /// <list type="bullet">
    /// <item>au franchissement — le prix a changé de côté par rapport à une ligne ;</item>
    /// <item>au contact — il est sur une ligne.</item>
    /// </list>
    /// Un dessin nouveau, modifié ou réarmé ne compte pas de franchissement :
    /// seul un contact le fait sonner.
    /// </summary>
    public List<DrawingHit> Check(IReadOnlyList<Drawing> drawings, double price, double now,
                                  IReadOnlyList<long> times, int timeframe, double tick = 0.0)
    {
        var hits = new List<DrawingHit>();
        var armed = drawings.Where(DrawingAlerts.IsArmed).ToList();
        // Drops memory for drawings no longer armed or gone, so a re-armed drawing starts fresh
        // instead of comparing against an old side.
        foreach (var id in _state.Keys.Where(id => armed.All(d => d.Id != id)).ToList())
            _state.Remove(id);

        foreach (var d in armed)
        {
            var levels = DrawingAlerts.Levels(d, now, times, timeframe);
            // A level within half a tick of the price counts as on it (side 0); with the default
            // tick of 0, only an exact match does. Example: tick 0.25, level 100.00, price 100.10
            // gives 0, price 100.20 gives +1.
            var sides = levels.Select(level => Math.Abs(price - level) <= tick / 2 ? 0
                                                                                   : Math.Sign(price - level)).ToArray();
            // Record equality includes options, so arming, disarming or moving a drawing resets
            // its memory; a changed level count also resets it, so sides are never compared index
            // by index across different level lists.
            if (!_state.TryGetValue(d.Id, out var prev) || !prev.Drawing.Equals(d)
                || prev.Sides.Length != sides.Length)
            {
                // Premier passage, ou le dessin a changé : on prend acte, et on
                // ne sonne que si le prix est déjà sur une ligne.
                _state[d.Id] = (d, sides);
                // On a first pass only the first level that is touched is reported, matching the
                // single hit per drawing below.
                var on = Array.IndexOf(sides, 0);
                if (on >= 0) hits.Add(new DrawingHit(d, levels[on]));
                continue;
            }
            for (var i = 0; i < sides.Length; i++)
            {
                // A cross needs a previous side that was not 0, so leaving a line whose earlier
                // sample sat on it does not fire a second time.
                if (sides[i] == 0 || (prev.Sides[i] != 0 && sides[i] != prev.Sides[i]))
                {
                    hits.Add(new DrawingHit(d, levels[i]));
                    break; // un seul niveau balayé suffit à prévenir
                }
            }
            _state[d.Id] = (d, sides);
        }

        // Un dessin qui a sonné oublie son état : le passage suivant le reprend comme neuf.
        foreach (var h in hits) _state.Remove(h.Drawing.Id);
        return hits;
    }
}
