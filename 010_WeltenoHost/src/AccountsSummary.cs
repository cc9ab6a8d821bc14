namespace Welteno.Host;

/// <summary>
/// Le résumé du panneau Comptes, tel qu'il s'affiche.
/// </summary>
public sealed record AccountsSummary(IReadOnlyList<AccountRow> Rows, double DayPnl, double Fees, double NetPnl, bool HasRealAccount);
