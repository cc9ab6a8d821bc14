/*
 * Builds each render pass of the chart control. Study values are computed or reused from a
 * per-study cache. The geometry (main area, oscillator panes, visible candle range, price scale)
 * is then derived from those values. Render packs candles, frames, geometry and every overlay
 * property into one ChartFrame, which the renderer draws through a Skia draw operation.
 * FreshGeometry is the shared entry point that rebuilds _frames and _geometry together, so a
 * geometry always matches the studies it was scaled on. Study evaluation also raises cross alerts
 * and strategy sound signals, posted to the UI dispatcher so their handlers run outside the pass.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Threading;
using Welteno.Host;
using SkiaSharp;

namespace Welteno.App.Views;

public sealed partial class ChartView
{
    /// <summary>
    /// Active drawing tool; DrawingTool.None means clicks select, drag orders or pan instead of
    /// placing a drawing.
    /// </summary>
    public DrawingTool Tool { get; set; }
    /// <summary>
    /// _display, _displayType and _displayOf memoise the Heikin-Ashi candles: they are rebuilt only
    /// when the source array instance or the chart type changes.
    /// </summary>
    private Welteno.Analytics.Engine.UiCandle[]
        _display = Array.Empty<Welteno.Analytics.Engine.UiCandle>();
    private string _displayType = "";
    private Welteno.Analytics.Engine.UiCandle[]? _displayOf;

    /// <summary>
    /// Reads the Recorded count of the draw memo that every SkiaDrawOp of this control shares.
    /// </summary>
    internal int FramesDrawn => _memo.Recorded;
    /// <summary>
    /// Counts every Render call, including those that return early because the control is too
    /// small.
    /// </summary>
    internal int Renders { get; private set; }
    internal Welteno.App.Rendering.ChartRenderer Renderer => _renderer;

    /// <summary>
    /// Candle times handed to the geometry; rebuilt only when _timesOf is no longer the current
    /// candle array, so renders on unchanged candles share one array.
    /// </summary>
    private long[] _times = Array.Empty<long>();
    private Welteno.Analytics.Engine.UiCandle[]? _timesOf;

    /// <summary>
    /// Produces one StudyFrame per study that is shown on the chart at the current timeframe and
    /// whose type Find resolves, in Studies order. A cached entry, keyed by study id, is reused
    /// only if its candle array, study instance and foreign candle array are the same references as
    /// now. Otherwise the values are recomputed, and the previous candles and values are passed to
    /// the incremental computation when the study instance is unchanged.
    /// </summary>
    private StudyFrame[] BuildStudies()
    {
        // Read once so the cache comparison and every frame of this pass use the same array
        // reference.
        var candles = _candles;
        var frames = new List<StudyFrame>(Studies.Count);
        foreach (var study in Studies)
        {
            if (!study.ShowOnChart || !study.ShownOn(Timeframe)) continue;
            var def = Welteno.Host.Studies.Find(study.Type);
            if (def is null) continue;
            // Jumelé choisi : ses bougies ; sinon celles d'un autre pas si l'étude en a un.
            var ctxTwin = TwinOf?.Invoke(study);
            // A study timeframe of 0 or less follows the chart's timeframe.
            int effTf = study.Timeframe > 0 ? study.Timeframe : Timeframe;
            // With a twin context, theirs is the twin's candles at the effective timeframe, or an
            // empty array if the callback is missing or returns null. Without a twin, it holds the
            // study's own timeframe candles only when that timeframe differs from the chart's and
            // at least one candle comes back. Null means the study runs directly on the chart
            // candles.
            var theirs = ctxTwin is not null ? (CandlesOf?.Invoke(study, effTf) ?? [])
                : (study.Timeframe > 0 && study.Timeframe != Timeframe
                    ? (CandlesOf?.Invoke(study, study.Timeframe) is { Length: > 0 } t ? t : null)
                    : null);
            // Identité de l'étude complète, pas son seul identifiant : une étude modifiée
            // garde le même identifiant et doit être recalculée.
            if (!_cache.TryGetValue(study.Id, out var entry) || entry.Candles != candles || entry.Study != study
                || entry.TheirCandles != theirs)
            {
                // same is false for a new entry (the default tuple has a null Study) or an edited
                // study object; Compute then gets no previous state and starts over.
                bool same = entry.Study == study;
                // Without a twin, the study works in a context built from the chart's Tick and
                // PointValue.
                var ctx = ctxTwin ?? new ProductContext(Tick, PointValue);
                // Chart-candle path: the values already sit on the chart grid, so no own values or
                // aligned candles are kept.
                if (theirs is null)
                    _cache[study.Id] = entry = (candles, study, StudyIncremental.Compute(def, study, candles,
                        same ? entry.Candles : null, same ? entry.Values : null, ctx), null, null, null);
                else
                {
                    // L'étude travaille sur ses propres bougies ; ses valeurs sont rapportées
                    // sur la grille du graphique.
                    var values = StudyIncremental.Compute(def, study, theirs,
                        same ? entry.TheirCandles : null, same ? entry.OwnValues : null, ctx);
                    // Values are remapped by time onto the chart candles, and the raw values are
                    // kept as OwnValues for the next incremental run. Aligned candles are built
                    // only for a twin on the chart's own timeframe, so it can be drawn bar for
                    // bar.
                    _cache[study.Id] = entry = (candles, study, Remap(values, theirs, candles), theirs, values,
                        ctxTwin is not null && effTf == Timeframe ? Align(theirs, candles) : null);
                }
            }
            var shown = entry.Values;
            // The external series replaces plot 0 only when its length equals the candle count.
            // Only the outer array is cloned, so replacing plot 0 leaves the cached entry's values
            // untouched.
            if (def.Type == "bookImbalance" && BookImbalance.GetValueOrDefault(study.Id) is { } own
                && own.Length == candles.Length && entry.Values.Length >= 1)
            {
                shown = (double[][])entry.Values.Clone();
                shown[0] = own;
            }
            frames.Add(new StudyFrame(study, def, shown) { Candles = entry.Aligned });
            // Alerte de croisement : prix contre le tracé, au pas courant ; annoncée une
            // seule fois par bougie et par tracé.
            if (study.CrossAlert && def.Placement == StudyPlacement.Overlay && candles.Length >= 2)
            {
                // A cross is a flip of close >= plot between the last two bars, each read with the
                // plot's shift. Example: close 99 under plot 100, then close 101 over plot 100.5,
                // gives was false and isNow true, so an "above" alert.
                int last = candles.Length - 1;
                for (var i = 0; i < def.Plots.Length && i < entry.Values.Length; i++)
                {
                    if (def.Plots[i].Kind != PlotKind.Line || !study.Plots[def.Plots[i].Key].Visible) continue;
                    int shift = Welteno.Host.Studies.ShiftOf(study, def, i);
                    double prev = Welteno.Host.Studies.ValueAt(entry.Values[i], last - 1, shift);
                    double now = Welteno.Host.Studies.ValueAt(entry.Values[i], last, shift);
                    if (!double.IsFinite(prev) || !double.IsFinite(now)) continue;
                    bool was = candles[last - 1].Close >= prev, isNow = candles[last].Close >= now;
                    if (was == isNow) continue;
                    // The key is the study id with the plot index appended as text. Together with
                    // the stored (time, index), it limits alerts to one per plot per last candle
                    // time.
                    var key = study.Id + i;
                    if (_crossAnnounced.GetValueOrDefault(key) == (candles[last].Time, i)) continue;
                    _crossAnnounced[key] = (candles[last].Time, i);
                    var alert = isNow
                        ? Welteno.Protocol.Lang.T($"{Welteno.Host.Studies.Title(study)} : prix au-dessus de {def.Plots[i].Label} ({now:0.00}).")
                        : Welteno.Protocol.Lang.T($"{Welteno.Host.Studies.Title(study)} : prix en dessous de {def.Plots[i].Label} ({now:0.00}).");
                    // Posted so subscribers run after the current render pass instead of inside
                    // it.
                    Dispatcher.UIThread.Post(() => StudyAlert?.Invoke(alert));
                }
            }
            // Signal sonore d'une stratégie : annoncé une fois par instant de signal, et
            // au premier calcul seulement s'il tombe sur la dernière bougie.
            if (def.IsStrategy && study.Input("sound") == 1 && candles.Length > 0
                && entry.Values.Length >= 2)
            {
                // Walks back from the last candle, over at most 51 bars, to the latest bar where
                // either of the first two value series is finite; prior stays -1 if there is none.
                int last = candles.Length - 1, prior = -1;
                for (int p2 = last; p2 >= Math.Max(0, last - 50) && prior < 0; p2--)
                    if (p2 < entry.Values[0].Length && (double.IsFinite(entry.Values[0][p2])
                        || double.IsFinite(entry.Values[1][p2]))) prior = p2;
                // announced is 0 when the study has no entry yet. The sound fires for a signal
                // newer than the one recorded. On a study's first check it fires only if that
                // signal is on the last candle, so older signals stay silent.
                var was = _announced.TryGetValue(study.Id, out var announced);
                if (prior >= 0 && candles[prior].Time > announced && (was || prior == last))
                    Dispatcher.UIThread.Post(() => SignalFired?.Invoke());
                // The newest signal time is stored even when no sound fired. A study with no
                // signal gets 0, so later passes no longer count as its first.
                if (prior >= 0 && candles[prior].Time > announced) _announced[study.Id] = candles[prior].Time;
                else if (!was) _announced[study.Id] = 0;
            }
        }
        return frames.ToArray();
    }

    /// <summary>
    /// The right 66 px go to the price axis and the bottom 22 px to the time axis, each size
    /// floored at 10. Panes stack upward from the bottom in frame order, each with its dragged
    /// height or DefaultPaneHeight plus a 3 px gap, and the main area takes the rest, at least 40
    /// px. Example: height 500 with two 90 px panes gives bottom 478, panes 295–385 and 388–478,
    /// and main 0–292.
    /// </summary>
    private ChartGeometry BuildGeometry(StudyFrame[] frames)
    {
        var bounds = Bounds;
        float w = (float)bounds.Width, h = (float)bounds.Height;
        float right = Math.Max(10, w - 66), bottom = Math.Max(10, h - 22);

        // Panneaux séparés en bas (hauteur réglable par glisser la séparation).
        var oscillators = frames.Where(f => f.Def.Placement == StudyPlacement.Pane).ToList();
        var panes = new List<(string, SKRect)>();
        float bottomY = bottom;
        for (var i = oscillators.Count - 1; i >= 0; i--)
        {
            var paneHeight = (float)_paneHeights.GetValueOrDefault(oscillators[i].Study.Id, DefaultPaneHeight);
            panes.Insert(0, (oscillators[i].Study.Id, new SKRect(0, bottomY - paneHeight, right, bottomY)));
            bottomY -= paneHeight + 3;
        }
        var main = new SKRect(0, 0, right, Math.Max(40, bottomY));

        var candles = _candles;
        var (from, to) = ChartMath.VisibleRange(candles.Length, right, _spacing, Offset);
        // Price scale priority: first a manual range; then a recentred span that keeps its height
        // while its middle follows the last close; then the visible candles widened by scaling
        // overlay lines plus a tick-based margin; and 0 to 1 when nothing is visible.
        double lo, hi;
        if (_manualPrice is { } m) (lo, hi) = (m.Lo, m.Hi);
        else if (_centerSpan is { } manualSpan && candles.Length > 0)
        {
            // Recentré : l'écart de prix est gardé, le centre suit le dernier cours.
            double center = ChartMath.RecenteredMiddle(Look.Recenter, _centerAt, candles[^1].Close,
                manualSpan, Look.EdgePercent);
            // Stored so the next geometry pass hands the previous centre back to RecenteredMiddle.
            _centerAt = center;
            (lo, hi) = (center - manualSpan / 2, center + manualSpan / 2);
        }
        else if (from <= to && candles.Length > 0)
        {
            (lo, hi) = ChartMath.VisiblePriceRange(DisplayCandles(), from, to);   // sur les bougies visibles
            // Only visible overlay line plots flagged Scales widen the range, read with their
            // shift; NaN and infinite values are skipped.
            foreach (var study in frames)
            {
                if (study.Def.Placement != StudyPlacement.Overlay) continue;
                for (var i = 0; i < study.Values.Length && i < study.Def.Plots.Length; i++)
                {
                    if (study.Def.Plots[i].Kind != PlotKind.Line || !study.Def.Plots[i].Scales
                        || !study.Study.Plots[study.Def.Plots[i].Key].Visible) continue;
                    int shift = Welteno.Host.Studies.ShiftOf(study.Study, study.Def, i);
                    for (var k = from; k <= to; k++)
                    {
                        double v = Welteno.Host.Studies.ValueAt(study.Values[i], k, shift);
                        if (!double.IsFinite(v)) continue;
                        if (v < lo) lo = v;
                        if (v > hi) hi = v;
                    }
                }
            }
            (lo, hi) = ChartMath.WithMargin(lo, hi, Tick);
        }
        else (lo, hi) = (0, 1);

        if (_timesOf != candles)
        {
            _times = new long[candles.Length];
            for (var i = 0; i < _times.Length; i++) _times[i] = candles[i].Time;
            _timesOf = candles;
        }
        // BarsByCount is set for a negative timeframe, where bars are counted in trades rather
        // than seconds.
        return new ChartGeometry
        {
            Width = w, Height = h, Main = main, Panes = panes, Lo = lo, Hi = hi,
            Spacing = _spacing, Offset = Offset, From = from, To = to, Count = candles.Length,
            Timeframe = Format.EffectiveTimeframe(Timeframe, candles), Times = _times, BarsByCount = Timeframe < 0,
        };
    }

    /// <summary>Études puis géométrie fraîches afin de cadrer l'échelle OnPrice sur les
    /// valeurs réellement visibles.</summary>
    private ChartGeometry FreshGeometry()
    {
        // Frames must come first, because BuildGeometry widens the price range with their values.
        _frames = BuildStudies();
        _geometry = BuildGeometry(_frames);
        return _geometry;
    }

    /// <summary>
    /// Each render rebuilds studies and geometry and reports the visible time span. It asks for
    /// older history when the view nears the oldest bar. It then snapshots all state into a
    /// ChartFrame for the deferred Skia draw, keeping that frame in _lastFrame so crosshair queries
    /// between renders see the same candles and geometry.
    /// </summary>
    public override void Render(Avalonia.Media.DrawingContext context)
    {
        using var __t = Welteno.Protocol.UiTrace.Enter("ChartView.Render");
        Renders++;
        // Below 20 px in either direction nothing is built, drawn or reported.
        if (Bounds.Width < 20 || Bounds.Height < 20) return;
        var candles = _candles;
        var g = _geometry = FreshGeometry();   // frames + géométrie à jour
        if (g.From <= g.To && candles.Length > 0) VisibleRangeChanged?.Invoke(candles[g.From].Time, candles[g.To].Time);
        // Fires only while the view is scrolled (_offset not NaN) and the first visible index is
        // within max(50, visible span) bars of the start. Example: bars 80 to 180 visible gives
        // max(50, 100) = 100, and 80 <= 100 triggers.
        if (!double.IsNaN(_offset) && candles.Length > 0 && g.From <= Math.Max(50, g.To - g.From))
            Dispatcher.UIThread.Post(() => OldestApproached?.Invoke());
        var price = CrossPrice(g, candles);
        // PolylinePreview adds a point under the crosshair to the pending polyline. During an exit
        // drag, a TP or SL line is appended at the dragged price. During an order drag, every line
        // of the same basket shows the dragged price.
        var frame = _lastFrame = new ChartFrame(candles, DisplayCandles(), _frames, Profile, Session, VisibleItems, _preview, SelectedId,
            Footprint, Look, Tick, Timeframe, g, _crosshair, price, CursorStyle)
        {
            PolylinePreview = _polyline.Count > 0 && _crosshair is { } at && g.TimeAt(at.X) is { } t
                ? [.. _polyline, new Welteno.Host.Anchor(t, g.YPrice(at.Y))] : _polyline.Count > 0 ? [.. _polyline] : null,
            Orders = _exitDrag is { } ed
                ? [.. OrderLines, new OrderLine(_orderDragPrice, ed.IsTarget ? "TP" : "SL",
                    ed.IsTarget ? "#26a69a" : "#f0b429", null)]
                : _orderDrag is { } moving
                ? OrderLines.Select(o => o.Basket == moving.Basket ? o with { Price = _orderDragPrice } : o).ToList()
                : OrderLines,
            OrderDrag = _orderDrag is { Basket: { } moved }
                ? (moved, _orderDrag.Price) : null,
            Trades = Trades,
            TradeTip = _tradeTip,
            RangeProfiles = RangeProfiles, TpoVolumes = TpoVolumes, Pair = Pair, Burn = Burn, Gex = Gex, BookActs = BookActs, Sigma = Sigma, Stacked = Stacked, BigTrades = BigTrades, DeepTrades = DeepTrades, Voids = Voids, Econ = Econ,
            Following = IsFollowing, PointValue = PointValue,
            SessionProfiles = SessionProfiles,
            CompositeProfile = CompositeProfile,
            StudySessions = StudySessions,
            Cash = Cash,
            ChartProfiles = ChartProfiles,
            ScatteredProfiles = ScatteredProfiles,
            AbsorbedSessions = AbsorbedSessions,
            VolumeNodes = VolumeNodes,
            Exits = Exits, Position = Position, CrosshairApart = CrosshairApart,
        };
        // The lambda captures this pass's frame, so drawing uses that snapshot even if fields
        // change before the operation runs.
        context.Custom(new Welteno.App.Rendering.SkiaDrawOp(new Rect(Bounds.Size), (canvas, _) => _renderer.Draw(canvas, frame), "ChartView", _memo));
        // Notification postérieure au rendu du cadre, en arrière-plan.
        if (!_publishQueued)
        {
            _publishQueued = true;
            // The flag is cleared inside the posted action, so renders before it runs add no
            // second notification; Background priority lets higher-priority queued work go first.
            Dispatcher.UIThread.Post(() => { _publishQueued = false; FramePrepared?.Invoke();
                CrosshairMoved?.Invoke(); }, DispatcherPriority.Background);
        }
    }

    // Une seule notification en attente par passe de rendu : sans cela, chaque rendu
    // en postait une nouvelle, qui pouvait relancer un rendu à son tour.
    private bool _publishQueued;
    /// <summary>
    /// Shared by every SkiaDrawOp this control creates; FramesDrawn reads it.
    /// </summary>
    private readonly Welteno.App.Rendering.DrawMemo _memo = new();

    protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
    {
        base.OnDetachedFromVisualTree(e);
        _crosshair = null;   // la souris part avec la fenêtre
    }

    /// <summary>
    /// Heikin-Ashi chart types draw and scale on derived candles; all other types return _candles
    /// itself. The cache is keyed by array reference, so a new candle array is recomputed even with
    /// identical content.
    /// </summary>
    private Welteno.Analytics.Engine.UiCandle[] DisplayCandles()
    {
        if (Look.ChartType is not ("heikin" or "heikinHollow")) return _candles;
        if (!ReferenceEquals(_displayOf, _candles) || _displayType != Look.ChartType)
        {
            _display = ChartMath.HeikinAshi(_candles);
            _displayOf = _candles;
            _displayType = Look.ChartType;
        }
        return _display;
    }

    // Tracés à la vue : un tracé masqué pour ce pas disparaît sans sortir du jeu.
    private IReadOnlyList<Welteno.Host.Drawing> VisibleItems
        => DrawingsHidden ? [] : Items.Where(d => !d.HiddenTimeframes.Contains(Timeframe)).ToList();
}
