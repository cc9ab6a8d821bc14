/*
 * Builds the update settings block and keeps it in step with HostController. The frequency list
 * comes from UpdateModes.All, and Mode maps the selection back to its serialized value. A manual
 * check saves that mode before asking the host to check. Each UpdateChanged event runs Refresh to
 * show or hide the install button and update the status line, and the handler is removed when the
 * section leaves the visual tree.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;
using System.Linq;

namespace Welteno.App.Views;

/// <summary>
/// Section « Mises à jour » de l'écran Réglages — version installée, fréquence de
/// vérification, « Installer et redémarrer », vérification manuelle, journal.
/// </summary>
public sealed class UpdateSection : StackPanel
{
    private readonly HostController _host;
    private readonly ComboBox _mode;
    private readonly TextBlock _status;
    private readonly Button _install;

    public UpdateSection(HostController host)
    {
        _host = host;
        Spacing = 4;
        _mode = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, Name = "update-mode" };
        _mode.ItemsSource = UpdateModes.All.Select(m => m.Label).ToList();
        // If the host's mode matches no entry, FindIndex returns -1 and Math.Max turns it into 0,
        // so the first mode is selected.
        _mode.SelectedIndex = System.Math.Max(0, System.Array.FindIndex(
            UpdateModes.All, m => m.Mode == host.UpdateMode));
        _status = new TextBlock { TextWrapping = TextWrapping.Wrap, FontSize = 11, Foreground = Ui.Dim };

        _install = Ui.Btn(Lang.T("Installer et redémarrer"),
            Lang.T("Télécharge le paquet, contrôle son empreinte SHA-256, ferme l'application proprement puis lance l'installateur"),
            host.InstallUpdate);
        var check = Ui.Btn(Lang.T("Vérifier maintenant"), Lang.T("Interroge le serveur des mises à jour"), () =>
        {
            // The chosen mode is saved first; if the host rejects it with ArgumentException, the
            // message is shown and no check starts.
            try { host.SaveUpdateSettings(Mode); }
            catch (System.ArgumentException error) { _status.Text = error.Message; return; }
            _status.Text = Lang.T("Vérification en cours…");
            host.CheckForUpdates(manual: true);
        });
        var log = Ui.Btn(Lang.T("Journal des versions…"), null, () =>
        {
            var window = new ChangelogWindow();
            // The changelog opens owned by the enclosing window when there is one, and otherwise
            // as a standalone window.
            if (TopLevel.GetTopLevel(this) is Window owner) window.Show(owner);
            else window.Show();
        });

        Children.Add(Ui.Label(Lang.T($"Version installée : {AppInfo.Version}"), Ui.Text, 12));
        Children.Add(Ui.Label(Lang.T("Mises à jour"), Ui.Dim, 12));
        Children.Add(_mode);
        Children.Add(Ui.Row(check, _install, log));
        Children.Add(_status);

        host.UpdateChanged += Refresh;
        // Unsubscribing on detach stops the host's event from keeping this section alive and
        // calling Refresh after it is removed.
        DetachedFromVisualTree += (_, _) => host.UpdateChanged -= Refresh;
        Refresh();
    }

    /// <summary>Fréquence choisie (valeur sérialisée).</summary>
    public string Mode => UpdateModes.All[System.Math.Max(0, _mode.SelectedIndex)].Mode;

    private void Refresh()
    {
        var offer = _host.AvailableUpdate;
        // The install button is visible only while the host has an offer.
        _install.IsVisible = offer is not null;
        if (offer is null)
        {
            // Ne pas écraser le message d'erreur de la dernière vérification.
            if (_status.Text == Lang.T("Vérification en cours…")) _status.Text = Lang.T("Squirrel X est à jour.");
            return;
        }
        // Trim removes the trailing space left when the offer has no notes.
        _status.Text = Lang.T($"Version {offer.Version} disponible. {offer.Notes}").Trim();
    }
}
