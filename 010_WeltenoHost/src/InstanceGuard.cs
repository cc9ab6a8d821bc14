using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace Welteno.Host;

/// <summary>
/// Marks the server instance running on a data directory, so a later start can tell a
/// crash from a clean shutdown and can close an earlier instance.
/// </summary>
public sealed partial class InstanceGuard : IDisposable
{
    /// <summary>File in the data directory that marks the running instance.</summary>
    public const string FileName = "instance.pid";
    private readonly string _path;
    /// <summary>
    /// Empty when the claim failed; Closing and Dispose then touch nothing.
    /// </summary>
    private readonly string _mark;                         // what we wrote, so Dispose leaves a file a newer instance wrote
    private const string ClosingSuffix = ";closing";       // appended while Stop is in flight

    private InstanceGuard(string path, string mark)
                                                                  { _path = path; _mark = mark; }

    /// <summary>
    /// True when the previous instance ended without cleaning up: the file is there, no
    /// shutdown is marked in it, no recorded process is running, and this process did not
    /// write it.
    /// </summary>
    public static bool EndedBadly(string dataDirectory)
    {
        try
        {
            string path = Path.Combine(dataDirectory, FileName);
            if (!File.Exists(path)) return false;
            using Process? other = Other(dataDirectory);
            // Checked before the process lookup's answer, so a shutdown mark wins over a vanished
            // process.
            if (IsClosing(dataDirectory)) return false;                              // a shutdown is in flight, not a crash
            if (other == null)
            {
                string recorded = File.ReadAllText(path);
                // The mark starts with the pid and a semicolon, so this matches only this
                // process's own write, not a pid that merely begins with the same digits.
                if (recorded.StartsWith(Environment.ProcessId.ToString(CultureInfo.InvariantCulture) + ";", StringComparison.Ordinal))
                    return false;   // the instance being started wrote it
                // A live recorded process is not a crash; only a recorded process that is no
                // longer running counts.
                return true;   // another process was recorded there and is gone
            }
            return false;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { return false; }
    }

    /// <summary>
    /// True while the instance recorded in the file is in its shutdown. Overwritten by the
    /// next instance at its claim, so the mark never outlives the process it belongs to.
    /// </summary>
    public static bool IsClosing(string dataDirectory)
    {
        try
        {
            string path = Path.Combine(dataDirectory, FileName);
            return File.Exists(path) && File.ReadAllText(path).Trim().EndsWith(ClosingSuffix, StringComparison.Ordinal);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { return false; }         // Unreadable: not known to be closing.
    }

    /// <summary>
    /// Written while Stop is in flight, so a successor does not take the shutdown for a crash.
    /// </summary>
    public void Closing()
    {
        try
        {
            // A file another instance has since claimed holds a different mark and is left alone.
            if (_mark.Length > 0 && File.Exists(_path) && File.ReadAllText(_path).Trim() == _mark)           // only a file that still holds our mark is touched
                File.WriteAllText(_path, _mark + ClosingSuffix);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { }                                             // The file is only a marker.
    }

    /// <summary>
    /// Writes this process's mark into the data directory's instance file, creating the
    /// directory if needed and replacing whatever was there. A failure still returns a guard.
    /// </summary>
    public static InstanceGuard Claim(string dataDirectory)
    {
        string path = Path.Combine(dataDirectory, FileName);
        string mark = "";
        try
        {
            using var self = Process.GetCurrentProcess();
            mark = Mark(self);
            Directory.CreateDirectory(dataDirectory);
            // Overwrites any earlier mark, including a closing one, so it never outlives its
            // process.
            File.WriteAllText(path, mark);
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or InvalidOperationException or Win32Exception or NotSupportedException)
        {
        }
        // A guard with an empty mark is still returned, so startup goes on even when the marker
        // cannot be written.
        return new InstanceGuard(path, mark);
    }

    /// <summary>
    /// Kills the given process (not its tree) and waits for it to exit; true once it has exited.
    /// </summary>
    public static bool Close(Process other, TimeSpan wait)
    {
        try
        {
            if (!other.HasExited) other.Kill(entireProcessTree: false);
            return other.WaitForExit(wait);
        }
        catch (Exception e) when (e is InvalidOperationException or Win32Exception or NotSupportedException)
        {
            // If even the exit state cannot be read, false is returned rather than assuming the
            // process is gone.
            try { return other.HasExited; } catch (Exception) { return false; }           // It cannot be read whether the process is already dead. Caller retries.
        }
    }

    /// <summary>
    /// The other instance recorded in the data directory, while it still runs: the recorded pid,
    /// started at the recorded time (a reused pid is someone else), and not this process. Null
    /// when there is none or the file cannot be read.
    /// </summary>
    public static Process? Other(string dataDirectory)
    {
        try
        {
            string path = Path.Combine(dataDirectory, FileName);
            if (!File.Exists(path)) return null;
            string[] parts = File.ReadAllText(path).Trim().Split(';');
            if (parts.Length < 2 || !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out int pid)
                || pid == Environment.ProcessId) return null;
            Process process;
            try { process = Process.GetProcessById(pid); }
            catch (ArgumentException) { return null; }                                  // not running
            // Another process reads the start time a few milliseconds off the one recorded (on
            // Linux it is derived from the boot time), so within a second counts as the same start.
            if (!process.HasExited && long.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out long started)
                && Math.Abs(process.StartTime.ToUniversalTime().Ticks - started) < TimeSpan.TicksPerSecond) return process;
            process.Dispose();
            return null;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException or InvalidOperationException or Win32Exception or NotSupportedException)
        {
            return null;
        }
    }

    /// <summary>Pid and start time together, since pids are reused.</summary>
    private static string Mark(Process process) =>
        process.Id.ToString(CultureInfo.InvariantCulture) + ";" +
        process.StartTime.ToUniversalTime().Ticks.ToString(CultureInfo.InvariantCulture);

    public void Dispose()
    {
        try
        {
            if (_mark.Length > 0 && File.Exists(_path))
            {
                string now = File.ReadAllText(_path).Trim();
                // The plain mark and the closing mark are both this instance's; anything else
                // belongs to a newer instance.
                if (now == _mark || now == _mark + ClosingSuffix)
                    File.Delete(_path);
            }
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { }
    }
}
