namespace Welteno.Host;

/// <summary>
/// Product windows win over group windows, and Default (08:30–15:00) covers products missing from
/// both.
/// </summary>
public static class CashHours
{
    /// <summary>
    /// Values of the "session" study input; any value other than Cash or Custom falls through to
    /// null, meaning the full session.
    /// </summary>
    public const int Full = 0;
    public const int Cash = 1;
    public const int Custom = 2;

    /// <summary>
    /// Minutes since midnight; At(7, 25) is 445, At(15, 0) is 900.
    /// </summary>
    private static int At(int hour, int minute) => hour * 60 + minute;

    // Heures de New York, en minutes depuis minuit.
    private static readonly Dictionary<string, (int Open, int Close)> ByProduct =
        new(StringComparer.OrdinalIgnoreCase)
    {
        ["SI"] = (At(7, 25), At(12, 25)), ["SIL"] = (At(7, 25), At(12, 25)),
        ["QI"] = (At(7, 25), At(12, 25)),
        ["HG"] = (At(7, 10), At(12, 0)), ["MHG"] = (At(7, 10), At(12, 0)),
        ["LE"] = (At(8, 30), At(13, 5)), ["GF"] = (At(8, 30), At(13, 5)), ["HE"] = (At(8, 30), At(13, 5)),
    };

    // Fenêtres par groupe du catalogue, utilisées quand le produit n'a pas
    // d'horaires propres.
    private static readonly Dictionary<string, (int Open, int Close)> ByGroup =
        new(StringComparer.Ordinal)
    {
        ["Indices"] = (At(8, 30), At(15, 0)),
        ["Micro indices"] = (At(8, 30), At(15, 0)),
        ["Taux"] = (At(7, 20), At(14, 0)),
        ["Devises"] = (At(7, 20), At(14, 0)), ["Micro devises"] = (At(7, 20), At(14, 0)),
        ["Énergie"] = (At(8, 0), At(13, 30)),
        ["Métaux"] = (At(7, 20), At(12, 30)),
        ["Agricole"] = (At(8, 30), At(13, 20)),
    };

    /// Default cash-hour window.
    public static readonly (int Open, int Close) Default = (At(8, 30), At(15, 0));

    /// Fenêtre du produit, ou la valeur par défaut indices si le groupe est inconnu.
    public static (int Open, int Close) For(string product) =>
        ByProduct.TryGetValue(product, out var hours) ? hours :
        Welteno.MarketData.InstrumentCatalog.Find(product) is { } entry &&
        ByGroup.TryGetValue(entry.Group, out var byGroup) ? byGroup : Default;

    /// Séance cash du jour contenant <paramref name="sessionStart"/>.
    public static (long Start, long End) Bounds(long sessionStart, (int Open, int Close) hours) =>
        VolumeNodeRules.Cash(sessionStart, hours.Open, hours.Close);

    /// Libellé « HH:mm–HH:mm » d'une fenêtre.
    public static string Text((int Open, int Close) hours) =>
        $"{hours.Open / 60:00}:{hours.Open % 60:00}–{hours.Close / 60:00}:{hours.Close % 60:00}";

    /// Fenêtre cash choisie par l'entrée « session » d'une étude ;
    /// null pour la séance complète.
    public static (int Open, int Close)? Of(string product, Study study) =>
        (int)study.Input("session") switch
        {
            Cash => For(product),
            Custom => ((int)(study.Input("rthOpenHour") * 60d + study.Input("rthOpenMinute")),
                       (int)(study.Input("rthCloseHour") * 60d + study.Input("rthCloseMinute"))),
            _ => null,
        };
}
