namespace Welteno.Host;

public sealed partial class TradingCoordinator
{
    /// <summary>
    /// A packed 0xRRGGBB colour in Oklab, scaled by 100 (lightness 0 to 100), where distances
    /// follow how different two colours look.
    /// </summary>
    private static (double L, double A, double B) Oklab(int rgb)
    {
        var (r8, g8, b8) = RgbOf(rgb);
        static double Linear(int c) => c / 255.0 is var v && v <= 0.04045 ? v / 12.92 : Math.Pow((v + 0.055) / 1.055, 2.4);
        double r = Linear(r8), g = Linear(g8), b = Linear(b8);
        var l = Math.Cbrt(0.4122214708 * r + 0.5363325363 * g + 0.0514459929 * b);
        var m = Math.Cbrt(0.2119034982 * r + 0.6806995451 * g + 0.1073969566 * b);
        var s = Math.Cbrt(0.0883024619 * r + 0.2817188376 * g + 0.6299787005 * b);
        return (100 * (0.2104542553 * l + 0.7936177850 * m - 0.0040720468 * s),
            100 * (1.9779984951 * l - 2.4285922050 * m + 0.4505937099 * s),
            100 * (0.0259040371 * l + 0.7827717662 * m - 0.8086757660 * s));
    }
}
