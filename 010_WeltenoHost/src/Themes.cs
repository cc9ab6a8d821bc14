using System.Text.Json;
using System.Text.RegularExpressions;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>Thèmes prédéfinis du terminal : fond/surface, accent + complément, couleurs achat/vente + texte associé (contraste WCAG AA). Calcul pur.</summary>
public static partial class Themes
{
    /// <summary>Bornes du rayon d'arrondi des éléments d'interface, en pixels.</summary>
    public const int MinRadius = 4, MaxRadius = 32;

    /// <summary>Vrai pour le thème carbone, dont l'échelle de prix prend le rendu « desk ».</summary>
    public static bool DeskLadder(string theme) => theme == "carbone";

    /// <summary>Prend un thème prédéfini comme base d'un thème perso éditable, pour repartir d'un existant sans partir de zéro.</summary>
    public static Appearance Customized(Appearance look)
    {
        // The custom palette keeps only the seven base colours; FromCustom later derives the other
        // eleven, so a predefined theme's hand-tuned derived colours are not carried over.
        CustomPalette p(ThemeColors c) => new(c.Accent, c.Second, c.Buy, c.Sell, c.Bg, c.Surf, c.Text);
        // An already custom look, or an unknown theme name, is returned unchanged rather than
        // replaced.
        if (look.Theme == "custom" || !Built.TryGetValue(look.Theme, out var b)) return look;
        return new Appearance("custom", b.radius, p(Parse(b.dark)), p(Parse(b.light)));
    }

    /// <summary>
    /// Exactly six hex digits after the hash: three-digit and eight-digit (alpha) forms are
    /// rejected, which Rgb relies on since it reads fixed offsets 1, 3 and 5.
    /// </summary>
    [GeneratedRegex("^#[0-9a-fA-F]{6}$")] private static partial Regex HexPattern();
    public static bool IsHex(string? value) => value != null && HexPattern().IsMatch(value);

    /// <summary>Rayon d'arrondi d'un thème prédéfini en pixels ; un thème inconnu prend celui de noisette.</summary>
    public static int RadiusOf(string theme) => Built.TryGetValue(theme, out var b) ? b.radius : Built["noisette"].radius;

    /// <summary>Arrondi des chandelles pour un rayon d'interface : un huitième, borné entre 1 et 4 pixels.</summary>
    public static int CandleRadius(int radius) => Math.Clamp((int)Math.Round(radius / 8.0), 1, 4);

    /// <summary>Palette effective : le thème prédéfini nommé, ou le thème perso. Une palette perso invalide retombe sur la palette perso par défaut.</summary>
    public static ThemeColors Resolve(Appearance look, bool light)
    {
        // A predefined theme ignores the stored custom palettes entirely; only "custom" or an
        // unknown name reaches them.
        if (look.Theme != "custom" && Built.TryGetValue(look.Theme, out var b)) return Parse(light ? b.light : b.dark);
        var palette = light ? look.Light : look.Dark;
        var fallback = light ? DefaultCustomLight : DefaultCustomDark;
        // Validation here keeps Rgb from throwing on a malformed stored colour.
        return FromCustom(Valid(palette) ? palette! : fallback);
    }

    /// <summary>Vrai quand les sept couleurs d'une moitié d'un thème perso sont des hex sans transparence.</summary>
    public static bool Valid(CustomPalette? p) => p != null && IsHex(p.Accent) && IsHex(p.Second) && IsHex(p.Buy) && IsHex(p.Sell) && IsHex(p.Bg) && IsHex(p.Surf) && IsHex(p.Text);

    /// <summary>Apparence normalisée : thème inconnu redonné gland, rayon borné, palette absente ou invalide redonnée des défauts sombre/clair.</summary>
    public static Appearance Normalize(Appearance? look) =>
        look is null ? Appearance.Default : new(look.Theme == "custom" || Built.ContainsKey(look.Theme) ? look.Theme : "gland", Math.Clamp(look.Radius, MinRadius, MaxRadius), Valid(look.Dark) ? look.Dark! : DefaultCustomDark, Valid(look.Light) ? look.Light! : DefaultCustomLight);

    /// <summary>
    /// Normalizing before writing means the stored JSON always reads back to the same appearance.
    /// </summary>
    public static string ToJson(Appearance look) => JsonSerializer.Serialize(Normalize(look));

    /// <summary>Tout ce qui ne se lit pas comme une apparence redevient la valeur par défaut.</summary>
    public static Appearance FromJson(string? json)
    {
        // Null, empty or blank input skips the deserializer, which would throw on it.
        if (string.IsNullOrWhiteSpace(json)) return Appearance.Default;
        // Deserialize returns null for the literal "null", which Normalize turns into the default.
        try { return Normalize(JsonSerializer.Deserialize<Appearance>(json)); }
        catch (JsonException) { return Appearance.Default; }
    }

    /// <summary>Contraste WCAG entre deux couleurs hex : contrôle automatisé du seuil 4.5:1 de chaque texte annoncé sur chaque thème.</summary>
    public static double Contrast(string a, string b)
    {
        var (l1, l2) = (Luminance(a), Luminance(b));
        // The 0.05 offsets keep the ratio finite for pure black; the range runs from 1 (same
        // colour) to 21 (black on white).
        return (Math.Max(l1, l2) + 0.05) / (Math.Min(l1, l2) + 0.05);
    }

    private static ThemeColors Parse(string row)
    {
        // Relies on exactly eighteen colours separated by single spaces, in the order listed above
        // Built.
        var v = row.Split(' ');
        return new ThemeColors(v[0], v[1], v[2], v[3], v[4], v[5], v[6], v[7], v[8], v[9], v[10], v[11], v[12], v[13], v[14], v[15], v[16], v[17]);
    }

    /// <summary>Construit une palette complète depuis sept couleurs libres. Le texte posé sur une couleur est le plus contrasté du quasi-noir et du blanc ; une couleur de texte trop peu contrastée sur la surface est rapprochée de la couleur du texte.</summary>
    private static ThemeColors FromCustom(CustomPalette c)
    {
        // Below 4.5:1 on the surface the colour is moved 45% toward the text colour; the result is
        // not rechecked, so it may still fall short.
        string Readable(string color) => Contrast(color, c.Surf) >= 4.5 ? color : Mix(color, c.Text, 0.45);
        // Picks whichever of near-black or white contrasts more; a tie goes to near-black.
        string On(string color) => Contrast(color, "#101010") >= Contrast(color, "#FFFFFF") ? "#101010" : "#FFFFFF";
        return new ThemeColors(
            c.Bg, c.Surf, Mix(c.Surf, c.Text, 0.08), Mix(c.Surf, c.Text, 0.18), c.Text, Mix(c.Text, c.Bg, 0.35),
            c.Accent, On(c.Accent), Readable(c.Accent), c.Second, Readable(c.Second), c.Buy, On(c.Buy), Readable(c.Buy),
            c.Sell, On(c.Sell), Readable(c.Sell), Mix(c.Bg, c.Surf, 0.5));
    }

    /// <summary>Interpole deux hex selon la part donnée.</summary>
    public static string Mix(string from, string to, double part)
    {
        var a = Rgb(from);
        var b = Rgb(to);
        var vals = new int[3];
        // part 0 gives from, 1 gives to; e.g. 0x10 toward 0xF0 at 0.5 gives 0x80. Parts outside
        // 0..1 are not clamped and could exceed two hex digits.
        for (int i = 0; i < 3; i++) vals[i] = (int)Math.Round(a[i] + (b[i] - a[i]) * part);
        return $"#{vals[0]:X2}{vals[1]:X2}{vals[2]:X2}";
    }

    /// <summary>
    /// Assumes a validated "#RRGGBB" string; shorter input throws.
    /// </summary>
    private static int[] Rgb(string hex) => [int.Parse(hex.AsSpan(1, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(hex.AsSpan(3, 2), System.Globalization.NumberStyles.HexNumber), int.Parse(hex.AsSpan(5, 2), System.Globalization.NumberStyles.HexNumber)];

    /// <summary>Luminance relative (mesure du contraste).</summary>
    private static double Luminance(string hex)
    {
        // sRGB linearization: channel values at or below 0.03928 are linear, above it use the 2.4
        // power curve.
        var c = Rgb(hex).Select(v => { var p = v / 255.0; return p <= 0.03928 ? p / 12.92 : Math.Pow((p + 0.055) / 1.055, 2.4); }).ToArray();
        return 0.2126 * c[0] + 0.7152 * c[1] + 0.0722 * c[2];
    }

    /// <summary>Thèmes fournis avec le logiciel : rayon, puis dix-huit couleurs par variante sombre et claire, dans cet ordre : bg, surf, surf2, line, text, textDim, accent, accentOn, accentText, second, secondText, buy, buyOn, buyText, sell, sellOn, sellText, plage de la cote. La plage de la cote suit le thème pour rester visible sur ses surfaces.</summary>
    private static readonly Dictionary<string, (int radius, string dark, string light)> Built = new()
    {
        ["gland"] = (24, "#12101F #1C1930 #262243 #2F2A52 #F4F1FF #A9A3C9 #FF8A3D #1A1020 #FF8A3D #7C6CFF #B5ADFF #3EE6B0 #12101F #3EE6B0 #FF5C8A #1A0A14 #FF8FB0 #15122A", "#F6F3FF #FFFFFF #ECE7FF #D9D2F5 #1D1733 #5E5885 #FF8A3D #1A1020 #B84A00 #7C6CFF #5A47E0 #1FCB98 #08251C #087A58 #FF5C8A #1A0A14 #C2185B #FBF9FF"),
        ["noisette"] = (28, "#1A130E #261C15 #33261C #4A3A2C #FBF1E4 #C4B09A #E9A44C #24160A #F0B766 #B5703A #E0A271 #9BD770 #14210A #9BD770 #F0674F #2A0E08 #FF8F7A #1F1610", "#FBF5EC #FFFDF9 #F3E8D8 #E3D3BC #2B1D12 #75604A #D98A1F #2B1604 #9A5A00 #8A5126 #8A5126 #5FB33A #0F2106 #3E7D1E #E2533B #2A0A04 #B83A24 #FFF9F0"),
        ["lagon"] = (20, "#08171E #0F2630 #17353F #1F4553 #E8FAFF #90B8C4 #2EE6D6 #04201F #2EE6D6 #FFC857 #FFC857 #4ADE80 #05200F #4ADE80 #FF6F91 #2A0610 #FF8FA9 #0B1E27", "#EFFBFC #FFFFFF #DDF3F6 #BFE4EA #0B2A33 #46717D #0FC4B5 #032421 #00786F #E8A400 #8A6100 #22C16B #04210F #0F7A41 #F0436C #2A0610 #C21F48 #F7FEFF"),
        ["graphite"] = (10, "#0F1012 #17181B #1F2125 #2C2F34 #ECEDEF #9A9FA8 #FF9A4D #1A0F05 #FF9A4D #8B93A1 #A8AFBB #5FD0A5 #06180F #5FD0A5 #E5707F #200A0E #F08A97 #121316", "#F4F4F2 #FFFFFF #EAEAE7 #D8D8D4 #1A1B1E #62656C #1A1B1E #FFFFFF #1A1B1E #6B7280 #4B5563 #1F9D70 #04170F #11704F #D14B5A #1A0508 #A9323F #FAFAF8"),
        ["carbone"] = (4, "#0B0B0C #1C1C1E #28282B #3A3A3E #F2F2F3 #9B9BA1 #2876BD #FFFFFF #5AA9F0 #E8D44D #E8D44D #2FBF55 #03180A #4ADE6E #D92B45 #FFFFFF #FF6B81 #000000", "#EEEEF0 #FFFFFF #E6E6E9 #D0D0D5 #17171A #5E5E66 #2876BD #FFFFFF #1F65A6 #B89B00 #7A6500 #1C8437 #FFFFFF #17702E #D92B45 #FFFFFF #B81F37 #FAFAFB")
    };
    /// <summary>Palettes retenues quand un compte nomme le thème perso sans palette valide.</summary>
    public static readonly CustomPalette DefaultCustomDark = new("#E9A44C", "#B5703A", "#9BD770", "#F0674F", "#1A130E", "#261C15", "#FBF1E4");
    /// <summary>
    /// The custom defaults repeat the base colours of the noisette theme.
    /// </summary>
    public static readonly CustomPalette DefaultCustomLight = new("#D98A1F", "#8A5126", "#5FB33A", "#E2533B", "#FBF5EC", "#FFFDF9", "#2B1D12");
}
