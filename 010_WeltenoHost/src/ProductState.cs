using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>One product's current state: what a late joiner receives first.</summary>
public sealed record ProductState(string Product)
{
    public string? Contract { get; init; }
    /// <summary>
    /// This default tick applies until a contract's own size is set.
    /// </summary>
    public double TickSize { get; init; } = 0.25;
    public UiBook? Book { get; init; }
    public UiBbo? Bbo { get; init; }
    public UiTrade[] Tape { get; init; } = [];
    public long LastSeq { get; init; }
    public UiProfile? Profile { get; init; }
    public UiSession? Session { get; init; }
    public IReadOnlyList<Drawing> Drawings { get; init; } = [];
    /// <summary>The most recent trades, kept apart from <see cref="Tape"/>.</summary>
    public UiTrade[] LastTrades { get; init; } = [];
}
