/*
 * Provides small Avalonia input widgets, modal prompts, 16×16 vector icons and a collapsible
 * section for the app's views. The numeric and decimal boxes report a new value through a callback
 * only when the typed text parses, lies within the inclusive bounds and differs from the last
 * accepted value. When focus leaves, they rewrite the text to that value. Each dialog keeps its
 * result in a local that the button handlers set before closing the window, and returns it once
 * ShowDialog completes. FoldSection keeps body visibility, arrow rotation, the header class and
 * the colours in step through its IsOpen setter.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Themes.Fluent;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

// ── widgets ───────────────────────────────────────────────────────────────────

/// <summary>Champ clavier : la touche frappée devient le raccourci (il reste éditable à la main).</summary>
public sealed class KeyBox : TextBox
{
    public KeyBox() { Width = 110; MaxLength = 16; }

    // le thème stylise par type : sans cela, aucun style de TextBox ne s'applique
    protected override Type StyleKeyOverride => typeof(TextBox);

    /// <summary>
    /// Turns a single key press into the shortcut text instead of letting the base box insert
    /// characters; only Tab reaches the base handler.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs e)
    {
        // Tab is passed on unhandled so keyboard focus can still move to the next control.
        if (e.Key == Key.Tab) { base.OnKeyDown(e); return; }
        // These three keys clear the shortcut instead of becoming one.
        if (e.Key is Key.Back or Key.Escape or Key.Delete) { Text = ""; e.Handled = true; return; }
        // A lone modifier returns without touching Text or calling the base handler, so pressing
        // Ctrl keeps the previous shortcut and modifiers are never combined into the text.
        if (e.Key is Key.LeftShift or Key.RightShift or Key.LeftCtrl or Key.RightCtrl
                  or Key.LeftAlt or Key.RightAlt or Key.LWin or Key.RWin) return;
        // Any other key stores the canonical form of its Key enum name, e.g. pressing F5 sets Text
        // to Canonical("F5").
        Text = ShortcutSettings.Canonical(e.Key.ToString());
        CaretIndex = Text.Length;
        e.Handled = true;
    }
}

/// <summary>Champ numérique entier borné (le texte reprend la valeur retenue à la perte de focus).</summary>
public sealed class NumericBox : TextBox
{
    /// <summary>
    /// Inclusive bounds, checked on every edit.
    /// </summary>
    private readonly int _min, _max;
    /// <summary>
    /// Last accepted value; it is reported to the callback and restored into the text on focus
    /// loss.
    /// </summary>
    private int _value;
    /// <summary>
    /// True while SetValue writes Text, so the TextChanged handler ignores programmatic text and
    /// does not call back.
    /// </summary>
    private bool _syncing;

    // le thème stylise par type : sans cela, aucun style de TextBox ne s'applique
    protected override Type StyleKeyOverride => typeof(TextBox);

    /// <summary>
    /// The initial value goes through SetValue without a bounds check; only typed values are
    /// checked.
    /// </summary>
    public NumericBox(int min, int max, int value, Action<int> changed)
    {
        _min = min;
        _max = max;
        Width = 58;
        SetValue(value);
        TextChanged += (_, _) =>
        {
            // Typing is ignored when text is empty, unparsable, out of range or unchanged. With
            // min 1 and max 60, "0" and "75" are rejected, "45" calls changed(45) once, and "045"
            // then parses to 45 again and calls nothing.
            if (_syncing || !int.TryParse(Text, out var v) || v < _min || v > _max || v == _value) return;
            _value = v;
            changed(v);
        };
        // On focus loss a rejected entry such as "75" is replaced by the last accepted value.
        LostFocus += (_, _) => SetValue(_value);
    }

    /// <summary>
    /// Stores the value, but rewrites the text only when the box is not focused, so programmatic
    /// updates never disturb typing in progress.
    /// </summary>
    public void SetValue(int value)
    {
        _value = value;
        if (IsFocused && Text == value.ToString()) return;  // l'utilisateur est en train de taper
        // While focused, the text is left as typed; the LostFocus handler shows the stored value
        // later.
        if (IsFocused) return;
        // Guard so this text write is not treated as user input.
        _syncing = true;
        Text = value.ToString();
        _syncing = false;
    }
}

/// <summary>Champ décimal borné (point ou virgule acceptés).</summary>
public sealed class DecimalBox : TextBox
{
    // le thème stylise par type : sans cela, aucun style de TextBox ne s'applique
    protected override Type StyleKeyOverride => typeof(TextBox);

    /// <summary>
    /// The last accepted value and the bounds live in the closures, not in fields; the initial
    /// value is not checked against the bounds.
    /// </summary>
    public DecimalBox(double min, double max, double value, Action<double> changed)
    {
        Width = 80;
        var last = value;
        Text = FormatValue(value);
        TextChanged += (_, _) =>
        {
            // The comma is swapped for a dot before the invariant parse, so "1,5" and "1.5" both
            // give 1.5; null text counts as empty and fails to parse.
            if (double.TryParse((Text ?? "").Replace(',', '.'), NumberStyles.Float,
                    CultureInfo.InvariantCulture, out var v) && v >= min && v <= max && v != last)
            {
                last = v;
                changed(v);
            }
        };
        // The display is rounded by FormatValue, but last keeps the full typed value.
        LostFocus += (_, _) => Text = FormatValue(last);
    }

    /// <summary>
    /// The result has at most two decimals with no trailing zeros and a dot separator: 3.14159
    /// gives "3.14", 2.5 gives "2.5" and 4.0 gives "4".
    /// </summary>
    internal static string FormatValue(double v) => v.ToString("0.##", CultureInfo.InvariantCulture);
}

/// <summary>Invites modales.</summary>
public static class Dialogs
{
    /// <summary>
    /// Returns Cancel unless one of the two action buttons is clicked; closing the window any other
    /// way also yields Cancel. The account names are joined with ", " into the explanatory text.
    /// </summary>
    public static async Task<DisconnectChoice> AskDisconnectAsync(Window owner, IReadOnlyList<string> accounts)
    {
        var result = DisconnectChoice.Cancel;
        var w = new Window
        {
            Title = "Squirrel X",
            Width = 460,
            SizeToContent = SizeToContent.Height,
            CanResize = false,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Background = Ui.Bar,
            ShowInTaskbar = false,
        };
        w.Name = "disconnect-dialog";
        // The result is set before Close so it is already in place when ShowDialog returns.
        void Choose(DisconnectChoice choice) { result = choice; w.Close(); }
        var switchBtn = Ui.Btn(Lang.T("Basculer le marché"), Lang.T("Déconnecte la connexion principale et fait passer le marché par un autre compte"), () => Choose(DisconnectChoice.SwitchFeed));
        switchBtn.Name = "disconnect-switch";
        var all = Ui.Btn(Lang.T("Tout déconnecter"), Lang.T("Coupe le marché : plus aucun flux tant que tu ne te reconnectes pas"), () => Choose(DisconnectChoice.Everything));
        all.Name = "disconnect-all";
        // Cancel closes without touching result, which keeps its Cancel default.
        var cancel = Ui.Btn(Lang.T("Annuler"), null, w.Close);
        cancel.Name = "disconnect-cancel";
        // Buttons run left to right as cancel, disconnect all, switch feed, and the row is
        // right-aligned.
        var row = Ui.Row(cancel, all, switchBtn);
        row.HorizontalAlignment = HorizontalAlignment.Right;
        w.Content = new StackPanel
        {
            Margin = new Thickness(16),
            Spacing = 12,
            Children =
            {
                new TextBlock
                {
                    Text = Lang.T("La connexion principale porte le marché : si tu la déconnectes, plus aucun flux n'arrive (graphiques, DOM, heatmap)."),
                    TextWrapping = TextWrapping.Wrap,
                    Foreground = Ui.Text,
                },
                new TextBlock
                {
                    Text = Lang.T($"Le marché peut passer par un autre de tes comptes Welteno : {string.Join(", ", accounts)}. Le meilleur est choisi comme à la connexion ; ses ordres ne changent pas."),
                    TextWrapping = TextWrapping.Wrap,
                    Foreground = Ui.Text,
                },
                row,
            },
        };
        // Waits until the modal window closes, then returns whatever a handler stored.
        await w.ShowDialog(owner);
        return result;
    }

    /// <summary>Invite de confirmation : bouton de validation / Annuler ; vrai si validée.</summary>
    public static async Task<bool> ConfirmAsync(Window owner, string message, string? yes = null)
    {
        // Stays false unless the validation button is clicked; closing the window otherwise counts
        // as refusal.
        var result = false;
        var w = new Window
        {
            Title = "Squirrel X",
            Width = 360,
            SizeToContent = SizeToContent.Height,
            CanResize = false,
            WindowStartupLocation = WindowStartupLocation.CenterOwner,
            Background = Ui.Bar,
            ShowInTaskbar = false,
        };
        // The validation label defaults to the translated "Supprimer" when no yes text is given.
        var yesBtn = Ui.Btn(yes ?? Lang.T("Supprimer"), null, () => { result = true; w.Close(); });
        yesBtn.Name = "confirm-yes";
        var cancel = Ui.Btn(Lang.T("Annuler"), null, w.Close);
        cancel.Name = "confirm-no";
        var row = Ui.Row(cancel, yesBtn);
        row.HorizontalAlignment = HorizontalAlignment.Right;
        w.Content = new StackPanel
        {
            Margin = new Thickness(16),
            Spacing = 14,
            Children =
            {
                new TextBlock
                {
                    Text = message,
                    TextWrapping = TextWrapping.Wrap,
                    Foreground = Ui.Text,
                },
                row,
            },
        };
        await w.ShowDialog(owner);
        return result;
    }
}

/// <summary>Iconographie vectorielle : chemins SVG 16×16.</summary>
public static class Icons
{
    // «+»
    public const string Cross = "M8 2V14M2 8H14";
    // point
    public const string Dot = "M6 8A2 2 0 1 0 10 8A2 2 0 1 0 6 8";
    // flèche pleine
    public const string Arrow = "M4 2L4 13L7 10L9.5 14L11 13L8.5 9L12.5 9Z";
    // segment
    public const string Trend = "M3 13L13 3";
    // demi-droite (origine puis flèche de prolongement)
    public const string Ray = "M3 13L13 3M9 3H13V7";
    // droite prolongée aux deux bouts
    public const string Extended = "M1 15L15 1";
    // horizontale
    public const string HLine = "M1 8H15";
    // horizontale demi-droite (origine + flèche)
    public const string HRay = "M4 8H15M4 5V11";
    // verticale
    public const string VLine = "M8 1V15";
    // fibonacci : paliers
    public const string Fib = "M2 3H14M2 6.5H14M2 9.5H14M2 13H14";
    // rectangle
    public const string Rect = "M3 4H13V12H3Z";
    // ellipse
    public const string Ellipse = "M2 8A6 4 0 1 0 14 8A6 4 0 1 0 2 8";
    // mesure (flèche verticale à pointes)
    public const string Measure = "M8 2V14M5 5L8 2L11 5M5 11L8 14L11 11";
    // texte (T)
    public const string Text = "M3 3H13M8 3V13M6 13H10";
    // aimant (accrochage)
    public const string Magnet = "M4 3V8A4 4 0 0 0 12 8V3M4 6H6M10 6H12M6 3V8A2 2 0 0 0 10 8V3";
    // crayon
    public const string Pencil = "M3 13L4 9L11 2L14 5L7 12Z";
    // cadenas (verrouillage)
    public const string Lock = "M4 8H12V14H4ZM6 8V5A2 2 0 0 1 10 5V8";
    // œil (afficher)
    public const string Eye = "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM6.5 8A1.5 1.5 0 1 0 9.5 8A1.5 1.5 0 1 0 6.5 8";
    // œil barré (masquer)
    public const string EyeOff = "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM3 13L13 3";
    // corbeille
    public const string Trash = "M3 4H13M6 4V2H10V4M4 4L5 14H11L12 4";
    // roue crantée (réglages d'un indicateur)
    public const string Gear = "M5 8A3 3 0 1 0 11 8A3 3 0 1 0 5 8M8 1V3M8 13V15M1 8H3M13 8H15M3 3L4.5 4.5M11.5 11.5L13 13M13 3L11.5 4.5M4.5 11.5L3 13";
    // canal : deux droites parallèles
    public const string Channel = "M2 10L12 2M4 14L14 6";
    // étoile
    public const string Star = "M8 2L9.8 6L14 6.4L10.8 9.2L11.8 13.5L8 11.2L4.2 13.5L5.2 9.2L2 6.4L6.2 6Z";
    // bougies
    public const string Candle = "M5 2V14M3 5H7V11H3ZM11 1V12M9 3H13V9H9Z";
    // polyligne
    public const string Polyline = "M2 12L5 5L8 10L11 3L14 8";
    // VWAP ancré : courbe + ancre
    public const string AnchoredVwap = "M2 13L6 8L9 10L14 4M4 13A2 2 0 1 0 0 13A2 2 0 1 0 4 13";
    // position : bande entrée/TP/SL
    public const string Position = "M2 8H14M2 4H14M2 12H14M8 2V14";
    // plage : deux bornes et flèches vers chacune
    public const string RangeIcon = "M3 3H13M3 13H13M8 3V13M5 6L8 3L11 6M5 10L8 13L11 10";
    // flèche montante
    public const string ArrowUp = "M8 14V3M4 7L8 3L12 7";
    // note : bulle
    public const string Note = "M2 2H14V10H8L5 13V10H2Z";
    // lignes d'Andrews
    public const string Fork = "M2 14L8 8M8 8L14 2M8 8L13 6M8 8L10 13";
    // éventail de Gann : faisceau de rayons
    public const string Gann = "M2 14L14 2M2 14L14 6M2 14L14 10M2 14L10 2M2 14L6 2";
    // fibonacci temporel : jalons verticaux à intervalles
    public const string TimeFibIcon = "M3 2V14M6 2V14M10 2V14M14 2V14";
    // profil de volume ancré (histogramme horizontal)
    public const string AnchoredVp = "M3 2V14M3 4H12M3 7H14M3 10H9M3 13H7";
    // croix : fermer
    public const string Close = "M3 3L13 13M13 3L3 13";
    // courbe de prix
    public const string Curve = "M2 13L6 7L9 10L14 3";
    // drapeau
    public const string Flag = "M3 14V2L12 5L3 8";
    // chevron bas / haut
    public const string Chevron = "M3 6L8 11L13 6";
    public const string ChevronUp = "M3 10L8 5L13 10";
    // lecture / pause : rejeu
    public const string Play = "M5 3L13 8L5 13Z";
    public const string Pause = "M5.5 3V13M10.5 3V13";

    /// <summary>Une icône vectorielle 16×16 prête à l'emploi.</summary>
    public static Control Make(string path, double size = 16, IBrush? stroke = null) =>
        new Viewbox
        {
            Width = size,
            Height = size,
            Child = new Canvas
            {
                Width = 16,
                Height = 16,
                Children =
                {
                    new Avalonia.Controls.Shapes.Path
                    {
                        // The path string is parsed on every call; the 16×16 canvas inside the
                        // Viewbox scales the drawing to the requested size, e.g. 14/16 for icon
                        // buttons.
                        Data = Geometry.Parse(path),
                        Stroke = stroke ?? Ui.Text,
                        StrokeThickness = 1.3,
                        StrokeLineCap = PenLineCap.Round,
                        StrokeJoin = PenLineJoin.Round,
                    },
                },
            },
        };

    /// <summary>Un bouton-icône.</summary>
    public static Button Button(string path, string tip, Action click, string? name = null)
    {
        // Icon drawn at 14 px on a transparent, borderless button so only the glyph shows.
        var b = new Button
        {
            Content = Make(path, 14),
            Padding = new Thickness(3),
            MinHeight = 20,
            Background = Brushes.Transparent,
            BorderThickness = new Thickness(0),
            Name = name,
        };
        ToolTip.SetTip(b, tip);
        // The handler ignores sender and arguments and just runs the given action.
        b.Click += (_, _) => click();
        return b;
    }
}

/// <summary>Section repliable : en-tête cliquable (flèche + titre) au-dessus de <see cref="Body"/>.
/// <see cref="IsOpen"/> peut aussi changer depuis le code ; tout l'en-tête est la cible, curseur main.</summary>
public sealed class FoldSection : StackPanel
{
    private readonly Avalonia.Controls.Shapes.Path _arrow;
    private readonly TextBlock _title;
    private readonly Border _head;
    private readonly Action<bool>? _changed;
    /// <summary>
    /// Backing state read by Toggle and Paint; changed only through the IsOpen setter.
    /// </summary>
    private bool _open;

    /// <summary>
    /// Holds the caller's content; it is hidden rather than removed when the section is closed.
    /// </summary>
    public StackPanel Body { get; }

    /// <summary>
    /// Setting IsOpen from code does not call the changed callback; only Toggle reports changes.
    /// </summary>
    public bool IsOpen
    {
        get => _open;
        set
        {
            _open = value;
            Body.IsVisible = value;
            // ▾ ouvert, ▸ fermé : le même chemin peint les deux, une rotation suffit
            _arrow.RenderTransform = new Avalonia.Media.RotateTransform(value ? 0 : -90);
            _head.Classes.Set("open", value);  // classe « open » pour les styles
            // Repaints with the current hover state so the arrow colour follows the new open state
            // immediately.
            Paint(_head.IsPointerOver);
        }
    }

    /// <summary>
    /// With upper true, the title is uppercased, dimmed and 10 pt with a larger top margin;
    /// otherwise it is 13 pt in normal text colour.
    /// </summary>
    public FoldSection(string title, bool open, Action<bool>? changed = null, bool upper = true)
    {
        // A downward chevron; Stretch None keeps its geometry, and the centre origin makes the
        // −90° rotation turn it in place to point right.
        _arrow = new Avalonia.Controls.Shapes.Path
        {
            Data = Geometry.Parse("M 1,2 L 5,6 L 9,2"),
            Width = 10,
            Height = 8,
            StrokeThickness = 1.6,
            StrokeLineCap = PenLineCap.Round,
            StrokeJoin = PenLineJoin.Round,
            Stretch = Avalonia.Media.Stretch.None,
            VerticalAlignment = VerticalAlignment.Center,
            RenderTransformOrigin = Avalonia.RelativePoint.Center,
        };
        Body = new StackPanel();
        _changed = changed;
        _title = upper
            ? Ui.Label(title.ToUpperInvariant(), Ui.Dim, 10, FontWeight.SemiBold)
            : Ui.Label(title, Ui.Text, 13, FontWeight.SemiBold);
        _title.TextTrimming = TextTrimming.CharacterEllipsis;
        // The arrow is docked left and the title fills the rest, trimmed with an ellipsis when
        // space runs out.
        var head = new DockPanel { LastChildFill = true };
        DockPanel.SetDock(_arrow, Dock.Left);
        _arrow.Margin = new Thickness(0, 0, 7, 0);
        head.Children.Add(_arrow);
        head.Children.Add(_title);
        // The negative horizontal margin cancels the 4 px padding, so the title lines up with the
        // section's edge while the hover background still extends past it.
        _head = new Border
        {
            Child = head,
            Background = Brushes.Transparent,
            Padding = new Thickness(4, 4),
            Margin = new Thickness(-4, upper ? 8 : 6, -4, 2),
            Cursor = new Cursor(StandardCursorType.Hand),
            Name = "fold-" + title,
        };
        // coins arrondis selon le thème
        _head.Bind(Border.CornerRadiusProperty, _head.GetResourceObservable("ControlCornerRadius"));
        ToolTip.SetTip(_head, Lang.T("Cliquer pour replier ou déplier"));
        _head.PointerEntered += (_, _) => Paint(true);
        _head.PointerExited += (_, _) => Paint(false);
        // Acts on release rather than press, and only for the left button.
        _head.PointerReleased += (_, e) =>
        {
            // clic gauche seulement
            if (e.InitialPressMouseButton != MouseButton.Left) return;
            Toggle();
            e.Handled = true;
        };
        Children.Add(_head);
        Children.Add(Body);
        // Set last because the setter touches the head, arrow and body, which must all exist
        // first.
        IsOpen = open;
    }

    /// <summary>Clic sur le titre : bascule (appelle <see cref="_changed"/>).</summary>
    public void Toggle()
    {
        IsOpen = !_open;
        // The callback receives the state after the toggle.
        _changed?.Invoke(_open);
    }

    /// <summary>
    /// On hover, the header gets the border background and the arrow the accent colour; otherwise
    /// the arrow is text-coloured when open and dim when closed.
    /// </summary>
    private void Paint(bool hover)
    {
        _head.Background = hover ? Ui.Border : Brushes.Transparent;
        _arrow.Stroke = hover ? Ui.Accent : _open ? Ui.Text : Ui.Dim;
    }
}
