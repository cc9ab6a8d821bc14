/*
 * Builds the bar above the dock: a left group with an add-panel flyout and the layout controls, a
 * clock, and a right group of connection and tool buttons. The layout list is refilled whenever
 * the host raises WorkspaceChanged. The right group is rebuilt on StatusChanged, but only when the
 * connection key it derives from the status differs from the last one. A _syncing flag lets the
 * toolbar clear or refill the layout combo box itself without that change loading a layout.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// The part of the app above the dock: layouts, the add-panel menu, and the connection /
/// replay / close-all buttons.
/// </summary>
public sealed class GlobalToolbar : Border {
    readonly HostController _host;
    readonly ComboBox _layouts;
    readonly TextBox _name;
    readonly Button _save, _delete, _export, _import;

    readonly WrapPanel _connection = new() { Orientation = Orientation.Horizontal, ItemSpacing = 3, LineSpacing = 3, Name = "toolbar-right" };
    /// <summary>
    /// Key of the status the right group was last built for, so RefreshConnection can skip statuses
    /// that would produce identical buttons.
    /// </summary>
    string _connectionKey = "";
    /// <summary>
    /// True while the toolbar itself changes the combo box's items or selection, so the
    /// SelectionChanged handler ignores those changes.
    /// </summary>
    bool _syncing;
    /// <summary>
    /// Created once and reused, so each rebuild of the right group re-adds the same instance
    /// instead of creating a new one.
    /// </summary>
    ScreenButton? _screen;
    /// <summary>
    /// The calendar window while it is open, or null; it is reset to null when the window closes.
    /// </summary>
    EconCalendarWindow? _calendar;

    public GlobalToolbar(HostController host) {
        _layouts = new ComboBox { Width = 120, PlaceholderText = Lang.T("Layouts…") };
        _name = new TextBox { Width = 110, PlaceholderText = Lang.T("nom du layout"), MaxLength = 40 };
        _host = host;
        Background = Ui.Bar;
        BorderBrush = Ui.Border;
        BorderThickness = new Thickness(1);
        CornerRadius = new CornerRadius(14);
        Margin = new Thickness(8, 8, 8, 0);
        Padding = new Thickness(10, 5);

        _save = Ui.Btn(Lang.T("Sauver"), Lang.T("Enregistrer l'espace de travail (panneaux, fenêtres, réglages)"), () => host.SaveLayout(_name.Text.Trim()));
        _delete = Ui.Btn(Lang.T("Suppr."), Lang.T("Supprimer ce layout"), () => host.DeleteLayout(_name.Text.Trim()));
        _export = Ui.Btn(Lang.T("Exporter…"), Lang.T("Enregistrer ce layout dans un fichier à partager (.sxtpl.json)"),
            () => ExportLayoutAsync());
        _import = Ui.Btn(Lang.T("Importer…"), Lang.T("Charger un fichier de modèle (layout ou jeu d'indicateurs) : il s'ajoute à la liste"),
            () => ImportAsync());
        _export.Name = "layout-export";
        _import.Name = "layout-import";
        // Picking a layout copies its name into the text box and loads it, then clears the
        // selection under _syncing. Clearing it means choosing the same name again still raises
        // SelectionChanged, and _syncing keeps that reset from loading anything.
        _layouts.SelectionChanged += (_, _) => {
            if (_syncing || _layouts.SelectedItem is not string name) return;
            _name.Text = name;
            host.LoadLayout(name);
            _syncing = true; _layouts.SelectedItem = null; _syncing = false;
        };
        // Typing re-evaluates which layout buttons can be used, so Save, Delete and Export follow
        // the name as it is edited.
        _name.TextChanged += (_, _) => RefreshLayoutButtons();

        var left = new WrapPanel { Orientation = Orientation.Horizontal, ClipToBounds = true, ItemSpacing = 3, LineSpacing = 3, Name = "toolbar-left" };
        if (AppInfo.IsDemo) left.Children.Add(new Border {
            Background = Ui.Brush("#f0b429"), CornerRadius = new CornerRadius(8), Padding = new Thickness(8, 3),
            Margin = new Thickness(0, 0, 8, 0), VerticalAlignment = VerticalAlignment.Center,
            Child = new TextBlock { Text = Lang.T("VERSION DE DÉMONSTRATION"), FontSize = 11, FontWeight = FontWeight.Bold, Foreground = Ui.Brush("#1a1206") },
            Name = "demo-badge",
        });
        // The click action is empty because the button opens the flyout assigned to it further
        // down.
        var addButton = Ui.Btn(Lang.T("+ Ajouter ▾"), Lang.T("Ajouter un panneau à l'espace de travail"), () => { });
        addButton.Name = "add-menu";
        var addMenu = new StackPanel { Spacing = 2, MinWidth = 170 };
        var addFlyout = new Flyout { Content = addMenu, Placement = PlacementMode.BottomEdgeAlignedLeft };
        // Each entry closes the flyout, then adds a panel of the given kind to "main" with the
        // symbol "NQ" and passes the new workspace to the host.
        void AddItem(string text, string name, PanelKind kind, string? tip = null) {
            var item = new Button {
                Content = text, Name = name, HorizontalAlignment = HorizontalAlignment.Stretch,
                HorizontalContentAlignment = HorizontalAlignment.Left, Background = Brushes.Transparent,
                BorderThickness = new Thickness(0), Padding = new Thickness(10, 5), FontSize = 12,
            };
            if (tip is not null) ToolTip.SetTip(item, tip);
            item.Click += (_, _) => {
                addFlyout.Hide();
                host.ChangeWorkspace(host.Workspace.AddPanel(kind, "main", "NQ"), true);
            };
            addMenu.Children.Add(item);
        }
        AddItem(Lang.T("Graphique"), "add-chart", PanelKind.Chart);
        AddItem("DOM", "add-dom", PanelKind.Dom);
        AddItem(Lang.T("Time & Sales"), "add-tape", PanelKind.Tape);
        AddItem(Lang.T("Heatmap"), "add-heatmap", PanelKind.Bookmap);
        AddItem(Lang.T("Jauges"), "add-gauges", PanelKind.Gauges,
            Lang.T("Pression des acheteurs et des vendeurs, rythme du tape, déséquilibre du carnet, ordres cachés, CVD"));
        AddItem(Lang.T("Comptes"), "add-accounts", PanelKind.Accounts,
            Lang.T("Tous les comptes : position, P&L, frais"));
        if (!AppInfo.IsDemo)
            AddItem(Lang.T("Options"), "add-options", PanelKind.Options,
                Lang.T("État du gamma et niveaux clés de Gex (NQ, MNQ, ES, MES)"));
        // In the demo build, both the Options entry and the whole cash-chart section are left out
        // of the menu.
        if (!AppInfo.IsDemo) {
            addMenu.Children.Add(new TextBlock {
                Text = Lang.T("GRAPHIQUE CASH"), FontSize = 10, FontWeight = FontWeight.SemiBold,
                Foreground = Ui.Dim, Margin = new Thickness(10, 8, 10, 2),
            });
            // The cash buttons are kept in this list so SyncCashGate can enable or disable them
            // together.
            var cashItems = new System.Collections.Generic.List<Button>();
            foreach (var symbol in CashSymbols.All) {
                var item = new Button {
                    Content = CashSymbols.Describe(symbol), Name = $"add-cash-{symbol}",
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    HorizontalContentAlignment = HorizontalAlignment.Left,
                    Background = Brushes.Transparent, BorderThickness = new Thickness(0),
                    Padding = new Thickness(10, 5), FontSize = 12,
                };
                item.Click += (_, _) => {
                    addFlyout.Hide();
                    host.ChangeWorkspace(host.Workspace.AddCashChart(symbol, "main"), true);
                };
                cashItems.Add(item);
                addMenu.Children.Add(item);
            }
            // Greyed out unless the history source is the remote DxFeed one.
            void SyncCashGate() {
                bool ready = host.TickSources.RemoteUrl is not null;
                foreach (var item in cashItems) {
                    item.IsEnabled = ready;
                    ToolTip.SetTip(item, ready
                        ? Lang.T("Graphique de prix de la séance cash (bougies d'une minute, différées, sans volume)")
                        : Lang.T("Demande l'adresse et le jeton de Réglages › Données › Sources DxFeed…"));
                    // Keeps the tooltip visible on disabled items, so the user can still read what
                    // the feature needs before it is enabled.
                    ToolTip.SetShowOnDisabled(item, true);
                }
            }
            SyncCashGate();
            // The gate is checked again each time the flyout opens, because the remote URL can be
            // set after the toolbar is built.
            addFlyout.Opening += (_, _) => SyncCashGate();
        }
        addButton.Flyout = addFlyout;
        left.Children.Add(addButton);
        addButton.Margin = new Thickness(0, 0, 11, 0);
        foreach (Control c in new Control[] { _layouts, _name, _save, _delete, _export, _import }) left.Children.Add(c);

        // Three rows are stacked: the left controls, the clock, and the connection group that
        // RefreshConnection fills.
        ToolbarRows _rows = new() { Name = "toolbar-rows" };
        _rows.Children.Add(left);
        _rows.Children.Add(new ClockView());
        _rows.Children.Add(_connection);
        Child = _rows;

        // RefreshConnection is not called here, so the right group stays empty until the host
        // raises its first StatusChanged.
        host.WorkspaceChanged += Refresh;
        host.StatusChanged += RefreshConnection;
        Refresh();
    }

    void Refresh() {
        _syncing = true;
        // The layout names are copied into a list, and the selection is cleared under _syncing so
        // that refilling the list never triggers a load.
        _layouts.ItemsSource = _host.Layouts.ToList();
        _layouts.SelectedItem = null;
        _syncing = false;
        RefreshLayoutButtons();
    }

    void RefreshLayoutButtons() {
        var name = _name.Text?.Trim() ?? "";
        _save.IsEnabled = name.Length > 0;
        // Delete and Export need the trimmed name to match a saved layout exactly. For example,
        // "Scalp " becomes "Scalp", which enables them only if "Scalp" is in Layouts. Save only
        // needs a non-empty name.
        _delete.IsEnabled = _export.IsEnabled = _host.Layouts.Contains(name);  // these need a real saved layout
    }

    async Task ExportLayoutAsync() {
        var name = _name.Text?.Trim() ?? "";
        // A null result from the host stops the export before any file dialog opens.
        var saved = _host.ExportLayoutFile(name);
        if (saved is null) return;
        var where = await TemplateFiles.ExportAsync(this, name, saved);
        // A notification is sent only when the export returns a location; a null result ends the
        // export silently.
        if (where is not null) _host.Notify(Lang.T($"Layout « {name} » exporté : {where}"));
    }

    async Task ImportAsync() {
        var path = await TemplateFiles.ImportAsync(this);
        if (path is null) return;
        // The host's result is shown as a notification. An ArgumentException is reported through
        // its message, and any other exception propagates.
        try { _host.Notify(_host.ImportTemplateFile(path)); }
        catch (ArgumentException e) { _host.Notify(e.Message); }
    }

    void RefreshConnection(AppStatus s) {
        // Active means the mode is not "idle" and the state is none of the three listed. For
        // example, mode "live" with state "Connected" is active, mode "live" with "Failed" is not,
        // and mode "idle" never is.
        bool active = s.Mode is not "idle" && s.State is not ("Disconnected" or "Stopped" or "Failed");
        // The key holds only the active flag, the mode and the recording value, for example
        // "True|live|False". A state change that keeps the active flag the same therefore rebuilds
        // nothing.
        var key = $"{active}|{s.Mode}|{s.Recording}";
        if (key == _connectionKey) return;
        _connectionKey = key;
        // The whole group is rebuilt from scratch each time the key changes, so no buttons are
        // left over from the previous status.
        _connection.Children.Clear();

        var home = Ui.Btn(Lang.T("Accueil"), Lang.T("Page de garde : connexion et P&L global"), _host.ShowHome);
        home.Name = "open-home";
        home.Foreground = Ui.Accent; home.BorderBrush = Ui.Accent; home.BorderThickness = new Thickness(1);
        home.FontWeight = FontWeight.SemiBold;
        _connection.Children.Add(home);

        // When not active, the group shows Home, Demo and Connect followed by the common buttons,
        // and the method returns before any session buttons are added.
        if (!active) {
            var demo = Ui.Btn(Lang.T("Démo"), Lang.T("Compte démo seul : sur le flux Welteno s'il est là, sinon sur un flux simulé"),
                () => _host.ConnectDemo("barre du haut"));
            demo.Name = "toolbar-demo";
            _connection.Children.Add(demo);
            var connect = Ui.Btn(Lang.T("Connexion Welteno…"), null, _host.ConnectLive);
            connect.Background = Ui.Brush("@accent"); connect.Foreground = Ui.Brush("@onAccent");
            _connection.Children.Add(connect);
            AddCommonButtons();
            return;
        }
        // Disconnect is left out in replay mode, and Agreements appears only in live mode.
        if (s.Mode != "replay") _connection.Children.Add(Ui.Btn(Lang.T("Déconnecter"), null, _host.Disconnect));
        if (s.Mode == "live")
            _connection.Children.Add(Ui.Btn(Lang.T("Accords"), Lang.T("Accords Welteno du compte connecté (données de marché, bourses) : lecture et acceptation"),
                _host.ReviewAgreements));
        AddCommonButtons();
    }

    void AddCommonButtons() {
        // Close every position and cancel every order, on every account — the demo one included —
        // without asking again: the safety net when things go wrong.
        var panic = Ui.Btn(Lang.T("TOUT FERMER"),
            Lang.T("Annule tous les ordres et ferme toutes les positions de tous les comptes connectés, compte démo compris"),
            _host.FlattenEverything);
        panic.Background = Ui.Brush("#ef5350"); panic.Foreground = Brushes.White;
        // The button cannot take keyboard focus, so clicking it leaves focus where it was.
        panic.Focusable = false;
        _connection.Children.Add(panic);
        var journal = Ui.Btn(Lang.T("Journal"),
            Lang.T("Journal de trading : statistiques, calendrier de PNL, notes par trade, suivi de tes comptes. S'ouvre dans sa fenêtre, à docker si tu veux"),
            _host.OpenJournal);
        journal.Name = "open-journal";
        _connection.Children.Add(journal);
        var calendar = Ui.Btn(Lang.T("Calendrier"),
            Lang.T("Calendrier des annonces : statistiques économiques, banques centrales et résultats d'entreprises à venir, jour par jour"),
            OpenCalendar);
        calendar.Name = "open-calendar";
        _connection.Children.Add(calendar);
        var academy = Ui.Btn(Lang.T("Académie"),
            Lang.T("Cours de prise en main et centre d'aide : plateforme, indicateurs, heatmap, DOM, Time & Sales"),
            () => _host.OpenAcademy(null));
        academy.Name = "open-academy";
        _connection.Children.Add(academy);
        // A new ScreenButton is made only on the first build; later rebuilds re-add the same one.
        _screen ??= new ScreenButton(_host,
            Lang.T("Filme la fenêtre principale en vidéo (sans son). Les fenêtres détachées ont leur propre bouton ; la fenêtre de connexion n'est jamais filmée."),
            () => "session");
        _connection.Children.Add(_screen);
        _connection.Children.Add(Ui.Btn(Lang.T("Réglages…"), Lang.T("Thème, trading, raccourcis, données (sources DxFeed, enregistrement du flux, diagnostic de l'historique)"),
            OpenSettings));
    }

    void OpenSettings() => ShowOwned(new SettingsWindow(_host));

    void OpenCalendar() {
        // Only one calendar window exists at a time: a second click brings the open one forward
        // instead of creating another.
        if (_calendar is { } open) { open.Activate(); return; }
        var window = _calendar = new EconCalendarWindow(_host);
        // Clearing the field on close lets the next click create a fresh window.
        window.Closed += (_, _) => _calendar = null;
        ShowOwned(window);
    }

    void ShowOwned(Window window) {
        // The window is owned by the toolbar's top-level window when that is a Window; otherwise
        // it is shown without an owner.
        if (TopLevel.GetTopLevel(_connection) is Window owner) window.Show(owner);
        else window.Show();
    }
}
