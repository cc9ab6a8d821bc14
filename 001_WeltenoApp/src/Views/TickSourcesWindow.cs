/*
 * Edits the tick-source settings held by HostController: a local folder, a remote address and an
 * access token. The remote address is either the built-in default server or a free field. The
 * constructor reads host.TickSources once to fill the controls. Nothing is written until Save
 * passes the folder, Address and a three-state token to SaveTickSources, and the window closes
 * only if that call does not throw. Test sends the current Address and token text to
 * TestRemoteTicksAsync without saving. The forget button and Save share _clearToken, so an empty
 * token field can mean either keep or erase.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using System.Threading.Tasks;

namespace Welteno.App.Views;

/// <summary>
/// Réglages des sources de ticks — dossier fourni par un autre logiciel, lecteur
/// HTTPS sur un autre ordinateur et jeton d'accès (chiffré par le trousseau du système).
/// </summary>
public sealed class TickSourcesWindow : Window
{
    private readonly HostController _host;
    private readonly TextBox _folder, _url, _token;
    private readonly ComboBox _server;
    private readonly TextBlock _message;
    /// <summary>
    /// Set only by the forget button and read by Save, to turn an empty token field into an erase
    /// request instead of a keep.
    /// </summary>
    private bool _clearToken;

    /// <summary>Page qui délivre la clé personnelle.</summary>
    private const string KeyPage = "https://keys.example/cle";

    /// <summary>Serveur proposé par défaut — le premier de la liste.</summary>
    public const string DefaultServer = "https://feed.example/api/v1";

    /// <summary>Dernière option de la liste — ouvre le champ d'adresse libre plus bas.
    /// Lu depuis <see cref="Lang"/> à l'exécution.</summary>
    private static string Other => Lang.T("Autre…");

    /// <summary>Adresse distante réellement enregistrée — l'adresse par défaut quand le
    /// premier serveur est choisi, sinon le champ.</summary>
    private string Address => _server.SelectedIndex == 0 ? DefaultServer : (_url.Text ?? "").Trim();

    public TickSourcesWindow(HostController host)
    {
        _host = host;
        Title = Lang.T("Sources DxFeed");
        Width = 480;
        // Hauteur naturelle : la fenêtre ne doit laisser aucun trou quand l'adresse
        // distante est repliée.
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        var s = host.TickSources;
        _folder = new TextBox { Text = s.Folder ?? "" };
        _server = new ComboBox { Name = "ticks-server", HorizontalAlignment = HorizontalAlignment.Stretch };
        _url = new TextBox { Name = "ticks-url", PlaceholderText = "https://…" };
        _token = new TextBox { PasswordChar = '•' };
        _message = new TextBlock { TextWrapping = TextWrapping.Wrap, FontSize = 11, IsVisible = false };

        var remote = (s.RemoteUrl ?? "").Trim();
        // presetColumn is true when no remote address is stored, or when the stored one equals
        // DefaultServer once trailing slashes are removed, ignoring case. For example, the default
        // address ending in one slash selects index 0 and hides the free field, leaving it empty.
        // Any other address selects index 1 and is shown in the field.
        var presetColumn = remote.Length == 0
            || string.Equals(remote.TrimEnd('/'), DefaultServer, System.StringComparison.OrdinalIgnoreCase);
        // Index 0 is always DefaultServer and index 1 the free-address option; SelectionChanged,
        // Address and the seeding below all rely on these two positions.
        _server.ItemsSource = new[] { DefaultServer, Other };
        _server.SelectedIndex = presetColumn ? 0 : 1;
        _url.Text = presetColumn ? "" : remote;
        _url.IsVisible = !presetColumn;
        _server.SelectionChanged += (_, _) =>
        {
            // Switching back to index 0 hides the field but keeps its text, and Address ignores
            // that text while index 0 is selected.
            _url.IsVisible = _server.SelectedIndex == 1;
            if (_url.IsVisible) _url.Focus();
        };
        _token.PlaceholderText = s.HasToken
            ? Lang.T("Jeton mémorisé (laisser vide pour le garder)")
            : Lang.T("Jeton");
        // Without a system vault the token cannot be typed, so Save then receives null, or an
        // empty string after forget.
        _token.IsEnabled = s.VaultAvailable;

        // Only marks the token for erasure, and nothing changes in the host until Save. A token
        // typed afterwards still wins, because Save checks the field text before _clearToken.
        var forget = Ui.Btn(Lang.T("Oublier le jeton"), Lang.T("Efface le jeton mémorisé"), () =>
        {
            _clearToken = true;
            _token.Text = "";
            _token.PlaceholderText = Lang.T("Jeton");
            Say(Lang.T("Le jeton sera effacé à l'enregistrement."), false);
        });
        // Forget is offered only when a token is already stored.
        forget.IsEnabled = s.HasToken;

        // Essai réseau non bloquant : rien n'est enregistré.
        var test = Ui.Btn(Lang.T("Tester"), Lang.T("Interroge l'adresse sans rien modifier"), () => _ = TestAsync());
        var save = Ui.Btn(Lang.T("Enregistrer"), null, Save);
        // IsDefault makes Enter trigger Save.
        save.IsDefault = true;
        // The star middle column pushes forget and test to the left edge, and cancel and save,
        // placed in column 2, to the right.
        var actions = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto") };
        actions.Children.Add(Ui.Row(forget, test));
        var rightActions = Ui.Row(Ui.Btn(Lang.T("Annuler"), null, Close), save);
        Grid.SetColumn(rightActions, 2);
        actions.Children.Add(rightActions);
        KeyDown += (_, e) =>
        {
            if (e.Key == Avalonia.Input.Key.Escape) Close();
        };

        Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(18),
            Spacing = 6,
            Children =
            {
            // Rappel du cadre — Welteno d'abord, DxFeed en complément.
            new TextBlock
            {
                Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap,
                Text = Lang.T(
                    "Welteno reste la source principale. DxFeed complète ce que Welteno " +
                    "ne fournit pas et prend le relais s'il décroche, avec environ une minute de " +
                    "retard et sans carnet d'ordres."),
            },

            // ── Dossier local ──
            Ui.Label(Lang.T("Dossier de ticks sur cette machine"), Ui.Dim, 12),
            _folder,

            // ── Lecteur distant — autre ordinateur sur le réseau ──
            Ui.Label(Lang.T("Adresse distante (HTTPS, lecture seule)"), Ui.Dim, 12),
            _server,
            _url,

            Ui.Label(Lang.T("Jeton d'accès"), Ui.Dim, 12),
            _token,
            new TextBlock
            {
                Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap,
                Text = Lang.T(
                    "Pas encore de clé ? Ouvre la page « Ma clé », connecte-toi avec " +
                    "l'e-mail avec lequel tu as été invité, copie la clé affichée et " +
                    "colle-la dans « Jeton d'accès ». L'adresse distante est déjà choisie " +
                    "ci-dessus : clique sur Tester, puis sur Enregistrer."),
            },
            Ui.Btn(Lang.T("Obtenir ma clé…"),
                   Lang.T("Ouvre la page qui délivre ta clé personnelle, dans ton navigateur"),
                   () =>
                   {
                       // The launch is not awaited, and nothing opens if the window has no top
                       // level.
                       var top = GetTopLevel(this);
                       if (top is not null)
                           _ = top.Launcher.LaunchUriAsync(new System.Uri(KeyPage));
                   }),
            new TextBlock
            {
                Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap,
                Text = s.VaultAvailable
                    ? Lang.T("Le jeton est chiffré par le trousseau du système. Le dossier est préféré à l'adresse distante. Effet à la prochaine connexion.")
                    : Lang.T("Aucun trousseau système disponible : le jeton ne peut pas être mémorisé, l'accès distant reste inactif."),
            },
            _message,
            actions,
            },
        };
    }

    /// <summary>
    /// Replaces the previous message in the shared line, picks its style from error and makes the
    /// line visible.
    /// </summary>
    private void Say(string text, bool error)
    {
        _message.Text = text;
        _message.Foreground = error ? Ui.Brush("#ef5350") : Ui.Dim;
        _message.IsVisible = true;
    }

    private async Task TestAsync()
    {
        Say(Lang.T("Essai en cours…"), false);
        // The awaited result text replaces the in-progress message. The token is sent as typed,
        // even when empty, together with a fixed symbol and the default cancellation token, so the
        // test cannot be cancelled from here.
        Say(await _host.TestRemoteTicksAsync(Address, _token.Text, "NQ", default), false);
    }

    private void Save()
    {
        try
        {
            // There are three cases. Typed text is sent as the new token. An empty field after
            // forget sends an empty string. An empty field otherwise sends null, which matches the
            // placeholder saying an empty field keeps the stored token.
            string token = _token.Text is { Length: > 0 } t ? t : _clearToken ? "" : null;
            // The folder is trimmed, with null read as empty, and Address already turns index 0
            // into DefaultServer.
            _host.SaveTickSources((_folder.Text ?? "").Trim(), Address, token);
            Close();
        }
        catch (System.Exception error) when (error is System.ArgumentException or System.InvalidOperationException)
        {
            // Only ArgumentException and InvalidOperationException are shown here, in error style,
            // and the window stays open so the input can be corrected; other exceptions propagate.
            Say(error.Message, true);
        }
    }
}
