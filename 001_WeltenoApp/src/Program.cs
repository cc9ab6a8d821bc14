using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Welteno.Host;

namespace Welteno.App;

public static partial class Program
{
    /// <summary>Flag (command line) that tells this copy to draw with software rendering: Avalonia's <b>fallback backend</b>, with no use of Direct3D or of a graphics driver.
    /// </summary>
    public const string SoftwareArgument = "--rendu-logiciel";

    /// <summary>Flag file (in <see cref="AppConfig.DataDirectory"/>) that works when the program goes through the updater, which starts it without passing its own command-line arguments.
    /// </summary>
    public const string SoftwareFlagFile = "rendu-logiciel.txt";

    /// <summary>Flag (command line) of the <b>compatible</b> display. It keeps the graphics card, but presents through a redirection surface instead of the composition mode Avalonia takes on its own.
    /// An <i>additional</i> mode, never a replacement.
    /// </summary>
    public const string CompatibleArgument = "--rendu-compatible";

    /// <summary>The compatible display in effect at this opening.</summary>
    public static bool CompatibleRendering { get; private set; }

    /// <summary>Flag file, same as <see cref="SoftwareFlagFile"/>: the only way through the updater.
    /// </summary>
    public const string CompatibleFlagFile = "rendu-compatible.txt";

    /// <summary>Flag (command line) that restores the layout the program first opened with. <see cref="DefaultLayoutFlagFile"/> does the same for the updater, which starts the program without arguments.</summary>
    public const string DefaultLayoutArgument = "--disposition-par-defaut";

    public const string DefaultLayoutFlagFile = "disposition-par-defaut.txt";

    [STAThread]
    public static int Main(string[] args)
    {
        try
        {
            // Software is decided first: it wins over the compatible display, which is turned on
            // only when software is off.
            SoftwareRendering = WantsSoftwareRendering(args, Environment.GetEnvironmentVariable("SXC_SOFTWARE"), AppConfig.DataDirectory);
            CompatibleRendering = !SoftwareRendering && WantsCompatibleRendering(args, Environment.GetEnvironmentVariable("SXC_COMPATIBLE"), AppConfig.DataDirectory);
            // Read here, once, because reading the flag file also deletes it.
            DefaultLayout = WantsDefaultLayout(args, AppConfig.DataDirectory);
            return BuildAvaloniaApp(SoftwareRendering, CompatibleRendering)
                .StartWithClassicDesktopLifetime(args);
        }
        catch (Exception) when (LeavingForUpdate)
        {   // Closed in order to be replaced: the updater is launching the new
            // copy right now.
            return 0;
        }
        catch (Exception ex)
        {   // A failure here would otherwise leave no record and nothing on screen.
            // The report is written before anything else, because the upload or the alert may
            // themselves fail.
            var path = StartupFailure.Write(ex);

            // There may be nothing else to collect afterwards, so the logs are
            // sent now. Bounded: a failure of the network must not hang the exit.
            try
            {
                // Waits at most eight seconds; after that the exit goes on and the upload is
                // simply dropped.
                LogUploader.Current?.SendAsync(default, true).Wait(TimeSpan.FromSeconds(8));
            }
            catch (Exception)
            {   // A failure of the uploader must not hide the report: the file is already on disk.
            }

            StartupFailure.Announce(path, ex);
            // A nonzero exit code marks the failed start.
            return 1;
        }
    }

    /// <summary>Set when the program closes to make way for an update: a failure on the way out is then expected.
    /// </summary>
    internal static bool LeavingForUpdate { get; set; }

    /// <summary>Software rendering decided for this very opening: read once, at the start.
    /// </summary>
    public static bool SoftwareRendering { get; private set; }

    /// <summary>The default layout asked for at this opening. It is read once, since the flag file is deleted as it is read.
    /// </summary>
    public static bool DefaultLayout { get; private set; }

    /// <summary>The flag taken out, in the command line and in the file. A file: the updater (which relaunches the program) has no other way to pass it.</summary>
    public static bool WantsDefaultLayout(IEnumerable<string> args, string dataDirectory)
    {
        // The argument is matched without regard to case.
        var wanted = args.Contains(DefaultLayoutArgument, StringComparer.OrdinalIgnoreCase);

        try
        {
            var flag = Path.Combine(dataDirectory, DefaultLayoutFlagFile);
            // The name with a doubled ".txt" is also accepted, so a file that was saved with one
            // extension too many still counts.
            foreach (var path in new[] { flag, flag + ".txt" })
            {
                if (File.Exists(path))
                {
                    wanted = true;
                    // Both files are deleted, so a single request resets the layout only once.
                    File.Delete(path);   // one use only.
                }
            }
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {   // Undeletable: the layout is still reset, and the flag will act once more.
        }

        return wanted;
    }

    /// <summary>Software rendering asked for by the command line, the environment (any value but empty, "0" or "false") or the flag file.
    /// The flag file is left in place: it holds for every opening until the user deletes it.</summary>
    public static bool WantsSoftwareRendering(IEnumerable<string> args, string? environment, string dataDirectory) =>
        Wants(args, SoftwareArgument, environment, dataDirectory, SoftwareFlagFile);

    /// <summary>The compatible display asked for, read the same way as <see cref="WantsSoftwareRendering"/>.</summary>
    public static bool WantsCompatibleRendering(IEnumerable<string> args, string? environment, string dataDirectory) =>
        Wants(args, CompatibleArgument, environment, dataDirectory, CompatibleFlagFile);

    private static bool Wants(IEnumerable<string> args, string argument, string? environment, string dataDirectory, string flagFile)
    {
        if (args.Contains(argument, StringComparer.OrdinalIgnoreCase))
            return true;
        if (!string.IsNullOrWhiteSpace(environment) && environment.Trim() != "0"
            && !environment.Trim().Equals("false", StringComparison.OrdinalIgnoreCase))
            return true;
        try
        {
            return File.Exists(Path.Combine(dataDirectory, flagFile));
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException or ArgumentException)
        {
            return false;
        }
    }

    // Avalonia wires to ClassicDesktopStyleApplicationLifetime on desktop.
    // For tests, use BuildAvaloniaApp() without StartWithClassicDesktopLifetime.
    public static AppBuilder BuildAvaloniaApp() => BuildAvaloniaApp(false, false);

    /// <summary>
    /// Software rendering sets every platform to software and ignores the compatible flag;
    /// compatible changes only the Win32 composition.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp(bool software, bool compatible = false)
    {
        // A larger cap on the GPU resources Skia may hold.
        var app = AppBuilder.Configure<SxcApp>()
            .UsePlatformDetect()
            .UseSkia()
            .With(new SkiaOptions { MaxGpuResourceSizeBytes = 512L << 20 })
            .With(new FontManagerOptions
            {
                DefaultFamilyName = "avares://SquirrelX/Assets/Fonts#DM Sans",
            });

        if (software)
            return app
                .With(new Win32PlatformOptions { RenderingMode = [Win32RenderingMode.Software] })
                .With(new X11PlatformOptions { RenderingMode = [X11RenderingMode.Software] })
                .With(new AvaloniaNativePlatformOptions { RenderingMode = [AvaloniaNativeRenderingMode.Software] });
        return compatible
            ? app.With(new Win32PlatformOptions { CompositionMode = [Win32CompositionMode.RedirectionSurface] })
            : app;
    }
}
