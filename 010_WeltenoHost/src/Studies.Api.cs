using System.Text.Json.Nodes;
using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>Catalogue et moteur des indicateurs paramétrables : création, lecture,
/// écriture JSON et calcul des courbes.</summary>
public static partial class Studies
{
    // Réplique de core/indicators/rsi.ts : croisements des bornes sur la clôture finalisée.
    private static double[][] RsiExtremes(UiCandle[] c, Func<string, double> i)
    {
        var rsi = Rsi(Series(c, 0), (int)i("length"));
        var low = i("lower");
        var high = i("upper");
        // The marker fires on the bar where RSI crosses back inside a bound: from at or below
        // "lower" to above it gives 1, from at or above "upper" to below it gives -1. A non-finite
        // previous RSI, as in the warm-up bars, gives no signal.
        return Markers(c, (int k) => !double.IsFinite(rsi[k - 1]) ? 0
            : rsi[k - 1] <= low && rsi[k] > low ? 1
            : rsi[k - 1] >= high && rsi[k] < high ? -1 : 0);
    }

    // --- VWAP étendu (porté de core/indicators/vwapExtended.ts) ---
    // Séries 0..26 : 0 milieu, 1..8 bandes standard, 9 VWAP précédent,
    // 11..18 bandes du précédent, 19..26 % distance colorisés. Les colonnes du VWAP
    // sont fournies par l'agrégateur, au même prix que le VWAP du graphique.
    private static double[][] VwapBands(UiCandle[] c, Func<string, double> i)
    {
        var o = new double[27][];
        o[0] = Map(c, (UiCandle x) => x.Vwap == 0 ? double.NaN : x.Vwap)[0];
        o[10] = Empty(c.Length);

        for (var k = 1; k <= 4; ++k)
        {
            var on = k <= (int)i("bands");
            var sdMul = i("sd" + k);
            var pct = i("pct");
            var up = new double[c.Length];
            var lo = new double[c.Length];
            for (var x = 0; x < c.Length; ++x)
            {
                // In percent mode the band k sits at Vwap × pct/100 × k, so with Vwap 5000, pct
                // 0.5 and k 2 the offset is 50; otherwise it is sdMul × VwapSd and needs a
                // positive deviation. Bands above the "bands" setting stay NaN.
                var ok = on && c[x].Vwap != 0 && (pct > 0 || c[x].VwapSd > 0);
                var delta = pct > 0 ? c[x].Vwap * pct / 100.0 * k : sdMul * c[x].VwapSd;
                up[x] = ok ? c[x].Vwap + delta : double.NaN;
                lo[x] = ok ? c[x].Vwap - delta : double.NaN;
            }
            o[k * 2 - 1] = up;
            o[k * 2] = lo;
        }

        // VWAP de séance précédente et son écart-type, reportés sur la séance suivante.
        var prev = new double[c.Length];
        var prevSd = new double[c.Length];
        double? current = null, prior = null, currentSd = null, priorSd = null;
        DateOnly? day = null;
        for (var x = 0; x < c.Length; ++x)
        {
            var d = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(c[x].Time));
            // On a new session date, the last VWAP of the previous session becomes the prior
            // level. Only the deviation is reset here: current keeps its old value until a bar
            // with a nonzero VWAP replaces it.
            if (day != d)
            {
                prior = current;
                priorSd = currentSd;
                day = d;
                currentSd = null;
            }
            if (c[x].Vwap != 0) current = c[x].Vwap;
            if (c[x].VwapSd > 0) currentSd = c[x].VwapSd;
            // Bars of the first session seen have no prior and stay NaN.
            prev[x] = prior ?? double.NaN;
            prevSd[x] = priorSd ?? double.NaN;
        }
        o[9] = prev;
        PreviousBands(o, 11, prev, prevSd, i);

        for (var k = 19; k < 27; ++k) o[k] = Empty(c.Length); // légende uniquement
        return o;
    }

    // Porté de core/indicators/vwapReclaim.ts : clôture qui repasse au-dessus
    // (haussier) ou au-dessous (baissier) du VWAP.
    private static double[][] VwapReclaim(UiCandle[] c, Func<string, double> i)
    {
        // Both bars need a nonzero VWAP, since zero marks a bar without VWAP. Touching the VWAP on
        // the earlier bar still counts as being on the starting side.
        return Markers(c, (int k) =>
            !(c[k].Vwap != 0 && c[k - 1].Vwap != 0) ? 0
            : c[k - 1].Close <= c[k - 1].Vwap && c[k].Close > c[k].Vwap ? 1
            : c[k - 1].Close >= c[k - 1].Vwap && c[k].Close < c[k].Vwap ? -1 : 0);
    }

    // Doute directionnel : prix et delta se contredisent (porté de deltaDivergence.ts).
    private static double[][] DeltaDivergence(UiCandle[] c, Func<string, double> i)
    {
        var min = i("minDelta");
        // A rising candle with delta at or below -minDelta is marked 1, and a falling candle with
        // delta at or above minDelta is marked -1. A doji is never marked.
        return Markers(c, (int k) =>
            c[k].Close > c[k].Open && c[k].Delta <= -min ? 1
            : c[k].Close < c[k].Open && c[k].Delta >= min ? -1 : 0);
    }

    private static PlotDef[] MarkerPlots() => new[]
    {
        new PlotDef("buy", Lang.T("Signal haussier"), "#26a69a", 1, PlotKind.BuyMarker, "solid", true, false),
        new PlotDef("sell", Lang.T("Signal baissier"), "#ef5350", 1, PlotKind.SellMarker, "solid", true, false),
    };

    public static StudyDef? Find(string type) => Array.Find(Catalog, d => d.Type == type);

    /// <summary>Indicateurs affichables hors du graphique (vues carnet et DOM).</summary>
    public static bool Supports(StudyDef def) => def.Type
        is not ("volume" or "timers" or "footprint" or "bigTrades" or "econCalendar"
            or "vpDerivative" or "rvol" or "bookImbalance");

    /// <summary>Indicateurs que l'on peut recalculer sur le jumeau de l'actif courant :
    /// tous, sauf ceux listés ici.</summary>
    public static bool TwinCapable(StudyDef def) => def.Type
        is not ("econCalendar" or "sessionZones" or "roundNumbers" or "vpDerivative" or "gexLevels" or "burnLine" or "esMarker" or "timers" or "sessionLevels" or "profile" or "strat.vwapSigma");

    /// <summary>Instrument réellement lu (jumeau ou actif affiché).</summary>
    public static string SourceOf(Study study, string product)
        => study.Twin && Find(study.Type) is { } d && TwinCapable(d)
            && InstrumentCatalog.TwinOf(product) is { } twin
                ? twin : product;

    /// <summary>Indicateur avec ses réglages par défaut ; lève une exception si le type est inconnu.</summary>
    public static Study Create(string type)
    {
        var def = Find(type) ?? throw new ArgumentException("Indicateur inconnu.", nameof(type));
        // The id joins the creation time in milliseconds with a process-wide counter, both in hex,
        // so two studies created in the same millisecond still get distinct ids.
        return new Study(
            $"s{DateTimeOffset.UtcNow.ToUnixTimeMilliseconds():x}{Interlocked.Increment(ref _counter):x}",
            type, true,
            def.Inputs.ToDictionary(i => i.Key, i => i.Default),
            def.Plots.ToDictionary(p => p.Key, p => new PlotStyle(p.Color, p.Width, p.Line, !p.Hidden)),
            Array.Empty<int>());
    }

    /// <summary>Lignes de départ (reproduit le comportement historique).</summary>
    public static IReadOnlyList<Study> Defaults() =>
        new[] { "volume", "vwap", "ma", "delta", "cvd", "profile", "sessionLevels" }
            .Select(Create).ToList();

    /// <summary>Compte sans ligne ni marqueur : seule la moyenne de départ y figure.</summary>
    public static IReadOnlyList<Study> CashDefaults() =>
        new[] { "ma" }.Select(Create).ToList();

    private static Study With(Study s, string key, double value) =>
        s with { Inputs = new Dictionary<string, double>(s.Inputs) { [key] = value } };

    private static Study WithPlot(Study s, string key, string? color, int? width = null)
    {
        var p = s.Plots[key];
        return s with
        {
            Plots = new Dictionary<string, PlotStyle>(s.Plots)
            {
                [key] = p with { Color = color ?? p.Color, Width = width ?? p.Width },
            }
        };
    }

    /// <summary>Premier lancement d'un client mis à jour : les réglages que l'utilisateur
    /// avait (volume/vwap/ema/ema2/delta/cvd/profile) deviennent les premiers indicateurs.</summary>
    public static IReadOnlyList<Study> FromLegacy(IndicatorSettings i, JsonNode? look)
    {
        var list = new List<Study>();
        if (i.Volume) list.Add(Create("volume"));
        if (i.Vwap) list.Add(WithPlot(Create("vwap"), "line",
            Hex("vwap", ref look), Width("vwapWidth", ref look)));
        if (i.Ema) list.Add(WithPlot(With(Create("ma"), "length", i.EmaPeriod), "line",
            Hex("ema1", ref look), Width("ema1Width", ref look)));
        if (i.Ema2) list.Add(WithPlot(With(Create("ma"), "length", i.Ema2Period), "line",
            Hex("ema2", ref look) ?? "#c678dd", Width("ema2Width", ref look)));
        if (i.Delta) list.Add(Create("delta"));
        if (i.Cvd) list.Add(WithPlot(Create("cvd"), "value", Hex("cvd", ref look)));
        if (i.Profile)
        {
            var p = WithPlot(WithPlot(Create("profile"), "va",
                Hex("profileVa", ref look)), "poc", Hex("profilePoc", ref look));
            // The legacy profile width is applied only when it is numeric, and it is clamped to
            // 40..600.
            if (look?["profileWidth"] is JsonValue w && w.TryGetValue<double>(out var pw))
                p = With(p, "width", Math.Clamp(pw, 40, 600));
            list.Add(p);
        }
        if (i.SessionLevels) list.Add(Create("sessionLevels"));
        if (i.Footprint) list.Add(Create("footprint"));
        return list;
    }

    /// <summary>Lit un indicateur posté ; null si le nœud est mal formé ou le type inconnu.
    /// Rejette les réglages inconnus : un nœud mal formé ailleurs ne doit jamais atteindre
    /// le disque. Un id illisible fait tomber sur un id généré.</summary>
    public static Study? Parse(JsonNode? raw)
    {
        if (raw is JsonObject legacy && MovingAverages.Upgrade(legacy) is { } migrated) raw = migrated;
        // An object that MovingAverages.Upgrade recognises is replaced by its migrated form before
        // anything is read, so the type and inputs below are always checked against the upgraded
        // shape.
        if (raw is not JsonObject o || o["type"] is not JsonValue t
            || !t.TryGetValue<string>(out var type) || Find(type) is not { } def) return null;
        // An id must be a non-empty string of at most 40 characters; anything else gets a fresh
        // generated id, so a post with a bad id is kept rather than refused.
        var hostId = o["id"] is JsonValue idNode && idNode.TryGetValue<string>(out var id)
                && id.Length is > 0 and <= 40
            ? id : Create(type).Id;
        var inputs = new Dictionary<string, double>();
        foreach (var i in def.Inputs)
        {
            var v = i.Default;
            // Every known input gets a value: missing, non-numeric or non-finite entries fall back
            // to the default, and numbers are clamped into [Min, Max], so an out-of-range post is
            // stored as the nearest bound rather than rejected.
            if (o["inputs"]?[i.Key] is JsonValue jv && jv.TryGetValue<double>(out var n)
                && double.IsFinite(n)) v = Math.Clamp(n, i.Min, i.Max);
            inputs[i.Key] = v;
        }
        // Anciennes copies postées avant l'injection du tick : 0.25 était le défaut enregistré,
        // pas un choix.
        if (def.Type is "atr" or "strat.avegete"
            && inputs.GetValueOrDefault("tick") == 0.25) inputs["tick"] = 0;
        if (def.Type is "atr" && inputs.GetValueOrDefault("pointValue") == 20) inputs["pointValue"] = 0;
        // Défaut des copies posées avant le séletteur.
        if (def.Type == "hv" && inputs.GetValueOrDefault("periods") == 252) inputs["periods"] = 0;
        // Keys under "ui." are not part of the definition and skip clamping; only finite numbers
        // with keys of at most 40 characters are kept, and they may overwrite nothing in the
        // defined inputs unless a defined key itself starts with "ui.".
        if (o["inputs"] is JsonObject saved) foreach (var (k, raw2) in saved)
            if (k.StartsWith("ui.", StringComparison.Ordinal) && k.Length <= 40
                && raw2 is JsonValue jv2 && jv2.TryGetValue<double>(out var n2)
                && double.IsFinite(n2)) inputs[k] = n2;
        var plots = new Dictionary<string, PlotStyle>();
        foreach (var p in def.Plots)
        {
            var node = o["plots"]?[p.Key];
            var color = node?["color"] is JsonValue jc && jc.TryGetValue<string>(out var c)
                && HexColor.IsMatch(c) ? c : p.Color;
            var width = node?["width"] is JsonValue jw && jw.TryGetValue<double>(out var w)
                ? (int)Math.Clamp(w, 1, 4) : p.Width;
            var line = node?["line"] is JsonValue jl && jl.TryGetValue<string>(out var hi)
                && hi is "solid" or "dashed" or "dotted" ? hi : p.Line;
            var visible = node?["visible"] is JsonValue jo && jo.TryGetValue<bool>(out var yes) ? yes : !p.Hidden;
            // Étiquette textuelle du tracé (GEX, Burn Line), bornée.
            var text = node?["text"] is JsonValue jt && jt.TryGetValue<string>(out var raw3)
                ? CleanText(raw3) : null;
            plots[p.Key] = new PlotStyle(color, width, line, visible) { Text = text };
        }
        var hidden = new List<int>();
        if (o["hiddenTimeframes"] is JsonArray ht) foreach (var n in ht)
            if (n is JsonValue jv && jv.TryGetValue<int>(out var m) && m > 0) hidden.Add(m);
        // Absent ou illisible : l'indicateur reste visible.
        var visible2 = o["visible"] is not JsonValue jf || !(jf.TryGetValue<bool>(out var f) && !f);
        var show = o["showOn"];
        bool Flag(string key, bool def_) => show?[key] is JsonValue j && j.TryGetValue<bool>(out var v) ? v : def_;
        return new Study(hostId, type, visible2, inputs, plots, hidden) {
            ShowOnChart = Flag("chart", true),
            // Absent des copies postées avant les vues de graphique.
            ShowOnBookmap = Flag("bookmap", false) && Supports(def),
            ShowOnDom = Flag("dom", false) && Supports(def),
        };
    }

    /// <summary>Forme JSON persistée et renvoyée au client : lisible, stable.</summary>
    public static JsonNode ToNode(Study s)
    {
        var inputs = new JsonObject();
        foreach (var (k, v) in s.Inputs) inputs[k] = v;
        var plots = new JsonObject();
        foreach (var (k, p) in s.Plots)
        {
            var node = new JsonObject { ["color"] = p.Color, ["width"] = p.Width, ["line"] = p.Line, ["visible"] = p.Visible };
            if (p.Text is not null) node["text"] = p.Text;
            plots[k] = node;
        }
        var hidden = new JsonArray();
        foreach (var m in s.HiddenTimeframes) hidden.Add(m);
        return new JsonObject
        {
            ["id"] = s.Id,
            ["type"] = s.Type,
            ["visible"] = s.Visible,
            ["inputs"] = inputs,
            ["plots"] = plots,
            ["hiddenTimeframes"] = hidden,
            ["showOn"] = new JsonObject { ["chart"] = s.ShowOnChart, ["bookmap"] = s.ShowOnBookmap, ["dom"] = s.ShowOnDom },
        };
    }

    /// <summary>Courbes complètes d'un indicateur. Avec un instrument, les clés réservées
    /// du tick et de la valeur du point lisent les siennes ; sinon les réglages de l'indicateur.</summary>
    public static double[][] Compute(Study s, UiCandle[] candles, ProductContext? product = null)
    {
        var def = Find(s.Type)!;
        // With an instrument, the two reserved keys always return its tick and point value,
        // whatever the study stores under those keys.
        Func<string, double> input = product is null ? s.Input : key => key switch
        {
            ProductTickKey => product.Tick,
            ProductPointKey => product.PointValue,
            _ => s.Input(key),
        };
        // An empty candle array returns no series without calling the definition's compute.
        try { return candles.Length == 0 ? [] : def.Compute(candles, input); }
        // Réglage hors des bornes des bougies : courbes vides plutôt qu'un graphique bloqué.
        catch (ArgumentOutOfRangeException) { return []; }
    }

    /// <summary>Libellé montré au panneau : nom court suivi des réglages affichés au titre ;
    /// celui d'une moyenne vient de ses périodes.</summary>
    public static string Title(Study s)
    {
        var def = Find(s.Type)!;
        if (def.Type == "ma") return MovingAverages.Title(s);
        var parts = new List<string> { def.Short };
        foreach (var i in def.Inputs.Where(d => d.InTitle))
        {
            var v = s.Input(i.Key);
            // A choice input shows its label, with the index clamped into the choices array; any
            // other input uses at most two decimals with an invariant culture, so 2.50 shows as
            // "2.5".
            parts.Add(i.Choices is { } c ? c[Math.Clamp((int)v, 0, c.Length - 1)]
                : v.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture));
        }
        return string.Join(" ", parts);
    }

    // Étiquette textuelle d'un tracé (GEX, Burn Line) : texte brut et court.
    public static string? CleanText(string? text)
    {
        if (text is null) return null;
        string t = new(text.Where(c => !char.IsControl(c)).ToArray());
        t = t.Trim();
        // Control characters are removed before the 40-character cut, and a result that ends up
        // empty becomes null, so no blank label is stored.
        if (t.Length > 40) t = t[..40].TrimEnd();
        return t.Length == 0 ? null : t;
    }

    /// <summary>Nom de légende d'un tracé — réglage perso d'abord.</summary>
    public static string PlotName(Study s, StudyDef def, int plot)
    {
        var p = def.Plots[plot];
        return s.Plots.TryGetValue(p.Key, out var sp) && sp.Text is { } t ? t
            : def.Type == "ma" && plot < 8 ? MovingAverages.LineTitle(s, plot + 1)
            : p.Label;
    }

    /// <summary>Réglage positif d'abord, sinon la constante fournie pour l'instrument
    /// affiché, sinon la valeur de secours.</summary>
    public static double Auto(Func<string, double> i, string key, string productKey, double fallback)
    {
        var v = i(key);
        // Zero or a negative setting means automatic: the instrument value is used when it is
        // positive, and then the fallback.
        if (v > 0) return v;
        var product = i(productKey);
        return product > 0 ? product : fallback;
    }

    /// <summary>Décalage total d'un tracé : celui de l'indicateur plus celui propre
    /// au tracé, s'il en a un.</summary>
    public static int ShiftOf(Study s, StudyDef def, int plot)
        => s.Offset + (def.PlotShift?.Invoke(s.Input, plot) ?? 0);

    public static double ValueAt(double[] values, int index, int shift)
    {
        var j = index - shift;
        // A shift moves the value read back by that many bars; an index outside the array gives
        // NaN. For example, with index 5 and shift 2 the value at 3 is read.
        return j < 0 || j >= values.Length ? double.NaN : values[j];
    }

    /// <summary>Valeur telle qu'affichée : entière sans décimales, sinon deux ; ∅ si non finie.</summary>
    public static string Value(double v) => !double.IsFinite(v) ? "∅"
        : v == Math.Floor(v) ? v.ToString("0", System.Globalization.CultureInfo.InvariantCulture)
        : v.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
}
