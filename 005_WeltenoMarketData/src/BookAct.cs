namespace Welteno.MarketData;

public enum BookActKind
{
    Iceberg,
    Sweep,
    Absorption,
    Spoofing,
    Layering,
    Wall,
    Pull,
    Broken,
    Exhaustion,
    Trapped,
    Stuffing,
}

/// <summary>How an absorption stands: tested, held, or given way.</summary>
public enum BookActState
{
    None,
    Testing,
    Held,
    Ceded,
}

/// <summary>
/// One named moment of the book and the tape. <paramref name="Time"/> is in Unix seconds with a
/// fraction; <paramref name="Buyers"/> tells which side acted.
/// </summary>
public sealed record BookAct(
    long Id,
    BookActKind Kind,
    double Time,
    double Price,
    bool Buyers,
    long Volume,
    string Detail,
    BookActState State = BookActState.None);
