using System.Text.Json.Nodes;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>
/// What the chart draws for one study: its trades, the sigma bands, the account and
/// the size per leg they were run with, and an optional note.
/// </summary>
public sealed record VwapSigmaView(
    IReadOnlyList<VwapSigmaTrade> Trades,
    IReadOnlyList<SigmaMinute> Bands,
    string Account,
    double ContractsPerLeg,
    string? Note)
{
    /// <summary>Total profit and loss across the trades shown.</summary>
    public double Pnl => Trades.Sum(t => t.Pnl);
    /// <summary>Trades closed in profit.</summary>
    public int Wins => Trades.Count(t => t.Points > 0);
}

/// <summary>
/// Turns a vwapSigma study's inputs into the strategy's settings.
/// </summary>
public static class VwapSigmaRules
{
    /// <summary>Kind the chart-product studies answer to.</summary>
    public const string StudyType = "strat.vwapSigma";

    /// <summary>Product the strategy is validated on.</summary>
    public const string ValidatedProduct = "NQ";

    /// <summary>
    /// The full configuration, with the study's inputs applied.
    ///
    /// The contract counts follow the account size unless the study sets them by hand;
    /// the point value and the contract scale come from the caller, which knows the market.
    /// </summary>
    public static VwapSigmaSettings Settings(Study s, string accountSize, double pointValue, double contractScale)
    {
        // The size follows the account, or what the study asks for by hand. Zero means
        // automatic; what was entered by hand is honoured.
        var (perLeg, limit) = SigmaAccounts.Contracts(accountSize);
        // A hand-entered count replaces the account's figure; zero or a negative reading keeps the
        // automatic one.
        if (s.Input("contracts") > 0) perLeg = s.Input("contracts");
        if (s.Input("maxContracts") > 0) limit = s.Input("maxContracts");

        // The scale is applied after the hand override, so a hand-entered count is scaled too;
        // with 2 contracts per leg and a scale of 0.1, each leg trades 0.2.
        return new VwapSigmaSettings(
            Reversion: Flag(s.Input("reversion")),
            Continuation: Flag(s.Input("continuation")),
            Trailing: s.Input("trailing"),
            Runaway: s.Input("runaway"),
            MaxLegs: (int)s.Input("maxLegs"),
            ReversionStop: s.Input("reversionStop"),
            ReversionTarget: s.Input("reversionTarget"),
            ContinuationStop: s.Input("continuationStop"),
            ContinuationTarget: s.Input("continuationTarget"),
            ReversionExcluded: "1,2,4",
            ContractsPerLeg: perLeg * contractScale,
            MaxContracts: limit * contractScale,
            Commission: s.Input("commission"),
            PointValue: pointValue,
            StartMinutes: (int)(s.Input("startHour") * 60 + s.Input("startMinute")),
            StartZone: "Asia/Tokyo",
            EndMinutes: (int)(s.Input("endHour") * 60 + s.Input("endMinute")),
            EndZone: "Europe/Paris",
            SpreadThreshold: s.Input("spreadPoints"),
            SpreadWindowSeconds: 5,
            SpreadPauseSeconds: s.Input("spreadPause"),
            SpreadMinSamples: 5,
            s.Input("bands") == 1);
    }

    /// <summary>
    /// Which rule book the study follows: the one the study picks, or otherwise the one
    /// detected from the account name and balance the chart passes with the request.
    /// </summary>
    public static string? AccountSize(Study s, string? accountName, double? balance) =>
        (int)s.Input("account") switch
        {
            1 => "25k",
            2 => "50k",
            _ => SigmaAccounts.Detect(accountName, balance),
        };

    /// <summary>
    /// The instant a trading day starts at: five in the afternoon of the day before, on
    /// the Chicago clock, in seconds since the epoch.
    /// </summary>
    public static double SessionStart(DateOnly session)
    {
        // The offset is read for this local time, so a day that starts across a daylight-saving
        // change still gets the Chicago offset in force at 17:00 of the day before.
        DateTime start = session.AddDays(-1).ToDateTime(new TimeOnly(17, 0));
        // Milliseconds divided by a thousand gives whole seconds as a double, matching the bar
        // times the chart uses.
        return new DateTimeOffset(start, FriendStudies.Chicago.GetUtcOffset(start)).ToUnixTimeMilliseconds() / 1000d;
    }

    /// <summary>A flag from a study's JSON reading, which comes through as a number.</summary>
    private static bool Flag(double v) => v != 0;
}
