using System.Collections.Concurrent;
using System.Globalization;
using System.Text.RegularExpressions;
using Welteno.Protocol;
using static Welteno.Protocol.Lang;

namespace Welteno.MarketData;

/// <summary>One instrument family of the catalog. Group is the display
/// category (<see cref="InstrumentCatalog.Groups"/>), Label the name the
/// pickers show.</summary>
public sealed record CatalogEntry(string Product, string Exchange, string Common, string Group)
{
    /// <summary>
    /// Product first so a picker sorted on the label groups entries by code.
    /// </summary>
    public string Label => $"{Product} - {Common}";
}

/// <summary>The instruments the settings offer, grouped by display category.
/// The built-in list comes first; codes the user adds go under
/// <see cref="Others"/>.</summary>
public static class InstrumentCatalog
{
    /// <summary>
    /// These are display texts shown as headings and stored in each entry's Group, and Search
    /// matches against them too, so renaming one changes what a search finds.
    /// </summary>
    public const string Indices = "Indices";
    public const string MicroIndices = "Micro indices";
    public const string Rates = "Taux";
    public const string Fx = "Devises";
    public const string MicroFx = "Micro devises";
    public const string Energy = "Énergie";
    public const string Metals = "Métaux";
    public const string Agri = "Agricole";
    public const string Crypto = "Crypto";
    public const string Others = "Autres";

    /// <summary>
    /// Display order: Search without text and All return entries in exactly this sequence, so new
    /// entries belong inside their group's block.
    /// </summary>
    private static readonly CatalogEntry[] BuiltIn =
    [
        // Indices
        new("ES", "CME", "S&P 500", Indices),
        new("NQ", "CME", "Nasdaq 100", Indices),
        new("RTY", "CME", "Russell 2000", Indices),
        new("YM", "CBOT", "Dow Jones", Indices),
        new("EMD", "CME", "S&P MidCap 400", Indices),
        new("NKD", "CME", "Nikkei 225 (dollar)", Indices),
        // Micro indices
        new("MES", "CME", "Micro S&P 500", MicroIndices),
        new("MNQ", "CME", "Micro Nasdaq 100", MicroIndices),
        new("M2K", "CME", "Micro Russell 2000", MicroIndices),
        new("MYM", "CBOT", "Micro Dow Jones", MicroIndices),
        // Taux
        new("ZT", "CBOT", T("Bons du Trésor US 2 ans"), Rates),
        new("ZF", "CBOT", T("Bons du Trésor US 5 ans"), Rates),
        new("ZN", "CBOT", T("Bons du Trésor US 10 ans"), Rates),
        new("TN", "CBOT", T("Ultra 10 ans US"), Rates),
        new("ZB", "CBOT", T("Bons du Trésor US 30 ans"), Rates),
        new("UB", "CBOT", "Ultra Bond US", Rates),
        new("SR3", "CME", T("SOFR 3 mois"), Rates),
        new("ZQ", "CBOT", T("Fed Funds 30 jours"), Rates),
        // Devises
        new("6E", "CME", "EURUSD", Fx),
        new("6B", "CME", "GBPUSD", Fx),
        new("6J", "CME", "JPYUSD (yen)", Fx),
        new("6A", "CME", "AUDUSD", Fx),
        new("6C", "CME", "CADUSD", Fx),
        new("6S", "CME", "CHFUSD", Fx),
        new("6N", "CME", "NZDUSD", Fx),
        new("6M", "CME", T("MXNUSD (peso mexicain)"), Fx),
        new("E7", "CME", "E-mini EURUSD", Fx),
        new("J7", "CME", "E-mini JPYUSD", Fx),
        // Micro devises
        new("M6E", "CME", "Micro EURUSD", MicroFx),
        new("M6B", "CME", "Micro GBPUSD", MicroFx),
        new("M6A", "CME", "Micro AUDUSD", MicroFx),
        new("MJY", "CME", "Micro JPYUSD", MicroFx),
        new("MCD", "CME", "Micro CADUSD", MicroFx),
        new("MSF", "CME", "Micro CHFUSD", MicroFx),
        // Énergie
        new("CL", "NYMEX", T("Pétrole brut WTI"), Energy),
        new("MCL", "NYMEX", T("Micro pétrole WTI"), Energy),
        new("QM", "NYMEX", T("E-mini pétrole WTI"), Energy),
        new("BZ", "NYMEX", T("Pétrole Brent"), Energy),
        new("NG", "NYMEX", T("Gaz naturel"), Energy),
        new("QG", "NYMEX", T("E-mini gaz naturel"), Energy),
        new("MNG", "NYMEX", T("Micro gaz naturel"), Energy),
        new("RB", "NYMEX", T("Essence RBOB"), Energy),
        new("HO", "NYMEX", T("Fioul (heating oil)"), Energy),
        // Métaux
        new("GC", "COMEX", T("Or"), Metals),
        new("MGC", "COMEX", T("Micro or"), Metals),
        new("QO", "COMEX", T("E-mini or"), Metals),
        new("SI", "COMEX", T("Argent"), Metals),
        new("SIL", "COMEX", T("Micro argent"), Metals),
        new("QI", "COMEX", T("E-mini argent"), Metals),
        new("HG", "COMEX", T("Cuivre"), Metals),
        new("MHG", "COMEX", T("Micro cuivre"), Metals),
        new("PL", "NYMEX", T("Platine"), Metals),
        new("PA", "NYMEX", "Palladium", Metals),
        // Agricole
        new("ZC", "CBOT", T("Maïs"), Agri),
        new("ZS", "CBOT", T("Soja"), Agri),
        new("ZW", "CBOT", T("Blé"), Agri),
        new("KE", "CBOT", T("Blé KC"), Agri),
        new("ZL", "CBOT", T("Huile de soja"), Agri),
        new("ZM", "CBOT", T("Tourteau de soja"), Agri),
        new("ZO", "CBOT", T("Avoine"), Agri),
        new("ZR", "CBOT", T("Riz"), Agri),
        new("LE", "CME", T("Bovins vivants"), Agri),
        new("GF", "CME", T("Bovins d'engraissement"), Agri),
        new("HE", "CME", T("Porc maigre"), Agri),
        // Crypto
        new("BTC", "CME", "Bitcoin", Crypto),
        new("MBT", "CME", "Micro Bitcoin", Crypto),
        new("ETH", "CME", "Ether", Crypto),
        new("MET", "CME", "Micro Ether", Crypto),
    ];

    /// <summary>
    /// Keyed case-insensitively and concurrent because codes can be added while pickers are reading
    /// All or Find.
    /// </summary>
    private static readonly ConcurrentDictionary<string, CatalogEntry> Custom = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// ToDictionary throws on a repeated code, so a duplicate in BuiltIn fails when the class is
    /// first used.
    /// </summary>
    private static readonly Dictionary<string, CatalogEntry> ByProduct =
        BuiltIn.ToDictionary(e => e.Product, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Picker order of the categories; Others stays last because user codes are appended after
    /// every built-in entry.
    /// </summary>
    public static IReadOnlyList<string> Groups { get; } = new[]
    {
        Indices, MicroIndices, Rates, Fx, MicroFx, Energy, Metals, Agri, Crypto, Others,
    };

    public static IReadOnlyList<string> Exchanges { get; } = new[] { "CME", "CBOT", "NYMEX", "COMEX" };

    /// <summary>A product code: one to eight upper-case letters or digits.</summary>
    private static readonly Regex Code = new(@"^[A-Z0-9]{1,8}$", RegexOptions.Compiled);

    /// <summary>Whether the text has the shape of a product code.</summary>
    public static bool IsCode(string product) => product is not null && Code.IsMatch(product);

    /// <summary>Label or code; falls back on the code itself if unknown.</summary>
    public static string Label(string product) => Find(product)?.Label ?? product;

    /// <summary>The entries whose code, common name or group contains the text,
    /// ignoring accents, case, spaces, dashes and slashes; codes that start
    /// with the text come first, then codes that contain it, then the rest.
    /// Without text, every entry in its order.</summary>
    public static IReadOnlyList<CatalogEntry> Search(string text, IEnumerable<CatalogEntry>? among = null)
    {
        // A null text is treated like an empty one, and the text is flattened the same way as the
        // entries so both sides compare alike.
        var wanted = Plain(text ?? "");
        // With nothing to search for, every entry comes back in catalog order rather than an empty
        // list.
        if (wanted.Length == 0) return (among ?? All).ToList();
        // OrderBy is stable, so within each rank entries keep their catalog order; "MES" typed
        // finds MES first, then entries that only mention it in a name.
        return (among ?? All)
            .Where(e => Plain(e.Product).Contains(wanted) || Plain(e.Common).Contains(wanted) || Plain(e.Group).Contains(wanted))
            .OrderBy(e => Plain(e.Product).StartsWith(wanted) ? 0 : Plain(e.Product).Contains(wanted) ? 1 : 2)
            .ToList();
    }

    /// <summary>
    /// FormD splits an accented letter into base letter plus combining mark, and dropping the marks
    /// gives "Énergie" to "ENERGIE" and "S&amp;P MidCap" to "S&amp;PMIDCAP".
    /// </summary>
    private static string Plain(string s) => new string(s.Normalize(System.Text.NormalizationForm.FormD)
        .Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark && c != ' ' && c != '-' && c != '/')
        .ToArray()).ToUpperInvariant();

    /// <summary>The built-in entries, then the user's codes ordered by code.</summary>
    public static IReadOnlyList<CatalogEntry> All => BuiltIn
        .Concat(Custom.Values.OrderBy(e => e.Product, StringComparer.Ordinal)).ToList();

    /// <summary>
    /// Built-in entries are looked up first, so a custom code can never hide one with the same
    /// code.
    /// </summary>
    public static CatalogEntry? Find(string product) =>
        ByProduct.GetValueOrDefault(product) ?? Custom.GetValueOrDefault(product);

    /// <summary>The codes the user added, ordered by code.</summary>
    public static IReadOnlyList<CatalogEntry> CustomEntries
        => Custom.Values.OrderBy(e => e.Product, StringComparer.Ordinal).ToList();

    /// <summary>Adds a code outside the built-in list, under <see cref="Others"/>,
    /// with its name or, without one, the code itself. A built-in code returns
    /// its own entry.</summary>
    public static CatalogEntry AddCustom(string product, string exchange, string name)
    {
        // Stored upper-case so the listed code looks the same whatever case the user typed;
        // lookups ignore case anyway.
        product = product.ToUpperInvariant();
        // A built-in code is never copied into Custom, which keeps it from being listed twice in
        // All.
        if (ByProduct.TryGetValue(product, out var builtIn)) return builtIn;
        // A blank name falls back on the code, so the label reads like "ABC - ABC".
        var entry = new CatalogEntry(product, exchange, string.IsNullOrWhiteSpace(name) ? product : name.Trim(), Others);
        Custom[product] = entry;   // adding the code again replaces its name
        return entry;
    }

    /// <summary>Full-size and micro contracts of the same market, read both ways.</summary>
    private static readonly Dictionary<string, string> Twins = new[]
    {
        ("ES", "MES"), ("NQ", "MNQ"), ("RTY", "M2K"), ("YM", "MYM"),
        ("CL", "MCL"), ("NG", "MNG"), ("GC", "MGC"), ("SI", "SIL"), ("HG", "MHG"),
        ("6E", "M6E"), ("6B", "M6B"), ("6A", "M6A"), ("6C", "MCD"), ("6S", "MSF"),
        ("BTC", "MBT"), ("ETH", "MET"),
    }.SelectMany(p => new[] { (p.Item1, p.Item2), (p.Item2, p.Item1) })
     .ToDictionary(p => p.Item1, p => p.Item2, StringComparer.OrdinalIgnoreCase);

    /// <summary>
    /// Null when the product has no full-size or micro counterpart.
    /// </summary>
    public static string? TwinOf(string product) => Twins.GetValueOrDefault(product);
}

/// <summary>The instrument specifications known by product code: the ones
/// this build ships and the ones registered at run time.</summary>
public static class Instruments
{
    /// <summary>
    /// Seeded with the shipped defaults; lookups ignore case, like the catalog.
    /// </summary>
    private static readonly ConcurrentDictionary<string, InstrumentSpec> Known =
        new(InstrumentSpec.Defaults.ToDictionary(s => s.Product, StringComparer.OrdinalIgnoreCase), StringComparer.OrdinalIgnoreCase);

    /// <summary>A contract month ending: month letter and one or two year digits.</summary>
    private static readonly Regex Expiry = new(@"^[FGHJKMNQUVXZ][0-9]{1,2}$", RegexOptions.Compiled);

    /// <summary>
    /// Read only through Revision; written only with Interlocked so concurrent registrations each
    /// count.
    /// </summary>
    private static int _revision;

    public static InstrumentSpec? Find(string product) => Known.GetValueOrDefault(product);

    /// <summary>Stores a specification and returns the one in use.</summary>
    public static InstrumentSpec Register(InstrumentSpec spec)
    {
        // A code this build ships keeps its built-in specification.
        if (InstrumentSpec.Defaults.FirstOrDefault(s => s.Product.Equals(spec.Product, StringComparison.OrdinalIgnoreCase)) is { } shipped)
            return shipped;
        // Registering an equal specification again leaves Revision untouched, so caches are not
        // thrown away for nothing.
        if (!Known.TryGetValue(spec.Product, out var previous) || previous != spec)
        {
            Known[spec.Product] = spec;
            // Bumped after the store, so a reader that sees the new number also finds the new
            // specification.
            Interlocked.Increment(ref _revision);
        }
        return spec;
    }

    /// <summary>Grows each time Register changes a specification, so that
    /// caches built from them know when to be thrown away.</summary>
    public static int Revision => Volatile.Read(ref _revision);

    /// <summary>The codes that came from outside this build's defaults.</summary>
    public static IReadOnlyList<InstrumentSpec> Described
        => Known.Values.Where(s => !InstrumentSpec.Defaults.Any(d => d.Product.Equals(s.Product, StringComparison.OrdinalIgnoreCase)))
            .OrderBy(s => s.Product, StringComparer.Ordinal).ToList();

    /// <summary>Whether the product is among the specifications this build ships.</summary>
    public static bool HasDxFeed(string product) =>
        InstrumentSpec.Defaults.Any(s => s.Product.Equals(product, StringComparison.OrdinalIgnoreCase));

    /// <summary>The product of a symbol: without a -DX suffix, or without its
    /// month-and-year ending (ESZ5 or ESZ25 to ES); null when neither fits.</summary>
    public static string? ProductOfSymbol(string symbol)
    {
        // For example "ES-DX" gives "ES"; this is checked before month endings so the suffix is
        // never read as an expiry.
        if (symbol.EndsWith("-DX", StringComparison.Ordinal)) return symbol[..^3];
        // Three characters are tried first so "ESZ25" gives "ES"; a two-character try would only
        // match "Z5" endings. The length test keeps at least one character of product.
        for (var len = 3; len >= 2; len--)
            if (symbol.Length > len && Expiry.IsMatch(symbol[^len..]))
                return symbol[..^len];
        return null;
    }

    /// <summary>The exchange of a symbol: from its specification, else from
    /// the catalog entry of its product.</summary>
    public static string? ExchangeOfSymbol(string symbol) =>
        OfSymbol(symbol)?.Exchange is { } seen
            ? seen
            : ProductOfSymbol(symbol) is { } product && InstrumentCatalog.Find(product) is { } fallback
                ? fallback.Exchange : null;

    /// <summary>The specification of a symbol: by its product when that can be
    /// read, else the longest known code the symbol starts with and exceeds by
    /// at most three characters.</summary>
    public static InstrumentSpec? OfSymbol(string symbol)
    {
        // Once a product is read, only that exact code counts; the prefix search below is not
        // tried even when the lookup gives null.
        if (ProductOfSymbol(symbol) is string product) return Known.GetValueOrDefault(product);
        InstrumentSpec? best = null;
        // Longest prefix wins so a symbol starting with "MES" picks MES over a shorter code it
        // also starts with; the three-character limit keeps unrelated longer symbols from
        // matching.
        foreach (var spec in Known.Values)
            if (symbol.StartsWith(spec.Product, StringComparison.OrdinalIgnoreCase)
                && symbol.Length - spec.Product.Length <= 3
                && (best is null || spec.Product.Length > best.Product.Length))
                best = spec;
        return best;
    }
}
