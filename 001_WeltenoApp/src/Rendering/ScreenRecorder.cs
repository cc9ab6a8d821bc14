using System.Buffers;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading.Channels;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using SkiaSharp;

namespace Welteno.App.Rendering;

/// Enregistre une fenêtre en avi MJPEG (un jpeg par image). Les images sont capturées sur le fil d'interface,
/// pendant que l'encodage et l'écriture sur disque sont faits sur un fil à part — cela coûterait
/// sinon trop cher à l'interface.
public sealed class ScreenRecorder : IDisposable
{
    public const int Fps = 5;
    private const int JpegQuality = 70;

    /// L'avi 1.0 a une limite à 2 Go : une fois passé, on passe sur une autre partie.
    private const long MaxPartSize = 1900000000;

    private readonly Window _window;
    /// <summary>
    /// Only two frames may wait for the encoder; when both slots are full, TryWrite fails and the
    /// capture is dropped rather than blocking the UI thread.
    /// </summary>
    private readonly Channel<Frame> _frames = Channel.CreateBounded<Frame>(new BoundedChannelOptions(2) { SingleReader = true });
    private readonly string _folder;
    private readonly Func<string, string?> _diskProblem;
    private readonly List<string> _files = [];
    private readonly Action<string> _stopped;
    private readonly string _baseName;
    private readonly Stopwatch _clock = Stopwatch.StartNew();
    private readonly DispatcherTimer _timer;
    private readonly Task _encoder;
    private RenderTargetBitmap? _bitmap;
    private TimeSpan _nextCapture;
    private TimeSpan _lastDiskCheck;
    private volatile Exception? _failure;
    private bool _stopping;
    private int _part;
    private TimeSpan _captureTotal;
    private long _captures;

    /// Averti, depuis le fil d'interface, quand l'enregistrement s'arrête de lui-même. La fenêtre peut déjà
    /// être fermée à ce moment-là : l'abonnement à sa fermeture est retiré pour ne pas la retenir.
    public ScreenRecorder(Window window, string folder, Func<string, string?> diskProblem, Action<string> stopped,
        string name = "session")
    {
        // Any character that is not a letter or digit becomes '-', so "my session" turns into
        // "my-session" and the name stays usable as a file name.
        string clean = new(name.Select(c => char.IsLetterOrDigit(c) ? c : '-').ToArray());
        _baseName = $"{clean}-{DateTime.Now:yyyyMMdd-HHmmss}";
        _window = window;
        _folder = folder;
        _diskProblem = diskProblem;
        _stopped = stopped;
        // The disk is checked before the folder is created or the encoder started, so a refused
        // folder throws without leaving a running task or a Closing subscription.
        string? disk = diskProblem(folder);
        if (disk != null)
            throw new IOException(disk);
        Directory.CreateDirectory(folder);
        _encoder = Task.Run(EncodeAsync);
        _window.Closing += OnClosing;
        _timer = new DispatcherTimer(TimeSpan.FromMilliseconds(200), DispatcherPriority.Background, (_, _) => Tick());
        _timer.Start();
        Tick();
    }

    public IReadOnlyList<string> Files => _files;

    /// Coût moyen d'une capture ; utile pour voir ce que l'enregistrement prend à l'interface.
    public TimeSpan AverageCaptureCost => _captures == 0 ? TimeSpan.Zero : _captureTotal / _captures;

    private void OnClosing(object? sender, WindowClosingEventArgs e) => Dispose();

    private void Tick()
    {
        if (_stopping)
            return;
        // Encoder failures are stored in a volatile field and only reported here, so the stop
        // callback always runs on the UI thread.
        Exception? failed = _failure;
        if (failed != null)
        {
            Fail(Welteno.Protocol.Lang.T($"Enregistrement d'écran arrêté : {failed.Message}"));
            return;
        }
        TimeSpan now = _clock.Elapsed;
        // Disk state is checked at most every 30 seconds; the first tick checks at once because
        // _lastDiskCheck starts at zero.
        if (now - _lastDiskCheck >= TimeSpan.FromSeconds(30))
        {
            _lastDiskCheck = now;
            string? disk = _diskProblem(_folder);
            if (disk != null)
            {
                Fail(disk);
                return;
            }
        }
        if (now < _nextCapture || !_window.IsVisible)
            return;
        double scale = _window.RenderScaling;
        // Width and height are at least 2 and rounded down to even, for example 1001.5 px becomes
        // 1000.
        PixelSize size = new PixelSize(
            Math.Max(2, (int)(_window.ClientSize.Width * scale)) & ~1,
            Math.Max(2, (int)(_window.ClientSize.Height * scale)) & ~1);
        long started = Stopwatch.GetTimestamp();
        try
        {
            if (_bitmap == null || _bitmap.PixelSize != size)
            {
                _bitmap?.Dispose();
                _bitmap = new RenderTargetBitmap(size, new Avalonia.Vector(96 * scale, 96 * scale));
            }
            _bitmap.Render(_window);
            int length = size.Width * size.Height * 4;
            // The rented array may be longer than length; Frame carries length and the encoder
            // returns the array to the pool once it is encoded.
            byte[] pixels = ArrayPool<byte>.Shared.Rent(length);
            // The array is pinned only while CopyPixels writes through the raw pointer, then freed
            // at once.
            GCHandle pin = GCHandle.Alloc(pixels, GCHandleType.Pinned);
            try
            {
                _bitmap.CopyPixels(new PixelRect(size), pin.AddrOfPinnedObject(), length, size.Width * 4);
            }
            finally
            {
                pin.Free();
            }
            // The frame number comes from elapsed time, for example 12.4 s at 5 fps gives frame
            // 62, so gaps from skipped captures can be filled later.
            if (!_frames.Writer.TryWrite(new Frame(pixels, length, size.Width, size.Height, (long)(now.TotalSeconds * Fps))))
                ArrayPool<byte>.Shared.Return(pixels);
        }
        catch (Exception e) when (e is InvalidOperationException or ArgumentException or OutOfMemoryException)
        {
            Fail(Welteno.Protocol.Lang.T($"Enregistrement d'écran arrêté : {e.Message}"));
            return;
        }
        TimeSpan cost = Stopwatch.GetElapsedTime(started);
        _captureTotal += cost;
        _captures++;
        // la capture ne prend pas plus d'un cinquième du temps de l'interface
        _nextCapture = now + cost * 4;
    }

    private void Fail(string message)
    {
        // Dispose runs before the callback so the recorder is already stopped and unsubscribed
        // when the caller hears of it.
        Dispose();
        _stopped(message);
    }

    /// Lit les images à mesure qu'elles arrivent, les convertit en jpeg et les écrit dans l'avi, en ouvrant
    /// une nouvelle partie quand la taille change ou que la limite est atteinte.
    private async Task EncodeAsync()
    {
        Welteno.Recorder.AviWriter? writer = null;
        (int Width, int Height) size = default;
        int frameMicros = 1000000 / Fps;
        long written = 0;
        long partStart = 0;
        try
        {
            await foreach (Frame frame in _frames.Reader.ReadAllAsync(CancellationToken.None).ConfigureAwait(false))
            {
                byte[] jpeg;
                try
                {
                    jpeg = Encode(frame);
                }
                finally
                {
                    // Pixels go back to the pool even when encoding throws, since the array is
                    // never used again after Encode.
                    ArrayPool<byte>.Shared.Return(frame.Pixels);
                }
                // A new part begins on the first frame, on a change of window size, or once the
                // written size reaches MaxPartSize.
                if (writer == null || size != (frame.Width, frame.Height) || written >= MaxPartSize)
                {
                    writer?.Dispose();
                    if (writer != null)
                    {
                        HandOver(writer);
                        writer = null;
                    }
                    _part++;
                    // The first part has no suffix; later ones are named ".part2", ".part3" and so
                    // on.
                    string state = _part == 1 ? "" : $".part{_part}";
                    string path = Path.Combine(_folder, $"{_baseName}{state}.avi");
                    size = (frame.Width, frame.Height);
                    writer = new Welteno.Recorder.AviWriter(path, frame.Width, frame.Height, Fps);
                    written = 0;
                    partStart = frame.Number;
                    // _files is locked here on the encoder thread; Files exposes the same list
                    // without a lock.
                    lock (_files)
                        _files.Add(path);
                }
                // les captures manquées sont comblées en répétant l'image précédente
                while ((double)(frame.Number - partStart) / Fps > (double)writer.Frames / Fps + 0.25)
                    writer.WriteRepeat();
                writer.WriteFrame(jpeg);
                written = writer.Length;
            }
            writer?.Dispose();
            if (writer != null)
                HandOver(writer);
        }
        catch (Exception e)
        {
            // If disposing the writer also throws, both exceptions are kept so the first cause is
            // not lost.
            try
            {
                writer?.Dispose();
            }
            catch (Exception secondary)
            {
                _failure = new AggregateException(e, secondary);
                return;
            }
            _failure = e;
        }
    }

    /// <summary>A closed part is kept only when it holds a frame: an empty one is deleted and
    /// taken off <see cref="Files"/>.</summary>
    private void HandOver(Welteno.Recorder.AviWriter writer)
    {
        if (writer.Frames > 0) return;
        lock (_files)
            _files.Remove(writer.Path);
        File.Delete(writer.Path);
    }

    private static byte[] Encode(Frame frame)
    {
        // The pixel layout is BGRA premultiplied, four bytes per pixel, matching the stride used
        // by CopyPixels.
        SKImageInfo info = new(frame.Width, frame.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
        using SKImage image = SKImage.FromPixelCopy(info, frame.Pixels, frame.Width * 4);
        using SKData data = image.Encode(SKEncodedImageFormat.Jpeg, JpegQuality);
        return data.ToArray();
    }

    public void Dispose()
    {
        // Dispose can be reached from Closing, from Fail and from the owner; only the first call
        // does anything.
        if (_stopping)
            return;
        _stopping = true;
        _timer.Stop();
        _window.Closing -= OnClosing;
        _frames.Writer.TryComplete();
        // This blocks until the encoder has drained the queued frames and closed the last file.
        _encoder.GetAwaiter().GetResult();
        _bitmap?.Dispose();
    }

    private sealed record Frame(byte[] Pixels, int Length, int Width, int Height, long Number);
}
