using Welteno.Protocol;
using Welteno.Recorder.Storage;
using static Welteno.Protocol.Lang;

namespace Welteno.Host;

/// <summary>
/// Mise à jour de l'application : vérifie le manifeste, télécharge et contrôle (SHA-256),
/// prévient — et, en mode automatique, met le paquet en attente pour le prochain démarrage.
/// </summary>
public sealed class UpdateCoordinator
{
    private static readonly TimeSpan UpdateStartDelay = TimeSpan.FromSeconds(8);

    private readonly LocalStore _store;
    private readonly ILogSink _log;
    private readonly Action<Action> _ui;
    private readonly Func<Func<Task>, Task> _guard;
    private readonly Action<string> _notice;

    private const string UpdateModeKey = "update.mode";

    private UpdateOffer? _offer;
    private int _checking;

    public bool UpdateChecksEnabled { get; set; } = true;

    internal UpdateCoordinator(LocalStore store, ILogSink log, Action<Action> ui, Func<Func<Task>, Task> guard, Action<string> notice)
    {
        _store = store;
        _log = log;
        _ui = ui;
        _guard = guard;
        _notice = notice;
    }

    /// <summary>Usine du service de mise à jour ; null = service par défaut.</summary>
    public Func<string, UpdateService>? UpdateServiceFactory { get; set; }

    /// <summary>Offre en attente ; null si on est à jour ou pas encore vérifié.</summary>
    public UpdateOffer? AvailableUpdate => _offer;

    /// <summary>Le binaire téléchargé prêt : on ferme, pose le remplaçant et relance.</summary>
    public event Action<string>? InstallRequested;

    /// <summary>L'offre ou le mode a changé : l'UI se reconstruit.</summary>
    public event Action? UpdateChanged;

    /// <summary>Offre trouvée ; path = fichier téléchargé et contrôlé, null = rien de téléchargé, prévenir seulement.</summary>
    public event Action<UpdateOffer, string?>? UpdatePrompt;

    /// <summary>Relance sur le binaire téléchargé — appelé depuis le thread UI.</summary>
    public void RestartForUpdate(string downloadedPath) => InstallRequested?.Invoke(downloadedPath);

    /// <summary>
    /// An absent or unrecognised stored value falls back to Auto, so UpdateMode always returns one
    /// of the UpdateModes values.
    /// </summary>
    public string UpdateMode => _store.Get(UpdateModeKey) is { } mode && UpdateModes.All.Any(m => m.Mode == mode) ? mode : UpdateModes.Auto;

    public void SaveUpdateSettings(string mode)
    {
        // Only modes listed in UpdateModes.All may be stored; anything else is rejected before the
        // store is touched.
        if (UpdateModes.All.All(m => m.Mode != mode)) throw new ArgumentException(T("Mode de mise à jour inconnu."));
        _store.Set(UpdateModeKey, mode);
        // The pending offer is dropped so the UI no longer shows an offer found under the previous
        // mode.
        _offer = null;
        UpdateChanged?.Invoke();
    }

    public void CheckForUpdates(bool manual = true) => _ = _guard(() => CheckForUpdatesAsync(manual));

    public void InstallUpdate() => _ = _guard(InstallUpdateAsync);

    /// <summary>Prépare une mise à jour en attente, puis vérifie en arrière-plan après un court délai, sauf si désactivé.</summary>
    internal void ScheduleUpdateCheck()
    {
        // A pending package is prepared even when checks are disabled or the mode is Off; only the
        // network check below depends on them.
        UpdateService.ReadyPending(AppConfig.DataDirectory, AppInfo.Version);
        if (!UpdateChecksEnabled || UpdateMode == UpdateModes.Off) return;
        _ = Task.Run(async () =>
        {
            await Task.Delay(UpdateStartDelay);
            await _guard(() => CheckForUpdatesAsync(false));
        });
    }

    private UpdateService NewUpdateService() => UpdateServiceFactory?.Invoke(AppConfig.DataDirectory)
        ?? new UpdateService(AppInfo.Version, UpdateService.CurrentPlatform(), AppConfig.DataDirectory);

    public async Task CheckForUpdatesAsync(bool manual)
    {
        // Only one check runs at a time; a call made while another is in progress returns at once
        // without checking.
        if (Interlocked.Exchange(ref _checking, 1) == 1) return;
        try
        {
            try
            {
                if (!UpdateChecksEnabled) return;
                using var service = NewUpdateService();
                var manifest = UpdateTrust.EditionManifestUrl;
                var channel = UpdateTrust.Channel;
                var offer = await service.CheckAsync(manifest, channel: channel);

                // _offer is written on the UI thread and set even when null, so an earlier offer
                // is cleared once up to date.
                _ui(() => { _offer = offer; UpdateChanged?.Invoke(); });
                if (offer is null)
                {
                    if (manual) _ui(() => _notice(T($"{"Squirrel X"} est à jour (version {AppInfo.Version}).")));
                    return;
                }

                // Only in Auto mode and when the package can be installed in place is it
                // downloaded now and saved as pending; otherwise the user is only told.
                if (UpdateMode == UpdateModes.Auto && SelfUpdate.CanInstall(offer.Package.File))
                {
                    var path = await service.DownloadAsync(offer);
                    service.SavePending(offer);
                    _ui(() =>
                    {
                        _notice(T($"Mise à jour {offer.Version} téléchargée et contrôlée (SHA-256) : elle s'installera au prochain démarrage."));
                        UpdatePrompt?.Invoke(offer, path);
                    });
                    return;
                }

                _ui(() =>
                {
                    _notice(T($"Mise à jour {offer.Version} disponible : Réglages, Mises à jour."));
                    UpdatePrompt?.Invoke(offer, null);
                });
            }
            catch (UpdateException ex)
            {
                _log.Log("warn", "mise à jour : " + ex.Message);
                // Background failures are only logged, except integrity failures, which are always
                // shown.
                if (manual || ex.Integrity) _ui(() => _notice(T($"Mise à jour : {ex.Message}")));
            }
        }
        finally
        {
            // Reset in finally so a failure or early return never leaves later checks blocked.
            Interlocked.Exchange(ref _checking, 0);
        }
    }

    private async Task InstallUpdateAsync()
    {
        // Captured once so a later change to _offer from the UI thread cannot swap the offer
        // mid-download.
        var offer = _offer;
        if (offer is null) return;
        try
        {
            using var service = NewUpdateService();
            var path = await service.DownloadAsync(offer);
            // When in-place install is impossible, the downloaded path is shown so the user can
            // install it by hand.
            if (SelfUpdate.CanInstall(offer.Package.File)) _ui(() => InstallRequested?.Invoke(path));
            else _ui(() => _notice(T($"Mise à jour {offer.Version} téléchargée et contrôlée : {path}. Ce dossier n'est pas modifiable sans droits administrateur (ou l'application ne tourne pas depuis un paquet) : installe-la à la main, par exemple avec le .deb ou en remplaçant le dossier.")));
        }
        catch (UpdateException ex)
        {
            _log.Log("warn", "mise à jour : " + ex.Message);
            _ui(() => _notice(T($"Mise à jour : {ex.Message}")));
        }
    }
}
