/*
 * Maps each catalog action to a key string, using the stored key when Keys has one and the catalog
 * default otherwise. WithKey rebuilds the full map from the current effective keys. ActionOf does
 * the reverse lookup only when Enabled is set. Clashes reports keys given to several actions,
 * action keys that match a trading hotkey when those hotkeys are on, and trading hotkeys that
 * repeat one another. Conflicts keeps only the messages. Catalog order decides display, lookup
 * priority and which action a duplicate message names first.
 */
using System.Collections.Generic;
using System.Linq;
using Welteno.Protocol;

namespace Welteno.Host;

public sealed record ShortcutSettings(
    bool Enabled = false,
    /// <summary>ShortcutAction.ToString() -> touche canonique. Absente -> défaut.</summary>
    IReadOnlyDictionary<string, string>? Keys = null)
{
    /// <summary>
    /// Enabled stays false here, and every catalog action gets its default, so FlatAll is stored as
    /// "".
    /// </summary>
    public static ShortcutSettings Defaults => new(Keys:
        Catalog.ToDictionary(e => e.Action.ToString(), e => e.Default));

    /// <summary>
    /// Stored values are returned as-is; First throws if the action is missing from Catalog.
    /// </summary>
    public string KeyOf(ShortcutAction action) =>
        Keys is not null && Keys.TryGetValue(action.ToString(), out var k)
            ? k
            : Catalog.First(e => e.Action == action).Default;

    public ShortcutSettings WithKey(ShortcutAction action, string key)
    {
        // Materializes the effective key of every catalog action, so defaults become explicit and
        // entries for actions outside the catalog are dropped.
        var dict = Catalog.ToDictionary(e => e.Action.ToString(), e => KeyOf(e.Action));
        // For example " OemPlus " is stored as "Add", so it later matches the TimeframeUp default.
        dict[action.ToString()] = Canonical(key);
        return this with { Keys = dict };
    }

    /// <summary>'OemPlus' -> 'Add', etc.</summary>
    public static string Canonical(string key) => key.Trim() switch
    {
        "OemPlus" => "Add", "OemMinus" => "Subtract", var k => k,
    };

    /// <summary>Action pour une touche, ou null (désactivé ou inconnue).</summary>
    public ShortcutAction? ActionOf(string key)
    {
        if (!Enabled) return null;
        var k = Canonical(key);
        // A blank key returns null, so an action bound to "" (FlatAll by default) can never be
        // triggered.
        if (k.Length == 0) return null;
        // When two actions share a key, the earlier catalog entry wins: if BuyMarket and Flat were
        // both "F", BuyMarket is returned.
        foreach (var e in Catalog)
            if (string.Equals(KeyOf(e.Action), k, System.StringComparison.OrdinalIgnoreCase))
                return e.Action;
        return null;
    }

    /// <summary>Touches assignées à plus d'une action, plus les collisions avec les raccourcis de trading.</summary>
    public IReadOnlyList<string> Conflicts(TradingSettings trading) =>
        [.. Clashes(trading).Select(c => c.Message)];

    /// <summary>Messages localisés, avec le détail pour le soulignement du widget.</summary>
    public IReadOnlyList<Clash> Clashes(TradingSettings trading)
    {
        // Canonicalizes both sides, so a trading hotkey "OemMinus" matches an action key
        // "Subtract".
        bool Same(string a, string b) =>
            string.Equals(Canonical(a), Canonical(b), System.StringComparison.OrdinalIgnoreCase);

        var result = new List<Clash>();
        // Holds the first action seen for each key, compared without case.
        var used = new Dictionary<string, ShortcutAction>(System.StringComparer.OrdinalIgnoreCase);
        foreach (var e in Catalog)
        {
            var k = KeyOf(e.Action);
            if (k.Length == 0) continue;
            // Every later action on an already used key adds its own message, naming the first
            // holder.
            if (used.TryGetValue(k, out var other))
                result.Add(new(k, Lang.T($"La touche {k} est donnée à « {e.Label} » et à « {Catalog.First(x => x.Action == other).Label} ».")));
            else used[k] = e.Action;

            // Empty action keys were skipped above, so they are never compared with trading keys.
            if (!trading.Hotkeys) continue;
            if (Same(k, trading.HotkeyBuy) || Same(k, trading.HotkeySell) || Same(k, trading.HotkeyFlat))
                result.Add(new(k, Lang.T($"La touche {k} (« {e.Label} ») est déjà une touche de trading (touche + clic).")));
        }
        if (trading.Hotkeys)
        {
            var trade = new (string Key, string Nom)[]
            {
                (trading.HotkeyBuy, Lang.T("Achat")), (trading.HotkeySell, Lang.T("Vente")), (trading.HotkeyFlat, Lang.T("Tout fermer")),
            };
            // Each pair is checked once (0-1, 0-2, 1-2), and blank keys are skipped; if all three
            // hotkeys are equal, three clashes are reported.
            for (int i = 0; i < trade.Length; i++)
                for (int j = i + 1; j < trade.Length; j++)
                    if (trade[i].Key.Trim().Length > 0 && Same(trade[i].Key, trade[j].Key))
                        result.Add(new(Canonical(trade[i].Key), Lang.T($"La touche {Canonical(trade[i].Key)} sert à deux touches de trading : « {trade[i].Nom} » et « {trade[j].Nom} ».")));
        }
        return result;
    }

    /// <summary>Catalogue des actions, ordre d'affichage.</summary>
    public static readonly Entry[] Catalog =
    {
        new(ShortcutAction.BuyMarket, Lang.T("Achat au marché"), "F",
            Lang.T("Ordre d'achat au marché, quantité du ticket (bracket ou assistant compris).")),
        new(ShortcutAction.SellMarket, Lang.T("Vente au marché"), "V",
            Lang.T("Ordre de vente au marché.")),
        new(ShortcutAction.BuyAtBid, Lang.T("Achat limite au meilleur bid"), "Q",
            Lang.T("Ordre limite d'achat posé sur le meilleur bid du moment.")),
        new(ShortcutAction.SellAtAsk, Lang.T("Vente limite au meilleur ask"), "E",
            Lang.T("Ordre limite de vente posé sur le meilleur ask du moment.")),
        new(ShortcutAction.CancelOrders, Lang.T("Annuler les ordres du produit"), "C",
            Lang.T("Tous les ordres en attente du produit du panneau.")),
        new(ShortcutAction.Flat, Lang.T("Flat (produit)"), "X",
            Lang.T("Annule les ordres et ferme la position du produit du panneau.")),
        new(ShortcutAction.FlatAll, Lang.T("Tout fermer"), "",
            Lang.T("Annule tous les ordres et ferme toutes les positions du compte. Aucune touche par défaut.")),
        new(ShortcutAction.QuantityUp, Lang.T("Quantité +1"), "Up", Lang.T("Quantité du ticket.")),
        new(ShortcutAction.QuantityDown, Lang.T("Quantité −1"), "Down", Lang.T("Quantité du ticket (minimum 1).")),
        new(ShortcutAction.TimeframeUp, Lang.T("Unité de temps suivante"), "Add",
            Lang.T("Sur un graphique : passe à l'unité de temps suivante (1m → 3m…).")),
        new(ShortcutAction.TimeframeDown, Lang.T("Unité de temps précédente"), "Subtract",
            Lang.T("Sur un graphique : passe à l'unité de temps précédente.")),
    };

    /// <summary>
    /// An empty Default means no key is bound.
    /// </summary>
    public sealed record Entry(ShortcutAction Action, string Label, string Default, string Help);

    public sealed record Clash(string Key, string Message);
}
