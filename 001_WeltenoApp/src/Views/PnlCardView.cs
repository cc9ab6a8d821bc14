/*
 * Shows a card with one trading session's net result for a chosen account, rendered to PNG by
 * PnlCardRenderer and displayed as a bitmap; Save and Copy render the same card again at scale 2.
 * Attaching to the tree subscribes to host events, seeds the preferred account, rebuilds the
 * account lists and redraws. Journal and status events pass through a 300 ms debounce timer before
 * Redraw, while the navigation buttons redraw at once. Redraw starts with RefreshScopes, which
 * uses _syncing so its own selection and checkbox updates don't fire the user-change handlers. A
 * ThemeWatcher child redraws when the palette key no longer matches the one captured at the last
 * render.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;
using Welteno.App.Rendering;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Welteno.App.Views;

/// <summary>
/// La carte de la séance, vue dans l'app avant de la partager : même rendu que l'image
/// téléchargée, compte affiché et séance choisis ici.
/// </summary>
public sealed class PnlCardView : Border
{
    private readonly HostController _host;

    private readonly ComboBox _scope;
    private readonly Button _accounts;
    private readonly StackPanel _shownList;
    private readonly TextBlock _day;
    private readonly Image _preview;
    private readonly TextBlock _status;
    private readonly Button _next;
    private readonly DispatcherTimer _debounce;

    /// <summary>
    /// Session date on display; it starts at DailyCard.Today() and the navigation buttons move it.
    /// </summary>
    private DateOnly _shown;
    /// <summary>
    /// True while RefreshScopes sets the combo and checkbox states, so the SelectionChanged and
    /// IsCheckedChanged handlers ignore these programmatic changes.
    /// </summary>
    private bool _syncing;
    /// <summary>
    /// Stays true until the user picks an account in the combo; while true, each attach re-seeds
    /// _default with the host's last traded account.
    /// </summary>
    private bool _auto = true;
    /// <summary>
    /// One-shot preferred account id, read and cleared by the next RefreshScopes.
    /// </summary>
    private string? _default;
    /// <summary>
    /// Scale-1 PNG bytes decoded into the preview image.
    /// </summary>
    private byte[]? _png;
    private DailyCard? _card;
    /// <summary>Palette avec laquelle la carte affichée a été rendue : un changement de
    /// thème la rend caduque (la carte partageable doit suivre l'app).</summary>
    private string _paletteKey = "";

    /// <summary>
    /// Joins four palette values into one string, so a change to any of them gives a different key
    /// than the stored _paletteKey.
    /// </summary>
    private static string PaletteKey() =>
        $"{Palette.Bg}|{Palette.Panel}|{Palette.AccentFill}|{Palette.Text}";

    public PnlCardView(HostController host)
    {
        _host = host;
        Background = Ui.Bar;
        BorderBrush = Ui.Border;
        BorderThickness = new Thickness(1);
        CornerRadius = new CornerRadius(16);
        Padding = new Thickness(22, 18);

        _scope = new ComboBox { MinWidth = 220, Name = "pnl-card-scope" };
        _accounts = new Button { Content = $"{Lang.T("Comptes affichés")}  ▾", Name = "pnl-card-shown" };
        ToolTip.SetTip(_accounts, Lang.T(
            "Coche les comptes réels à montrer sur la carte : un compte décoché sort du total et de la liste"));
        _shownList = new StackPanel { Spacing = 4, MinWidth = 220 };
        _accounts.Flyout = new Flyout { Placement = PlacementMode.BottomEdgeAlignedLeft, Content = _shownList };
        _day = new TextBlock
        {
            FontSize = 13, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text,
            VerticalAlignment = VerticalAlignment.Center, MinWidth = 190, TextAlignment = TextAlignment.Center,
        };
        _preview = new Image
        {
            Name = "pnl-card-preview", Stretch = Avalonia.Media.Stretch.Uniform,
            MaxWidth = 720, HorizontalAlignment = HorizontalAlignment.Left,
        };
        _status = new TextBlock { FontSize = 12, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap };
        // Schedule restarts this timer, so a burst of events collapses into a single Redraw 300 ms
        // after the last one.
        _debounce = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(300) };
        _shown = DailyCard.Today();

        var title = new TextBlock
        {
            Text = Lang.T("Ta séance en une carte"), FontFamily = Ui.Display,
            FontSize = 20, FontWeight = FontWeight.Bold, Foreground = Ui.Text,
        };
        var hint = new TextBlock
        {
            Text = Lang.T(
                "Le résultat net de la séance, le nombre de trades et la courbe, en une image à partager. Elle est enregistrée telle que tu la vois."),
            FontSize = 12, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap,
        };

        var prev = Ui.Btn("◀", Lang.T("Séance précédente"), () => Show(DailyCard.PreviousSession(_shown)));
        prev.Name = "pnl-card-previous";
        _next = Ui.Btn("▶", Lang.T("Séance suivante"), () => Show(DailyCard.NextSession(_shown)));
        _next.Name = "pnl-card-next";
        var today = Ui.Btn(Lang.T("Aujourd'hui"), Lang.T("Revenir à la séance en cours"), () => Show(DailyCard.Today()));
        today.Name = "pnl-card-today";

        var save = Ui.Btn(Lang.T("Télécharger…"), Lang.T("Enregistre la carte en PNG où tu veux"), () => _ = SaveAsync());
        save.Name = "pnl-card-save";
        save.Background = Ui.Brush("@accent");
        save.Foreground = Ui.Brush("@onAccent");
        var copy = Ui.Btn(Lang.T("Copier"),
            Lang.T("Met la carte dans le presse-papiers, à coller dans Discord ou un mail"), () => _ = CopyAsync());
        copy.Name = "pnl-card-copy";

        var top = new WrapPanel { Orientation = Orientation.Horizontal, Margin = new Thickness(0, 10, 0, 12) };
        _scope.SelectionChanged += (_, _) =>
        {
            // Only a change made by the user ends auto mode, so later attaches stop overriding the
            // chosen account.
            if (!_syncing) { _auto = false; Schedule(); }
        };
        // Stopping inside Tick makes the timer fire once per Schedule.
        _debounce.Tick += (_, _) => { _debounce.Stop(); Redraw(); };
        top.Children.Add(Ui.Row(Ui.Label(Lang.T("Compte"), Ui.Dim, 11, FontWeight.Normal), _scope, _accounts));
        var nav = Ui.Row(prev, _day, _next, today);
        nav.Margin = new Thickness(18, 0, 0, 0);
        top.Children.Add(nav);
        var actions = Ui.Row(save, copy);
        actions.Margin = new Thickness(18, 0, 0, 0);
        top.Children.Add(actions);

        var stack = new StackPanel { Spacing = 4 };
        stack.Children.Add(title);
        stack.Children.Add(hint);
        stack.Children.Add(top);
        stack.Children.Add(_preview);
        stack.Children.Add(_status);
        // Observateur invisible dans l'arbre : relance le rendu quand la palette a changé
        // depuis la carte affichée.
        stack.Children.Add(new ThemeWatcher(this) { Height = 1, IsHitTestVisible = false });
        Child = stack;

        // Handlers added here are removed on detach, so a view taken out of the tree stops
        // reacting to host events; a re-attach subscribes again and redraws.
        AttachedToVisualTree += (_, _) =>
        {
            host.JournalChanged += Schedule;
            host.StatusChanged += OnStatus;
            if (_auto) _default = host.LastTradedAccount();
            RefreshScopes();
            Redraw();
        };
        DetachedFromVisualTree += (_, _) =>
        {
            host.JournalChanged -= Schedule;
            host.StatusChanged -= OnStatus;
            _debounce.Stop();
        };
    }

    // ── Observateur de thème ───────────────────────────────────────────────
    /// <summary>
    /// Invisible dans l'arbre, il vérifie à chaque rendu si la palette a changé depuis
    /// la carte affichée et, si oui, relance le rendu sur le thread UI.
    /// </summary>
    private sealed class ThemeWatcher : Control
    {
        private readonly PnlCardView _owner;
        public ThemeWatcher(PnlCardView owner) => _owner = owner;

        /// <summary>
        /// Posting at Background priority moves Redraw out of the render pass; Redraw stores the
        /// new key, so later renders stop posting once it matches.
        /// </summary>
        public override void Render(DrawingContext context)
        {
            if (_owner._card is not null && PnlCardView.PaletteKey() != _owner._paletteKey)
                Dispatcher.UIThread.Post(_owner.Redraw, DispatcherPriority.Background);
        }
    }

    /// <summary>Compte affiché sur la carte.</summary>
    public string Scope => (_scope.SelectedItem as CardScope)?.Id ?? "SIM-ACCOUNT";
    public DateOnly Day => _shown;
    public DailyCard? Card => _card;

    private void OnStatus(AppStatus _) => Schedule();

    private void Schedule()
    {
        _debounce.Stop();
        _debounce.Start();
    }

    /// <summary>
    /// Navigation skips the debounce and redraws at once.
    /// </summary>
    private void Show(DateOnly day)
    {
        _shown = day;
        Redraw();
    }

    /// <summary>Recharge les comptes proposés et la liste des comptes réels affichés
    /// sur la carte.</summary>
    private void RefreshScopes()
    {
        var all = _host.CardScopes();
        var hidden = _host.CardHidden();
        // Real accounts are the non-demo scopes other than "global"; they alone get a checkbox.
        var real = all.Where(s => !s.Demo && s.Id != "global").ToList();
        // Demo scopes always stay, a real scope stays unless hidden, and "global" stays while one
        // real account is visible: with real A and B and A hidden, the list keeps the demos,
        // global and B; with both hidden, global goes too.
        var scopes = all.Where(s =>
            s.Demo
            || (s.Id == "global"
                ? real.Any(r => !hidden.Contains(r.Id))
                : !hidden.Contains(s.Id))).ToList();
        var last = _default;
        // Prefers _default if it is still offered, otherwise keeps the current selection through
        // Scope.
        var chosen = last is not null && scopes.Any(x => x.Id == last) ? last : Scope;
        _default = null;
        _syncing = true;
        // Visible dès qu'il y a un compte réel : sans ce bouton, un compte décoché n'aurait
        // aucun chemin de retour dans l'app.
        _accounts.IsVisible = real.Count > 0;
        // With three real accounts and one hidden, the label reads "2 sur 3"; with none hidden it
        // shows the plain title.
        _accounts.Content = $"{(real.Any(r => hidden.Contains(r.Id))
            ? Lang.T($"Comptes affichés : {real.Count(r => !hidden.Contains(r.Id))} sur {real.Count}")
            : Lang.T("Comptes affichés"))}  ▾";
        // Ne reconstruit la liste que si elle a réellement changé : RefreshScopes est
        // relancé à chaque rendu.
        var rows = _shownList.Children.OfType<CheckBox>().ToList();
        // Each checkbox is keyed by its Tag id and label, matched in order against the real
        // accounts.
        var signature = rows.Select(b => (string)b.Tag! + "|" + b.Content).ToList();
        var expected = real.Select(r => r.Id + "|" + r.Label).ToList();
        if (!signature.SequenceEqual(expected))
        {
            _shownList.Children.Clear();
            foreach (var account in real)
            {
                var box = new CheckBox { Content = account.Label, Tag = account.Id, Name = "pnl-card-shown-" + account.Id };
                box.IsCheckedChanged += (_, _) =>
                {
                    // Programmatic IsChecked updates below run under _syncing and must not write
                    // back to the host.
                    if (_syncing) return;
                    _host.SetCardShown(account.Id, box.IsChecked == true);
                    Redraw();
                };
                _shownList.Children.Add(box);
            }
        }
        // Checked states are reapplied on every call, even when the rows are kept, so they follow
        // the host's hidden set.
        foreach (var box in _shownList.Children.OfType<CheckBox>())
            box.IsChecked = !hidden.Contains((string)box.Tag!);
        _scope.ItemsSource = scopes;
        // If the chosen id is no longer offered, the first remaining scope is selected.
        _scope.SelectedItem = scopes.FirstOrDefault(s => s.Id == chosen) ?? scopes[0];
        _syncing = false;
    }

    private void Redraw()
    {
        RefreshScopes();
        // The card is fetched after RefreshScopes so Scope reflects the filtered selection.
        _card = _host.DailyCard(Scope, _shown);
        // The key is captured with the render, so ThemeWatcher compares against the palette this
        // card was drawn with.
        _paletteKey = PaletteKey();
        _png = PnlCardRenderer.RenderPng(_card, 1);
        using var stream = new MemoryStream(_png);
        _preview.Source = new Bitmap(stream);
        _day.Text = _shown == DailyCard.Today() ? Lang.T("Séance en cours") : FrenchDates.Long(_shown);
        // The next-session button is enabled only while the shown day is before today.
        _next.IsEnabled = _shown < DailyCard.Today();
        // A session with zero closed trades still renders a card, with this note under it.
        _status.Text = _card.Trades == 0
            ? Lang.T("Aucun trade clos sur cette séance pour ce compte.")
            : "";
    }

    /// <summary>
    /// Builds the name from the session date in year-month-day form and the selected label passed
    /// through CardFiles.Safe, or "carte" without a selection.
    /// </summary>
    private string FileName() =>
        $"squirrelx-pnl-{_shown:yyyy-MM-dd}-{CardFiles.Safe((_scope.SelectedItem as CardScope)?.Label ?? "carte")}";

    /// <summary>
    /// Builds a card with Redraw if none exists, then renders a fresh scale-2 PNG rather than
    /// reusing the preview bytes.
    /// </summary>
    private async Task SaveAsync()
    {
        if (_card is null) Redraw();
        var png = PnlCardRenderer.RenderPng(_card!, 2);
        try
        {
            var path = await CardFiles.SavePngAsync(this, FileName(), png);
            // A null path means the save dialog was cancelled.
            _status.Text = path is null
                ? Lang.T("Enregistrement annulé.")
                : Lang.T("Carte enregistrée :") + " " + path;
        }
        catch (Exception ex) when (ex is IOException or System.UnauthorizedAccessException)
        {
            // Only I/O and access errors are caught here and shown in the status line.
            _status.Text = Lang.T("Impossible d'enregistrer la carte :") + " " + ex.Message;
        }
    }

    private async Task CopyAsync()
    {
        if (_card is null) Redraw();
        var png = PnlCardRenderer.RenderPng(_card!, 2);
        try
        {
            // A null result is reported as the clipboard being unavailable; otherwise the message
            // names the file the PNG was also kept in.
            var file = await CardFiles.CopyPngAsync(this, FileName(), png);
            _status.Text = file is null
                ? Lang.T("Presse-papiers indisponible.")
                : Lang.T($"Carte copiée dans le presse-papiers (et gardée dans {file}).");
        }
        catch (Exception ex) when (ex is IOException or System.UnauthorizedAccessException
                                         or PlatformNotSupportedException or NotSupportedException)
        {
            // Besides I/O and access errors, unsupported-platform and unsupported-operation errors
            // are also caught and shown.
            _status.Text = Lang.T("Impossible de copier la carte :") + " " + ex.Message;
        }
    }
}
