/*
 * Holds the chart colours as shared static fields that the drawing code reads. Apply takes theme
 * colours, either given or resolved from the default appearance, and builds a map from fixed
 * dark-panel hex codes to those colours. It then fills every field by parsing those codes through
 * the map. The static constructor runs Apply for the dark default, so the fields are set before
 * first use. Codes missing from the map pass through unchanged, and unparseable ones become gray.
 */
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Rendering;

/// Couleurs du graphique, tirées du thème courant.
public static class Palette
{
    public static SKColor Bg, Panel, Stripe, Border, BorderStrong, Grid;
    public static SKColor Text, Dim;
    public static SKColor PriceBg, LastBg, Warn;
    /// <summary>
    /// Apply never assigns ProfileBar, so it keeps this fixed translucent gray in every theme.
    /// </summary>
    public static SKColor LevelOpen, LevelHigh, LevelLow, LevelClose, ProfileBar = new(125, 136, 153, 71);
    public static bool Light { get; private set; }
    public static bool DeskLadder { get; private set; }
    /// <summary>
    /// Keys ignore case, and Apply replaces the whole map each time it runs.
    /// </summary>
    private static Dictionary<string, string> _map = new(StringComparer.OrdinalIgnoreCase);
    /// Accent et couleur du texte posé sur l'accent, repris du thème.
    public static SKColor AccentFill = new(0xFF, 0x8A, 0x3D), OnAccentFill = new(0x1A, 0x10, 0x20);
    public static SKColor Strong = SKColors.White;
    /// Lettrage blanc ou noir selon ce fond, pour rester lisible sur un fond clair comme sombre.
    public static SKColor TextOn(SKColor background) =>
        0.299f * background.Red + 0.587f * background.Green + 0.114f * background.Blue > 140 ? SKColors.Black : SKColors.White;
    /// Rayon des coins des chandeliers, tiré du rayon du thème.
    public static float CandleRadius { get; private set; } = 3f;

    static Palette() => Apply(false);

    private static Dictionary<string, string> BuildMap(ThemeColors c, bool light)
    {
        string Tint(string color, double part) => Themes.Mix(c.Bg, color, part);
        // Puts an alpha byte in front of a "#rrggbb" colour, for example Alpha("a6", "#112233")
        // gives "#a6112233".
        string Alpha(string alpha, string color) => "#" + alpha + color[1..];
        // Light themes use a darker amber.
        string amber = light ? "#a86f00" : "#f0b429";
        // The "@" keys are role names rather than colours, so callers can ask Themed for the
        // accent or buy colours directly.
        return new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["#0e1116"] = c.Bg, ["#141820"] = c.Surf, ["#11151c"] = c.Surf2, ["#1a1f29"] = Themes.Mix(c.Surf, c.Line, 0.5),
            ["#232a36"] = c.Line, ["#3a4456"] = Themes.Mix(c.Line, c.Text, 0.25), ["#2b3445"] = Themes.Mix(c.Surf2, c.Line, 0.5),
            ["#c9d1dc"] = c.Text, ["#e6e9ef"] = c.Text, ["#7d8899"] = c.Mute, ["#9aa5b5"] = c.Mute,
            ["#4aa3ff"] = c.AccentText, ["#f0b429"] = amber, ["#e0b341"] = amber, ["#ffb4b4"] = c.SellText, ["#cfe3ff"] = Themes.Mix(c.AccentText, c.Text, 0.5),
            ["#13233a"] = Tint(c.Accent, 0.14), ["#2a4a73"] = Tint(c.Accent, 0.35), ["#3a1717"] = Tint(c.Sell, 0.2), ["#16322f"] = Tint(c.Buy, 0.2),
            ["#33291a"] = Tint(amber, 0.2), ["#2b2415"] = Tint(amber, 0.16), ["#6b5526"] = Tint(amber, 0.4),
            ["#26a69a"] = c.Buy, ["#ef5350"] = c.Sell,
            ["@accent"] = c.Accent, ["@onAccent"] = c.OnAccent, ["@second"] = c.Second, ["@buy"] = c.Buy, ["@onBuy"] = c.OnBuy,
            ["#a60e1116"] = Alpha("a6", c.Bg), ["#d90e1116"] = Alpha("d9", c.Bg), ["#cc1b2130"] = Alpha("cc", c.Surf2),
        };
    }

    public static void Apply(bool light, ThemeColors? colors = null, int radius = 24, bool deskLadder = false)
    {
        Light = light;
        DeskLadder = deskLadder;
        CandleRadius = Themes.CandleRadius(radius);
        ThemeColors c = colors ?? Themes.Resolve(Appearance.Default, light);
        // This must come before the Parse calls below, because Parse looks colours up in this map.
        _map = BuildMap(c, light);
        AccentFill = SKColor.Parse(c.Accent);
        OnAccentFill = SKColor.Parse(c.OnAccent);
        Bg = Parse("#0e1116");
        Panel = Parse("#141820");
        Stripe = Parse("#11151c");
        // PriceBg and Stripe use the same key, so they always get the same colour.
        PriceBg = Parse("#11151c");
        Border = Parse("#232a36");
        BorderStrong = Parse("#3a4456");
        Grid = Parse("#1a1f29");
        Text = Parse("#c9d1dc");
        Dim = Parse("#7d8899");
        LastBg = Parse("#2b3445");
        Warn = Parse("#f0b429");
        LevelOpen = Parse("#9aa5b5");
        LevelHigh = Parse("#26a69a");
        LevelLow = Parse("#ef5350");
        // This code is not in the map, so LevelClose stays purple whatever the theme.
        LevelClose = Parse("#c678dd");
        Strong = light ? SKColors.Black : SKColors.White;
    }

    /// Traduction d'une couleur du panneau en couleur du thème courant.
    public static string Themed(string hex) => _map.TryGetValue(hex, out string? themed) ? themed : hex;

    /// <summary>
    /// A string that fails to parse after mapping falls back to gray instead of throwing.
    /// </summary>
    public static SKColor Parse(string hex) => SKColor.TryParse(Themed(hex), out SKColor color) ? color : SKColors.Gray;

    public static SKColor Lighten(SKColor c, float keep = 0.6f)
    {
        // In a dark theme, channels are scaled by keep and raised toward white: with keep 0.6 the
        // offset is 102, so a red of 100 becomes 162. In a light theme the colour only darkens, so
        // 100 becomes 60.
        float white = Light ? 0f : 255 * (1 - keep);
        return new SKColor((byte)(c.Red * keep + white), (byte)(c.Green * keep + white), (byte)(c.Blue * keep + white));
    }
}
