using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using Avalonia.Controls;
using Avalonia.Rendering.Composition;
using Microsoft.Win32;
using Welteno.Host;

namespace Welteno.App;

/// <summary>
/// Displays the user asked for. <b>Normal</b> lets Avalonia decide. The other two are
/// escape hatches from a broken Direct3D. <b>Compatible</b> keeps the graphics card but
/// presents through a plain redirection surface (flag file <c>rendu-compatible.txt</c>;
/// command line <c>--rendu-compatible</c>). <b>Software</b> drops the GPU entirely
/// (flag file <c>rendu-logiciel.txt</c>; command line <c>--rendu-logiciel</c>).
/// </summary>
public static class DisplayChoice
{
    public const string Normal = "normal";
    public const string Compatible = "compatible";
    public const string Software = "software";

    // The value Windows' own «Graphics performance preference» screen writes
    // (<c>HKCU\Software\Microsoft\DirectX\UserGpuPreferences</c>).
    // Deleting it gives Windows' default.
    public const string GpuAuto = "auto";
    public const string GpuHigh = "high";
    public const string GpuSaving = "saving";

    private const string GpuKey = @"Software\Microsoft\DirectX\UserGpuPreferences";

    /// <summary>The mode of this copy, from its flag files.</summary>
    public static string Mode(string dataDirectory)
    {
        try
        {
            // Software is checked first, so when both flag files exist the software mode wins over
            // the compatible one.
            if (File.Exists(Path.Combine(dataDirectory, Program.SoftwareFlagFile))) return Software;
            if (File.Exists(Path.Combine(dataDirectory, Program.CompatibleFlagFile))) return Compatible;
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {   // The folder could not be read: assume the normal display.
        }
        return Normal;
    }

    /// <summary>
    /// Writes both flag files together so that at most one mode is on: the chosen one is created
    /// and the other deleted. Normal, or any other value, deletes both. IO failures are not caught
    /// here.
    /// </summary>
    public static void SetMode(string dataDirectory, string mode)
    {
        Directory.CreateDirectory(dataDirectory);
        foreach (var (name, on) in new[]
        {
            (Program.SoftwareFlagFile, mode == Software),
            (Program.CompatibleFlagFile, mode == Compatible),
        })
        {
            var flag = Path.Combine(dataDirectory, name);
            if (on)
            {
                // An existing flag is left as it is; only its presence counts, never its content.
                if (!File.Exists(flag)) File.WriteAllText(flag, "");
            }
            else File.Delete(flag);
        }
    }

    /// <summary>The value Windows expects, or <c>null</c> for the default.</summary>
    public static string? GpuValue(string choice) => choice switch
    {
        GpuHigh => "GpuPreference=2;",
        GpuSaving => "GpuPreference=1;",
        _ => null,
    };

    /// <summary>
    /// Reads the value Windows stores back into a choice. A value with neither preference, or no
    /// value at all, counts as auto.
    /// </summary>
    public static string GpuChoice(string? value)
    {
        if (value is null) return GpuAuto;

        // Preference 2 is tested before 1, so a value holding both reads as high.
        if (value.Contains("GpuPreference=2", StringComparison.OrdinalIgnoreCase))
            return GpuHigh;
        return value.Contains("GpuPreference=1", StringComparison.OrdinalIgnoreCase)
            ? GpuSaving
            : GpuAuto;
    }

    /// <summary>What the program already has, under <paramref name="program"/>: its full path, which Windows uses as key.</summary>
    public static string Gpu(string program)
    {
        // Outside Windows, or with no path to key on, there is no registered choice to read.
        if (!OperatingSystem.IsWindows() || string.IsNullOrEmpty(program)) return GpuAuto;

        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(GpuKey);
            return GpuChoice(key?.GetValue(program) as string);
        }
        catch (Exception ex) when (ex is System.Security.SecurityException or UnauthorizedAccessException or IOException)
        {   // No access to the registry: the screen simply does not offer a choice.
            return GpuAuto;
        }
    }

    /// <summary>
    /// Stores the choice under the program's full path. Auto removes the value, which gives
    /// Windows' default. Registry failures reach the caller.
    /// </summary>
    public static void SetGpu(string program, string choice)
    {
        if (!OperatingSystem.IsWindows() || string.IsNullOrEmpty(program)) return;

        using var key = Registry.CurrentUser.CreateSubKey(GpuKey);
        var value = GpuValue(choice);
        // A missing value is not an error: choosing auto twice in a row does nothing the second
        // time.
        if (value != null) key.SetValue(program, value, RegistryValueKind.String);
        else key.DeleteValue(program, throwOnMissingValue: false);
    }
}

/// <summary>What was on the screen. It is written into the log at every opening, so a report from a user can tell the graphics cards, their drivers and the display apart.</summary>
public static class DisplayDiagnostics
{
    /// <summary>Windows' «remote session» flag. It is only read, never set.
    /// A remote desktop client renders through RDP, where a hardware swap chain is unavailable.</summary>
    [DllImport("user32.dll")]
    private static extern int GetSystemMetrics(int index);

    /// <summary>What is known at start-up: the machine and the OS. It is ready to be written into the log, since the window and its graphics context do not exist yet.</summary>
    public static IReadOnlyList<string> Startup(bool software, bool compatible = false)
    {
        // Each entry becomes one line of the log.
        List<string> lines = [];

        lines.Add($"affichage : Squirrel X {AppInfo.Version}, {RuntimeInformation.OSDescription.Trim()} " +
                  $"({RuntimeInformation.OSArchitecture}), .NET {Environment.Version}, " +
                  $"dessin demandé : {(software ? "logiciel (secours)" : compatible ? "carte graphique, présentation compatible" : "carte graphique")}, " +
                  $"bureau à distance : {Remote()}");

        var cards = GraphicsCards();
        lines.Add(cards.Count == 0 ? "affichage, cartes graphiques : non lues sur ce système"
                                   : "affichage, cartes graphiques : " + string.Join(" ; ", cards));

        lines.Add(Machine());

        // What is registered with Windows for this program, under its full path:
        // the key this very build reads. No value is the default,
        // Windows' own choice between the cards.
        if (OperatingSystem.IsWindows())
        {
            // ProcessPath is the same full path the settings use as key, so the log shows what
            // this build actually gets.
            var registered = DisplayChoice.Gpu(Environment.ProcessPath!) switch
            {
                DisplayChoice.GpuHigh => "hautes performances",
                DisplayChoice.GpuSaving => "économie d'énergie",
                _ => "aucune (Windows choisit)",
            };
            lines.Add("affichage, préférence de carte graphique dans Windows pour ce programme : " + registered);
        }

        return lines;
    }

    /// <summary>The machine, its processor and its memory, to be written into the log.</summary>
    public static string Machine()
    {
        // The memory and the processor are each guarded on their own, so a failure in one still
        // leaves the rest of the line.
        string memory;
        try
        {
            var info = GC.GetGCMemoryInfo();
            memory = MemoryText(info.TotalAvailableMemoryBytes);
        }
        catch (Exception)
        {   // The memory is a detail of the log: it is reported as not read.
            memory = "mémoire vive non lue";
        }
        return $"machine : {Processor() ?? "processeur non lu"}, {Environment.ProcessorCount} cœurs logiques, {memory}";
    }

    /// <summary>The installed memory in gigabytes (1024³), rounded to half-gigabyte steps.</summary>
    public static string MemoryText(long bytes)
    {
        // Zero or negative means the runtime had no figure to give.
        if (bytes <= 0) return "mémoire vive non lue";

        // Doubling, rounding, then halving gives half-gigabyte steps: 16.3 GiB becomes 32.6,
        // rounds to 33 and reads as 16.5; 7.8 GiB becomes 15.6, rounds to 16 and reads as 8.
        var gigabytes = Math.Round(bytes / (1024.0 * 1024 * 1024) * 2, MidpointRounding.AwayFromZero) / 2;
        return $"{gigabytes.ToString("0.#", CultureInfo.InvariantCulture)} Go de mémoire vive";
    }

    /// <summary>
    /// Returns null whenever the name cannot be read, whatever the system.
    /// </summary>
    private static string? Processor()
    {
        try
        {
            if (OperatingSystem.IsWindows())
            {
                using var key = Registry.LocalMachine.OpenSubKey(@"HARDWARE\DESCRIPTION\System\CentralProcessor\0");
                return Clean(key?.GetValue("ProcessorNameString") as string);
            }
            if (OperatingSystem.IsLinux())
            {
                // Keeps the text after the first colon of the first line that names the processor;
                // a line without a colon gives null.
                var name = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l =>
                    l.StartsWith("model name", StringComparison.Ordinal)
                    || l.StartsWith("Model", StringComparison.Ordinal))?.Split(':', 2).ElementAtOrDefault(1);
                return Clean(name);
            }
            if (OperatingSystem.IsMacOS())
            {
                var psi = new System.Diagnostics.ProcessStartInfo("/usr/sbin/sysctl", "-n machdep.cpu.brand_string")
                {
                    RedirectStandardOutput = true,
                    UseShellExecute = false,
                    CreateNoWindow = true,
                };
                using var proc = System.Diagnostics.Process.Start(psi);
                if (proc is null) return null;

                // Output is read while waiting for exit, so a full pipe cannot block the child
                // process.
                var read = proc.StandardOutput.ReadToEndAsync();
                // A hung sysctl is killed after two seconds, so it cannot hold up start-up.
                if (!proc.WaitForExit(2000)) { try { proc.Kill(); } catch (Exception) { } return null; }
                return Clean(read.Wait(500) ? read.Result : null);
            }
        }
        catch (Exception)
        {   // The processor is a detail of the log: nothing depends on it.
        }
        return null;
    }

    /// <summary>
    /// Collapses runs of whitespace, including padding inside the name, into single spaces; blank
    /// text gives null.
    /// </summary>
    private static string? Clean(string? text)
        => string.IsNullOrWhiteSpace(text) ? null : string.Join(' ', text.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries));

    /// <summary>What the window ended up with: its size, its screens and the state the graphics stack settled on. Asynchronous, because the compositor answers about the graphics card asynchronously.</summary>
    public static async Task<IReadOnlyList<string>> WindowAsync(Window window)
    {
        List<string> lines = [];

        // Screens are numbered from 1 in the order Avalonia lists them.
        var screens = window.Screens.All;
        // Each screen: its bounds and its scale.
        lines.Add(screens.Count == 0 ? "affichage, écrans : aucun vu"
            : "affichage, écrans : " + string.Join(" ; ", screens.Select((s, i) => string.Create(CultureInfo.InvariantCulture,
                $"{i + 1}{(s.IsPrimary ? " principal" : "")} {s.Bounds.Width}×{s.Bounds.Height} en ({s.Bounds.X}, {s.Bounds.Y}), échelle {s.Scaling * 100:0} %"))));

        string acceleration;
        try
        {
            var visual = ElementComposition.GetElementVisual(window);
            var compositor = visual?.Compositor;
            // A window that has no visual yet has no compositor either.
            if (compositor is null)                       // No compositor yet: the card cannot be asked.
                acceleration = "compositeur absent";
            else
            {
                var interop = await compositor.TryGetCompositionGpuInterop();
                acceleration = interop is null ? "non (dessin logiciel, ou partage avec la carte indisponible)" : "oui";
            }
        }
        catch (Exception ex)
        {
            // Only the exception type goes into the log line, which keeps it to a single line.
            acceleration = $"inconnue ({ex.GetType().Name})";
        }

        // Invariant culture keeps the numbers the same in every log, whatever the user's locale.
        lines.Add(string.Create(CultureInfo.InvariantCulture,
                  $"affichage, fenêtre principale : {window.ClientSize.Width:0}" +
                  $"×{window.ClientSize.Height:0} à l'échelle {window.RenderScaling * 100:0} %, " +
                  $"état {window.WindowState}, transparence demandée [{string.Join(", ", window.TransparencyLevelHint)}], obtenue {window.ActualTransparencyLevel}, " +
                  $"opacité {window.Opacity:0.##}, fond {(window.Background?.ToString() ?? "aucun")}, décorations {window.SystemDecorations}, " +
                  $"accélération par la carte graphique : {acceleration}"));

        return lines;
    }

    /// <summary>Whether this session is a remote desktop.</summary>
    private static string Remote()
    {
        if (!OperatingSystem.IsWindows()) return "non lu";
        // 0x1000 is the remote-session index: nonzero means the session runs over remote desktop.
        try { return GetSystemMetrics(0x1000) != 0 ? "oui" : "non"; }
        catch (Exception)
        {   // A failed query is reported as not read.
            return "non lu";
        }
    }

    /// <summary>Every display adapter, not just the primary: a PC with an integrated chipset under a discrete card is not the same machine as one with only the chipset.</summary>
    private static List<string> GraphicsCards()
    {
        List<string> cards = [];

        if (OperatingSystem.IsLinux()) return LinuxCards();
        if (!OperatingSystem.IsWindows()) return cards;

        try
        {
            using var adapters = Registry.LocalMachine.OpenSubKey(
                @"SYSTEM\CurrentControlSet\Control\Class\{4d36e968-e325-11ce-bfc1-08002be10318}");   // Display adapters.
            if (adapters is null) return cards;

            foreach (var name in adapters.GetSubKeyNames())
            {
                // Only the numbered subkeys are adapters; the class also holds subkeys that are
                // not.
                if (name.Length != 4 || !name.All(char.IsDigit)) continue;   // "0000", "0001": not the other keys of the class.
                try
                {
                    using var adapter = adapters.OpenSubKey(name);
                    // A subkey without a description is skipped, not reported as an unknown card.
                    if (adapter?.GetValue("DriverDesc") is not string description) continue;

                    cards.Add($"{description}, pilote {adapter.GetValue("DriverVersion") as string ?? "?"} du {adapter.GetValue("DriverDate") as string ?? "?"}");
                }
                catch (Exception ex) when (ex is System.Security.SecurityException or UnauthorizedAccessException or IOException)
                {   // One unreadable adapter hides neither the others nor the rest of the log.
                }
            }
        }
        catch (Exception ex) when (ex is System.Security.SecurityException or UnauthorizedAccessException or IOException)
        {   // No access to the registry: the log still has the rest.
        }

        return cards;
    }

    /// <summary>The cards under <c>/sys/class/drm</c> on Linux: the driver and the PCI numbers of each.</summary>
    private static List<string> LinuxCards()
    {
        List<string> cards = [];

        try
        {
            // Sorted ordinally, so the order of the cards stays the same from one opening to the
            // next.
            foreach (var card in Directory.GetDirectories("/sys/class/drm", "card*")
                         .Where(d => !Path.GetFileName(d).Contains('-'))     // card0, not card0-HDMI-A-1.
                         .OrderBy(d => d, StringComparer.Ordinal))
            {
                // Each unreadable file becomes "?" on its own, so the other details of the card
                // still show.
                string Read(string name)
                {
                    try { return File.ReadAllText(Path.Combine(card, "device", name)).Trim(); }
                    catch (Exception) { return "?"; }
                }

                string driver;
                try
                {
                    var target = Directory.ResolveLinkTarget(Path.Combine(card, "device", "driver"), returnFinalTarget: false);
                    // The name of the link target is the driver module's name; an empty name
                    // becomes "?".
                    driver = Path.GetFileName(target?.FullName ?? "") is { Length: > 0 } name ? name : "?";
                }
                catch (Exception)
                {   // A card without a loaded driver has no link: such detail does not hide the card.
                    driver = "?";
                }

                // The vendor and the device are the card's PCI numbers.
                cards.Add($"pilote {driver}, fabricant {Read("vendor")}, modèle {Read("device")}");
            }
        }
        catch (Exception)
        {   // /sys is standard on Linux: the log just goes without the cards.
        }

        return cards;
    }
}
