/*
 * Builds a narrow vertical chart toolbar in which each tool group is a pair of buttons: a main
 * toggle that re-picks the group's front tool, and a small arrow that opens a flyout listing every
 * tool in the group. Picking a tool goes through Choose, which makes it the group's front tool,
 * updates the shared cursor or tool state and raises ToolSelected or CursorSelected. Refresh then
 * redraws every main button from that state. Below the groups sit four option toggles and a delete
 * menu, each reporting user clicks through its own event.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Vertical drawing toolbar: each group shows its last used tool as the main button
/// and lists all of its tools in a flyout.
/// </summary>
public sealed partial class DrawingToolbar : Border
{
	/// <summary>
	/// Ties one group's tool list to its buttons and to the tool currently shown in front; Current
	/// is rewritten by Choose whenever any of the group's items is picked.
	/// </summary>
	private sealed class Group
	{
		/// <summary>
		/// Items must hold at least one entry, since the first one becomes the initial front tool
		/// and an empty array would throw here.
		/// </summary>
		public Group(string title, ToolItem[] items)
		{
			this.Title = title;
			this.Items = items;
			this.Current = items [0];
			// Main gets no content here; Refresh sets its icon, tooltip and checked state from
			// Current.
			this.Main = new ToggleButton { Width = 28, Height = 28, Padding = new Thickness (0), MinHeight = 0,
				Background = Brushes.Transparent };
			this.More = new Button { Width = 10, Height = 28, Padding = new Thickness (0), MinHeight = 0,
				Background = Brushes.Transparent, BorderThickness = new Thickness (0) };
		}

		public string Title {
			get;
		}

		public ToolItem[] Items {
			get;
		}

		public ToolItem Current {
			get;
			set;
		}

		public ToggleButton Main {
			get;
		}

		public Button More {
			get;
		}
	}

	/// <summary>
	/// An item with Cursor set is treated as a cursor mode and its Tool is ignored; an item without
	/// Cursor arms Tool, which defaults to None.
	/// </summary>
	public sealed record ToolItem(string Name, string Label, string Icon, DrawingTool Tool = DrawingTool.None, CursorMode? Cursor = null);

	private readonly List<Group> _groups = [];
	private readonly ToggleButton _magnet;
	private readonly ToggleButton _stay;
	private readonly ToggleButton _lock;
	private readonly ToggleButton _hide;

	/// <summary>
	/// Last cursor mode picked; it only shows as checked while _tool is None.
	/// </summary>
	private CursorMode _cursor;
	/// <summary>
	/// Armed drawing tool, with None meaning no tool is armed; changed by Choose and SetTool.
	/// </summary>
	private DrawingTool _tool = DrawingTool.None;

	/// <summary>A drawing tool was chosen (or cleared with <see cref="Welteno.Host.DrawingTool.None"/>).</summary>
	public event Action<DrawingTool>? ToolSelected;
	/// <summary>A plain cursor mode was chosen (Cross, Dot or Arrow).</summary>
	public event Action<CursorMode>? CursorSelected;
	public event Action<bool>? MagnetChanged;
	public event Action<bool>? StayChanged;
	public event Action<bool>? LockChanged;
	public event Action<bool>? HideChanged;
	public event Action? DeleteSelected;
	public event Action? DeleteAll;

	public DrawingToolbar()
	{
		this.Width = 42;
		this.Background = Ui.Head;
		this.BorderBrush = Ui.Border;
		this.BorderThickness = new Thickness (0, 0, 1, 0);

		StackPanel stack = new StackPanel { Spacing = 2, Margin = new Thickness (1, 4) };

		(string, ToolItem[])[] groups =
		[
			("Curseur",
			[
				new ToolItem("cross", Lang.T("Réticule"), "M8 2V14M2 8H14", Cursor: CursorMode.Cross),
				new ToolItem("dot", Lang.T("Point"), "M6 8A2 2 0 1 0 10 8A2 2 0 1 0 6 8", Cursor: CursorMode.Dot),
				new ToolItem("arrow", Lang.T("Flèche"), "M4 2L4 13L7 10L9.5 14L11 13L8.5 9L12.5 9Z", Cursor: CursorMode.Arrow)
			]),
			("Lignes",
			[
				new ToolItem("trend", Lang.T("Ligne de tendance"), "M3 13L13 3", Tool: DrawingTool.Trend),
				new ToolItem("ray", Lang.T("Demi-droite"), "M3 13L13 3M9 3H13V7", Tool: DrawingTool.Ray),
				new ToolItem("extended", Lang.T("Droite prolongée"), "M1 15L15 1", Tool: DrawingTool.Extended),
				new ToolItem("channel", Lang.T("Canal parallèle"), "M2 10L12 2M4 14L14 6", Tool: DrawingTool.Channel),
				new ToolItem("hline", Lang.T("Ligne horizontale"), "M1 8H15", Tool: DrawingTool.HLine),
				new ToolItem("hray", Lang.T("Demi-droite horizontale"), "M4 8H15M4 5V11", Tool: DrawingTool.HRay),
				new ToolItem("vline", Lang.T("Ligne verticale"), "M8 1V15", Tool: DrawingTool.VLine)
			]),
			("Fibonacci",
			[
				new ToolItem("fib", Lang.T("Retracement de Fibonacci"), "M2 3H14M2 6.5H14M2 9.5H14M2 13H14", Tool: DrawingTool.Fib)
			]),
			("Formes",
			[
				new ToolItem("rect", Lang.T("Rectangle"), "M3 4H13V12H3Z", Tool: DrawingTool.Rect),
				new ToolItem("ellipse", Lang.T("Ellipse"), "M2 8A6 4 0 1 0 14 8A6 4 0 1 0 2 8", Tool: DrawingTool.Ellipse)
			]),
			("Annotation",
			[
				new ToolItem("text", Lang.T("Texte"), "M3 3H13M8 3V13M6 13H10", Tool: DrawingTool.Text)
			]),
			("Mesure",
			[
				new ToolItem("measure", Lang.T("Mesurer"), "M8 2V14M5 5L8 2L11 5M5 11L8 14L11 11", Tool: DrawingTool.Measure)
			]),
			("Volume",
			[
				new ToolItem("avwap", Lang.T("VWAP ancré (un clic sur la bougie de départ)"), "M2 13L6 8L9 10L14 4M4 13A2 2 0 1 0 0 13A2 2 0 1 0 4 13", Tool: DrawingTool.AnchoredVwap),
				new ToolItem("avp", Lang.T("Volume Profile ancré (glisser sur la plage)"), "M3 2V14M3 4H12M3 7H14M3 10H9M3 13H7", Tool: DrawingTool.AnchoredVp)
			]),
			("Position",
			[
				new ToolItem("long", Lang.T("Position longue (glisser de l'entrée à l'objectif)"), "M2 8H14M2 4H14M2 12H14M8 2V14", Tool: DrawingTool.LongPosition),
				new ToolItem("short", Lang.T("Position courte (glisser de l'entrée à l'objectif)"), "M2 8H14M2 4H14M2 12H14M8 2V14", Tool: DrawingTool.ShortPosition),
				new ToolItem("range", Lang.T("Plage de prix"), "M3 3H13M3 13H13M8 3V13M5 6L8 3L11 6M5 10L8 13L11 10", Tool: DrawingTool.PriceRange)
			]),
			("Repères",
			[
				new ToolItem("arrow", Lang.T("Flèche (un clic)"), "M8 14V3M4 7L8 3L12 7", Tool: DrawingTool.Arrow),
				new ToolItem("note", Lang.T("Note épinglée (un clic)"), "M2 2H14V10H8L5 13V10H2Z", Tool: DrawingTool.Note)
			]),
			("Chemin",
			[
				new ToolItem("polyline", Lang.T("Polyligne (un clic par point, double-clic ou Entrée pour finir)"), "M2 12L5 5L8 10L11 3L14 8", Tool: DrawingTool.Polyline)
			]),
			("Éventails",
			[
				new ToolItem("pitchfork", Lang.T("Fourchette d'Andrews"), "M2 14L8 8M8 8L14 2M8 8L13 6M8 8L10 13", Tool: DrawingTool.Pitchfork),
				new ToolItem("gann", Lang.T("Éventail de Gann"), "M2 14L14 2M2 14L14 6M2 14L14 10M2 14L10 2M2 14L6 2", Tool: DrawingTool.GannFan),
				new ToolItem("timefib", Lang.T("Fibonacci temporel"), "M3 2V14M6 2V14M10 2V14M14 2V14", Tool: DrawingTool.TimeFib)
			])
		];

		// Groups are added to _groups and to the panel in the order of the table above, so that
		// order is the top-to-bottom order on screen.
		foreach ((string title, ToolItem[] items) in groups)
		{
			Group group = new Group (title, items);
			this._groups.Add (group);
			stack.Children.Add (BuildGroup (group));
		}

		// Toggle options and delete.
		stack.Children.Add (new Border { Height = 1, Background = Ui.Border, Margin = new Thickness (4, 4) });
		// MakeToggle adds each toggle to the stack itself, so these four calls also fix their
		// order below the separator.
		this._magnet = MakeToggle ("opt-magnet", "M4 3V8A4 4 0 0 0 12 8V3M4 6H6M10 6H12M6 3V8A2 2 0 0 0 10 8V3",
			Lang.T("Aimant : accroche le réticule et les dessins au corps de la bougie (ouverture, clôture) ou à ses mèches (haut, bas), au plus proche ; Ctrl enfoncé pendant un geste l'inverse"), v => this.MagnetChanged?.Invoke (v));
		this._stay = MakeToggle ("opt-stay", "M3 13L4 9L11 2L14 5L7 12Z",
			Lang.T("Mode dessin continu : l'outil reste actif après chaque dessin"), v => this.StayChanged?.Invoke (v));
		this._lock = MakeToggle ("opt-lock", "M4 8H12V14H4ZM6 8V5A2 2 0 0 1 10 5V8",
			Lang.T("Verrouiller tous les dessins"), v => this.LockChanged?.Invoke (v));
		this._hide = MakeToggle ("opt-hide", "M1 8C3 4 13 4 15 8C13 12 3 12 1 8ZM3 13L13 3",
			Lang.T("Masquer tous les dessins"), v => this.HideChanged?.Invoke (v));

		// The delete button runs no action itself; its flyout holds the two delete choices.
		Button delete = new Button
		{
			Content = Icons.Make ("M3 4H13M6 4V2H10V4M4 4L5 14H11L12 4", 16), Width = 28, Height = 28,
			Padding = new Thickness (0), MinHeight = 0, Name = "opt-delete", Background = Brushes.Transparent,
			BorderThickness = new Thickness (0)
		};
		ToolTip.SetTip (delete, Lang.T("Supprimer des dessins"));
		StackPanel deleteMenu = new StackPanel { Spacing = 2 };
		Flyout flyout = new Flyout { Content = deleteMenu, Placement = PlacementMode.RightEdgeAlignedTop };
		deleteMenu.Children.Add (MakeMenuButton (Lang.T("Supprimer le dessin sélectionné"), () => this.DeleteSelected?.Invoke ()));
		deleteMenu.Children.Add (MakeMenuButton (Lang.T("Supprimer tous les dessins"), () => this.DeleteAll?.Invoke ()));
		delete.Flyout = flyout;
		stack.Children.Add (delete);

		// The stack is taller than most windows, so it scrolls inside the 42-wide bar while its
		// scroll bar stays hidden.
		this.Child = new ScrollViewer { Content = stack, VerticalScrollBarVisibility = ScrollBarVisibility.Hidden };
		// Needed once at startup, because the main buttons are empty until Refresh gives them
		// their front tool's icon.
		this.Refresh ();

		// Local function that captures stack, so each toggle is appended at the moment it is made.
		ToggleButton MakeToggle(string name, string icon, string tip, Action<bool> changed)
		{
			ToggleButton toggle = new ToggleButton
			{
				Content = Icons.Make (icon, 16), Width = 28, Height = 28, Padding = new Thickness (0),
				MinHeight = 0, Name = name, HorizontalAlignment = HorizontalAlignment.Left,
				Background = Brushes.Transparent
			};
			ToolTip.SetTip (toggle, tip);
			// Click fires only for user clicks, so setting IsChecked from code, as SetMagnet does,
			// raises no change event.
			toggle.Click += (_, _) => changed (toggle.IsChecked ?? false);
			stack.Children.Add (toggle);
			return toggle;
		}

		Button MakeMenuButton(string text, Action act)
		{
			Button button = new Button
			{
				Content = text, HorizontalAlignment = HorizontalAlignment.Stretch,
				HorizontalContentAlignment = HorizontalAlignment.Left, Background = Brushes.Transparent,
				BorderThickness = new Thickness (0)
			};
			// The flyout closes before the action runs, so the menu is gone even if the handler
			// opens other UI.
			button.Click += (_, _) =>
			{
				flyout.Hide ();
				act ();
			};
			return button;
		}
	}

	/// <summary>
	/// Wires one group's buttons and builds its flyout: a header line, then one row per tool with
	/// icon and label.
	/// </summary>
	private Control BuildGroup(Group g)
	{
		g.Main.Name = "group-" + g.Title;
		// Re-picks the front tool rather than flipping the toggle's own state; Choose ends with
		// Refresh, which overwrites whatever IsChecked the click left.
		g.Main.Click += (_, _) => this.Choose (g.Current);

		g.More.Content = Icons.Make ("M3 6L8 11L13 6", 7, Ui.Dim);
		g.More.Name = "more-" + g.Title;
		// Only the "Lignes" title is looked up under its own key; the same key is used again for
		// the flyout header below.
		ToolTip.SetTip (g.More, Lang.T(g.Title == "Lignes" ? "Lignes##tracés" : g.Title));
		StackPanel menu = new StackPanel { Spacing = 1, MinWidth = 210 };
		Flyout flyout = new Flyout { Content = menu, Placement = PlacementMode.RightEdgeAlignedTop };
		menu.Children.Add (new TextBlock { Text = Lang.T(g.Title == "Lignes" ? "Lignes##tracés" : g.Title).ToUpperInvariant(), Foreground = Ui.Dim,
			FontSize = 10, FontWeight = Avalonia.Media.FontWeight.SemiBold, Margin = new Thickness (8, 4) });
		foreach (ToolItem item in g.Items)
		{
			StackPanel row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
			row.Children.Add (Icons.Make (item.Icon, 16));
			row.Children.Add (new TextBlock { Text = item.Label, FontSize = 12 });
			Button button = new Button
			{
				Content = row, Name = "tool-" + item.Name, HorizontalAlignment = HorizontalAlignment.Stretch,
				HorizontalContentAlignment = HorizontalAlignment.Left, Background = Brushes.Transparent,
				BorderThickness = new Thickness (0), Padding = new Thickness (8, 4)
			};
			// Picking from the flyout both closes it and makes the item the group's front tool
			// through Choose.
			button.Click += (_, _) =>
			{
				flyout.Hide ();
				this.Choose (item);
			};
			menu.Children.Add (button);
		}
		g.More.Flyout = flyout;

		StackPanel panel = new StackPanel { Orientation = Orientation.Horizontal };
		panel.Children.Add (g.Main);
		panel.Children.Add (g.More);
		return panel;
	}

	/// <summary>Picking an item both selects it and makes it the group's front tool.</summary>
	private void Choose(ToolItem item)
	{
		// Searches all groups because the item does not record which group it came from; Contains
		// uses the record's value equality.
		foreach (Group group in this._groups)
		{
			if (group.Items.Contains (item))
				group.Current = item;
		}

		// Picking a cursor also disarms any tool, and CursorSelected is raised before
		// ToolSelected(None).
		if (item.Cursor is CursorMode cursor)
		{
			this._cursor = cursor;
			this._tool = DrawingTool.None;
			this.CursorSelected?.Invoke (cursor);
			this.ToolSelected?.Invoke (DrawingTool.None);
		}
		else
		{
			// Clicking the active tool deselects it.
			this._tool = this._tool == item.Tool ? DrawingTool.None : item.Tool;
			this.ToolSelected?.Invoke (this._tool);
		}

		this.Refresh ();
	}

	/// <summary>Switches the active tool from outside the toolbar.</summary>
	public void SetTool(DrawingTool tool)
	{
		// Raises no event and leaves every group's Current unchanged, so if the tool is not its
		// group's front tool no main button shows as checked.
		this._tool = tool;
		this.Refresh ();
	}

	/// <summary>
	/// Only sets the toggle's state; MagnetChanged is not raised.
	/// </summary>
	public void SetMagnet(bool on) => this._magnet.IsChecked = on;

	/// <summary>Whether the item is the currently selected drawing tool.</summary>
	private bool IsActive(ToolItem item) => item.Tool == this._tool && item.Tool != DrawingTool.None;

	/// <summary>Shows each group's front tool on its main button and checks the one in use: the armed
	/// drawing tool, or the chosen cursor while no tool is armed.</summary>
	private void Refresh()
	{
		foreach (Group group in this._groups)
		{
			group.Main.Content = Icons.Make (group.Current.Icon, 16);
			ToolTip.SetTip (group.Main, group.Current.Label);
			// For example, with the cursor group fronting "dot", _cursor Dot and Fib armed, the
			// cursor button stays unchecked and only the Fibonacci button is checked, because a
			// cursor counts only while _tool is None.
			group.Main.IsChecked = this.IsActive (group.Current)
				|| (group.Current.Cursor is CursorMode cursor && cursor == this._cursor && this._tool == DrawingTool.None);
		}
	}
}
