/*
 * Builds the order strip of one tab and passes each button's action to the HostController. The
 * product, account and scope are read through delegates at each click or refresh, so the bar
 * always acts on what the tab shows at that moment. The ticket settings (quantity, bracket,
 * trailing, OCO) live on the host for each scope. Each control writes back a `with` copy of that
 * scope's ticket, and Refresh copies the stored values back into the controls. Refresh runs when
 * the bar joins the visual tree and on every host TradingChanged event until it leaves. The
 * bracket flyout is rebuilt from the host's ticket and preset list whenever it opens or a preset
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// The per-tab order ticket: quantity, a market buy and a market sell, the bracket switch,
/// the Close button and the position readout.
/// </summary>
public sealed class TradeBar : Border
{
    private readonly HostController _host;
    /// <summary>
    /// Called again at every click and refresh rather than read once, so a tab that switches
    /// product or account needs no new bar.
    /// </summary>
    private readonly Func<string> _product;
    private readonly Func<string> _onAccount;
    /// <summary>The scope the buttons act on: its own ticket, its own bracket.</summary>
    private readonly Func<string?> _scope;

    private readonly TextBlock _copy;
    private readonly TextBlock _position;
    private readonly TextBlock _problem;
    private readonly TextBox _quantity;
    private readonly ToggleButton _bracket;
    private readonly ToggleButton _click;
    private readonly ToggleButton _trailing;
    private readonly ToggleButton _oco;
    private readonly Button _buy;
    private readonly Button _sell;
    private readonly Button _reverse;
    private readonly Flyout _bracketMenu;
    /// <summary>
    /// True only while Refresh writes ticket values into the controls; Commit returns at once while
    /// it is set, so those writes are never sent back to the host.
    /// </summary>
    private bool _syncing;

    /// <summary>The Close button's red, shared with the chart's position flag.</summary>
    public const string CloseColor = "#a8453f";

    public TradeBar(HostController host, Func<string> product, Func<string> onAccount,
        Func<string?>? scope = null)
    {
        _host = host;
        // A missing scope becomes a delegate returning null, so every call site can invoke
        // _scope() without a check; the null scope itself is still passed to the host.
        _scope = scope ?? (() => null);
        _product = product;
        _onAccount = onAccount;

        _copy = new TextBlock { FontSize = 11, Foreground = Ui.Brush("#4aa3ff"), Margin = new Thickness(6, 0) };
        _position = new TextBlock { FontSize = 12, FontWeight = FontWeight.SemiBold, Margin = new Thickness(8, 0) };
        _problem = new TextBlock
        {
            FontSize = 11,
            Foreground = Ui.Brush("#f0b429"),
            Margin = new Thickness(6, 0),
            TextWrapping = TextWrapping.Wrap,
        };
        _quantity = new TextBox { Width = 44 };
        _bracket = new ToggleButton { Content = Lang.T("Bracket"), Name = "ticket-bracket" };
        _click = new ToggleButton { Content = Lang.T("Clic actif") };
        _trailing = new ToggleButton { Content = Lang.T("Suiveur"), Name = "ticket-trailing" };
        _oco = new ToggleButton { Content = "OCO", Name = "ticket-oco" };
        _bracketMenu = new Flyout();

        Background = Ui.Head;
        BorderBrush = Ui.Border;
        BorderThickness = new Thickness(0, 0, 0, 1);
        Padding = new Thickness(6, 2);

        _buy = Ui.Btn(Lang.T("Acheter"), Lang.T("Achat au marché"),
            () =>
            {
                // Stores a quantity still being edited before the order goes out, since PlaceOrder
                // takes no quantity argument of its own; the last argument is a text label built
                // from the scope and the button.
                CommitTyped();
                host.PlaceOrder(product(), OrderSide.Buy, null, null, onAccount(), _scope(), $"barre d'ordres {_scope()}, bouton Acheter");
            });
        _buy.Background = Ui.Brush("#26a69a");
        _buy.Foreground = Brushes.White;

        _sell = Ui.Btn(Lang.T("Vendre"), Lang.T("Vente au marché"),
            () =>
            {
                CommitTyped();
                host.PlaceOrder(product(), OrderSide.Sell, null, null, onAccount(), _scope(), $"barre d'ordres {_scope()}, bouton Vendre");
            });

        // The buttons take no keyboard focus: a click leaves it in the quantity box, so a
        // quantity typed but not yet committed is taken before the order goes out.
        _buy.Focusable = _sell.Focusable = false;
        _sell.Background = Ui.Brush("#ef5350");
        _sell.Foreground = Brushes.White;
        ToolTip.SetTip(_quantity, Lang.T("Quantité de ce panneau : un autre panneau garde la sienne, sauf s'il porte la même pastille"));
        // Reverse : ferme la position du produit et en ouvre une de même taille dans l'autre sens,
        // l'ouverture portant le bracket du panneau, si actif.
        _reverse = Ui.Btn(Lang.T("Reverse"), Lang.T("Ferme la position de ce produit et en ouvre une de même taille dans l'autre sens, au marché (avec le bracket s'il est coché)"),
            () => host.ReverseProduct(product(), onAccount(), _scope()));
        _reverse.Name = "reverse-position";
        _reverse.Focusable = false;
        ToolTip.SetTip(_bracket, Lang.T("Ajoute à chaque entrée un stop et un objectif gérés par le serveur. Propre à ce panneau : un autre panneau garde le sien, sauf s'il porte la même pastille"));
        ToolTip.SetTip(_click, Lang.T("Actif : un clic dans les colonnes Bid ou Ask du DOM envoie l'ordre tout de suite, sans confirmation"));
        // The quantity is validated only on focus loss or Enter, never on each keystroke, so a
        // half-typed number is not rejected mid-edit.
        _quantity.LostFocus += (_, _) => Commit();
        _quantity.KeyDown += (_, e) => { if (e.Key == Key.Enter) Commit(); };
        // Reads the toggle's state after the click and stores a copy of the scope's ticket with
        // only Bracket changed, so the scope's other settings are kept.
        _bracket.Click += (_, _) => host.SetTicket(_scope(),
            host.TicketOf(_scope()) with { Bracket = _bracket.IsChecked == true });
        // Click trading is written through the host's Ticket property with no scope argument,
        // unlike the bracket, trailing and OCO toggles.
        _click.Click += (_, _) => host.Ticket = host.Ticket with { ClickTrading = _click.IsChecked == true };
        // Le suiveur, c'est deux choses à la fois : il règle l'ordre posé (tout stop posé après suit
        // le marché à la distance qu'il a en le posant) et il déplace les stops déjà là — SL de
        // bracket compris. Ce second rôle a une conséquence qui doit se lire ici et pas se
        // redécouvrir : cliquer bouge des ordres.
        ToolTip.SetTip(_trailing, Lang.T("Stop suiveur : tout ordre stop posé (DOM, graphique) suit le marché à la distance qu'il a au moment où il est posé. Coché après l'entrée, il fait aussi suivre les stops déjà en cours de ce produit, SL de bracket compris, à leur distance du moment ; décoché, ils redeviennent fixes. C'est l'application qui les déplace : ils ne suivent que tant qu'elle est ouverte et connectée, sinon ils restent des stops fixes."));
        _trailing.Click += (_, _) =>
        {
            // The ticket is updated first. TrailWorkingStops then gets the product and account,
            // not the scope, so it acts on that product's working stops whichever panel is
            // clicked.
            bool on = _trailing.IsChecked == true;
            host.SetTicket(_scope(), host.TicketOf(_scope()) with { TrailingStops = on });
            host.TrailWorkingStops(product(), on, onAccount());
        };
        ToolTip.SetTip(_oco, Lang.T("OCO : les deux prochains ordres posés (DOM, graphique, heatmap) sont liés, le premier exécuté annule l'autre. Pour un breakout : un stop d'achat au-dessus, un stop de vente en dessous. Se décoche une fois la paire posée."));
        _oco.Click += (_, _) => host.SetTicket(_scope(),
            host.TicketOf(_scope()) with { Oco = _oco.IsChecked == true });

        // The button's own click action is empty; the attached flyout is what opens the menu.
        var menuButton = Ui.Btn("▾", Lang.T("Stop, objectif, stop suiveur et break-even ; compositions enregistrées"), () => { });
        menuButton.Name = "ticket-bracket-menu";
        // The fields are rebuilt on every opening, so they show the scope's current ticket and
        // preset list rather than the values present when the bar was built.
        _bracketMenu.Opening += (_, _) => _bracketMenu.Content = BracketFields();
        _bracketMenu.Content = BracketFields();
        menuButton.Flyout = _bracketMenu;

        // Fermer : la position de CE produit, puis les ordres du produit.
        var close = Ui.Btn(Lang.T("Fermer"), Lang.T("Ferme la position de ce produit et annule ses ordres"),
            () => host.FlattenProduct(product(), onAccount()));
        close.Name = "close-position";
        close.Background = Ui.Brush(CloseColor);
        close.Foreground = Brushes.White;
        close.Focusable = false;

        var bar = new WrapPanel { Orientation = Orientation.Horizontal };
        // Display order of the strip; each child gets a 4-pixel right gap, and the WrapPanel moves
        // children to a new line when the tab is narrow.
        foreach (Control child in new Control[]
        {
            Ui.Label(Lang.T("Qté"), Ui.Dim), _quantity, _buy, _sell, _bracket, menuButton, _trailing, _oco, _click,
            Ui.Btn(Lang.T("Annuler"), Lang.T("Annule les ordres de ce produit"),
                () => host.CancelProductOrders(product(), onAccount())), close, _reverse, _copy, _problem,
        })
        {
            child.Margin = new Thickness(0, 0, 4, 0);
            bar.Children.Add(child);
        }

        Child = bar;
        // The handler is tied to the visual tree: the host's event stops holding this bar once it
        // leaves, and attaching refreshes the controls at once.
        AttachedToVisualTree += (_, _) =>
        {
            host.TradingChanged += Refresh;
            Refresh();
        };
        DetachedFromVisualTree += (_, _) => host.TradingChanged -= Refresh;
    }

    /// <summary>
    /// A box without focus has either lost it, which already committed its text, or was last filled
    /// by Refresh, so only a focused box needs committing.
    /// </summary>
    private void CommitTyped()
    {
        if (_quantity.IsFocused) Commit();
    }

    /// <summary>
    /// Accepts 1 to 10000. For example "5" is stored, while "0", "abc" or "20000" put the box back
    /// to the ticket's stored quantity, written with invariant digits.
    /// </summary>
    private void Commit()
    {
        if (_syncing) return;
        if (int.TryParse(_quantity.Text, out int quantity) && quantity > 0 && quantity <= 10_000)
        {
            _host.SetTicket(_scope(), _host.TicketOf(_scope()) with { Quantity = quantity });
        }
        else _quantity.Text = _host.TicketOf(_scope()).Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Le menu du bouton bracket : cinq distances saisies en ticks (0 = pas de stop, pas
    /// d'objectif), l'explication du mélange « stop 0 + stop suiveur + break-even », puis les
    /// compositions enregistrées — choisie, active — reprennent les distances d'un coup.
    /// </summary>
    private Control BracketFields()
    {
        // Snapshot used only for the fields' starting values; Preview reads the host again each
        // time.
        var ticket = _host.TicketOf(_scope());
        var grid = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,60"), RowSpacing = 4, ColumnSpacing = 8 };
        int row = 0;
        // Each field's Commit is collected here so Save can push every edited box before saving.
        var commits = new List<Action>();
        // Sans stop ni break-even, le suiveur n'a rien à déplacer : l'avertissement le dit.
        var noStop = new TextBlock
        {
            Text = Lang.T("Sans stop ni break-even, le stop suiveur ne fait rien : indique une distance de stop, ou un break-even."),
            Foreground = Ui.Brush("#e0a030"), FontSize = 11, TextWrapping = TextWrapping.Wrap,
            MaxWidth = 260, Name = "bracket-no-stop",
        };
        // Le mélange des trois réglages surprend : avant le break-even le stop reste fixe,
        // puis il suit le prix.
        var stopWin = new TextBlock { Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap,
            MaxWidth = 260, Name = "bracket-stop-win" };

        // Shows the warning when the trailing stop has nothing to move. Example: stop 0, trail 8,
        // break-even 0 shows noStop and hides stopWin; stop 10, trail 8, break-even 12 shows
        // stopWin instead.
        void Preview()
        {
            var t = _host.TicketOf(_scope());
            noStop.IsVisible = t.StopTicks <= 0 && t.TrailTriggerTicks > 0 && t.BreakEvenTriggerTicks <= 0;
            stopWin.IsVisible = t.TrailTriggerTicks > 0 && (t.BreakEvenTriggerTicks > 0 || t.StopTicks > 0);
            // Distance kept after break-even: trigger minus offset, at least 1. Trigger 12 with
            // offset 2 gives 10; trigger 4 with offset 6 gives -2, raised to 1.
            int gap = Math.Max(1, t.BreakEvenTriggerTicks - t.BreakEvenOffsetTicks);
            // The text is set even while hidden, so it is already correct when a later commit
            // makes it visible.
            stopWin.Text = t.BreakEvenTriggerTicks > 0
                ? t.StopTicks > 0
                    ? Lang.T($"Stop Win : le stop reste à {t.StopTicks} ticks jusqu'au break-even ({t.BreakEvenTriggerTicks} ticks de gain), puis il suit le prix à {gap} ticks.")
                    : Lang.T($"Stop Win sans stop de départ : rien ne protège la position avant le break-even. À {t.BreakEvenTriggerTicks} ticks de gain, un stop est posé au break-even, puis il suit le prix à {gap} ticks.")
                : Lang.T($"Sans break-even : dès {t.TrailTriggerTicks} ticks de gain, le stop suit le prix à {t.StopTicks} ticks.");
        }

        // Adds one label and box row. Its local Commit works on that box's value and passes it
        // through the given setter into a copy of the scope's ticket.
        void Add(string label, int value, Func<TicketSettings, int, TicketSettings> set)
        {
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            var l = Ui.Label(label, Ui.Dim);
            Grid.SetRow(l, row);
            grid.Children.Add(l);
            var box = new TextBox { Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture) };
            Grid.SetRow(box, row);
            Grid.SetColumn(box, 1);
            grid.Children.Add(box);
            // Last accepted value: unchanged input skips SetTicket, and invalid input is put back
            // to this value.
            int current = value;
            void Commit()
            {
                // Unlike the quantity, 0 is accepted here and means the distance is off; the upper
                // bound is 10000.
                if (int.TryParse(box.Text, out int v) && v >= 0 && v <= 10_000)
                {
                    if (v != current)
                    {
                        current = v;
                        _host.SetTicket(_scope(), set(_host.TicketOf(_scope()), v));
                    }
                }
                else box.Text = current.ToString(System.Globalization.CultureInfo.InvariantCulture);
                // Runs on every commit, valid or not, so both hints follow the host's ticket.
                Preview();
            }
            // Only focus loss commits here; Enter has no handler, and Save flushes any box still
            // being edited.
            box.LostFocus += (_, _) => Commit();
            commits.Add(Commit);
            row++;
        }

        // These five calls set the fixed row order of the grid.
        Add(Lang.T("Stop (ticks)"), ticket.StopTicks, (t, v) => t with { StopTicks = v });
        Add(Lang.T("Objectif (ticks)"), ticket.TargetTicks, (t, v) => t with { TargetTicks = v });
        Add(Lang.T("Stop suiveur à partir de (ticks, 0 : non)"), ticket.TrailTriggerTicks, (t, v) => t with { TrailTriggerTicks = v });
        Add(Lang.T("Break-even à partir de (ticks, 0 : non)"), ticket.BreakEvenTriggerTicks, (t, v) => t with { BreakEvenTriggerTicks = v });
        Add(Lang.T("Break-even, décalage (ticks)"), ticket.BreakEvenOffsetTicks, (t, v) => t with { BreakEvenOffsetTicks = v });
        Preview();

        var panel = new StackPanel { Spacing = 6, Name = "bracket-menu" };
        panel.Children.Add(grid);
        panel.Children.Add(noStop);
        panel.Children.Add(stopWin);
        panel.Children.Add(new Border { Height = 1, Background = Ui.Border });
        panel.Children.Add(Ui.Label(Lang.T("Compositions enregistrées"), Ui.Dim));

        // The preset reported for this scope is drawn in the accent colour in the list below.
        var current = _host.CurrentBracketPresetOf(_scope());
        int shown = 0;
        foreach (var preset in _host.BracketPresets)
        {
            // The closures below capture the name, not the preset object.
            string name = preset.Name;
            var load = Ui.Btn($"{name}  ·  {preset.Summary}",
                Lang.T("Reprend ces distances dans le ticket et active le bracket"),
                () => { _host.ApplyBracketPreset(name, _scope()); Rebuild(); });
            // Control names use the preset's position in the list, counted by shown.
            load.Name = "bracket-preset-" + shown;
            load.HorizontalAlignment = HorizontalAlignment.Stretch;
            load.HorizontalContentAlignment = HorizontalAlignment.Left;
            if (preset == current) load.Foreground = Ui.Brush("@accent");
            var delete = Ui.Btn("✕", Lang.T("Supprimer cette composition"),
                () => { _host.DeleteBracketPreset(name); Rebuild(); });
            delete.Name = "bracket-preset-delete-" + shown; shown++;
            // The delete button is docked right and added first, so the load button fills the
            // remaining width.
            var row2 = new DockPanel();
            DockPanel.SetDock(delete, Dock.Right);
            row2.Children.Add(delete);
            row2.Children.Add(load);
            panel.Children.Add(row2);
        }
        // With no presets, a placeholder line stands in for the list.
        if (shown == 0) panel.Children.Add(Ui.Label(Lang.T("Aucune pour l'instant."), Ui.Dim));

        // Prefilled with the current preset's name, so saving without editing uses that same name;
        // at most 24 characters.
        var title = new TextBox { Watermark = Lang.T("Nom"), Width = 130, MaxLength = 24, Name = "bracket-preset-name",
            Text = current?.Name };
        title.KeyDown += (_, e) => { if (e.Key == Key.Enter) Save(); };
        var save = Ui.Btn(Lang.T("Enregistrer"), Lang.T("Enregistre les distances ci-dessus sous ce nom ; un nom déjà pris est remplacé"),
            Save);
        save.Name = "bracket-preset-save";
        panel.Children.Add(new StackPanel { Orientation = Orientation.Horizontal, Spacing = 4,
            Children = { title, save } });

        return panel;

        // Pushes every field first so distances typed but not yet committed are included. A null
        // name becomes "", and the menu is rebuilt only when SaveBracketPreset returns true.
        void Save()
        {
            // Les cases modifiées mais pas encore validées partent d'abord.
            foreach (var commit in commits) commit();
            if (_host.SaveBracketPreset(title.Text ?? "", _scope())) Rebuild();
        }
    }

    /// <summary>Retire puis repose le contenu : le flyout montre une composition devenue active.</summary>
    private void Rebuild() => _bracketMenu.Content = BracketFields();

    /// <summary>True while the product's account has an open position.</summary>
    public bool HasPosition { get; private set; }
    /// <summary>
    /// The scope's click-trading flag as of the last Refresh.
    /// </summary>
    public bool ClickTrading { get; private set; }

    /// <summary>The readout text and the colour of its point result, for the terminal's footer.</summary>
    public string PositionText => _position.Text ?? "";
    /// <summary>
    /// Green or red follows the open result; grey when flat.
    /// </summary>
    public IBrush? PositionBrush => _position.Foreground;

    /// <summary>Fires after each refresh, so an embedding window can echo the readout elsewhere.</summary>
    public Action? Refreshed { get; set; }

    /// <summary>
    /// Reads the trading state for the current product and account and the scope's ticket, then
    /// updates the flags, controls, copy note, readout and problem line in that order.
    /// </summary>
    public void Refresh()
    {
        ProductTrading t = _host.TradingFor(_product(), _onAccount());
        TicketSettings ticket = _host.TicketOf(_scope());
        // Any non-zero net quantity, long or short, counts as a position.
        HasPosition = t.Net != 0;
        ClickTrading = ticket.ClickTrading;

        // Set before any control write and cleared right after, so the writes below cannot trigger
        // a commit.
        _syncing = true;
        // The quantity is not set while the box has focus, or a value typed but not yet
        // committed would be wiped.
        if (!_quantity.IsFocused) _quantity.Text = ticket.Quantity.ToString(System.Globalization.CultureInfo.InvariantCulture);
        _bracket.IsChecked = ticket.Bracket;
        _click.IsChecked = ticket.ClickTrading;
        _trailing.IsChecked = ticket.TrailingStops;
        _oco.IsChecked = ticket.Oco;
        _syncing = false;
        // Leader with at least one follower shows the master note; an account listed as a follower
        // shows whose orders it receives; otherwise the note is empty and hidden.
        var copy = _host.Copy;
        _copy.Text = copy.Leader == t.Account && copy.Followers.Count > 0 ? Lang.T("Copie : compte maître, ordres répliqués")
            : copy.Leader is not null && copy.Followers.Any(f => f.Account == t.Account) ? Lang.T($"Copie : reçoit aussi les ordres de {_host.AccountLabel(copy.Leader)}")
            : "";
        _copy.IsVisible = _copy.Text.Length > 0;

        // The net uses a signed format: 2 shows "+2" and -3 shows "-3". The average price uses the
        // symbol's formatter when Symbol is set, and the generic one otherwise.
        _position.Text = t.Net != 0
            ? $"{t.Net:+0;-0} @ {(t.Symbol is { } sc ? Format.PriceOf(sc, t.AvgPrice) : Format.Price(t.AvgPrice, 0.01))}  {Money(t.OpenPnl)}"
            : Lang.T("Flat");
        // A zero open result counts as a gain and shows green.
        _position.Foreground = t.Net != 0 ? (t.OpenPnl >= 0 ? Ui.Brush("#26a69a") : Ui.Brush("#ef5350")) : Ui.Dim;

        _problem.Text = t.Problem ?? "";
        _problem.IsVisible = t.Problem is not null;
        // Only buy and sell are disabled while a problem is reported; Cancel, Close and Reverse
        // stay enabled.
        _buy.IsEnabled = _sell.IsEnabled = t.Problem is null;

        // Raised after every control is updated, so listeners read the final text and brush.
        Refreshed?.Invoke();
    }

    /// <summary>
    /// A missing value shows an em dash; otherwise the number is formatted by Ui.Money.
    /// </summary>
    internal static string Money(double? value) => value is not { } number ? "—" : Ui.Money(number);
}
