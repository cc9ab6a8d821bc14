using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App;

/// <summary>
/// Repère les erreurs que rien n'attrape : exception sur l'interface graphique, exception non
/// observée dans une tâche en arrière-plan, arrêt sur erreur d'un thread. Chaque trace part dans
/// l'app.log, avec la pile complète. L'interface reste ouverte, et l'utilisateur est prévenu :
/// une erreur muette, pour lui, c'est un écran qui se fige sans raison apparente.
/// </summary>
public sealed class CrashGuard : IDisposable
{
    /// <summary>Fenêtre dans laquelle deux occurrences d'un même plantage comptent pour une.</summary>
    public static readonly TimeSpan RepeatWindow = TimeSpan.FromSeconds(30);

    private readonly ILogSink _log;
    private readonly Func<DateTime> _clock;

    /// <summary>Prévient l'utilisateur d'une erreur interceptée.</summary>
    public Action<string>? Notify { get; set; }
    private readonly object _gate = new();
    /// <summary>
    /// Each key maps to the time it was last written out and the number of repeats swallowed since
    /// then.
    /// </summary>
    private readonly Dictionary<string, (DateTime First, int Count)> _seen = new();

    public CrashGuard(ILogSink log, Func<DateTime>? clock = null)
    {
        _log = log;
        // UTC by default, so the 30-second window does not jump with local clock changes.
        _clock = clock ?? (() => DateTime.UtcNow);
        Dispatcher.UIThread.UnhandledException += OnInterface;
        AppDomain.CurrentDomain.UnhandledException += OnFatal;
        TaskScheduler.UnobservedTaskException += OnTask;
    }

    public void Dispose()
    {
        Dispatcher.UIThread.UnhandledException -= OnInterface;
        AppDomain.CurrentDomain.UnhandledException -= OnFatal;
        TaskScheduler.UnobservedTaskException -= OnTask;
    }

    private void OnInterface(object? sender, DispatcherUnhandledExceptionEventArgs e)
    {
        // Une mémoire épuisée ne se rattrape pas : l'application doit tomber, pas survivre à demi.
        e.Handled = e.Exception is not OutOfMemoryException;
        Report("interface", e.Exception);
    }

    private void OnTask(object? sender, UnobservedTaskExceptionEventArgs e)
    {
        // Une tâche qui plante en silence, tant elle n'est pas attendue, c'est un travail perdu sans trace.
        e.SetObserved();
        // A single inner exception is unwrapped so its own type and message form the key.
        Report("tâche", e.Exception.Flatten().InnerExceptions.Count == 1 ? e.Exception.InnerException! : e.Exception);
    }

    private void OnFatal(object? sender, UnhandledExceptionEventArgs e)
    {
        // Arrêt sur erreur d'un thread : l'application va fermer. On laisse au moins une trace.
        Write("fatal", $"arrêt sur erreur : {e.ExceptionObject}");
        // On pousse l'app.log avant que le runtime ne ferme.
        try { LogUploader.Current?.SendAsync(default, true).Wait(TimeSpan.FromSeconds(5)); }
        catch (Exception) { }
    }

    private void Report(string origin, Exception ex)
    {
        // Type, message and first stack line make the key, so the same throw from the same spot
        // collapses into one.
        string key = ex.GetType().FullName + "|" + ex.Message + "|" + ex.StackTrace?.Split('\n')[0];
        int skipped;
        // The three handlers can fire on different threads at once.
        lock (_gate)
        {
            var now = _clock();
            // Un rafraîchissement sur timer plante toutes les secondes à l'identique.
            if (_seen.TryGetValue(key, out var hit) && now - hit.First < RepeatWindow)
            {
                _seen[key] = (hit.First, hit.Count + 1);
                return;
            }
            // Count from an expired entry, or 0 when the key is new, is reported on the new trace.
            skipped = hit.Count;
            // Pruning starts at 200 keys and drops only expired entries, so the map can grow past
            // 200 while all are recent.
            if (_seen.Count >= 200) foreach (var stale in _seen.Where(s => now - s.Value.First >= RepeatWindow).Select(s => s.Key).ToList()) _seen.Remove(stale);
            _seen[key] = (now, 0);
        }
        string? tail = skipped > 0 ? $" (répétée {skipped} fois depuis la dernière trace)" : "";
        Write("error", $"erreur {origin} interceptée{tail} : {ex}");
        if (Notify is not { } notify) return;
        string message = Lang.T($"Erreur interne interceptée, l'application reste ouverte : {ex.Message.TrimEnd('.')}. Vérifie tes positions ; le détail est dans le journal.");
        void Show()
        {
            try { notify(message); }
            catch (Exception fail) { Write("error", "affichage de l'erreur : " + fail.Message); }
        }
        // Notify always runs on the UI thread, posted there when the error arrives elsewhere.
        if (Dispatcher.UIThread.CheckAccess()) Show();
        else Dispatcher.UIThread.Post(Show);
    }

    private void Write(string level, string text)
    {
        // Le journal a pu fermer entre-temps.
        try { _log.Log(level, text); }
        catch (ObjectDisposedException) { }
    }
}
