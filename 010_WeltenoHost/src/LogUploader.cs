using System.IO.Compression;
using System.Net.Http.Headers;
using System.Text.Json;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>Envoie automatiquement les journaux de surveillance à l'éditeur, avec l'accord de l'utilisateur.</summary>
/// <remarks>
/// L'envoi part dès que l'accord est donné, puis repart toutes les <see cref="Every"/>.
/// Un fichier n'est renvoyé que s'il a changé depuis le dernier envoi accepté. Un fichier
/// qui dépasse <see cref="MaxRawBytes"/> n'est envoyé que par sa fin.
/// </remarks>
public sealed class LogUploader : IDisposable
{
    public static readonly Uri DefaultEndpoint = new("https://squirrelx.example/journal");
    public static readonly TimeSpan Every = TimeSpan.FromMinutes(10);

    /// <summary>Clés du magasin local.</summary>
    public const string ConsentKey = "logs.upload", NameKey = "logs.upload.name",
        InstallKey = "logs.upload.install", SentKey = "logs.upload.sent";

    public const string Yes = "yes", No = "no";
    /// <summary>Rapport posé quand le premier démarrage échoue, envoyé avec les journaux
    /// tant qu'il a moins de <see cref="Days"/> jours.</summary>
    public const string StartupReport = "demarrage-erreur.txt";
    /// <summary>Fenêtre envoyée, en jours ; tailles maximales du fichier lu et de l'envoi compressé.</summary>
    public const int Days = 3, MaxRawBytes = 8 * 1024 * 1024, MaxSentBytes = 2 * 1024 * 1024;

    private readonly LocalStore _store;
    private readonly string _folder, _version;
    private readonly ILogSink _log;
    private readonly HttpClient _http;
    private readonly Uri _endpoint;
    private readonly Func<DateTime> _clock;
    private readonly SemaphoreSlim _busy = new(1, 1);
    private Timer? _timer;
    private bool _said, _failed, _disposed;

    /// <summary>Occurrence en cours ; remise à vide quand elle est libérée.</summary>
    public static LogUploader? Current { get; set; }

    public LogUploader(LocalStore store, string folder, ILogSink log,
        HttpMessageHandler? handler = null, Uri? endpoint = null, Func<DateTime>? clock = null,
        string? version = null)
    {
        _store = store;
        _folder = folder;
        _log = log;
        _endpoint = endpoint ?? DefaultEndpoint;
        _clock = clock ?? (() => DateTime.Now);
        _version = version ?? AppInfo.Version;
        // Zéro redirection suivie : une redirection vers un hôte tiers emporterait les
        // journaux hors du domaine que l'autorisation a nommé.
        var own = handler == null;
        handler ??= new SocketsHttpHandler { AllowAutoRedirect = false };
        // The client disposes the handler only when it built it here. A handler passed in stays
        // the caller's to dispose.
        _http = new(handler, own) { Timeout = TimeSpan.FromSeconds(30) };
        _http.DefaultRequestHeaders.UserAgent.ParseAdd("SquirrelX-Journal/" + _version);
    }

    /// <summary>Accord de l'utilisateur, nul tant qu'il n'a pas été posé.</summary>
    public bool? Consent => Read(ConsentKey) switch { Yes => true, No => false, _ => null };

    public string Name => Read(NameKey) ?? "";

    /// <summary>Nom d'une ligne, coupé à 40 caractères.</summary>
    public void SetName(string name)
    {
        var n = name.Trim();
        // Trimmed first, then cut. A 50-character name keeps its first 40 characters.
        _store.Set(NameKey, n.Length > 40 ? n[..40] : n);
    }

    /// <summary>Pose l'accord (ou le retire) avec le nom utilisé pour ce point de dialogue.
    /// L'accord lance tout de suite l'envoi des fichiers retenus, sans attendre le prochain
    /// cycle. <c>null</c> garde le nom déjà enregistré ; vide l'efface.</summary>
    public Task SetConsentAsync(bool consent, string? name = null)
    {
        // Read before the overwrite, so a withdrawal (was yes) can be told apart from a first
        // refusal, and only a withdrawal asks the server to delete.
        var was = Consent;
        _store.Set(ConsentKey, consent ? Yes : No);
        if (name != null) SetName(name);
        if (consent)
        {
            _log.Log("info", "journal : envoi automatique au développeur accepté");
            Start();
            return SendAsync(cancel: default, wait: true);
        }
        _log.Log("info", was == true ? "journal : envoi automatique retiré, suppression demandée au serveur"
            : "journal : envoi automatique refusé");
        _timer?.Dispose();
        _timer = null;
        // Des envois déjà acceptés peuvent exister : on demande leur effacement au service.
        return was == true ? ForgetAsync() : Task.CompletedTask;
    }

    public void Start()
    {
        if (_disposed || Consent != true || _timer != null) return;
        // Due time zero runs the first pass immediately. A second Start while the timer exists
        // does nothing, so ticks never double up.
        _timer = new Timer(_ => SendAsync(cancel: default), null, TimeSpan.Zero, Every);
    }

    /// <summary>Envoie ce qui a changé depuis le dernier envoi accepté ; renvoie le nombre
    /// de fichiers acceptés par le service. Un échec laisse les marques intactes : le fichier
    /// repart au prochain cycle. <paramref name="wait"/> attend une éventuelle passe en cours
    /// au lieu de céder (quand l'accord vient d'être donné).</summary>
    public async Task<int> SendAsync(CancellationToken cancel = default, bool wait = false)
    {
        if (_disposed || Consent != true) return 0;
        // Un seul envoi à la fois : le cycle et l'autorisation ne se marchent pas sur la marque.
        if (!await _busy.WaitAsync(wait ? Timeout.Infinite : 0, cancel).ConfigureAwait(false)) return 0;
        try
        {
            var sent = 0;
            var marks = Marks();
            var files = Candidates();
            foreach (var path in files)
            {
                var info = new FileInfo(path);
                // The mark is size and UTC write ticks, e.g. "5120:638000000000000000". A file is
                // resent only when either part differs from the stored mark.
                var mark = $"{info.Length}:{info.LastWriteTimeUtc.Ticks}";
                // A name with no stored mark yields null, which never equals a mark, so new files
                // always go out.
                if (marks.GetValueOrDefault(info.Name) == mark) continue;
                using var request = new HttpRequestMessage(HttpMethod.Post, _endpoint)
                {
                    Content = new ByteArrayContent(Compress(path)),
                };
                request.Content.Headers.ContentType = new MediaTypeHeaderValue("application/gzip");
                Describe(request);
                request.Headers.Add("x-sx-file", info.Name);
                using var response = await _http.SendAsync(request, cancel).ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    Failed($"réponse {(int)response.StatusCode} du serveur");
                    // Stopping at the first refusal keeps later files unmarked for the next cycle.
                    // Files already accepted in this pass still keep their marks below.
                    break;
                }
                marks[info.Name] = mark;
                sent++;
            }
            // The store is written only when at least one file was accepted, so a pass that fails
            // on its first file leaves the saved marks untouched.
            if (sent > 0)
            {
                // On ne garde que les lignes des fichiers encore présents.
                var names = files.Select(Path.GetFileName).ToHashSet();
                _store.Set(SentKey, JsonSerializer.Serialize(marks.Where(m => names.Contains(m.Key))
                    .ToDictionary(m => m.Key, m => m.Value)));
                // The failure flag clears only after an accepted upload, so the next failure logs
                // one new warning.
                _failed = false;
                if (!_said)
                {
                    _said = true;
                    _log.Log("info", "journal : envoyé au développeur (envoi automatique accepté, à retirer dans Réglages › Journal)");
                }
            }
            return sent;
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or OperationCanceledException
                                     or IOException or UnauthorizedAccessException or ObjectDisposedException
                                     or InvalidOperationException or System.Data.Common.DbException)
        {
            Failed(ex.Message);
            return 0;
        }
        finally
        {
            _busy.Release();
        }
    }

    /// <summary>Demande au serveur de supprimer tout ce que cette install a envoyé et, s'il
    /// le confirme, remet les marques locales à zéro. Sans install enregistrée, rien n'est
    /// demandé.</summary>
    public async Task ForgetAsync(CancellationToken cancel = default)
    {
        // The install id is created by Describe on the first request, so without it nothing was
        // ever sent and there is nothing to delete.
        if (_disposed || Read(InstallKey) == null) return;
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Delete, _endpoint);
            Describe(request);
            using var response = await _http.SendAsync(request, cancel).ConfigureAwait(false);
            if (response.IsSuccessStatusCode)
            {
                // Clearing the marks means a later consent resends every candidate file in full.
                _store.Set(SentKey, "{}");
                _log.Log("info", "journal : les journaux déjà envoyés sont supprimés du serveur");
            }
            else
            {
                _log.Log("warn", $"journal : suppression des journaux envoyés non confirmée (réponse {(int)response.StatusCode}) ; ils s'effacent d'eux-mêmes après 30 jours");
            }
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or OperationCanceledException
                                     or ObjectDisposedException or InvalidOperationException)
        {
            try { _log.Log("warn", "journal : suppression des journaux envoyés impossible (" + ex.Message + ") ; ils s'effacent d'eux-mêmes après 30 jours"); }
            catch (ObjectDisposedException) { }
        }
    }

    /// <summary>Fichiers retenus : le rapport de démarrage s'il existe encore, puis les
    /// journaux des trois derniers jours, du plus récent au plus ancien.</summary>
    public IReadOnlyList<string> Candidates()
    {
        var result = new List<string>();
        if (!Directory.Exists(_folder)) return result;
        var today = DateOnly.FromDateTime(_clock());
        var report = Path.Combine(_folder, StartupReport);
        // The report counts only while younger than Days. An older one is ignored but not deleted.
        if (File.Exists(report) && File.GetLastWriteTime(report) > _clock().AddDays(-Days))
            result.Add(report);
        // The pattern fixes eight characters after "app-", which [4..] strips before parsing. With
        // Days = 3 and today the 10th, files for the 8th, 9th and 10th qualify. Future dates are
        // excluded. Ordinal descending on yyyyMMdd puts the newest first.
        result.AddRange(Directory.EnumerateFiles(_folder, "app-????????.log")
            .Where(f => DateOnly.TryParseExact(Path.GetFileNameWithoutExtension(f)[4..], "yyyyMMdd", out var d)
                        && d > today.AddDays(-Days) && d <= today)
            .OrderByDescending(f => f, StringComparer.Ordinal));
        return result;
    }

    /// <summary>Gzip du fichier, sa fin seulement s'il pèse plus de <see cref="MaxRawBytes"/>
    /// avant compression ; au-delà de <see cref="MaxSentBytes"/> compressés, la fin gardée
    /// est réduite de moitié.</summary>
    public static byte[] Compress(string path)
    {
        // Sharing write and delete lets the application keep appending to, or rotating, the log
        // while it is read.
        using var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read | FileShare.Write | FileShare.Delete);
        var skip = MaxRawBytes;
        while (true)
        {
            // For a 20 MiB file the first pass starts at 12 MiB. A file smaller than skip is read
            // from the start.
            file.Position = Math.Max(0, file.Length - skip);
            using var result = new MemoryStream();
            using (var gzip = new GZipStream(result, CompressionLevel.Optimal, leaveOpen: true))
                file.CopyTo(gzip);
            // skip halves from 8 MiB down to a 64 KiB floor, giving at most eight passes. At the
            // floor the result is returned even if it still exceeds MaxSentBytes.
            if (result.Length <= MaxSentBytes || skip <= 64 * 1024)
                return result.ToArray();
            skip /= 2;
        }
    }

    private void Describe(HttpRequestMessage request)
    {
        // Identifiant d'install créé au premier envoi.
        var install = Read(InstallKey);
        // The id is stored before the header is added, so every later request, including deletion,
        // carries the same id.
        if (install == null) _store.Set(InstallKey, install = Guid.NewGuid().ToString("N"));
        request.Headers.Add("x-sx-install", install);
        request.Headers.Add("x-sx-version", _version);
        request.Headers.Add("x-sx-platform", UpdateService.CurrentPlatform());
        request.Headers.Add("x-sx-channel", AppInfo.IsDemo ? "demo" : "complet");
        // Nom vide : pas d'en-tête.
        if (Name.Length > 0)
            request.Headers.Add("x-sx-name", Uri.EscapeDataString(Name));
    }

    /// <summary>Marques des fichiers déjà envoyés.</summary>
    private Dictionary<string, string> Marks()
    {
        try
        {
            return JsonSerializer.Deserialize<Dictionary<string, string>>(Read(SentKey) ?? "{}") ?? [];
        }
        catch (JsonException)
        {
            return [];                      // marques perdues : au pire on renvoie un peu plus
        }
    }

    private string? Read(string key)
    {
        var value = _store.Get(key);
        // An empty stored value counts as absent. Consent then reads as unset, and an empty name
        // omits the header.
        return value is { Length: > 0 } ? value : null;
    }

    private void Failed(string why)
    {
        // Stays set until a successful pass clears it.
        if (_failed) return;                // une trace par série d'échecs
        _failed = true;
        // Le journal se ferme avec l'application : l'événement peut arriver trop tard pour
        // être écrit.
        try { _log.Log("warn", $"journal : envoi au développeur impossible ({why}), nouvel essai toutes les {Every.TotalMinutes:0} minutes"); }
        catch (ObjectDisposedException) { }
    }

    public void Dispose()
    {
        // Set first, so a timer callback or consent call racing with disposal returns before
        // sending.
        _disposed = true;
        _timer?.Dispose();
        _http.Dispose();
        if (ReferenceEquals(Current, this)) Current = null;
    }
}
