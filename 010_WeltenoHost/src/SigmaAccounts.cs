using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>The size label handed to the strategy, with two numbers per size:
/// 25k means 2 NQ per leg and three at most, 50k means 3 NQ per leg and four at
/// most. The detection follows the account name first, the balance second.</summary>
public static class SigmaAccounts
{
    public const string Auto = "auto";
    public const string Small = "25k";
    public const string Large = "50k";

    /// <summary>Contracts per leg and the most allowed, for a size. Anything
    /// that is not Small resolves to Large.</summary>
    public static (double Leg, double Max) Contracts(string size)
        => size == Small ? (2, 3) : (3, 4);

    /// <summary>The size implied by an account name or its balance.</summary>
    public static string Detect(string? name, double? balance)
    {
        // A null name is read as empty, so only the balance decides.
        var text = (name ?? "").ToUpperInvariant();
        // The 25k labels are tested before the 50k ones, so a name carrying both resolves to
        // Small.
        if (text.Contains("25K", System.StringComparison.Ordinal)
            || text.Contains("25 K", System.StringComparison.Ordinal)
            || text.Contains("25000", System.StringComparison.Ordinal)) return Small;
        if (text.Contains("50K", System.StringComparison.Ordinal)
            || text.Contains("50 K", System.StringComparison.Ordinal)
            || text.Contains("50000", System.StringComparison.Ordinal)) return Large;
        // With no size in the name, a positive balance up to 37,500 means 25k; a null, zero or
        // negative balance falls to 50k.
        return balance is > 0 and <= 37_500 ? Small : Large;
    }

    /// <summary>The choices the panel offers.</summary>
    public static readonly (string Key, string Label)[] All =
    {
        (Auto, Lang.T("Selon le compte du panneau")),
        (Small, Lang.T("25k : 2 NQ par jambe, 3 au plus")),
        (Large, Lang.T("50k : 3 NQ par jambe, 4 au plus")),
    };
}
