using Welteno.Analytics.Engine;

namespace Welteno.Host;

// One study visible on a symbol right now: the study, its def, the chart timeframe, the chart's bars, and the def's computed values over them.
public sealed record OverlaySeries(Study Study, StudyDef Def, int Timeframe, UiCandle[] Candles, double[][] Values);

// A labelled price line, and a study readout: a label, its value, and the colour it is drawn in.
public sealed record PriceMarker(string Label, double Price, string Color);
/// <summary>
/// Value is already formatted text; Color is drawn as given.
/// </summary>
public sealed record Readout(string Label, string Value, string Color);
