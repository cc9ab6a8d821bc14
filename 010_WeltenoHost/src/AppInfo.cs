namespace Welteno.Host;

using System.Reflection;

/// <summary>
/// The running edition, read once from the program's assembly: its version, whether it is the
/// demo build, and the studies the build leaves out of the picker. The build states them as
/// assembly metadata ("Edition" = "demo", "HiddenStudies" = comma-separated study types).
/// </summary>
public static class AppInfo
{
    private static readonly Assembly Program = Assembly.GetEntryAssembly() ?? typeof(AppInfo).Assembly;

    /// <summary>The release number, without the build metadata after "+".</summary>
    public static string Version { get; } =
        (Program.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
            ?? Program.GetName().Version?.ToString() ?? "0.0.0").Split('+')[0];

    /// <summary>The demo download: its own data folder, no recordings, no DxFeed sources.</summary>
    public static bool IsDemo { get; } =
        string.Equals(Metadata("Edition"), "demo", StringComparison.OrdinalIgnoreCase);

    private static readonly HashSet<string> HiddenStudies =
        (Metadata("HiddenStudies") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);

    /// <summary>Whether this build leaves a study type out of the picker.</summary>
    public static bool Hidden(string studyType) => HiddenStudies.Contains(studyType);

    private static string? Metadata(string key) =>
        Program.GetCustomAttributes<AssemblyMetadataAttribute>().FirstOrDefault(a => a.Key == key)?.Value;
}
