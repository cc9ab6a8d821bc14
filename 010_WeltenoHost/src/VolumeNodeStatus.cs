namespace Welteno.Host;

/// <summary>A node against history: touch count and the candle that cancelled it (null
/// while intact). Touch = price overlapping the band; consecutive runs merge, so re-entry counts.</summary>
public sealed record VolumeNodeStatus(int Touches, long? CancelledAt);
