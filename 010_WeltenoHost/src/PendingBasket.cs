namespace Welteno.Host;

/// <summary>
/// The reserved basket name of a <b>pending</b> working order — one
/// cancelled when its entry fills, else running on its own so it cannot
/// leave an exposed position.
///
/// Fully self-describing,
/// <c>pending:&lt;entry-basket&gt;:&lt;SL|TP&gt;</c>, and the basket it names
/// is reserved: nothing done to a pending leg may reach its other,
/// still-live half — not cancelled with the entry, not re-fitted to a
/// shrinking position, not touched until it has been resolved into a plain
/// single working leg. Like <see cref="AlertBasket"/>'s prefix, needing no
/// persistence key is the point: a fill can arrive through the account
/// snapshot rather than the order pump, which then carries nothing of what
/// that basket holds.
/// </summary>
public static class PendingBasket
{
    const string Prefix = "pending:";
    public const string Stop = "SL", Target = "TP";

    public static string Of(string entryBasket, string role) => Prefix + entryBasket + ":" + role;

    /// <summary>
    /// A null basket is simply not pending, never an exception.
    /// </summary>
    public static bool Is(string basket) => basket?.StartsWith(Prefix, StringComparison.Ordinal) == true;

    /// <summary>Splits back into the entry basket and the role — the name
    /// itself holds the association, so nothing had to be remembered
    /// alongside it.</summary>
    public static bool TryParse(string basket, out string entryBasket, out string role)
    {
        entryBasket = ""; role = "";
        if (!Is(basket)) return false;
        // The last colon is taken so an entry basket containing colons still round-trips; only the
        // role must be colon-free.
        var split = basket.LastIndexOf(':');
        // A colon right after the prefix means an empty entry basket, which is rejected here.
        if (split <= Prefix.Length) return false;
        (entryBasket, role) = (basket[Prefix.Length..split], basket[(split + 1)..]);
        // An unknown role fails the parse even though both out values are already filled in, so
        // callers must check the result.
        return (role == Stop || role == Target) && entryBasket.Length > 0;
    }
}
