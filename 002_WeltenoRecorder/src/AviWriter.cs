/*
 * Writes an MJPEG AVI file. The constructor writes a fixed-size header with zero counts, and each
 * WriteFrame appends a 00dc chunk and records its offset and size. Dispose appends the idx1 index,
 * then seeks back to rewrite the header with the final frame count and largest frame size, and to
 * patch the RIFF and movi lengths.
 */
using System.Buffers.Binary;
using System.Text;

namespace Welteno.Recorder;

/// <summary>
/// Écrit un fichier <c>.avi</c> d'images MJPEG, un bloc <c>00dc</c> par image,
/// et son index <c>idx1</c> à la fermeture.
/// </summary>
public sealed class AviWriter : IDisposable
{
    /// <summary>
    /// Checked sum of the header up to the end of the "movi" tag. HeaderSize - 4 is where that tag
    /// starts, and HeaderSize - 8 is where the movi LIST size sits.
    /// </summary>
    const int HeaderSize = 224; // RIFF + AVIH + LIST strl + LIST movi

    readonly FileStream _stream;
    readonly int _width, _height, _fps;
    readonly List<(uint Offset, uint Size)> _index = new();
    /// <summary>
    /// Reused chunk header: the FourCC, then the little-endian payload size.
    /// </summary>
    readonly byte[] _chunk = new byte[8];
    /// <summary>
    /// Largest frame so far, written into the header only when it is rewritten at close.
    /// </summary>
    uint _maxFrame;
    bool _disposed;

    public string Path { get; }
    public int Frames => _index.Count;
    public long Length => _stream.Length;

    public AviWriter(string path, int width, int height, int fps)
    {
        Path = path; _width = width; _height = height; _fps = fps;
        // CreateNew makes the constructor throw if the file already exists.
        _stream = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.Read, 64 * 1024);
        WriteHeader();
    }

    public void WriteFrame(ReadOnlySpan<byte> jpeg)
    {
        // Index offsets count from the "movi" tag at position 220, so the first frame, written at
        // 224, gets offset 4.
        _index.Add(((uint)(_stream.Position - (HeaderSize - 4)), (uint)jpeg.Length));
        _maxFrame = Math.Max(_maxFrame, (uint)jpeg.Length);

        System.Text.Encoding.ASCII.GetBytes("00dc", _chunk);
        BinaryPrimitives.WriteUInt32LittleEndian(_chunk.AsSpan(4), (uint)jpeg.Length);
        _stream.Write(_chunk);
        _stream.Write(jpeg);
        // RIFF chunks are word-aligned, so an odd payload gets one zero pad byte that its size
        // does not count.
        if (jpeg.Length % 2 == 1) _stream.WriteByte(0);
    }

    /// <summary>Image à taille nulle : motion-JPEG déclare les répétitions ainsi.</summary>
    public void WriteRepeat() => WriteFrame([]);

    /// <summary>
    /// En-tête de taille fixe : écrit à l'ouverture, puis réécrit sur place à la
    /// fermeture avec les compteurs définitifs.
    /// </summary>
    void WriteHeader()
    {
        var w = new BinaryWriter(_stream, System.Text.Encoding.ASCII, leaveOpen: true);
        void Tag(string t) => w.Write(System.Text.Encoding.ASCII.GetBytes(t));
        Tag("RIFF"); w.Write(0u); Tag("AVI ");

        Tag("LIST"); w.Write(192u); Tag("hdrl");
        Tag("avih"); w.Write(56u);
        w.Write((uint)(1_000_000 / _fps));
        // Largest frame times fps. This is zero on the first write, because no frame exists yet.
        w.Write(_maxFrame * (uint)_fps);
        w.Write(0u);
        w.Write(0x10u); // AVIF_HASINDEX
        w.Write((uint)_index.Count);
        w.Write(0u);
        w.Write(1u);
        w.Write(_maxFrame);
        w.Write((uint)_width);
        w.Write((uint)_height);
        w.Write(new byte[16]);

        Tag("LIST"); w.Write(116u); Tag("strl");
        Tag("strh"); w.Write(56u);
        Tag("vids"); Tag("MJPG");
        w.Write(0u); w.Write(0u); w.Write(0u);
        w.Write(1u); w.Write((uint)_fps); w.Write(0u);
        w.Write((uint)_index.Count);
        w.Write(_maxFrame);
        w.Write(uint.MaxValue);
        w.Write(0u);
        w.Write((short)0); w.Write((short)0);
        w.Write((short)_width); w.Write((short)_height);

        Tag("strf"); w.Write(40u);
        w.Write(40u); w.Write(_width); w.Write(_height);
        w.Write((short)1); w.Write((short)24);
        Tag("MJPG"); w.Write((uint)(_width * _height * 3));
        w.Write(0); w.Write(0); w.Write(0u); w.Write(0u);

        Tag("LIST"); w.Write(0u); Tag("movi");
        w.Flush();
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        try
        {
            // End of the last frame chunk, before idx1, used below for the movi size.
            long end = _stream.Position;
            var w = new BinaryWriter(_stream, System.Text.Encoding.ASCII, leaveOpen: true);
            w.Write(System.Text.Encoding.ASCII.GetBytes("idx1"));
            w.Write((uint)(_index.Count * 16));
            foreach (var (offset, size) in _index)
            {
                w.Write(System.Text.Encoding.ASCII.GetBytes("00dc"));
                // AVIIF_KEYFRAME: every frame is indexed as a keyframe.
                w.Write(0x10u);
                w.Write(offset);
                w.Write(size);
            }
            w.Flush();
            long fileEnd = _stream.Position;

            _stream.Position = 0;
            // The rewritten header has the same size, so the frames after it stay untouched. Its
            // RIFF and movi sizes come out as 0 and are patched just below.
            WriteHeader();
            // The RIFF size excludes the "RIFF" tag and the size field itself.
            _stream.Position = 4; w.Write((uint)(fileEnd - 8));
            _stream.Position = HeaderSize - 8; w.Write((uint)(end - (HeaderSize - 4)));
            w.Flush();
        }
        finally { _stream.Dispose(); }
    }
}
