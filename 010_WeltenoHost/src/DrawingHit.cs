namespace Welteno.Host;

/// <summary>Drawing hit : the line and the intercepted level (price, or an instant for the verticals).</summary>
public sealed record DrawingHit(Drawing Drawing, double Level);
