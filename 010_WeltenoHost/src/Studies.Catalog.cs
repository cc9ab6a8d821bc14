/*
 * Declares the chart studies the host offers, along with short lists of price sources, categories
 * and moving-average types. Each StudyDef in Raw bundles a type key, a localized name and
 * description, a category, a placement, its inputs and plots, and a compute delegate that turns
 * candles and an input lookup into one series per plot. Catalog is the public list: TaCatalog.All
 * is appended to Raw, and each entry is stamped with the history function found for its type in
 * Lookbacks. Lookbacks and Raw must stay above Catalog, because static initializers in one file
 * run top to bottom and Catalog reads both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Welteno.Protocol;

namespace Welteno.Host;

public static partial class Studies
{
    /// <summary>
    /// Seven price-source names in a fixed order, with "close" at index 0. In charting, hl2, hlc3
    /// and ohlc4 are the usual names for the average of high and low, of high, low and close, and
    /// of all four prices. Readonly fixes only the array reference, so every reader shares this one
    /// instance.
    /// </summary>
    public static readonly string[] Sources = ["close", "open", "high", "low", "hl2", "hlc3", "ohlc4"];

    /// <summary>
    /// Seven category names, such as "Volatilité" for bbwidth and "Order Flow" for delta. Entries
    /// in Raw write these same literal strings as their fourth argument, not indexes into this
    /// array. Renaming one here therefore also means editing every entry that carries it. These
    /// strings are not passed through Lang.T, unlike the display names in Raw.
    /// </summary>
    public static readonly string[] Categories =
        ["Tendance", "Séance", "Oscillateurs", "Volatilité", "Volume", "Order Flow", "Compte"];

    /// <summary>
    /// Five moving-average names, with EMA at index 0. Option lists in Raw keep their own orders.
    /// The matype input of bbwidth, pctb and bollinger lists SMA then EMA, so 0 means SMA there,
    /// while macd lists EMA then SMA. An index read from one of those inputs is therefore not a
    /// position in this array.
    /// </summary>
    public static readonly string[] MaTypes = ["EMA", "SMA", "WMA", "Hull", "VWMA"];

    /// <summary>Historique à charger, indicateur par indicateur. Un type absent de la table n'en reçoit pas.</summary>
    private static readonly Dictionary<string, Func<Func<string, double>, Lookback>> Lookbacks = new()
    {
        ["ma"] = i => MovingAverages.HasKama(i) ? Lookback.Full : Lookback.Warm(MovingAverages.LongestLength(i)),
        ["bbwidth"] = i => Lookback.Warm((int)i("length")),
        ["pctb"] = i => Lookback.Warm((int)i("length")),
        ["atrStops"] = i => Lookback.Warm((int)i("length")),
        ["rvol"] = i => new Lookback(0, (int)i("sessions") + 1),
        ["vwap"] = i => new Lookback(0, (int)i("anchor") switch { 0 => 2, 1 => 12, _ => 50 }),
        ["bollinger"] = i => Lookback.Warm((int)i("length")),
        ["rsi"] = i => Lookback.Warm((int)(i("length") + i("smooth") + i("bbLength"))),
        ["macd"] = i => Lookback.Warm((int)(Math.Max(i("fast"), i("slow")) + i("signal"))),
        ["atr"] = i => Lookback.Warm((int)i("length")),
        ["volume"] = i => Lookback.Warm((int)i("maLength")),
        ["delta"] = _ => new Lookback(0, 0),
        ["cvd"] = i => (int)i("reset") switch { 0 => Lookback.Warm((int)i("maLength")), 1 => new Lookback(Lookback.Warm((int)i("maLength")).Bars, 7), _ => Lookback.Full },
        ["sessionExtra"] = _ => new Lookback(0, 2),
        ["openRange"] = i => new Lookback(0, (int)i("sessions") + 2),
        ["esMarker"] = _ => new Lookback(0, 0),
        ["burnLine"] = _ => new Lookback(0, 0),
        ["gexLevels"] = _ => new Lookback(0, 0),
        ["econCalendar"] = _ => new Lookback(0, 0),
        ["bookActs"] = _ => new Lookback(0, 0),
        ["vpDerivative"] = _ => new Lookback(0, 0),
        ["volumeNodes"] = _ => new Lookback(0, 0),
        ["strat.emaCross"] = i => Lookback.Warm((int)Math.Max(i("fast"), i("slow"))),
        ["strat.rsi"] = i => Lookback.Warm((int)i("length")),
        ["strat.vwap"] = _ => new Lookback(2, 1),
        ["strat.ibBreak"] = _ => new Lookback(0, 1),
        ["strat.absorption"] = _ => new Lookback(1, 0),
        ["strat.vwapSigma"] = _ => new Lookback(0, 0),
        ["stackedImbalance"] = _ => new Lookback(0, 0)
    };

    /// <summary>
    /// Built-in study definitions, kept in the order written. Each entry passes, by position: type
    /// key, localized name, short label, category, placement (Overlay, Pane or Special), a flag
    /// that is true only on the strat.* entries, description, inputs, plots and compute delegate.
    /// Every option list written out as a literal goes from 0 to its label count minus one, with
    /// step 1; for example, profile's four-label "mode" runs from 0 to 3. Every inline compute
    /// lambda returns one array per PlotDef, in plot order, each c.Length long. For example,
    /// bookActs returns twelve for its twelve plots.
    /// </summary>
    private static readonly StudyDef[] Raw =
    [
        new("ma", Lang.T("Moyennes mobiles"), "MA", "Tendance", StudyPlacement.Overlay, false,
            Lang.T("Jusqu'à 8 moyennes mobiles, chacune de son type (EMA, SMA, WMA, Hull, VWMA, SMMA, DEMA, TEMA, ZLEMA, KAMA, ALMA), avec un nuage facultatif entre deux d'entre elles."),
            MovingAverages.Inputs(), MovingAverages.Plots(), MovingAverages.Compute),
        new("bbwidth", Lang.T("Largeur des bandes de Bollinger"), Lang.T("BB largeur"), "Volatilité", StudyPlacement.Pane, false,
            Lang.T("(Haut − bas) / base, en % : les compressions sautent aux yeux."),
            [
                Length(20, null), Source(),
                new InputDef("mult", Lang.T("Écart-type"), 0.1, 10, 2, 0.1, null, true),
                new InputDef("matype", Lang.T("Base"), 0, 1, 0, 1, ["SMA", "EMA"])
            ],
            [new PlotDef("width", Lang.T("Largeur %"), "#4aa3ff", 1, PlotKind.Line, "solid", true)], BollingerWidth),
        new("pctb", Lang.T("%B de Bollinger"), "%B", "Oscillateurs", StudyPlacement.Pane, false,
            Lang.T("Position du prix entre les bandes : 0 sur la basse, 100 sur la haute."),
            [
                Length(20, null), Source(),
                new InputDef("mult", Lang.T("Écart-type"), 0.1, 10, 2, 0.1, null, true),
                new InputDef("matype", Lang.T("Base"), 0, 1, 0, 1, ["SMA", "EMA"])
            ],
            [
                new PlotDef("pct", "%B", "#c678dd", 1, PlotKind.Line, "solid", true),
                new PlotDef("upper", "100", "#7d8899", 1, PlotKind.Level, "dashed", true),
                new PlotDef("lower", "0", "#7d8899", 1, PlotKind.Level, "dashed", true)
            ], PercentB),
        new("atrStops", Lang.T("Stops ATR"), Lang.T("Stops ATR"), "Volatilité", StudyPlacement.Overlay, false,
            Lang.T("Lignes à N × ATR : en chandelier (plus bas + N × ATR pour un stop de position courte, plus haut − N × ATR pour un stop de position longue), ou autour de la clôture, qui donne les mêmes lignes que les Bandes ATR."),
            [
                Length(14, null),
                new InputDef("mult", Lang.T("Multiple"), 0.1, 10, 2, 0.1, null, true),
                new InputDef("smooth", Lang.T("Lissage"), 0, 2, 0, 1, ["Wilder", "SMA", "EMA"]),
                new InputDef("mode", Lang.T("Mode"), 0, 1, 0, 1, [Lang.T("Autour de la clôture"), Lang.T("Chandelier")])
            ],
            [
                new PlotDef("upper", Lang.T("Stop haut"), "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("lower", Lang.T("Stop bas"), "#26a69a", 1, PlotKind.Line, "dashed")
            ], AtrStops),
        new("rvol", Lang.T("Volume relatif"), "RVOL", "Volume", StudyPlacement.Pane, false,
            Lang.T("Volume de la bougie rapporté au volume moyen de la même heure sur les N séances précédentes (1 = normal)."),
            [new InputDef("sessions", Lang.T("Séances"), 1, 60, 10, 1, null, true)],
            [
                new PlotDef("value", "RVOL", "#ff9800", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("one", "1", "#7d8899", 1, PlotKind.Level, "dashed", true)
            ], RelativeVolume),
        new("vwap", Lang.T("VWAP de séance"), "VWAP", "Tendance", StudyPlacement.Overlay, false,
            Lang.T("Prix moyen pondéré par le volume, remis à zéro à chaque séance, avec ses bandes d'écart-type."),
            [
                new InputDef("anchor", Lang.T("Ancrage"), 0, 2, 0, 1, [Lang.T("Séance"), Lang.T("Semaine"), Lang.T("Mois")]),
                new InputDef("pct", Lang.T("Bandes en % (0 = écarts-types)"), 0, 10, 0, 0.1),
                new InputDef("fill", Lang.T("Remplir entre les bandes 1"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("bands", Lang.T("Bandes par côté"), 0, 4, 2, 1),
                new InputDef("sd1", Lang.T("Bande 1 (écarts-types)"), 0.1, 10, 1, 0.1),
                new InputDef("sd2", Lang.T("Bande 2 (écarts-types)"), 0.1, 10, 2, 0.1),
                new InputDef("sd3", Lang.T("Bande 3 (écarts-types)"), 0.1, 10, 3, 0.1),
                new InputDef("sd4", Lang.T("Bande 4 (écarts-types)"), 0.1, 10, 4, 0.1)
            ],
            [
                new PlotDef("line", "VWAP", "#f0b429", 2, PlotKind.Line, "solid", true),
                new PlotDef("up1", "+1 SD", "#4aa3ff", 1, PlotKind.Line, "dashed"),
                new PlotDef("dn1", "-1 SD", "#4aa3ff", 1, PlotKind.Line, "dashed"),
                new PlotDef("up2", "+2 SD", "#26c6da", 1, PlotKind.Line, "dashed"),
                new PlotDef("dn2", "-2 SD", "#26c6da", 1, PlotKind.Line, "dashed"),
                new PlotDef("up3", "+3 SD", "#ab47bc", 1, PlotKind.Line, "dashed"),
                new PlotDef("dn3", "-3 SD", "#ab47bc", 1, PlotKind.Line, "dashed"),
                new PlotDef("up4", "+4 SD", "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("dn4", "-4 SD", "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("prev", Lang.T("VWAP veille"), "#9aa5b5", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevW", Lang.T("VWAP période préc. (semaine / mois)"), "#9aa5b5", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevUp1", Lang.T("+1 SD veille"), "#4aa3ff", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevDn1", Lang.T("-1 SD veille"), "#4aa3ff", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevUp2", Lang.T("+2 SD veille"), "#26c6da", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevDn2", Lang.T("-2 SD veille"), "#26c6da", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevUp3", Lang.T("+3 SD veille"), "#ab47bc", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevDn3", Lang.T("-3 SD veille"), "#ab47bc", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevUp4", Lang.T("+4 SD veille"), "#ef5350", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevDn4", Lang.T("-4 SD veille"), "#ef5350", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("prevWUp1", Lang.T("+1 SD période préc."), "#4aa3ff", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWDn1", Lang.T("-1 SD période préc."), "#4aa3ff", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWUp2", Lang.T("+2 SD période préc."), "#26c6da", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWDn2", Lang.T("-2 SD période préc."), "#26c6da", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWUp3", Lang.T("+3 SD période préc."), "#ab47bc", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWDn3", Lang.T("-3 SD période préc."), "#ab47bc", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWUp4", Lang.T("+4 SD période préc."), "#ef5350", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("prevWDn4", Lang.T("-4 SD période préc."), "#ef5350", 1, PlotKind.Line, "dashed", false, true)
            ], VwapAnchored),
        new("bollinger", Lang.T("Bandes de Bollinger"), "BB", "Volatilité", StudyPlacement.Overlay, false,
            Lang.T("Moyenne encadrée par des écarts-types."),
            [
                Length(20, null), Source(),
                new InputDef("mult", Lang.T("Écart-type"), 0.1, 10, 2, 0.1, null, true),
                new InputDef("matype", Lang.T("Base"), 0, 1, 0, 1, ["SMA", "EMA"]),
                new InputDef("fill", Lang.T("Remplir entre les bandes"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("mid", Lang.T("Base"), "#f0b429", 1, PlotKind.Line, "solid", true),
                new PlotDef("upper", Lang.T("Haut##bande"), "#4aa3ff", 1, PlotKind.Line, "solid", true),
                new PlotDef("lower", Lang.T("Bas##bande"), "#4aa3ff", 1, PlotKind.Line, "solid", true)
            ], BollingerTyped),
        new("rsi", Lang.T("Relative Strength Index"), "RSI", "Oscillateurs", StudyPlacement.Pane, false,
            Lang.T("Force relative des hausses et des baisses, de 0 à 100."),
            [
                Length(14, null), Source(),
                new InputDef("upper", Lang.T("Niveau haut"), 0, 100, 70, 1, null, true),
                new InputDef("lower", Lang.T("Niveau bas"), 0, 100, 30, 1, null, true),
                new InputDef("smooth", Lang.T("Lissage (0 = aucun)"), 0, 200, 0, 1),
                new InputDef("bbLength", Lang.T("Bandes de Bollinger sur le RSI (longueur)"), 2, 200, 20, 1),
                new InputDef("zone", Lang.T("Zone colorée entre les niveaux"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("line", "RSI", "#c678dd", 1, PlotKind.Line, "solid", true),
                new PlotDef("upper", Lang.T("Niveau haut"), "#7d8899", 1, PlotKind.Level, "dashed", true),
                new PlotDef("lower", Lang.T("Niveau bas"), "#7d8899", 1, PlotKind.Level, "dashed", true),
                new PlotDef("smooth", Lang.T("RSI lissé"), "#f0b429", 1, PlotKind.Line, "solid", false, true),
                new PlotDef("bbUp", Lang.T("Bollinger haut"), "#4aa3ff", 1, PlotKind.Line, "dashed", false, true),
                new PlotDef("bbDn", Lang.T("Bollinger bas"), "#4aa3ff", 1, PlotKind.Line, "dashed", false, true)
            ], RsiFull),
        new("macd", "MACD", "MACD", "Oscillateurs", StudyPlacement.Pane, false,
            Lang.T("Écart entre deux EMA, sa ligne de signal et son histogramme."),
            [
                new InputDef("fast", Lang.T("Longueur rapide"), 1, 500, 12, 1, null, true),
                new InputDef("slow", Lang.T("Longueur lente"), 1, 500, 26, 1, null, true),
                new InputDef("signal", Lang.T("Lissage du signal"), 1, 500, 9, 1, null, true),
                new InputDef("matype", Lang.T("Moyennes"), 0, 1, 0, 1, ["EMA", "SMA"]),
                new InputDef("fourColors", Lang.T("Histogramme en quatre couleurs"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                Source()
            ],
            [
                new PlotDef("hist", Lang.T("Histogramme positif"), "#26a69a", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("macd", "MACD", "#4aa3ff", 1, PlotKind.Line, "solid", true),
                new PlotDef("signal", Lang.T("Signal"), "#f0b429", 1, PlotKind.Line, "solid", true),
                new PlotDef("histDown", Lang.T("Histogramme négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true)
            ], MacdTyped),
        new("atr", Lang.T("Average True Range"), "ATR", "Volatilité", StudyPlacement.Pane, false,
            Lang.T("Amplitude moyenne des bougies."),
            [
                Length(14, null),
                new InputDef("smooth", Lang.T("Lissage"), 0, 2, 0, 1, ["Wilder", "SMA", "EMA"]),
                new InputDef("unit", Lang.T("Unité"), 0, 2, 0, 1, [Lang.T("Points"), Lang.T("Ticks"), Lang.T("Dollars")]),
                new InputDef("tick", Lang.T("Tick du produit (0 : celui du graphique)"), 0, 10, 0, 0.01),
                new InputDef("pointValue", Lang.T("Valeur du point ($, 0 : celle du produit)"), 0, 10000, 0, 0.1)
            ],
            [new PlotDef("line", "ATR", "#ef5350", 1, PlotKind.Line, "solid", true)], AtrUnits),
        new("volume", Lang.T("Volume"), Lang.T("Vol"), "Volume", StudyPlacement.Special, false,
            Lang.T("Volume échangé par bougie, en bas du graphique."),
            [
                new InputDef("maLength", Lang.T("Moyenne du volume (0 = aucune)"), 0, 500, 0, 1),
                new InputDef("split", Lang.T("Achats et ventes empilés"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("height", Lang.T("Hauteur (% du graphique)"), 5, 60, 18, 1)
            ],
            [
                new PlotDef("value", Lang.T("Volume"), "#7d8899", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("ma", Lang.T("Moyenne"), "#f0b429", 1, PlotKind.Line, "solid", false, true),
                new PlotDef("up", Lang.T("Bougie haussière"), "#26a69a", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("down", Lang.T("Bougie baissière"), "#ef5350", 1, PlotKind.Swatch, "solid", true)
            ], VolumeWithAverage),
        new("profile", Lang.T("Volume Profile de séance"), "VP", "Volume", StudyPlacement.Special, false,
            Lang.T("Volume par prix de la séance : POC, VAH et VAL."),
            [
                new InputDef("mode", Lang.T("Contenu"), 0, 3, 0, 1, [Lang.T("Volume"), Lang.T("Delta (achats − ventes)"), Lang.T("Achats et ventes en miroir"), Lang.T("Volume, achats et ventes empilés")]),
                new InputDef("va", Lang.T("Zone de valeur (%)"), 30, 100, 70, 1),
                new InputDef("rows", Lang.T("Ticks par ligne"), 1, 40, 1, 1),
                new InputDef("session", Lang.T("Séance"), 0, 2, 0, 1, [Lang.T("Complète (ETH)"), Lang.T("Cash seule (RTH)"), Lang.T("Cash, aux heures réglées ci-dessous")]),
                new InputDef("rthOpenHour", Lang.T("RTH : ouverture, heure (Chicago)"), 0, 23, 8, 1),
                new InputDef("rthOpenMinute", Lang.T("RTH : ouverture, minute"), 0, 59, 30, 1),
                new InputDef("rthCloseHour", Lang.T("RTH : clôture, heure (Chicago)"), 0, 23, 15, 1),
                new InputDef("rthCloseMinute", Lang.T("RTH : clôture, minute"), 0, 59, 0, 1),
                new InputDef("width", Lang.T("Largeur max. (px)"), 40, 600, 160, 10, null, false, true),
                new InputDef("align", Lang.T("Position"), 0, 2, 0, 1, [Lang.T("Droite"), Lang.T("Gauche"), Lang.T("Centré")], false, true),
                new InputDef("vaColor", Lang.T("Couleur de la zone de valeur"), 0, 1, 1, 1, [Lang.T("Comme les barres"), Lang.T("Celle de la zone de valeur")], false, true),
                new InputDef("vaFade", Lang.T("Estompage hors zone de valeur (%)"), 0, 100, 50, 5, null, false, true),
                new InputDef("vaFill", Lang.T("Fond de la zone de valeur (%)"), 0, 60, 0, 5, null, false, true),
                new InputDef("opacity", Lang.T("Opacité des barres (%)"), 10, 100, 100, 5, null, false, true),
                new InputDef("gap", Lang.T("Espace entre les barres (px)"), 0, 4, 1, 1, null, false, true),
                new InputDef("pocLine", Lang.T("Ligne du POC"), 0, 2, 0, 1, [Lang.T("Non"), Lang.T("Sur la séance"), Lang.T("Sur tout le graphique")], false, true),
                new InputDef("vaLines", Lang.T("Lignes VAH et VAL"), 0, 2, 0, 1, [Lang.T("Non"), Lang.T("Sur la séance"), Lang.T("Sur tout le graphique")], false, true),
                new InputDef("labels", Lang.T("Libellés POC / VAH / VAL"), 0, 2, 1, 1, [Lang.T("Non"), Lang.T("Noms"), Lang.T("Noms et prix")], false, true),
                new InputDef("labelSize", Lang.T("Taille des libellés"), 6, 18, 10, 1, null, false, true),
                new InputDef("sessions", Lang.T("Séances précédentes affichées"), 0, 250, 0, 1),
                new InputDef("composite", Lang.T("Composite des N séances (profil fusionné à droite)"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("compositeMode", Lang.T("Composite : séances fusionnées"), 0, 2, 1, 1,
                    [Lang.T("Les N séances, quoi qu'il arrive"), Lang.T("Tant que les zones de valeur se chevauchent"), Lang.T("Tant que les ranges se chevauchent")]),
                new InputDef("naked", Lang.T("POC nus des séances passées"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("nakedDepth", Lang.T("POC nus : nombre de séances regardées"), 1, 250, 20, 1),
                new InputDef("deltaSide", Lang.T("Delta centré"), 0, 1, 0, 1, [Lang.T("Des deux côtés"), Lang.T("D'un seul côté")], false, true),
                new InputDef("pastVa", Lang.T("VAH et VAL des séances passées"), 0, 2, 0, 1, [Lang.T("Non"), Lang.T("Toutes"), Lang.T("Non retouchées")]),
                new InputDef("pastVaDepth", Lang.T("VAH et VAL : nombre de séances"), 1, 250, 1, 1),
                new InputDef("pastLabels", Lang.T("Libellés nPOC, pVAH et pVAL"), 0, 1, 0, 1, [Lang.T("Au début de la ligne"), Lang.T("À droite (avant le profil)")], false, true),
                new InputDef("valEq", Lang.T("ValEQ : un seul libellé pour les niveaux proches"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")], false, true),
                new InputDef("valEqTicks", Lang.T("ValEQ : écart maximal (ticks)"), 0, 200, 4, 1, null, false, true),
                new InputDef("valEqNames", Lang.T("ValEQ : noms des niveaux fusionnés"), 0, 1, 1, 1, [Lang.T("Masqués"), Lang.T("Affichés")], false, true)
            ],
            [
                new PlotDef("va", Lang.T("Zone de valeur (barres, VAH, VAL)"), "#4aa3ff", 1, PlotKind.Line),
                new PlotDef("poc", "POC", "#f0b429", 1, PlotKind.Line),
                new PlotDef("bar", Lang.T("Barres hors zone de valeur"), "#7d8899", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("buy", Lang.T("Achats (delta, miroir)"), "#26a69a", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("sell", Lang.T("Ventes (delta, miroir)"), "#ef5350", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("naked", Lang.T("POC nus"), "#f0b429", 1, PlotKind.Line, "dashed"),
                new PlotDef("pastVah", Lang.T("VAH des séances passées"), "#4aa3ff", 1, PlotKind.Line, "dotted"),
                new PlotDef("pastVal", Lang.T("VAL des séances passées"), "#4aa3ff", 1, PlotKind.Line, "dotted")
            ], None),
        new("volumeNodes", Lang.T("HVN / LVN : nœuds de volume"), "HVN/LVN", "Volume", StudyPlacement.Special, false,
            Lang.T("Zones où une séance a beaucoup échangé (HVN : prix accepté, le marché y ralentit et y revient) ou presque pas (LVN : prix rejeté, traversé vite ou point de rebond), séance par séance, complète ou RTH, la séance en cours comprise. Chaque zone passée est suivie bougie par bougie : touches comptées, annulation au toucher ou à la traversée."),
            [
                new InputDef("session", Lang.T("Séance"), 0, 1, 0, 1, [Lang.T("Complète (ETH)"), Lang.T("Cash seule (RTH)")]),
                new InputDef("sessions", Lang.T("Séances précédentes"), 0, 30, 2, 1),
                new InputDef("current", Lang.T("Séance en cours (nœuds en formation)"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("rthOpenHour", Lang.T("RTH : ouverture, heure (Chicago)"), 0, 23, 8, 1),
                new InputDef("rthOpenMinute", Lang.T("RTH : ouverture, minute"), 0, 59, 30, 1),
                new InputDef("rthCloseHour", Lang.T("RTH : clôture, heure (Chicago)"), 0, 23, 15, 1),
                new InputDef("rthCloseMinute", Lang.T("RTH : clôture, minute"), 0, 59, 0, 1),
                new InputDef("rows", Lang.T("Ticks par ligne"), 1, 40, 4, 1),
                new InputDef("smooth", Lang.T("Lissage (lignes, impair)"), 1, 15, 3, 2),
                new InputDef("hvnPct", Lang.T("HVN : volume minimal (% du POC)"), 10, 100, 60, 5),
                new InputDef("lvnPct", Lang.T("LVN : volume maximal (% de la moyenne)"), 5, 100, 40, 5),
                new InputDef("minGap", Lang.T("Écart minimal entre deux nœuds (lignes)"), 1, 50, 6, 1),
                new InputDef("maxNodes", Lang.T("Nœuds max par séance et par type"), 1, 20, 4, 1),
                new InputDef("merge", Lang.T("Fusionner les HVN séparés d'au plus (lignes ; 1 : ils se touchent, 0 : jamais)"), 0, 20, 1, 1),
                new InputDef("cancel", Lang.T("Annulation d'un nœud passé"), 0, 2, 2, 1, [Lang.T("Jamais"), Lang.T("Au toucher (mèche)"), Lang.T("À la traversée (clôture de l'autre côté)")]),
                new InputDef("cancelled", Lang.T("Nœud annulé"), 0, 1, 0, 1, [Lang.T("Masqué"), Lang.T("Estompé")]),
                new InputDef("start", Lang.T("Début d'une zone passée"), 0, 1, 0, 1, [Lang.T("Début de sa séance"), Lang.T("Fin de sa séance (début de la suivante)")]),
                new InputDef("labels", Lang.T("Libellés"), 0, 3, 3, 1, [Lang.T("Non"), Lang.T("Nom"), Lang.T("Nom et date"), Lang.T("Nom, date, force et touches")], false, true),
                new InputDef("fillOpacity", Lang.T("Opacité des zones (%)"), 5, 100, 25, 5, null, false, true)
            ],
            [
                new PlotDef("hvn", Lang.T("HVN (zone)"), "#4aa3ff", 1, PlotKind.Line),
                new PlotDef("lvn", Lang.T("LVN (zone)"), "#ff9f43", 1, PlotKind.Line)
            ],
            (c, _) => [Empty(c.Length), Empty(c.Length)]),
        new("delta", Lang.T("Delta"), Lang.T("Delta"), "Order Flow", StudyPlacement.Pane, false,
            Lang.T("Achats agressifs moins ventes agressives, par bougie."),
            [
                new InputDef("pct", Lang.T("Unité"), 0, 1, 0, 1, [Lang.T("Contrats"), Lang.T("% du volume")]),
                new InputDef("divergence", Lang.T("Couleur de divergence (delta contraire à la bougie)"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("wicks", Lang.T("Mèches : delta minimum et maximum de la bougie"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("value", Lang.T("Delta positif"), "#26a69a", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("down", Lang.T("Delta négatif"), "#ef5350", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("divergence", Lang.T("Divergence"), "#f0b429", 1, PlotKind.Swatch, "solid", true)
            ], DeltaSeries),
        new("cvd", Lang.T("Cumulative Volume Delta"), "CVD", "Order Flow", StudyPlacement.Pane, false,
            Lang.T("Delta cumulé sur la séance."),
            [
                new InputDef("reset", Lang.T("Remise à zéro"), 0, 2, 0, 1, [Lang.T("Séance"), Lang.T("Semaine"), Lang.T("Jamais")]),
                new InputDef("maLength", Lang.T("Moyenne (0 = aucune)"), 0, 500, 0, 1),
                new InputDef("candles", Lang.T("En bougies (ouverture, haut, bas, clôture du CVD)"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("value", "CVD", "#56c2e6", 2, PlotKind.Line, "solid", true),
                new PlotDef("ma", Lang.T("Moyenne"), "#f0b429", 1, PlotKind.Line, "solid", false, true),
                new PlotDef("up", Lang.T("Bougie haussière (mode bougies)"), "#26a69a", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("down", Lang.T("Bougie baissière (mode bougies)"), "#ef5350", 1, PlotKind.Swatch, "solid", true)
            ], CvdSeries),
        new("footprint", Lang.T("Footprint"), Lang.T("Footprint"), "Order Flow", StudyPlacement.Special, false,
            Lang.T("Volumes acheteurs et vendeurs par prix dans chaque bougie."),
            [
                new InputDef("mode", Lang.T("Contenu"), 0, 3, 0, 1, [Lang.T("Ventes × achats"), Lang.T("Delta"), Lang.T("Volume total"), Lang.T("% achats")]),
                new InputDef("ratio", Lang.T("Déséquilibre : ratio"), 1.5, 10, 3, 0.5),
                new InputDef("minVolume", Lang.T("Déséquilibre : volume minimum"), 0, 500, 5, 1),
                new InputDef("stacked", Lang.T("Déséquilibres empilés (lignes consécutives)"), 0, 10, 3, 1),
                new InputDef("poc", Lang.T("POC par bougie"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("colorsOnly", Lang.T("Couleur seule, sans chiffres"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("rows", Lang.T("Ticks par ligne"), 1, 40, 1, 1),
                new InputDef("totals", Lang.T("Totaux sous la bougie"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("unfinished", Lang.T("Enchères non finies"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("buy", Lang.T("Achats"), "#26a69a", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("sell", Lang.T("Ventes"), "#ef5350", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("imbBuy", Lang.T("Déséquilibre acheteur"), "#26e0c8", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("imbSell", Lang.T("Déséquilibre vendeur"), "#ff6b6b", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("poc", Lang.T("POC de la bougie"), "#f0b429", 1, PlotKind.Swatch, "solid", true)
            ], None),
        new("sessionLevels", Lang.T("Niveaux de séance"), Lang.T("Séance"), "Tendance", StudyPlacement.Special, false,
            Lang.T("Ouverture, plus haut, plus bas et clôture précédente."),
            [],
            [
                new PlotDef("open", Lang.T("Ouverture"), "#9aa5b5", 1, PlotKind.Level, "dashed", true),
                new PlotDef("high", Lang.T("Plus haut"), "#26a69a", 1, PlotKind.Level, "dashed", true),
                new PlotDef("low", Lang.T("Plus bas"), "#ef5350", 1, PlotKind.Level, "dashed", true),
                new PlotDef("prevClose", Lang.T("Clôture préc."), "#c678dd", 1, PlotKind.Level, "dashed", true)
            ], None),
        new("esMarker", Lang.T("Repère ES (jumeau)"), Lang.T("Repère ES"), "Order Flow", StudyPlacement.Special, false,
            Lang.T("À droite de la dernière bougie : le mouvement récent du produit jumeau (l'ES pour le NQ), converti en niveau de prix de ce graphique. Vert : le jumeau a monté plus (le NQ retarde), rouge : l'inverse."),
            [
                new InputDef("pair", Lang.T("Produit jumeau"), 0, 4, 0, 1, [Lang.T("Auto"), "ES", "MES", "NQ", "MNQ"]),
                new InputDef("mode", Lang.T("Référence"), 0, 2, 2, 1, [Lang.T("Il y a N secondes"), Lang.T("Il y a N trades du jumeau"), Lang.T("Dernier trade à N ticks du prix")]),
                new InputDef("seconds", Lang.T("N secondes"), 1, 3600, 10, 1),
                new InputDef("trades", Lang.T("N trades"), 1, 20000, 50, 1),
                new InputDef("ticks", Lang.T("N ticks du jumeau"), 1, 200, 2, 1),
                new InputDef("lookback", Lang.T("Recul maximal (s)"), 1, 600, 30, 1),
                new InputDef("beta", Lang.T("Bêta (1 = même %)"), 0.1, 5, 1, 0.1),
                new InputDef("flat", Lang.T("Zone plate (ticks)"), 0, 1000, 2, 1),
                new InputDef("offset", Lang.T("Décalage à droite (px)"), 0, 400, 14, 1),
                new InputDef("length", Lang.T("Longueur du trait (px)"), 4, 200, 26, 1),
                new InputDef("text", Lang.T("Texte"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("up", Lang.T("Jumeau en avance (hausse)"), "#32cd32", 3, PlotKind.Line, "solid", true),
                new PlotDef("down", Lang.T("Jumeau en avance (baisse)"), "#ff6347", 3, PlotKind.Line, "solid", true),
                new PlotDef("flat", Lang.T("À plat"), "#969696", 3, PlotKind.Line, "solid", true)
            ],
            (c, _) => [Empty(c.Length), Empty(c.Length), Empty(c.Length)]),
        new("econCalendar", Lang.T("Calendrier économique"), Lang.T("Calendrier"), "Order Flow", StudyPlacement.Special, false,
            Lang.T("Une pastille en bas du graphique par événement de Financial Juice, filtrée par gravité et par actif, lue et enregistrée par l'application. Alerte par popup à l'heure de l'événement et à la publication de son résultat, avec un journal consultable par le triangle de la barre d'état."),
            [
                new InputDef("gravity", Lang.T("Gravité minimale"), 0, 2, 2, 1, [Lang.T("Toutes"), Lang.T("Moyenne et haute"), Lang.T("Haute")]),
                new InputDef("countries", Lang.T("Pays"), 0, 1, 0, 1, [Lang.T("États-Unis"), Lang.T("Tous")]),
                new InputDef("alerts", Lang.T("Alertes (popup et journal)"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("popupSeconds", Lang.T("Durée du popup (s)"), 3, 120, 10, 1),
                new InputDef("news", Lang.T("Dépêches rouges hors calendrier"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("live", Lang.T("Résultats en direct (flux poussé)"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("past", Lang.T("Événements passés"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("pillTime", Lang.T("Heure sur la pastille"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("pillSize", Lang.T("Taille du texte"), 1, 16, 10, 1),
                new InputDef("pillOpacity", Lang.T("Opacité des pastilles (%)"), 20, 100, 90, 5)
            ],
            [
                new PlotDef("high", Lang.T("Gravité haute"), "#ef5350", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("medium", Lang.T("Gravité moyenne"), "#f59e0b", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("low", Lang.T("Gravité basse"), "#64748b", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("text", Lang.T("Texte des pastilles"), "#0e1116", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("line", Lang.T("Trait vertical"), "#94a3b8", 1, PlotKind.Line, "dotted", true)
            ],
            (c, _) => [Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length)]),
        new("bookActs", Lang.T("Actes sur le carnet"), Lang.T("Carnet"), "Order Flow", StudyPlacement.Special, false,
            Lang.T("Repère sur le graphique ce qui agit sur le carnet : iceberg, balayage, absorption, spoofing, layering, murs posés, retirés et brisés, rafales de mises à jour, épuisement (un mouvement qui s'arrête de lui-même) et piégés (beaucoup d'entrées au bout d'un mouvement, puis le prix repasse derrière). Le seuil de l'absorption suit ce qu'un prix encaisse d'ordinaire, et chaque mur passe à l'épreuve, tenu ou cédé. Présomptions tirées des trades et des tailles par prix, sans identifiant d'ordre. La détection commence quand l'indicateur est posé."),
            [
                new InputDef("show.iceberg", Lang.T("Iceberg"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.sweep", Lang.T("Balayage"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.absorption", Lang.T("Absorption"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.spoofing", Lang.T("Spoofing"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.layering", Lang.T("Layering"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.wall", Lang.T("Murs posés"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.pull", Lang.T("Murs retirés"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.broken", Lang.T("Murs brisés"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.stuffing", Lang.T("Rafales de mises à jour"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.exhaustion", Lang.T("Épuisement"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("show.trapped", Lang.T("Piégés"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("sweepLevels", Lang.T("Balayage : prix traversés"), 2, 50, 3, 1),
                new InputDef("sweepVolume", Lang.T("Balayage : volume minimal"), 1, 100000, 20, 1),
                new InputDef("sweepMs", Lang.T("Balayage : durée maximale entre trades (ms)"), 10, 5000, 250, 10),
                new InputDef("icebergVolume", Lang.T("Iceberg : volume échangé minimal"), 1, 100000, 10, 1),
                new InputDef("icebergRatio", Lang.T("Iceberg : échangé / visible (%)"), 100, 2000, 150, 10),
                new InputDef("icebergRefills", Lang.T("Iceberg : recharges minimales"), 1, 100, 2, 1),
                new InputDef("icebergTip", Lang.T("Iceberg : écart de la recharge à la pointe (%)"), 0, 100, 20, 1),
                new InputDef("absorptionVolume", Lang.T("Absorption : volume agressé minimal (plancher)"), 1, 100000, 10, 1),
                new InputDef("absorptionLevels", Lang.T("Absorption : fois ce qu'un prix encaisse d'ordinaire (0 : plancher seul)"), 0, 1000, 3, 1),
                new InputDef("absorptionVerdictMs", Lang.T("Absorption : sans coup pendant (ms), le mur est tenu"), 100, 120000, 10000, 100),
                new InputDef("absorptionWatchMinutes", Lang.T("Absorption : surveillance d'un mur tenu (min)"), 1, 600, 30, 1),
                new InputDef("absorptionPierce", Lang.T("Absorption : volume au-delà pour céder (% de l'encaissé)"), 1, 100, 10, 1),
                new InputDef("absorptionPierceMs", Lang.T("Absorption : ou deux trades au-delà pendant (ms)"), 0, 60000, 500, 50),
                new InputDef("absorptionHoldMs", Lang.T("Absorption : le prix tient au moins (ms)"), 100, 120000, 3000, 100),
                new InputDef("absorptionZoneTicks", Lang.T("Absorption : zone de plusieurs prix, largeur maximale (1 : un prix seul)"), 1, 20, 3, 1),
                new InputDef("absorptionZoneShare", Lang.T("Absorption : volume d'une zone par prix couvert (% du seuil d'un prix)"), 10, 100, 50, 5),
                new InputDef("fightGapMs", Lang.T("Iceberg et absorption : pause qui clôt le combat (ms)"), 100, 120000, 5000, 100),
                new InputDef("wallVolume", Lang.T("Mur : taille minimale"), 1, 100000, 30, 1),
                new InputDef("wallRatio", Lang.T("Mur : fois la moyenne du carnet"), 1, 100, 3, 1),
                new InputDef("pullRatio", Lang.T("Retrait : part du mur disparue (%)"), 10, 100, 70, 5),
                new InputDef("spoofVolume", Lang.T("Spoofing : taille minimale de la ligne"), 1, 100000, 50, 1),
                new InputDef("spoofDrop", Lang.T("Spoofing : part de la ligne disparue (%)"), 10, 100, 70, 5),
                new InputDef("spoofDropMs", Lang.T("Spoofing : durée maximale de la baisse (ms)"), 10, 60000, 1000, 10),
                new InputDef("spoofApproach", Lang.T("Spoofing : le prix doit s'être rapproché"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("spoofTicks", Lang.T("Spoofing : distance au prix (ticks)"), 1, 200, 2, 1),
                new InputDef("spoofMaxSeconds", Lang.T("Spoofing d'un mur : durée de vie maximale (s)"), 1, 3600, 600, 1),
                new InputDef("layerLevels", Lang.T("Layering : prix retirés ensemble"), 2, 50, 3, 1),
                new InputDef("layerMs", Lang.T("Layering : fenêtre (ms)"), 50, 60000, 1000, 50),
                new InputDef("stuffingRate", Lang.T("Rafale : mises à jour par seconde"), 10, 1000000, 1500, 10),
                new InputDef("exhaustPushMs", Lang.T("Épuisement : écart maximal entre trades de la poussée (ms)"), 100, 60000, 3000, 100),
                new InputDef("exhaustTicks", Lang.T("Épuisement : ticks parcourus au moins"), 1, 200, 2, 1),
                new InputDef("exhaustTip", Lang.T("Épuisement : volume à l'extrême au plus (% de la poussée)"), 0, 100, 20, 1),
                new InputDef("exhaustRecoil", Lang.T("Épuisement : recul qui le confirme (ticks)"), 1, 100, 2, 1),
                new InputDef("exhaustBeyond", Lang.T("Épuisement : dépassement qui l'annule (ticks)"), 0, 100, 1, 1),
                new InputDef("exhaustWatchMs", Lang.T("Épuisement : attente du recul (ms)"), 100, 120000, 5000, 100),
                new InputDef("trappedMultiple", Lang.T("Piégés : volume des deux derniers prix (% du ruban de 3 s)"), 10, 10000, 250, 10),
                new InputDef("trappedRecoil", Lang.T("Piégés : retour derrière la zone (ticks)"), 1, 200, 3, 1),
                new InputDef("trappedMs", Lang.T("Piégés : délai du retour (ms)"), 1000, 600000, 30000, 1000),
                new InputDef("tradedShare", Lang.T("Retrait ou mur brisé : part expliquée par les trades (%)"), 0, 100, 30, 5),
                new InputDef("judgeDelayMs", Lang.T("Retrait : attente des trades avant de juger (ms)"), 0, 10000, 250, 10),
                new InputDef("refillWindowMs", Lang.T("Iceberg : délai d'une recharge après un trade (ms)"), 10, 60000, 1000, 10),
                new InputDef("wallCooldownMs", Lang.T("Mur : pause avant de le signaler à nouveau (ms)"), 0, 600000, 10000, 100),
                new InputDef("maxKept", Lang.T("Nombre d'actes gardés en mémoire"), 10, 100000, 2000, 10),
                new InputDef("recentMax", Lang.T("DOM et heatmap : nombre maximal de repères"), 1, 500, 40, 1),
                new InputDef("markSize", Lang.T("Taille du texte"), 1, 16, 9, 1),
                new InputDef("markOpacity", Lang.T("Opacité des repères (%)"), 20, 100, 90, 5),
                new InputDef("recentSeconds", Lang.T("DOM et heatmap : durée d'un repère (s)"), 1, 3600, 60, 1)
            ],
            [
                new PlotDef("iceberg", Lang.T("Iceberg"), "#22d3ee", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("sweep", Lang.T("Balayage"), "#f59e0b", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("absorption", Lang.T("Absorption"), "#a78bfa", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("spoofing", Lang.T("Spoofing"), "#ef5350", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("layering", Lang.T("Layering"), "#f472b6", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("wall", Lang.T("Mur posé"), "#60a5fa", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("pull", Lang.T("Mur retiré"), "#94a3b8", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("broken", Lang.T("Mur brisé"), "#fb923c", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("stuffing", Lang.T("Rafale"), "#facc15", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("exhaustion", Lang.T("Épuisement"), "#2dd4bf", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("trapped", Lang.T("Piégés"), "#a3e635", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("text", Lang.T("Texte des repères"), "#0e1116", 1, PlotKind.Swatch, "solid", true)
            ],
            // Le carnet n'a pas d'historique : rien à calculer à partir des bougies.
            (c, _) => [.. Enumerable.Range(0, 12).Select(_ => Empty(c.Length))]),
        new("gexLevels", Lang.T("Niveaux GEX (Gex)"), "GEX", "Order Flow", StudyPlacement.Special, false,
            Lang.T("Niveaux et profil de gamma de la page /scalp de Gex, reçus en direct : Call Wall, Put Support, Gamma Flip, HVL, 1D Min et Max, murs GEX1 à GEX5. NQ et ES ; MNQ et MES reprennent les leurs. Options liées : les niveaux du QQQ et du NDX sur le NQ, du SPX et du SPY sur l'ES, convertis en prix du future. Sur un graphique cash : les niveaux et le profil de gamma du symbole, dans son propre prix. Demande l'adresse et le jeton de Réglages › Données › Sources DxFeed."),
            [
                new InputDef("scope", Lang.T("Échéances"), 0, 1, 0, 1, [Lang.T("Tout"), "0DTE"]),
                new InputDef("colors", Lang.T("Couleurs des niveaux"), 0, 1, 0, 1, [Lang.T("Comme Gex"), Lang.T("Style")]),
                new InputDef("labels", Lang.T("Libellés"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("labelSide", Lang.T("Côté des libellés"), 0, 1, 0, 1, [Lang.T("Droite"), Lang.T("Gauche")]),
                new InputDef("linkedEtf", Lang.T("Options liées : ETF (QQQ sur le NQ, SPY sur l'ES)"), 0, 2, 0, 1, [Lang.T("Auto (QQQ sur le NQ)"), Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("linkedIndex", Lang.T("Options liées : indice (NDX sur le NQ, SPX sur l'ES)"), 0, 2, 0, 1, [Lang.T("Auto (SPX sur l'ES)"), Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("linkedZone", Lang.T("Zone d'un niveau d'ETF (ticks de chaque côté ; 0 : un trait)"), 0, 200, 20, 1),
                new InputDef("linkedStrikes", Lang.T("Grille des strikes des options liées"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("profile", Lang.T("Profil de gamma"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("profileSide", Lang.T("Côté du profil"), 0, 1, 0, 1, [Lang.T("Droite"), Lang.T("Gauche")]),
                new InputDef("profileWidth", Lang.T("Largeur du profil (%)"), 5, 65, 30, 5),
                new InputDef("profileOi", Lang.T("Opacité de l'open interest (%)"), 5, 100, 45, 5),
                new InputDef("profileVol", Lang.T("Opacité du volume (%)"), 5, 100, 85, 5)
            ],
            [
                new PlotDef("cw", "Call Wall", "#22c55e", 1, PlotKind.Line, "dashed", true),
                new PlotDef("ps", "Put Support", "#ef4444", 1, PlotKind.Line, "dashed", true),
                new PlotDef("zg", "Gamma Flip", "#f59e0b", 1, PlotKind.Line, "dashed", true),
                new PlotDef("hvl", "HVL", "#8b5cf6", 1, PlotKind.Line, "dashed", true),
                new PlotDef("d1", Lang.T("1D Min et Max"), "#94a3b8", 1, PlotKind.Line, "dashed", true),
                new PlotDef("gexPos", Lang.T("Murs GEX positifs"), "#2ebd85", 1, PlotKind.Line, "dashed", true),
                new PlotDef("gexNeg", Lang.T("Murs GEX négatifs"), "#e66767", 1, PlotKind.Line, "dashed", true),
                new PlotDef("profilePos", Lang.T("Profil : net call"), "#199e70", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("profileNeg", Lang.T("Profil : net put"), "#e66767", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("lkEtf", Lang.T("Options liées : ETF (QQQ, SPY)"), "#38bdf8", 1, PlotKind.Line, "dotted", true),
                new PlotDef("lkIndex", Lang.T("Options liées : indice (NDX, SPX)"), "#c084fc", 1, PlotKind.Line, "dotted", true)
            ],
            (c, _) => [.. Enumerable.Range(0, 11).Select(_ => Empty(c.Length))]),
        new("burnLine", Lang.T("Ligne de cramage"), Lang.T("Cramage"), "Compte", StudyPlacement.Special, false,
            Lang.T("Compte prop : le prix auquel le compte passe sous son plancher, d'après la position réelle (quantité et prix moyen, renforts compris), le solde et le budget de drawdown. Le solde de départ et le drawdown se reprennent de la fiche du compte dans le journal quand elle les donne."),
            [
                new InputDef("sheet", Lang.T("Règles du compte"), 0, 1, 1, 1, [Lang.T("Saisies ci-dessous"), Lang.T("Fiche du compte (journal), sinon saisies")]),
                new InputDef("dd", Lang.T("Type de drawdown"), 0, 1, 0, 1, [Lang.T("Fin de journée"), Lang.T("Intrajour")]),
                new InputDef("start", Lang.T("Solde de départ ($)"), 0, 10000000, 50000, 100),
                new InputDef("budget", Lang.T("Budget de drawdown ($)"), 0, 1000000, 2000, 50),
                new InputDef("eod", Lang.T("Plus haut solde de clôture ($, 0 = départ)"), 0, 10000000, 0, 100),
                new InputDef("floor", Lang.T("Plancher saisi ($, 0 = calculé)"), 0, 10000000, 0, 100),
                new InputDef("mll", Lang.T("Plancher : MLL envoyée par Welteno"), 0, 1, 1, 1, [Lang.T("Non (saisi ou calculé)"), Lang.T("Oui, quand Welteno l'envoie")]),
                new InputDef("commission", Lang.T("Commission par contrat et par sens ($)"), 0, 50, 0.5, 0.05),
                new InputDef("buffer", Lang.T("Ligne d'alerte : marge restante ($, 0 = sans)"), 0, 100000, 200, 50),
                new InputDef("preview", Lang.T("Aperçu d'un renfort de N contrats (0 = sans)"), 0, 100, 1, 1)
            ],
            [
                new PlotDef("line", Lang.T("Ligne de cramage"), "#ef5350", 3, PlotKind.Line, "solid", true),
                new PlotDef("alert", Lang.T("Alerte"), "#ff9800", 1, PlotKind.Line, "dashed", true),
                new PlotDef("preview", Lang.T("Après renfort"), "#e040fb", 2, PlotKind.Line, "dotted", true),
                new PlotDef("flat", Lang.T("À plat : si on ouvrait ici"), "#9aa5b5", 1, PlotKind.Line, "dashed", true)
            ],
            (c, _) => [Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length)]),
        new("openRange", Lang.T("Cadre Open US"), Lang.T("Cadre US"), "Volatilité", StudyPlacement.Overlay, false,
            Lang.T("Amplitude moyenne de la première heure de l'open US sur les N dernières séances, projetée depuis l'open du jour, avec extensions à 50 et 100 % ; et, si le VXN est saisi, le mouvement attendu du jour. Heures de New York."),
            [
                new InputDef("start", Lang.T("Début de la fenêtre (minutes depuis minuit NY, 570 = 09:30)"), 0, 1439, 570, 5),
                new InputDef("length", Lang.T("Durée de la fenêtre (min)"), 5, 480, 60, 5),
                new InputDef("sessions", Lang.T("Séances pour la moyenne"), 1, 500, 60, 1, null, true),
                new InputDef("mode", Lang.T("Construction"), 0, 1, 0, 1, [Lang.T("Centré sur l'open"), Lang.T("Extensions moyennes haut / bas")]),
                new InputDef("extend", Lang.T("Afficher"), 0, 1, 0, 1, [Lang.T("Pendant la fenêtre"), Lang.T("Jusqu'à la clôture cash (16:00 NY)")]),
                new InputDef("vxn", Lang.T("VXN de la veille (0 = sans mouvement attendu)"), 0, 200, 0, 0.1),
                new InputDef("anchor", Lang.T("Départ du mouvement attendu"), 0, 3, 0, 1, [Lang.T("Clôture de la veille (16:00 NY)"), Lang.T("Ouverture Globex (18:00 NY)"), Lang.T("Minuit NY"), Lang.T("Open 09:30 NY")]),
                new InputDef("sigma", Lang.T("Multiplicateur σ"), 0.1, 5, 1, 0.25)
            ],
            [
                new PlotDef("top", Lang.T("Haut du cadre"), "#00e676", 2, PlotKind.Line, "solid"),
                new PlotDef("open", Lang.T("Open"), "#ffeb3b", 2, PlotKind.Line, "solid"),
                new PlotDef("bottom", Lang.T("Bas du cadre"), "#ef5350", 2, PlotKind.Line, "solid"),
                new PlotDef("up50", Lang.T("Extension haute 50 %"), "#00e676", 1, PlotKind.Line, "dashed"),
                new PlotDef("up100", Lang.T("Extension haute 100 %"), "#00e676", 1, PlotKind.Line, "dashed"),
                new PlotDef("down50", Lang.T("Extension basse 50 %"), "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("down100", Lang.T("Extension basse 100 %"), "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("emUp", Lang.T("Mouvement attendu haut"), "#ff9800", 2, PlotKind.Line, "dotted"),
                new PlotDef("emBase", Lang.T("Départ du mouvement attendu"), "#ff9800", 1, PlotKind.Line, "dotted"),
                new PlotDef("emDown", Lang.T("Mouvement attendu bas"), "#ff9800", 2, PlotKind.Line, "dotted"),
                new PlotDef("count", Lang.T("Séances comptées"), "#7d8899", 1, PlotKind.Level, "solid", true)
            ], FriendStudies.OpenRange),
        new("levels", Lang.T("Niveaux D / W / M"), Lang.T("Niveaux"), "Tendance", StudyPlacement.Overlay, false,
            Lang.T("Haut, bas et 50 % de la journée, de la semaine et du mois CME ; VWAP et Open de la journée, de la veille, de la semaine, de la semaine précédente, du mois, du mois précédent et de la séance cash US (08:30–15:00 Chicago). Un niveau ne s'affiche que si sa période est entière dans l'historique."),
            [],
            [
                new PlotDef("hD", Lang.T("Haut D"), "#b03030", 1, PlotKind.Line),
                new PlotDef("lD", Lang.T("Bas D"), "#b03030", 1, PlotKind.Line),
                new PlotDef("mD", Lang.T("50 % D"), "#b8a000", 1, PlotKind.Line),
                new PlotDef("hW", Lang.T("Haut W"), "#b03030", 2, PlotKind.Line),
                new PlotDef("lW", Lang.T("Bas W"), "#b03030", 2, PlotKind.Line),
                new PlotDef("mW", Lang.T("50 % W"), "#b8a000", 2, PlotKind.Line),
                new PlotDef("hM", Lang.T("Haut M"), "#b03030", 3, PlotKind.Line),
                new PlotDef("lM", Lang.T("Bas M"), "#b03030", 3, PlotKind.Line),
                new PlotDef("mM", Lang.T("50 % M"), "#b8a000", 3, PlotKind.Line),
                new PlotDef("vD", "VWAP D", "#4a90e2", 1, PlotKind.Line),
                new PlotDef("vpD", Lang.T("VWAP veille"), "#4a90e2", 1, PlotKind.Line, "dashed"),
                new PlotDef("vW", "VWAP W", "#4a90e2", 2, PlotKind.Line),
                new PlotDef("vpW", Lang.T("VWAP semaine préc."), "#4a90e2", 2, PlotKind.Line, "dashed"),
                new PlotDef("vM", "VWAP M", "#4a90e2", 3, PlotKind.Line),
                new PlotDef("vpM", Lang.T("VWAP mois préc."), "#4a90e2", 3, PlotKind.Line, "dashed"),
                new PlotDef("vUS", Lang.T("VWAP séance US"), "#4a90e2", 1, PlotKind.Line, "dotted"),
                new PlotDef("oD", Lang.T("Open D"), "#c0c0c0", 1, PlotKind.Line, "dotted"),
                new PlotDef("opD", Lang.T("Open veille"), "#c0c0c0", 1, PlotKind.Line, "dotted"),
                new PlotDef("oW", Lang.T("Open W"), "#c0c0c0", 2, PlotKind.Line, "dotted"),
                new PlotDef("opW", Lang.T("Open semaine préc."), "#c0c0c0", 2, PlotKind.Line, "dotted"),
                new PlotDef("oM", Lang.T("Open M"), "#c0c0c0", 3, PlotKind.Line, "dotted"),
                new PlotDef("opM", Lang.T("Open mois préc."), "#c0c0c0", 3, PlotKind.Line, "dotted"),
                new PlotDef("oUS", Lang.T("Open séance US"), "#c0c0c0", 1, PlotKind.Line, "dotted")
            ], FriendStudies.Levels),
        new("strat.avegete", Lang.T("RC Avegete (divergence prix / CVD)"), "Avegete", "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Quatre moteurs de barres en ticks suivent le prix et le CVD avec des VIDYA contre une SMA 9 : signal quand tous voient le prix d'un côté et le CVD de l'autre, dans le sens du CVD. Signaux seulement, aucun ordre. Nourri par les bougies : préférer 15 s ou 1 min."),
            [
                new InputDef("tick", Lang.T("Tick du produit (0 : celui du graphique)"), 0, 10, 0, 0.01),
                new InputDef("sound", Lang.T("Son sur un signal"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            MarkerPlots(), AvegeteSignals.Compute),
        new("vpDerivative", Lang.T("Dérivée du Volume Profile (heatmap)"), Lang.T("Dérivée VP"), "Volume", StudyPlacement.Special, false,
            Lang.T("Port de VPDerivativeHistoryHeatmap : pour chaque bougie, le profil de volume cumulé depuis l'ancre est lissé, et sa pente d'une ligne de prix à la suivante colore la ligne (positif : le volume croît en montant, négatif : il décroît). Calculé sur les bougies affichées, à partir de leur volume par prix."),
            [
                new InputDef("anchor", Lang.T("Ancre"), 0, 3, 2, 1, [Lang.T("Minuit Paris"), Lang.T("Open US (15:30 Paris)"), Lang.T("Ouverture de la semaine"), Lang.T("Tout l'affichage")]),
                new InputDef("rows", Lang.T("Ticks par ligne"), 1, 40, 4, 1),
                new InputDef("smooth", Lang.T("Lissage (lignes)"), 1, 100, 10, 1),
                new InputDef("signed", Lang.T("Mode"), 0, 1, 1, 1, [Lang.T("Absolu"), Lang.T("Signé")]),
                new InputDef("levels", Lang.T("Niveaux de couleur"), 2, 32, 8, 1),
                new InputDef("opacity", Lang.T("Opacité (%)"), 5, 100, 60, 5)
            ],
            [
                new PlotDef("neg", Lang.T("Négatif"), "#2962ff", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("pos", Lang.T("Positif"), "#ff1744", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("neutral", Lang.T("Neutre"), "#263238", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("weak", Lang.T("Absolu faible"), "#1b5e20", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("strong", Lang.T("Absolu fort"), "#ffeb3b", 1, PlotKind.Swatch, "solid", true)
            ], (c, _) => [Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length)]),
        new("sessionExtra", Lang.T("Niveaux de séance : nuit, IB, veille"), Lang.T("Séance +"), "Tendance", StudyPlacement.Overlay, false,
            Lang.T("Haut et bas de la nuit (17:00–08:30 Chicago par défaut), ouverture cash, haut et bas de l'Initial Balance (première heure par défaut), et ouverture, haut, bas, clôture de la journée précédente. Heures, fuseau et durée de l'IB réglables ; chaque ligne se masque ou se restyle dans l'onglet Style."),
            [
                new InputDef("zone", Lang.T("Fuseau des heures"), 0, 2, 1, 1, SessionFlowStudies.ZoneNames),
                new InputDef("nightHour", Lang.T("Début de la nuit : heure"), 0, 23, 17, 1),
                new InputDef("nightMinute", Lang.T("Début de la nuit : minute"), 0, 59, 0, 5),
                new InputDef("cashHour", Lang.T("Ouverture cash : heure"), 0, 23, 8, 1),
                new InputDef("cashMinute", Lang.T("Ouverture cash : minute"), 0, 59, 30, 5),
                new InputDef("ibMinutes", Lang.T("Durée de l'Initial Balance (min)"), 5, 480, 60, 5),
                new InputDef("extend", Lang.T("Haut et bas de la nuit"), 0, 1, 0, 1, [Lang.T("Après la nuit seulement"), Lang.T("Aussi pendant la nuit")])
            ],
            [
                new PlotDef("onHigh", Lang.T("Haut de la nuit"), "#9aa5b5", 1, PlotKind.Line, "dashed"),
                new PlotDef("onLow", Lang.T("Bas de la nuit"), "#9aa5b5", 1, PlotKind.Line, "dashed"),
                new PlotDef("rthOpen", Lang.T("Ouverture cash"), "#ffeb3b", 1, PlotKind.Line, "dotted"),
                new PlotDef("ibHigh", Lang.T("IB haut"), "#4aa3ff", 1, PlotKind.Line, "solid"),
                new PlotDef("ibLow", Lang.T("IB bas"), "#4aa3ff", 1, PlotKind.Line, "solid"),
                new PlotDef("pOpen", Lang.T("Ouverture veille"), "#c0c0c0", 1, PlotKind.Line, "dotted"),
                new PlotDef("pHigh", Lang.T("Haut veille"), "#26a69a", 1, PlotKind.Line, "dashed"),
                new PlotDef("pLow", Lang.T("Bas veille"), "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("pClose", Lang.T("Clôture veille"), "#e0b341", 1, PlotKind.Line, "dashed")
            ], SessionExtra),
        new("strat.rsiDivergence", Lang.T("Divergences RSI"), Lang.T("Div. RSI"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Creux du prix plus bas avec RSI plus haut (haussière), sommet plus haut avec RSI plus bas (baissière), sur des pivots confirmés."),
            [
                Length(14, null), Source(), new InputDef("pivot", Lang.T("Bougies de confirmation du pivot"), 1, 20, 5, 1, null, true),
                new InputDef("sound", Lang.T("Son sur un signal"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            MarkerPlots(), RsiDivergences),
        new("strat.emaCross", Lang.T("Signal de croisement EMA"), Lang.T("Croisement EMA"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Signale le croisement d'une EMA rapide et d'une EMA lente."),
            [
                new InputDef("fast", Lang.T("EMA rapide"), 1, 500, 9, 1, null, true),
                new InputDef("slow", Lang.T("EMA lente"), 1, 500, 21, 1, null, true),
                new InputDef("sound", Lang.T("Son sur un signal"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            MarkerPlots(), EmaCross),
        new("strat.rsi", Lang.T("Sortie de zone RSI"), Lang.T("Zones RSI"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Signale le retour du RSI depuis la survente ou le surachat."),
            [
                Length(14, null),
                new InputDef("upper", Lang.T("Surachat"), 0, 100, 70, 1, null, true),
                new InputDef("lower", Lang.T("Survente"), 0, 100, 30, 1, null, true),
                new InputDef("sound", Lang.T("Son sur un signal"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            MarkerPlots(), RsiExtremes),
        new("strat.ibBreak", Lang.T("Break de l'Initial Balance"), Lang.T("Break IB"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Signale la première clôture de bougie de 5 minutes au-delà du haut ou du bas de l'Initial Balance (première heure après l'ouverture cash, 08:30 Chicago par défaut). Le sens n'est permis que si, à la fin de l'IB, la clôture était dans le quart du même côté : quart haut pour un break haussier, quart bas pour un break baissier ; entre les deux, aucun signal ce jour-là. Un signal par jour au plus."),
            [
                new InputDef("zone", Lang.T("Fuseau des heures"), 0, 2, 1, 1, SessionFlowStudies.ZoneNames),
                new InputDef("cashHour", Lang.T("Ouverture cash : heure"), 0, 23, 8, 1),
                new InputDef("cashMinute", Lang.T("Ouverture cash : minute"), 0, 59, 30, 5),
                new InputDef("ibMinutes", Lang.T("Durée de l'Initial Balance (min)"), 5, 480, 60, 5, null, true),
                new InputDef("zonePct", Lang.T("Zone de fin d'IB du côté du break (%)"), 1, 50, 25, 1, null, true),
                new InputDef("closeMinutes", Lang.T("Clôture retenue (bougie de N minutes)"), 1, 60, 5, 1, null, true),
                new InputDef("endHour", Lang.T("Fin des signaux : heure"), 0, 23, 15, 1),
                new InputDef("endMinute", Lang.T("Fin des signaux : minute"), 0, 59, 0, 5),
                new InputDef("sound", Lang.T("Son sur un signal"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            MarkerPlots(), IbBreakStrategy.Compute),
        new("strat.vwap", Lang.T("Reprise de la VWAP"), Lang.T("Reprise VWAP"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Signale une clôture qui franchit la VWAP de séance."),
            [],
            MarkerPlots(), VwapReclaim),
        new("strat.absorption", Lang.T("Absorption (delta opposé)"), Lang.T("Absorption"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Signale une bougie dont le sens contredit nettement le delta."),
            [new InputDef("minDelta", Lang.T("Delta minimal"), 1, 100000, 100, 1, null, true)],
            MarkerPlots(), DeltaDivergence),
        new("twap", Lang.T("TWAP de séance"), "TWAP", "Séance", StudyPlacement.Overlay, false,
            Lang.T("Prix moyen dans le temps depuis l'ouverture de la séance (17:00 Chicago) : chaque bougie compte autant, quel que soit son volume. Se lit comme la VWAP, sans le poids des gros volumes."),
            [],
            [new PlotDef("line", "TWAP", "#ce93d8", 2, PlotKind.Line, "solid", true)],
            SessionFlowStudies.Twap),
        new("avwap", Lang.T("VWAP ancrée"), Lang.T("VWAP ancrée"), "Séance", StudyPlacement.Overlay, false,
            Lang.T("VWAP repartie chaque jour à l'heure choisie (09:30 à New York par défaut, l'ouverture cash), avec ses bandes d'écart-type."),
            [
                new InputDef("hour", Lang.T("Heure d'ancrage"), 0, 23, 9, 1, null, true),
                new InputDef("minute", Lang.T("Minute d'ancrage"), 0, 59, 30, 5, null, true),
                new InputDef("zone", Lang.T("Fuseau de l'heure"), 0, 2, 0, 1, SessionFlowStudies.ZoneNames),
                new InputDef("bands", Lang.T("Bandes par côté"), 0, 2, 1, 1),
                new InputDef("sd1", Lang.T("Bande 1 (écarts-types)"), 0.1, 10, 1, 0.1),
                new InputDef("sd2", Lang.T("Bande 2 (écarts-types)"), 0.1, 10, 2, 0.1)
            ],
            [
                new PlotDef("line", Lang.T("VWAP ancrée"), "#ff7043", 2, PlotKind.Line, "solid", true),
                new PlotDef("up1", Lang.T("+1 bande"), "#ff7043", 1, PlotKind.Line, "dashed"),
                new PlotDef("dn1", Lang.T("-1 bande"), "#ff7043", 1, PlotKind.Line, "dashed"),
                new PlotDef("up2", Lang.T("+2 bande"), "#ffab91", 1, PlotKind.Line, "dotted"),
                new PlotDef("dn2", Lang.T("-2 bande"), "#ffab91", 1, PlotKind.Line, "dotted")
            ],
            SessionFlowStudies.AnchoredVwap),
        new("adr", Lang.T("Amplitude moyenne du jour (ADR)"), "ADR", "Séance", StudyPlacement.Overlay, false,
            Lang.T("Amplitude moyenne des N séances précédentes, projetée sur la séance en cours : bas du jour + ADR et haut du jour − ADR (jusqu'où la journée irait si elle faisait une amplitude normale), et ouverture ± ADR / 2. La légende donne l'ADR et la part déjà parcourue."),
            [new InputDef("sessions", Lang.T("Séances pour la moyenne"), 1, 100, 14, 1, null, true)],
            [
                new PlotDef("high", Lang.T("Objectif haut (bas + ADR)"), "#26a69a", 1, PlotKind.Line, "dashed"),
                new PlotDef("low", Lang.T("Objectif bas (haut − ADR)"), "#ef5350", 1, PlotKind.Line, "dashed"),
                new PlotDef("openUp", Lang.T("Ouverture + ADR / 2"), "#9aa5b5", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("openDown", Lang.T("Ouverture − ADR / 2"), "#9aa5b5", 1, PlotKind.Line, "dotted", false, true),
                new PlotDef("adr", Lang.T("ADR (points)"), "#9aa5b5", 1, PlotKind.Level, "solid", true),
                new PlotDef("used", Lang.T("Parcouru (%)"), "#9aa5b5", 1, PlotKind.Level, "solid", true)
            ], SessionFlowStudies.AverageDailyRange),
        new("sessionZones", Lang.T("Plages horaires (Asie, Londres, New York)"), Lang.T("Plages"), "Séance", StudyPlacement.Special, false,
            Lang.T("Le fond du graphique coloré pendant chaque grande séance, à l'heure de Paris, avec son nom et, au choix, son plus haut et son plus bas."),
            [
                new InputDef("asiaStart", Lang.T("Asie : début (heure de Paris)"), 0, 23.75, 1, 0.25),
                new InputDef("asiaEnd", Lang.T("Asie : fin"), 0, 24, 9, 0.25),
                new InputDef("londonStart", Lang.T("Londres : début"), 0, 23.75, 9, 0.25),
                new InputDef("londonEnd", Lang.T("Londres : fin"), 0, 24, 17.5, 0.25),
                new InputDef("nyStart", Lang.T("New York : début"), 0, 23.75, 15.5, 0.25),
                new InputDef("nyEnd", Lang.T("New York : fin"), 0, 24, 22, 0.25),
                new InputDef("opacity", Lang.T("Opacité du fond (%)"), 2, 60, 10, 1),
                new InputDef("highLow", Lang.T("Plus haut et plus bas de chaque plage"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("names", Lang.T("Nom de la plage"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("asia", Lang.T("Asie"), "#ab47bc", 1, PlotKind.Line, "dashed"),
                new PlotDef("london", Lang.T("Londres"), "#4aa3ff", 1, PlotKind.Line, "dashed"),
                new PlotDef("ny", Lang.T("New York"), "#f0b429", 1, PlotKind.Line, "dashed")
            ], (c, _) => [Empty(c.Length), Empty(c.Length), Empty(c.Length)]),
        new("timers", Lang.T("Minuteurs (bougie et séances)"), Lang.T("Minuteurs"), "Séance", StudyPlacement.Special, false,
            Lang.T("Dans un coin du graphique : le temps restant avant la fin de la bougie, et avant l'ouverture ou la clôture de la séance cash US (09:30–16:00 New York) et de Globex (pause de 17:00 à 18:00 New York)."),
            [
                new InputDef("corner", Lang.T("Coin"), 0, 3, 1, 1, [Lang.T("Haut gauche"), Lang.T("Haut droite"), Lang.T("Bas gauche"), Lang.T("Bas droite")]),
                new InputDef("size", Lang.T("Taille du texte"), 8, 24, 12, 1),
                new InputDef("cash", Lang.T("Séance cash US"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("globex", "Globex", 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("text", Lang.T("Texte"), "#c9d1dc", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("back", Lang.T("Fond"), "#141820", 1, PlotKind.Swatch, "solid", true)
            ], (c, _) => [Empty(c.Length), Empty(c.Length)]),
        new("bigTrades", Lang.T("Gros trades"), Lang.T("Gros trades"), "Order Flow", StudyPlacement.Overlay, false,
            Lang.T("Une bulle à l'heure et au prix de chaque gros trade (au moins N contrats), verte à l'achat, rouge à la vente, de taille selon le volume. Les prints d'une même seconde, au même prix et du même côté peuvent être regroupés : un gros ordre exécuté en plusieurs morceaux."),
            [
                new InputDef("minSize", Lang.T("Taille minimale (contrats)"), 1, 10000, 20, 1, null, true),
                new InputDef("group", Lang.T("Regrouper par seconde et par prix"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("lookback", Lang.T("Bougies regardées"), 10, 2000, 200, 10),
                new InputDef("max", Lang.T("Bulles au plus"), 10, 5000, 500, 10),
                new InputDef("scale", Lang.T("Taille des bulles"), 0.3, 4, 1, 0.1),
                new InputDef("opacity", Lang.T("Opacité (%)"), 10, 100, 70, 5),
                new InputDef("label", Lang.T("Taille écrite dans la bulle"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("buy", Lang.T("Achat"), "#26a69a", 1, PlotKind.Line),
                new PlotDef("sell", Lang.T("Vente"), "#ef5350", 1, PlotKind.Line)
            ], (c, _) => [Empty(c.Length), Empty(c.Length)]),
        new("deepTrades", Lang.T("Deep Trades"), Lang.T("Deep Trades"), "Order Flow", StudyPlacement.Overlay, false,
            Lang.T("Les gros échanges agressifs, classés d'après ce qu'ils ont rencontré. Les exécutions du même côté au même instant forment un ordre agressif ; les ordres proches sont regroupés. Losange : un gros ordre agressif servi d'un bloc par un gros ordre passif, le marqueur le plus fort. Cercle plein : un gros ordre agressif servi par de petits ordres. Carré : de petits ordres tous encaissés au même prix. Cercle creux : de petits ordres regroupés sur plusieurs prix. En connexion Welteno, le carnet ordre par ordre confirme l'ordre passif servi, à partir de la pose de l'indicateur ; avant, et sans Welteno, il est présumé d'après l'horodatage de la bourse. « Voir sur DOM » envoie les plus récents dans la colonne Notes du carnet, au prix de l'échange."),
            [
                new InputDef("filter", Lang.T("Filtre"), 0, 1, 1, 1, [Lang.T("Manuel"), Lang.T("Automatique")]),
                new InputDef("minSize", Lang.T("Manuel : taille minimale (contrats)"), 1, 100000, 30, 1),
                new InputDef("intensity", Lang.T("Automatique : intensité"), 0, 2, 1, 1, [Lang.T("Faible (1 % des échanges)"), Lang.T("Moyenne (0,3 %)"), Lang.T("Forte (0,1 %)")]),
                new InputDef("maxSize", Lang.T("Taille maximale (0 : sans)"), 0, 1_000_000, 0, 1),
                new InputDef("lot", Lang.T("Gros ordre : au moins (contrats, 0 : la moitié du seuil)"), 0, 100000, 0, 1),
                new InputDef("window", Lang.T("Regrouper les ordres espacés d'au plus (ms, 0 : chaque ordre seul)"), 0, 10000, 250, 10),
                new InputDef("spread", Lang.T("Regroupement : étendue de prix au plus (ticks, 0 : sans limite)"), 0, 100, 2, 1),
                new InputDef("mbo", Lang.T("Carnet ordre par ordre de Welteno (confirme l'ordre passif)"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("lookback", Lang.T("Bougies regardées"), 10, 5000, 300, 10),
                new InputDef("max", Lang.T("Marqueurs au plus"), 10, 5000, 500, 10),
                new InputDef("show.battle", Lang.T("Losange : gros contre gros"), 0, 1, 1, 1, [Lang.T("Masqué"), Lang.T("Affiché")]),
                new InputDef("show.block", Lang.T("Cercle plein : gros ordre agressif"), 0, 1, 1, 1, [Lang.T("Masqué"), Lang.T("Affiché")]),
                new InputDef("show.wall", Lang.T("Carré : encaissé à un seul prix"), 0, 1, 1, 1, [Lang.T("Masqué"), Lang.T("Affiché")]),
                new InputDef("show.scattered", Lang.T("Cercle creux : petits ordres regroupés"), 0, 1, 1, 1, [Lang.T("Masqué"), Lang.T("Affiché")]),
                new InputDef("sizeMin", Lang.T("Plus petit marqueur (rayon, px)"), 2, 40, 5, 1),
                new InputDef("sizeMax", Lang.T("Plus gros marqueur (rayon, px)"), 4, 80, 22, 1),
                new InputDef("sigma", Lang.T("Échelle : écarts-types pour le plus gros marqueur"), 0.5, 10, 3, 0.5),
                new InputDef("opacityMin", Lang.T("Opacité des plus petits (%)"), 5, 100, 35, 5),
                new InputDef("opacityMax", Lang.T("Opacité des plus gros (%)"), 5, 100, 90, 5),
                new InputDef("ringOpacity", Lang.T("Opacité du contour (%, 0 : sans contour ; le cercle creux garde le sien)"), 0, 100, 100, 5),
                new InputDef("label", Lang.T("Taille écrite dans le marqueur"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("alert", Lang.T("Alerte sonore (un son par côté, Réglages › Sons)"), 0, 3, 0, 1, [Lang.T("Non"), Lang.T("Achats"), Lang.T("Ventes"), Lang.T("Les deux")]),
                new InputDef("domSeconds", Lang.T("Sur le DOM et la heatmap : repères des dernières (s)"), 5, 86_400, 300, 5),
                new InputDef("domMax", Lang.T("Sur le DOM et la heatmap : repères au plus"), 1, 100, 10, 1)
            ],
            [
                new PlotDef("buy", Lang.T("Achat agressif"), "#26a69a", 1, PlotKind.Line),
                new PlotDef("sell", Lang.T("Vente agressive"), "#ef5350", 1, PlotKind.Line),
                new PlotDef("buyBattle", Lang.T("Achat, gros contre gros"), "#00e5ff", 2, PlotKind.Line),
                new PlotDef("sellBattle", Lang.T("Vente, gros contre gros"), "#ff9100", 2, PlotKind.Line),
                new PlotDef("text", Lang.T("Texte"), "#ffffff", 1, PlotKind.Swatch, "solid", true)
            ], (c, _) => [Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length), Empty(c.Length)]),
        new("liquidityVoids", Lang.T("Trous de liquidité"), Lang.T("Trous"), "Order Flow", StudyPlacement.Overlay, false,
            Lang.T("Dans une bougie, des prix consécutifs traversés presque sans échange (au plus N contrats par prix) : le marché y est passé vite. La zone reste tant qu'aucune bougie ne l'a retraversée en entier ; le marché revient souvent la remplir."),
            [
                new InputDef("maxVolume", Lang.T("Volume au plus par prix"), 0, 1000, 2, 1, null, true),
                new InputDef("minTicks", Lang.T("Prix consécutifs au moins"), 2, 50, 4, 1, null, true),
                new InputDef("lookback", Lang.T("Bougies regardées"), 10, 5000, 300, 10),
                new InputDef("showFilled", Lang.T("Trous remplis"), 0, 1, 0, 1, [Lang.T("Masqués"), Lang.T("Affichés, estompés")]),
                new InputDef("fillOpacity", Lang.T("Opacité du fond (%)"), 5, 100, 20, 5),
                new InputDef("label", Lang.T("Nombre de prix écrit"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [new PlotDef("zone", Lang.T("Trou de liquidité"), "#b388ff", 1, PlotKind.Line, "dashed")],
            (c, _) => [Empty(c.Length)]),
        new("bookImbalance", Lang.T("Déséquilibre du carnet"), Lang.T("Déséq. carnet"), "Order Flow", StudyPlacement.Pane, false,
            Lang.T("Part des ordres à l'achat contre ceux à la vente sur les N premiers prix de chaque côté du carnet, de −100 % (tout à la vente) à +100 % (tout à l'achat), en moyenne sur chaque bougie. Le carnet n'a pas d'historique : la courbe se remplit en direct à partir de la pose de l'indicateur."),
            [
                new InputDef("levels", Lang.T("Prix de chaque côté"), 1, 50, 10, 1, null, true),
                new InputDef("smooth", Lang.T("Moyenne (bougies, 1 = sans)"), 1, 100, 1, 1),
                new InputDef("upper", Lang.T("Seuil acheteur (%)"), 0, 100, 30, 5),
                new InputDef("lower", Lang.T("Seuil vendeur (%)"), -100, 0, -30, 5)
            ],
            [
                new PlotDef("value", Lang.T("Déséquilibre (%)"), "#26a69a", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("down", Lang.T("Déséquilibre vendeur"), "#ef5350", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("upperLine", Lang.T("Seuil acheteur"), "#5c6575", 1, PlotKind.Level, "dotted"),
                new PlotDef("lowerLine", Lang.T("Seuil vendeur"), "#5c6575", 1, PlotKind.Level, "dotted")
            ], (c, i) => [Empty(c.Length), Empty(c.Length), Enumerable.Repeat(i("upper"), c.Length).ToArray(),
                Enumerable.Repeat(i("lower"), c.Length).ToArray()]),
        new("tapeSpeed", Lang.T("Vitesse du ruban"), Lang.T("Vitesse"), "Order Flow", StudyPlacement.Pane, false,
            Lang.T("Contrats échangés par seconde dans chaque bougie, rapportés à sa durée réelle (la bougie en cours compte le temps écoulé), avec leur moyenne. Les bougies où le ruban s'emballe (au-delà du facteur choisi fois la moyenne) prennent leur propre couleur."),
            [
                new InputDef("length", Lang.T("Moyenne (bougies)"), 2, 500, 20, 1, null, true),
                new InputDef("factor", Lang.T("Ruban rapide : fois la moyenne"), 1, 10, 2, 0.1)
            ],
            [
                new PlotDef("speed", Lang.T("Contrats par seconde"), "#64b5f6", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("average", Lang.T("Moyenne"), "#f0b429", 1, PlotKind.Line, "solid", true),
                new PlotDef("fast", Lang.T("Ruban rapide"), "#ff7043", 1, PlotKind.Histogram, "solid", true)
            ], SessionFlowStudies.TapeSpeed),
        new("effortResult", Lang.T("Effort contre résultat"), Lang.T("Effort / résultat"), "Order Flow", StudyPlacement.Pane, false,
            Lang.T("Volume de la bougie rapporté à sa moyenne (l'effort), divisé par son amplitude rapportée à la sienne (le résultat). Au-dessus de 1, beaucoup de volume pour peu de chemin : de l'absorption probable, d'autant plus nette au-delà du seuil."),
            [
                new InputDef("length", Lang.T("Moyenne (bougies)"), 2, 500, 20, 1, null, true),
                new InputDef("threshold", Lang.T("Seuil d'absorption"), 1, 10, 2, 0.1)
            ],
            [
                new PlotDef("ratio", Lang.T("Effort / résultat"), "#7d8899", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("absorb", Lang.T("Absorption probable"), "#f0b429", 1, PlotKind.Histogram, "solid", true),
                new PlotDef("one", Lang.T("Équilibre (1)"), "#5c6575", 1, PlotKind.Level, "dotted")
            ], SessionFlowStudies.EffortResult),
        new("stackedImbalance", Lang.T("Stacked imbalance"), Lang.T("Stacked"), "Order Flow", StudyPlacement.Overlay, false,
            Lang.T("Comme dans ATAS : au moins N rangées traitées de suite, sur une bougie close, en déséquilibre du même côté du footprint (l'achat d'une rangée contre la vente de la rangée traitée juste en dessous, la vente contre l'achat de celle juste au-dessus ; un prix sans échange ne coupe pas la pile). Chaque rangée devient une ligne jusqu'au premier contact du prix, ou pendant N bougies. Acheteuse, elle se lit comme un support ; vendeuse, comme une résistance. « Voir sur DOM » envoie les lignes vivantes dans la colonne Notes du carnet."),
            [
                new InputDef("ratio", Lang.T("Rapport minimal (%, strictement au-dessus)"), 100, 10000, 300, 10),
                new InputDef("stack", Lang.T("Rangées de suite"), 2, 20, 3, 1, null, true),
                new InputDef("minVolume", Lang.T("Volume minimal du côté agresseur (0 : un contrat)"), 0, 5000, 0, 1),
                new InputDef("rowTicks", Lang.T("Ticks par rangée"), 1, 100, 1, 1),
                new InputDef("ignoreZero", Lang.T("Ignorer une diagonale dont le côté passif n'a rien traité"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("mode", Lang.T("Comparaison"), 0, 1, 0, 1, [Lang.T("Diagonale (rangée traitée voisine, ATAS)"), Lang.T("Même rangée")]),
                new InputDef("sessions", Lang.T("Séances regardées (la séance en cours comprise)"), 1, 100, 20, 1),
                new InputDef("draw", Lang.T("Dessin"), 0, 1, 0, 1, [Lang.T("Une ligne par rangée (ATAS)"), Lang.T("Une zone par pile")]),
                new InputDef("tillTouch", Lang.T("Ligne jusqu'au contact, sans limite"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("bars", Lang.T("Durée d'une ligne (bougies, 0 : jusqu'au contact)"), 0, 10000, 10, 1),
                new InputDef("showBroken", Lang.T("Piles dont toutes les lignes sont touchées"), 0, 1, 1, 1, [Lang.T("Masquées"), Lang.T("Affichées")]),
                new InputDef("fillOpacity", Lang.T("Opacité du fond des zones (%)"), 5, 100, 25, 5),
                new InputDef("label", Lang.T("Étiquette"), 0, 3, 0, 1, [Lang.T("Rien##aucun"), Lang.T("Rapport minimal"), Lang.T("Volume"), Lang.T("Nombre de rangées")]),
                new InputDef("labelSize", Lang.T("Taille de l'étiquette"), 6, 18, 9, 1),
                new InputDef("alertStack", Lang.T("Alerte à chaque nouvelle pile"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("alertTouch", Lang.T("Alerte quand le prix touche une ligne"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")])
            ],
            [
                new PlotDef("buy", Lang.T("Pile acheteuse"), "#26a69a", 3, PlotKind.Line),
                new PlotDef("sell", Lang.T("Pile vendeuse"), "#ef5350", 3, PlotKind.Line)
            ], (c, _) => [Empty(c.Length), Empty(c.Length)]),
        new("strat.vwapSigma", Lang.T("VWAP Sigma (moteur QDT)"), Lang.T("VWAP Sigma"), "Signaux", StudyPlacement.Overlay, true,
            Lang.T("Stratégie validée par le moteur de backtest QDT sur le NQ (taux de challenges de prop firm) : réversion au VWAP et à ±3σ, continuation sur la dernière bande franchie, entrée suiveuse, cascades de 4 jambes, stop et objectif sur le prix moyen. Rejouée tick par tick sur la séance en cours ; trades simulés, aucun ordre envoyé. Fenêtre de 09:15 à Tokyo à 11:30 à Paris. Le contrôle de l'écart Bid / Ask ne joue pas sur le graphique."),
            [
                new InputDef("account", Lang.T("Taille du compte"), 0, 2, 0, 1, [Lang.T("Selon le compte du panneau"), Lang.T("25k : 2 NQ par jambe, 3 au plus"), Lang.T("50k : 3 NQ par jambe, 4 au plus")]),
                new InputDef("bands", Lang.T("Bandes"), 0, 1, 0, 1, [Lang.T("Prix typique par minute (validé)"), Lang.T("Prix de chaque trade")]),
                new InputDef("reversion", Lang.T("Réversion (VWAP et ±3σ)"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("continuation", Lang.T("Continuation (dernière bande franchie)"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("trailing", Lang.T("Entrée : rebond depuis l'extrême (points)"), 0.25, 20, 2, 0.25),
                new InputDef("runaway", Lang.T("Garde de fuite (points)"), 1, 100, 15, 0.25),
                new InputDef("maxLegs", Lang.T("Jambes par cascade"), 1, 8, 4, 1),
                new InputDef("reversionStop", Lang.T("Réversion : stop (points)"), 1, 200, 15, 0.25),
                new InputDef("reversionTarget", Lang.T("Réversion : objectif (points)"), 1, 200, 20, 0.25),
                new InputDef("continuationStop", Lang.T("Continuation : stop (points)"), 1, 200, 15, 0.25),
                new InputDef("continuationTarget", Lang.T("Continuation : objectif (points)"), 1, 200, 15, 0.25),
                new InputDef("contracts", Lang.T("Contrats NQ par jambe (0 : selon le compte)"), 0, 50, 0, 1),
                new InputDef("maxContracts", Lang.T("Contrats NQ ouverts au plus (0 : selon le compte)"), 0, 50, 0, 1),
                new InputDef("commission", Lang.T("Commission par contrat, aller-retour ($)"), 0, 50, 4.8, 0.1),
                new InputDef("startHour", Lang.T("Début : heure (Tokyo)"), 0, 23, 9, 1),
                new InputDef("startMinute", Lang.T("Début : minute (Tokyo)"), 0, 59, 15, 1),
                new InputDef("endHour", Lang.T("Fin : heure (Paris)"), 0, 23, 11, 1),
                new InputDef("endMinute", Lang.T("Fin : minute (Paris)"), 0, 59, 30, 1),
                new InputDef("spreadPoints", Lang.T("Écart Bid / Ask qui suspend les entrées (points)"), 0.25, 20, 2, 0.25),
                new InputDef("spreadPause", Lang.T("Durée de la suspension (s)"), 0, 3600, 120, 10),
                new InputDef("showBands", Lang.T("Bandes de la stratégie sur le graphique"), 0, 1, 1, 1, [Lang.T("Non"), Lang.T("Oui")]),
                new InputDef("markSize", Lang.T("Taille des repères"), 4, 24, 9, 1)
            ],
            [
                new PlotDef("buy", Lang.T("Entrée à l'achat"), "#26a69a", 1, PlotKind.BuyMarker, "solid", true),
                new PlotDef("sell", Lang.T("Entrée à la vente"), "#ef5350", 1, PlotKind.SellMarker, "solid", true),
                new PlotDef("win", Lang.T("Sortie gagnante"), "#2fe07a", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("loss", Lang.T("Sortie perdante"), "#ff5c5c", 1, PlotKind.Swatch, "solid", true),
                new PlotDef("vwapLine", Lang.T("VWAP de la stratégie"), "#ffd54a", 1, PlotKind.Line, "dotted", true),
                new PlotDef("bandLine", Lang.T("Bandes ±σ de la stratégie"), "#b388ff", 1, PlotKind.Line, "dotted", true)
            ],
            (c, i) => [.. Enumerable.Range(0, 6).Select(_ => Empty(c.Length))])
    ];

    /// <summary>
    /// Raw entries come first, then TaCatalog.All, with order kept and nothing removed. Each entry
    /// is copied by a with-expression that sets Lookback from the table above. The function is
    /// stored, not called, here. The assignment always replaces the field, so a type missing from
    /// the table, such as profile, footprint or twap, gets null. At default inputs, rsi gives
    /// Warm(14 + 0 + 20) = Warm(34), and macd gives Warm(max(12, 26) + 9) = Warm(35). With anchor
    /// 1, vwap gives new Lookback(0, 12). Renaming an input key that a table lambda reads, like
    /// bbLength, needs the same edit in that lambda.
    /// </summary>
    public static readonly StudyDef[] Catalog = [.. Raw.Concat(TaCatalog.All).Select(d => d with
    {
        Lookback = Lookbacks.GetValueOrDefault(d.Type)
    })];

    /// <summary>
    /// Matches a colour written as '#' followed by exactly six hexadecimal digits, in either case.
    /// "#4aa3ff" and "#4AA3FF" pass, while "4aa3ff", "#4aa3f" and the eight-digit "#4aa3ff80" do
    /// not. Every colour literal in the PlotDefs of Raw has this six-digit form.
    /// RegexOptions.Compiled makes construction during the class's static initialization slower in
    /// exchange for faster repeated matching.
    /// </summary>
    private static readonly Regex HexColor = new("^#[0-9a-fA-F]{6}$", RegexOptions.Compiled);
}
