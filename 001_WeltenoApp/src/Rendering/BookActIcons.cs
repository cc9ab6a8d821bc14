using System;
using Welteno.MarketData;
using SkiaSharp;

namespace Welteno.App.Rendering;

/// <summary>Small vector pictograms for the activity flags of the order book, one per kind.</summary>
public static class BookActIcons
{
    /// <summary>Draws the kind's pictogram centred on (x, y), <paramref name="size"/> wide.
    /// <paramref name="buyers"/> turns the chevrons upward; <paramref name="state"/> changes
    /// the iceberg's look.</summary>
    public static void Draw(SKCanvas c, BookActKind kind, bool buyers, float x, float y, float size, SKColor color, BookActState state = BookActState.None)
    {
        // Both paints are disposed when Draw returns, so nothing is cached between calls.
        using var fill = new SKPaint { Color = color, IsAntialias = true, Style = SKPaintStyle.Fill };
        using var line = new SKPaint
        {
            Color = color,
            IsAntialias = true,
            Style = SKPaintStyle.Stroke,
            StrokeWidth = MathF.Max(1, size / 8),
            StrokeCap = SKStrokeCap.Round,
        };

        // Every shape is laid out in units of r through P, where (-1, -1) to (1, 1) spans the
        // whole square; at size 16, P(0.5, 0) lies 4 pixels right of x.
        var r = size / 2; // half-size of the pictogram
        // Screen y grows downward, so d = -1 for buyers flips the chevrons upward.
        var d = buyers ? -1f : 1f; // the "Buyers" stack points up, "Sellers" points down

        switch (kind)
        {
            case BookActKind.Absorption: // triangle over a bar and a trapezoid
                Poly(fill, [P(-0.45f, -0.1f), P(0, -1), P(0.45f, -0.1f)]);
                c.DrawLine(P(-1, 0.05f), P(1, 0.05f), line);
                Poly(fill, [P(-0.8f, 0.25f), P(0.8f, 0.25f), P(0.35f, 1), P(-0.35f, 1)]);
                break;

            case BookActKind.Sweep: // superposed chevrons pointing in the stack direction
                // Each chevron tip sits at shift + d*0.3 and its arms at shift - d*0.3; for
                // sellers the middle chevron runs from -0.3 up at the arms to +0.3 at the tip,
                // pointing down.
                foreach (var shift in new[] { -0.7f, 0f, 0.7f })
                    Poly(line, [P(-0.8f, shift - d * 0.3f), P(0, shift + d * 0.3f), P(0.8f, shift - d * 0.3f)]);
                break;

            case BookActKind.Iceberg: // circle around a dot
                c.DrawCircle(x, y, r * 0.85f, line);
                // A revealing iceberg draws only its ring, without the centre dot.
                if (state != BookActState.Testing)
                    c.DrawCircle(x, y, r * 0.35f, fill);
                if (state == BookActState.Ceded)
                    c.DrawLine(P(-1, 1), P(1, -1), line); // struck through
                break;

            case BookActKind.Spoofing: // dashed square with a dot
                // The dash effect is set only for the square and removed before the dot is drawn,
                // since the same stroke paint may be reused.
                using (var dash = SKPathEffect.CreateDash([size / 6, size / 8], 0))
                {
                    line.PathEffect = dash;
                    c.DrawRect(new SKRect(x - r * 0.85f, y - r * 0.85f, x + r * 0.85f, y + r * 0.85f), line);
                    line.PathEffect = null;
                }
                c.DrawCircle(x, y, r * 0.2f, fill);
                break;

            case BookActKind.Layering: // three equal lines
                foreach (var shift in new[] { -0.65f, 0f, 0.65f })
                    c.DrawLine(P(-0.9f, shift), P(0.9f, shift), line);
                break;

            case BookActKind.Wall: // filled block
                c.DrawRect(new SKRect(x - r, y - r * 0.8f, x + r, y + r * 0.8f), fill);
                break;

            case BookActKind.Pull: // open box with an arrow to the right
                c.DrawRect(new SKRect(x - r, y - r * 0.8f, x + r * 0.1f, y + r * 0.8f), line);
                c.DrawLine(P(0.1f, 0), P(1, 0), line);
                Poly(line, [P(0.6f, -0.4f), P(1, 0), P(0.6f, 0.4f)]);
                break;

            case BookActKind.Broken: // two bars split by a zigzag
                c.DrawRect(new SKRect(x - r, y - r * 0.8f, x - r * 0.2f, y + r * 0.8f), fill);
                c.DrawRect(new SKRect(x + r * 0.2f, y - r * 0.8f, x + r, y + r * 0.8f), fill);
                Poly(line, [P(0.1f, -1), P(-0.15f, -0.3f), P(0.15f, 0.3f), P(-0.1f, 1)]);
                break;

            case BookActKind.Trapped: // circled chevron
                c.DrawCircle(x, y, r * 0.85f, line);
                // Signs here are the reverse of the Sweep chevrons: for buyers the tip is at
                // +0.2, below the arms.
                Poly(line, [P(-0.4f, d * 0.2f), P(0, -d * 0.2f), P(0.4f, d * 0.2f)]);
                break;

            case BookActKind.Exhaustion: // diamond
                Poly(fill, [P(0, -0.9f), P(0.9f, 0), P(0, 0.9f), P(-0.9f, 0)]);
                break;

            default: // lightning
                Poly(fill, [P(0.25f, -1), P(-0.6f, 0.15f), P(-0.05f, 0.15f), P(-0.25f, 1), P(0.6f, -0.2f), P(0.05f, -0.2f)]);
                break;
        }

        SKPoint P(float dx, float dy) => new(x + dx * r, y + dy * r);
        void Poly(SKPaint paint, SKPoint[] points)
        {
            using var path = new SKPath();
            // Fill paints close the polygon; stroke paints leave it open, so chevrons and zigzags
            // have no closing edge.
            path.AddPoly(points, paint == fill); // filled shapes are closed, strokes stay open
            c.DrawPath(path, paint);
        }
    }
}
