using SkiaSharp;

namespace Welteno.App.Rendering;

/// <summary>Étiquettes de prix (ligne d'ordre OCO, marqueur de prix) — element placées
/// après le tracé : pour ne pas se chevaucher, deux étiquettes trop proches (ex. limite tenue
/// et prix du bid, à quelques ticks l'une de l'autre) sont espacées, gardant une lecture nette.</summary>
public sealed class PlotLabels
{
    /// <summary>
    /// Labels queued by Add and waiting for the next Draw; Draw always empties it, whether or not
    /// each label found room.
    /// </summary>
    private readonly List<Label> _items = new();
    /// <summary>
    /// Rectangles already drawn in the current Draw pass, rebuilt on every call so each pass spaces
    /// its labels only against itself.
    /// </summary>
    private readonly List<SKRect> _placed = new();

    public int Count => _items.Count;
    public IReadOnlyList<Label> Items => _items;

    public void Add(Label label)
    {
        // Empty text or a NaN or infinite Y is dropped here, so Draw never measures an empty
        // string or builds a rectangle from a non-finite coordinate.
        if (label.Text.Length > 0 && float.IsFinite(label.Y)) _items.Add(label);
    }

    public void Clear() => _items.Clear();

    /// <summary>Draws every queued label within <paramref name="area"/>, vertically spaced, and
    /// leaves the queue empty. When <paramref name="drawn"/> is given, the text of each label
    /// actually drawn is appended to it, in draw order — callers later match those same labels
    /// to their screen position rather than re-deriving the spaced positions.</summary>
    public void Draw(SKCanvas c, DrawKit kit, SKRect area, List<string>? drawn = null)
    {
        if (_items.Count == 0) return;
        var font = kit.SansFont;
        float h = font.Size + 6;
        var prevText = kit.TextColor;
        var prevBack = kit.TextBack;
        kit.TextColor = null; // les étiquettes ont leur couleur propre par ligne
        kit.TextBack = null;
        _placed.Clear();
        // Sorting by Y lets the spacing loop push labels only downward: each new label is at or
        // below the ones already placed.
        foreach (var l in _items.Where(l => l.Y >= area.Top && l.Y <= area.Bottom).OrderBy(l => l.Y))
        {
            float w = DrawKit.Measure(l.Text, font) + 8;
            float x = l.Place switch
            {
                PlotLabelPlace.Before => l.X - w - 6,
                PlotLabelPlace.LeftEdge => area.Left + 4,
                _ => l.X + 6,
            };
            // The upper bound never falls below the lower one, so a label wider than the area is
            // pinned to the left edge instead of making Clamp throw.
            x = Math.Clamp(x, area.Left + 2, Math.Max(area.Left + 2, area.Right - w - 2));
            var r = new SKRect(x, l.Y - h / 2, x + w, l.Y + h / 2);
            // Moving below one rectangle can land on another already placed, so the scan repeats
            // until a full pass moves nothing.
            for (bool moved = true; moved;)
            {
                moved = false;
                foreach (var p in _placed)
                    if (p.IntersectsWith(r))
                    {
                        // Shifts the rectangle so its top sits 1 px below the overlapping one;
                        // with h = 18, two labels at the same Y end up 19 px apart.
                        r.Offset(0, p.Bottom + 1 - r.Top);
                        moved = true;
                    }
            }
            // Allows one label height of overflow below the area before giving up, so a label
            // pushed just past the bottom is still drawn.
            if (r.Bottom > area.Bottom + h) continue; // plus de place : étiquette abandonnée
            _placed.Add(r);
            drawn?.Add(l.Text);
            // Without an explicit background, the label colour at alpha 52 gives a faint tint
            // behind the text.
            kit.Fill.Color = l.Back ?? l.Color.WithAlpha(52);
            c.DrawRoundRect(new SKRoundRect(r, 3), kit.Fill);
            kit.Text(c, l.Text, r.Left + 4, r.MidY + font.Size * 0.35f, SKTextAlign.Left,
                font, l.TextColor ?? l.Color.WithAlpha(255));
        }
        kit.TextColor = prevText;
        kit.TextBack = prevBack;
        _items.Clear();
    }


    public readonly record struct Label(
        float X,
        float Y,
        string Text,
        SKColor Color,
        PlotLabelPlace Place,
        SKColor? TextColor = null,
        SKColor? Back = null);
}
