using System.Diagnostics;

namespace Welteno.Host;

/// <summary>
/// Applies a downloaded and checked package over the installed folder once the program has exited:
/// a <c>.tar.gz</c> on macOS and Linux, the demo edition's <c>.zip</c> on Windows. A small detached
/// script waits for this process to end, unpacks, and starts the program again; on macOS and Linux what
/// it says goes to <c>updates/apply.log</c> under the data folder.
/// </summary>
public static class SelfUpdate
{
    /// <summary>The folder the program runs from, which the package replaces.</summary>
    private static string AppFolder => AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);

    /// <summary>Whether this package can be put in place here: a kind this system applies, and an
    /// installed folder this user may write to.</summary>
    public static bool CanInstall(string file)
    {
        bool kind = OperatingSystem.IsWindows()
            ? AppInfo.IsDemo ? IsDemoPackage(file) : file.EndsWith("-setup.exe", StringComparison.OrdinalIgnoreCase)
            : file.EndsWith(".tar.gz", StringComparison.OrdinalIgnoreCase);
        // The Windows installer asks for its own rights; an archive needs a writable folder.
        return kind && (OperatingSystem.IsWindows() && !AppInfo.IsDemo || Writable(AppFolder));
    }

    /// <summary>The demo edition's own package: a zip archive named for the demo.</summary>
    public static bool IsDemoPackage(string file) =>
        file.EndsWith(".zip", StringComparison.OrdinalIgnoreCase) && file.Contains("demo", StringComparison.OrdinalIgnoreCase);

    /// <summary>Unpacks a <c>.tar.gz</c> over the installed folder after this process exits, then restarts.</summary>
    public static bool Launch(string archive, string dataDirectory) =>
        Start("/bin/sh", ["-c", "exec >>\"$SXC_UPDATE_LOG\" 2>&1; " + $"while kill -0 {Environment.ProcessId} 2>/dev/null; do sleep 1; done; " +
            $"tar -xzf {Quote(archive)} -C {Quote(AppFolder)} && rm -f {Quote(UpdateService.PendingPath(dataDirectory))} && " +
            $"exec {Quote(Environment.ProcessPath ?? Path.Combine(AppFolder, "SquirrelX"))}"], dataDirectory);

    /// <summary>Unpacks the demo's zip over the installed folder after this process exits, then restarts.</summary>
    public static bool LaunchDemo(string archive, string dataDirectory) =>
        Start("powershell.exe", ["-NoProfile", "-NonInteractive", "-Command",
            $"Wait-Process -Id {Environment.ProcessId} -ErrorAction SilentlyContinue; " +
            $"Expand-Archive -Force -LiteralPath '{archive.Replace("'", "''")}' -DestinationPath '{AppFolder.Replace("'", "''")}'; " +
            $"Remove-Item -ErrorAction SilentlyContinue -LiteralPath '{UpdateService.PendingPath(dataDirectory).Replace("'", "''")}'; " +
            $"Start-Process -FilePath '{(Environment.ProcessPath ?? "").Replace("'", "''")}'"], dataDirectory);

    private static bool Start(string program, string[] arguments, string dataDirectory)
    {
        try
        {
            var log = Path.Combine(dataDirectory, "updates", "apply.log");
            Directory.CreateDirectory(Path.GetDirectoryName(log)!);
            var info = new ProcessStartInfo(program) { UseShellExecute = false, RedirectStandardOutput = false, CreateNoWindow = true };
            foreach (var a in arguments) info.ArgumentList.Add(a);
            info.Environment["SXC_UPDATE_LOG"] = log;
            return Process.Start(info) is not null;
        }
        catch (Exception e) when (e is System.ComponentModel.Win32Exception or IOException or UnauthorizedAccessException)
        {
            return false;
        }
    }

    private static string Quote(string path) => "'" + path.Replace("'", "'\\''") + "'";

    private static bool Writable(string folder)
    {
        try
        {
            var probe = Path.Combine(folder, ".sxc-write-" + Guid.NewGuid().ToString("N"));
            File.WriteAllBytes(probe, []);
            File.Delete(probe);
            return true;
        }
        catch (Exception e) when (e is IOException or UnauthorizedAccessException) { return false; }
    }
}
