namespace Welteno.MarketData;

/// <summary>
/// What the fetch needs to know about an instrument, and no more: which exchange
/// publishes it and what a tick is worth. The tick size turns ticks into a price;
/// the point value turns a price move into a dollar figure.
/// </summary>
/// <param name="Product">The traded symbol, for example <c>NQ</c>.</param>
/// <param name="Exchange">The exchange that publishes it, for example <c>CME</c>.</param>
/// <param name="TickSize">One tick, in the same price units the rest of the job uses.</param>
/// <param name="PointValue">One full point of the product, in dollars.</param>
public sealed record InstrumentSpec(string Product, string Exchange, double TickSize, double PointValue)
{
    /// <summary>The E-mini Nasdaq, CME.</summary>
    public static InstrumentSpec Nq { get; } = new("NQ", "CME", 0.25, 20d);

    /// <summary>The Micro E-mini Nasdaq, CME.</summary>
    public static InstrumentSpec Mnq { get; } = new("MNQ", "CME", 0.25, 2d);

    /// <summary>The E-mini S&amp;P 500, CME.</summary>
    public static InstrumentSpec Es { get; } = new("ES", "CME", 0.25, 50d);

    /// <summary>The Micro E-mini S&amp;P 500, CME.</summary>
    public static InstrumentSpec Mes { get; } = new("MES", "CME", 0.25, 5d);

    /// <summary>Gold, COMEX.</summary>
    public static InstrumentSpec Gc { get; } = new("GC", "COMEX", 0.10, 100d);

    /// <summary>Micro Gold, COMEX.</summary>
    public static InstrumentSpec Mgc { get; } = new("MGC", "COMEX", 0.10, 10d);

    /// <summary>Crude Oil, NYMEX.</summary>
    public static InstrumentSpec Cl { get; } = new("CL", "NYMEX", 0.01, 1000d);

    /// <summary>Micro WTI Crude Oil, NYMEX.</summary>
    public static InstrumentSpec Mcl { get; } = new("MCL", "NYMEX", 0.01, 100d);

    /// <summary>
    /// The instruments covered by default, in the order they are walked:
    /// Nasdaq-100, S&amp;P 500, Gold, Crude Oil, each with its full-size contract
    /// first and its micro beside it.
    /// </summary>
    public static IReadOnlyList<InstrumentSpec> Defaults { get; } =
        [Nq, Mnq, Es, Mes, Gc, Mgc, Cl, Mcl];

    /// <summary>
    /// The full-size product each known micro contract maps to.
    /// </summary>
    private static readonly Dictionary<string, string> FullSize = new(StringComparer.OrdinalIgnoreCase)
    {
        ["MNQ"] = "NQ", ["MES"] = "ES", ["MGC"] = "GC", ["MCL"] = "CL",
    };

    /// <summary>
    /// The full-size contract for a micro, or <c>null</c> when
    /// <paramref name="product"/> is not a micro there is a known full-size
    /// counterpart for.
    /// </summary>
    public static string? FullSizeOf(string product) =>
        FullSize.GetValueOrDefault(product);

    /// <summary>
    /// Whether <paramref name="product"/> is a micro contract: either one with a known
    /// full-size counterpart, or one the catalogue files as a micro. False for anything
    /// else, including a product the catalogue does not carry at all.
    /// </summary>
    public static bool IsMicro(string product) =>
        FullSize.ContainsKey(product)
        || (InstrumentCatalog.Find(product) is { } entry
            && (entry.Group.StartsWith("Micro", StringComparison.Ordinal)
                || entry.Common.StartsWith("Micro", StringComparison.OrdinalIgnoreCase)));

    /// <summary>
    /// A price in the right neighbourhood for <paramref name="product"/> (a micro is
    /// priced as its full-size contract), for use before any trade has been seen.
    /// </summary>
    public static double SyntheticPrice(string product) =>
        (FullSizeOf(product) ?? product).ToUpperInvariant() switch
        {
            "ES" => 6000,
            "GC" => 2700,
            "CL" => 70,
            _ => 21000,
        };
}
