/*
 * Runs host work on the Avalonia UI dispatcher. Each posted action and each timer tick gets its
 * name marked in UiTrace before it runs, and the mark is cleared afterwards even when the action
 * throws. Timers run at Background priority and stop when their handle is disposed.
 */
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App;

/// <summary>Serializes work onto the Avalonia UI dispatcher — the UI thread.</summary>
public sealed class AvaloniaUiThread : IUiThread
{
    public void Post(Action action) => Dispatcher.UIThread.Post(() => Run(UiTrace.NameOf(action), action));

    private static void Run(string name, Action action)
    {
        UiTrace.Mark(name);
        try { action(); }
        finally { UiTrace.Clear(); }
    }

    public IDisposable StartTimer(TimeSpan interval, Action tick)
    {
        var timer = new DispatcherTimer(DispatcherPriority.Background) { Interval = interval };
        // The name is resolved once per timer, not on every tick.
        string name = UiTrace.NameOf(tick);
        timer.Tick += (_, _) => Run(name, tick);
        timer.Start();
        return new TimerHandle(timer);
    }

    private sealed class TimerHandle(DispatcherTimer timer) : IDisposable
    {
        public void Dispose() => timer.Stop();
    }
}
