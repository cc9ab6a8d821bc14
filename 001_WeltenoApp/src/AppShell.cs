/*
 * Implements the host's shell on Avalonia. It keeps panel windows in a map keyed by window id, and
 * creates, moves, focuses and closes them when the controller asks. It also runs the dialogs owned
 * by Main: login, disconnect, agreements, feed retry, replay and the file picker. Attach must come
 * before OpenWindow or ShowLoginAsync, which dereference the controller unchecked. Several dialog
 * methods quietly return a default while Main is null. Feed retry windows are kept per account and
 * reused while visible.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Platform.Storage;
using Welteno.App.Views;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App;

/// <summary>
/// Window host on top of Avalonia: the login window and the dialogs, then one window per panel,
/// opened, moved and closed at the host's request.
/// </summary>
public sealed class AppShell : IShell
{
    private readonly ILogSink log;
    private readonly Dictionary<string, PanelWindow> _windows = new();
    private HostController? _host;
    private readonly Dictionary<string, FeedRetryWindow> _feedRetries = new();

    public AppShell(ILogSink log) => this.log = log;

    public MainWindow? Main { get; set; }

    public void Attach(HostController host) => _host = host;

    public void OpenWindow(string windowId, WindowBounds bounds)
    {
        // A second open with the same id overwrites the map entry, so only the newest window stays
        // reachable by id.
        var window = new PanelWindow(_host!, windowId, bounds, Main);
        _windows[windowId] = window;
        window.Show();
    }

    public void CloseWindow(string windowId)
    {
        // An unknown id does nothing, and the entry leaves the map before the window closes.
        if (_windows.Remove(windowId, out var window)) window.CloseProgrammatically();
    }

    public void FocusWindow(string windowId)
    {
        if (_windows.TryGetValue(windowId, out var window)) window.Activate();
    }

    public WindowBounds? CurrentBounds(string windowId)
    {
        // Only a window in the Normal state reports geometry, so a maximized or minimized panel
        // yields null rather than its current size.
        if (!_windows.TryGetValue(windowId, out var window) || window.WindowState != WindowState.Normal) return null;
        return new WindowBounds(window.Position.X, window.Position.Y, window.Width, window.Height);
    }

    public void MoveWindow(string windowId, WindowBounds bounds)
    {
        if (!_windows.TryGetValue(windowId, out var window)) return;
        // Position takes integer pixels, so fractional edges are truncated: a Left of 10.7 becomes
        // 10, while width and height keep their doubles.
        window.Position = new PixelPoint((int)bounds.Left, (int)bounds.Top);
        window.Width = bounds.Width;
        window.Height = bounds.Height;
        window.Activate();
    }

    public void CloseAll()
    {
        // The loop runs over a copy, so the map may change during a close without breaking the
        // iteration.
        foreach (var window in _windows.Values.ToList()) window.CloseProgrammatically();
        _windows.Clear();
    }

    /// <summary>
    /// Only drops the entry and leaves the window itself untouched.
    /// </summary>
    public void Forget(string windowId) => _windows.Remove(windowId);

    /// <summary>
    /// A window still in the map but no longer visible yields null.
    /// </summary>
    public PanelWindow? Window(string windowId) => _windows.GetValueOrDefault(windowId) is { IsVisible: true } window ? window : null;

    public async Task<LoginResult> ShowLoginAsync(LoginRequest request)
    {
        // The delegates let the dialog ask the controller for systems and gateways while the user
        // chooses.
        var dialog = new LoginWindow(
            request,
            (gateway, ct) => _host!.ListSystemsAsync(gateway, ct),
            (gateway, system, ct) => _host!.ListGatewaysAsync(gateway, system, ct));
        await dialog.ShowDialog(Main!);
        return dialog.Result;
    }

    public bool HandlesAgreements => true;

    /// <summary>Window closed while connected: asks whether to disconnect the accounts.</summary>
    public async Task<DisconnectChoice> AskDisconnectAsync(IReadOnlyList<string> accounts)
        => Main == null ? DisconnectChoice.Everything : await Dialogs.AskDisconnectAsync(Main, accounts);

    /// <summary>Feed retry under way on an account: one window per account, refreshed with each status.</summary>
    public void ShowFeedRetry(FeedRetryStatus status)
    {
        if (Main == null) return;
        // A fresh window is made when the account has none or the previous one was closed and is
        // no longer visible.
        if (!_feedRetries.TryGetValue(status.Account, out var window) || !window.IsVisible)
        {
            window = _feedRetries[status.Account] = new FeedRetryWindow();
            window.Closed += (_, _) =>
            {
                // The identity check stops an old window's Closed event from removing a newer
                // window registered for the same account.
                if (ReferenceEquals(_feedRetries.GetValueOrDefault(status.Account), window))
                    _feedRetries.Remove(status.Account);
            };
            // Only a new window is shown, non-modal and owned by Main; later statuses just call
            // Update.
            window.Update(status);
            window.Show(Main);
            return;
        }
        window.Update(status);
    }

    public async Task ShowAgreementsAsync(AgreementsRequest request)
    {
        if (Main == null) return;
        await new AgreementsWindow(request).ShowDialog(Main);
    }

    public async Task<ReplayChoice?> PickReplayAsync(IReadOnlyList<DateOnly> days, string directory, string extension)
    {
        if (Main == null) return null;
        while (true)
        {
            var host = _host;
            // The history callback exists only with a controller attached, and the session count
            // falls back to 0.
            var choice = await new ReplayWindow(days, host?.ReplaySessions.Records.Count ?? 0, host == null ? null : owner => ReplayHistoryWindow.Open(host, owner)).ShowDialog<ReplayChoice?>(Main);
            if (ReferenceEquals(choice, ReplayWindow.PickFile))
            {
                var path = await PickRecordingAsync(directory, extension);
                return path == null ? null : new ReplayChoice(path, null, null);
            }
            // Every other choice, including null on cancel, is returned as is, and so is
            // OpenSources when no controller is attached.
            if (!ReferenceEquals(choice, ReplayWindow.OpenSources) || _host == null) return choice;
            // Edit the DxFeed sources, then reload the sessions window.
            await new TickSourcesWindow(_host).ShowDialog(Main);
            // If reloading fails, the warning is logged and the dialog reopens with the previous
            // days.
            try { days = await _host.ReplayDaysAsync(); }
            catch (Exception ex) when (ex is not OperationCanceledException) { log.Log("warn", "replay, séances DxFeed : " + ex.Message); }
        }
    }

    public async Task<string?> PickRecordingAsync(string directory, string extension)
    {
        try
        {
            // A null Main throws here, and the catch below turns that into a logged null result.
            var storage = Main!.StorageProvider;
            var files = await storage.OpenFilePickerAsync(new FilePickerOpenOptions
            {
                Title = Lang.T("Ouvrir un enregistrement"),
                AllowMultiple = false,
                SuggestedStartLocation = await storage.TryGetFolderFromPathAsync(directory),
                FileTypeFilter = [new FilePickerFileType(Lang.T("Enregistrements")) { Patterns = ["*" + extension] }],
            });
            // Null when the user cancels or the file has no local path.
            return files.Count > 0 ? files[0].TryGetLocalPath() : null;
        }
        catch (Exception ex)
        {
            log.Log("warn", "choix de fichier : " + ex.Message);
            return null;
        }
    }
}
