using System;

namespace Welteno.Host;

/// <summary>
/// Une ligne du journal : compte (et s'il est de démo), symbole, nature, sens, quantité, prix éventuel,
/// détail lisible et message brut.
/// </summary>
public sealed record JournalLine(DateTimeOffset At, string Account, bool Demo, string Symbol,
    string Kind, string Side, long Quantity, double? Price, string Detail, string Raw);
