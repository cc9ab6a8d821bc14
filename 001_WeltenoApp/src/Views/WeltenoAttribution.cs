using System.IO;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Welteno.App.Rendering;

namespace Welteno.App.Views;

/// <summary>
/// The vendor attribution: the two vendor marks beside each other, the
/// “Powered by OMNE™” one in white on a dark skin and in blue on a light one,
/// with the notices as a tool tip.
/// </summary>
public sealed class WeltenoAttribution : StackPanel
{
    // One Bitmap per file, shared by every attribution.
    private static readonly Dictionary<string, Bitmap> Loaded = new();

    /// <summary>
    /// Kept as fields so Paint can swap the OMNE mark after a theme change without rebuilding the
    /// panel.
    /// </summary>
    private readonly Image _platform;
    private readonly Image _omne;
    // Whether the marks were last painted for a dark skin; null before the first paint.
    private bool? _dark;

    /// <summary>The attribution notices for the given copyright year.</summary>
    public static IReadOnlyList<string> Notices(int year) =>
    [
        $"The R | Protocol API™ software is Copyright © {year} by Welteno, LLC. All rights reserved.",
        "Trading Platform by Welteno™ is a trademark of Welteno, LLC. All rights reserved.",
        $"The OMNE™ software is Copyright © {year} by Omnesys, LLC and Omnesys Technologies, Inc. All rights reserved.",
        "Powered by OMNE™ is a trademark of Omnesys, LLC and Omnesys Technologies, Inc. All rights reserved.",
    ];

    /// <summary>The notices for the current year.</summary>
    public static IReadOnlyList<string> NoticesNow => Notices(DateTime.Now.Year);

    /// <summary>
    /// Height is applied to both marks; Stretch.Uniform keeps each one's aspect ratio, so their
    /// widths follow.
    /// </summary>
    public WeltenoAttribution(double height = 18)
    {
        Orientation = Orientation.Horizontal;
        Spacing = 12;
        VerticalAlignment = VerticalAlignment.Center;
        Name = "welteno-attribution";

        _platform = new Image { Name = "welteno-logo-platform", Stretch = Stretch.Uniform };
        _omne = new Image { Name = "welteno-logo-omne", Stretch = Stretch.Uniform };
        // Both the same height, so the pair reads on one line at a glance.
        _platform.Height = _omne.Height = height;

        _platform.Source = Load("trading-platform-by-welteno.png");

        Children.Add(_platform);
        Children.Add(_omne);

        // The full attribution wording.
        ToolTip.SetTip(this, string.Join(Environment.NewLine, NoticesNow));

        // The first Paint always sets the OMNE mark, because _dark starts null and never equals
        // the computed tone.
        Paint();
    }

    /// <summary>
    /// Picks the OMNE mark for the current background: white on a dark one,
    /// blue on a light one. Does nothing when the tone has not changed.
    /// </summary>
    public void Paint()
    {
        // Reads the palette at call time, so a theme change takes effect only when Paint is called
        // again.
        var paper = Palette.Bg;
        // Rec. 709 luma weights on 0–255 channels; below 128 counts as dark. For example, a pure
        // blue #0000FF gives 0.0722 × 255 ≈ 18.4, which is dark.
        var dark = 0.2126 * paper.Red + 0.7152 * paper.Green + 0.0722 * paper.Blue < 128;

        // Skips reloading and reassigning the image when the tone is the same, which makes
        // repeated Paint calls cheap.
        if (_dark == dark) return;
        _dark = dark;

        _omne.Source = Load(dark ? "powered-by-omne-white.png" : "powered-by-omne-blue.png");
    }

    private static Bitmap Load(string file)
    {
        // The lock makes the shared cache usable from more than one thread; each file is decoded
        // once and never freed.
        lock (Loaded)
        {
            if (Loaded.TryGetValue(file, out var cached))
                return cached;

            using Stream stream = AssetLoader.Open(new Uri("avares://SquirrelX/Assets/Welteno/" + file));
            // The bitmap is decoded fully from the stream here, so the stream can be disposed when
            // the method returns.
            return Loaded[file] = new Bitmap(stream);
        }
    }
}
