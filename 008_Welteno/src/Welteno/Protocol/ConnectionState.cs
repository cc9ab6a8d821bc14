namespace Welteno.Protocol;

/// <summary>État du cycle de vie d'une connexion RApi+.</summary>
public enum ConnectionState
{
    /// <summary>
    /// Order follows the connection lifecycle; Failed and Stopped are the terminal states.
    /// </summary>
    Disconnected,
    Connecting,
    LoggingIn,
    LoggedIn,
    Streaming,
    Reconnecting,
    Failed,
    Stopped
}
