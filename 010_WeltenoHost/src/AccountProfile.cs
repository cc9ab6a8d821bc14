using System.Text.Json;
using System.Text.Json.Serialization;

using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>What the account is for.</summary>
public enum AccountKind
{
    /// <summary>An evaluation that has to be passed.</summary>
    Challenge,
    /// <summary>An account already funded by a firm, traded until it pays out or burns.</summary>
    Funded,
    /// <summary>A broker demo account.</summary>
    Demo,
    /// <summary>A real, personal account.</summary>
    Real,
}

/// <summary>Where the account stands.</summary>
public enum AccountState
{
    /// <summary>Still trading.</summary>
    Active,
    /// <summary>Passed — the challenge was beaten.</summary>
    Passed,
    /// <summary>Burned — a drawdown or loss limit was breached (a <i>blown</i> challenge).</summary>
    Breached,
    /// <summary>Closed by choice, not by the market.</summary>
    Closed,
}

/// <summary>An amount at a date that is <i>not</i> the profit–loss: an extra cost the account cost (a
/// reset, a data subscription, a fee) or a payout the firm cut it. Kept apart from the P&amp;L precisely so
/// the two never get mixed up.</summary>
public sealed record MoneyLine(DateOnly Date, double Amount, string Label = "");

/// <summary>
/// The <i>deal</i> behind an account, typed in by hand: what the evaluation is worth, what it
/// has to reach and never break, on which date it started, and what state it is in.
/// </summary>
public sealed record AccountProfile(
    string Account, string Name,
    AccountKind Kind = AccountKind.Real,
    AccountState State = AccountState.Active,
    DateOnly? StartDate = null,
    double? StartingBalance = null,
    double? ProfitTarget = null,
    double? ConsistencyMaxDayPct = null,
    double? MaxDailyLoss = null,
    double? MaxDrawdown = null,
    bool TrailingDrawdown = false,
    int? MinTradingDays = null,
    double Cost = 0,
    string Notes = "",
    string Cycle = "",
    IReadOnlyList<MoneyLine>? Extras = null,
    IReadOnlyList<MoneyLine>? Payouts = null)
{
    /// <summary>
    /// Enums are written as their names, so renaming a member of AccountKind or AccountState makes
    /// older saved JSON fail to read and Parse return null; reordering members is harmless. Null
    /// optional terms are left out of the text entirely.
    /// </summary>
    private static readonly JsonSerializerOptions Json = new()
    {
        Converters = { new JsonStringEnumConverter() },
        DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
    };

    /// <summary>
    /// The most money lines an account keeps, so that a profile cannot grow without limit.
    /// </summary>
    public const int MaxLines = 200;

    /// <summary>Longest cycle tag kept.</summary>
    public const int MaxCycleName = 40;

    /// <summary>Longest label kept on a money line.</summary>
    public const int MaxLineLabel = 60;

    /// <summary>The extra costs the account cost besides its price — resets, data subscriptions, fees.</summary>
    [JsonIgnore]
    public IReadOnlyList<MoneyLine> ExtraCosts => Extras ?? [];

    /// <summary>The payouts the account received.</summary>
    [JsonIgnore]
    public IReadOnlyList<MoneyLine> PayoutLines => Payouts ?? [];

    /// <summary>What it has cost so far: the price plus every extra cost.</summary>
    [JsonIgnore]
    public double TotalCost => Cost + ExtraCosts.Sum(l => l.Amount);

    /// <summary>What has been paid out so far.</summary>
    [JsonIgnore]
    public double TotalPayouts => PayoutLines.Sum(l => l.Amount);

    private static IReadOnlyList<MoneyLine>? Clean(IReadOnlyList<MoneyLine>? lines)
    {
        // Filter, sort, cap, then trim: only positive finite amounts survive, the earliest 200 by
        // date are kept and later ones are dropped, so a cap hit loses the newest lines. A null
        // label becomes empty before trimming.
        var clean = (lines ?? [])
            .Where(l => double.IsFinite(l.Amount) && l.Amount > 0)
            .OrderBy(l => l.Date)
            .Take(MaxLines)
            .Select(l => l with { Label = (l.Label ?? "").Trim() is { Length: > MaxLineLabel } t ? t[..MaxLineLabel] : (l.Label ?? "").Trim() })
            .ToList();
        // An empty result is stored as null so the serializer, which skips nulls, writes no empty
        // array; the ExtraCosts and PayoutLines views still read it back as an empty list.
        return clean.Count == 0 ? null : clean;
    }

    /// <summary>Over for good — blown or closed.</summary>
    public bool IsOver => State is AccountState.Breached or AccountState.Closed;

    /// <summary>The JSON text of this profile.</summary>
    public string Serialize() => JsonSerializer.Serialize(this, Json);

    /// <summary>Read a profile back; <c>null</c> if it is missing or unreadable (an account with no deal
    /// behind it is a thing this platform has to handle, not fail on).</summary>
    public static AccountProfile? Parse(string? json)
    {
        // Null and empty text both mean no profile was ever saved, not a read error.
        if (string.IsNullOrEmpty(json))
            return null;
        try
        {
            // Only a JsonException is turned into null; the text "null" itself also yields null
            // here.
            return JsonSerializer.Deserialize<AccountProfile>(json, Json);
        }
        catch (JsonException)
        {
            // Unreadable text is treated the same as a missing profile so the caller handles both
            // in one place.
            return null;
        }
    }

    /// <summary>Everything the user typed, cleaned up: trimmed, not negative where money must not be, and a
    /// name filled in from the account id if there is none.</summary>
    public AccountProfile Normalized() => this with
    {
        Name = Name?.Trim() is { Length: > 0 } n ? n[..Math.Min(MaxLineLabel, n.Length)] : Account,
        ProfitTarget = Positive(ProfitTarget),
        StartingBalance = Positive(StartingBalance),
        ConsistencyMaxDayPct = ConsistencyMaxDayPct is > 0 and var c ? Math.Min(100, c) : (double?)null,
        MaxDailyLoss = Positive(MaxDailyLoss),
        MaxDrawdown = Positive(MaxDrawdown),
        MinTradingDays = MinTradingDays is > 0 and var m ? Math.Min(365, m) : (int?)null,
        Cost = Math.Max(0, double.IsFinite(Cost) ? Cost : 0),
        Cycle = (Cycle ?? "").Trim() is { Length: > MaxCycleName } cy ? cy[..MaxCycleName] : (Cycle ?? "").Trim(),
        Extras = Clean(Extras),
        Payouts = Clean(Payouts),
        Notes = (Notes ?? "").Trim() is { Length: > 2000 } n2 ? n2[..2000] : (Notes ?? "").Trim(),
    };

    /// <summary>
    /// NaN fails the "&gt; 0" test and positive infinity is caught by IsFinite, so anything not a
    /// finite amount above zero becomes null, meaning "no limit set" rather than zero.
    /// </summary>
    private static double? Positive(double? v) => v is > 0 and var d && double.IsFinite(d) ? d : null;

    /// <summary>The word shown for a kind.</summary>
    public static string KindLabel(AccountKind kind) => kind switch
    {
        AccountKind.Challenge => Lang.T("Challenge / évaluation"),
        AccountKind.Funded => Lang.T("Compte financé (PA)"),
        AccountKind.Demo => Lang.T("Démo"),
        _ => Lang.T("Compte réel"),
    };

    /// <summary>The word shown for a state.</summary>
    public static string StateLabel(AccountState state) => state switch
    {
        AccountState.Passed => Lang.T("Validé"),
        AccountState.Breached => Lang.T("Cramé"),
        AccountState.Closed => Lang.T("Clos"),
        _ => Lang.T("Actif"),
    };
}
