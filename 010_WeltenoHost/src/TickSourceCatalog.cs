using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>Sources d'historique de ticks du terminal : dossier local, serveur distant DxFeed et copies locales chiffrées, avec le contrôle d'accessibilité et le test de la page Paramètres.</summary>
public sealed partial class TickSourceCatalog
{
    const string TicksFolderKey = "ticks.folder";
    const string TicksUrlKey = "ticks.remote.url";

    readonly LocalStore _store;
    readonly AppConfig _config;
    readonly CredentialVault _vault;
    readonly ILogSink _log;
    readonly Action<Action> _ui;
    readonly Action<string> _notice;
    readonly Action _statusChanged;
    WeltenoSessionStore? _weltenoSessions;
    /// <summary>
    /// MinValue makes the first CheckDxFeed call always run.
    /// </summary>
    DateTime _dxFeedChecked = DateTime.MinValue;

    internal TickSourceCatalog(LocalStore store, AppConfig config, CredentialVault vault, ILogSink log, Action<Action> ui, Action<string> notice, Action statusChanged)
    {
        _store = store;
        _config = config;
        _vault = vault;
        _log = log;
        _ui = ui;
        _notice = notice;
        _statusChanged = statusChanged;
    }

    /// <summary>Dossier des copies locales des séances.</summary>
    internal static string TickCopiesFolder => Path.Combine(AppConfig.DataDirectory, "dxfeed");

    /// <summary>Source d'un produit complétée, là où elle manque, par celle du contrat taille normale correspondant. Null si aucune des deux n'existe.</summary>
    internal async Task<ITickSource?> FallbackSourceAsync(string product, CancellationToken ct)
    {
        // The product's own sessions are looked up first so a full-size source only fills gaps.
        var own = await OwnTickSourceAsync(product, ct);
        var full = InstrumentSpec.FullSizeOf(product);
        // Products without a full-size counterpart get only their own source, which may be null.
        if (full is null) return own;
        var fullSource = await OwnTickSourceAsync(full, ct);
        if (fullSource is null) return own;
        _log.Log("info", own is null
            ? $"complément {product} : pas de séances DxFeed {product}, celles du {full} sont prises (mêmes prix, volumes du {full})"
            : $"complément {product} : séances DxFeed {product}, complétées par celles du {full} là où elles manquent");
        // own may be null here; the combined source then serves only the full-size sessions.
        return new CompletedTickSource(own, fullSource, full);
    }

    /// <summary>Enveloppe une source de copies locales, chiffrées quand le coffre dispose d'un protecteur.</summary>
    internal static CachedTickSource Kept(ITickSource remote, CredentialVault vault, ILogSink log)
    {
        // Without a protector, copies are stored unencrypted.
        var protector = vault.Protector;
        return new CachedTickSource(remote, TickCopiesFolder, null, log,
            protector is not null ? new TickCopyCipher(protector.Protect, protector.Unprotect) : null);
    }

    /// <summary>Séances enregistrées depuis Welteno, dans le dossier des copies locales ; créé au premier accès.</summary>
    public WeltenoSessionStore WeltenoSessions
    {
        get
        {
            // Lazily created once and then reused; not guarded against concurrent first access.
            if (_weltenoSessions is null)
            {
                var protector = _vault.Protector;
                _weltenoSessions = new WeltenoSessionStore(TickCopiesFolder,
                    protector is not null ? new TickCopyCipher(protector.Protect, protector.Unprotect) : null, _log, null);
            }
            return _weltenoSessions;
        }
    }

    /// <summary>Dernier contrôle du local et du distant (null : pas encore fait, ou rien à contrôler).</summary>
    public bool? DxFeedReachable { get; private set; }

    /// <summary>Contrôle en tâche de fond l'accès au dossier local puis au serveur distant, au plus une fois par minute sauf si forcé.</summary>
    public void CheckDxFeed(bool force = false)
    {
        var now = DateTime.UtcNow;
        if (!force && now - _dxFeedChecked < TimeSpan.FromMinutes(1)) return;
        // The timestamp is set before the check runs, so a failing check still waits a minute
        // before retrying.
        _dxFeedChecked = now;
        var settings = TickSources;
        // The token is only read from the vault when a remote address is configured.
        var token = settings.RemoteUrl is null ? null : _vault.LoadTicksToken();
        // ni dossier ni jeton : rien à contrôler
        if (settings.Folder is null && token is null) { DxFeedReachable = null; return; }
        _ = Task.Run(async () =>
        {
            var reachable = false;
            try
            {
                // The remote server is only tried when the local folder has no NQ days; a usable
                // folder counts as reachable on its own.
                if (settings.Folder is { } folder && new LocalTickFiles(folder).Days("NQ").Any())
                    reachable = true;
                else if (settings.RemoteUrl is { } url && token is not null)
                    using (var remote = new RemoteTickSource(url, token))
                        reachable = (await remote.DaysAsync("NQ")).Count > 0;
            }
            catch (Exception ex) when (ex is IOException or HttpRequestException or InvalidDataException or UnauthorizedAccessException or TaskCanceledException)
            {
                // Listed failures only count as unreachable; any other exception ends the task
                // without updating the status.
                _log.Log("warn", "source DxFeed : " + ex.Message);
            }
            // The result is published on the UI thread so the status handler sees a consistent
            // value.
            _ui(() => { DxFeedReachable = reachable; _statusChanged(); });
        });
    }

    /// <summary>Sources d'historique de ticks configurées dans les paramètres. Le jeton habite le coffre, pas les réglages : on signale seulement son existence.</summary>
    public TickSourceSettings TickSources => AppInfo.IsDemo
        ? new TickSourceSettings(null, null, false, _vault.IsAvailable)
        : new TickSourceSettings(
            _store.Get(TicksFolderKey) is { Length: > 0 } folder ? folder : _config.LocalTicksFolder,
            _store.Get(TicksUrlKey) is { Length: > 0 } url ? url : null,
            _vault.LoadTicksToken() is not null,
            _vault.IsAvailable);

    /// <summary>Enregistre les réglages ; <paramref name="token"/> non null remplace le jeton du coffre (chaîne vide = effacé). Une adresse invalide est refusée.</summary>
    /// <exception cref="ArgumentException">L'adresse est refusée par RemoteTickSource.ValidateUrl.</exception>
    /// <exception cref="InvalidOperationException">Version de démonstration.</exception>
    public void SaveTickSources(string? folder, string? remoteUrl, string? token)
    {
        // The demo version has no tick sources, and TickSources always reports none there.
        if (AppInfo.IsDemo) throw new InvalidOperationException(Lang.T("Sources DxFeed absentes de la version de démonstration."));
        // An empty address skips validation and clears the stored address.
        if (remoteUrl is { Length: > 0 } && RemoteTickSource.ValidateUrl(remoteUrl) is { } problem) throw new ArgumentException(problem);
        // Null is stored as an empty string, which TickSources reads back as "not set" (falling
        // back to the configured folder).
        _store.Set(TicksFolderKey, folder ?? "");
        _store.Set(TicksUrlKey, remoteUrl ?? "");
        // Null leaves the vault untouched; an empty string erases the token.
        if (token is { Length: 0 }) _vault.ClearTicksToken();
        else if (token is not null) _vault.SaveTicksToken(token);
    }

    /// <summary>Problème de la source locale, ou null : erreur de réglage, ou dossier configuré introuvable (jamais créé en silence). Sans dossier, rien à signaler.</summary>
    public static string? LocalSourceProblem(string? folder, string? settingsProblem)
        => settingsProblem is not null ? Lang.T($"Historique local : {settingsProblem}")
        : folder is null || Directory.Exists(folder) ? null
        : Lang.T($"Historique local : dossier introuvable ({folder}). Welteno reste la source, sans complément DxFeed.");

    /// <summary>Essai non enregistré d'adresse et de jeton. Sans jeton saisi, celui du coffre sert, sans être réaffiché.</summary>
    public async Task<string> TestRemoteTicksAsync(string url, string? token, string product, CancellationToken ct = default)
    {
        // An empty entry also falls back to the vault token.
        token = !string.IsNullOrEmpty(token) ? token : _vault.LoadTicksToken();
        var problem = RemoteTickSource.ValidateUrl(url);
        if (problem is not null) return problem;
        if (token is null) return Lang.T("Jeton manquant.");
        try
        {
            using var t = new RemoteTickSource(url, token);
            var days = await t.DaysAsync(product, ct);
            // days[^1] is taken as the most recent session, assuming the list comes back in date
            // order.
            return days.Count > 0
                ? Lang.T($"Connexion correcte : {days.Count} séances {product}, dernière le {days[^1]:dd/MM/yyyy}.")
                : Lang.T($"Connexion correcte, aucune séance {product}.");
        }
        catch (Exception ex) when (ex is not OperationCanceledException) { return ex.Message; }
    }
}
