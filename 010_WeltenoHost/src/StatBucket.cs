namespace Welteno.Host;

/// <summary>How one slice of the round trips scored. Equality is structural,
/// so an unchanged bucket compares equal to its rebuilt self.</summary>
public sealed record StatBucket(string Key, int Trades, double Net, double WinRate);
