namespace Welteno.Protocol;

/// <summary>
///     Valeurs de déclaration d'usage des données de marché (Market Data Authorization and Usage).
/// </summary>
public static class MarketDataUsage
{
    /// <summary>
    /// These strings are sent as they stand; their spelling must match what the server accepts.
    /// </summary>
    public const string NonProfessional = "Non-Professional";
    public const string Professional = "Professional";
}
