namespace Welteno.Protocol.Simulation;

/// <summary>
/// Represents an active market data subscription on a simulated stream.
/// </summary>
public sealed record SimulatedSubscription(
    string Symbol,
    string Exchange,
    uint UpdateBits,
    int ConnectionNumber);
