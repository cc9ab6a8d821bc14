using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using Avalonia.Platform;
using SkiaSharp;

namespace Welteno.App.Rendering;

/// <summary>
/// Shared paints, fonts and text helpers for the chart renderers. The paints and
/// fonts are readonly fields reused on every draw instead of being allocated per frame.
/// </summary>
public sealed class DrawKit : IDisposable
{
    // Typefaces ship inside the binary; installed families are the fallback.
    private static readonly Lazy<SKTypeface> Mono = new(() =>
        Embedded("JetBrainsMono-Variable.ttf") ??
        First("Cascadia Mono", "Consolas", "Menlo", "SF Mono", "DejaVu Sans Mono", "Liberation Mono"));
    private static readonly Lazy<SKTypeface> Sans = new(() =>
        Embedded("DMSans-Variable.ttf") ??
        First("Segoe UI", "Helvetica Neue", "Noto Sans", "DejaVu Sans"));
    private static readonly Lazy<SKTypeface> Display = new(() =>
        Embedded("BricolageGrotesque-Variable.ttf") ??
        Sans.Value);

    // Fallback typeface per character, for glyphs the main fonts lack.
    private static readonly ConcurrentDictionary<int, SKTypeface?> Fallbacks = new();

    public static SKTypeface SansTypeface => Sans.Value;
    public static SKTypeface DisplayTypeface => Display.Value;
    public static SKTypeface MonoTypeface => Mono.Value;

    /// <summary>
    /// Returns null when the asset cannot be opened, so the caller's ?? moves on to the installed
    /// families.
    /// </summary>
    private static SKTypeface? Embedded(string file)
    {
        try
        {
            using var stream = AssetLoader.Open(new Uri("avares://SquirrelX/Assets/Fonts/" + file));
            return SKTypeface.FromStream(stream);
        }
        catch (Exception ex) when (ex is System.IO.IOException or ArgumentException)
        {
            // a missing asset falls back to the installed families
            return null;
        }
    }

    private static SKTypeface First(params string[] families)
    {
        foreach (var name in families)
        {
            var candidate = SKTypeface.FromFamilyName(name);
            // FromFamilyName returns the default typeface rather than null when the family is
            // absent, so the family name is compared.
            if (candidate != null &&
                string.Equals(candidate.FamilyName, name, StringComparison.OrdinalIgnoreCase))
                return candidate;
        }
        // When none of the named families is installed, the platform default typeface is used;
        // this never returns null.
        return SKTypeface.Default;
    }

    /// <summary>
    /// A number's invariant decimal form, memoized so that repeated values
    /// don't allocate a new string on every draw.
    /// </summary>
    public string Number(long n)
    {
        // The cache is per instance and unsynchronised, so one DrawKit should be used from one
        // thread.
        if (_numbers.TryGetValue(n, out var s)) return s;
        // Past 20,000 entries the whole cache is dropped rather than evicted piecemeal, which
        // bounds memory when values keep changing.
        if (_numbers.Count > 20_000) _numbers.Clear();
        return _numbers[n] = n.ToString(CultureInfo.InvariantCulture);
    }

    public readonly SKPaint Fill = new() { Style = SKPaintStyle.Fill, IsAntialias = false };
    public readonly SKPaint Line = new() { Style = SKPaintStyle.Stroke, IsAntialias = false, StrokeWidth = 1 };
    public readonly SKPaint Smooth = new() { Style = SKPaintStyle.Stroke, IsAntialias = true, StrokeWidth = 1 };
    public readonly SKPaint Round = new() { Style = SKPaintStyle.Fill, IsAntialias = true };
    public readonly SKPaint Dashed = new()
    {
        Style = SKPaintStyle.Stroke, IsAntialias = false, StrokeWidth = 1,
        PathEffect = SKPathEffect.CreateDash(new float[] { 4, 3 }, 0)
    };
    /// <summary>
    /// Touching these fonts forces the Lazy typefaces, so constructing a DrawKit loads the bundled
    /// fonts.
    /// </summary>
    public readonly SKFont MonoFont = new(Mono.Value, 11) { Edging = SKFontEdging.SubpixelAntialias };
    public readonly SKFont SansFont = new(Sans.Value, 11) { Edging = SKFontEdging.SubpixelAntialias };

    public void Rect(SKCanvas c, float x, float y, float w, float h, SKColor color)
    {
        Fill.Color = color;
        c.DrawRect(x, y, w, h, Fill);
    }

    public void Hairline(SKCanvas c, float x0, float y0, float x1, float y1, SKColor color)
    {
        Line.Color = color;
        c.DrawLine(x0, y0, x1, y1, Line);
    }

    /// <summary>
    /// Keyed by the long value itself; n.ToString with the invariant culture gives "-1234", with no
    /// group separators.
    /// </summary>
    private readonly Dictionary<long, string> _numbers = new();

    /// <summary>The chart's text colour at half strength, for secondary figures.</summary>
    public SKColor Text50 => Palette.Text.WithAlpha(128);
    public SKColor? TextColor { get; set; }
    public SKColor? TextBack { get; set; }

    // Narrow, thin and figure spaces are replaced by a no-break space, which the fonts cover.
    public static string Drawable(string text) =>
        text.AsSpan().IndexOfAny('\u202F', '\u2009', '\u2007') < 0
            ? text
            : text.Replace('\u202F', '\u00A0').Replace('\u2009', '\u00A0').Replace('\u2007', '\u00A0');

    public void Text(SKCanvas c, string text, float x, float y, SKTextAlign align, SKFont font, SKColor color)
    {
        text = Drawable(text);
        // The background box is sized from the main font's width, even when fallback runs later
        // make the text wider.
        if (TextBack is { Alpha: > 0 } back && text.Length > 0)
        {
            var w = font.MeasureText(text);
            var left = align switch { SKTextAlign.Center => x - w / 2, SKTextAlign.Right => x - w, _ => x };
            Fill.Color = back;
            c.DrawRoundRect(new SKRoundRect(
                new SKRect(left - 3, y - font.Size * 0.95f, left + w + 3, y + font.Size * 0.3f), 2), Fill);
        }
        // A TextColor override keeps at least alpha 230, so faint requested colours still show,
        // e.g. alpha 100 becomes 230.
        Fill.Color = TextColor?.WithAlpha(Math.Max(color.Alpha, (byte)230)) ?? color;
        if (!NeedsFallback(text, font.Typeface))
        {
            c.DrawText(text, x, y, align, font, Fill);
            return;
        }

        // Runs are measured in full first, because centred or right alignment needs the total
        // width before the first run is drawn.
        var runs = Runs(text, font.Typeface);
        float total = 0;
        foreach (var (part, face) in runs) total += Width(part, font, face);

        var pen = align switch { SKTextAlign.Center => x - total / 2, SKTextAlign.Right => x - total, _ => x };
        foreach (var (part, face) in runs)
        {
            if (face == null)
            {
                // Each run is drawn left-aligned from the pen, so the alignment is applied once
                // for the whole string.
                c.DrawText(part, pen, y, SKTextAlign.Left, font, Fill);
                pen += font.MeasureText(part);
                continue;
            }
            // A temporary font with the same size and edging, so a fallback glyph matches the main
            // text.
            using var other = new SKFont(face, font.Size) { Edging = font.Edging };
            c.DrawText(part, pen, y, SKTextAlign.Left, other, Fill);
            pen += other.MeasureText(part);
        }
    }

    public static float Measure(string text, SKFont font)
    {
        text = Drawable(text);
        if (!NeedsFallback(text, font.Typeface)) return font.MeasureText(text);
        float total = 0;
        foreach (var (part, face) in Runs(text, font.Typeface)) total += Width(part, font, face);
        return total;
    }

    private static float Width(string part, SKFont font, SKTypeface? face)
    {
        if (face == null) return font.MeasureText(part);
        using var other = new SKFont(face, font.Size);
        return other.MeasureText(part);
    }

    /// <summary>
    /// Whether some character lacks a glyph in the font and another typeface has one.
    /// Characters below U+0250 and surrogates are not checked.
    /// </summary>
    private static bool NeedsFallback(string text, SKTypeface face)
    {
        foreach (var ch in text)
        {
            // Characters below U+0250 are assumed to be covered by the main fonts, which keeps the
            // common Latin case off the lookup.
            if (ch < '\u0250') continue;
            // Surrogate halves are skipped, since one UTF-16 unit on its own cannot name a
            // character outside the BMP.
            if (char.IsSurrogate(ch)) continue;
            // A missing glyph only counts when some other typeface covers it; otherwise the main
            // font draws its own notdef glyph.
            if (face.GetGlyph(ch) == 0 && FallbackFor(ch, face) != null) return true;
        }
        return false;
    }

    /// <summary>
    /// A covering typeface for one character, or null when none is found: the bundled
    /// fonts first, then the system font manager. The result is cached per character.
    /// </summary>
    private static SKTypeface? FallbackFor(int codepoint, SKTypeface main) =>
        Fallbacks.GetOrAdd(codepoint, cp =>
        {
            // The main face is skipped because it is already known to lack the glyph.
            foreach (var face in new[] { Mono.Value, Sans.Value })
                if (!ReferenceEquals(face, main) && face.GetGlyph(cp) != 0) return face;
            // An unmatched character is cached as null, so the font manager is asked only once per
            // character.
            var matched = SKFontManager.Default.MatchCharacter(cp);
            return matched != null && matched.GetGlyph(cp) != 0 ? matched : null;
        });

    /// <summary>
    /// Splits a text into runs sharing one typeface; a null face means the main font.
    /// </summary>
    private static List<(string Text, SKTypeface? Face)> Runs(string text, SKTypeface main)
    {
        var runs = new List<(string Text, SKTypeface? Face)>();
        int start = 0;
        SKTypeface? current = null;
        for (int i = 0; i < text.Length; i++)
        {
            var ch = text[i];
            // Uses the same rule as NeedsFallback, so Measure and Text split the string the same
            // way.
            var wanted = ch >= '\u0250' && !char.IsSurrogate(ch) && main.GetGlyph(ch) == 0
                ? FallbackFor(ch, main) : null;
            // A run is closed whenever the wanted face changes; comparison is by reference, so one
            // cached typeface continues a run.
            if (i > start && !ReferenceEquals(wanted, current))
            {
                runs.Add((text[start..i], current));
                start = i;
            }
            current = wanted;
        }
        // Flushes the last run; an empty text gives an empty list.
        if (start < text.Length) runs.Add((text[start..], current));
        return runs;
    }

    /// <summary>
    /// Only instance paints and fonts are disposed; the static typefaces are shared and outlive the
    /// kit.
    /// </summary>
    public void Dispose()
    {
        Fill.Dispose(); Line.Dispose(); Smooth.Dispose(); Round.Dispose(); Dashed.Dispose();
        MonoFont.Dispose(); SansFont.Dispose();
    }
}
