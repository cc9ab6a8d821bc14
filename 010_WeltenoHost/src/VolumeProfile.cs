using System;
using Welteno.Analytics;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Vue du volume profile. ETH couvre toute la séance ; RTH n'en garde que la
/// part comprise entre les heures d'ouverture et de clôture cash du produit.
/// </summary>
public static class VpChart
{
    public const string Eth = "eth";
    public const string Rth = "rth";

    public const string None = "none";

    public static readonly (string Value, string Label)[] Sessions =
    {
        (Eth, Lang.T("Séance complète (ETH)")),
        (Rth, Lang.T("Cash seule (RTH)")),
    };

    public const string Volume = "volume";
    public const string Delta = "delta";
    public const string Stacked = "stacked";

    public static readonly (string Value, string Label)[] Sides =
    {
        (None, Lang.T("Rien")),
        (Volume, Lang.T("Volume")),
        (Delta, Lang.T("Delta (achats − ventes)")),
        (Stacked, Lang.T("Achats et ventes empilés")),
    };

    /// <summary>
    /// Only delta and stacked get their own codes; volume, none and any unknown value all map to 0.
    /// </summary>
    public static int Mode(string content) => content switch
    {
        Delta => 1,
        Stacked => 3,
        _ => 0,
    };
}

/// <summary>
/// Ordre d'appariement des entrées et des sorties d'une position.
/// </summary>
public static class TradeMatchings
{
    public const string Fifo = "fifo";
    public const string Lifo = "lifo";

    public static readonly (string Value, string Label)[] All =
    {
        (Fifo, Lang.T("FIFO : première entrée, première sortie")),
        (Lifo, Lang.T("LIFO : dernière entrée, première sortie")),
    };
}

/// <summary>
/// Comment est tracée la grille.
/// </summary>
public static class GridStyles
{
    public const string Solid = "solid";
    public const string Dashed = "dashed";
    public const string Dotted = "dotted";

    public static readonly (string Value, string Label)[] All =
    {
        (Solid, Lang.T("Trait plein")),
        (Dashed, Lang.T("Tirets")),
        (Dotted, Lang.T("Pointillés")),
    };
}

/// <summary>
/// Forme des marques de trades sur le graphique.
/// </summary>
public static class TradeMarkShapes
{
    public const string Triangle = "triangle";
    public const string Arrow = "arrow";
    public const string Circle = "circle";
    public const string Diamond = "diamond";

    public static readonly (string Value, string Label)[] All =
    {
        (Triangle, Lang.T("Triangle")),
        (Arrow, Lang.T("Flèche")),
        (Circle, Lang.T("Rond##marque")),
        (Diamond, Lang.T("Losange")),
    };
}

/// <summary>
/// Rangées alternées du Depth of Market : soulignées d'un trait ou en zébrure.
/// </summary>
public static class DomRows
{
    public const string Auto = "auto";
    public const string Lines = "lines";
    public const string Zebra = "zebra";

    public static readonly (string Value, string Label)[] All =
    {
        (Auto, Lang.T("Selon le thème")),
        (Lines, Lang.T("Séparées par un trait")),
        (Zebra, Lang.T("Alternées (une sur deux plus sombre)")),
    };
}

/// <summary>
/// Profils par segment : un découpage de la séance — complète, RTH seul, la
/// nuit séparée du RTH, ou la durée fixe — puis un profil pour chacun.
/// </summary>
public static class TpoProfiles
{
    public const string Eth = "eth";
    public const string Rth = "rth";
    public const string Split = "split";
    public const string Duration = "duration";

    public static readonly (string Value, string Label)[] All =
    {
        (Eth, Lang.T("Séance complète (ETH)")),
        (Rth, Lang.T("RTH seule (heures de cash du produit)")),
        (Split, Lang.T("Nuit et RTH séparées")),
        (Duration, Lang.T("Durée fixe (minutes par profil)")),
    };

    /// <summary>
    /// Segment qui contient un instant ; null après la fin de la séance, et en
    /// mode RTH hors des heures cash.
    /// </summary>
    public static (long Start, long End)? Segment(long time, string mode, int minutes,
        (int Open, int Close)? cash = null)
    {
        var (sessionStart, sessionEnd) = SessionProfileRules.TradingSession(
            SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(time)));
        // Times are Unix seconds; a time at or past the session end belongs to no segment of this
        // session, so null is returned rather than clamping.
        if (time >= sessionEnd) return null;

        // Without explicit cash hours the product default applies; the bounds are computed from
        // the session start, so RTH always falls inside the session being read.
        var chicago = CashHours.Bounds(sessionStart, cash ?? CashHours.Default);
        long rthStart = chicago.Start, rthEnd = chicago.End;

        switch (mode)
        {
            case Duration:
                // Zero or negative minutes are raised to one minute, which keeps the division
                // below from dividing by zero.
                long step = Math.Max(1, minutes) * 60L;
                // Segments are aligned on the session start, not on the clock. Example: session
                // start 1000, 30 minutes gives step 1800; time 4000 gives (3000 / 1800) * 1800 =
                // 1800, so the segment starts at 2800.
                long start = sessionStart + (time - sessionStart) / step * step;
                // The last segment is cut at the session end, so it can be shorter than the chosen
                // duration.
                return (start, Math.Min(start + step, sessionEnd));
            case Rth:
                // The end is exclusive: the closing instant itself is outside RTH and returns
                // null.
                return time >= rthStart && time < rthEnd ? (rthStart, rthEnd) : null;
            case Split:
                // Everything from the cash open onward, after-hours included, joins the RTH part;
                // only the time before the open forms the night segment.
                return time >= rthStart ? (rthStart, sessionEnd) : (sessionStart, rthStart);
            default:
                // ETH and any unknown mode fall back to the whole session.
                return (sessionStart, sessionEnd);
        }
    }
}

/// <summary>
/// Types de tracé du prix sur le graphique principal.
/// </summary>
public static class ChartTypes
{
    public const string Candles = "candles";
    public const string Hollow = "hollow";
    public const string Bars = "bars";
    public const string Line = "line";
    public const string Area = "area";

    public const string HeikinAshi = "heikin";

    /// <summary>Heikin Ashi tracé creux.</summary>
    public const string HeikinHollow = "heikinHollow";
    public const string Tpo = "tpo";
    public const string VolumeProfile = "vp";

    // Graphiques indépendants du temps.
    public const string Renko = "renko";
    public const string Range = "range";
    public const string Kagi = "kagi";
    public const string LineBreak = "linebreak";
    public const string PointFigure = "pnf";

    /// <summary>Graphiques indépendants du temps.</summary>
    public static bool IsBarBased(string type) => type is Renko or Range or Kagi or LineBreak or PointFigure;

    /// <summary>Un profil ne se trace par-dessus un graphique que s'il représente du prix.</summary>
    public static bool CanOverlay(string chartType, string overlay)
    {
        // An empty overlay means none. A chart never overlays itself, and time-independent charts
        // take no overlay because their axis is not time.
        return overlay.Length > 0 && overlay != chartType
            && !IsBarBased(chartType)
            && Array.IndexOf(Overlayable, overlay) >= 0;
    }

    public static readonly (string Value, string Label)[] All =
    {
        (Candles, Lang.T("Bougies")),
        (Hollow, Lang.T("Bougies creuses")),
        (Bars, Lang.T("Barres")),
        (Line, Lang.T("Ligne")),
        (Area, Lang.T("Aire")),
        (HeikinAshi, "Heikin Ashi"),
        (HeikinHollow, Lang.T("Heikin Ashi creux")),
        (Tpo, "TPO (Market Profile)"),
        (VolumeProfile, "Volume Profile"),
        (Renko, "Renko"),
        (Range, "Range bars"),
        (Kagi, "Kagi"),
        (LineBreak, "Line Break"),
        (PointFigure, "Point & Figure"),
    };

    /// <summary>
    /// Heikin Ashi types are not listed, so they refuse every overlay and cannot be overlaid.
    /// </summary>
    public static readonly string[] Overlayable =
    {
        Candles, Hollow, Bars, Line, Area, Tpo, VolumeProfile,
    };
}
