namespace Welteno.Host;

/// <summary>One closed minute: the VWAP bands are built from completed minutes
/// only, never from the one still forming.</summary>
public readonly record struct SigmaMinute(long Time, double Vwap, double Sd);
