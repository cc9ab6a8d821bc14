using System;
using System.Collections.Generic;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using System.Linq;

namespace Welteno.App.Views;

/// <summary>Controls of the REPLAY that take the whole screen (menu / workspaces). Precedent: <see cref="DemoBar"/>.
/// <para>Violet, not amber: the DEMO bar already claims amber as "no real account" — reusing it here would
/// say "demo quote source" while the quotes are in fact fake, which is exactly the ambiguity to avoid.</para>
///
/// <para>Unlike the DEMO bar, this one carries CONTROLS: pause, the speed, the jumps. A replay without them
/// would be a time bomb — once the recording is over, the backfill is over too, and the trading account would
/// sit with no quotes and nothing that restarts the feed. With the controls, pausing is also what it takes to
/// let go of the screen and come back later to hit the replay.</para>
/// </summary>
public sealed partial class ReplayBar : Border
{
    /// <summary>
    /// Also the fill of the REPLAY label, so the border and the label always share one colour.
    /// </summary>
    public const string Color = "#8b5cf6";

    /// <summary>The jumps, in minutes: back and forward. They are clock time, not number of trades.</summary>
    public static readonly IReadOnlyList<int> Jumps = [-10, -1, 1, 10];

    readonly HostController _host;
    readonly TextBlock _file, _clock, _state;
    readonly Button _pause;
    readonly ComboBox _speed;
    readonly List<Button> _back = [], _forward = [];

    /// <summary>While we push the host's state into the controls, their events fire: we must not loop them back into the host.</summary>
    bool _syncing;

    /// <summary>The state of the Pause button currently shown. THE point of <see cref="Show"/>: the label DEPENDS on this flag while the text is translated, so a refresh that no
    /// longer touches the label would leave "Resume" parked next to a Paused that is no longer true. <c>null</c> before the first Show, so something is always set.</summary>
    bool? _pauseShown;

    public ReplayBar(HostController host)
    {
        _host = host;
        Name = "replay-bar"; IsVisible = false;
        Background = Ui.Brush("#2a1f4d"); BorderBrush = Ui.Brush(Color);
        BorderThickness = new Thickness(2); CornerRadius = new CornerRadius(14);
        Margin = new Thickness(8, 8, 8, 0); Padding = new Thickness(10, 6);

        _file = new TextBlock { FontSize = 13, Foreground = Ui.Brush("#d9ccff"), VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis, MaxWidth = 360 };
        _clock = new TextBlock { FontSize = 15, FontWeight = FontWeight.Bold, Foreground = Brushes.White, VerticalAlignment = VerticalAlignment.Center };
        _state = new TextBlock { FontSize = 12, Foreground = Ui.Brush("#d9ccff"), VerticalAlignment = VerticalAlignment.Center };

        var lbl = new Border
        {
            Background = Ui.Brush(Color), CornerRadius = new CornerRadius(8), Padding = new Thickness(12, 4), VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock { Text = Lang.T("REPLAY"), FontFamily = Ui.Display, FontSize = 15, FontWeight = FontWeight.ExtraBold, Foreground = Brushes.White, LetterSpacing = 2 },
        };
        ToolTip.SetTip(lbl, Lang.T("L'écran rejoue un enregistrement : ce n'est pas le marché en direct. Tes ordres partent sur un compte d'entraînement, jeté à la sortie ; les comptes réels sont fermés"));

        _speed = new ComboBox
        {
            Name = "replay-speed", Width = 86, VerticalAlignment = VerticalAlignment.Center,
            ItemsSource = HostController.ReplaySpeeds.Select(SpeedLabel).ToList(),
        };
        ToolTip.SetTip(_speed, Lang.T("Vitesse de lecture : ×1 est le temps réel, Max rejoue tout le reste d'un coup"));
        _speed.SelectionChanged += (_, _) =>
        {
            // Only a change made by the user reaches the host: while _syncing is set, the
            // selection is being pushed from the host's state, and a negative index means nothing
            // is selected.
            if (!_syncing && _speed.SelectedIndex >= 0) host.SetReplaySpeed(HostController.ReplaySpeeds[_speed.SelectedIndex]);
        };

        _pause = Ui.Btn(Lang.T("Pause"), Lang.T("Met la lecture en pause, ou la relance"), () =>
        {
            // The toggle reads the host's own Paused flag, not the button label, so a stale label
            // cannot send the wrong command. With no replay in the status the click does nothing.
            if (_host.Status?.Replay is { } r) host.SetReplayPaused(!r.Paused);
        });
        _pause.Name = "replay-pause"; _pause.MinWidth = 78;

        // The clock of the tape: its whole movement at a glance, the jumps at a finger's reach.
        var jumps = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 2, Margin = new Thickness(0, 0, 8, 0) };
        // Jumps are placed in list order, so the backward buttons end up left of the forward ones.
        foreach (int dir in Jumps)
        {
            // `gotalk` : four tooltips that all repeat the same clause. Splitting on every number broke the sentences into holes a translation could not fill.
            string text = JumpLabel(dir), tip = dir >= 0 ? Lang.T($"Avance de {dir} min dans la séance : ce qui sépare est rejoué d'un coup, tes ordres s'exécutent au passage") : Lang.T($"Revient {-dir} min en arrière dans la séance. Le compte d'entraînement repart neuf : ses trades d'après ce moment n'ont plus eu lieu");
            // dir is the foreach variable, so each closure captures its own value: the −10 button
            // always seeks back ten minutes.
            var b = Ui.Btn(text, tip, () => host.SeekReplay(TimeSpan.FromMinutes(dir)));
            // Names come from the magnitude and direction, e.g. −10 gives "replay-back-10" and 1
            // gives "replay-forward-1".
            b.Name = dir < 0 ? $"replay-back-{-dir}" : $"replay-forward-{dir}";
            (dir < 0 ? _back : _forward).Add(b);
            jumps.Children.Add(b);
        }

        var report = Ui.Btn(Lang.T("Bilan##replay"), Lang.T("Ouvre le bilan de ta séance d'entraînement : résultat, reculs, graphique de tes trades. Il s'ouvre aussi de lui-même à la fin du replay"), host.ShowReplayReport);
        report.Name = "replay-report-open";

        var quit = Ui.Btn(Lang.T("Quitter le replay"), Lang.T("Ferme le replay et rétablit la connexion que tu avais avant (Welteno ou démo). Sans connexion avant, l'accueil revient pour en choisir une"), host.CloseReplay);
        quit.Name = "replay-quit";

        // Everything that characterises this watching mode — the REPLAY label, the clock, the state — was one
        // after another in the bar's LEFT part, the one shown first when the window is narrower than the screen.
        // And the `*` column kept a fixed width of its own: since the clock has carried its date, the right part
        // (the six buttons) no longer fit and they ended up OVER those three items. The clou has to stay
        // readable, the right part moves aside intact.
        _clock.Width = ClockView.WidthOf("00/00/0000  00:00:00", 15, FontWeight.Bold);
        // Lifts the 360 cap set above: inside the dock panel the file name takes whatever width is
        // left and trims with an ellipsis instead of holding a fixed width.
        _file.MaxWidth = double.PositiveInfinity;
        _file.Name = "replay-label";
        // ClipToBounds keeps the left part from painting under the right-hand buttons when the
        // window is too narrow for both.
        var left = new DockPanel { Name = "replay-left", ClipToBounds = true, LastChildFill = true };
        foreach (Control element in new Control[] { lbl, _clock, _state })
        {
            element.Margin = new Thickness(0, 0, 14, 0);
            DockPanel.SetDock(element, Dock.Left);
            left.Children.Add(element);
        }
        left.Children.Add(_file); // last: it fills what is left, and trims

        var right = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        right.Children.Add(jumps);
        right.Children.Add(_pause);
        right.Children.Add(_speed);
        right.Children.Add(report);
        right.Children.Add(quit);

        // The Auto column gives the buttons their full width first; the star column gets only what
        // remains, so the left part shrinks rather than the buttons overlapping it.
        var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), ClipToBounds = true };
        grid.Children.Add(left);
        Grid.SetColumn(right, 1);
        grid.Children.Add(right);
        Child = grid;

        AttachedToVisualTree += (_, _) =>
        {
            // Removing before adding keeps a single subscription when the bar is attached again
            // without having been detached first, so Show never runs twice per change.
            host.StatusChanged -= Show;
            host.StatusChanged += Show;
            // Catches up on the status that was current before the subscription; without it the
            // bar stays blank until the next change.
            if (host.Status is { } s) Show(s);
        };
        // Unsubscribes when the bar leaves the visual tree, so a bar that is off screen stops
        // receiving status changes and holding the handler on the host.
        DetachedFromVisualTree += (_, _) => host.StatusChanged -= Show;
    }

    /// <summary>Pushes the host's replay state into the bar: shown only while a replay runs.</summary>
    void Show(AppStatus status)
    {
        IsVisible = status.Replay is not null;
        if (status.Replay is not { } r) return;
        _syncing = true;
        try
        {
            _file.Text = r.File;
            _clock.Text = r.At is { } at ? at.ToLocalTime().ToString("dd/MM/yyyy  HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : "";
            _state.Text = r.Paused ? Lang.T("En pause") : Lang.T("Lecture");
            if (_pauseShown != r.Paused)
            {
                _pauseShown = r.Paused;
                _pause.Content = r.Paused ? Lang.T("Reprendre") : Lang.T("Pause");
            }
            var index = HostController.ReplaySpeeds.ToList().IndexOf(r.Speed);
            if (index >= 0) _speed.SelectedIndex = index;
        }
        finally { _syncing = false; }
    }

    /// <summary>The speed, as its box reads it. 0 is the special Max mode: "×0" would say nothing.</summary>
    public static string SpeedLabel(double speed) => speed <= 0 ? Lang.T("Max") : "×" + speed.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>The label of a jump button, in minutes on both sides.</summary>
    public static string JumpLabel(int minutes) => (minutes < 0 ? "−" : "+") + Math.Abs(minutes).ToString(System.Globalization.CultureInfo.InvariantCulture) + " min";
}
