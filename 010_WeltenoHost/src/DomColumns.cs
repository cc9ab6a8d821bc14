using System.Globalization;
using L = Welteno.Protocol.Lang;

namespace Welteno.Host;

/// <summary>Disposition modifiable de la grille : ordre et largeurs des colonnes (pixels, 0.9.1.20).</summary>
public static class DomColumns
{
    /// <summary>Largeur minimale d'une colonne redimensionnée (points logiques).</summary>
    public const float MinWidth = 20;
    /// <summary>Marge (en points logiques) de détection du bord d'une colonne, en rangées d'en-tête.</summary>
    public const float EdgeGrip = 4;

    /// <summary>Cellules effectivement affichées dans l'ordre choisi, largeurs fixes puis colonnes extensibles réparties sur le reste.</summary>
    public static IReadOnlyList<DomCell> Layout(DomLook look, float width, bool hasNotes)
    {
        var columns = new List<(DomColumn Column, float Width, float Grow)>();
        // Largeurs fixes déposées par colonne. Elles fixent les largeurs personnalisées et leur redimensionnement.
        Dictionary<DomColumn, float> widths = Widths(look.ColumnWidths);
        foreach (DomColumn column in Order(look.ColumnOrder))
            switch (column)
            {
                // Notes is only laid out when there are notes to show, not just when the option is
                // on.
                case DomColumn.Notes: if (look.ShowNotes && hasNotes) columns.Add((column, 66, 0)); break;
                case DomColumn.Pnl: if (look.ShowPnl) columns.Add((column, 0, 0.7f)); break;
                case DomColumn.BidOrders: if (look.ShowOrders) columns.Add((column, 30, 0)); break;
                case DomColumn.AskOrders: if (look.ShowAskOrders) columns.Add((column, 30, 0)); break;
                case DomColumn.BuyPending: if (look.ShowPending) columns.Add((column, 42, 0)); break;
                case DomColumn.SellPending: if (look.ShowSellPending) columns.Add((column, 42, 0)); break;
                case DomColumn.Bid: if (look.ShowBid) columns.Add((column, 0, 1)); break;
                case DomColumn.Ask: if (look.ShowAsk) columns.Add((column, 0, 1)); break;
                case DomColumn.Price: if (look.ShowPrice) columns.Add((column, 74, 0)); break;
                case DomColumn.Flow: if (look.ShowFlow) columns.Add((column, 0, 0.8f)); break;
                case DomColumn.BidAsk: if (look.ShowBidAsk) columns.Add((column, 0, 1)); break;
                case DomColumn.Delta: if (look.ShowDelta) columns.Add((column, 0, 0.7f)); break;
                case DomColumn.Footprint: if (look.ShowFootprint) columns.Add((column, 0, 1)); break;
                case DomColumn.Last: if (look.ShowLast) columns.Add((column, 34, 0)); break;
                case DomColumn.Traded: if (look.ShowTraded) columns.Add((column, 0, 0.8f)); break;
            }
        // The layout is never empty. Price is used when every column is hidden.
        if (columns.Count == 0) columns.Add((DomColumn.Price, 74, 0));
        if (widths.Count > 0) columns = Sized(columns, widths, width);
        // Spare width per unit of grow weight. The 0.01 floor avoids dividing by zero when every
        // column is fixed. Example: width 400, fixed Price 74 and BidOrders 30, then Bid and Ask
        // at weight 1 gives (400 - 104) / 2 = 148 each.
        float grow = Math.Max(0, width - columns.Sum(c => c.Width)) / Math.Max(0.01f, columns.Sum(c => c.Grow));
        var roles = new List<DomCell>(columns.Count);
        float x = 0;
        foreach (var (column, fixedWidth, weight) in columns)
        {
            float w = fixedWidth + weight * grow;
            roles.Add(new(column, x, w));
            x += w;
        }
        return roles;
    }

    /// <summary>Fige la largeur utilisateur calculée depuis son ordre de rendu courant, puis réduit le reste si nécessaire.</summary>
    private static List<(DomColumn Column, float Width, float Grow)> Sized(List<(DomColumn Column, float Width, float Grow)> columns, Dictionary<DomColumn, float> widths, float width)
    {
        // A column with a user width loses its grow weight, so it no longer stretches and behaves
        // like a fixed column.
        var sized = columns.Select(c => widths.TryGetValue(c.Column, out float fixedWidth) ? (c.Column, fixedWidth, 0f) : c).ToList();
        // Each column that still stretches keeps at least MinWidth. Fixed widths must fit in what
        // is left after those reserves.
        float fixedTotal = sized.Sum(c => c.Item2), variable = sized.Count(c => c.Item3 > 0) * MinWidth, available = Math.Max(0, width - variable);
        // If nothing stretches (variable == 0), the code falls through and rescales the fixed
        // widths to fill the width exactly, which can also enlarge them.
        if (fixedTotal <= 0 || variable > 0 && fixedTotal <= available) return sized;
        // Example: width 300 with one stretching column leaves 280 available. Fixed widths
        // totalling 350 are scaled by 0.8.
        float scale = available / fixedTotal;
        return sized.Select(c => (c.Column, c.Item2 * scale, c.Item3)).ToList();
    }

    /// <summary>La limite d'en-tête à moins de <see cref="EdgeGrip"/> de <paramref name="x"/>, ou null (bord de la dernière colonne exclu).</summary>
    public static DomColumn? EdgeAt(IReadOnlyList<DomCell> cells, float x)
    {
        // The last column is skipped because Resized needs a right neighbour to trade width with.
        for (int i = 0; i < cells.Count - 1; i++)
            if (Math.Abs(cells[i].X + cells[i].Width - x) <= EdgeGrip)
                return cells[i].Column;
        return null;
    }

    /// <summary>Largeurs sérialisées après déplacement du bord droit de <paramref name="column"/> jusqu'à <paramref name="x"/> (rejouables telles quelles par <see cref="Widths"/>).</summary>
    public static string Resized(string widths, IReadOnlyList<DomCell> cells, DomColumn column, float x)
    {
        // Only the border between this cell and the next one moves. The pair's combined width
        // stays the same.
        int i = cells.ToList().FindIndex(c => c.Column == column);
        if (i < 0 || i + 1 >= cells.Count) return widths;
        var a = cells[i]; var b = cells[i + 1];
        float pair = a.Width + b.Width;
        // Below 2 * MinWidth the clamp bounds would cross, with the lower bound above the upper
        // one, so the widths are returned unchanged.
        if (pair < 2 * MinWidth) return widths;
        // Example: a at X 100 with width 60 and b with width 80 gives pair 140. Dragging to x 190
        // gives a 90 and b 50. Both widths are then stored as user widths.
        float wa = Math.Clamp(x - a.X, MinWidth, pair - MinWidth);
        var values = Widths(widths);
        values[a.Column] = wa;
        values[b.Column] = pair - wa;
        return FormatWidths(values);
    }

    /// <summary>
    /// Removing the entry lets the column go back to its default width or grow share on the next
    /// Layout.
    /// </summary>
    public static string WidthReset(string widths, DomColumn column)
    {
        var values = Widths(widths);
        values.Remove(column);
        return FormatWidths(values);
    }
    /// <summary>Les largeurs d'une liste sérialisée. Les parties invalides sont ignorées.</summary>
    public static Dictionary<DomColumn, float> Widths(string widths)
    {
        var values = new Dictionary<DomColumn, float>();
        // An empty or blank string gives no user widths.
        foreach (string part in widths.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            if (TryPart(part, out var column, out float width)) values[column] = width;
        return values;
    }

    public static bool IsValidWidths(string widths)
        => widths.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .All(part => TryPart(part, out _, out _));

    private static bool TryPart(string part, out DomColumn column, out float width)
    {
        column = default;
        width = 0;
        // Exactly one colon. The invariant culture keeps the decimal point from clashing with the
        // comma list separator.
        var bits = part.Split(':');
        return bits.Length == 2
            && Enum.TryParse(bits[0], out column)
            && Enum.IsDefined(column)
            && float.TryParse(bits[1], NumberStyles.Float, CultureInfo.InvariantCulture, out width)
            && float.IsFinite(width)
            && width > 0;
    }

    /// <summary>
    /// Keys are sorted in enum order so equal width sets always serialise to the same text. "0.#"
    /// keeps at most one decimal place.
    /// </summary>
    private static string FormatWidths(Dictionary<DomColumn, float> widths)
        => string.Join(",", widths.OrderBy(w => w.Key)
            .Select(w => $"{w.Key}:{w.Value.ToString("0.#", CultureInfo.InvariantCulture)}"));

    /// <summary>Liste ordonnée des colonnes (nom ; liste incomplète ou invalide = colonnes manquantes reprises dans l'ordre par défaut).</summary>
    public static IReadOnlyList<DomColumn> Order(string order)
    {
        var parsed = new List<DomColumn>();
        foreach (string part in order.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
            if (Enum.TryParse(part, out DomColumn v) && Enum.IsDefined(v) && !parsed.Contains(v))
                parsed.Add(v);
        DomColumn[] all = Enum.GetValues<DomColumn>();
        // Each missing column is placed right after its predecessor in declaration order, or first
        // if it has none. The predecessor is already in the list because the loop runs in that
        // order. The result always holds every column exactly once.
        for (int i = 0; i < all.Length; i++)
            if (!parsed.Contains(all[i]))
                parsed.Insert(i == 0 ? 0 : parsed.IndexOf(all[i - 1]) + 1, all[i]);
        return parsed;
    }

    /// <summary>Vrai pour les ordres valides enregistrés. Une ancienne liste est complétée par <see cref="Order(string)"/>.</summary>
    public static bool IsValidOrder(string order)
    {
        // An empty string is valid, and Order then fills in the default order.
        string[] names = order.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        return names.All(n => Enum.TryParse(n, out DomColumn _)
            && Enum.IsDefined((DomColumn)Enum.Parse(typeof(DomColumn), n)))
            && names.Distinct().Count() == names.Length;
    }

    /// <summary>Ordre résultant du glisser d'une colonne (repère = centre de la cellule survolée).</summary>
    public static string Moved(string order, IReadOnlyList<DomCell> cells, DomColumn moving, float x)
    {
        var o = Order(order).ToList();
        o.Remove(moving);
        var others = cells.Where(c => c.Column != moving).ToList();
        // The moved column goes in front of the first remaining cell whose centre lies right of x.
        var target = others.FirstOrDefault(c => x < c.X + c.Width / 2);
        // target.Width = 0 : aucune cellule après le repère, la colonne est placée après la dernière affichée.
        int to = target.Width > 0 ? o.IndexOf(target.Column) : others.Count > 0 ? o.IndexOf(others[^1].Column) + 1 : o.Count;
        o.Insert(to, moving);
        return string.Join(",", o);
    }

    /// <summary>
    /// Any column without an explicit case, Traded included, falls back to the volume title.
    /// </summary>
    public static string Title(DomColumn c) => c switch
    {
        DomColumn.Notes => L.T("Notes"),
        DomColumn.Pnl => "P&L",
        DomColumn.BidOrders or DomColumn.AskOrders => L.T("Ord."),
        DomColumn.BuyPending => L.T("Achat"),
        DomColumn.SellPending => L.T("Vente"),
        DomColumn.Flow => L.T("Flux"),
        DomColumn.Bid => "Bid",
        DomColumn.Price => L.T("Prix"),
        DomColumn.Ask => "Ask",
        DomColumn.BidAsk => "Bid × Ask",
        DomColumn.Delta => L.T("Delta"),
        DomColumn.Footprint => "Footprint",
        DomColumn.Last => L.T("Dern."),
        _ => L.T("Vol."),
    };
}
