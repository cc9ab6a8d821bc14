/*
 * Shows a login dialog that collects a gateway, a system, a user, a password and the remember and
 * auto-connect choices, and hands them back through Result when the window closes. Systems are
 * discovered from the selected gateway through the injected listSystems callback, with a time
 * budget and retries. Choosing a system asks listGateways to rebuild the gateway list. The
 * _listing source makes only the newest discovery update the controls. NoticesView is a banner
 * that subscribes to host notices, and to errors when asked. It keeps at most four distinct
 * messages, each with a repeat counter.
 */
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welteno.Host;
using Welteno.Recorder.Storage;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>Fenêtre de connexion.</summary>
public sealed class LoginWindow : Window
{
    readonly LoginRequest _request;
    readonly Func<Uri, System.Threading.CancellationToken, Task<IReadOnlyList<string>>>? _listSystems;
    readonly Func<Uri, string, System.Threading.CancellationToken, Task<IReadOnlyList<GatewayOption>>>? _listGateways;
    /// <summary>
    /// Options behind the combo. The combo holds their ToString labels, so every lookup compares
    /// those labels or the Uri. RefreshGatewaysAsync replaces this list.
    /// </summary>
    List<GatewayOption> _gateways;
    /// <summary>
    /// The system whose gateways were last requested, so the same system is not queried twice. It
    /// is cleared on a listed failure so that a later trigger retries.
    /// </summary>
    string? _gatewaysOf;

    readonly ComboBox _gateway;
    readonly TextBox _system;
    readonly ListBox _systems;
    readonly TextBlock _systemsInfo;
    readonly Button _refresh;
    readonly TextBox _user, _password;
    readonly CheckBox _remember, _autoConnect;
    readonly TextBlock _error;
    readonly Button _forget;
    /// <summary>Annule une découverte du lobby encore en cours quand on change de passerelle ou ferme la fenêtre.</summary>
    System.Threading.CancellationTokenSource? _listing;
    /// <summary>Passerelle dont les systèmes sont déjà listés, pour ne pas relancer la découverte sans changement.</summary>
    Uri? _listedGateway;

    /// <summary>
    /// Starts as not accepted. The Closed handler rewrites it when Submit did not run.
    /// </summary>
    public LoginResult Result { get; private set; } = new(false, false, null, false);

    /// <summary>Durée maximale accordée à la découverte des systèmes.</summary>
    public const int DiscoveryBudgetSeconds = 60;
    /// <summary>
    /// Total number of calls, first one included. Only failures other than timeouts and
    /// cancellations are retried.
    /// </summary>
    public const int DiscoveryAttempts = 3;
    /// <summary>
    /// Set by the forget button and carried into Result, whether the window is submitted or
    /// cancelled.
    /// </summary>
    bool _forgetRequested;

    public LoginWindow(LoginRequest request,
        Func<Uri, System.Threading.CancellationToken, Task<IReadOnlyList<string>>>? listSystems = null, Func<Uri, string, System.Threading.CancellationToken, Task<IReadOnlyList<GatewayOption>>>? listGateways = null)
    {
        _request = request; _listSystems = listSystems; _listGateways = listGateways;
        _gateways = request.Gateways.ToList();
        Title = Lang.T("Connexion Welteno");
        Name = "connection";
        Width = 480; SizeToContent = SizeToContent.Height; CanResize = false;
        ShowInTaskbar = false; WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        // Enabled only when a vault exists, and pre-checked when a saved login was passed in.
        _remember = new CheckBox { Content = Lang.T(request.VaultAvailable
            ? "Mémoriser la connexion (mot de passe chiffré sur ce poste)"
            : "Mémorisation indisponible (pas de coffre OS sur ce poste)"),
            IsEnabled = request.VaultAvailable, IsChecked = request.Saved is not null, Foreground = Ui.Text };
        _remember.Click += (_, _) => SyncAutoConnect();
        _autoConnect = new CheckBox { Content = Lang.T("Reconnexion automatique au démarrage"),
            IsChecked = request.Saved?.AutoConnect == true,
            Foreground = Ui.Text };
        ToolTip.SetTip(_autoConnect, Lang.T("Au lancement, si cette connexion est mémorisée, l'appli se connecte seule sans passer par cette fenêtre.\n"
            + "Un clic sur Annuler désactive l'auto-connexion et ouvre cette fenêtre.\n"
            + "Sur la capture sans aucune connexion mémorisée, sans champ pré-rempli, et durant les tests d'intégration, rien ne se connecte."));
        // Runs after both boxes exist. Without a saved login, auto-connect starts unchecked and
        // disabled.
        SyncAutoConnect();

        _gateway = new ComboBox { ItemsSource = _gateways.Select(g => g.ToString()).ToList(),
            IsTextSearchEnabled = false };
        var saved = request.Saved;
        // The saved gateway, else the default one, is matched by URI text; if it is not in the list
        // it is still shown as typed text below.
        var start = saved?.Gateway ?? request.DefaultGateway.ToString();
        // Matches the saved or default gateway by comparing its text with each option's Uri text.
        var initial = _gateways.FirstOrDefault(g => g.Uri.ToString() == start);
        if (initial is not null) _gateway.SelectedItem = initial.ToString();
        // Éditable : on peut saisir n'importe quelle gateway sur le même format.
        _gateway.IsEditable = true;
        _gateway.Text = initial?.ToString() ?? start;
        // The refresh is posted to the dispatcher rather than run inside the selection event.
        _gateway.SelectionChanged += (_, _) => Avalonia.Threading.Dispatcher.UIThread.Post(() => _ = RefreshSystemsAsync());
        // A typed address is picked up on focus loss. The _listedGateway guard turns a repeat for
        // the same gateway into a no-op.
        _gateway.LostFocus += (_, _) => _ = RefreshSystemsAsync();

        _refresh = Ui.Btn(Lang.T("Actualiser"), Lang.T("Vérifier les passerelles et leurs latences, et lister les systèmes"),
            () => { _listedGateway = null; _ = RefreshSystemsAsync(); });
        _system = new TextBox { Watermark = Lang.T("Sélectionner un système"), Text = request.Saved?.System ?? request.DefaultSystem,
            Width = 220, Focusable = true };
        // Leaving the system field asks which gateways serve the typed system.
        _system.LostFocus += (_, _) => _ = RefreshGatewaysAsync();
        // Systèmes trouvés chez la gateway choisie : un choix dans la liste remplit le champ.
        _systems = new ListBox { Width = 220, Height = 120 };
        _systems.SelectionChanged += (_, _) =>
        {
            if (_systems.SelectedItem is string picked)
            {
                _system.Text = picked;
                _ = RefreshGatewaysAsync();
            }
        };
        _systemsInfo = new TextBlock { Foreground = Ui.Dim, FontSize = 11 };
        _user = new TextBox { Watermark = Lang.T("Utilisateur"), Text = request.Saved?.User ?? "", Width = 220 };
        _password = new TextBox { Watermark = Lang.T("Mot de passe"), PasswordChar = '•', Width = 220 };
        _forget = new Button { Content = Lang.T("Oublier cette connexion"), HorizontalAlignment = HorizontalAlignment.Stretch };
        ToolTip.SetTip(_forget, Lang.T("Supprime le mot de passe chiffré"));
        _forget.IsEnabled = request.Saved is not null;
        _forget.Click += (_, _) =>
        {
            // Nothing is deleted here. The flag travels in Result, and remember, auto-connect and
            // the password are cleared to match.
            _forgetRequested = true;
            _remember.IsChecked = false;
            _password.Text = "";
            _forget.IsEnabled = false;
            SyncAutoConnect();
        };
        _error = new TextBlock { Foreground = Ui.Red, TextWrapping = TextWrapping.Wrap, IsVisible = false };

        var connect = Ui.Btn(Lang.T("Connexion"), null, Submit);

        // Échap ferme la fenêtre sans se connecter.
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(); };

        Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(18),
            Spacing = 10,
            Children =
            {
                new TextBlock { Text = Lang.T("Connexion à Welteno"), Foreground = Ui.Text, FontSize = 16 },
                Ui.Labelled(Lang.T("Passerelle"), _gateway),
                new StackPanel { Spacing = 6, Children = { Ui.Labelled(Lang.T("Système"), _system), _systems, _systemsInfo, _refresh } },
                Ui.Labelled(Lang.T("Utilisateur"), _user),
                Ui.Labelled(Lang.T("Mot de passe"), _password),
                _remember,
                _autoConnect,
                _error,
                new StackPanel
                {
                    Spacing = 6,
                    Children = { _forget }
                },
                new StackPanel
                {
                    Spacing = 6,
                    Children = { connect, Ui.Btn(Lang.T("Annuler"), null, Close) }
                }
            }
        };

        // La découverte ne vit pas au-delà de la fenêtre.
        Closed += (_, _) =>
        {
            // Stops any discovery still running, so it cannot update a closed window.
            _listing?.Cancel();
            // Cancel, Escape or the title bar all land here without Submit, and the forget request
            // is kept.
            if (!Result.Accepted) Result = new LoginResult(false, _forgetRequested, null, false);
        };
        // Discovery for the initial gateway starts once the window is shown.
        Opened += (_, _) => { _user.Focus(); _ = RefreshSystemsAsync(); };
    }

    void SyncAutoConnect()
    {
        // Auto-connect depends on remember: unchecking remember also unchecks and disables it.
        _autoConnect.IsEnabled = _remember.IsChecked == true;
        if (_remember.IsChecked != true) _autoConnect.IsChecked = false;
    }

    Uri? SelectedGateway()
    {
        var text = (_gateway.Text ?? "").Trim();
        var known = _gateways.FirstOrDefault(g => g.ToString() == text);
        if (known is not null) return known.Uri;
        if (!Uri.TryCreate(text, UriKind.Absolute, out var typed) || typed.Scheme != "wss") return null;
        return typed;
    }

    void ShowError(string text) { _error.Text = text; _error.IsVisible = true; }

    async Task RefreshSystemsAsync()
    {
        var gateway = SelectedGateway();
        if (gateway is null) { ShowError(Lang.T("Adresse de gateway invalide (wss://hôte:port attendu).")); return; }
        if (gateway == _listedGateway) return;   // déjà listée : rien à refaire
        // Recorded before the await, so triggers arriving during discovery of the same gateway
        // return at the check above.
        _listedGateway = gateway;

        _listing?.Cancel();
        // A newer refresh cancels this source, and its own 60 s timeout cancels it too. Either way
        // IsCancellationRequested becomes true.
        var cts = _listing = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(DiscoveryBudgetSeconds));
        _refresh.IsEnabled = false;
        _error.IsVisible = false;
        _systemsInfo.Text = Lang.T("recherche des systèmes…");
        _systems.ItemsSource = null;
        try
        {
            // Sorted without regard to case for display.
            var systems = (await DiscoverWithRetriesAsync(gateway, cts)).OrderBy(s => s, StringComparer.OrdinalIgnoreCase).ToList();
            if (cts.IsCancellationRequested) return;       // un autre échange a déjà pris la main
            var typed = _system.Text ?? "";
            _systems.ItemsSource = systems;
            // Keeps the typed system if discovered, else takes the first one found, else keeps the
            // typed text. With "abc" typed and ["X","Y"] found, the field becomes "X".
            _system.Text = systems.Contains(typed) ? typed : (systems.FirstOrDefault() ?? typed);
            _systems.SelectedItem = systems.Contains(_system.Text) ? _system.Text : null;
            _systemsInfo.Text = Lang.T($"{systems.Count} système(s) sur {gateway.Host}");
            // Le système filtre les passerelles présentées : on rafraîchit.
            _ = RefreshGatewaysAsync();
        }
        catch (Exception ex)
        {
            if (_listing != cts) return;                   // un autre échange a déjà pris la main
            _systemsInfo.Text = "";
            // Clearing it lets focus loss or a new selection retry the same gateway, not only
            // Refresh.
            _listedGateway = null;
            ShowError(Lang.T($"Découverte impossible sur {gateway.Host} : {DiscoveryReason(ex, cts)} Le système peut être saisi à la main, ou « Actualiser » pour réessayer."));
        }
        finally { if (_listing == cts) _refresh.IsEnabled = true; }
    }

    async Task RefreshGatewaysAsync()
    {
        var system = (_system.Text ?? "").Trim();
        // Does nothing without a callback, with an empty system, or for the system already
        // queried.
        if (_listGateways is null || system.Length == 0 || system == _gatewaysOf) return;
        if (SelectedGateway() is not { } current) return;
        // Set before the await, so parallel triggers for the same system skip.
        _gatewaysOf = system;
        try
        {
            IReadOnlyList<GatewayOption> found;
            Uri? start;
            // A separate 20 s budget, independent of the discovery budget.
            using (var cts = new System.Threading.CancellationTokenSource(TimeSpan.FromSeconds(20)))
            {
                found = await _listGateways(current, system, cts.Token);
                // An empty answer, or a system changed during the wait, leaves the list untouched.
                // _gatewaysOf stays set, so that system is not asked again.
                if (found.Count == 0 || (_system.Text ?? "").Trim() != system) return;
                // Read again after the await, because the user may have changed the gateway
                // meanwhile.
                start = SelectedGateway();
                // La découverte d'abord, puis les passerelles statiques qu'elle n'a pas renvoyées.
                _gateways = found.Concat(_request.Gateways.Where(g => found.All(f => f.Uri != g.Uri))).ToList();
                // The current gateway is kept if the merged list contains its Uri.
                var keep = _gateways.FirstOrDefault(g => g.Uri == start);
                // Marks the current gateway as already listed, so refilling the combo does not
                // start a new discovery of it.
                _listedGateway = start;
                _gateway.ItemsSource = _gateways.Select(g => g.ToString()).ToList();
                if (keep is not null) { _gateway.SelectedItem = keep.ToString(); _gateway.Text = keep.ToString(); }
            }
        }
        catch (Exception ex) when (ex is OperationCanceledException or TimeoutException
            or System.IO.IOException or System.Net.WebSockets.WebSocketException or WeltenoException)
        { _gatewaysOf = null; }                            // silencieux : la liste statique reste
    }

    /// <summary>
    /// Loops until a call returns or the filter lets an exception through. Three IOExceptions in a
    /// row mean three calls, with the third exception thrown. A TimeoutException on the first call
    /// is thrown at once.
    /// </summary>
    async Task<IReadOnlyList<string>> DiscoverWithRetriesAsync(Uri gateway, System.Threading.CancellationTokenSource cts)
    {
        for (int attempt = 1; ; attempt++)
        {
            try { return await _listSystems!(gateway, cts.Token); }
            catch (Exception ex) when (attempt < DiscoveryAttempts
                && !cts.IsCancellationRequested
                && ex is not OperationCanceledException and not TimeoutException)
            {
                // Échec sans rapport avec le délai : nouvelle tentative.
            }
        }
    }

    /// <summary>
    /// An OperationCanceledException counts as the budget running out only when this discovery's
    /// own source was cancelled. Any other exception message gets exactly one final period:
    /// "Refused" and "Refused." both give "Refused.".
    /// </summary>
    static string DiscoveryReason(Exception ex, System.Threading.CancellationTokenSource cts) => ex switch
    {
        OperationCanceledException when cts.IsCancellationRequested => Lang.T($"aucune réponse en {DiscoveryBudgetSeconds} s."),
        OperationCanceledException => Lang.T("le serveur a fermé la connexion avant de répondre."),
        TimeoutException => Lang.T("le serveur n'a pas répondu à temps."),
        _ => ex.Message.TrimEnd('.') + ".",
    };

    /// <summary>
    /// Checks run in order: the gateway first, then the three required fields. Either failure shows
    /// a message and keeps the window open.
    /// </summary>
    void Submit()
    {
        var gateway = SelectedGateway();
        var system = (_system.Text ?? "").Trim();
        // The user name is trimmed and the password is kept as typed.
        string user = (_user.Text ?? "").Trim(), password = _password.Text ?? "";
        if (gateway is null)
        { _error.Text = Lang.T("Adresse de gateway invalide (wss://hôte:port attendu)."); _error.IsVisible = true; return; }
        // Une case vide n'a aucune chance d'aboutir.
        if (user.Length == 0 || password.Length == 0 || system.Length == 0)
        { _error.Text = Lang.T("Système, utilisateur et mot de passe sont requis."); _error.IsVisible = true; return; }

        // Saving is asked for only when the box is checked and a vault exists.
        var save = _remember.IsChecked == true && _request.VaultAvailable;
        // The password is placed in SavedLogin even when save is false.
        Result = new LoginResult(true, _forgetRequested,
            new SavedLogin(gateway.ToString(), system, user, password, _autoConnect.IsChecked == true), save);
        // The password box is emptied before closing.
        _password.Text = "";
        Close();
    }
}

/// <summary>Bandeau des avertissements diffusés par Welteno en haut de fenêtre.</summary>
public sealed class NoticesView : Border
{
    readonly StackPanel _lines = new() { Spacing = 2 };
    /// <summary>
    /// Ordered oldest first, each text present once with its repeat count.
    /// </summary>
    readonly List<(string Text, int Count)> _notices = new();

    /// <param name="withErrors">
    /// Vrai pour le bandeau qui suit aussi <see cref="Host.HostController.ErrorRaised"/>.
    /// </param>
    public NoticesView(Host.HostController host, bool withErrors = false)
    {
        Background = Ui.Brush("#13233a");
        BorderBrush = Ui.Brush("#2a4a73");
        BorderThickness = new Avalonia.Thickness(0, 1, 0, 0);
        Padding = new Avalonia.Thickness(10, 4);
        IsVisible = false;
        var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
        grid.Children.Add(_lines);
        // Dismissing clears every message along with its count.
        var dismiss = Ui.Btn("✕", Lang.T("Masquer"), () => { _notices.Clear(); Refresh(); });
        Grid.SetColumn(dismiss, 1);
        grid.Children.Add(dismiss);
        Child = grid;
        // Errors reach the banner only when withErrors is true. Notices always do.
        if (withErrors) host.ErrorRaised += Add;
        host.NoticeRaised += Add;
    }

    void Refresh()
    {
        _lines.Children.Clear();
        // A repeated message shows its count, for example "Lost link (×3)".
        foreach (var (line, count) in _notices)
            _lines.Children.Add(new TextBlock { Text = count > 1 ? $"{line} (×{count})" : line,
                Foreground = Ui.Brush("#cfe3ff"), FontSize = 11, TextWrapping = Avalonia.Media.TextWrapping.Wrap });
        // The banner is visible only while at least one message remains.
        IsVisible = _notices.Count > 0;
    }

    void Add(string message)
    {
        // Un message répété ne remplit pas la bande : compteur + passage en dernier, quatre lignes au plus.
        int i = _notices.FindIndex(n => n.Text == message);
        // With [A×1, B×1], adding A gives [B×1, A×2]. A fifth distinct message removes the oldest
        // one.
        int count = i >= 0 ? _notices[i].Count + 1 : 1;
        if (i >= 0) _notices.RemoveAt(i);
        _notices.Add((message, count));
        while (_notices.Count > 4) _notices.RemoveAt(0);
        Refresh();
    }
}
