using Welteno.MarketData;
namespace Welteno.Host;

/// <summary>The GEX widget's display: <see cref="Levels"/> (the Barchart numbers),
/// <see cref="Profile"/> (the CBOE chain shape), the panel footer <see cref="Note"/>,
/// and — when the symbol trades a linked family sibling (MNQ → NQ) — the
/// <see cref="Linked"/> family-sibling rows under <see cref="LinkedNote"/>.
/// <see cref="Strikes"/> is the per-product cross-source strike grid.</summary>
public sealed record GexView(
    GexLevels? Levels,
    GexProfile? Profile,
    string Note,
    IReadOnlyList<GexLinked>? Linked = null,
    string? LinkedNote = null,
    IReadOnlyList<GexStrikeGrid>? Strikes = null);
