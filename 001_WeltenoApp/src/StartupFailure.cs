using System.Diagnostics;
using System.IO;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App;

/// <summary>What keeps a failure at start-up from passing unseen: a report on disk and, on macOS, an alert that says where it is.
/// </summary>
public static class StartupFailure
{
    public const string FileName = "demarrage-erreur.txt";

    /// <summary>Written on the console and into the first folder that takes it: the data folder's logs, else the temporary folder. Returns the path of the report, or <c>null</c>.
    /// </summary>
    public static string? Write(Exception ex, string? dataDirectory = null)
    {
        // The report is built first, so the console and the file both receive the same text.
        var report = Report(ex);

        try { Console.Error.WriteLine(report); }
        catch (IOException)
        {   // No console (the usual case for a started binary): the file is easier to reach anyway.
        }

        // The first folder that accepts the file ends the search; null means that no folder did.
        foreach (var folder in Folders(dataDirectory))
        {
            try
            {
                Directory.CreateDirectory(folder);
                var path = Path.Combine(folder, FileName);
                File.WriteAllText(path, report);
                return path;
            }
            catch (Exception ex2) when (ex2 is IOException or UnauthorizedAccessException)
            {   // The next folder in line.
            }
        }

        return null;
    }

    public static string Report(Exception ex) =>
        $"Squirrel X {AppInfo.Version} : échec au lancement, {DateTime.Now:yyyy-MM-dd HH:mm:ss}\n" +
        $"Système : {System.Runtime.InteropServices.RuntimeInformation.OSDescription} " +
        $"({System.Runtime.InteropServices.RuntimeInformation.OSArchitecture}), processus {System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture}\n" +
        $".NET : {System.Runtime.InteropServices.RuntimeInformation.FrameworkDescription}\n" +
        $"Dossier de l'application : {AppContext.BaseDirectory}\n\n{ex}";

    private static IEnumerable<string> Folders(string? dataDirectory)
    {
        string? data = null;
        // The data folder can itself fail to resolve at this early point, and then only the
        // temporary folder is left.
        try { data = dataDirectory ?? AppConfig.DataDirectory; }
        catch (Exception)
        {   // Unresolvable: ends in the temporary folder.
        }

        if (data is not null)
            yield return Path.Combine(data, "logs");

        // The temporary folder is always the last place tried.
        yield return Path.Combine(Path.GetTempPath(), "SquirrelX");
    }

    /// <summary>On the macOS bundle nothing visible comes of stderr: Finder opens and closes the bundle without any sign. An alert names the failure and says where the report is.
    /// </summary>
    public static void Announce(string? reportPath, Exception ex)
    {
        // On the other systems the report on disk and stderr are all there is.
        if (!OperatingSystem.IsMacOS()) return;

        var message = Lang.T($"Squirrel X n'a pas pu démarrer : {ex.GetType().Name}, {ex.Message}");
        if (reportPath is not null)
            message += "\n\n" + Lang.T($"Le détail est dans :\n{reportPath}\n\nEnvoie ce fichier pour qu'on corrige.");

        try
        {
            var psi = new ProcessStartInfo("/usr/bin/osascript") { UseShellExecute = false };
            psi.ArgumentList.Add("-e");
            psi.ArgumentList.Add("display alert \"Squirrel X\" message \"" + Escape(message) + "\" as critical");
            using var p = Process.Start(psi);
            // Waits at most two minutes for the user to close the alert before the process exits.
            p?.WaitForExit(120_000);
        }
        catch (Exception)
        {   // The report is on disk all the same: better no alert than a second failure here.
        }
    }

    /// <summary>
    /// Backslashes are escaped first; doing them after the quotes would double the backslashes that
    /// were just added for those quotes.
    /// </summary>
    public static string Escape(string text) => text.Replace("\\", "\\\\").Replace("\"", "\\\"");
}
