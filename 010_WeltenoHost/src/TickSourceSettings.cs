namespace Welteno.Host;

/// <summary>Where ticks are read from: a local folder, a remote address, and
/// whether a token is held and a vault to keep it in is available.</summary>
public sealed record TickSourceSettings(string Folder, string RemoteUrl, bool HasToken, bool VaultAvailable);
