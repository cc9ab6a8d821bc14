/*
 * Declares enums for study placement, plot kinds, drawing tools, shape kinds and gamma state,
 * string keys for gauge kinds, and the internal ICashGexHost and IFlowHost contracts.
 */
using System.Collections.Generic;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

public enum StudyPlacement
{
	Overlay,
	Pane,
	Special,
}

public enum PlotKind
{
	Line,
	Histogram,
	BuyMarker,
	SellMarker,
	Level,
	Swatch,
}

public enum DrawingTool
{
	None,
	Trend,
	Ray,
	Extended,
	Channel,
	HLine,
	HRay,
	VLine,
	Fib,
	Rect,
	Ellipse,
	Measure,
	Text,
	AnchoredVwap,
	AnchoredVp,
	LongPosition,
	ShortPosition,
	PriceRange,
	Arrow,
	Note,
	Pitchfork,
	GannFan,
	TimeFib,
	Polyline,
}

/// <summary>
/// This is a separate enum from DrawingTool with shared names but different numbers: Ray is 2 in
/// DrawingTool and 0 here, so converting between them by casting the number would pick the wrong
/// member.
/// </summary>
public enum ShapeKind
{
	Ray,
	Extended,
	Fib,
	Ellipse,
	Measure,
	Channel,
	AnchoredVwap,
	AnchoredVp,
	LongPosition,
	ShortPosition,
	PriceRange,
	Arrow,
	Pitchfork,
	GannFan,
	TimeFib,
}

public enum GammaState
{
	Unknown,
	Positive,
	Negative,
}

public static class GaugeKinds
{
	public const string PriceChange = "pc";
	public const string VolumeImbalance = "vpi";
	public const string TapeImbalance = "poti";
	public const string VolumePressure = "vp";
	public const string HiddenAsk = "hiddenAsk";
	public const string HiddenBid = "hiddenBid";
	public const string BookImbalance = "imbalance";
	public const string HitBid = "hitBid";
	public const string LiftAsk = "liftAsk";
	public const string FlowDelta = "vDelta";
	public const string Cvd = "cvd";
}

internal interface ICashGexHost
{
	Workspace Workspace { get; }
	bool ShuttingDown { get; }
	IEnumerable<SeriesKey> Series { get; }
	MarketStore Store { get; }
	TickSourceSettings TickSources { get; }
	/// <summary>
	/// Returns a nullable double, so callers must handle a null result for a product.
	/// </summary>
	double? LastPrice(string product);
	void Ui(System.Action action);
}

internal interface IFlowHost
{
	MarketEngine Engine { get; }
	MarketStore Store { get; }
	void PlaySound(SoundEvent e);
	IPassiveLookup PassiveFor(string product);
	void LogFlow(string level, string text);
}
