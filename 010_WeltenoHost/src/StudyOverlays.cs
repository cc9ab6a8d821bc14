using Welteno.Analytics;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Turns chart studies into what the two canvases draw: a value series per study for the panes, and
/// labelled price lines for `PriceMarker`s.
/// </summary>
public sealed class StudyOverlays(Func<Workspace> workspace, MarketStore store)
{
    /// <summary>How many round-number steps are drawn on each side of the nearest one, and how many open liquidity voids are drawn.</summary>
    public const int RoundSpan = 10;

    private readonly Func<Workspace> _workspace = workspace;
    private MarketStore _store = store;

    /// <summary>
    /// Each study's last result, by study id, with the candles and the study instance it was computed from.
    /// </summary>
    private readonly Dictionary<string, (UiCandle[] Closes, Study Study, double[][] Values)> _cache = [];

    public IReadOnlyList<OverlaySeries> For(string product, ViewTarget target)
    {
        List<OverlaySeries> list = [];
        foreach (ChartPanel panel in _workspace().Panels.OfType<ChartPanel>().Where(p => p.Product == product))
        {
            foreach (Study study in panel.Studies)
            {
                if (!study.ShownOn(panel.Timeframe)) continue;
                if (target == ViewTarget.Bookmap ? !study.ShowOnBookmap : !study.ShowOnDom) continue;

                StudyDef? def = Studies.Find(study.Type);
                if (def is null || !Studies.Supports(def)) continue;

                string source = panel.IsCash ? product : Studies.SourceOf(study, product);
                UiCandle[] closes = _store.Series(source, panel.Timeframe).Candles;
                // Instruments without a known point value get 0, so a study must cope with a zero
                // point value.
                ProductContext context = new(_store.Product(source).TickSize, Instruments.Find(source)?.PointValue ?? 0);
                // Recomputed when either the candle array or the study instance changes; the same study hands over
                // its previous candles and values so the computation can continue from them.
                if (!_cache.TryGetValue(study.Id, out var pair) || pair.Item1 != closes || pair.Study != study)
                    _cache[study.Id] = pair = (closes, study, StudyIncremental.Compute(def, study, closes,
                        pair.Study == study ? pair.Item1 : null, pair.Study == study ? pair.Values : null, context));
                // The cached values are handed out as is, so the same array may be shared by
                // several calls until the candles or the study change.
                list.Add(new OverlaySeries(study, def, panel.Timeframe, closes, pair.Values));
            }
        }
        return list;
    }

    /// <summary>
    /// The labelled price lines a backend draws beside its chart: the built-in levels for the studies that have them,
    /// and the latest plot values of a price study otherwise. A built-in study whose input is missing falls back to the
    /// latter. <paramref name="eventsAfter"/> hides book actions and deep prints at or before that time.
    /// </summary>
    public static IReadOnlyList<PriceMarker> Markers(IEnumerable<OverlaySeries> series, ProductState p,
        Func<Study, IReadOnlyList<BookAct>>? acts = null,
        Func<OverlaySeries, IReadOnlyList<StackedZone>>? stacked = null,
        Func<OverlaySeries, IReadOnlyList<VolumeNodeSession>>? nodes = null,
        Func<OverlaySeries, GexView?>? gex = null,
        Func<Study, PairSignal?>? pair = null,
        Func<Study, BurnInfo>? burn = null,
        Func<OverlaySeries, IReadOnlyList<LiquidityVoid>>? voids = null,
        Func<OverlaySeries, IReadOnlyList<DeepTrade>>? deep = null,
        double eventsAfter = 0)
    {
        List<PriceMarker> markers = [];

        foreach (OverlaySeries o in series)
        {
            // A line takes the colour of the study's plot style for its key, and draws only while that plot is visible.
            void Add(string label, double? price, string key)
            {
                // Zero, NaN and infinite prices are dropped, so a missing level stored as 0 or NaN
                // never draws a line at the bottom of the chart.
                if (price is double value && double.IsFinite(value) && value != 0 && Shown(key))
                    markers.Add(new(label, value, Color(key)));
            }
            // Unlike Visible below, this indexer requires the study to carry a plot style for
            // every key passed to Add.
            bool Shown(string key) => o.Study.Plots[key].Visible;
            string Color(string key) => o.Study.Plots[key].Color;
            // A level the user hid does not draw. Opt-out by absence, so a key without a style keeps its line.
            bool Visible(string key) => !o.Study.Plots.TryGetValue(key, out PlotStyle? style) || style.Visible;

            string kind = o.Study.Type;
            if (kind == "sessionLevels" && p.Session is UiSession s)
            {
                Add("Ouv.", s.Open, "open");
                Add("Haut", s.High, "high");
                Add("Bas", s.Low, "low");
                Add("Clôt.", s.PrevClose, "prevClose");
            }
            else if (kind == "bookActs" && acts is not null && p.Tape is { Length: > 0 } sweep)
            {
                // The most recent book actions, within `recentSeconds` of the newest trade.
                foreach (BookAct a in acts(o.Study).Where(a => a.Time >= sweep[0].T / 1000d - o.Study.Input("recentSeconds") && a.Time > eventsAfter)
                                                   .TakeLast((int)o.Study.Input("recentMax")))
                    Add(BookActRules.Label(a.Kind), a.Price, BookActRules.Key(a.Kind));
            }
            else if (kind == "stackedImbalance" && stacked is not null)
            {
                // The latest unbroken zones: each untouched row is a line, the first one labelled with the side and depth.
                foreach (StackedZone z in stacked(o).Where(z => !z.BrokenAt.HasValue).TakeLast(20))
                {
                    // A zone with no rows still draws one line, at its low, from a single
                    // untouched row spanning the whole zone.
                    IReadOnlyList<StackedRow> rows = z.Rows.Count > 0 ? z.Rows : [new(z.Low, z.High, z.Low, null, false)];
                    for (int r = 0; r < rows.Count; r++)
                        if (!rows[r].Touched)
                            Add(r == 0 ? $"SI{(z.Buy ? "+" : "−")}{z.Levels}" : "SI", rows[r].Mid, z.Buy ? "buy" : "sell");
                }
            }
            else if (kind == "gexLevels" && gex?.Invoke(o) is GexView view)
            {
                // With `colors` on, a level takes the study's own colour for its plot instead of its own.
                bool own = o.Study.Input("colors") == 1;
                string Level(GexLevel level, string key) => own && o.Study.Plots.TryGetValue(key, out PlotStyle? plot) ? plot.Color : level.Color;
                // `scope` set to 1 turns on the three-level selection in GexRules.Select.
                bool three = o.Study.Input("scope") == 1;
                if (view.Levels is { } main) foreach (GexLevel l in GexRules.Select(main, three, Visible))
                        markers.Add(new(GexRules.Label(l), l.Price, Level(l, GexRules.PlotKey(l))));
                foreach (GexLinked linked in view.Linked ?? [])
                {
                    string group = linked.Approximate ? "lkEtf" : "lkIndex";
                    // A linked product is skipped when the study does not show it or when its
                    // whole group, ETF or index, is hidden.
                    if (!GexRules.LinkedShown(o.Study, linked.Product, linked.Underlying) || !Visible(group)) continue;
                    foreach (GexLevel l in GexRules.Select(linked.Levels, three, Visible))
                        markers.Add(new(GexRules.Label(l, linked.Underlying), l.Price, Level(l, group)));
                }
            }
            else if (kind == "volumeNodes" && nodes is not null)
            {
                foreach (VolumeNodeSession session in nodes(o))
                {
                    // One minute is added to the session start before taking its date, so a start
                    // exactly on a day boundary dates to the session it opens.
                    DateOnly day = SessionCalendar.SessionDate(DateTimeOffset.FromUnixTimeSeconds(session.From + 60));
                    foreach (VolumeNode node in session.Nodes)
                    {
                        // A past session's node is dropped once price has reached it after that session.
                        if (!session.Current && VolumeNodeRules.Track(node, o.Candles, session.To, (int)o.Study.Input("cancel")).CancelledAt is not null)
                            continue;
                        // Labels read e.g. "HVN 14/03"; the invariant culture keeps the slash
                        // regardless of the user's locale.
                        Add($"{(node.Hvn ? "HVN" : "LVN")} {(session.Current ? Lang.T("en cours") : day.ToString("dd/MM", System.Globalization.CultureInfo.InvariantCulture))}", node.Price, node.Hvn ? "hvn" : "lvn");
                    }
                }
            }
            else if (kind == "burnLine" && burn is not null)
            {
                BurnInfo burned = burn(o.Study);
                Add(Lang.T("Cramage"), burned.Line, "line");
                Add(Lang.T("Alerte"), burned.Alert, "alert");
                Add(Lang.T("Renfort"), burned.Preview, "preview");
                Add(Lang.T("Cramage long"), burned.FlatLong, "flat");
                Add(Lang.T("Cramage short"), burned.FlatShort, "flat");
            }
            else if (kind == "esMarker" && pair?.Invoke(o.Study) is PairSignal signal)
            {
                // The plot key follows the pair's direction: flat, then up for positive EqPoints,
                // else down, including zero.
                Add(Lang.T($"Repère {signal.Pair}"), signal.Implied, signal.Flat ? "flat" : signal.EqPoints > 0 ? "up" : "down");
            }
            else if (kind == "roundNumbers" && LastPrice(p, o) is double last)
            {
                // The step is floored at 0.01 so a zero or negative input cannot stall the loop or
                // divide by zero. Example: last 5023.4, step 25 gives anchor 5025 and lines from
                // 4775 to 5275.
                double step = Math.Max(.01, o.Study.Input("step")), anchor = Math.Round(last / step) * step;
                for (int i = -RoundSpan; i <= RoundSpan; i++)
                    Add(Lang.T("Rond"), anchor + i * step, "line");
                // Half lines stop below the top whole line, so with RoundSpan 10 there are 20
                // halves between 21 whole lines.
                if (o.Study.Input("half") == 1) for (int i = -RoundSpan; i < RoundSpan; i++) Add(Lang.T("Demi"), anchor + i * step + step / 2, "halfLine");
            }
            else if (kind == "sessionZones" && o.Study.Input("highLow") == 1)
            {
                // Each session's high and low as two lines in the session's colour.
                foreach ((string key, string label, double high, double low) in SessionRanges(o))
                {
                    Add(Lang.T($"{label} haut"), high, key);
                    Add(Lang.T($"{label} bas"), low, key);
                }
            }
            else if (kind == "liquidityVoids" && voids is not null)
            {
                // Both edges of each of the latest voids that are not filled yet.
                foreach (LiquidityVoid v in voids(o).Where(v => !v.FilledAt.HasValue).TakeLast(RoundSpan))
                {
                    Add(Lang.T("Trou haut"), v.High, "zone");
                    Add(Lang.T("Trou bas"), v.Low, "zone");
                }
            }
            else if (kind == "deepTrades" && deep?.Invoke(o) is { Count: > 0 } prints)
            {
                // The latest large prints within `domSeconds` of the newest trade, or of the newest print when the tape is empty.
                UiTrade[]? tape = p.Tape;
                // The last print is taken as the newest when there is no tape to give the current
                // time.
                double now = tape is { Length: > 0 } ? tape[0].T / 1000d : prints[^1].Time;
                // domMax is clamped to 1–100, so a zero or huge input still shows at least one and
                // at most a hundred prints.
                foreach (DeepTrade t in prints.Where(t => t.Time >= now - o.Study.Input("domSeconds") && t.Time > eventsAfter).TakeLast((int)Math.Clamp(o.Study.Input("domMax"), 1, 100)))
                    Add($"DT {FlowRules.DeepShort(t.Kind)} {t.Size}", t.Price,
                        t.Buy ? t.Kind == DeepTradeKind.Battle ? "buyBattle" : "buy" : t.Kind == DeepTradeKind.Battle ? "sellBattle" : "sell");
            }
            else if (kind == "profile" && p.Profile is UiProfile f)
            {
                Add("POC", f.Poc, "poc");
                Add("VAH", f.Vah, "va");
                Add("VAL", f.Val, "va");
            }
            else if (o.Def.Placement == StudyPlacement.Overlay && !o.Def.IsStrategy && o.Candles.Length > 0)
                // The latest value of each plotted line, shifted as the study draws it.
                for (int k = 0; k < o.Def.Plots.Length && k < o.Values.Length; k++)
                {
                    PlotDef plot = o.Def.Plots[k];
                    // Up and Down plots are signal arrows rather than levels, so they give no
                    // price line.
                    if (plot.Kind is PlotKind.BuyMarker or PlotKind.SellMarker) continue;
                    // A single-plot study is named by its title without " close"; otherwise the
                    // short name is joined with the plot label, unless the two are the same.
                    string name = o.Def.Plots.Length == 1
                        ? Studies.Title(o.Study).Replace(" close", "")
                        : plot.Label == o.Def.Short ? o.Def.Short : $"{o.Def.Short} {plot.Label}";
                    // The value is read at the last bar with the plot's shift, so a shifted line
                    // reports the value it draws there.
                    Add(name, Studies.ValueAt(o.Values[k], o.Values[k].Length - 1, Studies.ShiftOf(o.Study, o.Def, k)), plot.Key);
                }
        }
        return markers;
    }

    /// <summary>The newest trade's price, or the latest bar close when the tape is empty.</summary>
    private static double? LastPrice(ProductState p, OverlaySeries o)
        => p.Tape is { Length: > 0 } sweep ? sweep[0].P : o.Candles.Length > 0 ? o.Candles[^1].Close : null;

    /// <summary>The time zone the session windows are read in.</summary>
    private static readonly TimeZoneInfo ParisZone = FriendStudies.Zone("Europe/Paris", "Romance Standard Time");

    /// <summary>
    /// Each session's high and low over its latest stretch within the last 3000 candles, walking back from the newest.
    /// A session whose start equals its end is off, and one with no candle in reach is left out.
    /// </summary>
    public static IReadOnlyList<(string Key, string Label, double High, double Low)> SessionRanges(OverlaySeries o)
    {
        // Hours are read in Paris time, as a fraction of the day's hours.
        double Hour(OverlaySeries o, int index)
        {
            // Candle times are Unix seconds; converting through the zone follows Paris daylight
            // saving changes.
            DateTimeOffset t = TimeZoneInfo.ConvertTime(DateTimeOffset.FromUnixTimeSeconds(o.Candles[index].Time), ParisZone);
            return t.Hour + t.Minute / 60.0;
        }
        // A window whose end is before its start wraps past midnight.
        bool Inside(double hour, double start, double end)
            => start <= end ? hour >= start && hour < end : hour >= start || hour < end;

        List<(string Key, string Label, double High, double Low)> sessions = [];
        foreach ((string key, string label, double from, double to) in new (string, string, double, double)[]
        {
            ("asia", Lang.T("Asie"), o.Study.Input("asiaStart"), o.Study.Input("asiaEnd")),
            ("london", Lang.T("Londres"), o.Study.Input("londonStart"), o.Study.Input("londonEnd")),
            ("ny", "New York", o.Study.Input("nyStart"), o.Study.Input("nyEnd"))})
        {
            // A start equal to its end marks the session as switched off.
            if (from == to) continue;
            double high = double.MinValue, low = double.MaxValue;
            bool found = false;
            // The walk looks back at most 3000 candles, so a session last seen further back is not
            // reported.
            for (int i = o.Candles.Length - 1; i >= 0 && i >= o.Candles.Length - 3000; i--)
            {
                bool inside = Inside(Hour(o, i), from, to);
                // A gap of more than an hour between candles ends the session being walked.
                bool ended = found && o.Candles[i + 1].Time - o.Candles[i].Time > 3600;
                // Once inside a session, the first candle outside it, or a long gap, stops the
                // walk, so only the latest stretch counts.
                if (found && (!inside || ended)) break;
                if (!inside) continue;
                found = true;
                high = Math.Max(high, o.Candles[i].High);
                low = Math.Min(low, o.Candles[i].Low);
            }
            // The MinValue and MaxValue seeds are kept out, since a session is added only when a
            // candle set them.
            if (found) sessions.Add((key, label, high, low));
        }
        return sessions;
    }

    /// <summary>
    /// The read-out rows for a set of series: one per visible plot for a pane study, and one row for a strategy
    /// with its last signal. A price study reports nothing here.
    /// </summary>
    public static IReadOnlyList<Readout> Readouts(IEnumerable<OverlaySeries> series)
    {
        List<Readout> rows = [];
        foreach (OverlaySeries o in series)
        {
            // Nothing to report for a study with no bars or no values.
            if (o.Candles.Length == 0 || o.Values.Length == 0) continue;

            if (o.Def.Placement == StudyPlacement.Pane)
            {
                // A plot counts only when visible and its last value is finite, so a warming-up
                // study with a NaN tail shows nothing.
                List<int> plotted = Enumerable.Range(0, Math.Min(o.Def.Plots.Length, o.Values.Length))
                    .Where(i => o.Def.Plots[i].Kind is not (PlotKind.BuyMarker or PlotKind.SellMarker)
                             && o.Study.Plots[o.Def.Plots[i].Key].Visible && o.Values[i].Length > 0 && double.IsFinite(o.Values[i][^1])).ToList();
                foreach (int i in plotted)
                {
                    PlotDef plot = o.Def.Plots[i];
                    // With one plot the row is named by the short name alone; several plots add
                    // each plot's label.
                    rows.Add(new(plotted.Count > 1 ? o.Def.Short + " " + plot.Label : o.Def.Short, Studies.Value(o.Values[i][^1]), o.Study.Plots[plot.Key].Color));
                }
            }
            else if (o.Def.IsStrategy)
            {
                // The most recent buy or sell signal and the time of its bar.
                (int last, bool isBuy) = LastSignal(o.Values);
                // A strategy with no signal still gets a row with a fixed grey colour, so it stays
                // listed in the read-out.
                rows.Add(last < 0
                    ? new(o.Def.Short, Lang.T("aucun signal"), "#7d8899")
                    : new(o.Def.Short, (isBuy ? "▲" : "▼") + " " + Format.Time(o.Candles[last].Time * 1000.0, false),
                          o.Study.Plots[isBuy ? "buy" : "sell"].Color));
            }
        }
        return rows;
    }

    /// <summary>
    /// The latest bar that shows a buy or sell, and which it was, or `-1` when there is none.
    /// </summary>
    public static (int Index, bool IsBuy) LastSignal(double[][] values)
    {
        // values[0] holds buys and values[1] sells; a strategy needs both. On a bar with both, the
        // buy wins.
        for (int i = values[0].Length - 1; i >= 0; i--)
        {
            if (double.IsFinite(values[0][i])) return (i, true);
            if (double.IsFinite(values[1][i])) return (i, false);
        }
        return (-1, false);
    }

    /// <summary>
    /// The last candle that opened at or before a chart instant in milliseconds, or `-1`. Binary search.
    /// </summary>
    public static int CandleAt(UiCandle[] candles, double ms)
    {
        // Chart instants are milliseconds and candle times seconds.
        double t = ms / 1000;
        int lo = 0, hi = candles.Length - 1, match = -1;
        while (lo <= hi)
        {
            // Candles must be sorted by time ascending for the search to hold. An empty array
            // gives -1, as does an instant before the first candle.
            int mid = (lo + hi) / 2;
            if (candles[mid].Time <= t) { match = mid; lo = mid + 1; }
            else hi = mid - 1;
        }
        return match;
    }
}
