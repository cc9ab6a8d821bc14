using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>Location and size of a window.</summary>
public sealed record WindowBounds(double Left, double Top, double Width, double Height);

/// <summary>What the login dialog needs to start, gateway choices, values by default and saved login.</summary>
public sealed record LoginRequest(
    IReadOnlyList<GatewayOption> Gateways,
    Uri DefaultGateway,
    string DefaultSystem,
    SavedLogin? Saved,
    bool VaultAvailable);

/// <summary>Outcome of the login dialog.</summary>
public sealed record LoginResult(bool Accepted, bool Forget, SavedLogin? Login, bool Remember)
{
    /// <summary>
    /// Lists only the four fields; the text of Login comes from its own ToString.
    /// </summary>
    public override string ToString()
        => $"LoginResult(accepted={Accepted}, forget={Forget}, login={Login}, remember={Remember})";
}

/// <summary>The interface controls of the host: windows and native dialogs.</summary>
public interface IShell
{
    /// <summary>Opens (or brings forward) a shown window of the shell.</summary>
    void OpenWindow(string windowId, WindowBounds bounds);

    /// <summary>Closes a shown window of the shell if it is still open.</summary>
    void CloseWindow(string windowId);

    /// <summary>
    /// Brings a shown window to the front; callers may call this for a window that is not open.
    /// </summary>
    void FocusWindow(string windowId);

    /// <summary>Current location and size of a shown window, <c>null</c> if it is unknown.</summary>
    WindowBounds? CurrentBounds(string windowId) => null;

    /// <summary>Moves or resizes a shown window (it must already be open).</summary>
    void MoveWindow(string windowId, WindowBounds bounds) { }

    /// <summary>
    /// Shows the login dialog; an Accepted of false means the user did not log in, and Forget asks
    /// to drop the saved login.
    /// </summary>
    Task<LoginResult> ShowLoginAsync(LoginRequest request);

    /// <summary>Asks for a recording file to replay: <c>null</c> if cancelled.</summary>
    Task<string?> PickRecordingAsync(string? directory, string extension);

    /// <summary>
    /// Asks what to replay. By default, asks for a recording file with
    /// <see cref="PickRecordingAsync"/>; <c>null</c> if cancelled.
    /// </summary>
    async Task<ReplayChoice?> PickReplayAsync(IReadOnlyList<DateOnly> days, string? directory, string extension)
    {
        // Ignores the available days and only asks for a file; shells that can offer days override
        // this.
        var path = await PickRecordingAsync(directory, extension);
        // A cancelled pick gives null, never a ReplayChoice with an empty path.
        return path is null ? null : new ReplayChoice(path, null, null);
    }

    /// <summary>
    /// Whether the shell shows the agreements itself.
    /// </summary>
    bool HandlesAgreements => false;

    /// <summary>
    /// Does nothing by default; used when HandlesAgreements is true.
    /// </summary>
    Task ShowAgreementsAsync(AgreementsRequest request) => Task.CompletedTask;

    /// <summary>Asks what to do with the positions and orders before a manual disconnect.</summary>
    Task<DisconnectChoice> AskDisconnectAsync(IReadOnlyList<string> accounts) => Task.FromResult(DisconnectChoice.Everything);

    /// <summary>
    /// Shows the retry status of a refused feed.
    /// </summary>
    void ShowFeedRetry(FeedRetryStatus status) { }
}
