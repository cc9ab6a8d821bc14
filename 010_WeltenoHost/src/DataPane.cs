/*
 * Declares the panel, drop-edge, view-target, DOM column and DOM click-action enums, string
 * constants for recenter mode, and IProjector, which maps a time and a price to coordinates.
 */
namespace Welteno.Host;

public enum PanelKind
{
	Chart,
	Dom,
	Tape,
	Bookmap,
	Accounts,
	Journal,
	Options,
	Gauges,
}

public enum DropEdge
{
	Left,
	Right,
	Top,
	Bottom,
}

public enum ViewTarget
{
	Bookmap,
	Dom,
}

public enum DomColumn
{
	Notes,
	Pnl,
	BidOrders,
	BuyPending,
	Bid,
	Price,
	Ask,
	SellPending,
	AskOrders,
	Flow,
	BidAsk,
	Delta,
	Footprint,
	Last,
	Traded,
}

public enum DomClickAction
{
	None,
	Menu,
	Market,
	Limit,
	Stop,
	Alert,
	Cancel,
	Reduce,
	Quantity,
	Close,
	Add,
	ReducePosition,
}

public static class RecenterMode
{
	public const string Follow = "follow";
	public const string Edge = "edge";
	public const string Manual = "manual";
}

/// <summary>
/// Both methods return nullable doubles, so callers must handle a missing coordinate for either
/// axis.
/// </summary>
public interface IProjector
{
	double? X(double time);
	double? Y(double price);
}
