namespace Welteno.Host;

/// <summary>Where recordings are written, and whether they start on their own.</summary>
public sealed record RecordingSettings(string Folder, bool Auto);
