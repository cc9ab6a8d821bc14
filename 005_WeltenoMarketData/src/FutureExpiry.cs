namespace Welteno.MarketData;

/// <summary>
/// Une échéance, et rien d'autre : produit, symbole, année, mois et date d'expiration.
///
/// <para>La date de roll n'est pas un attribut distinct : elle dérive de l'expiration, huit jours
/// calendaires plus tôt.</para></summary>
public sealed record FutureExpiry(string Product, string Symbol, int Year, int Month, DateOnly Expiration)
{
    /// <summary>Date de bascule par règle : huit jours calendaires avant l'expiration.</summary>
    public DateOnly RuleRoll => Expiration.AddDays(-8);
}
