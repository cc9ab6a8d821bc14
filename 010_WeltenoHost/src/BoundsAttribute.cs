namespace Welteno.Host;

/// <summary>The range a numeric look option is clamped to when it is read back (see Looks.Clamp).</summary>
[AttributeUsage(AttributeTargets.Property)]
public sealed class BoundsAttribute(int min, int max) : Attribute
{
    public int Min { get; } = min;
    public int Max { get; } = max;
}
