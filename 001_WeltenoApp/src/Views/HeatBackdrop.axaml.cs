using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;
using Welteno.App.Rendering;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>A static, decorative signature-color heat grid that sits behind a view's
/// content as a quiet backdrop. Purely visual: it leaves
/// <see cref="Control.IsHitTestVisible"/> off so clicks fall through to the content.</summary>
public sealed partial class HeatBackdrop : Control
{
    private const int Columns = 40;
    private const int Rows = 22;
    private const int Gap = 3;

    public HeatBackdrop() => IsHitTestVisible = false;

    public override void Render(DrawingContext context)
    {
        using var _t = UiTrace.Enter("HeatBackdrop.Render");
        var full = Bounds;
        // Below 40 px the pitch drops under the gap size, so cells would shrink to 1 px slivers.
        if (full.Width < 40 || full.Height < 40) return;

        var accent = Color.Parse(Palette.Themed("@accent"));
        var second = Color.Parse(Palette.Themed("@second"));
        var hot = Color.Parse(Palette.Themed("#11151c"));   // cool cells blend into the surface
        var center = Color.Parse(Palette.Themed("#0e1116")); // readable field directly under content

        // Pitch per cell after one leading gap; e.g. width 403 gives (403 - 3) / 40 = 10 px, and
        // each cell is drawn 7 px wide.
        double cell = (full.Width - Gap) / Columns;
        double cellH = (full.Height - Gap) / Rows;

        // Light theme: cut the heat's strength so the backdrop stays out of the way of the
        // content on top.
        double peak = Palette.Light ? 0.4 : 0.55;

        for (int i = 0; i < Columns * Rows; i++)
        {
            int col = i % Columns, row = i / Columns;

            // A bell-shaped pressure curve: activity centred vertically and drifting
            // sideways with a gentle sine.
            // The band's centre row swings between 6 and 16 of the 22 rows.
            double mid = 11d + 5d * System.Math.Sin(col / 5d);
            // 1.0 on the centre row, about 0.37 at 3.2 rows away, and near zero beyond about 8
            // rows.
            double u = System.Math.Exp(-System.Math.Pow((row - mid) / 3.2, 2));
            // A deterministic value-noise (sin * prime, mod 1) so the field has texture but
            // renders identically every frame — no random jitter in a static backdrop.
            double jitter = System.Math.Abs((System.Math.Sin(i * 12.9898) * 43758.5453) % 1.0);
            // Jitter lies in [0, 1), so it scales the curve by 0.5 to 1 and adds up to 0.04 of
            // floor heat.
            double t = System.Math.Clamp(u * (0.5 + 0.5 * jitter) + 0.04 * jitter, 0, 1);

            // Three strengths: a hot accent core fading to second, then to a cold base.
            Color c;
            double alpha;
            if (t > 0.75) { c = accent; alpha = t; }
            else if (t > 0.40) { c = second; alpha = t; }
            else { c = hot; alpha = 0.25 + t; }

            var rect = new Rect(Gap + col * cell, Gap + row * cellH,
                System.Math.Max(1, cell - Gap), System.Math.Max(1, cellH - Gap));
            context.DrawRectangle(new SolidColorBrush(c, alpha * peak), null, rect, 3, 3);
        }

        // A soft under-glow and a gentle vignette so the content at the centre and the edges
        // always sits on a calm field regardless of where the heat lands.
        var glow = new RadialGradientBrush
        {
            Center = new RelativePoint(0.3, 0.45, RelativeUnit.Relative),
            GradientOrigin = new RelativePoint(0.3, 0.45, RelativeUnit.Relative),
            RadiusX = RelativeScalar.Parse("75%"),
            RadiusY = RelativeScalar.Parse("75%"),
            GradientStops =
            {
                new GradientStop(center, 0.35),
                new GradientStop(Color.FromArgb(184, center.R, center.G, center.B), 0.7),
                new GradientStop(Color.FromArgb(90, center.R, center.G, center.B), 1),
            },
        };
        // Drawn after the cells so it softens them rather than sitting underneath.
        context.DrawRectangle(glow, null, full);
    }
}
