using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Price labels a heat map can show; the Value strings are what saved options hold, and IsValidText
/// accepts only these.
/// </summary>
public static class MapPriceLabels
{
    public const string Last = "last";
    public const string BidAsk = "bidAsk";
    public const string All = "all";

    /// <summary>
    /// Looks checks a saved "PriceLabels" against this list, so removing an entry makes saved
    /// windows using it fall back to their default.
    /// </summary>
    public static readonly (string Value, string Label)[] Choices =
    [
        (Last,   Lang.T("Dernier prix")),
        (BidAsk, Lang.T("Bid et Ask")),
        (All,    Lang.T("Dernier, Bid et Ask"))
    ];
}

/// <summary>
/// Affichages d'un niveau de Profile : sell et buy cote a cote, ou volume total, ou delta seul.
/// </summary>
public static class ProfileMeasures
{
    /// <summary>
    /// Values are stored in saved options, so renaming one makes earlier saved windows fall back to
    /// their default.
    /// </summary>
    public const string Split = "split";
    public const string Total = "total";
    public const string Delta = "delta";

    public static readonly (string Value, string Label)[] All =
    [
        (Split, Lang.T("Ventes et achats bout à bout")),
        (Total, Lang.T("Volume total")),
        (Delta, Lang.T("Delta (achats − ventes)"))
    ];
}

/// <summary>
/// Cote of <see cref="ProfileMeasures.Split"/>. "left" puts the sells first, "right" the buys first.
/// </summary>
public static class ProfileBidSides
{
    /// <summary>
    /// Only meaningful with the Split measure; the stored value is the string, not the label.
    /// </summary>
    public const string Left = "left";
    public const string Right = "right";

    public static readonly (string Value, string Label)[] All =
    [
        (Left,  Lang.T("Bid × Ask (ventes d'abord)")),
        (Right, Lang.T("Ask × Bid (achats d'abord)"))
    ];
}

/// <summary>Echelle du Cluster Order Book : une commune aux deux cotes, ou une par cote.</summary>
public static class CobScales
{
    /// <summary>
    /// With Book both sides share one maximum, so the larger side sets bar lengths for both; with
    /// Side each side fills its own width.
    /// </summary>
    public const string Book = "book";
    public const string Side = "side";

    public static readonly (string Value, string Label)[] All =
    [
        (Book, Lang.T("Une échelle pour les deux côtés")),
        (Side, Lang.T("Une échelle par côté"))
    ];
}

/// <summary>Courbe des barres du Cluster Order Book.</summary>
public static class LengthCurves
{
    /// <summary>
    /// Names passed to Fraction; any unknown name is drawn as linear.
    /// </summary>
    public const string Linear = "linear";
    public const string Sqrt = "sqrt";
    public const string Log = "log";

    /// <summary>Fraction value/max, in [0, 1] sur the courbe <paramref name="curve"/>.</summary>
    public static double Fraction(string curve, double value, double max)
        => value <= 0 || max <= 0 ? 0 : (curve switch
        {
            Sqrt => Math.Sqrt(value / max),
            Log => Math.Log(1 + value) / Math.Log(1 + max),
            _ => value / max
        });

    public static readonly (string Value, string Label)[] All =
    [
        (Linear, Lang.T("Linéaire")),
        (Sqrt, Lang.T("Racine")),
        (Log, Lang.T("Logarithme"))
    ];
}

/// <summary>How the CVD box sizes its vertical axis.</summary>
public static class CvdScales
{
    /// <summary>Compact range, visible minimum to visible maximum.</summary>
    public const string Compact = "compact";
    /// <summary>Like <see cref="Compact"/>, but the zero line is always visible.</summary>
    public const string Zero = "zero";
    /// <summary>Symmetric around zero.</summary>
    public const string Symmetric = "symmetric";

    /// <summary>Range of the axis for <paramref name="scale"/>; equal bounds are padded by one
    /// unit on each side.</summary>
    public static (double Low, double High) Range(string scale, double low, double high)
    {
        (low, high) = scale switch
        {
            Zero => (Math.Min(0, low), Math.Max(0, high)),
            Symmetric => (-Math.Max(Math.Abs(low), Math.Abs(high)), Math.Max(Math.Abs(low), Math.Abs(high))),
            _ => (low, high)
        };
        // Equal bounds, including a flat series or all zeros in Symmetric, would give a
        // zero-height axis; for example low = high = 5 gives (4, 6).
        return high > low ? (low, high) : (low - 1, high + 1);
    }

    public static readonly (string Value, string Label)[] All =
    [
        (Compact, Lang.T("Du minimum au maximum visibles")),
        (Zero, Lang.T("Le zéro toujours visible")),
        (Symmetric, Lang.T("Symétrique autour de zéro"))
    ];
}

/// <summary>
/// How a single Clusters bubble shows the trades of one price-time cell.
/// </summary>
public static class BubbleModes
{
    /// <summary>
    /// Stored in saved options; "total" and "delta" also appear in ProfileMeasures, but each list
    /// is checked separately.
    /// </summary>
    public const string Total = "total";
    public const string Pie = "pie";
    public const string Delta = "delta";

    public static readonly (string Value, string Label)[] All =
    [
        (Total, Lang.T("Volume total, couleur du plus fort")),
        (Pie, Lang.T("Camembert achat / vente")),
        (Delta, Lang.T("Delta seul"))
    ];
}

/// <summary>
/// Palette des cartes de chaleur.
/// </summary>
public static class HeatPalettes
{
    /// <summary>
    /// Custom is the only entry that does not name a fixed palette; the stored string is checked
    /// against this list.
    /// </summary>
    public const string Bookmap = "bookmap";
    public const string Classic = "classic";
    public const string GreenViolet = "greenViolet";
    public const string Thermal = "thermal";
    public const string Ice = "ice";
    public const string Green = "green";
    public const string Mono = "mono";
    public const string Custom = "custom";

    public static readonly (string Value, string Label)[] All =
    [
        (Bookmap, Lang.T("Bleu vers rouge")),
        (Classic, Lang.T("Bleu, jaune, blanc")),
        (GreenViolet, Lang.T("Vert vers violet")),
        (Thermal, Lang.T("Thermique")),
        (Ice, Lang.T("Glace")),
        (Green, Lang.T("Vert")),
        (Mono, Lang.T("Noir et blanc")),
        (Custom, Lang.T("Personnalisée"))
    ];
}

/// <summary>
/// Reads and writes the appearance options of a shown window.
/// </summary>
public static class Looks
{
    /// <summary>
    /// Web defaults use camelCase names, which Parse also relies on to find each property key.
    /// </summary>
    public static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web);

    /// <summary>"#rrggbb" Color.</summary>
    private static readonly Regex Color = new("^#[0-9a-fA-F]{6}$", RegexOptions.Compiled);

    /// <summary>Reads a set of options from JSON: missing keys, values of the wrong type and
    /// values outside the choice list keep their default.</summary>
    public static T Parse<T>(JsonNode raw) where T : class, new()
    {
        // Starting from a fresh instance means every property not read below keeps its default,
        // and a non-object input returns all defaults.
        var options = new T();
        if (raw is not JsonObject obj) return options;
        foreach (var prop in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            // The key is the camelCase form of the property name, so "PriceLabels" is read from
            // "priceLabels".
            if (!obj.TryGetPropertyValue(Json.PropertyNamingPolicy!.ConvertName(prop.Name), out var node)) continue;
            // Nested objects, arrays and null are skipped rather than failing the whole read.
            if (node is not JsonValue json) continue;
            // The type of the current default picks the reader, so only bool, int and string
            // properties can be read; any other type keeps its default.
            object? value = prop.GetValue(options) switch
            {
                bool => json.TryGetValue(out bool b) ? b : null,
                // Clamped to the bounds of the property
                int => json.TryGetValue(out int i) ? Clamp(prop, i) : json.TryGetValue(out double d) && double.IsFinite(d) ? Clamp(prop, d) : null,
                string def => json.TryGetValue(out string? s) && IsValidText(prop, def, s!) ? s : null,
                _ => null
            };
            // A null result means the value was rejected, and the default stays.
            if (value is not null) prop.SetValue(options, value);
        }
        return options;
    }

    /// <summary>
    /// Rounds a number to the nearest int, then applies the property's Bounds, if any; for example
    /// 12.6 within [1, 10] gives 10.
    /// </summary>
    private static int Clamp(PropertyInfo p, double value)
    {
        var r = p.GetCustomAttribute<BoundsAttribute>();
        // Limiting to half the int range first keeps the cast from overflowing for huge values
        // such as 1e300.
        var v = (int)Math.Round(Math.Clamp(value, int.MinValue / 2, int.MaxValue / 2));
        return r is null ? v : Math.Clamp(v, r.Min, r.Max);
    }

    /// <summary>Whether <paramref name="text"/> is an accepted value of <paramref name="p"/>; a color
    /// is accepted only where the default <paramref name="def"/> is a color or starts with '@'.</summary>
    private static bool IsValidText(PropertyInfo p, string def, string text) => p.Name switch
    {
        "Recenter" => text is "follow" or "edge" or "manual",
        "Rows" => DomRows.All.Any(r => r.Value == text),
        "ChartType" => ChartTypes.All.Any(t => t.Value == text),
        "OverlayType" => text.Length == 0 || ChartTypes.Overlayable.Contains(text),
        "VpSession" => VpChart.Sessions.Any(t => t.Value == text),
        "VpRight" or "VpLeft" => VpChart.Sides.Any(t => t.Value == text),
        "TradeMatching" => TradeMatchings.All.Any(t => t.Value == text),
        "GridStyle" => GridStyles.All.Any(t => t.Value == text),
        "TradeMarkShape" => TradeMarkShapes.All.Any(t => t.Value == text),
        "PriceLabels" => MapPriceLabels.Choices.Any(m => m.Value == text),
        "BubbleMode" => BubbleModes.All.Any(m => m.Value == text),
        "ColorMap" => HeatPalettes.All.Any(t => t.Value == text),
        "ColumnOrder" => DomColumns.IsValidOrder(text),
        "ColumnWidths" => DomColumns.IsValidWidths(text),
        "RightBidAbove" or "RightBidBelow" or "RightAskAbove" or "RightAskBelow" or
        "LeftBidAbove" or "LeftBidBelow" or "LeftAskAbove" or "LeftAskBelow" => DomClicks.Side.Any(c => c.Action == text),
        "LeftLine" or "RightLine" => DomClicks.Line.Any(c => c.Action == text),
        "LeftOnOrder" or "RightOnPendingOrder" => DomClicks.OnOrder.Any(c => c.Action == text),
        "LeftPosition" or "RightOnPosition" => DomClicks.OnPosition.Any(c => c.Action == text),
        "ProfileMeasure" => ProfileMeasures.All.Any(m => m.Value == text),
        "ProfileBidSide" => ProfileBidSides.All.Any(m => m.Value == text),
        "CobScale" => CobScales.All.Any(m => m.Value == text),
        "CobCurve" => LengthCurves.All.Any(m => m.Value == text),
        "CvdScale" => CvdScales.All.Any(m => m.Value == text),
        "TpoProfile" => TpoProfiles.All.Any(t => t.Value == text),
        _ => Color.IsMatch(text) && (Color.IsMatch(def) || def.StartsWith('@'))
    };

    /// <summary>Serializes one set of options.</summary>
    public static JsonNode? ToNode<T>(T look) => JsonSerializer.SerializeToNode(look, Json);
}
