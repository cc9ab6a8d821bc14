using System.Globalization;

namespace Quarevia.WebApi;

/// Translating a futures symbol (ESM6, CLZ26...) into the name QUAREVIA knows
/// it by (F.US.EP, F.US.CLE...).
public static class QuareviaSymbols
{
    /// <summary>
    /// Keys are exchange roots, values are the roots QUAREVIA expects. A product absent from this table
    /// is sent under its own upper-cased name.
    /// </summary>
    static readonly Dictionary<string, string> Roots = new(StringComparer.OrdinalIgnoreCase)
    {
        ["ES"]  = "EP",   ["NQ"]  = "ENQ",  ["MES"] = "MES",  ["MNQ"] = "MNQ",
        ["YM"]  = "YM",   ["MYM"] = "MYM",  ["RTY"] = "RTY",  ["M2K"] = "M2K",
        ["CL"]  = "CLE",  ["MCL"] = "MCLE", ["GC"]  = "GCE",  ["MGC"] = "MGC",
    };

    /// <summary>
    /// Always prefixed "F.US.", so ES gives F.US.EP and an unmapped XYZ gives F.US.XYZ.
    /// </summary>
    public static string RequestFor(string product)
        => "F.US." + (Roots.TryGetValue(product, out var root) ? root : product.ToUpperInvariant());

    /// The contract requested by its symbol (ESU6 becomes F.US.EPU26), with a
    /// two-digit year. Null if the letter is not that of a maturity month.
    public static string? ContractRequest(string product, string symbol, DateOnly today)
    {
        // The product must be a prefix of the symbol. The rest must be a month letter plus one or
        // two digits.
        if (!symbol.StartsWith(product, StringComparison.OrdinalIgnoreCase))
            return null;
        var code = symbol[product.Length..];
        if (code.Length is < 2 or > 3 || "FGHJKMNQUVXZ".IndexOf(char.ToUpperInvariant(code[0])) < 0
            || !code[1..].All(char.IsAsciiDigit))
            return null;
        var year = int.Parse(code[1..], CultureInfo.InvariantCulture);
        // One digit alone : the latest year ending in it, no later than next
        // year. A digit of the current year stays the current year.
        var full = code.Length == 3 ? 2000 + year : today.Year + 1 - (today.Year + 1 - year) % 10;
        return $"{RequestFor(product)}{char.ToUpperInvariant(code[0])}{full % 100:00}";
    }

    public static string ProductOf(string quareviaSymbol)
    {
        var root = quareviaSymbol.StartsWith("F.US.", StringComparison.OrdinalIgnoreCase)
            ? quareviaSymbol[5..] : quareviaSymbol;
        // A month letter followed by two digits is taken as a maturity and stripped, so EPU26
        // gives EP. The length check keeps at least one character of root.
        if (root.Length > 3 && "FGHJKMNQUVXZ".IndexOf(char.ToUpperInvariant(root[^3])) >= 0
            && char.IsAsciiDigit(root[^2]) && char.IsAsciiDigit(root[^1]))
            root = root[..^3];
        // This is a reverse lookup on the values, so EP maps back to ES. An unknown root comes
        // back upper-cased.
        return Roots.FirstOrDefault(r => r.Value.Equals(root, StringComparison.OrdinalIgnoreCase)).Key
               ?? root.ToUpperInvariant();
    }

    /// The CME code of a contract (MYMU6, GCQ6) : the product, the month
    /// letter and the last digit of the year. Null if the maturity does not
    /// start with a month letter or does not end with a digit.
    public static string? CmeSymbol(string product, string? maturityMonthYear)
    {
        // Only the first letter and the last digit are used, whatever lies between, so U26 gives
        // U6.
        if (maturityMonthYear is not { Length: >= 2 } code || "FGHJKMNQUVXZ".IndexOf(char.ToUpperInvariant(code[0])) < 0
            || !char.IsAsciiDigit(code[^1]))
            return null;
        return $"{product.ToUpperInvariant()}{char.ToUpperInvariant(code[0])}{code[^1]}";
    }
}
