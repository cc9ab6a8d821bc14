using Welteno.MarketData;
namespace Welteno.Host;

/// <summary>Most-recent-roll board (Levels, CBOE, or their merge);
/// <see cref="Note"/> is the panel's caption.</summary>
public sealed record OptionsBoard(string Source, IReadOnlyList<string> Sources,
    GammaState State, double? Flip, double? Price,
    IReadOnlyList<OptionsRow> Rows, DateTimeOffset? AsOf, string Note,
    GexNotional? Notional = null);
