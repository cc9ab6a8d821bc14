using System.Globalization;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// The application's own log: one file a day, <c>app-yyyyMMdd.log</c> in the given folder (the files
/// <see cref="LogUploader"/> sends), one tab-separated line per entry, written at once. Files older
/// than <see cref="KeptDays"/> days are deleted at the first write of a day.
/// </summary>
public sealed class FileLogSink(string folder) : ILogSink, IDisposable
{
    public const int KeptDays = 30;

    private readonly object _writing = new();
    private StreamWriter? _file;
    private DateTime _day;
    private bool _disposed;

    public string Folder { get; } = folder;

    public void Log(string level, string message)
    {
        lock (_writing)
        {
            if (_disposed) throw new ObjectDisposedException(nameof(FileLogSink));
            var now = DateTime.Now;
            try
            {
                if (_file is null || now.Date != _day)
                {
                    _file?.Dispose();
                    Directory.CreateDirectory(Folder);
                    _day = now.Date;
                    _file = new StreamWriter(new FileStream(Path.Combine(Folder, $"app-{now:yyyyMMdd}.log"),
                        FileMode.Append, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete)) { AutoFlush = true };
                    Prune(_day);
                }
                _file.WriteLine(string.Join('\t', now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture), level,
                    message.ReplaceLineEndings(" ")));
            }
            // A log that cannot be written must never stop the program.
            catch (Exception e) when (e is IOException or UnauthorizedAccessException) { _file = null; }
        }
    }

    private void Prune(DateTime today)
    {
        foreach (var f in Directory.GetFiles(Folder, "app-????????.log"))
            if (DateTime.TryParseExact(Path.GetFileNameWithoutExtension(f)[4..], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var d)
                && today - d > TimeSpan.FromDays(KeptDays))
                try { File.Delete(f); }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException) { }   // kept until the next day's try
    }

    public void Dispose()
    {
        lock (_writing)
        {
            _disposed = true;
            _file?.Dispose();
            _file = null;
        }
    }
}
