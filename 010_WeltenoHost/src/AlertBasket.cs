using System.Globalization;

namespace Welteno.Host;

/// <summary>
/// The reserved basket name a price alert rides on.
///
/// A price alert is exactly what a server-side conditional order is: when
/// this product's price crosses that level, the broker tells us — over the
/// connection already open — while the machine across the room is not even
/// switched on. So an alert is planted as a genuine broker order, and the
/// arrival of its trigger is itself the crossing of the level. The host
/// recognises such orders by this prefix and never puts them to work;
/// everything downstream is the existing basket-close path.
///
/// The name is fully self-describing — <c>alert:product:level</c> — rather
/// than keyed to state in this process: a report can arrive without any
/// basket key at all, and a key that only existed in memory could not be
/// found again after a restart. Recognising an alert therefore needs
/// nothing but the name, and nothing needs remembering.
/// </summary>
public static class AlertBasket
{
    const string Prefix = "alert:";

    /// <summary>
    /// Round-trip formatting in the invariant culture keeps the level exact and free of decimal
    /// commas, so TryParse recovers the same double.
    /// </summary>
    public static string Of(string product, double price) => Prefix + product + ":" + price.ToString("R", CultureInfo.InvariantCulture);

    public static bool Is(string basket) => basket?.StartsWith(Prefix, StringComparison.Ordinal) == true;

    /// <summary>Splits an alert name back into its product and level.</summary>
    public static bool TryParse(string basket, out string product, out double price)
    {
        product = ""; price = 0;
        if (!Is(basket)) return false;
        // A product containing a colon splits into more than two parts and is rejected, so such
        // names cannot round-trip.
        var rest = basket[Prefix.Length..].Split(':');
        if (rest.Length != 2) return false;
        product = rest[0];
        // On a false return the product is already set, so only the result says whether both parts
        // are valid.
        return double.TryParse(rest[1], NumberStyles.Float, CultureInfo.InvariantCulture, out price);
    }
}
