namespace Welteno.Host;
/// <summary>
/// Registry of reporters through which in-memory stores describe their footprint as plain text lines.
/// </summary>
public static class MemoryStats
{
    private sealed class Registration(Func<string> report) : IDisposable
    {
        public void Dispose()
        {
            lock (Reporters)
            {
                // Removes one matching delegate instance; disposing twice removes another equal
                // registration if one exists.
                Reporters.Remove(report);
            }
        }
    }

    private static readonly List<Func<string>> Reporters = [];

    /// <summary>Registers a reporter; disposing the result removes it again.</summary>
    public static IDisposable Register(Func<string> report)
    {
        lock (Reporters)
        {
            Reporters.Add(report);
        }
        return new Registration(report);
    }

    public static IReadOnlyList<string> Collect()
    {
        Func<string>[] local;
        lock (Reporters)
        {
            // Reporters are copied under the lock and then run outside it, so a reporter that
            // takes other locks, or registers or disposes, cannot deadlock with this registry.
            local = [.. Reporters];
        }
        var lines = new List<string>();
        foreach (var report in local)
        {
            try
            {
                lines.Add(report());
            }
            catch (Exception ex)
            {
                // A failing reporter produces a line of its own instead of stopping the others.
                lines.Add($"rapport mémoire en erreur : {ex.Message}");
            }
        }
        return lines;
    }
}
