namespace Welteno.Host;

/// <summary>
/// L'analyse des tailles de trades d'un produit : sa date, la durée d'historique couverte, le nombre
/// d'échanges et les trois seuils (faible, moyen, fort) en contrats.
/// </summary>
public sealed record DeepAnalysis(long At, double Hours, int Trades, long Low, long Medium, long Strong)
{
    /// <summary>Le seuil d'une intensité : 0 ou moins faible, 1 moyenne, au-delà forte.</summary>
    public long Threshold(int intensity) => intensity switch
    {
        <= 0 => Low,
        1 => Medium,
        _ => Strong,
    };
}
