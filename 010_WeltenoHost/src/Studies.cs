using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>One plotted series, as the script asked for it (a subset of Sierra Chart's vocabulary).</summary>
public sealed record PlotStyle(string Color, int Width, string Line, bool Visible)
{
    public string Text { get; init; }

    public const int MaxText = 40;
}

/// <summary>
/// A study : a named computation rendered as plotted series.
/// </summary>
public sealed record Study(string Id, string Type, bool Visible,
    IReadOnlyDictionary<string, double> Inputs, IReadOnlyDictionary<string, PlotStyle> Plots,
    IReadOnlyList<int> HiddenTimeframes)
{
    /// <summary>
    /// Shown on the chart unless turned off. Bookmap and DOM default to false.
    /// </summary>
    public bool ShowOnChart { get; init; } = true;
    public bool ShowOnBookmap { get; init; }
    public bool ShowOnDom { get; init; }

    /// <summary>Booleans are kept in inputs as 0/1 ; a missing input reads as 0.</summary>
    public double Input(string key) => Inputs.GetValueOrDefault(key);

    /// <summary>Visible, and not hidden for the given timeframe.</summary>
    public bool ShownOn(int timeframe) => Visible && !HiddenTimeframes.Contains(timeframe);

    public bool LegendValues => Input("ui.hideValues") == 0;
    public bool AxisLabel => Input("ui.hideAxis") == 0;
    /// <summary>
    /// The cast truncates toward zero, so 2.9 reads as timeframe 2.
    /// </summary>
    public int Timeframe => (int)Input("ui.timeframe");

    /// <summary>ui.alert : 1 = cross alert on.</summary>
    public bool CrossAlert => Input("ui.alert") == 1;

    /// <summary>ui.twin : 1 = twin panels.</summary>
    public bool Twin => Input("ui.twin") == 1;

    /// <summary>ui.offset : slide the plots N bars ; 0 = not moved.</summary>
    public int Offset => (int)Input("ui.offset");   // bars, ± (+N right, -N left)

    /// <summary>ui.opacity, 10-100 (100 when unset).</summary>
    public int Opacity => Inputs.TryGetValue("ui.opacity", out var v) ? (int)Math.Clamp(v, 10, 100) : 100;

    /// <summary>ui.text on : the ui.textRgb color, else none.</summary>
    public int? TextColor => Input("ui.text") == 1 ? (int)Input("ui.textRgb") : null;

    public const int DefaultTextRgb = 16777215;
    public const int DefaultTextBackRgb = 921878;

    /// <summary>
    /// Null unless ui.textBack is above 0. Opacity is clamped to 100, so 150 gives 100. A missing
    /// ui.textBackRgb falls back to DefaultTextBackRgb.
    /// </summary>
    public (int Rgb, int Opacity)? TextBack =>
        Input("ui.textBack") is > 0 and var op
            ? (Inputs.TryGetValue("ui.textBackRgb", out var rgb) ? (int)rgb : DefaultTextBackRgb, (int)Math.Clamp(op, 0, 100))
            : null;

    /// <summary>How a plot is labelled : 0 = none, 1 = name, 2 = name and value.</summary>
    public int PlotLabels => (int)Math.Clamp(Input("ui.labels"), 0, 2);
    public bool PlotLabelsLeft => Input("ui.labelSide") == 1;   // 1 = at the left edge, else at the end of the plot

    /// <summary>
    /// Order matches PlotLabels, so index 0 = none, 1 = name, 2 = name and value.
    /// </summary>
    public static readonly string[] PlotLabelChoices = { Lang.T("Aucun##libellé"), Lang.T("Nom"), Lang.T("Nom et valeur") };
    /// <summary>
    /// Index 1 matches PlotLabelsLeft.
    /// </summary>
    public static readonly string[] PlotLabelSides = { Lang.T("Au bout du tracé"), Lang.T("Au bord gauche") };

    /// <summary>
    /// Stores the inverse of on (true gives 0, false gives 1), matching ui.hide* keys that read as
    /// shown when 0. The input map is copied, so this study is left unchanged.
    /// </summary>
    public Study WithOption(string key, bool on) =>
        this with { Inputs = new Dictionary<string, double>(Inputs) { [key] = on ? 0 : 1 } };

    /// <summary>
    /// The input map is copied, so the original study keeps its inputs.
    /// </summary>
    public Study WithInput(string key, double value) =>
        this with { Inputs = new Dictionary<string, double>(Inputs) { [key] = value } };
}
