using System;
using System.Globalization;
using System.Linq;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Règles des études de flux : gros trades, trous de liquidité, déséquilibre du carnet et Deep Trades,
/// avec leurs textes de détail dans la langue active.
/// </summary>
public static class FlowRules
{
    /// <summary>
    /// These identifiers are matched against the Type of studies in saved workspaces, as WantsMbo
    /// does for DeepTrades. Renaming one detaches studies that are already stored.
    /// </summary>
    public const string BigTrades = "bigTrades";
    public const string Voids = "liquidityVoids";
    /// <summary>Pression née du carnet, pas d'un trade.</summary>
    public const string BookImbalance = "bookImbalance";
    /// <summary>
    /// WantsMbo compares a study's Type with this value to decide whether the costly order-by-order
    /// feed is requested.
    /// </summary>
    public const string DeepTrades = "deepTrades";

    /// <summary>
    /// Déséquilibre signé du carnet sur les plus premiers niveaux, de −100 à +100 : positif pour l'acheteur
    /// (plus de demande que d'offre à portée), négatif pour le vendeur.
    /// </summary>
    /// <param name="book">Le carnet du produit ; null tant qu'aucune observation n'est arrivée.</param>
    /// <param name="levels">La portée, en nombre de niveaux depuis le bord.</param>
    public static double? Imbalance(UiBook? book, int levels)
    {
        if (book == null) return null;
        // Take(levels) reads at most that many levels from the edge. A zero or negative reach sums
        // nothing and leads to null. A book shallower than the reach uses every level it has.
        var bid = book.Bids.Take(levels).Sum(l => l.S);
        var ask = book.Asks.Take(levels).Sum(l => l.S);
        double tot = bid + ask;
        // An empty reach on both sides gives null rather than zero. A side with nothing listed
        // still counts fully: 30 bid against 10 ask gives +50, and 0 bid against 10 ask gives
        // −100.
        return tot <= 0 ? null : (bid - ask) * 100.0 / tot;
    }

    /// <summary>Le détail lisible d'un gros trade, écrit dans la langue active.
    /// <example>Gros trade acheteur : 35 contrats à 7395.75, 12:44:07</example></summary>
    public static string BigTradeTip(BigTrade t)
    {
        // Le prix s'écrit invariant : c'est celui du marché, pas une valeur de l'affichage.
        var price = t.Price.ToString("0.00", CultureInfo.InvariantCulture);
        // The time is in seconds with a fraction, scaled to milliseconds before conversion. The
        // cast truncates any part below a millisecond.
        var at = DateTimeOffset.FromUnixTimeMilliseconds((long)(t.Time * 1000)).ToLocalTime();
        return Lang.T($"Gros trade {(t.Buy ? Lang.T("acheteur") : Lang.T("vendeur"))} : {t.Size} contrats à {price}, {at:HH:mm:ss}");
    }

    /// <summary>Les réglages du Deep Trade, lus dans les entrées de l'étude.</summary>
    public static DeepTradeSettings DeepSettings(Study s) => new(
        MinSize: s.Input("filter") == 1 ? 0 : (long)Math.Max(1, s.Input("minSize")),
        MaxSize: (long)Math.Max(0, s.Input("maxSize")),
        Lot: (long)Math.Max(0, s.Input("lot")),
        WindowMs: (int)System.Math.Clamp(s.Input("window"), 0, 10000),
        SpreadTicks: (int)System.Math.Clamp(s.Input("spread"), 0, 100),
        Intensity: (int)s.Input("intensity"),
        (int)System.Math.Clamp(s.Input("max"), 10, 5000));

    /// <summary>La forme du Deep dans les clés de réglage (<c>show.block</c>, <c>show.battle</c>…) :
    /// ces clés font partie des tableaux de graphiques déjà enregistrés, pas un détail d'affichage.</summary>
    public static string DeepKey(Welteno.Analytics.DeepTradeKind kind) => kind switch
    {
        Welteno.Analytics.DeepTradeKind.Block => "block",
        Welteno.Analytics.DeepTradeKind.Wall => "wall",
        Welteno.Analytics.DeepTradeKind.Battle => "battle",
        _ => "scattered",
    };

    /// <summary>Le nom court d'une forme de Deep, dans la langue active.</summary>
    public static string DeepShort(Welteno.Analytics.DeepTradeKind kind) => kind switch
    {
        Welteno.Analytics.DeepTradeKind.Block => Lang.T("plein"),
        Welteno.Analytics.DeepTradeKind.Wall => Lang.T("carré"),
        Welteno.Analytics.DeepTradeKind.Battle => Lang.T("losange"),
        _ => Lang.T("creux"),
    };

    /// <summary>Vrai si la forme est affichée. Stockée sous la forme dont les tableaux déjà enregistrés
    /// dépendent (show.block, show.wall, show.battle).</summary>
    public static bool DeepShown(Study s, Welteno.Analytics.DeepTradeKind kind) =>
        s.Input("show." + DeepKey(kind)) != 0;

    /// <summary>
    /// La forme d'un Deep Trade en mots, dans la phrase du détail d'une bulle.
    /// </summary>
    public static string DeepName(Welteno.Analytics.DeepTradeKind kind) => kind switch
    {
        Welteno.Analytics.DeepTradeKind.Battle => Lang.T("gros ordre agressif contre gros ordre passif"),
        Welteno.Analytics.DeepTradeKind.Wall => Lang.T("petits ordres encaissés à un seul prix"),
        Welteno.Analytics.DeepTradeKind.Block => Lang.T("gros ordre agressif"),
        _ => Lang.T("petits ordres regroupés"),
    };

    /// <summary>
    /// Le texte de l'encart, dans la langue active : la dernière analyse du produit avec ses trois seuils,
    /// ou l'absence d'analyse.
    /// </summary>
    public static string DeepAnalysisText(string product, DeepAnalysis? a) =>
        a != null
            ? Lang.T($"{product}, analysé le {DateTimeOffset.FromUnixTimeSeconds(a.At).ToLocalTime():dd/MM} à {DateTimeOffset.FromUnixTimeSeconds(a.At).ToLocalTime():HH:mm} sur {(a.Hours >= 48 ? Lang.T($"{a.Hours / 24:0} jours") : $"{a.Hours:0} h")} de trades ({a.Trades} échanges) : faible {a.Low}, moyenne {a.Medium}, forte {a.Strong} contrats.")
            : Lang.T($"{product} : aucune analyse pour ce regroupement. Le seuil automatique est recalculé sur les bougies regardées.");

    /// <summary>
    /// Vrai quand le carnet ordre par ordre (<c>MBO</c>) sert pour ce produit : une étude Deep Trades
    /// visible qui le demande sur un graphique de ce produit, ou un DOM de ce produit qui affiche les gros ordres.
    /// </summary>
    public static bool WantsMbo(Workspace workspace, string product) =>
        workspace.Panels.OfType<ChartPanel>().Any(p => p.Studies.Any(s =>
            s.Type == DeepTrades && s.Visible && s.Input("mbo") == 1 && Studies.SourceOf(s, p.Product) == product))
        || workspace.Panels.OfType<DomPanel>().Any(p => p.Product == product && p.Look.BigOrders);

    /// <summary>
    /// Vrai dès qu'un tableau affiche ce produit par son carnet d'ordres (DOM ou bookmap).
    /// </summary>
    public static bool WantsDepth(Workspace workspace, string product) =>
        workspace.Panels.Any(p => (p is DomPanel or BookmapPanel) && p.Product == product);

    /// <summary>
    /// L'état du carnet suivi ordre par ordre, en une ligne : ce que voit le trader plutôt que le statut
    /// brut du protocole. «refusé par le serveur» explique pourquoi Deep Trades reste sur la présomption.
    /// </summary>
    public static string MboText(Welteno.MarketData.MboStats s)
    {
        // A refusal is checked first and wins over the sync state. Otherwise a refused feed that
        // never synced would read as a snapshot still in progress.
        if (s.Refused != null) return Lang.T($"refusé par le serveur ({s.Refused}) : Deep Trades reste sur la présomption");
        // Until the first snapshot is in, the counters are not shown, since they would describe a
        // partial book.
        if (!s.Synced) return Lang.T("instantané en cours");
        // The plural mark is added only above one, so zero and one snapshot both read in the
        // singular.
        return Lang.T($"suivi, {s.Orders} ordres ; trades rapprochés : {s.ByReduction} par réduction du carnet, {s.ByQueue} par la file, {s.Unmatched} sans ordre trouvé ; {s.UnknownOrders} ordres inconnus, {s.Snapshots} instantané{(s.Snapshots > 1 ? "s" : "")}")
            + (s.Partial ? Lang.T(" ; carnet partiel : Welteno n'envoie qu'une partie des mises à jour à ce compte") : "");
    }

    /// <summary>
    /// Le détail d'un Deep Trade, dans la langue active : sa forme, ses ordres, ses exécutions et s'il est
    /// confirmé par le carnet ordre par ordre.
    /// </summary>
    public static string DeepTradeTip(DeepTrade t)
    {
        // The time is in seconds with a fraction. It is scaled to whole milliseconds so the
        // tooltip keeps the trade's exact second. For example, 1700000000.5 becomes 1700000000500.
        var at = DateTimeOffset.FromUnixTimeMilliseconds((long)(t.Time * 1000)).ToLocalTime();
        var nature = t.Confirmed
            ? Lang.T($"confirmé par le carnet ordre par ordre (plus gros ordre passif servi : {t.LargestPassive})")
            : Lang.T("présumé (carnet ordre par ordre non suivi à cet instant)");
        // The price is written invariant, as in the big-trade tooltip. The order and fill counts
        // take a plural mark only above one.
        return Lang.T($"Deep trade {(t.Buy ? Lang.T("acheteur") : Lang.T("vendeur"))}, {DeepName(t.Kind)} : {t.Size} contrats à {t.Price.ToString("0.00", CultureInfo.InvariantCulture)}, {t.Orders} ordre{(t.Orders > 1 ? "s" : "")} (le plus gros {t.LargestOrder}), {t.Fills} exécution{(t.Fills > 1 ? "s" : "")} (la plus grosse {t.LargestFill}), {nature}, {at:HH:mm:ss}");
    }

    /// <summary>Le détail d'un trou de liquidité, dans la langue active.</summary>
    /// <example>Trou de liquidité : 8 prix de 7399.50 à 7401.25, 401 contrats échangés, bougie de 12:38, rempli à 12:44</example>
    public static string VoidTip(LiquidityVoid v)
    {
        // Both bounds are written with two decimals in the invariant culture, so the tooltip shows
        // a market price and not a display-formatted number.
        var low = v.Low.ToString("0.00", CultureInfo.InvariantCulture);
        var high = v.High.ToString("0.00", CultureInfo.InvariantCulture);
        // The candle time is in whole seconds, unlike trade times, which carry a fractional part
        // scaled to milliseconds.
        var candle = DateTimeOffset.FromUnixTimeSeconds(v.Time).ToLocalTime();
        // A void with no fill time is reported as still open. The fill time, when present, is also
        // in whole seconds.
        var closed = v.FilledAt is long at ? Lang.T($"rempli à {DateTimeOffset.FromUnixTimeSeconds(at).ToLocalTime():HH:mm}") : Lang.T("encore ouvert");
        // Ticks counts the price levels inside the void, written as the number of prices between
        // low and high.
        return Lang.T($"Trou de liquidité : {v.Ticks} prix de {low} à {high}, {v.Volume} contrats échangés, bougie de {candle:HH:mm}, {closed}");
    }
}
