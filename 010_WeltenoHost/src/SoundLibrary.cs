using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// La librairie des sons des alertes : ce qu'elle sait jouer wav par wav, et les deux dossiers où
/// prendre les fichiers.
/// </summary>
public static partial class SoundLibrary
{
    /// <summary>
    /// Sound ids starting with this prefix name a wav file from the bundled or user folder; any
    /// other id is a built-in sound from AlertSounds.
    /// </summary>
    public const string FilePrefix = "file:";

    /// <summary>L'identifiant d'un son déposé en fichier : <c>file:</c> puis son nom sans extension.</summary>
    public static string File(string name) => FilePrefix + name;

    /// <summary>La fiche d'un événement dans le catalogue.</summary>
    public static SoundEventInfo Info(SoundEvent e) => Catalog.First(c => c.Event == e);

    /// <summary>Le dossier des sons livrés avec le programme.</summary>
    public static string BundledFolder => Path.Combine(AppContext.BaseDirectory, "Sounds");

    /// <summary>Le dossier où l'utilisateur dépose ses sons, dans le dossier de données.</summary>
    public static string UserFolder => Path.Combine(AppConfig.DataDirectory, "Sons");

    /// <summary>Les sons proposés, ceux du programme d'abord, puis les fichiers sous un identifiant <c>file:</c>.</summary>
    public static IReadOnlyList<(string Id, string Label)> Available()
    {
        // "off" is left out because it means silence, not a sound someone could pick.
        var list = AlertSounds.All.Where(s => s.Id != "off").Select(s => (s.Id, s.Name + " " + Lang.T("(programme)"))).ToList();
        // File names are sorted without regard to case, and the label is the bare file name with
        // no "(programme)" suffix.
        list.AddRange(Files().Keys.Order(StringComparer.OrdinalIgnoreCase).Select(f => ((string Id, string Label))(File(f), f)));
        return list;
    }

    // Deux dossiers d'où tirer. Ce sont ceux du programme, livrés à côté de l'exécutable, et le
    // dossier où on dépose les siens ; un fichier déposé sous le même nom l'emporte.
    private static Dictionary<string, string> Files()
    {
        // Keys ignore case, so "Alert1" and "alert1" are the same sound. Because UserFolder is
        // read second, a user file replaces a bundled file with the same name.
        var files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var folder in new[] { BundledFolder, UserFolder })
        {
            try
            {
                // A missing folder is skipped. A folder that cannot be read is also skipped rather
                // than failing the whole list.
                if (!Directory.Exists(folder)) continue;
                foreach (var path in Directory.EnumerateFiles(folder, "*.wav"))
                    files[Path.GetFileNameWithoutExtension(path)] = path;
            }
            catch (IOException) { }
            catch (UnauthorizedAccessException) { }
        }
        return files;
    }

    /// <summary>Le chemin du fichier d'une étiquette <c>file:</c>, ou null.</summary>
    public static string? PathOf(string id)
    {
        if (!id.StartsWith(FilePrefix, StringComparison.Ordinal)) return null;
        // The lookup rescans both folders on every call, so a file added or removed while running
        // is seen on the next call.
        return Files().TryGetValue(id[FilePrefix.Length..], out var p) ? p : null;
    }

    /// <summary>Tout son connu, sauf <c>off</c>, y compris un <c>file:</c> encore en place.</summary>
    public static bool Exists(string id) => AlertSounds.IsKnown(id) && id != "off" || PathOf(id) != null;

    /// <summary>
    /// Le même son, à un volume entre 0 et 100, ou null si le format n'est pas pris en charge.
    /// </summary>
    public static byte[]? Scale(byte[] wav, int volume)
    {
        // Only a RIFF container with the WAVE form type is accepted; anything shorter than the
        // 12-byte header returns null.
        if (wav.Length < 12 || wav[0] != 'R' || wav[1] != 'I' || wav[2] != 'F' || wav[3] != 'F'
            || wav[8] != 'W' || wav[9] != 'A' || wav[10] != 'V' || wav[11] != 'E') return null;

        int? format = null, bits = null;
        var at = 12;
        while (at + 8 <= wav.Length)
        {
            var tag = System.Text.Encoding.ASCII.GetString(wav, at, 4);
            // The declared chunk size is capped at the bytes left, so a truncated or lying header
            // cannot read past the end of the array.
            var size = (int)Math.Min(BitConverter.ToUInt32(wav, at + 4), (uint)(wav.Length - at - 8));
            var data = at + 8;
            if (tag == "fmt " && size >= 16)
            {
                format = BitConverter.ToUInt16(wav, data);
                // Bits per sample sits 14 bytes into the fmt body, after format, channels, rate,
                // byte rate and block align.
                bits = BitConverter.ToUInt16(wav, data + 14);
                // L'extensible porte le vrai format dans son sous-format.
                if (format == 0xFFFE && size >= 26) format = BitConverter.ToUInt16(wav, data + 24);
            }
            else if (tag == "data")
            {
                // Format 2 is decoded to PCM first, then scaled through a second pass of this same
                // method.
                if (format == 2)
                {
                    var pcm = DecodeMsAdpcm(wav);
                    return pcm == null ? null : Scale(pcm, volume);
                }
                // Only PCM (1) and IEEE float (3) are scaled; a data chunk that comes before any
                // fmt chunk also returns null.
                if (format is not (1 or 3) || bits is not int width) return null;

                // The volume becomes a linear gain, e.g. 70 gives 0.7. The copy leaves the
                // caller's array untouched.
                var gain = Math.Clamp(volume, 0, 100) / 100.0;
                var scaled = (byte[])wav.Clone();
                var samples = scaled.AsSpan(data, size);
                switch (format, width)
                {
                    // For example, a sample of 200 at volume 50 gives 128 + 72 × 0.5 = 164.
                    case (1, 8):    // non signé, centré à 128
                        for (var i = 0; i < samples.Length; i++)
                            samples[i] = (byte)Math.Clamp(128 + (samples[i] - 128) * gain, 0, 255);
                        break;
                    case (1, 16):
                        // A trailing odd byte is dropped from the cast and left as is. For
                        // example, 1000 at volume 50 becomes 500.
                        var s16 = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, short>(samples[..^(samples.Length & 1)]);
                        for (var i = 0; i < s16.Length; i++) s16[i] = (short)(s16[i] * gain);
                        break;
                    case (1, 24):
                        for (var i = 0; i + 2 < samples.Length; i += 3)
                        {
                            // The sbyte cast sign-extends the top byte, so negative 24-bit samples
                            // keep their sign before the gain is applied.
                            var v = (samples[i] | samples[i + 1] << 8 | (sbyte)samples[i + 2] << 16) * gain;
                            samples[i] = (byte)(int)v; samples[i + 1] = (byte)((int)v >> 8); samples[i + 2] = (byte)((int)v >> 16);
                        }
                        break;
                    case (1, 32):
                        // Trailing bytes that do not fill a whole 4-byte sample are not touched.
                        var s32 = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, int>(samples[..^(samples.Length & 3)]);
                        for (var i = 0; i < s32.Length; i++) s32[i] = (int)(s32[i] * gain);
                        break;
                    case (3, 32):   // flottant
                        var f = System.Runtime.InteropServices.MemoryMarshal.Cast<byte, float>(samples[..^(samples.Length & 3)]);
                        for (var i = 0; i < f.Length; i++) f[i] = (float)(f[i] * gain);
                        break;
                    default: return null;
                }
                return scaled;
            }
            // RIFF chunks are padded to even sizes, so an odd size skips one extra byte.
            at = data + size + (size & 1);
        }
        return null;
    }

    // La table d'adaptation du pas de l'ADPCM de Microsoft.
    private static readonly int[] AdpcmAdapt =
    {
        230, 230, 230, 230, 307, 409, 512, 614,
        768, 614, 512, 409, 307, 230, 230, 230,
    };

    // Les coefficients de prédiction par défaut de l'ADPCM de Microsoft.
    private static readonly (int C1, int C2)[] AdpcmCoefficients =
        [(256, 0), (512, -256), (0, 0), (192, 64), (240, 0), (460, -208), (392, -232)];

    /// <summary>
    /// Un WAV en ADPCM de Microsoft (format 2) réécrit en PCM 16 bits, mêmes canaux et même
    /// fréquence ; null si l'en-tête ne se lit pas. Chaque bloc porte, par canal, son prédicteur,
    /// son pas et ses deux premiers échantillons, puis deux échantillons par octet, le quartet
    /// haut d'abord.
    /// </summary>
    private static byte[]? DecodeMsAdpcm(byte[] wav)
    {
        int channels = 0, rate = 0, align = 0, perBlock = 0, at = 12;
        (int C1, int C2)[] coefficients = AdpcmCoefficients;
        int dataAt = -1, dataSize = 0;
        while (at + 8 <= wav.Length)
        {
            var tag = System.Text.Encoding.ASCII.GetString(wav, at, 4);
            var size = (int)Math.Min(BitConverter.ToUInt32(wav, at + 4), (uint)(wav.Length - at - 8));
            var data = at + 8;
            if (tag == "fmt " && size >= 20)
            {
                channels = BitConverter.ToUInt16(wav, data + 2);
                rate = BitConverter.ToInt32(wav, data + 4);
                align = BitConverter.ToUInt16(wav, data + 12);
                perBlock = BitConverter.ToUInt16(wav, data + 18);
                // Les coefficients déclarés par le fichier, quand il en donne.
                if (size >= 22 && BitConverter.ToUInt16(wav, data + 20) is var count and > 0 && size >= 22 + count * 4)
                    coefficients = [.. Enumerable.Range(0, count).Select(k =>
                        ((int)BitConverter.ToInt16(wav, data + 22 + k * 4), (int)BitConverter.ToInt16(wav, data + 24 + k * 4)))];
            }
            else if (tag == "data") { dataAt = data; dataSize = size; break; }
            at = data + size + (size & 1);
        }
        if (channels is < 1 or > 2 || rate <= 0 || align < 7 * channels || perBlock < 2 || dataAt < 0) return null;

        using var pcm = new MemoryStream();
        var writer = new BinaryWriter(pcm);
        var predictor = new (int C1, int C2)[channels];
        var delta = new int[channels];
        var s1 = new int[channels];
        var s2 = new int[channels];
        for (var block = dataAt; block + 7 * channels <= dataAt + dataSize; block += align)
        {
            var end = Math.Min(block + align, dataAt + dataSize);
            var p = block;
            for (var ch = 0; ch < channels; ch++) predictor[ch] = coefficients[Math.Min(wav[p++], coefficients.Length - 1)];
            for (var ch = 0; ch < channels; ch++, p += 2) delta[ch] = BitConverter.ToInt16(wav, p);
            for (var ch = 0; ch < channels; ch++, p += 2) s1[ch] = BitConverter.ToInt16(wav, p);
            for (var ch = 0; ch < channels; ch++, p += 2) s2[ch] = BitConverter.ToInt16(wav, p);
            for (var ch = 0; ch < channels; ch++) writer.Write((short)s2[ch]);
            for (var ch = 0; ch < channels; ch++) writer.Write((short)s1[ch]);
            var left = (perBlock - 2) * channels;
            for (var ch = 0; p < end && left > 0; p++)
                foreach (var nibble in new[] { wav[p] >> 4, wav[p] & 0x0F })
                {
                    if (left-- <= 0) break;
                    var signed = nibble >= 8 ? nibble - 16 : nibble;
                    var next = (s1[ch] * predictor[ch].C1 + s2[ch] * predictor[ch].C2) / 256 + signed * delta[ch];
                    next = Math.Clamp(next, short.MinValue, short.MaxValue);
                    writer.Write((short)next);
                    s2[ch] = s1[ch];
                    s1[ch] = next;
                    delta[ch] = Math.Max(16, AdpcmAdapt[nibble] * delta[ch] / 256);
                    ch = (ch + 1) % channels;
                }
        }
        var samples = pcm.ToArray();
        using var output = new MemoryStream();
        var w = new BinaryWriter(output);
        w.Write("RIFF"u8); w.Write(36 + samples.Length); w.Write("WAVE"u8);
        w.Write("fmt "u8); w.Write(16); w.Write((short)1); w.Write((short)channels); w.Write(rate);
        w.Write(rate * channels * 2); w.Write((short)(channels * 2)); w.Write((short)16);
        w.Write("data"u8); w.Write(samples.Length); w.Write(samples);
        return output.ToArray();
    }

    // Les événements annoncés, leur catégorie, leur nom et leur son d'origine.
    public static readonly SoundEventInfo[] Catalog =
    {
        new(SoundEvent.OrderPlaced,     Lang.T("Ordres"), Lang.T("Ordre placé"), File("female_order placed"), true),
        new(SoundEvent.OrderModified,   Lang.T("Ordres"), Lang.T("Ordre modifié à la main (prix ou quantité ; pas le stop suiveur)"), File("female_order changed"), true),
        new(SoundEvent.OrderFilled,     Lang.T("Ordres"), Lang.T("Ordre exécuté"), File("female_order filled"), true),
        new(SoundEvent.StopFilled,      Lang.T("Ordres"), Lang.T("Stop exécuté"), File("female_stop filled"), true),
        new(SoundEvent.OrderCanceled,   Lang.T("Ordres"), Lang.T("Ordre annulé"), File("female_order canceled"), true),
        new(SoundEvent.OrderRejected,   Lang.T("Ordres"), Lang.T("Ordre rejeté"), File("rejected"), true),
        new(SoundEvent.Connected,       Lang.T("Connexion"), Lang.T("Connexion des ordres établie"), File("connected"), true),
        new(SoundEvent.ConnectionLost,  Lang.T("Connexion"), Lang.T("Connexion des ordres perdue"), File("female_connection lost"), true),
        new(SoundEvent.FeedRestored,    Lang.T("Connexion"), Lang.T("Flux de marché revenu"), File("datafeedconnected"), true),
        new(SoundEvent.FeedLost,        Lang.T("Connexion"), Lang.T("Flux de marché coupé"), File("datafeeddisconnected"), true),
        new(SoundEvent.Error,           Lang.T("Connexion"), Lang.T("Erreur affichée"), File("Error1"), true),
        new(SoundEvent.PriceAlert,      Lang.T("Alertes"), Lang.T("Alerte de prix atteinte"), File("alert1"), true),
        new(SoundEvent.StrategySignal,  Lang.T("Alertes"), Lang.T("Signal d'une stratégie"), File("beep_1_1"), true),
        new(SoundEvent.StudyAlert,      Lang.T("Alertes"), Lang.T("Alerte d'un indicateur"), File("alert2"), true),
        new(SoundEvent.StackedTouch,    Lang.T("Alertes"), Lang.T("Ligne de stacked imbalance touchée"), File("alert3"), true),
        new(SoundEvent.DeepTradeBuy,    Lang.T("Alertes"), Lang.T("Deep trade acheteur"), File("beep_2_1"), true),
        new(SoundEvent.DeepTradeSell,   Lang.T("Alertes"), Lang.T("Deep trade vendeur"), File("beep_2_2"), true),
        new(SoundEvent.Navigation,      Lang.T("Interface"), Lang.T("Layout chargé ou produit changé"), File("tap"), false),
    };
}

/// <summary>Les réglages des sons par événement, et leur lecture.</summary>
public sealed class SoundBoard : IDisposable
{
    private readonly Welteno.Recorder.Storage.LocalStore _store;

    /// <summary>Remplace la lecture d'un son (identifiant, volume), pour les essais.</summary>
    private readonly Action<string, int>? _player;
    private readonly Action<string, string>? _log;
    private Thread? _worker;
    /// <summary>
    /// Environment.TickCount64 of the last fill, shared across threads through Interlocked.
    /// </summary>
    private long _lastFill;

    // winmm, et SND_ASYNC : on rend la main tout de suite, le temps de l'écoute est au système.
    [System.Runtime.InteropServices.DllImport("winmm.dll", EntryPoint = "PlaySoundW", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
    private static extern bool PlaySound(string sound, IntPtr module, uint flags);
    private readonly System.Collections.Concurrent.ConcurrentDictionary<string, bool> _unscalable = new();

    // Chargés une fois, le changement dans l'état des sons passe par Save.
    private readonly System.Collections.Concurrent.ConcurrentDictionary<SoundEvent, SoundSetting> _cache = new();

    // Le dernier passage de chaque événement, pour ne pas rejouer le même en rafale.
    private readonly System.Collections.Concurrent.ConcurrentDictionary<SoundEvent, long> _lastPlayed = new();

    // Sous ce délai, le même événement ne se rejoue pas.
    private static readonly TimeSpan Burst = TimeSpan.FromMilliseconds(1200);

    /// <summary>
    /// Past this many pending sounds, new requests are dropped instead of queued.
    /// </summary>
    private const int MaxQueued = 3;

    private readonly System.Collections.Concurrent.BlockingCollection<(string Id, int Volume)> _queue = new();

    private const string KeyPrefix = "sounds.";

    public SoundBoard(Welteno.Recorder.Storage.LocalStore store, Action<string, int>? player = null, Action<string, string>? log = null)
    {
        _store = store;
        _player = player;
        _log = log;
    }

    /// <summary>
    /// The setting is read from the store once per event; after that only Save changes the cached
    /// value.
    /// </summary>
    public SoundSetting Setting(SoundEvent e) => _cache.GetOrAdd(e, Load);

    private SoundSetting Load(SoundEvent e)
    {
        var info = SoundLibrary.Info(e);
        var raw = _store.Get(KeyPrefix + e);
        if (!string.IsNullOrEmpty(raw))
            try
            {
                // A stored setting with an empty sound, or JSON that cannot be read, falls through
                // to the fallbacks below.
                if (System.Text.Json.JsonSerializer.Deserialize<SoundSetting>(raw) is { Sound.Length: > 0 } s)
                    return s with { Volume = Math.Clamp(s.Volume, 0, 100) };
            }
            catch (System.Text.Json.JsonException) { }

        // L'ancien réglage, qui ne valait que pour l'alerte de prix, est repris s'il existe.
        if (e == SoundEvent.PriceAlert)
        {
            var sound = _store.Get(LegacySoundKey);
            if (!string.IsNullOrEmpty(sound) && AlertSounds.IsKnown(sound))
            {
                // A legacy volume that is missing or not a number falls back to 70.
                var volume = int.TryParse(_store.Get(LegacyVolumeKey), out var v) ? Math.Clamp(v, 0, 100) : 70;
                // A legacy "off" keeps the volume but switches the event off on its default sound.
                return sound == "off" ? new SoundSetting(info.DefaultSound, volume, false) : new SoundSetting(sound, volume, true);
            }
        }
        return new SoundSetting(info.DefaultSound, 70, info.DefaultEnabled);
    }

    private const string LegacySoundKey = "alerts.sound", LegacyVolumeKey = "alerts.volume";

    public void Save(SoundEvent e, SoundSetting setting)
    {
        // The sound is checked before anything is written, so an unknown id leaves both the store
        // and the cache unchanged.
        if (!SoundLibrary.Exists(setting.Sound)) throw new ArgumentException(Lang.T($"Son introuvable : {setting.Sound}."));
        setting = setting with { Volume = Math.Clamp(setting.Volume, 0, 100) };
        // Avant le changement, pour savoir sur quoi le changement a été fait.
        var before = Setting(e);
        _store.Set(KeyPrefix + e, System.Text.Json.JsonSerializer.Serialize(setting));
        _cache[e] = setting;
        // Journalisé seulement quand le réglage change vraiment.
        if (before != setting)
            _log?.Invoke("info", $"sons : {e} réglé sur « {setting.Sound} », volume {setting.Volume}, {(setting.Enabled ? "actif" : "coupé")} (avant : « {before.Sound} », volume {before.Volume}, {(before.Enabled ? "actif" : "coupé")})");
    }

    public void Play(SoundEvent e)
    {
        var s = Setting(e);
        if (!s.Enabled || s.Volume <= 0) return;
        var now = Environment.TickCount64;
        // Repeats of the same event within Burst (1200 ms) are dropped. A repeat does not reset
        // the timer, because the time is only stored when the sound plays.
        if (_lastPlayed.TryGetValue(e, out var last) && now - last < Burst.TotalMilliseconds) return;

        // Pendant trois secondes après une exécution, un ordre placé ne s'annonce pas.
        if (e is SoundEvent.OrderFilled or SoundEvent.StopFilled) Interlocked.Exchange(ref _lastFill, now);
        else if (e == SoundEvent.OrderPlaced && now - Interlocked.Read(ref _lastFill) < 3000) return;
        _lastPlayed[e] = now;
        Preview(s.Sound, s.Volume);
    }

    /// <summary>Joue un son connu au volume choisi par l'utilisateur.</summary>
    public void Preview(string id, int volume)
    {
        // A player passed to the constructor replaces the mute, the queue and the thread entirely.
        if (_player is { } player) { player(id, volume); return; }
        // SXC_MUTE coupe tous les sons.
        if (Environment.GetEnvironmentVariable("SXC_MUTE") is { Length: > 0 }) return;
        // Au plus trois sons en attente ; au-delà, les suivants ne sont pas joués.
        if (_queue.IsAddingCompleted || _queue.Count >= MaxQueued) return;
        _queue.Add((id, Math.Clamp(volume, 0, 100)));

        // Un seul thread de lecture, lancé au premier son.
        if (_worker is null)
            lock (_queue)
                if (_worker is null)
                {
                    // The thread is a background thread, so it does not keep the process alive on
                    // exit.
                    _worker = new Thread(Run) { IsBackground = true, Name = "Sons" };
                    _worker.Start();
                }
    }

    private void Run()
    {
        try
        {
            // The loop blocks waiting for work and ends once Dispose has completed adding and the
            // queue is empty.
            foreach (var (id, volume) in _queue.GetConsumingEnumerable())
            {
                var file = Prepare(id, volume);
                if (file is not null) PlayFile(file);
            }
        }
        // Fermée à l'arrêt, le thread ne joue plus, mais ne trace rien.
        catch (ObjectDisposedException) { }
    }

    /// <summary>Les fichiers déjà mis au volume, pour ne pas les refaire à chaque fois.</summary>
    private static string CacheFolder => Path.Combine(AppConfig.DataDirectory, "sounds");

    /// <summary>Le chemin du fichier à faire entendre, celui du son déposé à son volume, ou celui du son du programme mis dans un fichier.</summary>
    private string? Prepare(string id, int volume)
    {
        try
        {
            byte[]? son;
            string nom;
            if (SoundLibrary.PathOf(id) is { } candidat)
            {
                // At full volume the user's file is played directly, with no copy.
                if (volume >= 100) return candidat;
                var source = new FileInfo(candidat);
                // The name includes the source size and the volume, so replacing a file with one
                // of a different size produces a new copy. For example, "my alert.wav" of 4000
                // bytes at volume 60 becomes file-my_alert-4000-60.wav.
                nom = $"file-{new string(Path.GetFileNameWithoutExtension(candidat).Select(c => char.IsLetterOrDigit(c) ? c : '_').ToArray())}-{source.Length}-{volume}.wav";
                var chemin = Path.Combine(CacheFolder, nom);
                if (File.Exists(chemin)) return chemin;
                son = SoundLibrary.Scale(File.ReadAllBytes(candidat), volume);
                if (son is null)
                {
                    // The warning is logged once per id; the sound still plays, at full volume.
                    if (_unscalable.TryAdd(id, true)) _log?.Invoke("warn", $"sons : « {id} » est dans un format dont le volume ne se règle pas, joué à plein volume (demandé : {volume})");
                    return candidat;
                }
            }
            else
            {
                son = AlertSounds.Wav(id, volume);
                // An empty result means AlertSounds gave no audio for this id, so nothing is
                // played.
                if (son.Length == 0) return null;
                nom = $"{id}-{volume}.wav";
            }
            Directory.CreateDirectory(CacheFolder);
            var path = Path.Combine(CacheFolder, nom);
            // Absent ou d'une autre taille : on le réécrit.
            if (!File.Exists(path) || new FileInfo(path).Length != son.Length) File.WriteAllBytes(path, son);
            return path;
        }
        // Un disque plein ou un dossier qu'on ne peut écrire : pas de son, une seule trace par son.
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            if (_unscalable.TryAdd("erreur:" + id, true)) _log?.Invoke("warn", $"sons : « {id} » n'a pas pu être préparé au volume {volume} : {ex.Message}");
            return null;
        }
    }

    private static void PlayFile(string path)
    {
        try
        {
            // SND_ASYNC returns at once, and a new PlaySound call cuts off a sound that is still
            // playing.
            if (OperatingSystem.IsWindows()) { PlaySound(path, IntPtr.Zero, SND_FILENAME | SND_ASYNC); return; }

            // Essayé dans l'ordre, le premier qui se lance ; afplay sur macOS.
            foreach (var player in OperatingSystem.IsMacOS() ? new[] { "afplay" } : new[] { "paplay", "pw-play", "aplay" })
            {
                var psi = new System.Diagnostics.ProcessStartInfo(player) { UseShellExecute = false, CreateNoWindow = true, RedirectStandardError = true, RedirectStandardOutput = true };
                psi.ArgumentList.Add(path);
                try
                {
                    using var p = System.Diagnostics.Process.Start(psi);
                    // Outside Windows each sound waits up to 10 s for its player, so queued sounds
                    // play one after another.
                    p?.WaitForExit(10000);
                    return;
                }
                catch (Exception ex) when (ex is System.ComponentModel.Win32Exception or InvalidOperationException) { }
            }
        }
        // winmm absent ou sans ce point d'entrée.
        catch (Exception ex) when (ex is DllNotFoundException or EntryPointNotFoundException) { }
    }

    private const uint SND_FILENAME = 0x20000, SND_ASYNC = 0x0002;
    public void Dispose() => _queue.CompleteAdding();
}
