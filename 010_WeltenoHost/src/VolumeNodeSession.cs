using System.Collections.Generic;

namespace Welteno.Host;

/// <summary>One session's node transition list, for the study's per-segment plotting
/// (a node shows only inside the session its detection used). `Current` marks the live one.</summary>
public sealed record VolumeNodeSession(long From, long To, bool Current,
    IReadOnlyList<VolumeNode> Nodes);
