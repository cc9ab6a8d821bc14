/*
 * Lets the user pick a theme and, for the custom theme, edit seven colours and the corner radius,
 * applying each change to the whole application straight away. Every control handler builds a new
 * Appearance record and passes it to Change, which normalises it, applies it through
 * Rendering.Theme.SetAppearance and calls Show. Show then writes the new state back into all the
 * controls. While it does so the _syncing flag is raised, so the change events that Show itself
 * triggers do not loop back into Change.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Welteno.App.Rendering;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Choix du thème et, en personnalisé, des couleurs et des coins arrondis — appliqués aussitôt à l'ensemble
/// de l'application. Les panneaux n'ont rien à faire : ils lisent les couleurs du <see cref="Theme"/>.
/// </summary>
public sealed class AppearanceEditor : StackPanel
{
    // Les sept couleurs du thème personnalisé, dans l'ordre des jetons de Palette.
    private static readonly (string Field, string Label)[] Fields =
    [
        ("Accent", Lang.T("Accent")), ("Second", Lang.T("Secondaire")), ("Buy", Lang.T("Achat")),
        ("Sell", Lang.T("Vente")), ("Bg", Lang.T("Fond")), ("Surf", Lang.T("Surface")), ("Text", Lang.T("Texte"))
    ];

    private readonly Application _app;
    private readonly ComboBox _theme = new() { HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch };
    /// <summary>
    /// Corner radius range is 4 to 32 pixels, moved in whole pixels.
    /// </summary>
    private readonly Slider _radius = new() { Minimum = 4, Maximum = 32, SmallChange = 1, LargeChange = 4, TickFrequency = 1, Name = "appearance-radius" };
    private readonly TextBlock _radiusLabel = Ui.Label("", Ui.Dim, 12);
    private readonly TextBlock _custom = Ui.Label("", Ui.Text, 12, Avalonia.Media.FontWeight.SemiBold);
    private readonly TextBlock _contrast = Ui.Label("", Ui.Dim, 12);
    private readonly Dictionary<string, ColorPicker> _pickers = [];
    private readonly TextBlock _description = Ui.Label("", Ui.Dim);
    /// <summary>
    /// Read once at construction, so the editor keeps editing the same variant (light or dark) for
    /// its whole lifetime, even if the display switches later.
    /// </summary>
    private readonly bool _light = Palette.Light;
    /// <summary>
    /// The working appearance, replaced as a whole on every change and never modified in place.
    /// </summary>
    private Appearance _look;
    /// <summary>
    /// Raised only while Show pushes values into the controls, so that events fired by those
    /// assignments are ignored.
    /// </summary>
    private bool _syncing;
    private readonly StackPanel _customPanel = new() { Spacing = 4 };
    private readonly Button _customize;

    public AppearanceEditor(HostController host)
    {
        _app = Application.Current!;
        _look = host.Appearance;
        Spacing = 4;

        _theme.ItemsSource = ThemeNames.All.Select(t => t.Label).ToList();
        // An unknown theme key gives FindIndex −1, which Math.Max turns into the first entry in
        // the list.
        _theme.SelectedIndex = Math.Max(0, Array.FindIndex(ThemeNames.All, t => t.Key == _look.Theme));
        _theme.SelectionChanged += (_, _) =>
        {
            // A negative index occurs when the selection is cleared; there is no theme to apply in
            // that case.
            if (_syncing || _theme.SelectedIndex < 0) return;
            var id = ThemeNames.All[_theme.SelectedIndex].Key;
            // Choisir un thème intégré ramène ses coins par défaut ; « personnalisé » garde les siens.
            Change(_look with { Theme = id, Radius = id == "custom" ? _look.Radius : Themes.RadiusOf(id) });
        };
        // Slider values are rounded to an int, so 7.6 is stored as 8.
        _radius.ValueChanged += (_, _) => { if (!_syncing) Change(_look with { Radius = (int)Math.Round(_radius.Value) }); };

        _customPanel.Children.Add(_custom);
        foreach (var (field, label) in Fields)
        {
            // Alpha is hidden and disabled because the hex string built below keeps only the red,
            // green and blue channels.
            var picker = new ColorPicker { IsAlphaEnabled = false, IsAlphaVisible = false, Name = "appearance-" + field.ToLowerInvariant() };
            picker.ColorChanged += (_, e) =>
            {
                if (_syncing) return;
                // For example, R=38, G=166, B=154 becomes "#26A69A".
                Change(WithColor(field, $"#{e.NewColor.R:X2}{e.NewColor.G:X2}{e.NewColor.B:X2}"));
            };
            _pickers[field] = picker;
            _customPanel.Children.Add(new Grid
            {
                ColumnDefinitions = new ColumnDefinitions("*,Auto"),
                Children = { Ui.Label(label, Ui.Text, 12), Place(picker) }
            });
        }
        // Les coins suivent le curseur en direct ; le défaut est l'identité du thème.
        _customPanel.Children.Add(Ui.Label(Lang.T("Arrondi des coins"), Ui.Dim, 12));
        _customPanel.Children.Add(_radius);
        _customPanel.Children.Add(_radiusLabel);
        _customPanel.Children.Add(_contrast);
        // Restores the default radius together with both the dark and the light custom palettes,
        // not only the variant being edited.
        _customPanel.Children.Add(Ui.Btn(Lang.T("Réinitialiser mes couleurs"), Lang.T("Revient aux couleurs Noisette de départ"),
            () => Change(_look with { Radius = Themes.RadiusOf("noisette"), Dark = Themes.DefaultCustomDark, Light = Themes.DefaultCustomLight })));

        _customize = Ui.Btn(Lang.T("Personnaliser ce thème"),
            Lang.T("Copie les couleurs et les coins de ce thème dans « Personnalisé », pour les modifier et les garder. " +
                   "Ton thème personnalisé d'avant est remplacé"),
            () => Change(Themes.Customized(_look)));
        _customize.Name = "appearance-customize";
        _customize.HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Left;
        Children.Add(_theme);
        Children.Add(_description);
        Children.Add(_customize);
        Children.Add(_customPanel);
        // Must run last, after _customize and every picker exist, because Show reads both.
        Show();
    }

    /// <summary>Le look courant — à relire au moment d'enregistrer la page réglages.</summary>
    public Appearance Current => Themes.Normalize(_look);

    private static Control Place(Control c)
    {
        // Puts the picker in the Auto column, to the right of its label in column 0.
        Grid.SetColumn(c, 1);
        return c;
    }

    // Le thème personnalisé a une variante sombre et une claire : on édite celle de l'affichage en cours.
    private CustomPalette EditedPalette => _light ? _look.Light : _look.Dark;

    /// <summary>
    /// Changes a single colour in the variant being edited and leaves the other variant untouched;
    /// any key that is not listed falls to the Text case.
    /// </summary>
    private Appearance WithColor(string key, string hex)
    {
        var p = EditedPalette;
        var edited = key switch
        {
            "Accent" => p with { Accent = hex },
            "Second" => p with { Second = hex },
            "Buy" => p with { Buy = hex },
            "Sell" => p with { Sell = hex },
            "Bg" => p with { Bg = hex },
            "Surf" => p with { Surf = hex },
            _ => p with { Text = hex }
        };
        return _light ? _look with { Light = edited } : _look with { Dark = edited };
    }

    private void Change(Appearance look)
    {
        // The normalised value is stored, so Current and Show both see the same record that was
        // applied.
        _look = Themes.Normalize(look);
        Rendering.Theme.SetAppearance(_app, _look);
        Show();
    }

    private void Show()
    {
        _syncing = true;
        var custom = _look.Theme == "custom";
        _customPanel.IsVisible = custom;
        // Le bouton d'aide disparaît sur « personnalisé » : il n'y aurait rien à personnaliser, déjà fait.
        _customize!.IsVisible = !custom;
        var selected = Array.FindIndex(ThemeNames.All, t => t.Key == _look.Theme);
        // Assigns only on a real difference, so an unknown key leaves the selection as it is and
        // no redundant SelectionChanged is raised.
        if (selected >= 0 && _theme.SelectedIndex != selected) _theme.SelectedIndex = selected;
        _description.Text = ThemeNames.All.First(t => t.Key == _look.Theme).Sub;
        // Le titre annonce toujours l'affichage en cours : ce sont bien ces couleurs qui s'appliquent.
        _custom.Text = _light ? Lang.T("Votre thème · affichage clair") : Lang.T("Votre thème · affichage sombre");
        var p = EditedPalette;
        foreach (var (field, _) in Fields)
        {
            var hex = field switch
            {
                "Accent" => p.Accent, "Second" => p.Second, "Buy" => p.Buy,
                "Sell" => p.Sell, "Bg" => p.Bg, "Surf" => p.Surf, _ => p.Text
            };
            var c = Avalonia.Media.Color.Parse(hex);
            // Skipping equal colours avoids ColorChanged events while the user is still dragging a
            // picker.
            if (_pickers[field].Color != c) _pickers[field].Color = c;
        }
        _radius.Value = _look.Radius;
        _radiusLabel.Text = Lang.T($"{_look.Radius} px · bougies : {Themes.CandleRadius(_look.Radius)} px");
        var ratio = Themes.Contrast(p.Text, p.Bg);
        // Ratios of 7 and up are very good and 4.5 and up are good; for example, 5.2 shows "bonne
        // (5.2:1)" in green. The invariant culture keeps the decimal point regardless of locale.
        _contrast.Text = Lang.T($"Lisibilité du texte : {(ratio >= 7 ? Lang.T("très bonne") : ratio >= 4.5 ? Lang.T("bonne") : Lang.T("trop faible"))} ({ratio.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)}:1)");
        _contrast.Foreground = Ui.Brush(ratio >= 4.5 ? "#26a69a" : "#ef5350");
        _syncing = false;
    }
}
