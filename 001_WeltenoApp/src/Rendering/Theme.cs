using System.Linq;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Styling;
using Avalonia.Themes.Fluent;
using Avalonia.VisualTree;
using Welteno.Host;

namespace Welteno.App.Rendering;

/// <summary>
/// Dark and light themes. Sets the theme variant, applies the palette and the
/// control resources, and invalidates the visual tree of every window.
/// </summary>
public static class Theme
{
    /// <summary>
    /// Follow the actual theme variant, so a system theme change repaints with the matching palette.
    /// </summary>
    public static void Follow(Application app)
    {
        // Refresh without force returns early when Palette.Light already matches, so repeated
        // events cost little.
        app.ActualThemeVariantChanged += (_, _) => Refresh(app, false);
    }

    public static void Apply(Application app, string choice)
    {
        // Any unrecognised choice falls back to dark.
        app.RequestedThemeVariant = choice switch
        {
            "light" => ThemeVariant.Light,
            "system" => ThemeVariant.Default,
            _ => ThemeVariant.Dark,
        };
        Refresh(app, false);
    }

    /// <summary>Apply the workspace's look: the shape and the exact colours.</summary>
    public static void SetAppearance(this Application app, Appearance look)
    {
        _look = Themes.Normalize(look);
        // Forced, because the look can change while the variant stays the same.
        Refresh(app, true);
    }

    private static void Refresh(Application app, bool force)
    {
        // Uses the actual variant, so "system" resolves to whatever the OS reports.
        var light = app.ActualThemeVariant == ThemeVariant.Light;
        // Nothing to do unless forced or the variant changed.
        if (!force && light == Palette.Light) return;
        var colors = Themes.Resolve(_look, light);
        Palette.Apply(light, colors, _look.Radius, Themes.DeskLadder(_look.Theme));
        ApplyControls(app, colors, light);
        // Brushes are refreshed after Palette.Apply so they pick up the new colours.
        Welteno.App.Views.Ui.RefreshBrushes();
        if (app.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime classic)
            foreach (var window in classic.Windows)
                foreach (var v in window.GetVisualDescendants())
                    v.InvalidateVisual();
    }

    /// <summary>
    /// Sets the accent of the Fluent palettes of both variants and the control
    /// corner radii derived from the workspace radius.
    /// </summary>
    private static void ApplyControls(Application app, ThemeColors colors, bool light)
    {
        // Color.Parse throws when the normalised accent is not a parsable colour.
        var accent = Color.Parse(colors.Accent);
        foreach (var fluent in app.Styles.OfType<FluentTheme>())
            foreach (var variant in new[] { ThemeVariant.Light, ThemeVariant.Dark })
            {
                // Both variants get the accent, so a later variant switch keeps it.
                if (fluent.Palettes.TryGetValue(variant, out var palette)) palette.Accent = accent;
                else fluent.Palettes[variant] = new ColorPaletteResources { Accent = accent };
            }

        // The control radius is derived from the workspace one.
        var control = System.Math.Max(2, _look.Radius / 3);
        app.Resources["ControlCornerRadius"] = new CornerRadius(control);
        // The overlay radius is half the workspace radius, never smaller than the control radius;
        // e.g. 12 gives 6.
        app.Resources["OverlayCornerRadius"] = new CornerRadius(System.Math.Max(control, _look.Radius / 2));
    }

    /// <summary>Applied look.</summary>
    private static Appearance _look = Appearance.Default;
}
