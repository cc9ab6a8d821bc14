/*
 * Renders a fixed-size daily profit-and-loss card with SkiaSharp. RenderPng encodes the image that
 * Render returns; Render clamps the scale and draws into an off-screen surface whose canvas is
 * scaled, so all drawing uses 1200×675 logical units. Draw paints the background, the panel, the
 * title with an optional bundled logo, and either the net figure or an empty-state message. It
 * then adds four stat tiles and a cumulative curve. The local helpers Text and NumberTag share the
 * fill paint and the fonts and set their size, emboldening and colour on every call, so each step
 * must set what it needs before measuring or drawing.
 */
using Avalonia.Platform;
using SkiaSharp;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Rendering;

/// <summary>Génération déterministe de la carte P&amp;L du jour.</summary>
public static class PnlCardRenderer
{
    public const int Width = 1200;
    public const int Height = 675;

    /// <summary>
    /// Decoded at most once, on first access. IO or argument failures yield null, and the card is
    /// then drawn without a logo instead of failing.
    /// </summary>
    private static readonly Lazy<SKBitmap?> Logo = new(() =>
    {
        try
        {
            using var s = AssetLoader.Open(new Uri("avares://SquirrelX/Assets/Icon/icon-256.png"));
            return SKBitmap.Decode(s);
        }
        catch (Exception ex) when (ex is IOException or ArgumentException)
        {
            return null;
        }
    });

    /// <summary>
    /// The image and the encoded data are disposed here; only the copied byte array outlives the
    /// call.
    /// </summary>
    public static byte[] RenderPng(DailyCard card, int scale = 1)
    {
        using var image = Render(card, scale);
        using var data = image.Encode(SKEncodedImageFormat.Png, 100);
        return data.ToArray();
    }

    /// <summary>Draws the card once into an off-screen surface and snapshots it. At scale 1 the
    /// physical surface is 1200×675; at scale 2 it is 2400×1350, while the vector drawing remains in
    /// logical units. <see cref="SKSurface.Snapshot"/> copies the pixels, so the surface needs no
    /// lifetime beyond this method.</summary>
    public static SKImage Render(DailyCard card, int scale = 1)
    {
        // For example, a scale of 0 becomes 1 and a scale of 8 becomes 4, which gives a 4800×2700
        // surface.
        scale = Math.Clamp(scale, 1, 4);
        using var surface = SKSurface.Create(new SKImageInfo(Width * scale, Height * scale, SKColorType.Rgba8888, SKAlphaType.Premul));
        var c = surface.Canvas;
        c.Scale(scale);
        Draw(c, card);
        c.Flush();
        return surface.Snapshot();
    }

    public static string Money(double v) => Amounts.Money(v);


    private static void Draw(SKCanvas c, DailyCard card)
    {
        var bg = Palette.Bg;
        var panel = Palette.Panel;
        var text = Palette.Text;
        var dim = Palette.Dim;
        var line = Palette.Border;
        var accent = Palette.AccentFill;
        var good = Palette.LevelHigh;
        var bad = Palette.LevelLow;
        // With no trades the headline stays dim whatever Net holds; otherwise the sign of Net
        // picks the good, bad or neutral colour. The curve and its fill reuse this colour.
        var head = card.Trades == 0 ? dim : card.Net > 0 ? good : card.Net < 0 ? bad : text;
        using var fill = new SKPaint { Style = SKPaintStyle.Fill, IsAntialias = true };
        using var stroke = new SKPaint { Style = SKPaintStyle.Stroke, IsAntialias = true, StrokeWidth = 1f };
        using var disp = new SKFont(DrawKit.DisplayTypeface, 12) { Edging = SKFontEdging.SubpixelAntialias, Subpixel = true };
        using var sans = new SKFont(DrawKit.SansTypeface, 12) { Edging = SKFontEdging.SubpixelAntialias, Subpixel = true };
        using var mono = new SKFont(DrawKit.MonoTypeface, 12) { Edging = SKFontEdging.SubpixelAntialias, Subpixel = true };
        c.Clear(bg);

        // En-tête accent.
        fill.Color = accent;
        c.DrawRect(0, 0, Width, 6, fill);
        // Panneau.
        fill.Color = panel;
        c.DrawRoundRect(new SKRoundRect(new SKRect(24, 30, Width - 24, Height - 24), 22), fill);
        stroke.Color = line;
        c.DrawRoundRect(new SKRoundRect(new SKRect(24.5f, 30.5f, Width - 24.5f, Height - 24.5f), 22), stroke);

        // Titre — logo bundlé + accent sur « X ».
        if (Logo.Value is { } logo)
        {
            using var logoPaint = new SKPaint { IsAntialias = true };
            c.DrawBitmap(logo, new SKRect(56, 56, 112, 112), logoPaint);
        }
        Text("Squirrel ", 128, 97, disp, 36, text, bold: true);
        // Text sets the size and emboldening only for its own draw, so disp is set to the same
        // 36-point bold state here. Otherwise the measured width would not match the drawn word,
        // and the accent "X" would be misplaced.
        disp.Size = 36f; disp.Embolden = true;
        var sqW = disp.MeasureText("Squirrel ");
        Text("X", 128 + sqW, 97, disp, 36, accent, bold: true);
        Text(Lang.T($"Séance du {FrenchDates.Long(card.Day)}"), Width - 56, 86, sans, 22, dim, SKTextAlign.Right);
        if (card.Subtitle.Length > 0)
            Text(card.Subtitle, Width - 56, 114, sans, 17, Palette.Warn, SKTextAlign.Right);
        Text(card.Title, 56, 178, sans, 24, text, bold: true);

        // P&L principal.
        if (card.Trades == 0)
        {
            Text(Lang.T("Aucun trade clos sur cette séance"), 56, 290, disp, 44, dim, bold: true);
        }
        else
        {
            Text(Money(card.Net), 56, 306, disp, 96, head, bold: true);
            // When fees are unknown, the line omits an amount and is drawn in the warning colour.
            string feeLine = card.FeesKnown
                ? Lang.T($"Brut {Money(card.Gross)}  ·  Frais {card.Fees.ToString("#,##0.00 $", FrenchNumbers.Format)}")
                : Lang.T($"Brut {Money(card.Gross)}  ·  frais inconnus");
            Text(feeLine, 58, 346, sans, 20, card.FeesKnown ? dim : Palette.Warn);
        }

        // Cartes statistiques.
        var stats = new[]
        {
            (Lang.T("Trades"), card.Trades.ToString(FrenchNumbers.Format), text),
            (Lang.T("Gagnants##taux"), card.Trades is 0 ? "—" : $"{Math.Round(card.WinRate * 100).ToString(FrenchNumbers.Format)} %",
                card.Trades is 0 ? dim : card.WinRate >= 0.5 ? good : text),
            (Lang.T("Meilleur trade"), card.Best is { } b ? Money(b) : "—",
                card.Best is { } bb && bb > 0 ? good : dim),
            (Lang.T("Pire trade"), card.Worst is { } w ? Money(w) : "—",
                card.Worst is { } ww && ww < 0 ? bad : dim),
        };
        // Four tiles with 18-unit gaps fill the 56–1144 span: (1088 − 54) / 4 = 258.5, giving
        // tiles at x = 56, 332.5, 609 and 885.5, with the last ending at 1144.
        const float cw = (1144f - 56f - (4f - 1f) * 18f) / 4f;
        for (int i = 0; i < stats.Length; i++)
        {
            float x = 56 + i * (cw + 18);
            fill.Color = bg;
            c.DrawRoundRect(new SKRoundRect(new SKRect(x, 384, x + cw, 476), 14), fill);
            Text(stats[i].Item1, x + 18, 414, sans, 15, dim);
            Text(stats[i].Item2, x + 18, 454, disp, 30, stats[i].Item3, bold: true);
        }

        // Courbe cumulée.
        Text(Lang.T("Cumul net de la séance"), 56, 490, sans, 14, dim);
        fill.Color = bg;
        c.DrawRoundRect(new SKRoundRect(new SKRect(56, 500, 1144, 622), 14), fill);
        if (card.Curve.Count > 0)
        {
            // A leading 0 makes the curve start from the zero baseline. Including 0 in min and max
            // keeps the dashed zero line inside the plot.
            var values = new List<double> { 0 };
            values.AddRange(card.Curve.Select(p => p.Cumulative));
            double min = Math.Min(0, values.Min()), max = Math.Max(0, values.Max());
            // Spreads the points over 68..1132; for example, three values land at 68, 600 and
            // 1132.
            float X(int i) => 68 + (1064f * i / Math.Max(1, values.Count - 1));
            // Maps min to 610 and max to 512. Both local functions read min and max when called,
            // so the widening below takes effect. For example, with min −50 and max 150, Y(0) =
            // 610 − 98·50/200 = 585.5.
            float Y(double v) => (float)(610 - 98 * (v - min) / (max - min));
            // An all-zero curve would divide by zero. Widening to −1..1 centres the zero line at
            // 561.
            if (max - min < 1e-9)
            {
                max += 1;
                min -= 1;
            }
            float zeroY = Y(0);
            using var dash = new SKPaint
            {
                Style = SKPaintStyle.Stroke,
                IsAntialias = true,
                StrokeWidth = 1,
                Color = line,
                PathEffect = SKPathEffect.CreateDash(new[] { 6f, 5f }, 0),
            };
            c.DrawLine(68, zeroY, 1132, zeroY, dash);
            using var path = new SKPath();
            using var area = new SKPath();
            // The area polygon starts and ends on the zero line, so the translucent fill lies
            // between the curve and zero.
            area.MoveTo(X(0), zeroY);
            for (int i = 0; i < values.Count; i++)
            {
                var p = new SKPoint(X(i), Y(values[i]));
                if (i == 0) path.MoveTo(p);
                else path.LineTo(p);
                area.LineTo(p);
            }
            area.LineTo(X(values.Count - 1), zeroY);
            area.Close();
            fill.Color = head.WithAlpha(56);
            c.DrawPath(area, fill);
            stroke.Color = head;
            stroke.StrokeWidth = 3;
            stroke.StrokeJoin = SKStrokeJoin.Round;
            c.DrawPath(path, stroke);
            stroke.StrokeWidth = 1;
            fill.Color = head;
            // The dot marks the last cumulative value, which is the session's end result.
            c.DrawCircle(X(values.Count - 1), Y(values[^1]), 5, fill);
            // The top tag always shows max. The bottom tag appears only when min is below zero;
            // otherwise min is 0 and already sits on the baseline.
            NumberTag(max, 524);
            if (min < 0)
            {
                NumberTag(min, 608);
            }
        }
        else
        {
            Text(Lang.T("Pas de courbe sans trade clos"), Width / 2f, 566, sans, 15, dim, SKTextAlign.Center);
        }
        Text(Lang.T("Carte générée par Squirrel X"), 56, 639, sans, 13, dim);
        if (card.Demo)
        {
            Text(Lang.T("Compte de simulation : aucun argent réel"), Width - 56, 639, sans, 13, Palette.Warn, SKTextAlign.Right);
        }
        return;

        // This mutates the shared font and fill paint, so later measurements see the last size and
        // weight set here.
        void Text(string s, float x, float y, SKFont font, float size, SKColor color, SKTextAlign align = SKTextAlign.Left, bool bold = false)
        {
            font.Size = size;
            font.Embolden = bold;
            fill.Color = color;
            c.DrawText(s, x, y, align, font, fill);
        }
        void NumberTag(double v, float y)
        {
            string s = Money(v);
            mono.Size = 12;
            // The backdrop width follows the measured text and runs from 6 units before it to 4
            // past its right-aligned end at 1132.
            float w = mono.MeasureText(s);
            fill.Color = bg.WithAlpha(210);
            c.DrawRoundRect(new SKRoundRect(new SKRect(1132 - w - 6, y - 12, 1136, y + 4), 4), fill);
            Text(s, 1132, y, mono, 12, dim, SKTextAlign.Right);
        }
    }
}
