using System.Buffers.Binary;
using System.IO.Compression;
using System.Threading.Channels;
using Welteno.Protocol;

namespace Welteno.Recorder;

/// <summary>Une trame enregistrée : son heure de réception et ses octets bruts.</summary>
public sealed record RecordedFrame(DateTimeOffset ReceivedAt, byte[] Frame);

/// <summary>
/// Format d'enregistrement du flux (<c>.sxrec</c>).
///
/// Les trames sont accumulées telles quelles dans un bloc en mémoire ; chaque bloc
/// plein est remis à une tâche séparée qui le compresse en Brotli et l'écrit à la
/// suite du fichier, sans retenir le chemin d'ajout.
///
/// Format sur disque : 8 octets de signature, puis une suite de blocs
/// [longueur non compressée : i32][longueur compressée : i32][charge Brotli], chaque bloc
/// déchiffrable seul — une coupure de courant perd au plus le dernier bloc, jamais
/// ce qui est déjà sur le disque. Dans un bloc, chaque trame est
/// [horodatage en microsecondes : i64][longueur : i32][octets].
/// </summary>
public static class RecordingFormat
{
    /// <summary>Extension des fichiers d'enregistrement.</summary>
    public const string Extension = ".sxrec";

    /// <summary>
    /// Current format: Brotli blocks. The 8 bytes are compared exactly on both write and read.
    /// </summary>
    public static ReadOnlySpan<byte> Magic => "SXREC002"u8;
    /// <summary>Format d'origine : trames brutes, sans compression.</summary>
    public static ReadOnlySpan<byte> PlainMagic => "SXREC001"u8;

    /// <summary>
    /// Read-side bounds. A length above them is treated as corruption, not as a truncated tail.
    /// </summary>
    public const int MaxFrameSize = 16 * 1024 * 1024;
    public const int MaxBlockSize = 64 * 1024 * 1024;
}

/// <summary>Écrit les trames reçues, telles quelles, en blocs compressés derrière la signature.</summary>
public sealed partial class RecordingWriter : IDisposable
{
    /// <summary>Niveau Brotli 6 : compromis entre taux de compression et débit.</summary>
    const int Quality = 6;

    /// <summary>Fenêtre de 2^22 octets (4 Mo). Brotli permet 10-24.</summary>
    const int Window = 22;

    /// <summary>
    /// Serialises Append, Flush and HandOff, which share _block, _header and _lastHandOff.
    /// </summary>
    readonly object _gate = new();
    /// <summary>En-tête de trame réutilisé : horodatage (8 octets) puis longueur (4 octets).</summary>
    readonly byte[] _header = new byte[8 + 4];
    /// <summary>Bloc en cours de remplissage, trames en octets bruts.</summary>
    readonly MemoryStream _block = new();
    /// <summary>Blocs en route vers le disque.</summary>
    readonly Channel<byte[]> _blocks = Channel.CreateBounded<byte[]>(new BoundedChannelOptions(64) { SingleReader = true });

    readonly Stream _stream;
    readonly Task _drain;
    volatile Exception? _failure;
    bool _disposed;

    public RecordingWriter(string path) : this(Open(path), path) { }
    public RecordingWriter(Stream output, string path)
    {
        Path = path;
        _stream = output;
        // Starts the single consumer that compresses and writes. It owns _stream from here on.
        _drain = Task.Run(DrainAsync);
    }

    static FileStream Open(string path)
    {
        Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path))!);
        // A non-empty file is resumed only if it already carries the current signature. An empty
        // or missing file gets a fresh signature.
        bool reprise = File.Exists(path) && new FileInfo(path).Length > 0;
        if (reprise) // un format différent ne se prolonge pas, il se rejette
        {
            using var existing = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            Span<byte> magic = stackalloc byte[8];
            if (existing.ReadAtLeast(magic, 8, false) < 8 ||
                !magic.SequenceEqual(RecordingFormat.Magic))
                throw new InvalidDataException("Ce fichier n'est pas au format d'enregistrement courant : impossible d'y ajouter des trames.");
            // Drops a cut-off last block so that new blocks follow the last complete one.
            long fin = 8;
            Span<byte> entete = stackalloc byte[8];
            while (existing.ReadAtLeast(entete, 8, false) == 8)
            {
                int comp = BinaryPrimitives.ReadInt32LittleEndian(entete.Slice(4));
                if (comp <= 0 || fin + 8 + comp > existing.Length) break;
                fin += 8 + comp;
                existing.Position = fin;
            }
            existing.SetLength(fin);
        }
        // Append mode, so resuming adds blocks after the existing ones. FileShare.Read lets a
        // reader follow the file live.
        var s = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.Read, 64 * 1024);
        if (!reprise) s.Write(RecordingFormat.Magic);
        return s;
    }

    public string Path { get; }
    public long FramesWritten { get; private set; }
    /// <summary>Première erreur d'écriture ou de débit ; plus rien n'est ajouté ensuite.</summary>
    public Exception? Failure => _failure;
    /// <summary>Taille à partir de laquelle le bloc en cours part à la compression.</summary>
    public int BlockSize { get; init; } = 1024 * 1024;
    public TimeSpan FlushInterval { get; init; } = TimeSpan.FromSeconds(10);
    /// <summary>Heure de la dernière remise, pour espacer les vidages périodiques.</summary>
    long _lastHandOff = Environment.TickCount64;

    /// <summary>Ajoute une trame au bloc en cours ; un bloc plein part à la compression.</summary>
    public void Append(byte[] frame, DateTimeOffset receivedAt)
    {
        lock (_gate)
        {
            // After a failure, frames are silently dropped rather than thrown. Callers check
            // Failure.
            if (_disposed || _failure is not null) return;
            BinaryPrimitives.WriteInt64LittleEndian(_header.AsSpan(0, 8), UnixMicros.From(receivedAt));
            BinaryPrimitives.WriteInt32LittleEndian(_header.AsSpan(8, 4), frame.Length);
            _block.Write(_header);
            _block.Write(frame);
            FramesWritten++;
            // The threshold is checked after the write, so a block may exceed BlockSize by up to
            // one frame. With 1 MiB and a 3 MiB frame, the block is about 4 MiB.
            if (_block.Length >= BlockSize) HandOff();
        }
    }

    /// <summary>Remet le bloc en cours à la compression si l'intervalle de vidage est écoulé.</summary>
    public void Flush()
    {
        lock (_gate)
        {
            if (_disposed || _block.Length == 0) return;
            // Flush is rate-limited. Called every second with a 10 s interval, at most one partial
            // block goes out every 10 s.
            if (Environment.TickCount64 - _lastHandOff >= FlushInterval.TotalMilliseconds) HandOff();
        }
    }

    /// <summary>Remet le bloc en cours à la tâche d'écriture. Appelé sous _gate.</summary>
    void HandOff()
    {
        // The timer is reset even when nothing is handed off, so the next periodic flush waits a
        // full interval.
        _lastHandOff = Environment.TickCount64;
        if (_block.Length == 0) return;

        // Copies the block so _block can be refilled at once while the copy is compressed on
        // another thread.
        var block = _block.ToArray();
        _block.SetLength(0);
        // Only the first failure is kept. Later ones never overwrite it.
        if (!_blocks.Writer.TryWrite(block) && _failure is null)
            _failure = new IOException("le disque ne suit pas le débit du flux");
    }

    /// <summary>Le seul à écrire : il compresse chaque bloc puis l'écrit à la suite.</summary>
    async Task DrainAsync()
    {
        try
        {
            // Once a failure is recorded, queued blocks are still read but discarded, so the
            // channel keeps draining.
            await foreach (var block in _blocks.Reader.ReadAllAsync().ConfigureAwait(false))
                if (_failure is null)
                {
                    // En-tête du bloc + charge, dans un même tampon : un seul WriteAsync.

                    var buf = new byte[8 + BrotliEncoder.GetMaxCompressedLength(block.Length)];
                    if (!BrotliEncoder.TryCompress(block, buf.AsSpan(8), out int written, Quality, Window))
                        throw new InvalidOperationException("compression impossible");
                    BinaryPrimitives.WriteInt32LittleEndian(buf.AsSpan(0, 4), block.Length);
                    BinaryPrimitives.WriteInt32LittleEndian(buf.AsSpan(4, 4), written);
                    await _stream.WriteAsync(buf.AsMemory(0, 8 + written)).ConfigureAwait(false);
                    // Flushing per block puts each completed block on disk. That is what limits a
                    // power cut to losing the last block.
                    await _stream.FlushAsync().ConfigureAwait(false);
                }
        }
        catch (Exception ex) { _failure ??= ex; }
    }
}

/// <summary>
/// Relit un enregistrement trame par trame. <b>Une trame incomplète en fin de fichier
/// n'est pas une erreur</b> : c'est exactement ce que laisse une coupure de courant à
/// l'endroit où elle a frappé, et tout ce qui précède reste exploitable.
/// </summary>
public static class RecordingReader
{
    public static IEnumerable<RecordedFrame> Read(string path)
    {
        // FileShare.ReadWrite allows reading a file that a RecordingWriter still has open for
        // append.
        using var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
        var magic = new byte[8];
        int got = stream.ReadAtLeast(magic, 8, false);
        // The legacy signature holds frames directly, with no block layer.
        if (got == 8 && magic.AsSpan().SequenceEqual(RecordingFormat.PlainMagic))
        {
            // Format d'origine : trames sans compression.
            foreach (var f in ReadFrames(stream)) yield return f;
            yield break;
        }
        if (got != 8 || !magic.AsSpan().SequenceEqual(RecordingFormat.Magic))
            throw new InvalidDataException("Fichier d'enregistrement invalide (en-tête SXREC absent).");
        foreach (var f in ReadBlocks(stream)) yield return f;
    }

    static IEnumerable<RecordedFrame> ReadBlocks(Stream stream)
    {
        var header = new byte[8];
        for (; ; )
        {
            // Fewer than 8 bytes means a cut-off block header, which is a normal end.
            if (stream.ReadAtLeast(header, 8, false) < 8) yield break; // bloc interrompu : écriture coupée
            int raw = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(0, 4));
            int comp = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(4, 4));
            // Impossible lengths throw. Only a short read counts as truncation.
            if (raw <= 0 || raw > RecordingFormat.MaxBlockSize ||
                comp <= 0 || comp > BrotliEncoder.GetMaxCompressedLength(raw))
                throw new InvalidDataException($"Bloc d'enregistrement invalide : {raw} / {comp} octets.");

            var charge = new byte[comp];
            // A partial payload is the cut-off last block. Everything before it has already been
            // yielded.
            if (stream.ReadAtLeast(charge, comp, false) < comp) yield break; // charge interrompue
            var bloc = new byte[raw];
            // The decoded size must equal the declared raw length exactly.
            if (!BrotliDecoder.TryDecompress(charge, bloc, out int wrote) || wrote != raw)
                throw new InvalidDataException("Bloc d'enregistrement illisible.");

            using var block = new MemoryStream(bloc);
            foreach (var f in ReadFrames(block)) yield return f;
        }
    }

    static IEnumerable<RecordedFrame> ReadFrames(Stream stream)
    {
        var header = new byte[12];
        for (; ; )
        {
            // A frame header cut off mid-way ends the stream quietly. At an exact boundary this is
            // plain end of data.
            if (stream.ReadAtLeast(header, 12, false) < 12) yield break; // en-tête interrompu : terminé
            long micros = BinaryPrimitives.ReadInt64LittleEndian(header.AsSpan(0, 8));
            int length = BinaryPrimitives.ReadInt32LittleEndian(header.AsSpan(8, 4));
            if (length < 0 || length > RecordingFormat.MaxFrameSize)
                throw new InvalidDataException($"Longueur de trame invalide : {length}.");

            var frame = new byte[length];
            // A short body is a truncated tail, so the partial frame is dropped, not returned.
            if (stream.ReadAtLeast(frame, length, false) < length) yield break; // charge interrompue

            yield return new RecordedFrame(UnixMicros.ToTime(micros), frame);
        }
    }
}
