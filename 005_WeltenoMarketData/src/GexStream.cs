/*
 * Turns one vendor stream event into a typed market-data record by splitting the body's string id
 * on colons and letting its parts pick the record shape. Three-part "levels" and "strikes" ids are
 * tested first, then two-part ids go through a prefix switch, and an id of any other shape or
 * prefix yields null. Small readers (Number, Text, Time) return null or an empty string instead of
 * throwing, and the list builders skip entries they cannot read. The document is disposed on exit,
 * so every value is copied out of the JSON before Parse returns.
 */
namespace Welteno.MarketData;

using System.Globalization;
using System.Text.Json;

/// <summary>
/// Readers that normalize the vendor's stream JSON into the shared GEX
/// records. Dates parse to DateOnly (never DateTime) so JSON encoding can't
/// shift the calendar by a timezone. Malformed input returns null.
/// </summary>
public static class GexStream
{
    /// <summary>Parse a stream event's JSON body into linked levels, a
    /// strike grid, levels, profile, bar or flow, or null. The prefix of
    /// the event id discriminates the body shape.</summary>
    public static object? Parse(string json)
    {
        try
        {
            using var doc = JsonDocument.Parse(json);
            var root = doc.RootElement;
            if (root.ValueKind != JsonValueKind.Object) return null;
            if (!root.TryGetProperty("id", out var id)
                || id.ValueKind != JsonValueKind.String) return null;
            if (!root.TryGetProperty("d", out var d)
                || d.ValueKind != JsonValueKind.Object) return null;
            // For example, "levels:m:SPY" splits into three parts and takes the linked branch,
            // while "levels:SPY" splits into two and reaches the switch below.
            var idParts = id.GetString()!.Split(':');
            // `levels:<module>:<side>`: the linked envelope adds the basis
            // channel and the mode on top of the nested levels shape.
            if (idParts.Length == 3 && idParts[0] == "levels"
                && idParts[1].Length > 0 && idParts[2].Length > 0)
            {
                var module = idParts[1];
                var side = idParts[2];
                // The pattern always matches, so only the length test decides: a non-empty "mode"
                // wins; otherwise QQQ and SPY default to "ratio" when cash symbols, and everything
                // else defaults to "basis".
                var mode = Text(d, "mode")
                    is var rawMode && rawMode is { Length: > 0 }
                    ? rawMode
                    : (CashSymbols.IsCash(idParts[2])
                        ? (idParts[2] is "QQQ" or "SPY" ? "ratio" : "basis")
                        : "basis");
                // The nested levels record takes the side part as its symbol, and the final flag
                // is false only when "basis_live" is literally JSON false; a missing or
                // non-boolean value counts as live.
                var linked = new GexLinked(
                    module, side, mode,
                    Number(d, "basis"), Number(d, "ratio"),
                    Time(d, "basis_as_of"),
                    new GexLevels(
                        idParts[2], AsOf(d), Levels(d, "levels"),
                        Levels(d, "levels_0dte"), Notional(d, "_total"),
                        Notional(d, "_total_0dte")),
                    !(d.TryGetProperty("basis_live", out var bl)
                        && bl.ValueKind == JsonValueKind.False));
                return linked;
            }

            if (idParts.Length == 3 && idParts[0] == "strikes"
                && idParts[1].Length > 0 && idParts[2].Length > 0)
            {
                // Text returns "" when the key is missing, so an empty expiry is stored as null.
                var expiry = Text(d, "expiry_0dte");
                return new GexStrikeGrid(
                    idParts[1], idParts[2], AsOf(d),
                    expiry.Length > 0 ? expiry : null, Grid(d));
            }

            // A three-part id with an empty part fails both branches above and is rejected here
            // because its length is not 2.
            if (idParts.Length != 2 || idParts[1].Length == 0) return null;
            // The "bar" and "flow" helpers can still return null on their own checks.
            object? result = idParts[0] switch
            {
                "levels" => new GexLevels(
                    idParts[1], AsOf(d), Levels(d, "levels"),
                    Levels(d, "levels_0dte"), Notional(d, "_total"),
                    Notional(d, "_total_0dte")),
                "profile" => new GexProfile(idParts[1], AsOf(d), Strikes(d)),
                "bar" => Bar(idParts[1], d),
                "flow" => Flow(idParts[1], d),
                _ => null,
            };
            return result;
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>One spot frame as a Close-axis bar. Null when the symbol
    /// is not cash, the body is malformed, or the band is impossible.</summary>
    private static CashBarEvent? Bar(string symbol, JsonElement d)
    {
        // Bars are only produced for symbols CashSymbols accepts.
        if (!CashSymbols.IsCash(symbol)) return null;
        double t;
        double o;
        double h;
        double l;
        double c;
        // All five fields must be present as finite numbers, or the frame is dropped.
        if (Number(d, "t") is { } time && Number(d, "o") is { } open
                && Number(d, "h") is { } high && Number(d, "l") is { } low
                && Number(d, "c") is { } close)
        {
            t = time;
            o = open;
            h = high;
            l = low;
            c = close;
        }
        else
        {
            return null;
        }

        // An inverted band (high below low) is rejected, not swapped; a non-positive time, open or
        // close is rejected too.
        if (t <= 0.0 || o <= 0.0 || c <= 0.0 || h < l) return null;
        // Only a literal JSON true marks the bar closed.
        var closed = d.TryGetProperty("closed", out var flag)
            && flag.ValueKind == JsonValueKind.True;
        // Floor to the minute; the wire is not trusted to have done it.
        var minute = (long)Math.Floor(t / 60.0) * 60L;
        // The high and low are widened to cover open and close, e.g. o=101, h=100.5, l=99, c=100
        // gives hi=101, lo=99; the time t=125.7 floors to minute 120.
        var hi = Math.Max(Math.Max(h, o), c);
        var lo = Math.Min(Math.Min(l, o), c);
        return new CashBarEvent(
            symbol, new CashBar(minute, o, hi, lo, c), closed);
    }

    private static OptionsFlowEvent? Flow(string symbol, JsonElement d)
    {
        double minute;
        // Flow requires a symbol known to OptionsFlowSymbols and a positive finite time.
        if (!OptionsFlowSymbols.Has(symbol)
            || Number(d, "t") is not { } t
            || t <= 0.0)
            return null;
        minute = t;
        // A missing day comes back from Text as "", which fails the exact-format parse and drops
        // the event.
        if (!DateOnly.TryParseExact(
            Text(d, "day"), "yyyy-MM-dd",
            CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
        {
            return null;
        }

        if (!d.TryGetProperty("cum", out var cum) || cum.ValueKind != JsonValueKind.Object)
        {
            return null;
        }

        // The cumulative block must carry both net delta and net premium; the notional sides below
        // are optional.
        if (Number(cum, "net_delta") is not { } delta
            || Number(cum, "net_premium") is not { } premium)
        {
            return null;
        }

        var calls = Number(cum, "notional_calls");
        var puts = Number(cum, "notional_puts");
        // Negative side notionals become null, and the time floors to the minute, e.g. 3599 gives
        // 3540.
        return new OptionsFlowEvent(
            symbol, day,
            new FlowPoint(
                (long)Math.Floor(minute / 60.0) * 60L,
                delta, premium,
                calls is { } c && c >= 0.0 ? c : null,
                puts is { } p && p >= 0.0 ? p : null));
    }

    private static DateTimeOffset? AsOf(JsonElement d) => Time(d, "as_of");

    /// <summary>
    /// A timestamp without an offset is read as UTC, and every result is converted to a zero
    /// offset.
    /// </summary>
    private static DateTimeOffset? Time(JsonElement d, string key)
    {
        if (!d.TryGetProperty(key, out var value)
            || value.ValueKind != JsonValueKind.String
            || !DateTimeOffset.TryParse(
                value.GetString(), CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal,
                out var time))
        {
            return null;
        }

        return time;
    }

    /// <summary>
    /// Numeric strings are not accepted, and the finite check drops any infinite result.
    /// </summary>
    private static double? Number(JsonElement item, string key)
    {
        if (!item.TryGetProperty(key, out var v)
            || v.ValueKind != JsonValueKind.Number
            || !v.TryGetDouble(out var n))
            return null;
        return double.IsFinite(n) ? n : null;
    }

    /// <summary>
    /// A missing, non-string or null value yields "", so callers test length instead of null.
    /// </summary>
    private static string Text(JsonElement item, string key)
    {
        if (!item.TryGetProperty(key, out var raw)
            || raw.ValueKind != JsonValueKind.String)
            return "";
        string? s = raw.GetString();
        return s ?? "";
    }

    /// <summary>
    /// Exactly '#' plus six hex digits in either case, e.g. "#1a2B3c" passes and "#abc" fails.
    /// </summary>
    private static bool IsHexColor(string s) =>
        s.Length == 7 && s[0] == '#' && s.Skip(1).All(Uri.IsHexDigit);

    /// <summary>
    /// The suffix selects keys such as "notional_total" or plain "notional"; the gross value is
    /// required and must not be negative.
    /// </summary>
    private static GexNotional? Notional(JsonElement item, string suffix)
    {
        if (Number(item, "notional" + suffix) is not { } gross)
            return null;
        if (gross < 0) return null;
        var calls = Number(item, "notional_calls" + suffix);
        var puts = Number(item, "notional_puts" + suffix);
        if (calls is < 0) calls = null;
        if (puts is < 0) puts = null;
        // A missing side is gross minus the other side, floored at 0, e.g. gross 100 with calls 70
        // gives puts 30 and calls 120 gives puts 0; with both sides missing both become 0.
        var c = calls ?? (puts is { } puts0 ? Math.Max(0, gross - puts0) : 0);
        var p = puts ?? (calls is { } calls0 ? Math.Max(0, gross - calls0) : 0);
        return new GexNotional(gross, c, p);
    }

    /// <summary>
    /// A missing or non-array key gives an empty list, and items without a finite price are
    /// skipped.
    /// </summary>
    private static List<GexLevel> Levels(JsonElement d, string key)
    {
        var list = new List<GexLevel>();
        if (!(d.TryGetProperty(key, out var raw) && raw.ValueKind == JsonValueKind.Array))
            return list;
        foreach (var item in raw.EnumerateArray())
        {
            if (item.ValueKind != JsonValueKind.Object) continue;
            if (Number(item, "price") is not { } n) continue;
            double? gex = Number(item, "gex");
            double? strike = Number(item, "strike");
            var name = Text(item, "name");
            var kind = Text(item, "kind");
            var color = Text(item, "color");
            // Any color that is not a full hex code is replaced by one fixed default.
            var safeColor = IsHexColor(color) ? color : "#a3a3a3";
            list.Add(new GexLevel(name, n, safeColor, kind, gex, strike, Notional(item, "")));
        }
        return list;
    }

    /// <summary>
    /// Values are looked up by column name, so column order on the wire does not matter; a missing
    /// "columns" or "rows" array gives an empty grid.
    /// </summary>
    private static List<GexStrikeRow> Grid(JsonElement d)
    {
        var list = new List<GexStrikeRow>();
        if (!(d.TryGetProperty("columns", out var columns)
            && columns.ValueKind == JsonValueKind.Array))
            return list;
        if (!(d.TryGetProperty("rows", out var rows)
            && rows.ValueKind == JsonValueKind.Array))
            return list;
        // Non-string column names become "" so the indexes still line up with the row cells.
        var names = columns.EnumerateArray().Select(c =>
            c.ValueKind == JsonValueKind.String ? c.GetString() ?? "" : "").ToList();
        foreach (var row in rows.EnumerateArray())
        {
            if (row.ValueKind != JsonValueKind.Array) continue;
            var cells = row.EnumerateArray().ToList();
            // A missing column, a short row or a non-numeric cell reads as 0, e.g. columns
            // ["strike","gex"] with row [4500, 1.2] gives CallOi 0 and Gex 1.2.
            double Cell(string name)
            {
                var idx = names.IndexOf(name);
                return idx >= 0 && idx < cells.Count
                    && cells[idx].ValueKind == JsonValueKind.Number
                    && cells[idx].TryGetDouble(out double n) && double.IsFinite(n)
                    ? n : 0;
            }

            double strike = Cell("strike");
            // Rows without a positive strike are skipped.
            if (strike <= 0) continue;
            list.Add(new GexStrikeRow(
                strike, Cell("call_oi"), Cell("put_oi"), Cell("gex"),
                Cell("call_oi_0dte"), Cell("put_oi_0dte"), Cell("gex_0dte")));
        }
        // Rows come out in ascending strike order; List.Sort is unstable, so the order of rows
        // with equal strikes is not fixed.
        list.Sort((a, b) => a.Strike.CompareTo(b.Strike));
        return list;
    }

    /// <summary>
    /// Profile items need a finite price; a missing open interest or volume becomes 0.
    /// </summary>
    private static List<GexStrike> Strikes(JsonElement d)
    {
        var list = new List<GexStrike>();
        if (!(d.TryGetProperty("profile", out var raw) && raw.ValueKind == JsonValueKind.Array))
            return list;
        foreach (var item in raw.EnumerateArray())
        {
            if (item.ValueKind != JsonValueKind.Object) continue;
            if (Number(item, "price") is not { } n) continue;
            list.Add(new GexStrike(n, Number(item, "oi") ?? 0, Number(item, "vol") ?? 0));
        }
        return list;
    }
}
