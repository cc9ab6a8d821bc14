using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Analytics;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Legend of the chart's studies, drawn in the plot's top-left corner rather
/// than in a detached panel. Each row names its study, lets the user hide it,
/// opens its settings and removes it. It also shows the values of the bar under
/// the cursor, or of the last bar. The header shows the symbol and its price line.
/// A "collapse" button stows the study rows and keeps that header.
/// </summary>
public sealed class ChartLegend : Canvas
{
    private readonly ChartView _chart;
    private readonly StackPanel _main = new() { Spacing = 1 };
    private readonly TextBlock _ohlc = new()
    {
        FontSize = 12, FontFamily = new FontFamily("Cascadia Mono,Consolas,Menlo,DejaVu Sans Mono,monospace"),
    };
    private readonly TextBlock _symbol = new()
    {
        FontSize = 12, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text, Margin = new Thickness(0, 0, 8, 0),
    };
    private readonly Button _collapse;
    // Stack of rows: added once to the main panel.
    private readonly StackPanel _list = new() { Spacing = 1 };
    private readonly Dictionary<string, Row> _rows = [];
    private string _signature = "";
    private bool _collapsed;
    private readonly Button _eyeAll;
    private bool _allHidden;

    public Action<Study>? ToggleVisible { get; set; }

    public Action<Study>? OpenSettings { get; set; }

    public Action<Study>? Remove { get; set; }

    /// The "hide/show everything" command, wired by the owner.
    public Action? ToggleAll { get; set; }

    /// The icon shows the state: the eye is crossed while everything is hidden.
    /// The tip names the next action.
    public bool AllHidden
    {
        get => _allHidden;
        set
        {
            if (_allHidden == value)
            {
                return;
            }
            _allHidden = value;
            _eyeAll.Content = Icons.Make(value
                ? "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM3 13L13 3"
                : "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM6.5 8A1.5 1.5 0 1 0 9.5 8A1.5 1.5 0 1 0 6.5 8", 14, null);
            ToolTip.SetTip(_eyeAll, value
                ? Welteno.Protocol.Lang.T("Réafficher les indicateurs, comme ils étaient")
                : Welteno.Protocol.Lang.T("Masquer tous les indicateurs : seul le graphique reste"));
        }
    }

    public ChartLegend(ChartView chart)
    {
        _chart = chart;
        _collapse = Icons.Button("M3 10L8 5L13 10", Lang.T("Replier la liste des indicateurs"),
            () =>
            {
                _collapsed = !_collapsed;
                _collapse.Content = Icons.Make(_collapsed ? "M3 6L8 11L13 6" : "M3 10L8 5L13 10", 12, null);
                // Clearing the signature is what makes the next Sync rebuild: the studies
                // themselves have not changed, only the collapsed flag.
                _signature = "";    // force the rebuild
                Sync(_lastStudies);
            }, "legend-collapse");
        var header = new Border
        {
            Background = RowBackground, CornerRadius = new CornerRadius(3),
            Padding = new Thickness(3, 1), HorizontalAlignment = HorizontalAlignment.Left,
            Child = new StackPanel { Orientation = Orientation.Horizontal, Children = { _symbol, _ohlc } },
        };
        _eyeAll = Icons.Button("M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM6.5 8A1.5 1.5 0 1 0 9.5 8A1.5 1.5 0 1 0 6.5 8",
            Lang.T("Masquer tous les indicateurs : seul le graphique reste"),
            () => ToggleAll?.Invoke(), "legend-eye-all");
        _main.Children.Add(header);
        _main.Children.Add(_list);
        // Collapse + hide-all on their own row, after the studies, left-aligned.
        _main.Children.Add(new StackPanel
        {
            Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Left,
            Children = { _collapse, _eyeAll },
        });
        SetLeft(_main, 6);
        SetTop(_main, 3);
        Children.Add(_main);
        _chart.FramePrepared += Publish;
    }

    public void SetSymbol(string text) => _symbol.Text = text;

    /// The most recent set of studies given to the legend.
    private IReadOnlyList<Study> _lastStudies = [];

    /// <summary>
    /// What a study is called on this chart.
    /// <see cref="Studies.Title"/> remains the fallback.
    /// </summary>
    public Func<Study, string>? TitleOf { get; set; }

    private string Title(Study s) => TitleOf?.Invoke(s) ?? Studies.Title(s);

    // One study's row — kept so its values can be refreshed without rebuilding it.
    private sealed class Row
    {
        public required Study Study;
        public required StudyDef Def;
        public required Border Root;
        public required TextBlock Title;
        public required StackPanel Values;
    }

    public void Sync(IReadOnlyList<Study> studies)
    {
        _lastStudies = studies;
        var signature = string.Join("|", studies.Select(s =>
            $"{s.Id}:{Title(s)}:{s.Visible}:{s.LegendValues}"
            + $":{string.Join(",", s.Plots.Values.Select(p => p.Color + p.Visible))}"
            + $":{string.Join(",", s.HiddenTimeframes)}")) + _collapsed;
        // The signature folds in every property the rows display — id, title, visibility, value
        // toggle, plot colours and visibility, hidden timeframes — plus the collapsed flag, so an
        // unchanged list returns here without touching any control.
        if (signature == _signature)
        {
            return;
        }
        _signature = signature;
        _list.Children.Clear();
        // Pane rows are children of this canvas, not of the list, so clearing the list alone would
        // leave them behind; they are removed one by one before the dictionary is emptied.
        foreach (var row in _rows.Values)
        {
            if (row.Root.Parent is Canvas canvas)          // pane rows are direct children of the canvas
            {
                canvas.Children.Remove(row.Root);
            }
        }
        _rows.Clear();
        foreach (var study in studies)
        {
            var def = Studies.Find(study.Type);
            // A study whose type has no definition gets no row and is skipped without error.
            if (def is null)
            {
                continue;
            }
            var row = BuildRow(study, def);
            _rows[study.Id] = row;
            // A pane study's row sits on its own pane instead of being stacked.
            if (def.Placement == StudyPlacement.Pane)
            {
                // Pane rows are added even while collapsed; collapsing only stows the stacked
                // overlay rows.
                Children.Add(row.Root);
            }
            else if (!_collapsed)
            {
                _list.Children.Add(row.Root);
            }
        }
        // Values are filled right away so a rebuilt row does not stay blank until the next frame.
        Publish();
    }

    private Row BuildRow(Study s, StudyDef def)
    {
        var title = new TextBlock { Text = Title(s), FontSize = 12 };
        title.Foreground = s.Visible ? Ui.Text : Ui.Dim;
        title.Margin = new Thickness(0, 0, 6, 0);
        var values = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        // Icons only appear while the row is under the cursor — the legend stays the
        // study's name, its values and its colours.
        var actions = new StackPanel
        {
            Orientation = Orientation.Horizontal, IsVisible = false, Margin = new Thickness(0, 0, 6, 0),
            Children =
            {
                Icons.Button(s.Visible
                        ? "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM6.5 8A1.5 1.5 0 1 0 9.5 8A1.5 1.5 0 1 0 6.5 8"
                        : "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM3 13L13 3",
                    s.Visible ? Lang.T("Masquer") : Lang.T("Afficher"),
                    () => ToggleVisible?.Invoke(s), "legend-eye-" + s.Type),
                Icons.Button("M5 8A3 3 0 1 0 11 8A3 3 0 1 0 5 8M8 1V3M8 13V15M1 8H3M13 8H15M3 3L4.5 4.5M11.5 11.5L13 13M13 3L11.5 4.5M4.5 11.5L3 13",
                    Lang.T("Réglages"), () => OpenSettings?.Invoke(s), "legend-settings-" + s.Type),
                Icons.Button("M3 3L13 13M13 3L3 13", Lang.T("Retirer du graphique"), () => Remove?.Invoke(s), "legend-remove-" + s.Type),
            },
        };
        var head = new StackPanel { Orientation = Orientation.Horizontal, Children = { title, actions, values } };
        var root = new Border { Child = head, Background = RowBackground, CornerRadius = new CornerRadius(3), Padding = new Thickness(3, 1), HorizontalAlignment = HorizontalAlignment.Left };
        root.PointerEntered += (_, _) => { actions.IsVisible = true; root.Background = Ui.Brush("#cc1b2130"); };
        root.PointerExited += (_, _) => { actions.IsVisible = false; root.Background = RowBackground; };
        title.DoubleTapped += (_, e) => { OpenSettings?.Invoke(s); e.Handled = true; };
        foreach (var p in def.Plots)
        {
            // With legend values turned off the row gets no value cells at all; Publish then finds
            // none and fills nothing.
            if (!s.LegendValues)
            {
                break;
            }
            // This filter must stay identical to the one in Publish: values are matched to cells
            // by position, so any difference shifts every later value into the wrong colour.
            if (!InLegend(def, p) || !s.Plots[p.Key].Visible || def.Type == "profile")
            {
                continue;
            }
            values.Children.Add(new TextBlock { FontSize = 12, Foreground = Ui.Brush(s.Plots[p.Key].Color) });
        }
        return new Row { Study = s, Def = def, Root = root, Title = title, Values = values };
    }

    private static bool InLegend(StudyDef def, PlotDef p) => p.Kind switch
    {
        PlotKind.BuyMarker or PlotKind.SellMarker or PlotKind.Histogram => false,   // plotted, but no legend value
        PlotKind.Swatch => false,   // a colour only, no value
        _ => true,
    };

    /// <summary>Refreshes the OHLC line and every value row from the latest frame.</summary>
    private void Publish()
    {
        var c = _chart.Geometry;
        if (c is null)
        {
            return;
        }
        var candles = _chart.Candles;
        // Bar under the cursor, else the last bar.
        var i = c.Count == 0 ? -1
            : _chart.Crosshair is { } cp && cp.X < c.PlotWidth ? c.IndexAt(cp.X) : c.Count - 1;
        if (i >= 0 && i < candles.Length)
        {
            var cd = candles[i];
            // The first bar has no predecessor, so its change is measured from its own open.
            var prev = i > 0 ? candles[i - 1].Close : cd.Open;
            var change = cd.Close - prev;
            // A zero reference price gives 0 % instead of dividing by zero.
            var pct = prev != 0 ? change / prev * 100 : 0;
            // Prices print at the symbol's tick.
            var tick = _chart.Tick;
            var color = cd.Close >= cd.Open ? _chart.Look.Up : _chart.Look.Down;
            if (DayChange)
            {
                // Anchored on the prior settlement, the change on the day never
                // depends on the candle's interval.
                var pc = _chart.Session?.PrevClose;
                // Without a positive prior settlement, or with no candles, the day change cannot
                // be computed and the line falls back to the bar's OHLC.
                if (pc is > 0 && candles.Length > 0)
                {
                    // The day change always uses the last bar, whatever bar the cursor is on: last
                    // 105 against a settlement of 100 prints +5.00 (+5.00 %).
                    var last = candles[^1].Close;
                    SetText(_ohlc, DayChangeText(last, pc.Value, tick));
                    color = last >= pc.Value ? _chart.Look.Up : _chart.Look.Down;
                }
                else
                {
                    SetText(_ohlc, FormattableString.Invariant($"O {Format.Price(cd.Open, tick)}  H {Format.Price(cd.High, tick)}  L {Format.Price(cd.Low, tick)}  C {Format.Price(cd.Close, tick)}  {change:+0.00;-0.00} ({pct:+0.00;-0.00} %)"));
                }
            }
            else
            {
                SetText(_ohlc, FormattableString.Invariant($"O {Format.Price(cd.Open, tick)}  H {Format.Price(cd.High, tick)}  L {Format.Price(cd.Low, tick)}  C {Format.Price(cd.Close, tick)}  {change:+0.00;-0.00} ({pct:+0.00;-0.00} %)"));
            }
            // The brush is rebuilt only when the colour string changes, since this runs every
            // frame.
            if (_ohlcColor != color)
            {
                _ohlcColor = color;
                _ohlc.Foreground = Ui.Brush(color);   // up / down, as on the chart itself
            }
        }
        var frames = _chart.ActiveStudies;
        foreach (var row in _rows.Values)
        {
            // A study with no frame yet leaves f null, and its values print empty.
            var f = frames.FirstOrDefault(f => f.Study.Id == row.Study.Id);
            // A VWAP-sigma strategy's name carries its current reading, or says it
            // is waiting for the session's trades.
            if (row.Def.Type == "strat.vwapSigma")
            {
                SetText(row.Title, Title(row.Study) + (_chart.Sigma.GetValueOrDefault(row.Study.Id) is { } sd
                    ? " · " + VwapSigmaText.Summary(sd)
                    : " · " + Lang.T("en attente des trades de la séance")));
            }
            else if (row.Def.IsStrategy && f is not null
                && f.Values is { Length: >= 2 })
            {
                // A strategy's name also tells how many signals it marked, and when last.
                var n = 0;
                long last = 0;
                // Both bounds are checked because the candle array and the study's series can
                // differ in length.
                for (var k = 0; k < candles.Length && k < f.Values[0].Length; k++)
                {
                    // A bar counts as a signal when either of the first two series holds a finite
                    // value there.
                    if (double.IsFinite(f.Values[0][k]) || double.IsFinite(f.Values[1][k]))
                    {
                        n++;
                        last = candles[k].Time;          // ascending — the LAST one wins
                    }
                }
                SetText(row.Title, Title(row.Study) + (n > 0
                    ? " · " + Lang.T($"{n} signaux · dernier {System.DateTimeOffset.FromUnixTimeSeconds(last).ToLocalTime():HH:mm}")
                    : " · " + Lang.T("aucun signal")));
            }
            var k2 = 0;
            for (var pi = 0; pi < row.Def.Plots.Length; pi++)
            {
                var p = row.Def.Plots[pi];
                // Same filter as BuildRow, so each value lands in its own cell.
                if (!InLegend(row.Def, p) || !row.Study.Plots[p.Key].Visible || row.Def.Type == "profile")
                {
                    continue;
                }
                // Guards against more visible plots than cells, when visibility changed since the
                // row was built.
                if (k2 >= row.Values.Children.Count)
                {
                    break;
                }
                var t = (TextBlock)row.Values.Children[k2++];
                // pi indexes the definition's plots, not the cells, so the value comes from the
                // matching series even when earlier plots were skipped.
                var v = f is not null && i >= 0 && pi < f.Values.Length
                    ? Studies.ValueAt(f.Values[pi], i, Studies.ShiftOf(f.Study, f.Def, pi))
                    : double.NaN;
                SetText(t, double.IsFinite(v) ? Studies.Value(v) : "");
            }
            if (row.Def.Placement == StudyPlacement.Pane)
            {
                var pane = c.Panes.FirstOrDefault(x => x.Id == row.Study.Id);
                // A row with no pane is still shown when the study is hidden on this timeframe,
                // and is parked near the bottom of the main area; a study meant to show here but
                // lacking a pane is hidden.
                row.Root.IsVisible = pane.Id is not null || !row.Study.ShownOn(c.Timeframe);
                if (pane.Id is not null)
                {
                    SetLeft(row.Root, 6);
                    SetTop(row.Root, pane.Area.Top + 1);
                }
                else if (row.Root.IsVisible)            // no pane on this timeframe — fall back to the bottom
                {
                    SetLeft(row.Root, 6);
                    SetTop(row.Root, c.Main.Bottom - 24);
                }
            }
        }
    }

    /// Writes the text only when it changed, so this per-frame path does not
    /// touch the text block every frame.
    private static void SetText(TextBlock t, string text)
    {
        // Skips assigning an unchanged string, so per-frame calls cause no text layout work.
        if (t.Text != text)
        {
            t.Text = text;
        }
    }

    private static readonly IBrush RowBackground = Ui.Brush("#a60e1116");

    /// <summary>
    /// The last price and its change on the day, from the session's prior settlement.
    /// </summary>
    public static string DayChangeText(double last, double previousClose, double tick)
        => FormattableString.Invariant($"{Format.Price(last, tick)}  {last - previousClose:+0.00;-0.00} ({(last - previousClose) / previousClose * 100:+0.00;-0.00} %)  ")
           + Lang.T("sur la journée");

    private string? _ohlcColor;

    /// <summary>
    /// Whether the OHLC line shows the change on the day rather than the candle
    /// under the cursor.
    /// </summary>
    public bool DayChange { get; set; }
}
