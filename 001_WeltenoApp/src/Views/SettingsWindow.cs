/*
 * Builds the settings window from the current values on HostController, spreads the inputs over
 * tab pages and wires the handlers that act at once: the recording toggle, the display choices,
 * upload consent and sound previews. Most fields reach the host only through Save. Save parses and
 * checks every field first, throwing ArgumentException on bad input, which is shown in the footer
 * instead of closing. It then writes everything to the host and closes. Closing without saving
 * restores the appearance captured at construction, because the colour editor previews live.
 * Section titles carry a tag so Fold can regroup pages into collapsible parts, and CheckKeys
 * repeats the key-clash check on every keystroke.
 */
using System.Reflection;
using System.Runtime.InteropServices;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Platform.Storage;

using Welteno.App.Rendering;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// Réglages de l'application : apparence, mises à jour, trading, raccourcis, données, sons,
/// journal et à propos.
public sealed class SettingsWindow : Window {
    /// Marque des titres de section, que Fold enveloppe chacun dans un pli
    private const string SectionTag = "section";
    /// <summary>
    /// Order matters: the theme ComboBox shows these labels in array order, and both the
    /// constructor and Save map its SelectedIndex back into this array to get Name.
    /// </summary>
    private readonly (string Name, string Label)[] Themes = [
        ("dark", Lang.T("Sombre")), ("light", Lang.T("Clair")), ("system", Lang.T("Comme le système"))
    ];
    /// (nom, licence, type dont l'assemblage donne la version, rôle) par composant de la page À propos
    private readonly (string Name, string Licence, Type? Probe, string Note)[] Components = [
        (".NET", "MIT", typeof(object), Lang.T("Exécution##composant")),
        ("Avalonia", "MIT", typeof(Avalonia.Controls.Window), Lang.T("Interface")),
        ("SkiaSharp", "MIT", typeof(SkiaSharp.SKCanvas), Lang.T("Dessin des graphiques, du DOM et de la heatmap")),
        ("HarfBuzzSharp", "MIT", null, Lang.T("Mise en forme du texte")),
        ("Google.Protobuf", "BSD-3-Clause", typeof(Google.Protobuf.MessageParser), Lang.T("Messages R|Protocol")),
        ("Microsoft.Data.Sqlite", "MIT", typeof(Microsoft.Data.Sqlite.SqliteConnection), Lang.T("Bases locales")),
        ("SQLitePCLRaw", "Apache-2.0", null, Lang.T("Accès à SQLite")),
        ("SQLite", Lang.T("Domaine public"), null, Lang.T("Moteur des bases locales")),
        ("Parquet.Net", "MIT", typeof(Parquet.ParquetReader), Lang.T("Ticks locaux (fichiers Parquet)")),
        ("Tmds.DBus.Protocol", "MIT", null, Lang.T("Bureau Linux")),
        ("DM Sans, Bricolage Grotesque, JetBrains Mono", "SIL Open Font License 1.1", null, Lang.T("Polices")),
    ];

    /// <summary>
    /// Source of every initial value and target of every write in Save and in the immediate
    /// handlers.
    /// </summary>
    private readonly HostController _host;
    /// <summary>
    /// These three combos map SelectedIndex back to stored values only in Save.
    /// </summary>
    private readonly ComboBox _theme, _foldPlace, _language;
    private readonly AppearanceEditor _appearance;
    private readonly UpdateSection _updates;
    /// <summary>
    /// Filled by SoundsTab, one entry per catalog event, and walked by Save to write every sound
    /// back; the controls are kept here because the rows are built inside a loop.
    /// </summary>
    private readonly Dictionary<SoundEvent, (CheckBox On, ComboBox Sound, Slider Volume)> _sounds = new();
    /// <summary>
    /// Set by SoundsTab and used as the index space of every sound ComboBox, the preview button and
    /// Save; it stays empty until SoundsTab runs, which the constructor does before any of these
    /// can fire.
    /// </summary>
    private IReadOnlyList<(string Name, string Label)> _soundChoices = [];
    private readonly Appearance _originalAppearance;
    private bool _saved;   // vrai après Enregistrer : sinon Annuler rétablit le thème du démarrage
    /// <summary>
    /// Text fields parsed by Save through Amount; numbers are written with invariant culture so
    /// they read back the same way, and Amount also accepts a comma.
    /// </summary>
    private readonly TextBox _cache, _recordings, _screen, _maxTradeLoss, _maxLoss, _maxGain, _feeNq, _feeMnq, _maxQuantity;
    private readonly KeyBox _keyBuy, _keySell, _keyFlat;
    private readonly CheckBox _shortcuts;
    /// <summary>
    /// One KeyBox per ShortcutSettings.Catalog entry, keyed by action; CheckKeys and Save both
    /// rebuild the shortcut map from these boxes.
    /// </summary>
    private readonly Dictionary<ShortcutAction, KeyBox> _shortcutKeys;
    private readonly TextBox _assistWindow, _assistStop, _assistTarget, _assistMinTarget;
    private readonly CheckBox _hotkeys, _assistant, _bookLog;
    private readonly TextBox _bookLogDays, _refreshMs, _rebuiltMs;
    private readonly CheckBox _rebuildDepth;
    private readonly CheckBox _relock, _warnPending, _autoUnlock, _realistic, _auto;
    private readonly ToggleButton _recNow;
    private readonly Button _probe;
    private readonly TextBlock _keyWarning, _message;

    /// Dossier des journaux de l'application
    public static string LogsFolder => Path.Combine(AppConfig.DataDirectory, "logs");

    /// <summary>
    /// Construction order matters: _host is set first, the controls used by handlers exist before
    /// they are wired, _message exists before SoundsTab (whose folder button writes to it), and
    /// Fold runs only once each page is fully filled.
    /// </summary>
    public SettingsWindow(HostController host) {
        _host = host;
        Title = Lang.T("Réglages");
        Width = 540;
        MinHeight = 420;
        Height = 640;
        ShowInTaskbar = false;
        WindowStartupLocation = Avalonia.Controls.WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        // Mieux qu'un plafond fixe en high-DPI : le plafond suit le vrai écran
        Opened += (_, _) => {
            // Done on Opened because the screen the window lands on is known only then; a null
            // screen leaves MaxHeight untouched.
            var screen = Screens.ScreenFromWindow(this);
            // MaxHeight starts unbounded, so Min takes the screen cap: a working area 2160 pixels
            // tall at scaling 2 gives 1080 × 0.92 = 993.6, and the 420 floor keeps it at least
            // MinHeight.
            if (screen != null) MaxHeight = Math.Min(MaxHeight, Math.Max(420, screen.WorkingArea.Height / screen.Scaling * 0.92));
        };
        // Thème et couleurs se montent aussitôt (aperçu en direct) : Annuler doit défaire
        // aussi ce que l'aperçu a appliqué.
        _originalAppearance = host.Appearance;
        // The editor is created after the snapshot, so whatever it previews can be rolled back to
        // that snapshot.
        _appearance = new AppearanceEditor(host);
        _updates = new UpdateSection(host);
        // Closed fires for Cancel, Escape, the title-bar button and Save's own Close; _saved tells
        // them apart, so only an unsaved close puts the snapshot back.
        Closed += (_, _) => {
            if (!_saved) Application.Current?.SetAppearance(_originalAppearance);
        };

        _theme = new ComboBox { ItemsSource = Themes.Select(t => t.Label).ToList(), HorizontalAlignment = HorizontalAlignment.Stretch };
        // FindIndex gives -1 for an unknown stored theme; Max turns that into 0, so the first
        // entry is selected instead of none.
        _theme.SelectedIndex = Math.Max(0, Array.FindIndex(Themes, t => t.Name == host.ThemeChoice));
        _foldPlace = new ComboBox {
            ItemsSource = new List<string> { Lang.T("Dans l'en-tête du panneau"), Lang.T("En languettes, en haut du panneau"), Lang.T("En languettes, au bord gauche du panneau") },
            HorizontalAlignment = HorizontalAlignment.Stretch, Name = "settings-fold-place"
        };
        _foldPlace.SelectedIndex = host.FoldButtonsPlace;
        _language = new ComboBox {
            ItemsSource = Lang.All.Select(l => l.Nom).ToList(), HorizontalAlignment = HorizontalAlignment.Stretch, Name = "settings-language"
        };
        // An unknown stored language code selects the first entry of Lang.All, the same way as the
        // theme.
        _language.SelectedIndex = Math.Max(0, Array.FindIndex(Lang.All, l => l.Code == host.Language));

        _cache = new TextBox { Text = host.CacheFolder };
        var rec = host.Recording;
        _recordings = new TextBox { Text = rec.Folder };
        _auto = new CheckBox { IsChecked = rec.Auto, Content = Lang.T("Enregistrer le flux à chaque connexion Welteno") };
        _screen = new TextBox { Text = host.ScreenFolder };
        var limits = host.TradingLimits;
        // A missing limit (null) shows as an empty box, which Amount turns back into null when
        // saving.
        _maxLoss = new TextBox { Text = limits.MaxDailyLoss?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "" };
        _maxGain = new TextBox { Text = limits.MaxDailyGain?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "" };
        _maxTradeLoss = new TextBox { Text = limits.MaxTradeLoss?.ToString(System.Globalization.CultureInfo.InvariantCulture) ?? "", Name = "max-trade-loss" };
        // Zero is shown as empty and Save maps empty back to 0, so "no limit" round-trips.
        _maxQuantity = new TextBox { Text = limits.MaxOrderQuantity > 0 ? limits.MaxOrderQuantity.ToString(System.Globalization.CultureInfo.InvariantCulture) : "", Name = "max-order-quantity" };
        _feeNq = new TextBox { Text = limits.FeePerSideNq.ToString(System.Globalization.CultureInfo.InvariantCulture) };
        _feeMnq = new TextBox { Text = limits.FeePerSideMnq.ToString(System.Globalization.CultureInfo.InvariantCulture) };
        _realistic = new CheckBox { IsChecked = limits.DemoRealistic, Content = Lang.T("Compte démo : exécution réelle (la file d'attente de la ligne doit être purgée)") };
        _relock = new CheckBox { IsChecked = limits.RelockOnExit, Content = Lang.T("Reverrouiller les comptes réels quand on quitte l'application") };
        _warnPending = new CheckBox { IsChecked = limits.WarnPendingOnExit, Content = Lang.T("Avertir à la fermeture si des ordres sont encore en attente"), Name = "warn-pending-on-exit" };
        _autoUnlock = new CheckBox { IsChecked = limits.AutoUnlock, Name = "auto-unlock", Content = Lang.T("Déverrouiller tous les comptes réels au démarrage, sans rien retaper") };
        // Click is raised by the user, not by setting IsChecked in code, so unticking below does
        // not re-enter; only ticking asks for confirmation, and unticking is accepted as is.
        _autoUnlock.Click += async (_, _) => {
            if (_autoUnlock.IsChecked != true) return;
            // The validator returns null when the typed phrase matches and an error text
            // otherwise; if AskAsync yields false the box is unticked again. In both cases nothing
            // reaches the host until Save.
            if (!await PhraseWindow.AskAsync(this, Lang.T("Déverrouillage automatique"),
                    Lang.T("Au démarrage, tous les comptes réels seront prêts à recevoir des ordres, sans retaper leur identifiant. Un clic ou un raccourci de trading partira directement sur un compte réel, avec de vraies pertes possibles. Un compte verrouillé à la main reste verrouillé."),
                    "JE CONNAIS LES RISQUES", typed => TradingCoordinator.PhraseMatches("JE CONNAIS LES RISQUES", typed) ? null : Lang.T("Phrase incorrecte : tape exactement « JE CONNAIS LES RISQUES »."))) _autoUnlock.IsChecked = false;
        };
        // Shown raw here; Save clamps them, 16–1000 ms for refresh and 1–5000 ms for the rebuilt
        // book.
        _refreshMs = new TextBox { Text = host.RefreshMs.ToString(System.Globalization.CultureInfo.InvariantCulture), Width = 70, Name = "refresh-ms" };
        _rebuiltMs = new TextBox { Text = host.RebuiltBookMs.ToString(System.Globalization.CultureInfo.InvariantCulture), Width = 70, Name = "rebuilt-book-ms" };
        _rebuildDepth = new CheckBox { Content = Lang.T("Refaire la profondeur depuis le carnet ordre par ordre quand Welteno ne donne que le Rang 1"), IsChecked = host.RebuildDepth, Name = "rebuild-depth" };
        _hotkeys = new CheckBox { IsChecked = limits.Hotkeys, Content = Lang.T("Touches de trading sur le graphique"), Name = "hotkeys" };
        _assistant = new CheckBox { IsChecked = limits.Assistant, Content = Lang.T("Assistant SL/TP : stop et objectif d'après les dernières secondes"), Name = "assistant" };
        _bookLog = new CheckBox { IsChecked = limits.BookLog, Content = Lang.T("Journaliser les détections sur le carnet") };
        _bookLogDays = new TextBox { Text = limits.BookLogDays.ToString(System.Globalization.CultureInfo.InvariantCulture), Width = 70 };
        _assistWindow = new TextBox { Width = 90 };
        _assistStop = new TextBox { Width = 90 };
        _assistTarget = new TextBox { Width = 90 };
        _assistMinTarget = new TextBox { Width = 90, Name = "assist-min-target" };
        _assistWindow.Text = limits.AssistantWindowSeconds.ToString(System.Globalization.CultureInfo.InvariantCulture);
        _assistMinTarget.Text = limits.AssistantMinTargetPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);
        _assistStop.Text = limits.AssistantStopPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);
        _assistTarget.Text = limits.AssistantTargetPoints.ToString(System.Globalization.CultureInfo.InvariantCulture);
        _keyBuy = new KeyBox { Name = "key-buy" };
        _keySell = new KeyBox { Name = "key-sell" };
        _keyFlat = new KeyBox { Name = "key-flat" };
        _shortcuts = new CheckBox { Content = Lang.T("Raccourcis clavier (une touche seule, sur le panneau qui a le focus)"), Name = "shortcuts" };
        // The same catalog drives the rows built further down, so each action gets exactly one
        // box.
        _shortcutKeys = ShortcutSettings.Catalog.ToDictionary(e => e.Action, e => new KeyBox { Name = "shortcut-" + e.Action });
        var shortcuts = host.Shortcuts;
        _shortcuts.IsChecked = shortcuts.Enabled;
        // Filled before CheckKeys is hooked to TextChanged, so these assignments trigger no check
        // until the explicit call further down.
        foreach (var (action, box) in _shortcutKeys) box.Text = shortcuts.KeyOf(action);
        _hotkeys.IsChecked = limits.Hotkeys;
        _keyBuy.Text = limits.HotkeyBuy;
        _keySell.Text = limits.HotkeySell;
        _keyFlat.Text = limits.HotkeyFlat;
        _keyWarning = new TextBlock { Foreground = Ui.Brush("#ef5350"), FontSize = 12, IsVisible = false, TextWrapping = TextWrapping.Wrap, Name = "shortcut-warning" };
        // IsDefault lets Enter trigger Save; Escape is handled separately below as cancel.
        var save = Ui.Btn(Lang.T("Enregistrer"), null, Save);
        save.IsDefault = true;
        _recNow = new ToggleButton { Content = Lang.T("● Enregistrer le flux maintenant"), Name = "settings-rec" };
        ToolTip.SetTip(_recNow, AppInfo.IsDemo ? Lang.T("Enregistre le flux de marché (carnet compris)") : Lang.T("Enregistre le flux de marché pour le rejouer en mode Replay, depuis l'accueil (carnet compris)"));
        // The host may not reach the requested state; rereading Status right after the call makes
        // the toggle show the state actually reached rather than the click.
        _recNow.Click += (_, _) => {
            host.SetRecordingOn(_recNow.IsChecked == true);
            _recNow.IsChecked = host.Status?.Recording ?? false;   // reflète l'état réel
        };
        _probe = new Button { Content = Lang.T("Diagnostic historique"), Name = "settings-probe" };
        _probe.Click += (_, _) => host.ProbeHistory();
        // Shared by the first call and by StatusChanged; a null argument means "read host.Status",
        // which is how the initial call gets the current state.
        void UpdateRecord(AppStatus? s) {
            s ??= host.Status;
            // Connected means a status exists, the mode is not idle and the state is none of the
            // three stopped states; the s! uses below are reached only when connected is true, so
            // s is non-null there.
            var connected = s is not null && s.Mode != "idle" && s.State is not ("Disconnected" or "Stopped" or "Failed");
            _recNow.IsEnabled = connected && s!.Mode != "replay";   // en replay, le flux est le fichier lui-même
            _recNow.IsChecked = s?.Recording ?? false;
            // The history probe needs a live session, so every mode other than live keeps it
            // disabled.
            _probe.IsEnabled = connected && s!.Mode == "live";
        }
        UpdateRecord(null);
        host.StatusChanged += UpdateRecord;
        // Unsubscribing on Closed stops the host from calling into a closed window and from
        // keeping it alive through the handler.
        Closed += (_, _) => host.StatusChanged -= UpdateRecord;
        _message = new TextBlock { Foreground = Ui.Brush("#ef5350"), FontSize = 11, TextWrapping = TextWrapping.Wrap, IsVisible = false };

        // Column 0 is a stretching spacer, which pushes the Cancel/Save row to the right.
        var footer = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
        var actions = Ui.Row(Ui.Btn(Lang.T("Annuler"), null, Close), save);
        Grid.SetColumn(actions, 1);
        footer.Children.Add(actions);
        // Escape goes through the same Close as Cancel, so the Closed handler rolls back a
        // previewed appearance.
        KeyDown += (_, e) => {
            if (e.Key == Key.Escape) Close();
        };
        // This page has no tagged Section titles and is never passed to Fold, so it stays flat.
        var display = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6 };
        display.Children.Add(Ui.Label(Lang.T("Couleurs"), Ui.Dim));
        display.Children.Add(_appearance);
        display.Children.Add(Ui.Label(Lang.T("Affichage"), Ui.Dim));
        display.Children.Add(_theme);
        display.Children.Add(Ui.Label(Lang.T("Boutons de déploiement des panneaux (bougie, Trading)"), Ui.Dim));
        display.Children.Add(_foldPlace);
        display.Children.Add(Ui.Label("Langue / Language", Ui.Dim));
        display.Children.Add(_language);
        display.Children.Add(Note(Lang.T("La langue change au prochain lancement de l'application.")));
        display.Children.Add(Note(Lang.T("Les couleurs s'essaient tout de suite ; Annuler les abandonne, Enregistrer les garde dans local.db.")));
        display.Children.Add(DisplaySection());
        var updatesTab = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6 };
        updatesTab.Children.Add(_updates);
        var trading = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6 };
        trading.Children.Add(Ui.Label(Lang.T("Perte journalière maximale ($, vide : aucune)"), Ui.Dim));
        trading.Children.Add(_maxLoss);
        trading.Children.Add(Ui.Label(Lang.T("Gain journalier maximal ($, vide : aucun)"), Ui.Dim));
        trading.Children.Add(_maxGain);
        trading.Children.Add(Note(Lang.T("Plafond atteint : plus de nouvelle entrée pour la séance, les ordres qui augmenteraient la position sont annulés. Fermer reste possible. Un plafond déjà atteint n'est levé que si tu changes ici l'un des deux montants : enregistrer un autre réglage ne rouvre pas la séance.")));
        trading.Children.Add(Ui.Label(Lang.T("Perte maximale par trade ($, vide : aucune)"), Ui.Dim));
        trading.Children.Add(_maxTradeLoss);
        trading.Children.Add(Note(Lang.T("Dès qu'une position s'ouvre, un stop est posé chez Welteno au prix où elle perd ce montant, tous ses contrats comptés. Un stop placé plus loin (bracket, stop glissé) est ramené à ce prix ; un stop plus serré n'est pas touché. Le stop reste en place si l'application se ferme. Comptes verrouillés et positions gérées par l'assistant SL / TP : rien n'est posé.")));
        trading.Children.Add(Ui.Label(Lang.T("Quantité maximale par ordre (contrats, vide : aucune limite)"), Ui.Dim));
        trading.Children.Add(_maxQuantity);
        trading.Children.Add(Note(Lang.T("Un ordre d'entrée plus gros est refusé avant l'envoi : une faute de frappe (100 pour 10) ne part pas. Un ordre qui réduit ou ferme la position n'est jamais limité.")));
        trading.Children.Add(Ui.Label(Lang.T("Frais par contrat et par côté, mini : NQ, ES, GC, CL ($)"), Ui.Dim));
        trading.Children.Add(_feeNq);
        trading.Children.Add(Ui.Label(Lang.T("Frais par contrat et par côté, micro : MNQ, MES, MGC, MCL ($)"), Ui.Dim));
        trading.Children.Add(_feeMnq);
        trading.Children.Add(Note(Lang.T("La commission envoyée par Welteno est utilisée en priorité. Ces montants servent au compte démo, ou si Welteno n'en donne pas.")));
        trading.Children.Add(_realistic);
        trading.Children.Add(_relock);
        trading.Children.Add(_warnPending);
        trading.Children.Add(_autoUnlock);
        trading.Children.Add(Note(Lang.T("Déverrouillage automatique : pour qui ne veut pas retaper le nom de ses comptes à chaque fois et en accepte le risque. Une phrase de confirmation est demandée en cochant. Pris en compte à l'enregistrement des réglages.")));
        // Once Fold runs, every item after this title up to the next one moves into the fold this
        // title opens.
        trading.Children.Add(Section(Lang.T("Assistant SL/TP")));
        trading.Children.Add(_assistant);
        trading.Children.Add(Ui.Row(Ui.Label(Lang.T("Fenêtre (s) :"), Ui.Dim), _assistWindow, Ui.Label(Lang.T("Stop (points au-delà) :"), Ui.Dim), _assistStop, Ui.Label(Lang.T("Objectif (points en deçà) :"), Ui.Dim), _assistTarget));
        trading.Children.Add(Ui.Row(Ui.Label(Lang.T("Objectif minimum depuis le prix moyen (points) :"), Ui.Dim), _assistMinTarget));
        trading.Children.Add(Note(Lang.T("Protège toute position ouverte (par vous ou autrement) une fois la fenêtre de prix complète : long, stop = plus bas de la fenêtre − stop, objectif = plus haut − objectif mais au moins l'objectif minimum depuis le prix moyen ; short, l'inverse. Stop et objectif liés (OCO), quantités suivies (renfort, sortie partielle), prix modifiés à la main conservés, sorties retirées à plat, reprise après redémarrage sans doublon. Si un niveau est déjà franchi au moment de protéger, la position est fermée au marché. Désarmé : rien n'est créé ni ajusté, les sorties existantes restent.")));
        trading.Children.Add(Section(Lang.T("Alertes")));
        trading.Children.Add(Note(Lang.T("Une alerte se pose par un clic droit sur un prix du graphique, de la Heatmap ou du DOM. Glissez-la pour la déplacer ; sa petite croix la supprime. Son son se règle dans l'onglet Sons.")));
        var shortcutsTab = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6 };
        shortcutsTab.Children.Add(_shortcuts);
        shortcutsTab.Children.Add(Note(Lang.T("Cliquez d'abord le panneau (graphique ou DOM) : la touche agit sur son produit. Cliquez une case puis appuyez sur la touche voulue ; Retour arrière la vide. Rien ne se passe pendant une saisie dans un champ, ni avec Ctrl ou Alt.")));
        // Each row docks the KeyBox right and lets the label column fill the rest; the box is
        // added before the fill child because DockPanel lays children out in order.
        foreach (var entry in ShortcutSettings.Catalog) {
            var row = new DockPanel { LastChildFill = true };
            var box = _shortcutKeys[entry.Action];
            DockPanel.SetDock(box, Dock.Right);
            row.Children.Add(box);
            row.Children.Add(new StackPanel { Margin = new Thickness(0, 0, 10, 0), Children = { Ui.Label(entry.Label, Ui.Text), Note(entry.Help) } });
            shortcutsTab.Children.Add(row);
        }
        shortcutsTab.Children.Add(Section(Lang.T("Touches de trading sur le graphique (touche + clic)")));
        shortcutsTab.Children.Add(_hotkeys);
        shortcutsTab.Children.Add(Ui.Row(Ui.Label(Lang.T("Achat :"), Ui.Dim), _keyBuy, Ui.Label(Lang.T("Vente :"), Ui.Dim), _keySell, Ui.Label(Lang.T("Tout fermer :"), Ui.Dim), _keyFlat));
        shortcutsTab.Children.Add(Note(Lang.T("Touche maintenue + clic gauche sur le graphique : ordre au prix cliqué (limite ou stop selon le côté du marché, avec le bracket du ticket). La touche « Tout fermer » seule annule les ordres et ferme la position du produit.")));
        // Inserted at index 2, right after the enable checkbox and its note, so the warning sits
        // above the shortcut rows; this relies on those two being the first children and on Fold
        // not having regrouped the page yet.
        shortcutsTab.Children.Insert(2, _keyWarning);
        // Every key box and the hotkey checkbox re-run CheckKeys, so clashes turn red while typing
        // rather than only on Save.
        foreach (var box in _shortcutKeys.Values.Concat([_keyBuy, _keySell, _keyFlat])) box.TextChanged += (_, _) => CheckKeys();
        _hotkeys.IsCheckedChanged += (_, _) => CheckKeys();
        // First run after wiring, to mark clashes already present in the stored settings.
        CheckKeys();
        var data = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6, Children = {
            Section(Lang.T("Rafraîchissement de l'affichage")), Ui.Row(Ui.Label(Lang.T($"Carnet et graphiques, toutes les (ms, {16} à {1000}) :"), Ui.Dim), _refreshMs),
            Note(Lang.T("Délai entre deux mises à jour à l'écran : 100 ms par défaut. Plus bas, le carnet suit le marché de plus près mais l'application calcule davantage ; 16 ms vaut environ 60 images par seconde. Le flux reçu de Welteno, lui, n'est jamais retardé.")),
            Section(Lang.T("Carnet reconstitué")), _rebuildDepth,
            Ui.Row(Ui.Label(Lang.T($"Une image toutes les (ms, {1} à {5000}) :"), Ui.Dim), _rebuiltMs),
            Note(Lang.T("Ne concerne qu'un compte auquel Welteno ne donne que le Rang 1 (le bandeau du DOM dit « Rang 1 » : un seul niveau de chaque côté). Case cochée, l'application redemande l'image du carnet ordre par ordre à cette cadence et l'additionne par prix ; le bandeau dit alors « reconstitué ». 1000 ms par défaut. Plus bas, les tailles suivent le marché de plus près, mais le débit réseau monte : environ 200 Ko par image sur NQ. Les meilleurs prix restent en temps réel. La profondeur est un droit que ta prop firm ou ton courtier accorde : à toi de voir si ton compte peut s'en servir ainsi."))
        }};
        data.Children.Add(Section(Lang.T("Historique")));
        data.Children.Add(Ui.Label(Lang.T("Dossier du cache de ticks (market.db)"), Ui.Dim));
        data.Children.Add(FolderRow(_cache));
        data.Children.Add(Note(Lang.T("Le cache existant y est déplacé à la prochaine connexion.")));
        // Both variants keep the probe button, whose enabled state UpdateRecord drives; the extra
        // sources button opens a separate window owned by this one.
        data.Children.Add(AppInfo.IsDemo ? Ui.Row(_probe) : Ui.Row(Ui.Btn(Lang.T("Sources DxFeed…"), Lang.T("Complément et repli de Welteno : dossier local ou accès HTTPS"), () => new TickSourcesWindow(host).Show(this)), _probe));
        data.Children.Add(Note(Lang.T("Le diagnostic teste quelles requêtes d'historique le serveur accepte (flux continu, échéances, ticks, minutes, profils de volume). Connexion Welteno en direct seulement ; le résultat s'écrit dans l'onglet Journal.")));
        data.Children.Add(Section(Lang.T("Enregistrement du flux")));
        data.Children.Add(_recNow);
        data.Children.Add(_auto);
        data.Children.Add(Ui.Label(Lang.T("Dossier des enregistrements (.sxrec)"), Ui.Dim));
        data.Children.Add(FolderRow(_recordings));
        data.Children.Add(Note(AppInfo.IsDemo ? Lang.T("Carnet d'ordres compris. Fichiers compressés.") : Lang.T("Carnet d'ordres compris, pour le rejouer en mode Replay (carte de l'accueil). Fichiers compressés.")));
        data.Children.Add(Section(Lang.T("Enregistrement d'écran")));
        data.Children.Add(Ui.Label(Lang.T("Dossier des vidéos (.avi)"), Ui.Dim));
        data.Children.Add(FolderRow(_screen));
        data.Children.Add(Note(Lang.T("Le bouton ● Écran filme la fenêtre où il se trouve, sans son : la fenêtre principale, ou une fenêtre détachée seule.")));
        data.Children.Add(Note(Lang.T("Sous 5 Go libres sur le disque, les enregistrements s'arrêtent. Aucun fichier n'est jamais supprimé. Les enregistrements déjà faits ne sont pas déplacés.")));
        data.Children.Add(Section(Lang.T("Bases de données sur le disque")));
        data.Children.Add(DatabaseSizes(host));
        // Both blocks are filled by UpdateJournal below, at construction and on every status
        // change.
        var journalNow = new TextBlock { FontSize = 12, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap, Name = "settings-journal-now" };
        var journalLog = new TextBlock { FontSize = 11, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap, Name = "settings-journal-log" };
        // Opens the logs folder through the system launcher; the returned task is discarded, so
        // the click handler does not wait for it.
        var openLogs = Ui.Btn(Lang.T("Ouvrir le dossier des journaux"), LogsFolder, () => {
            Directory.CreateDirectory(LogsFolder);   // existe seulement depuis le premier message écrit
            _ = Launcher.LaunchDirectoryInfoAsync(new DirectoryInfo(LogsFolder));
        });
        openLogs.Name = "settings-open-logs";
        openLogs.HorizontalAlignment = HorizontalAlignment.Left;
        var compareStatus = new TextBlock { FontSize = 11, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap, IsVisible = false, Name = "compare-books-status" };
        // Declared as null! first so the click lambda can disable and re-enable the very button
        // being created.
        Button compareBooks = null!;
        compareBooks = Ui.Btn(Lang.T("Comparer le carnet ordre par ordre de mes comptes"), Lang.T("Écoute le MNQ sur chaque compte Welteno mémorisé pendant une minute et demie, puis écrit la comparaison au journal"), async () => {
            // Disabled for the whole run, so a second click cannot start another comparison while
            // the first is listening.
            compareBooks.IsEnabled = false;
            compareStatus.Text = Lang.T("Écoute en cours, environ deux minutes…");
            compareStatus.IsVisible = true;
            // The host's returned text replaces the progress message; any failure except
            // OutOfMemoryException lands in the same line instead of escaping the async handler,
            // and finally re-enables the button on every path.
            try { compareStatus.Text = await host.CompareBooksAsync("MNQ"); }
            catch (Exception ex) when (ex is not OutOfMemoryException) { compareStatus.Text = ex.Message; }
            finally { compareBooks.IsEnabled = true; }
        });
        compareBooks.Name = "compare-books";
        compareBooks.HorizontalAlignment = HorizontalAlignment.Left;
        // LogUpload may be null; the section then stays hidden and none of its controls or
        // handlers are created.
        var uploader = host.LogUpload;
        var uploadSection = new StackPanel {
            Spacing = 6, Name = "settings-log-upload",
            IsVisible = uploader is not null
        };
        if (uploader is not null) {
            var consent = new CheckBox {
                Name = "log-upload-consent",
                IsChecked = uploader.Consent ?? false,
                Content = Lang.T("Envoyer automatiquement le journal au développeur")
            };
            var pseudo = new TextBox {
                Name = "log-upload-name", MaxLength = 40, Width = 200,
                Text = uploader.Name, PlaceholderText = Lang.T("Pseudo Discord, par exemple")
            };
            var sendStatus = new TextBlock { FontSize = 11, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap, IsVisible = false, Name = "log-upload-status" };
            Button sendNow = null!;
            // Same self-reference pattern as the compare button: declared null! so the lambda can
            // toggle its own IsEnabled.
            sendNow = Ui.Btn(Lang.T("Envoyer maintenant"), Lang.T("Envoie tout de suite le journal du jour, sans attendre le prochain envoi automatique"), async () => {
                sendNow.IsEnabled = false;
                sendStatus.IsVisible = true;
                sendStatus.Text = Lang.T("Envoi en cours…");
                try {
                    uploader.SetName(pseudo.Text ?? "");   // prise en compte même sans avoir quitté le champ
                    // wait: true lets the status reflect the result: a count above zero reports a
                    // send, and zero gives the message that covers both nothing new and a failed
                    // attempt.
                    var envois = await uploader.SendAsync(wait: true);
                    sendStatus.Text = envois > 0
                        ? Lang.T("Journal envoyé.")
                        : Lang.T("Rien de nouveau à envoyer, ou envoi impossible pour l'instant : le journal du jour dit pourquoi.");
                }
                finally { sendNow.IsEnabled = consent.IsChecked == true; }
            });
            sendNow.Name = "log-upload-now";
            sendNow.IsEnabled = uploader.Consent == true;
            // The button follows the checkbox at once; the host is told only when the new value
            // differs from the stored consent, with null counting as false, and that call is not
            // awaited.
            consent.IsCheckedChanged += (_, _) => {
                var on = consent.IsChecked == true;
                sendNow.IsEnabled = on;
                if (on == (uploader.Consent ?? false)) return;   // pas de changement : rien à faire
                _ = uploader.SetConsentAsync(on, pseudo.Text ?? "");
            };
            // The name is also stored when the user leaves the field, not only when sending.
            pseudo.LostFocus += (_, _) => uploader.SetName(pseudo.Text ?? "");
            uploadSection.Children.Add(Section(Lang.T("Envoi automatique au développeur")));
            uploadSection.Children.Add(consent);
            uploadSection.Children.Add(Ui.Row(Ui.Label(Lang.T("Ton pseudo (facultatif) :"), Ui.Dim), pseudo, sendNow));
            uploadSection.Children.Add(sendStatus);
            uploadSection.Children.Add(Note(Lang.T("Coché, le journal de l'application des trois derniers jours et le rapport d'un lancement raté partent tout seuls, au lancement puis toutes les dix minutes. Jamais tes identifiants ni tes mots de passe, qui n'y sont pas écrits ; le journal peut citer le nom de tes comptes et tes ordres. Ils s'effacent d'eux-mêmes après 30 jours. Décocher arrête l'envoi et supprime ce qui a déjà été envoyé.")));
        }
        var journal = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6, Children = {
            Section(Lang.T("Fichiers du journal")), openLogs,
            Note(Lang.T("Un fichier par jour, app-AAAAMMJJ.log : c'est lui qu'il faut envoyer pour signaler un problème. Aucun identifiant n'y est écrit.")),
            new SelectableTextBlock { Text = LogsFolder, FontSize = 11, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap, Name = "settings-logs-path" },
            uploadSection,
            Section(Lang.T("Carnet ordre par ordre")), compareBooks,
            Note(Lang.T("Diagnostic, hors connexion seulement : chaque compte Welteno mémorisé ouvre sa propre connexion de marché (aucun ordre) et écoute le même contrat. Le journal du jour dit ensuite ce que chaque compte a reçu et ce qu'ils ont en commun.")),
            compareStatus,
            Section(Lang.T("Historique, actif par actif")), journalNow,
            Section(Lang.T("Messages depuis le lancement")), journalLog,
            Section(Lang.T("Actes sur le carnet")), _bookLog,
            Ui.Row(Ui.Label(Lang.T("Garder les fichiers (jours) :"), Ui.Dim), _bookLogDays),
            Note(Lang.T("Chaque détection, y compris celles masquées à l'écran, est écrite dans les fichiers carnet-AAAAMMJJ.log : ") + host.BookActLogFolder)
        } };
        // Ignores its argument and rereads both lists from the host each time; an empty list shows
        // a placeholder instead of a blank block.
        void UpdateJournal(AppStatus? _) {
            var now = host.HistoryNow;
            var log = host.HistoryLog;
            journalNow.Text = now.Count > 0 ? string.Join("\n", now) : Lang.T("Rien pour l'instant.");
            journalLog.Text = log.Count > 0 ? string.Join("\n", log) : Lang.T("Rien pour l'instant.");
        }
        UpdateJournal(null);
        host.StatusChanged += UpdateJournal;
        Closed += (_, _) => host.StatusChanged -= UpdateJournal;
        // Built here, after _message exists, because its folder button reports errors there; it
        // also fills _sounds and _soundChoices, which Save reads.
        var sounds = SoundsTab();
        // List order is tab order; the first entry is the page shown on opening.
        var pages = new List<(string Title, Control Page)> {
            (Lang.T("Apparence"), display),
            (Lang.T("Mises à jour"), updatesTab),
            (Lang.T("Trading"), trading),
            (Lang.T("Raccourcis"), shortcutsTab),
            (Lang.T("Données"), data),
            (Lang.T("Sons"), sounds),
            (Lang.T("Journal##messages"), journal),
            (Lang.T("À propos"), AboutTab())
        };
        // Fold regroups the children present at call time, so it runs only after each page is
        // complete; the display, updates and about pages stay flat. The second argument becomes
        // part of the key under which each fold's open state is kept.
        Fold(sounds, "sons");
        Fold(trading, "trading");
        Fold(shortcutsTab, "raccourcis");
        Fold(data, "donnees");
        Fold(journal, "journal");
        // The updates page is removed before the tab bar is built, so tab indices and their
        // settings-tab-N names are counted on the filtered list.
        if (AppInfo.IsDemo) pages = pages.Where(p => p.Page != updatesTab).ToList();

        var scroll = new ScrollViewer {
            VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Disabled,
            Content = new Grid()
        };
        // All pages share one cell of this Grid; visibility alone decides which one shows, and the
        // ScrollViewer scrolls whichever is visible.
        var g = (Grid)scroll.Content;
        var bar = new WrapPanel {
            Orientation = Orientation.Horizontal,
            ItemSpacing = 6, LineSpacing = 6,
            Margin = new Thickness(18, 12, 18, 2)
        };
        var toggles = new ToggleButton[pages.Count];
        for (var index = 0; index < pages.Count; index++) {
            // Copy of the loop variable: a for loop's variable is shared by all iterations, so
            // handlers capturing index would all see pages.Count.
            var i = index;
            pages[i].Page.IsVisible = (i == 0);
            g.Children.Add(pages[i].Page);
            toggles[i] = new ToggleButton {
                Content = pages[i].Title, IsChecked = i == 0, MinHeight = 30,
                Padding = new Thickness(14, 4), Name = "settings-tab-" + i
            };
            // A ToggleButton flips itself on click, so clicking the active tab would untick it;
            // the loop forces the clicked one back on and every other off, keeping exactly one
            // page visible.
            toggles[i].Click += (_, _) => {
                for (var j = 0; j < pages.Count; j++) {
                    pages[j].Page.IsVisible = (j == i);
                    toggles[j].IsChecked = (j == i);
                }
                // Back to the top, so a newly shown page does not open at the previous page's
                // scroll offset.
                scroll.Offset = new Avalonia.Vector();
            };
            bar.Children.Add(toggles[i]);
        }
        var footerBar = new Border { Background = Ui.Bar, BorderBrush = Ui.Border, BorderThickness = new Thickness(0, 1, 0, 0), Padding = new Thickness(18, 10) };
        footerBar.Child = new StackPanel { Spacing = 6, Children = { _message, footer } };
        DockPanel.SetDock(footerBar, Dock.Bottom);
        DockPanel.SetDock(bar, Dock.Top);
        // The docked footer and tab bar come before the ScrollViewer: with LastChildFill the last
        // child gets whatever space the docked ones leave.
        Content = new DockPanel {
            Children = { footerBar, bar, scroll },
            LastChildFill = true
        };
    }

    /// Montant d'un champ : vide pour « aucun », sinon un nombre positif.
    private static double? Amount(TextBox box, string label) {
        // The comma becomes a dot after trimming, so "1,5" and "1.5" both parse as 1.5 under
        // invariant culture.
        var text = (box.Text ?? "").Trim().Replace(',', '.');
        // Empty means no value and callers pick the default with ??, e.g. Save turns an empty
        // assistant window into 300.
        if (text.Length == 0) return null;
        // !(value >= 0) also rejects NaN, for which every comparison is false; negatives such as
        // "-3" and non-numbers throw with the field label, which Save catches and shows.
        if (!double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var value) || !(value >= 0))
            throw new ArgumentException(Lang.T($"{label} : montant invalide."));
        return value;
    }

    /// Version d'un composant du bandeau, lue sur son assemblage : elle ne vieillit pas dans ce fichier
    private static string VersionOf(Type? probe) {
        if (probe is null) return "";
        // The runtime has no package assembly to read, so its version comes from
        // Environment.Version.
        if (probe == typeof(object)) return System.Environment.Version.ToString();
        var assembly = probe.Assembly;
        // The informational version comes first, then the assembly version, then empty; an empty
        // result makes AboutTab show the bare name.
        var version = assembly.GetCustomAttribute<System.Reflection.AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? assembly.GetName().Version?.ToString() ?? "";
        // "1.2.3+abc" gives "1.2.3"; a version without "+" comes back whole.
        return version.Split('+')[0];   // sans ce qui suit le « + »
    }

    /// <summary>
    /// Static and self-contained: its choices are written at once on selection, not by Save, so
    /// Cancel does not undo them; the status text says they apply at the next start.
    /// </summary>
    private static Control DisplaySection() {
        var box = new StackPanel { Spacing = 6, Margin = new Thickness(0, 10, 0, 0), Name = "settings-display" };
        var status = Note("");
        status.Name = "display-status";
        var modes = new[] {
            ("normal", Lang.T("Normal : la carte graphique dessine")),
            ("compatible", Lang.T("Compatible : la carte graphique dessine, présentation classique de la fenêtre")),
            ("software", Lang.T("Logiciel : sans la carte graphique (plus lent)")) };
        var mode = new ComboBox { ItemsSource = modes.Select(m => m.Item2).ToList(), HorizontalAlignment = HorizontalAlignment.Stretch, Name = "display-mode" };
        // The stored mode is selected before SelectionChanged is subscribed, so opening the window
        // writes nothing; an unknown stored mode selects the first entry.
        mode.SelectedIndex = Math.Max(0, Array.FindIndex(modes, m => m.Item1 == DisplayChoice.Mode(AppConfig.DataDirectory)));
        mode.SelectionChanged += (_, _) => {
            // SelectedIndex is -1 when the selection is cleared, and nothing is written then.
            if (mode.SelectedIndex < 0) return;
            // Only I/O and access errors are caught; their message goes to the status line shared
            // by both combos.
            try { DisplayChoice.SetMode(AppConfig.DataDirectory, modes[mode.SelectedIndex].Item1); status.Text = Lang.T("Enregistré : servira au prochain lancement de l'application."); }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { status.Text = Lang.T($"Choix non enregistré : {ex.Message}"); }
        };
        box.Children.Add(Ui.Label(Lang.T("Dessin de l'interface"), Ui.Dim));
        box.Children.Add(mode);
        box.Children.Add(Note(Lang.T("Fenêtre figée, vide ou transparente, surtout agrandie avec beaucoup de panneaux : essaie « Compatible », puis « Logiciel » si cela ne suffit pas.")));
        if (OperatingSystem.IsWindows()) {
            // Carte choisie par l'app plutôt que par Windows : l'affichage glisse entre les deux cartes d'un
            // poste à deux, et leurs pilotes ne dessinent pas pareil. Effet au lancement suivant. Linux n'en a pas.
            var cards = new[] {
                ("auto", Lang.T("Laisser Windows choisir")),
                ("high", Lang.T("Hautes performances (la carte dédiée, sur un portable)")),
                ("saving", Lang.T("Économie d'énergie (la carte intégrée)")) };
            var card = new ComboBox { ItemsSource = cards.Select(c => c.Item2).ToList(), HorizontalAlignment = HorizontalAlignment.Stretch, Name = "display-gpu" };
            // Read and written through the executable's path, with the same -1 to 0 fallback and
            // the same select-before-subscribe order as the mode combo.
            card.SelectedIndex = Math.Max(0, Array.FindIndex(cards, c => c.Item1 == DisplayChoice.Gpu(Environment.ProcessPath)));
            card.SelectionChanged += (_, _) => {
                if (card.SelectedIndex < 0) return;
                try { DisplayChoice.SetGpu(Environment.ProcessPath, cards[card.SelectedIndex].Item1); status.Text = Lang.T("Enregistré : servira au prochain lancement de l'application."); }
                catch (Exception ex) when (ex is System.Security.SecurityException or UnauthorizedAccessException or IOException) { status.Text = Lang.T($"Choix non enregistré : {ex.Message}"); }
            };
            box.Children.Add(Ui.Label(Lang.T("Carte graphique (poste à deux cartes)"), Ui.Dim));
            box.Children.Add(card);
            box.Children.Add(Note(Lang.T("C'est la préférence de Windows pour Squirrel X, la même que dans Paramètres › Affichage › Graphiques. Sans effet sur un poste à une seule carte. La carte réellement utilisée est écrite au journal à chaque lancement.")));
        }
        box.Children.Add(status);
        return box;
    }

    /// <summary>
    /// Static text plus a two-column table, one auto-height row per Components entry: name, version
    /// and role on the left, licence on the right.
    /// </summary>
    private Control AboutTab() {
        var box = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6 };
        box.Children.Add(new TextBlock { Text = "Squirrel X", FontSize = 18, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text });
        box.Children.Add(new TextBlock { Text = Lang.T("Version") + " " + AppInfo.Version, FontSize = 13, Foreground = Ui.Text, Name = "about-version" });
        if (AppInfo.IsDemo)
            box.Children.Add(new TextBlock { Text = Lang.T("Version de démonstration"), FontSize = 13, FontWeight = FontWeight.SemiBold, Foreground = Ui.Brush("#f0b429") });
        box.Children.Add(Note($"{RuntimeInformation.FrameworkDescription} · {RuntimeInformation.OSDescription} ({RuntimeInformation.ProcessArchitecture})"));
        box.Children.Add(Section(Lang.T("Composants et licences")));
        var table = new Grid {
            ColumnDefinitions = new ColumnDefinitions("*,Auto"),
            Name = "about-licenses"
        };
        // Each row definition is added before its two cells are placed in it; both cells share row
        // i and the licence goes into column 1.
        for (var i = 0; i < Components.Length; i++) {
            var (name, licence, probe, note) = Components[i];
            table.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            var version = VersionOf(probe);
            var item = new StackPanel { Margin = new Thickness(0, 3), Children = { Ui.Label(name + (version.Length > 0 ? " " + version : ""), Ui.Text), Note(note) } };
            var mark = Ui.Label(licence, Ui.Dim);
            mark.Margin = new Thickness(12, 3, 0, 3);
            Grid.SetRow(item, i); Grid.SetRow(mark, i); Grid.SetColumn(mark, 1);
            table.Children.Add(item); table.Children.Add(mark);
        }
        box.Children.Add(table);
        // The button appears only when a licences folder exists under the application's base
        // directory.
        var notices = Path.Combine(AppContext.BaseDirectory, "licenses");
        if (Directory.Exists(notices))
            box.Children.Add(Ui.Btn(Lang.T("Ouvrir le dossier des licences"), Lang.T("Les textes complets livrés avec l'application"), () => _ = Launcher.LaunchDirectoryInfoAsync(new DirectoryInfo(notices))));
        box.Children.Add(Section(Lang.T("Données de marché")));
        box.Children.Add(new WeltenoAttribution { Margin = new Thickness(0, 4) });   // mention propre à Welteno
        // One note per entry of NoticesNow, read once when the tab is built.
        foreach (var notice in WeltenoAttribution.NoticesNow) box.Children.Add(Note(notice));
        box.Children.Add(Note(Lang.T("Connexion par R|Protocol API de Welteno, LLC. Les données de marché restent soumises aux conditions de vos fournisseurs (Welteno, bourses, dxFeed) et ne sont pas redistribuées par l'application.")));
        return box;
    }

    /// Les sons : un son et un volume par moment de la séance
    private StackPanel SoundsTab() {
        var box = new StackPanel { Margin = new Thickness(18, 14, 18, 10), Spacing = 6 };
        box.Children.Add(Note(Lang.T("Chaque moment joue son propre son, à son propre volume. Les sons passent l'un après l'autre ; un même événement répété en rafale (exécutions partielles, plusieurs annulations) ne sonne qu'une fois.")));
        // Read once per window, so sound files added later show only at the next opening; every
        // combo shares the names list built from it.
        _soundChoices = SoundLibrary.Available();
        var names = _soundChoices.Select(c => c.Label).ToList();
        // One section per catalog group, in order of first appearance; each becomes a fold once
        // the constructor runs Fold on this page.
        foreach (var group in SoundLibrary.Catalog.GroupBy(c => c.Group)) {
            box.Children.Add(Section(group.Key));
            foreach (var sound in group) {
                var current = _host.SoundSettingOf(sound.Event);
                // An unknown stored sound name selects index 0, so Save would then store the first
                // available sound for that event.
                var choice = Math.Max(0, _soundChoices.ToList().FindIndex(c => c.Name == current.Sound));
                var on = new CheckBox { Content = sound.Label, IsChecked = current.Enabled, Name = "sound-on-" + sound.Event };
                var pick = new ComboBox { ItemsSource = names, SelectedIndex = choice, HorizontalAlignment = HorizontalAlignment.Stretch, Name = "sound-" + sound.Event };
                var level = new Slider {
                    Minimum = 0, Maximum = 100, SmallChange = 5, LargeChange = 10,
                    Value = current.Volume, Width = 110, VerticalAlignment = VerticalAlignment.Center,
                    Name = "sound-volume-" + sound.Event
                };
                ToolTip.SetTip(level, Lang.T("Volume"));
                // Le son choisi dans la liste, pour l'entendre avant d'enregistrer
                var listen = Ui.Btn("▶", Lang.T("Écouter ce son à ce volume"), () =>
                    _host.PreviewSound(_soundChoices[Math.Max(0, pick.SelectedIndex)].Name, (int)level.Value));
                var row = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto,Auto"), ColumnSpacing = 8 };
                row.Children.Add(pick);
                Grid.SetColumn(level, 1); row.Children.Add(level);
                Grid.SetColumn(listen, 2); row.Children.Add(listen);
                box.Children.Add(new StackPanel { Spacing = 2, Children = { on, row } });
                // Stored by event so Save can write every event back from these controls.
                _sounds[sound.Event] = (on, pick, level);
            }
        }
        box.Children.Add(Section(Lang.T("Sons personnels")));
        box.Children.Add(Note(Lang.T("Un fichier WAV déposé dans le dossier des sons personnels s'ajoute à la liste à la prochaine ouverture des réglages ; il remplace un son livré du même nom.")));
        box.Children.Add(Ui.Btn(Lang.T("Ouvrir le dossier des sons personnels"), SoundLibrary.UserFolder, () => {
            // The folder is created first because it may not exist yet; I/O or access errors show
            // in the footer message.
            try { Directory.CreateDirectory(SoundLibrary.UserFolder); _ = Launcher.LaunchDirectoryInfoAsync(new DirectoryInfo(SoundLibrary.UserFolder)); }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException) { _message.Text = ex.Message; _message.IsVisible = true; }
        }));
        return box;
    }

    /// Titre de section, repéré par son étiquette pour l'envelopper dans un pli (Fold)
    private static TextBlock Section(string text) => new() { Text = text, FontSize = 13, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text, Margin = new Thickness(0, 8, 0, 0), Tag = SectionTag };

    /// Enveloppe chaque carte de la page dans un pli fermable, état mémorisé par page et carte
    private void Fold(StackPanel page, string pageName) {
        // Children are copied, cleared and re-added: items before the first tagged title stay on
        // the page, each tagged title starts a FoldSection, and every later item goes into that
        // section's Body until the next title.
        var items = page.Children.ToList();
        // Clearing detaches every child first; an Avalonia control can have only one parent, so
        // they could not be moved into a Body otherwise.
        page.Children.Clear();
        FoldSection? current = null;
        foreach (var item in items) {
            if (item is TextBlock { Tag: string tag } title && tag == SectionTag) {
                // The key joins the page name and the title text, so a different title text reads
                // and stores a different open state; sections default to open.
                var key = "settings." + pageName + "." + title.Text;
                current = new FoldSection(title.Text ?? "", _host.IsSectionOpen(key, true), open => _host.SetSectionOpen(key, open), upper: false) { Spacing = 0 };
                // Body takes the page's spacing, so items keep the same gaps as before folding.
                current.Body.Spacing = page.Spacing;
                page.Children.Add(current);
            } else if (current is not null) current.Body.Children.Add(item);
            else page.Children.Add(item);
        }
    }

    /// Touche visée : chaîne vide si rien, ou nom canonique (voir ShortcutSettings.Canonical)
    private static string KeyOrEmpty(TextBox box) =>
        Enum.TryParse(ShortcutSettings.Canonical(box.Text ?? ""), true, out Key key) && key != Key.None
            ? ShortcutSettings.Canonical(key.ToString()) : "";

    /// Nom d'enregistrement d'une touche saisie (sorti de KeyBox), fallback si vide ou invalide
    private static string KeyName(TextBox box, string fallback) =>
        Enum.TryParse((box.Text ?? "").Trim(), true, out Key key) && key != Key.None ? key.ToString() : fallback;

    /// <summary>
    /// Red used by CheckKeys to mark boxes whose key is taken twice.
    /// </summary>
    private static readonly IBrush Clash = Ui.Brush("#ef5350");

    /// Signale les touches prises deux fois : rouges tout de suite, avant même Enregistrer.
    /// Le même contrôle que Save, ici sur la saisie.
    private void CheckKeys() {
        // Works on a copy of the stored trading limits carrying the current hotkey inputs, with
        // Save's fallbacks (Z, A, D), so an empty buy box is checked as Z.
        var hotkeys = _hotkeys.IsChecked == true;
        var limits = _host.TradingLimits with {
            Hotkeys = hotkeys, HotkeyBuy = KeyName(_keyBuy, "Z"),
            HotkeySell = KeyName(_keySell, "A"), HotkeyFlat = KeyName(_keyFlat, "D")
        };
        // Shortcut map built from the boxes as Save does, keyed by action name; an empty or
        // invalid box gives an empty key.
        var clashes = new ShortcutSettings(true, ShortcutSettings.Catalog
            .ToDictionary(e => e.Action.ToString(), e => KeyOrEmpty(_shortcutKeys[e.Action]))).Clashes(limits);
        // Les raccourcis en conflit sont marqués ; les touches de trading seulement quand elles sont actives
        var marked = new HashSet<string>(clashes.Select(c => c.Key), StringComparer.OrdinalIgnoreCase);
        // Keys compare ignoring case and through their canonical name, so two spellings of one key
        // still match.
        foreach (var box in _shortcutKeys.Values) Mark(box, marked.Contains(KeyOrEmpty(box)));
        // Trading key boxes compare with the fallback applied, as they would be stored, and turn
        // red only while hotkeys are enabled.
        foreach (var (box, fallback) in new[] { (_keyBuy, "Z"), (_keySell, "A"), (_keyFlat, "D") })
            Mark(box, hotkeys && marked.Contains(ShortcutSettings.Canonical(KeyName(box, fallback))));
        // Duplicate messages are shown once, one per line.
        _keyWarning.Text = string.Join("\n", clashes.Select(c => c.Message).Distinct());

        // ClearValue drops the local red, so the box returns to its theme colours instead of a
        // fixed colour.
        void Mark(TextBox box, bool clash) {
            if (clash) { box.Foreground = Clash; box.BorderBrush = Clash; }
            else { box.ClearValue(TemplatedControl.ForegroundProperty); box.ClearValue(TemplatedControl.BorderBrushProperty); }
        }
        // The warning shows only while at least one clash remains.
        _keyWarning.IsVisible = clashes.Count > 0;
    }

    /// <summary>
    /// Small dimmed wrapped text used for every explanatory line; Fold treats it as content because
    /// it carries no section tag.
    /// </summary>
    private static TextBlock Note(string text) => new() { Text = text, FontSize = 11, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap };

    /// Taille affichée d'un nombre d'octets : Ko, Mo ou Go
    private static string Size(long bytes) {
        // Thresholds are 2^20 and 2^30 bytes: 500 bytes shows 0 Ko, 5,000,000 bytes shows 4.8 Mo
        // (5,000,000 / 1,048,576 ≈ 4.77), and 3 × 2^30 shows 3.00 Go, with digits formatted by
        // Ui.French.
        if (bytes < 1073741824) return bytes < 1048576
            ? (bytes / 1024.0).ToString("0", Ui.French) + " " + Lang.T("Ko")
            : (bytes / 1048576.0).ToString("0.0", Ui.French) + " " + Lang.T("Mo");
        return (bytes / 1073741824.0).ToString("0.00", Ui.French) + " " + Lang.T("Go");
    }

    /// Taille des bases de données sur le disque, relue à la demande
    private static Control DatabaseSizes(HostController host) {
        // Refresh clears and rebuilds the rows from host.DatabaseSizes at construction and on each
        // button press; a null size shows dimmed as not created and counts as 0 in the total.
        var list = new StackPanel { Spacing = 4, Name = "settings-db-sizes" };
        void Refresh() {
            list.Children.Clear();
            var rows = host.DatabaseSizes();
            foreach (var (Label, Description, Bytes) in rows) {
                var head = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
                head.Children.Add(Ui.Label(Label, Ui.Text));
                var size = Ui.Label(Bytes is null ? Lang.T("pas encore créée") : Size(Bytes.Value), Bytes is null ? Ui.Dim : Ui.Text);
                Grid.SetColumn(size, 1); head.Children.Add(size);
                list.Children.Add(new StackPanel { Children = { head, Note(Description) } });
            }
            var total = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
            total.Children.Add(new TextBlock { Text = Lang.T("Total"), FontSize = 12, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text });
            // The total sums only the known sizes, null ones counting as zero.
            var sum = new TextBlock { Text = Size(rows.Sum(r => r.Bytes ?? 0)), FontSize = 12, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text };
            Grid.SetColumn(sum, 1); total.Children.Add(sum);
            list.Children.Add(total);
        }
        Refresh();
        var refresh = Ui.Btn(Lang.T("Actualiser"), Lang.T("Relit la taille des fichiers"), Refresh);
        refresh.HorizontalAlignment = HorizontalAlignment.Left;
        var box = new StackPanel { Spacing = 6, Children = { list, refresh } };
        box.Children.Add(Note(Lang.T("Tailles journaux de transaction compris (-wal, -shm).")));
        return box;
    }

    /// Chemin d'un dossier : champ modifiable et bouton « Parcourir », suivant la place
    /// disponible dès que l'on pointe un dossier.
    private Control FolderRow(TextBox box) {
        var free = Note("");
        long? Space() {
            var path = (box.Text ?? "").Trim();
            // Free space is asked only for a fully qualified path; an empty or relative path gives
            // null, shown as unknown.
            return path.Length > 0 && Path.IsPathFullyQualified(path) ? HostController.FreeSpace(path) : null;
        }
        void UpdateFree() {
            var left = Space();
            // Bytes divided by 2^30 with one decimal: 53,687,091,200 bytes reads 50.0 Go.
            free.Text = left is { } bytes ? Lang.T($"{bytes / 1073741824.0:0.0} Go libres sur ce disque") : Lang.T("Espace libre inconnu");
        }
        // Recomputed on every text change, which also covers a path set by Browse.
        box.TextChanged += (_, _) => UpdateFree();
        UpdateFree();
        var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto"), ColumnSpacing = 6 };
        grid.Children.Add(box);
        // The picker task is discarded; BrowseAsync sets the text itself when a folder comes back.
        var browse = Ui.Btn(Lang.T("Parcourir…"), null, () => _ = BrowseAsync(box));
        Grid.SetColumn(browse, 1);
        grid.Children.Add(browse);
        return new StackPanel { Spacing = 2, Children = { grid, free } };
    }

    private async Task BrowseAsync(TextBox box) {
        var picked = await StorageProvider.OpenFolderPickerAsync(new FolderPickerOpenOptions { Title = Lang.T("Choisir un dossier"), AllowMultiple = false });
        // A cancelled picker returns an empty list, and a folder with no local path leaves the box
        // as it was.
        if (picked.Count > 0 && picked[0].TryGetLocalPath() is { } path) box.Text = path;
    }

    /// <summary>
    /// Every parse and check runs before the first host write, so an ArgumentException from them
    /// leaves the stored settings untouched and the window open with the message shown.
    /// </summary>
    private void Save() {
        try {
            var folder = (_cache.Text ?? "").Trim();
            var recordings = (_recordings.Text ?? "").Trim();
            var screen = (_screen.Text ?? "").Trim();
            // All three folders are checked before anything is saved.
            HostController.CheckFolder(folder);
            HostController.CheckFolder(recordings);
            HostController.CheckFolder(screen);
            var loss = Amount(_maxLoss, Lang.T("Perte journalière"));
            var gain = Amount(_maxGain, Lang.T("Gain journalier"));
            var tradeMax = Amount(_maxTradeLoss, Lang.T("Perte par trade"));
            // Empty fields fall back through ??: fees to 0, assistant window 300 s, stop 3, target
            // 2, minimum 10, book log 30 days, max quantity 0. Values are then clamped, so a
            // window of 5 becomes 10 and 4000 becomes 3600, and (int) truncates 12.7 to 12. A
            // trade loss of 0 is stored as null, like an empty box. Argument order must follow
            // TradingSettings' parameters.
            var limits = new TradingSettings(loss, gain, Amount(_feeNq, Lang.T("Frais NQ")) ?? 0, Amount(_feeMnq, Lang.T("Frais MNQ")) ?? 0,
                _realistic.IsChecked == true, _hotkeys.IsChecked == true,
                KeyName(_keyBuy, "Z"), KeyName(_keySell, "A"), KeyName(_keyFlat, "D"),
                _assistant.IsChecked == true, (int)Math.Clamp(Amount(_assistWindow, Lang.T("Fenêtre de l'assistant")) ?? 300, 10, 3600),
                Math.Clamp(Amount(_assistStop, Lang.T("Stop de l'assistant")) ?? 3, 0, 10000), Math.Clamp(Amount(_assistTarget, Lang.T("Objectif de l'assistant")) ?? 2, 0, 10000),
                Math.Clamp(Amount(_assistMinTarget, Lang.T("Objectif minimum de l'assistant")) ?? 10, 0, 10000),
                _relock.IsChecked == true, _bookLog.IsChecked == true,
                (int)Math.Clamp(Amount(_bookLogDays, Lang.T("Durée du journal du carnet")) ?? 30, 1, 3650),
                _autoUnlock.IsChecked == true,
                (int)Math.Clamp(Amount(_maxQuantity, Lang.T("Quantité maximale par ordre")) ?? 0, 0, 10000),
                tradeMax is > 0 ? tradeMax : null,
                _warnPending.IsChecked == true);
            // An empty refresh falls back to 20 ms, then 16–1000; the rebuilt book falls back to
            // 1000 ms within 1–5000.
            var refresh = (int)Math.Clamp(Amount(_refreshMs, Lang.T("Rafraîchissement de l'affichage")) ?? 20, 16, 1000);
            var rebuilt = (int)Math.Clamp(Amount(_rebuiltMs, Lang.T("Carnet reconstitué")) ?? 1000, 1, 5000);
            var keys = new ShortcutSettings(_shortcuts.IsChecked == true,
                _shortcutKeys.ToDictionary(e => e.Key.ToString(), e => KeyOrEmpty(e.Value)));
            // A clash with the new limits aborts the save; the messages, joined by spaces, become
            // the exception text shown in the footer.
            if (keys.Conflicts(limits) is { Count: > 0 } clashes) throw new ArgumentException(string.Join(" ", clashes));
            _host.SaveUpdateSettings(_updates.Mode);
            // Max(0, …) turns a cleared sound selection into the first choice.
            foreach (var (ev, row) in _sounds) _host.SaveSound(ev, new SoundSetting(
                _soundChoices[Math.Max(0, row.Sound.SelectedIndex)].Name, (int)row.Volume.Value, row.On.IsChecked == true));
            _host.SaveCacheFolder(folder);
            _host.SaveRecording(recordings, _auto.IsChecked == true);
            _host.SaveScreenFolder(screen);
            _saved = true;   // le thème donné au démarrage devient enregistré
            // Takes the editor's current state, the same values previewed live.
            _host.Appearance = _appearance.Current;
            _host.ThemeChoice = Themes[Math.Max(0, _theme.SelectedIndex)].Name;
            _host.Language = Lang.All[Math.Max(0, _language.SelectedIndex)].Code;
            // Assigned only when the new settings differ by value from the current ones, so saving
            // other pages leaves the host's trading settings as they were.
            if (limits != _host.TradingLimits) _host.TradingLimits = limits;
            _host.Shortcuts = keys;
            _host.RefreshMs = refresh;
            _host.FoldButtonsPlace = Math.Max(0, _foldPlace.SelectedIndex);
            _host.RebuiltBookMs = rebuilt;
            _host.RebuildDepth = _rebuildDepth.IsChecked == true;
            // Called after _saved is set, so the Closed handler keeps the new appearance.
            Close();
        }
        catch (ArgumentException ex) {
            // Only ArgumentException is caught; its text goes to the red footer line and the
            // window stays open.
            _message.Text = ex.Message;
            _message.IsVisible = true;
        }
    }
}
