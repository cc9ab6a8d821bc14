using System.Net;
using System.Security.Cryptography;
using System.Text.Json;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Mises à jour signées de l'application. Le manifeste est vérifié par une signature ECDSA P-256 dont la clé publique est intégrée à l'application.
/// Le paquet voyage sur HTTPS, avec sa taille et son empreinte annoncées. Il est téléchargé dans un fichier <c>.part</c>, qui n'est promu qu'après contrôle complet.
/// Aucune redirection n'est suivie.
/// </summary>
public sealed class UpdateService : IDisposable
{
    /// <summary>Plafond de lecture du manifeste.</summary>
    public const long MaxManifestBytes = 256 * 1024;
    /// <summary>Plafond de la signature détachée <c>latest.json.sig</c>.</summary>
    public const long MaxSignatureBytes = 1024;
    /// <summary>Plafond d'un paquet.</summary>
    public const long MaxPackageBytes = 600L * 1024 * 1024;

    private readonly HttpClient _http;
    private readonly string _dataDirectory;
    private readonly string _directory;
    private readonly string _publicKey;

    /// <param name="handler"><see cref="HttpMessageHandler"/> de test ; par défaut, aucune redirection n'est suivie.</param>
    /// <param name="publicKeyPem">Clé de signature de test : en production l'ancre intégrée à l'application est utilisée.</param>
    public UpdateService(string currentVersion, string platform, string directory, HttpMessageHandler? handler = null, string? publicKeyPem = null)
    {
        // An unreadable current version becomes 0.0.0, so any valid manifest version counts as
        // newer.
        CurrentVersion = ParseVersion(currentVersion) ?? new Version(0, 0, 0);
        Platform = platform;
        _publicKey = publicKeyPem ?? UpdateTrust.PublicKeyPem;
        _dataDirectory = directory;
        _directory = Path.Combine(directory, "updates");
        // Decompression is off so the bytes counted and hashed are exactly the bytes served. The
        // size and SHA-256 checks then apply to the raw package.
        var inner = handler ?? new SocketsHttpHandler { AllowAutoRedirect = false, AutomaticDecompression = DecompressionMethods.None };
        // The handler is disposed with the client only when this class created it. A handler
        // supplied by the caller stays the caller's to dispose.
        _http = new HttpClient(inner, disposeHandler: handler is null) { Timeout = TimeSpan.FromMinutes(10) };
        _http.DefaultRequestHeaders.UserAgent.ParseAdd("SquirrelX-Updater/" + CurrentVersion);
    }

    public Version CurrentVersion { get; }
    public string Platform { get; }

    /// <summary>Identifiant de plate-forme utilisé sur le serveur : <c>win-x64</c>, <c>osx-arm64</c>…</summary>
    public static string CurrentPlatform()
    {
        // Any architecture other than Arm64, x86 included, is reported as x64.
        var arch = System.Runtime.InteropServices.RuntimeInformation.OSArchitecture == System.Runtime.InteropServices.Architecture.Arm64 ? "arm64" : "x64";
        // Every operating system that is neither Windows nor macOS is reported as linux.
        var os = OperatingSystem.IsWindows() ? "win" : OperatingSystem.IsMacOS() ? "osx" : "linux";
        return os + "-" + arch;
    }

    /// <summary>"0.6.10+7142acc" se lit "0.6.10".</summary>
    public static Version? ParseVersion(string? text)
    {
        if (string.IsNullOrWhiteSpace(text)) return null;
        // Leading 'v', build metadata and pre-release tags are dropped. For example,
        // "v1.4.2-beta+abc" becomes "1.4.2".
        var core = text.Trim().TrimStart('v').Split('+', '-')[0];
        return Version.TryParse(core, out var version) ? version : null;
    }

    public static bool IsHttps(string url) =>
        Uri.TryCreate(url, UriKind.Absolute, out var uri) && uri.Scheme == Uri.UriSchemeHttps && uri.UserInfo.Length == 0;

    /// <summary>Interroge le manifeste et retourne l'offre s'il signale une version plus récente pour cette plate-forme.</summary>
    /// <exception cref="UpdateException">Adresse non HTTPS, manifeste illisible, version invalide, signature absente ou invalide.</exception>
    public async Task<UpdateOffer?> CheckAsync(string manifestUrl, CancellationToken ct = default, string channel = "release")
    {
        if (!IsHttps(manifestUrl)) throw new UpdateException(Lang.T("L'adresse des mises à jour doit être en HTTPS."));
        var url = new Uri(manifestUrl);
        var manifest = await GetBytesAsync(url, MaxManifestBytes, ct);
        // La signature est cherchée même quand la version n'a pas bougé : un manifeste sans signature est refusé.
        byte[] signature;
        try { signature = await GetBytesAsync(new Uri(url.AbsoluteUri + ".sig"), MaxSignatureBytes, ct); }
        catch (UpdateException e) { throw new UpdateException(Lang.T($"Signature du manifeste introuvable (latest.json.sig) : {e.Message}"), temporary: true); }
        // The signature is checked before the JSON is parsed, so no content from an unsigned
        // manifest is ever read.
        VerifySignature(manifest, signature);

        JsonElement root;
        try { root = JsonDocument.Parse(manifest).RootElement; }
        catch (JsonException) { throw new UpdateException(Lang.T("Le manifeste de mise à jour est illisible.")); }
        if (root.ValueKind != JsonValueKind.Object || !root.TryGetProperty("version", out var vEl)) throw new UpdateException(Lang.T("Le manifeste de mise à jour n'indique pas de version valide."));
        var version = ParseVersion(vEl.GetString());
        if (version is null) throw new UpdateException(Lang.T("Le manifeste de mise à jour n'indique pas de version valide."));

        // Le canal du manifeste doit être celui de l'édition : la relecture bloque la confusion des deux éditions.
        // Un manifeste sans canal vaut pour l'édition complète.
        var manifestChannel = root.TryGetProperty("channel", out var cEl) && cEl.ValueKind == JsonValueKind.String ? cEl.GetString() : "release";
        if (manifestChannel != channel)
            throw new UpdateException(Lang.T($"Ce manifeste est celui de l'édition « {manifestChannel} », pas de celle-ci."), temporary: true);

        // An equal version yields no offer, so reinstalling the current build is never proposed.
        if (version <= CurrentVersion) return null;
        if (!root.TryGetProperty("packages", out var packages) || packages.ValueKind != JsonValueKind.Object || !packages.TryGetProperty(Platform, out var pkg)) return null;

        var file = pkg.TryGetProperty("file", out var fEl) ? fEl.GetString() : null;
        var sha = pkg.TryGetProperty("sha256", out var shEl) ? shEl.GetString() : null;
        // A missing or non-integer size becomes -1, which the range check below rejects.
        var size = pkg.TryGetProperty("size", out var sEl) && sEl.TryGetInt64(out var s) ? s : -1;
        if (!IsPlainFileName(file)) throw new UpdateException(Lang.T("Le manifeste désigne un nom de fichier non valide."));
        // 64 hex characters make the 32-byte SHA-256 digest.
        if (sha is not { Length: 64 } || !sha.All(Uri.IsHexDigit)) throw new UpdateException(Lang.T("Le manifeste n'indique pas d'empreinte SHA-256 valide."));
        if (size is <= 0 or > MaxPackageBytes) throw new UpdateException(Lang.T("La taille annoncée du paquet est refusée."));

        var notes = root.TryGetProperty("notes", out var nEl) && nEl.ValueKind == JsonValueKind.String ? nEl.GetString() ?? "" : "";
        var packageUrl = new Uri(new Uri(url, "."), file!);
        return new UpdateOffer(version, notes, new UpdatePackage(file!, sha.ToLowerInvariant(), size), packageUrl);
    }

    private void VerifySignature(byte[] manifest, byte[] signature)
    {
        bool ok;
        try
        {
            using var ecdsa = ECDsa.Create();
            ecdsa.ImportFromPem(_publicKey);
            ok = ecdsa.VerifyData(manifest, signature, HashAlgorithmName.SHA256, DSASignatureFormat.Rfc3279DerSequence);
        }
        catch (Exception e) when (e is CryptographicException or ArgumentException) { ok = false; }
        if (!ok) throw new UpdateException(Lang.T("Signature du manifeste invalide : il n'a pas été produit avec la clé de publication, la mise à jour est refusée."), temporary: true);
    }

    /// <summary>
    /// Télécharge le paquet en <c>&lt;nom&gt;.part</c>, contrôle taille et empreinte puis promeut. Toute défaillance supprime le <c>.part</c>.
    /// </summary>
    /// <exception cref="UpdateException">Défaillance réseau ou paquet altéré (le fichier a alors été supprimé).</exception>
    public async Task<string> DownloadAsync(UpdateOffer offer, IProgress<double>? progress = null, CancellationToken ct = default)
    {
        if (!IsHttps(offer.Url.ToString()) || !IsPlainFileName(offer.Package.File)) throw new UpdateException(Lang.T("Paquet refusé : adresse ou nom de fichier non valide."));
        Directory.CreateDirectory(_directory);
        var target = Path.Combine(_directory, offer.Package.File);
        // A fresh GUID per download keeps two concurrent downloads of the same package from
        // writing to the same partial file. Any partial left behind by a crash is removed later by
        // ClearPending.
        var partial = target + "." + Guid.NewGuid().ToString("N") + ".part";
        try
        {
            using var response = await SendAsync(offer.Url, ct);
            // The transfer is refused before any byte is written when the declared length differs.
            // A response without Content-Length continues and is checked by the running total.
            if (response.Content.Headers.ContentLength is long announced && announced != offer.Package.Size)
                throw new UpdateException(Lang.T("La taille du paquet ne correspond pas au manifeste."), temporary: true);

            using var sha = SHA256.Create();
            long total = 0;
            await using (var input = await response.Content.ReadAsStreamAsync(ct))
            await using (var output = new FileStream(partial, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                var buffer = new byte[81920];
                int read;
                while ((read = await input.ReadAsync(buffer, ct)) > 0)
                {
                    total += read;
                    // The size is checked before hashing or writing. A server that sends more than
                    // announced is stopped at the first extra chunk, and at most the announced
                    // size reaches the disk.
                    if (total > offer.Package.Size) throw new UpdateException(Lang.T("Le paquet dépasse la taille annoncée."), temporary: true);
                    sha.TransformBlock(buffer, 0, read, null, 0);
                    await output.WriteAsync(buffer.AsMemory(0, read), ct);
                    // Size is at least 1 after CheckAsync and never exceeded in the loop, so the
                    // reported fraction stays within 0 to 1.
                    progress?.Report((double)total / offer.Package.Size);
                }
            }
            // The hash is finalised only after the stream ends. Reading sha.Hash earlier would
            // fail.
            sha.TransformFinalBlock([], 0, 0);

            // A stream that ends early is rejected here. The hash check alone would also fail, but
            // this gives the clearer message.
            if (total != offer.Package.Size) throw new UpdateException(Lang.T("Le paquet est incomplet."), temporary: true);
            var actual = Convert.ToHexString(sha.Hash!).ToLowerInvariant();
            // Both sides are lowercase hex: the manifest value was lowered in CheckAsync. The
            // comparison takes the same time wherever the first differing character falls.
            if (!CryptographicOperations.FixedTimeEquals(System.Text.Encoding.ASCII.GetBytes(actual), System.Text.Encoding.ASCII.GetBytes(offer.Package.Sha256)))
            {
                throw new UpdateException(Lang.T("Empreinte SHA-256 différente de celle du manifeste : le paquet est altéré ou corrompu, il a été supprimé."), temporary: true);
            }

            // If the move fails with an IOException while a file of the announced size already
            // sits at the target, that file is kept and returned. Only the partial copy is
            // deleted.
            try { File.Move(partial, target, overwrite: true); }
            catch (IOException) when (File.Exists(target) && new FileInfo(target).Length == offer.Package.Size) { TryDelete(partial); }
            return target;
        }
        catch { TryDelete(partial); throw; }
    }

    /// <summary>
    /// The hash is stored so ReadyPending can re-read the file and compare it before launching.
    /// </summary>
    public void SavePending(UpdateOffer offer) =>
        File.WriteAllText(PendingPath(_dataDirectory), JsonSerializer.Serialize(new PendingUpdate(offer.Version.ToString(), offer.Package.File, offer.Package.Sha256)));

    public static string PendingPath(string updatesParent) => Path.Combine(updatesParent, "updates", "pending.json");

    /// <summary>Chemin du paquet prêt à installer pour cette version, ou <c>null</c>. Relit l'empreinte du fichier : une mise à jour altérée n'est jamais relancée.</summary>
    public static string? ReadyPending(string dataDirectory, string currentVersion)
    {
        var marker = PendingPath(dataDirectory);
        if (!File.Exists(marker)) return null;
        try
        {
            var pending = JsonSerializer.Deserialize<PendingUpdate>(File.ReadAllText(marker));
            var path = pending is null || !IsPlainFileName(pending.File) ? null : Path.Combine(dataDirectory, "updates", pending.File);
            // The marker is honoured only for a version newer than the running one. After the
            // update installs, the same marker falls through and is cleared.
            if (pending is not null && path is not null && File.Exists(path)
                && ParseVersion(pending.Version) is { } v && v > (ParseVersion(currentVersion) ?? new Version(0, 0, 0))
                && string.Equals(Sha256OfFile(path), pending.Sha256, StringComparison.OrdinalIgnoreCase))
            {
                return path;
            }
        }
        catch (Exception e) when (e is JsonException or IOException or UnauthorizedAccessException) { /* marqueur illisible : ménage ci-dessous */ }
        // Any marker that fails a check empties the whole updates folder, including the package.
        ClearPending(dataDirectory);
        return null;
    }

    /// <summary>Supprime le marqueur, les fichiers finis et les <c>.part</c> abandonnés (réseau coupé en plein téléchargement).</summary>
    public static void ClearPending(string dataDirectory)
    {
        var dir = Path.Combine(dataDirectory, "updates");
        if (!Directory.Exists(dir)) return;
        // Every file in the folder is deleted, pending.json and unfinished .part files alike.
        foreach (var file in Directory.GetFiles(dir)) TryDelete(file);
    }

    public static string Sha256OfFile(string path)
    {
        using var stream = File.OpenRead(path);
        return Convert.ToHexString(SHA256.HashData(stream)).ToLowerInvariant();
    }

    /// <summary>Lance l'installeur Windows en silence (<c>/SILENT /SUPPRESSMSGBOXES /NORESTART /CLOSEAPPLICATIONS</c>) ; ailleurs et pour l'édition démonstration, confie le paquet à <see cref="SelfUpdate"/>.</summary>
    public static bool LaunchInstaller(string path)
    {
        if (!File.Exists(path)) return false;
        // macOS et Linux : l'archive est appliquée par SelfUpdate.
        if (!OperatingSystem.IsWindows())
            return path.EndsWith(".tar.gz", StringComparison.OrdinalIgnoreCase) && SelfUpdate.Launch(path, AppConfig.DataDirectory);
        // Édition démonstration : paquet propre à la démo, appliqué par SelfUpdate.
        if (AppInfo.IsDemo)
            return SelfUpdate.IsDemoPackage(Path.GetFileName(path)) && SelfUpdate.LaunchDemo(path, AppConfig.DataDirectory);
        // Only a Windows installer named *-setup.exe is started. Any other file is reported as not
        // launched.
        if (!path.EndsWith("-setup.exe", StringComparison.OrdinalIgnoreCase)) return false;
        System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path, "/SILENT /SUPPRESSMSGBOXES /NORESTART /CLOSEAPPLICATIONS") { UseShellExecute = true });
        return true;
    }

    /// <summary>
    /// The name must be nonempty, at most 120 characters, contain no directory separators, no ".."
    /// and no invalid characters. Joined to the updates folder, it therefore stays inside that
    /// folder.
    /// </summary>
    private static bool IsPlainFileName(string? name) =>
        name is { Length: > 0, Length: <= 120 } && name == Path.GetFileName(name) && !name.Contains("..") && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;

    private async Task<byte[]> GetBytesAsync(Uri url, long max, CancellationToken ct)
    {
        using var response = await SendAsync(url, ct);
        if (response.Content.Headers.ContentLength is long announced && announced > max) throw new UpdateException(Lang.T("La réponse du serveur est trop volumineuse."));
        await using var stream = await response.Content.ReadAsStreamAsync(ct);
        using var buffer = new MemoryStream();
        var chunk = new byte[8192];
        int read;
        while ((read = await stream.ReadAsync(chunk, ct)) > 0)
        {
            // The check comes before the write, so the buffer never grows past max even when
            // Content-Length is absent or understated.
            if (buffer.Length + read > max) throw new UpdateException(Lang.T("La réponse du serveur est trop volumineuse."));
            buffer.Write(chunk, 0, read);
        }
        return buffer.ToArray();
    }

    private async Task<HttpResponseMessage> SendAsync(Uri url, CancellationToken ct)
    {
        try
        {
            var response = await _http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct);
            // Only 200 is accepted. 206, 204 and any 3xx are refused like errors.
            if (response.StatusCode == System.Net.HttpStatusCode.OK) return response;
            // Toute autre réponse est refusée : aucune redirection n'est suivie.
            var code = (int)response.StatusCode;
            response.Dispose();
            throw new UpdateException(code is >= 300 and < 400
                ? Lang.T($"Le serveur a répondu par une redirection (code {code}) : refusée, aucune redirection n'est suivie. Un accès protégé (Cloudflare Access) peut en être la cause.")
                : Lang.T($"Le serveur de mises à jour a répondu par le code {code}."));
        }
        catch (HttpRequestException e) { throw new UpdateException(Lang.T($"Serveur de mises à jour injoignable : {e.Message}")); }
        catch (TaskCanceledException) when (!ct.IsCancellationRequested) { throw new UpdateException(Lang.T("Serveur de mises à jour trop lent à répondre.")); }
    }

    private static void TryDelete(string path)
    {
        try { File.Delete(path); }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { /* fichier verrouillé : laissé en place. */ }
    }

    public void Dispose() => _http.Dispose();
}

/// <summary>Adresses et clé de publication des mises à jour. La clé est l'ancre hors bande : modifier l'une des trois valeurs exige de rebâtir l'application.</summary>
public static class UpdateTrust
{
    /// <summary>Manifeste de l'édition complète.</summary>
    public const string ManifestUrl = "https://maj.vendor.example/squirrelx/latest.json";

    /// <summary>Manifeste de l'édition démonstration, vérifié avec <see cref="PublicKeyPem"/> comme celui de l'édition complète.</summary>
    public const string DemoManifestUrl = "https://maj.vendor.example/squirrelx/demo/latest.json";

    public static string Channel => AppInfo.IsDemo ? "demo" : "release";
    public static string EditionManifestUrl => AppInfo.IsDemo ? DemoManifestUrl : ManifestUrl;

    /// <summary>ECDSA P-256 (<c>ECDsa.Create().ExportSubjectPublicKeyInfoPem()</c> sous .NET 10). La clé privée ne quitte pas la machine de publication.</summary>
    public const string PublicKeyPem = """
        -----BEGIN PUBLIC KEY-----
        MFkwEwYHKoZIzj0CAQYIKoZIzj0DAQcDQgAELGLpz/NNPR2YYnuDaKSsOHgYvLN9
        FLAU9CDozR5xzPf/yMN30rHizeC+Lp9CbFf88BG9tkCDToQlKiKquwv/RQ==
        -----END PUBLIC KEY-----
        """;
}
