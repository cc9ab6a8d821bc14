namespace Welteno.MarketData.Trading;


/// <summary>
/// Un aller-retour : une sortie de position appariée à l'entrée qu'elle ferme.
/// </summary>
public sealed record RoundTrip
    (
    /// <summary>Instrument.</summary>
    string Symbol,
    /// <summary>Sens de l'aller-retour : <see langword="true"/> pour un long (achat à l'entrée).</summary>
    bool Long,
    /// <summary>Lots fermés par cet aller-retour — part du fill qui le clôt.</summary>
    long Quantity,
    /// <summary>Instant d'entrée, pris sur le fill qui ouvre le lot.</summary>
    DateTimeOffset EntryAt,
    /// <summary>Prix d'entrée.</summary>
    double EntryPrice,
    /// <summary>Instant de sortie. <see langword="null"/> pour une position restée ouverte.</summary>
    DateTimeOffset? ExitAt,
    /// <summary>Prix de sortie, <c>null</c> comme <see cref="ExitAt"/>.</summary>
    double? ExitPrice,
    /// <summary>Commission d'entrée par contrat : celle du fill d'ouverture divisée par sa quantité.</summary>
    double EntryFee = 0,
    /// <summary>Commission de sortie par contrat ; 0 pour une position restée ouverte.</summary>
    double ExitFee = 0,
    /// <summary><see cref="FillInfo.Id"/> du fill d'entrée.</summary>
    string EntryId = null,
    /// <summary>Encore <c>null</c> sur les positions restées ouvertes — rien ne les a closes.</summary>
    string ExitId = null)
{
    /// <summary>
    /// Vrai si la sortie est plus favorable que l'entrée, frais non compris ; faux pour une
    /// position restée ouverte.
    /// </summary>
    public bool Win => this.ExitPrice is { } exit && (this.Long ? exit > this.EntryPrice : exit < this.EntryPrice);
}
