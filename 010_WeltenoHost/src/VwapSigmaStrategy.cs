/*
 * Declares two immutable records: the strategy's settings and one row of its trade ledger. The
 * settings set which entry families run, their stops and targets, leg and contract limits,
 * commission and point value, a session window with start and end in separate time zones, and
 * spread-pause parameters. Zones pairs each IANA zone name with its Windows identifier. A trade
 * row derives its group label from its Group index and its signed point result from its direction.
 */
using Welteno.Analytics;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.MarketData.Trading;

namespace Welteno.Host;

/// <summary>Sessions déclarables : zone IANA (Tokyo, Paris, New York…) et heure d'ouverture et de fermeture en minutes depuis minuit.</summary>
public sealed record VwapSigmaSettings(
    bool   Reversion         = true,
    bool   Continuation      = true,
    double Trailing          = 2,
    double Runaway           = 15,
    int    MaxLegs           = 4,
    double ReversionStop     = 15,
    double ReversionTarget   = 20,
    double ContinuationStop  = 15,
    double ContinuationTarget = 15,
    string ReversionExcluded = "1,2,4",
    double ContractsPerLeg   = 3,
    double MaxContracts      = 4,
    double Commission        = 4.8,
    double PointValue        = 20,
    int    StartMinutes      = 555,       // 9 h 15
    string StartZone         = "Asia/Tokyo",
    int    EndMinutes        = 690,       // 11 h 30
    string EndZone           = "Europe/Paris",
    double SpreadThreshold   = 2,
    double SpreadWindowSeconds = 5,
    double SpreadPauseSeconds  = 120,
    int    SpreadMinSamples    = 5,
    bool   BandsPerTrade       = false)
{
    /// <summary>
    /// Sessions connues, libellées par leur zone IANA, avec l'identifiant Windows correspondant.
    /// </summary>
    public static readonly (string Iana, string Windows)[] Zones =
    {
        ("Asia/Tokyo",       "Tokyo Standard Time"),
        ("Europe/Paris",     "Romance Standard Time"),
        ("America/New_York", "Eastern Standard Time"),
        ("America/Chicago",  "Central Standard Time"),
    };
}

/// <summary>
/// Un trait du registre des trades.
/// </summary>
public sealed record VwapSigmaTrade(
    int    Group,
    int    Leg,
    bool   Long,
    double EntryTime,
    double EntryPrice,
    int    Level,
    double LevelPrice,
    double Vwap,
    double Sd,
    double ExitTime,
    double ExitPrice,
    string Status,
    double Contracts,
    double Pnl)
{
    /// <summary>
    /// Group indexes this array in the order 0 reversion buy, 1 reversion sell, 2 continuation buy,
    /// 3 continuation sell; as a static readonly field, it is translated once, when the type is
    /// initialized.
    /// </summary>
    public static readonly string[] GroupNames =
    {
        Lang.T("Réversion achat"), Lang.T("Réversion vente"),
        Lang.T("Continuation achat"), Lang.T("Continuation vente"),
    };

    /// <summary>
    /// A Group outside 0 to 3 throws IndexOutOfRangeException.
    /// </summary>
    public string GroupName => GroupNames[Group];
    /// <summary>
    /// Positive when price moved in the trade's favour: a short entered at 100 and exited at 95
    /// gives 5. Contracts and point value are not applied.
    /// </summary>
    public double Points   => Long ? ExitPrice - EntryPrice : EntryPrice - ExitPrice;
}
