/*
 * Lays out three children on one row when their natural widths plus gaps fit, otherwise on two
 * rows. MeasureOverride picks the mode from the measured sizes and stores it in TwoRows, and
 * ArrangeOverride reads that flag, so it relies on the measure pass that came before it.
 */
using System;
using Avalonia;
using Avalonia.Controls;

namespace Welteno.App.Views;

/// <summary>
/// Barre du bas : sur une seule ligne quand le contenu tient, sinon
/// sur deux, gauche d'un côté, indications persistantes de l'autre.
/// La coupure est géométrique, pas une constante de largeur de fenêtre.
/// </summary>
public sealed class ToolbarRows : Panel
{
    public const double Gap = 8, RowGap = 4;

    public bool TwoRows { get; private set; }

    /// <summary>
    /// Children are taken by position: index 0 is the left part, 1 the clock, 2 the right group.
    /// </summary>
    private Control Left => Children[0];
    private Control Clock => Children[1];
    private Control Right => Children[2];

    protected override Size MeasureOverride(Size available)
    {
        // With fewer than three children nothing is measured and the desired size is zero.
        if (Children.Count < 3) return default;
        var unbounded = new Size(double.PositiveInfinity, double.PositiveInfinity);
        Left.Measure(unbounded);
        Clock.Measure(unbounded);
        Right.Measure(unbounded);

        // Example: 300 + 8 + 120 + 8 + 200 = 636, so a 600-wide slot switches to two rows.
        double widest = Left.DesiredSize.Width + Gap
            + Clock.DesiredSize.Width + Gap + Right.DesiredSize.Width;
        // An unbounded width always counts as fitting, so the panel stays on one row.
        bool two = double.IsInfinity(available.Width) || widest <= available.Width;
        TwoRows = !two;
        if (two)
        {
            return new Size(widest, Math.Max(Left.DesiredSize.Height,
                Math.Max(Clock.DesiredSize.Height, Right.DesiredSize.Height)));
        }

        Left.Measure(new Size(available.Width, double.PositiveInfinity));
        // Right is measured again against what the clock leaves on the lower row: 600 − 120 − 8 =
        // 472 in the example.
        Right.Measure(new Size(Math.Max(0, available.Width - Clock.DesiredSize.Width - Gap),
            double.PositiveInfinity));
        return new Size(available.Width, Left.DesiredSize.Height + RowGap
            + Math.Max(Clock.DesiredSize.Height, Right.DesiredSize.Height));
    }

    protected override Size ArrangeOverride(Size final)
    {
        if (Children.Count < 3) return final;
        if (!TwoRows)
        {
            double rightW = Right.DesiredSize.Width, clockW = Clock.DesiredSize.Width;
            Left.Arrange(new Rect(0, (final.Height - Left.DesiredSize.Height) / 2,
                Left.DesiredSize.Width, Left.DesiredSize.Height));
            // The clock sits just left of the right group, one Gap away, and all three are centred
            // vertically.
            Clock.Arrange(new Rect(final.Width - rightW - Gap - clockW,
                (final.Height - Clock.DesiredSize.Height) / 2,
                clockW, Clock.DesiredSize.Height));
            Right.Arrange(new Rect(final.Width - rightW,
                (final.Height - Right.DesiredSize.Height) / 2, rightW, Right.DesiredSize.Height));
            return final;
        }

        double leftH = Left.DesiredSize.Height;
        Left.Arrange(new Rect(0, 0, final.Width, leftH));
        double lowerH = Math.Max(Clock.DesiredSize.Height, Right.DesiredSize.Height);
        double y = leftH + RowGap;
        Clock.Arrange(new Rect(0, y + (lowerH - Clock.DesiredSize.Height) / 2,
            Clock.DesiredSize.Width, Clock.DesiredSize.Height));
        // Right is limited to the space beside the clock and kept right-aligned, so it cannot
        // overlap the clock.
        double rightWidth = Math.Min(Math.Max(0, final.Width - Clock.DesiredSize.Width - Gap),
            Right.DesiredSize.Width);
        Right.Arrange(new Rect(final.Width - rightWidth, y + (lowerH - Right.DesiredSize.Height) / 2,
            rightWidth, Right.DesiredSize.Height));
        return final;
    }
}
