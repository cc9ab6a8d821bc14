/*
 * Builds a fixed-width dialog that offers a session day and start time to replay, a recorded file
 * to open, or a way to set up the DxFeed source when there are no days. Every action except Cancel
 * ends the dialog through Close with a ReplayChoice: a new one carrying the picked day and start,
 * or one of the two static instances PickFile and OpenSources. Those two are built with the same
 * null fields, so only their identity tells them apart. Cancel closes with no result. The play
 * handler reads the day list and start box when clicked, so it always uses their current
 * selection.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>
/// Which replay the session window asks for. <see cref="PickFile"/> and
/// <see cref="OpenSources"/> are not dates but answers to the dialog.
/// </summary>
public sealed class ReplayWindow : Window
{
    /// <summary>Replay of a recording made earlier (.sxrec).</summary>
    public static readonly ReplayChoice PickFile = new(File: null!, Day: null, StartAt: null);

    /// <summary>Open the DxFeed sources (server, token, test).</summary>
    public static readonly ReplayChoice OpenSources = new(File: null!, Day: null, StartAt: null);

    /// <summary>
    /// What to do when there is nothing to replay — explained where the
    /// user has to act, and with a way to act.
    /// </summary>
    public static readonly IReadOnlyList<string> SetupSteps =
    [
        T("1. Clique sur « Régler la source DxFeed… » ci-dessous (c'est aussi dans Réglages › Données › Sources DxFeed…)."),
        T("2. Le serveur est déjà choisi dans la liste. Clique sur « Obtenir ma clé… » : la page qui s'ouvre te donne ta clé personnelle."),
        T("3. Colle la clé dans le champ du jeton, clique sur « Tester », puis sur « Enregistrer »."),
        T("4. De retour ici, la liste des séances s'affiche. Il faut aussi un actif couvert à l'écran : NQ, MNQ, ES, MES, GC, MGC, CL ou MCL."),
    ];

    /// <summary>
    /// Start times offered, local time of the chosen day. «Début de séance» is
    /// the whole feed ; the rest load everything earlier as one bundle and start
    /// playing at that time.
    /// </summary>
    public static readonly IReadOnlyList<TimeSpan?> Starts = new List<TimeSpan?> { null }
        .Concat(new double[] { 8, 9, 10, 12, 14, 14.5, 15, 15.5, 16, 17, 18, 20 }.Select(h => (TimeSpan?)TimeSpan.FromHours(h))).ToList();

    /// <summary>
    /// Indexed by (int)DayOfWeek, where Sunday is 0, so the array must start with dimanche; a
    /// Monday gives index 1 and the label «lundi 03/06/2024».
    /// </summary>
    private static readonly string[] Weekdays = [T("dimanche"), T("lundi"), T("mardi"), T("mercredi"), T("jeudi"), T("vendredi"), T("samedi")];

    /// <summary>«lundi dd/MM/yyyy».</summary>
    public static string DayLabel(DateOnly day) =>
        $"{Weekdays[(int)day.DayOfWeek]} {day.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)}";

    /// <summary>A start time for display, «Début de séance» for the whole feed.</summary>
    public static string StartLabel(TimeSpan? start) =>
        start is null ? T("Début de séance") : start.Value.ToString(@"hh\:mm", CultureInfo.InvariantCulture);

    /// <summary>
    /// The order of days sets the order of the list. The history button appears only when
    /// openHistory is given, and its label shows kept only when kept is above zero.
    /// </summary>
    public ReplayWindow(IReadOnlyList<DateOnly> days, int kept = 0, Action<Window>? openHistory = null)
    {
        Title = T("Replay");
        Width = 440;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        // Items are built from days in the same order, so SelectedIndex indexes days directly. The
        // first day is preselected when there is one; otherwise the list starts with no selection
        // at -1.
        var list = new ListBox
        {
            Name = "replay-days",
            ItemsSource = days.Select(DayLabel).ToList(),
            MaxHeight = 300,
            SelectedIndex = days.Count > 0 ? 0 : -1,
        };

        // Items follow Starts one for one, so SelectedIndex maps straight back into Starts. Index
        // 0 is null, the whole feed. Index 6 is 14.5 hours, shown as 14:30.
        var start = new ComboBox
        {
            Name = "replay-start",
            ItemsSource = Starts.Select(StartLabel).ToList(),
            SelectedIndex = 0,
            Width = 170,
        };
        ToolTip.SetTip(start, T("Heure locale du jour choisi. Ce qui précède est chargé d'un bloc, la lecture commence à cette heure"));

        var play = Ui.Btn(T("Rejouer cette séance"), T("Rejoue la séance choisie : trades, meilleur Bid et meilleur Ask (pas le reste du carnet)"), () =>
        {
            // Nothing happens without a selected day. Math.Max turns a combo index of -1 into 0,
            // so a lost start selection falls back to the whole feed rather than throwing. For
            // example, start index 2 gives 09:00.
            if (list.SelectedIndex >= 0)
                Close(new ReplayChoice(File: null!, Day: days[list.SelectedIndex], StartAt: Starts[Math.Max(0, start.SelectedIndex)]));
        });
        play.Name = "replay-play";
        play.Background = Ui.Brush("#8b5cf6");
        play.Foreground = Brushes.White;
        // With no days there is nothing to play. The handler on the next line keeps the button in
        // step with later selection changes.
        play.IsEnabled = days.Count > 0;
        list.SelectionChanged += (_, _) => play.IsEnabled = list.SelectedIndex >= 0;

        // Shown in both branches, so a recording can be replayed even without DxFeed.
        var file = Ui.Btn(T("Ouvrir un enregistrement…"), T("Rejoue un enregistrement du flux (.sxrec), carnet complet compris"), () => Close(PickFile));
        file.Name = "replay-file";

        var body = new StackPanel { Margin = new Thickness(16), Spacing = 10 };
        body.Children.Add(new TextBlock { Text = T("Retrader une séance"), FontFamily = Ui.Display, FontSize = 18, FontWeight = FontWeight.Bold, Foreground = Ui.Text });

        // With days, the dialog shows the picker. Without days, it shows setup steps and a button
        // to the source settings instead.
        if (days.Count > 0)
        {
            body.Children.Add(new TextBlock
            {
                Text = T("Choisis une séance : elle est rejouée depuis DxFeed pour les actifs affichés, avec les trades, le meilleur Bid et le meilleur Ask. Le DOM n'a qu'un niveau de chaque côté et la heatmap reste presque vide."),
                FontSize = 12,
                Foreground = Ui.Dim,
                TextWrapping = TextWrapping.Wrap,
            });
            body.Children.Add(list);
            body.Children.Add(new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children =
                {
                    new TextBlock { Text = T("Départ"), FontSize = 12, Foreground = Ui.Dim, VerticalAlignment = VerticalAlignment.Center },
                    start,
                },
            });
        }
        else
        {
            body.Children.Add(new TextBlock
            {
                Text = T("Aucune séance à rejouer par date pour l'instant : il faut une source DxFeed. Pour la régler :"),
                FontSize = 12,
                Foreground = Ui.Text,
                TextWrapping = TextWrapping.Wrap,
            });
            foreach (var step in SetupSteps)
                body.Children.Add(new TextBlock
                {
                    Text = step,
                    FontSize = 12,
                    Foreground = Ui.Dim,
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(8, 0, 0, 0),
                });

            // Closes with the OpenSources instance so the caller can open the DxFeed source
            // settings.
            var sources = Ui.Btn(T("Régler la source DxFeed…"), T("Ouvre les sources DxFeed : serveur, clé personnelle, test"), () => Close(OpenSources));
            sources.Name = "replay-sources";
            sources.Background = Ui.Brush("#8b5cf6");
            sources.Foreground = Brushes.White;
            sources.HorizontalAlignment = HorizontalAlignment.Left;
            body.Children.Add(sources);
            body.Children.Add(new TextBlock
            {
                Text = T("Sans DxFeed, tu peux toujours rejouer un enregistrement du flux (Réglages › Données, « Enregistrer le flux maintenant »)."),
                FontSize = 12,
                Foreground = Ui.Dim,
                TextWrapping = TextWrapping.Wrap,
            });
        }

        var bottom = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), Margin = new Thickness(0, 6, 0, 0) };
        bottom.Children.Add(file);
        // Play is only added when days exist. Cancel calls Close with no argument, so the dialog
        // returns no choice.
        var actions = days.Count > 0
            ? Ui.Row(Ui.Btn(T("Annuler"), onClick: () => Close()), play)
            : Ui.Row(Ui.Btn(T("Annuler"), onClick: () => Close()));
        // The file button sits left in the star column; the Auto column pushes Cancel and Play to
        // the right edge.
        Grid.SetColumn(actions, 1);
        bottom.Children.Add(actions);
        file.HorizontalAlignment = HorizontalAlignment.Left;
        body.Children.Add(bottom);

        // Replays already trained on, one click away.
        if (openHistory is not null)
        {
            // Passes this window to openHistory, so the history view receives the replay dialog
            // itself.
            var history = Ui.Btn(kept <= 0 ? T("Mes replays…") : T($"Mes replays ({kept})…"), T("Les séances d'entraînement déjà faites, avec leur bilan"), () => openHistory(this));
            history.Name = "replay-history-open";
            history.HorizontalAlignment = HorizontalAlignment.Left;
            body.Children.Add(history);
        }

        Content = body;
    }
}
