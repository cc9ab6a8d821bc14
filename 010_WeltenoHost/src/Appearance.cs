/*
 * Defines the appearance settings: a theme key, a corner radius and two custom palettes, one dark
 * and one light. It also lists the selectable theme keys with translated labels and descriptions.
 * The default appearance uses the gland theme, with its radius and both default custom palettes
 * taken from Themes.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

public sealed record ThemeColors(
   string Bg, string Surf, string Surf2, string Line, string Text, string Mute,
   string Accent, string OnAccent, string AccentText, string Second, string SecondText,
   string Buy, string OnBuy, string BuyText, string Sell, string OnSell, string SellText, string Chart);

/// <summary>
/// Holds seven base colors, fewer than the eighteen in ThemeColors.
/// </summary>
public sealed record CustomPalette(string Accent, string Second, string Buy, string Sell, string Bg, string Surf, string Text);

public sealed record Appearance(string Theme, int Radius, CustomPalette Dark, CustomPalette Light)
{
    /// <summary>
    /// Uses the literal "gland", which equals ThemeNames.Gland.
    /// </summary>
    public static readonly Appearance Default = new("gland", Themes.RadiusOf(ThemeNames.Gland), Themes.DefaultCustomDark, Themes.DefaultCustomLight);
}

public static class ThemeNames
{
    /// <summary>
    /// Labels and descriptions pass through Lang.T once, when this class is first initialized.
    /// </summary>
    public static readonly (string Key, string Label, string Sub)[] All =
    {
        (ThemeNames.Gland, Lang.T("Gland"), Lang.T("Vif et nocturne, orange sur violet")),
        (ThemeNames.Noisette, Lang.T("Noisette"), Lang.T("Chaleureux, noisette et crème")),
        (ThemeNames.Lagon, Lang.T("Lagon"), Lang.T("Frais, bleu profond et menthe")),
        (ThemeNames.Graphite, Lang.T("Graphite"), Lang.T("Sobre, neutre, un accent discret")),
        (ThemeNames.Carbone, Lang.T("Carbone"), Lang.T("Salle de marché : noir franc, bleu d'action, coins nets, DOM à lignes alternées")),
        (ThemeNames.Custom, Lang.T("Personnalisé"), Lang.T("Vos couleurs et vos coins")),
    };

    public const string Gland = "gland";
    public const string Noisette = "noisette";
    public const string Lagon = "lagon";
    public const string Graphite = "graphite";
    public const string Carbone = "carbone";
    public const string Custom = "custom";
}
