using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>What the "gexLevels" study and the options table make of the GEX feed: which levels are
/// shown, under which plot style and label, and how a linked underlying's prices meet the future's.</summary>
public static class GexRules
{
    /// <summary>The GEX symbol a product's levels are published under; null when it has none (NQ, MNQ, ES and MES only).</summary>
    public static string? SymbolFor(string product) => product switch
    {
        "NQ" or "MNQ" => "NQ",
        "ES" or "MES" => "ES",
        _ => null,
    };

    /// <summary>The underlyings whose options are linked to a product: the ETF, then the index.</summary>
    private static string[] Underlyings(string product) => SymbolFor(product) switch
    {
        "NQ" => ["QQQ", "NDX"],
        "ES" => ["SPY", "SPX"],
        _ => [],
    };

    /// <summary>Whether the study shows a linked underlying: "linkedEtf" / "linkedIndex" read 0 auto
    /// (QQQ on the NQ, SPX on the ES), 1 no, 2 yes.</summary>
    public static bool LinkedShown(Study study, string product, string underlying)
    {
        bool etf = underlying is "QQQ" or "SPY";
        return (int)study.Input(etf ? "linkedEtf" : "linkedIndex") switch
        {
            2 => true,
            1 => false,
            _ => underlying == (SymbolFor(product) == "NQ" ? "QQQ" : "SPX"),
        };
    }

    /// <summary>Whether the study on a chart of <paramref name="product"/> shows any linked underlying.</summary>
    public static bool WantsLinked(Study study, string product) =>
        Underlyings(product).Any(u => LinkedShown(study, product, u));

    /// <summary>The plot style key a level is drawn with.</summary>
    public static string PlotKey(GexLevel level)
    {
        string text = level.Kind + " " + level.Name;
        if (level.Kind is "cw" or "ps" or "zg" or "hvl" or "d1") return level.Kind;
        if (text.Contains("Call Wall", StringComparison.OrdinalIgnoreCase)) return "cw";
        if (text.Contains("Put Support", StringComparison.OrdinalIgnoreCase)) return "ps";
        if (text.Contains("Flip", StringComparison.OrdinalIgnoreCase)) return "zg";
        if (text.Contains("HVL", StringComparison.OrdinalIgnoreCase)) return "hvl";
        if (text.Contains("1D", StringComparison.OrdinalIgnoreCase)) return "d1";
        return level.Gex is < 0 ? "gexNeg" : "gexPos";
    }

    /// <summary>The levels of one pane (all expiries, or 0DTE) whose plot style is visible.</summary>
    public static IEnumerable<GexLevel> Select(GexLevels levels, bool zeroDte, Func<string, bool> visible) =>
        (zeroDte ? levels.ZeroDte : levels.All).Where(l => visible(PlotKey(l)));

    /// <summary>A level's label; a linked underlying's levels carry its symbol in front.</summary>
    public static string Label(GexLevel level, string? underlying = null) =>
        underlying is null ? level.Name : underlying + " " + level.Name;

    /// <summary>An underlying's price on the future's ladder: times the ratio, or plus the basis.</summary>
    public static double? Convert(GexLinked feed, double price) => feed.Mode == "ratio"
        ? feed.Ratio is { } r and > 0 ? price * r : null
        : feed.Basis is { } b ? price + b : null;

    /// <summary>A linked underlying's levels in its own price: the strike where the level has one,
    /// otherwise the future's price converted back.</summary>
    public static GexLevels Native(GexLinked linked)
    {
        IReadOnlyList<GexLevel> Back(IReadOnlyList<GexLevel> levels) => [..
            levels.Select(l => l.Strike is { } strike ? l with { Price = strike }
                : Back1(l.Price) is { } p ? l with { Price = p } : null).OfType<GexLevel>()];
        double? Back1(double price) => linked.Mode == "ratio"
            ? linked.Ratio is { } r and > 0 ? price / r : null
            : linked.Basis is { } b ? price - b : null;
        return linked.Levels with { All = Back(linked.Levels.All), ZeroDte = Back(linked.Levels.ZeroDte) };
    }

    /// <summary>The gamma regime at a price: positive above the gamma flip, negative below; with the flip's price.</summary>
    public static (GammaState State, double? Flip) Regime(GexLevels? levels, double? price)
    {
        var flip = levels?.All.FirstOrDefault(l => PlotKey(l) == "zg")?.Price;
        if (flip is not { } f || price is not { } p) return (GammaState.Unknown, flip);
        return (p >= f ? GammaState.Positive : GammaState.Negative, f);
    }

    /// <summary>The options table: the levels of one pane from the highest price down, the last price
    /// slotted in its place, each level with its distance to that price.</summary>
    public static IReadOnlyList<OptionsRow> Board(GexLevels? levels, bool zeroDte, double? price)
    {
        var rows = new List<OptionsRow>();
        if (levels is null) return rows;
        bool placed = price is null;
        foreach (var l in (zeroDte ? levels.ZeroDte : levels.All).OrderByDescending(l => l.Price))
        {
            if (!placed && l.Price < price!.Value) { rows.Add(PriceRow(price.Value)); placed = true; }
            rows.Add(new OptionsRow(l.Name, l.Price, price is { } p ? l.Price - p : null, l.Gex, l.Color, Notional: l.Notional));
        }
        if (!placed) rows.Add(PriceRow(price!.Value));
        return rows;
    }

    private static OptionsRow PriceRow(double price) => new(Lang.T("Prix"), price, null, null, "", IsPrice: true);

    /// <summary>What the feed's state adds under the levels; nothing while it is live.</summary>
    public static string? StateNote(GexFeedState state) => state switch
    {
        GexFeedState.Connecting => Lang.T("GEX :") + " " + Lang.T("connexion…"),
        GexFeedState.Reconnecting => Lang.T("GEX :") + " " + Lang.T("reconnexion…"),
        _ => null,
    };

    /// <summary>A cash symbol's gamma profile from its own strike grid: net open interest (calls
    /// less puts) and signed gamma per strike; null when the view has no grid.</summary>
    public static GexProfile? CashProfile(GexView view, bool zeroDte)
    {
        var grid = view.Strikes?.FirstOrDefault(g => view.Levels is null || g.Underlying == view.Levels.Symbol)
                   ?? view.Strikes?.FirstOrDefault();
        if (grid is null) return null;
        return new GexProfile(grid.Underlying, grid.AsOf, [.. grid.Rows.Select(r => zeroDte
            ? new GexStrike(r.Strike, r.CallOi0 - r.PutOi0, r.Gex0)
            : new GexStrike(r.Strike, r.CallOi - r.PutOi, r.Gex))]);
    }
}
