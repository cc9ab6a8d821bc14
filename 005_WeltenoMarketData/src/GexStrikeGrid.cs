namespace Welteno.MarketData;

/// <summary>
/// The fields ending in 0 hold the 0dte columns of the same row; absent cells are 0, never null.
/// </summary>
public sealed record GexStrikeRow(
    double Strike, double CallOi, double PutOi, double Gex,
    double CallOi0, double PutOi0, double Gex0);

/// <summary>Per-strike grid of open interest and gamma exposure.</summary>
public sealed record GexStrikeGrid(
    string Product, string Underlying, DateTimeOffset? AsOf,
    string? Expiry0Dte, IReadOnlyList<GexStrikeRow> Rows);
