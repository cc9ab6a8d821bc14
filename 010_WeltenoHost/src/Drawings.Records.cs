/*
 * Records describe each drawing kind by its anchors, text or time, and pass Id and Color to the
 * shared Drawing base.
 */
namespace Welteno.Host;

public sealed record RectDrawing(string Id, Anchor A, Anchor B, string Color) : Drawing(Id, Color);

public sealed record TextDrawing(string Id, Anchor At, string Text, string Color) : Drawing(Id, Color);

public sealed record ShapeDrawing(string Id, ShapeKind Kind, Anchor A, Anchor B, string Color) : Drawing(Id, Color) { public double Offset { get; init; } }

public sealed record HRayDrawing(string Id, Anchor At, string Color) : Drawing(Id, Color);

public sealed record PolylineDrawing(string Id, IReadOnlyList<Anchor> Points, string Color) : Drawing(Id, Color)
{
    /// <summary>
    /// Points are compared item by item, so two separate lists that hold the same anchors in the
    /// same order count as equal.
    /// </summary>
    public bool Equals(PolylineDrawing? other) => other is not null && base.Equals(other) && Points.SequenceEqual(other.Points);

    /// <summary>
    /// Hashing only the point count agrees with Equals, because equal sequences always have the
    /// same count.
    /// </summary>
    public override int GetHashCode() => HashCode.Combine(base.GetHashCode(), Points.Count);
}

public sealed record VLineDrawing(string Id, double Time, string Color) : Drawing(Id, Color);
