/*
 * Immutable records describing the panels on a desk. An abstract Panel holds the id, product and
 * hosting window, plus an optional link group and two open flags, and each sealed subtype adds its
 * own settings and look. Each subtype fixes its PanelKind. KindName maps a kind to a lowercase
 * key, and KindLabel maps it to display text. Only the journal panel asks to be dismissed along
 * with its window.
 */
using System.Collections.Generic;
using Welteno.MarketData;
using Welteno.Protocol;

namespace Welteno.Host;

// A panel on the desk. 'Window' is which window it lives in, 'Link' which
// synced group.
public abstract record Panel(string Id, string Product, string Window)
{
	/// <summary>
	/// These are init-only and sit outside the primary constructor, so they are set through an
	/// object initializer or a with-expression. They still take part in record equality.
	/// </summary>
	public string Link { get; init; }
	public bool ToolsOpen { get; init; }
	public bool TradeOpen { get; init; }

	public abstract PanelKind Kind { get; }

	// Closing the window a panel is docked in is closing that panel.
	public virtual bool DismissOnWindowClose => false;
	/// <summary>
	/// Bookmap and any kind not listed here fall to the discard arm and give "bookmap".
	/// </summary>
	public static string KindName(PanelKind kind) => kind switch
	{
		PanelKind.Chart    => "chart",
		PanelKind.Dom      => "dom",
		PanelKind.Tape     => "tape",
		PanelKind.Accounts => "accounts",
		PanelKind.Journal  => "journal",
		PanelKind.Options  => "options",
		PanelKind.Gauges   => "gauges",
		_                  => "bookmap",
	};

	/// <summary>
	/// DOM, Time &amp; Sales and Heatmap are fixed strings. The other labels are passed through
	/// Lang.T.
	/// </summary>
	public static string KindLabel(PanelKind kind) => kind switch
	{
		PanelKind.Chart    => Lang.T("Graphique"),
		PanelKind.Dom      => "DOM",
		PanelKind.Tape     => "Time & Sales",
		PanelKind.Accounts => Lang.T("Comptes"),
		PanelKind.Journal  => Lang.T("Journal"),
		PanelKind.Options  => Lang.T("Options"),
		PanelKind.Gauges   => Lang.T("Jauges"),
		_                  => "Heatmap",
	};
}

public sealed record JournalPanel(string Id, string Product, string Window) : Panel(Id, Product, Window)
{
	public override PanelKind Kind => PanelKind.Journal;
	/// <summary>
	/// Of the panel types here, this is the only one that overrides the base default of false.
	/// </summary>
	public override bool DismissOnWindowClose => true;
}

public sealed record ChartPanel(
	string                  Id,
	string                  Product,
	string                  Window,
	int                     Timeframe,
	IReadOnlyList<Study>    Studies,
	ChartLook               Look) : Panel(Id, Product, Window)
{
	public override PanelKind Kind => PanelKind.Chart;

	/// <summary>
	/// This is recomputed from Product on every read, so a with-expression that changes Product
	/// also changes IsCash.
	/// </summary>
	public bool IsCash => CashSymbols.IsCash(Product);
}

public sealed record DomPanel(
	string  Id,
	string  Product,
	string  Window,
	int     Depth,
	DomLook Look) : Panel(Id, Product, Window)
{
	public override PanelKind Kind => PanelKind.Dom;
}

public sealed record TapePanel(
	string   Id,
	string   Product,
	string   Window,
	int      MinSize,
	int      LargeSize,
	TapeLook Look) : Panel(Id, Product, Window)
{
	public override PanelKind Kind => PanelKind.Tape;
}

public sealed record GaugePanel(
	string    Id,
	string    Product,
	string    Window,
	GaugeLook Look) : Panel(Id, Product, Window)
{
	public override PanelKind Kind => PanelKind.Gauges;
}

public sealed record BookmapPanel(
	string       Id,
	string       Product,
	string       Window,
	BookmapLook  Look) : Panel(Id, Product, Window)
{
	public override PanelKind Kind => PanelKind.Bookmap;
}
