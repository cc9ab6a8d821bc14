/*
 * Builds the landing screen in code: a hero column with titles, action buttons and Academy and
 * journal links, a column of connection cards, then accounts and a PnL card, drawn over a heat
 * backdrop with notices floating on top. The host's status drives Refresh, which rebuilds the
 * badge, the buttons and the cards only when a key built from that status changes. The view
 * subscribes to status changes while attached and unsubscribes on detach. Arrange switches the
 * main grid between two columns and a stacked layout as its width changes. Clicks either call host
 * methods or raise EnterRequested.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Welteno.Host;
using Panel = Avalonia.Controls.Panel;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>Landing : the entry point until a market feed is connected.</summary>
public sealed class HomeView : Border
{
    // Outline geometry (24x24 viewBox).
    private const string Bolt = "M13 2L4 14h7l-1 8 9-12h-7z";
    /// <summary>
    /// Like Bolt, each of these is parsed by Icon into a stroked path on a 24x24 canvas.
    /// </summary>
    private const string Play = "M12 3a9 9 0 1 0 0 18a9 9 0 1 0 0-18z M10 8l6 4-6 4z";
    private const string Pulse = "M3 12h4l3-8 4 16 3-8h4";
    private const string Rewind = "M4 5v5h5 M4.6 14a8 8 0 1 0 1.6-7.2L4 10 M10.5 9.5l4.5 2.5-4.5 2.5z";

    /// <summary>
    /// Source of status and connection state, and the target of every connect, disconnect and open
    /// action on this screen.
    /// </summary>
    private readonly HostController _host;
    /// <summary>
    /// Both panels are cleared and refilled by each Refresh that gets past the key check.
    /// </summary>
    private readonly StackPanel _cards, _actions;
    private readonly Border _badge;
    private readonly TextBlock _badgeText;
    private readonly Grid _main;
    /// <summary>
    /// Last layout applied by Arrange. It starts false, which matches the first call
    /// Arrange(false).
    /// </summary>
    private bool _narrow;
    /// <summary>
    /// Key of the last rendered status. It starts null and the built key is never null, so the
    /// first Refresh always renders.
    /// </summary>
    private string _shown;

    /// <summary>
    /// Raised by the enter button, after a demo launch, and by the replay card while a replay is
    /// running.
    /// </summary>
    public event System.Action EnterRequested;

    private void LaunchDemo()
    {
        // ConnectDemo runs before EnterRequested, so handlers of the event run after the demo
        // connect call has returned.
        _host.ConnectDemo("accueil, carte Compte démo");
        EnterRequested?.Invoke();
    }

    public HomeView(HostController host)
    {
        _host = host;
        Background = Ui.Brush("#0e1116");

        _cards = new StackPanel { Spacing = 12, VerticalAlignment = VerticalAlignment.Center };
        _actions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
        _badge = new Border { CornerRadius = new CornerRadius(999), Padding = new Thickness(12, 5), HorizontalAlignment = HorizontalAlignment.Left };
        _badgeText = new TextBlock { FontSize = 13, FontWeight = FontWeight.SemiBold };
        // Holds exactly two children, the hero and the cards. Arrange addresses them by index.
        _main = new Grid { ColumnSpacing = 56, RowSpacing = 28 };
        _badge.Child = _badgeText;

        var hero = new StackPanel { Spacing = 14, VerticalAlignment = VerticalAlignment.Center };
        hero.Children.Add(_badge);
        // Negative spacing pulls the two title lines closer together.
        var titles = new StackPanel { Spacing = -4 };
        titles.Children.Add(Title(Lang.T("Lis le flux."), "#c9d1dc"));
        titles.Children.Add(Title(Lang.T("Saisis l'instant."), "@accent"));
        hero.Children.Add(titles);
        hero.Children.Add(new TextBlock
        {
            Text = Lang.T("Carnet d'ordres, heatmap et exécution au clic, dans une seule fenêtre rapide. Branche ton compte et c'est parti."),
            FontSize = 17, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap,
            MaxWidth = 520, HorizontalAlignment = HorizontalAlignment.Left, Margin = new Thickness(0, 4, 0, 10)
        });
        hero.Children.Add(_actions);
        hero.Children.Add(new TextBlock { Text = Lang.T("Les comptes réels sont verrouillés par défaut : tu les débloques toi-même."), FontSize = 12, Foreground = Ui.Dim, Margin = new Thickness(0, 6, 0, 0) });
        hero.Children.Add(AcademyLink(host));
        hero.Children.Add(JournalLink(host));

        // Title block: logo + Squirrel X.
        var logo = new Image { Width = 42, Height = 42, Source = new Bitmap(AssetLoader.Open(new System.Uri("avares://SquirrelX/Assets/Icon/icon-256.png"))) };
        var word = new StackPanel { Orientation = Orientation.Horizontal, VerticalAlignment = VerticalAlignment.Center };
        word.Children.Add(new TextBlock { Text = "Squirrel ", FontFamily = Ui.Display, FontSize = 26, FontWeight = FontWeight.ExtraBold, Foreground = Ui.Text });
        word.Children.Add(new TextBlock { Text = "X", FontFamily = Ui.Display, FontSize = 26, FontWeight = FontWeight.ExtraBold, Foreground = Ui.Accent });
        // Demo build marker, beside the X.
        word.Children.Add(new TextBlock { Text = AppInfo.IsDemo ? "  " + Lang.T("Version de démonstration") : "", FontSize = 15, FontWeight = FontWeight.SemiBold, Foreground = Ui.Brush("#f0b429"), VerticalAlignment = VerticalAlignment.Center, IsVisible = AppInfo.IsDemo });

        var banner = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
        banner.Children.Add(logo);
        banner.Children.Add(word);

        var accounts = new Border
        {
            Background = Ui.Bar, BorderBrush = Ui.Border, BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(16), ClipToBounds = true,
            Child = new AccountsView(host)
        };

        // Order matters: Arrange treats Children[0] as the hero and Children[1] as the cards.
        _main.Children.Add(hero);
        _main.Children.Add(_cards);
        // ZIndex 10 and top alignment keep the notices above the scrolling page in the shared
        // Panel.
        var notices = new NoticesView(host, true) { Name = "home-notices", CornerRadius = new CornerRadius(14), Padding = new Thickness(16, 12), MaxWidth = 640, Margin = new Thickness(24, 28), HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Top, BorderThickness = new Thickness(1), BoxShadow = BoxShadows.Parse("0 12 32 0 #a0000000"), ZIndex = 10 };
        var col = new StackPanel { Spacing = 30 };
        col.Children.Add(banner);
        col.Children.Add(_main);
        col.Children.Add(accounts);
        col.Children.Add(new PnlCardView(host) { Name = "home-pnl-card" });

        var page = new ScrollViewer
        {
            Content = new Border { MaxWidth = 1280, Margin = new Thickness(40, 28), Child = col, HorizontalAlignment = HorizontalAlignment.Center }
        };
        // Notices float over the page instead of pushing the hero down.
        Child = new Panel { Children = { new HeatBackdrop(), page, notices } };

        // Below 900 px the grid stacks. Arrange returns early when the mode is unchanged, so
        // repeated size events cost nothing.
        _main.SizeChanged += (_, _) => Arrange(_main.Bounds.Width < 900);
        // The grid has no columns yet, so this call passes Arrange's guard and builds the
        // two-column layout.
        Arrange(false);

        // The host's event would otherwise keep a reference to this view after it leaves the tree.
        // Refreshing on attach picks up changes made while detached.
        AttachedToVisualTree += (_, _) => { host.StatusChanged += OnStatus; Refresh(host.Status); };
        DetachedFromVisualTree += (_, _) => host.StatusChanged -= OnStatus;
        // Fills the badge and cards right away, before the view is first attached.
        Refresh(host.Status);
    }

    private void OnStatus(AppStatus s) => Refresh(s);

    private void Arrange(bool narrow)
    {
        // Rebuilds only when the mode flips, or when no columns exist yet on the first call.
        if (narrow == _narrow && _main.ColumnDefinitions.Count > 0) return;
        _narrow = narrow;
        _main.ColumnDefinitions.Clear();
        _main.RowDefinitions.Clear();
        // Narrow layout: one star column and two auto rows, with the hero above the cards.
        if (narrow)
        {
            _main.ColumnDefinitions.Add(new ColumnDefinition(1, GridUnitType.Star));
            _main.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            _main.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            Grid.SetRow(_main.Children[0], 0); Grid.SetColumn(_main.Children[0], 0);
            Grid.SetRow(_main.Children[1], 1); Grid.SetColumn(_main.Children[1], 0);
        }
        else
        {
            // Hero takes the wider column, the connection options fill the rest beside it.
            _main.ColumnDefinitions.Add(new ColumnDefinition(1.15, GridUnitType.Star));
            // With 1.15* against 1*, a 1000 px grid minus 56 px spacing leaves 944 px: about 505
            // for the hero and 439 for the cards. The cards column never exceeds 520.
            _main.ColumnDefinitions.Add(new ColumnDefinition(1, GridUnitType.Star) { MaxWidth = 520 });
            _main.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            Grid.SetRow(_main.Children[0], 0); Grid.SetColumn(_main.Children[0], 0);
            Grid.SetRow(_main.Children[1], 0); Grid.SetColumn(_main.Children[1], 1);
        }
    }

    private void Refresh(AppStatus s)
    {
        // A null status counts as neither live nor demo, which shows "Hors connexion". The empty
        // contract array keeps the Length checks below from failing. A live session that is
        // Disconnected, Stopped or Failed is not connected, as in the toolbar.
        var live = s?.Mode == "live" && s.State is not ("Disconnected" or "Stopped" or "Failed");
        // Demo depends only on Mode, so a live session never counts as demo.
        var demo = s?.Mode == "demo";
        // The DxFeed check runs on every status before reachability is read. A null result later
        // shows the "Régler" action.
        _host.CheckDxFeed();
        var reach = _host.DxFeedReachable;
        var systems = s?.Contracts ?? System.Array.Empty<string>();

        var file = s?.Replay?.File;
        // With contracts A, B, C, D and E this gives "A · B · C +2" plus two spaces before the
        // status text. With no contracts it is empty.
        var sysTxt = systems.Length == 0 ? "" : string.Join(" · ", systems.Take(3)) + (systems.Length > 3 ? $" +{systems.Length - 3}" : "") + "  ";
        // The key joins the values that the badge and most of the cards depend on. An equal key
        // skips the rebuild, so unchanged statuses do not recreate the buttons.
        string key = $"{live}|{demo}|{s?.System}|{_host.DemoOnDxFeed}|{reach}|{file}|{sysTxt}";
        if (key == _shown) return;
        _shown = key;

        // Precedence: an active replay file wins, then the not-live cases (demo on DxFeed,
        // simulated demo, offline), then live. In the live branch s is non-null because live needs
        // a non-null s.
        var status = file != null ? Lang.T($"Replay · {file}")
            : !live ? (demo ? (_host.DemoOnDxFeed ? Lang.T("Démo · prix DxFeed différés") : Lang.T("Démo · flux simulé")) : Lang.T("Hors connexion"))
            : Lang.T($"Welteno connecté · marché reçu par {s.System}");
        _badgeText.Text = "● " + sysTxt + status;
        // The tooltip exists only while live. Passing null removes it in the other states.
        ToolTip.SetTip(_badge, live ? Lang.T("Le marché arrive par la connexion Welteno de ce système. Cela ne dit rien de l'état de ses comptes : un compte cramé ou fermé peut encore porter le marché tant que son identifiant se connecte.") : null);
        // One colour pair per case: replay, live, and everything else. The background below uses
        // the same choice.
        _badgeText.Foreground = Ui.Brush(file != null ? "#d9ccff" : (live ? "#26a69a" : "#f0b429"));
        _badge.Background = Ui.Brush(file != null ? "#2a1f4d" : (live ? "#16322f" : "#33291a"));

        // Buttons are recreated so their labels and click handlers capture this Refresh's live
        // value.
        _actions.Children.Clear();
        var enter = new Button
        {
            Content = Lang.T("Entrer dans la plateforme"), FontSize = 15, FontWeight = FontWeight.SemiBold,
            Padding = new Thickness(24, 10), MinHeight = 46, CornerRadius = new CornerRadius(12),
            Background = Ui.Brush("@accent"), Foreground = Ui.Brush("@onAccent")
        };
        enter.Click += (_, _) => EnterRequested?.Invoke();
        _actions.Children.Add(enter);

        var welteno = new Button
        {
            Content = live ? Lang.T("Déconnecter") : Lang.T("Connexion Welteno…"), FontSize = 15, FontWeight = FontWeight.SemiBold,
            Padding = new Thickness(22, 10), MinHeight = 46, CornerRadius = new CornerRadius(12),
            Background = Brushes.Transparent, BorderBrush = Ui.Brush("@second"), BorderThickness = new Thickness(2)
        };
        ToolTip.SetTip(welteno, Lang.T("Le compte démo utilisera aussi ce flux pour ses prix"));
        // Uses the live value captured at build time. A status change triggers a new Refresh that
        // replaces this button before its state can go stale.
        welteno.Click += (_, _) => { if (live) _host.Disconnect(); else _host.ConnectLive(); };
        _actions.Children.Add(welteno);

        _cards.Children.Clear();
        _cards.Children.Add(new TextBlock { Text = Lang.T("Tes connexions"), FontFamily = Ui.Display, FontSize = 16, FontWeight = FontWeight.Bold, Foreground = Ui.Dim });
        // A QUAREVIA session is not counted as a Welteno connection. While live over QUAREVIA, the Welteno
        // card offers to connect rather than add a connection.
        _cards.Children.Add(Card(Bolt, "@accent", "@onAccent", "Welteno", live && !_host.OnQuarevia ? Lang.T("Connecté : flux réel, ordres, historique") : Lang.T("Flux réel, ordres, historique"), WeltenoAction(live && !_host.OnQuarevia), "#4aa3ff",
            () => { if (live && !_host.OnQuarevia) _host.AddConnection(); else _host.ConnectLive(); }));
        // Shown only when QUAREVIA access is enabled and this is not the demo build.
        if (QuareviaAccess.Enabled && !AppInfo.IsDemo)
        {
            // Clicking while already on QUAREVIA does nothing.
            var quarevia = Card(Bolt, "#f59e0b", "#10131a", "QUAREVIA", _host.OnQuarevia ? Lang.T("Connecté : marché, historique, ordres (essai)") : Lang.T("Version d'essai : marché, historique, ordres"), _host.OnQuarevia ? Lang.T("Connecté ✅") : Lang.T("Connecter"), "#f59e0b", () => { if (!_host.OnQuarevia) _host.ConnectQuarevia(); });
            quarevia.Name = "home-quarevia";
            _cards.Children.Add(quarevia);
        }
        // The demo card is added in every state and every build. Only its detail text depends on
        // whether the demo uses DxFeed.
        _cards.Children.Add(Card(Play, "@second", "#0e1116", Lang.T("Compte démo"), _host.DemoOnDxFeed ? Lang.T("Prix DxFeed différés, zéro risque") : Lang.T("Zéro risque, sans identifiant"), Lang.T("Lancer"), "#c9d1dc", LaunchDemo));
        // Not in the demo build.
        if (!AppInfo.IsDemo)
        {
            var replay = Card(Rewind, "#8b5cf6", "#ffffff", Lang.T("Replay"), file == null ? Lang.T("Retrade une séance passée, à ta vitesse, sans risque") : Lang.T($"En cours : {file}"),
                file != null ? Lang.T("Reprendre") : Lang.T("Ouvrir"), "#b79cff", () => { if (_host.Replaying) EnterRequested?.Invoke(); else _host.OpenReplay(); });
            replay.Name = "home-replay";
            _cards.Children.Add(replay);
        }
        // Not in the demo build.
        if (!AppInfo.IsDemo) _cards.Children.Add(Card(Pulse, "@buy", "@onBuy", Lang.T("Source DxFeed"), Lang.T("Complément et repli de Welteno"), reach == null ? Lang.T("Régler") : reach.Value ? Lang.T("Connecté ✅") : Lang.T("Inaccessible"), reach == false ? "#f0b429" : "#26a69a", OpenSources));
    }

    /// <summary>
    /// Shared label for the Welteno action. "Ajouter" adds a further connection once live;
    /// otherwise the label reads "Connecter".
    /// </summary>
    public static string WeltenoAction(bool live) => live ? Lang.T("Ajouter") : Lang.T("Connecter");

    private void OpenSources()
    {
        // A new sources window is opened on each click.
        var w = new TickSourcesWindow(_host);
        // When the window closes, reachability is re-checked with true, so later Refresh calls
        // read a value taken after any settings change.
        w.Closed += (_, _) => _host.CheckDxFeed(true);
        // The window is owned by the one hosting this view when there is one. Otherwise it opens
        // unowned.
        if (TopLevel.GetTopLevel(this) is Window owner) w.Show(owner); else w.Show();
    }

    /// <summary>Prominent entry to the Academy.</summary>
    private static Button AcademyLink(HostController host)
    {
        // Text stacked on the left with an arrow glyph to its right, all inside one bordered
        // button that opens the Academy through the host.
        var lay = new StackPanel { Spacing = 3 };
        lay.Children.Add(new TextBlock { Text = Lang.T("Nouveau ? Passe par l'Académie"), FontFamily = Ui.Display, FontSize = 18, FontWeight = FontWeight.Bold, Foreground = Ui.Accent });
        lay.Children.Add(new TextBlock { Text = Lang.T("Des cours guidés sur la plateforme, l'order flow, le DOM et la heatmap, à suivre sur le compte démo sans aucun risque."), FontSize = 13, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap, MaxWidth = 430 });
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 18 };
        row.Children.Add(lay);
        row.Children.Add(new TextBlock { Text = "→", FontSize = 30, FontWeight = FontWeight.Bold, Foreground = Ui.Accent, VerticalAlignment = VerticalAlignment.Center });
        var b = new Button
        {
            Name = "home-academy",
            Padding = new Thickness(18, 14), Margin = new Thickness(0, 14, 0, 0), HorizontalAlignment = HorizontalAlignment.Left,
            Background = Ui.Bar, BorderBrush = Ui.Accent, BorderThickness = new Thickness(2), CornerRadius = new CornerRadius(14),
            Content = row
        };
        b.Cursor = new Avalonia.Input.Cursor(Avalonia.Input.StandardCursorType.Hand);
        b.Click += (_, _) => host.OpenAcademy();
        return b;
    }

    private static Button JournalLink(HostController host)
    {
        var lay = new StackPanel { Spacing = 3 };
        lay.Children.Add(new TextBlock { Text = Lang.T("Ton journal de trading"), FontFamily = Ui.Display, FontSize = 18, FontWeight = FontWeight.Bold, Foreground = Ui.Brush("@second") });
        lay.Children.Add(new TextBlock { Text = Lang.T("Statistiques, calendrier de PNL, notes par trade et suivi de tes comptes, challenge ou financé. Dans sa fenêtre, à docker si tu veux."), FontSize = 13, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap, MaxWidth = 430 });
        var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 18 };
        row.Children.Add(lay);
        row.Children.Add(new TextBlock { Text = "→", FontSize = 30, FontWeight = FontWeight.Bold, Foreground = Ui.Brush("@second"), VerticalAlignment = VerticalAlignment.Center });
        var b = new Button
        {
            Name = "home-journal",
            Padding = new Thickness(18, 14), Margin = new Thickness(0, 10, 0, 0), HorizontalAlignment = HorizontalAlignment.Left,
            Background = Ui.Bar, BorderBrush = Ui.Brush("@second"), BorderThickness = new Thickness(2), CornerRadius = new CornerRadius(14),
            Content = row
        };
        b.Cursor = new Avalonia.Input.Cursor(Avalonia.Input.StandardCursorType.Hand);
        b.Click += (_, _) => host.OpenJournal();
        return b;
    }

    /// <summary>
    /// The large display headline used for both title lines. LineHeight 60 on a 58 font, plus
    /// negative letter spacing, keeps the text tight.
    /// </summary>
    private static TextBlock Title(string text, string brush) => new()
    {
        Text = text, FontFamily = Ui.Display, FontSize = 58, LineHeight = 60,
        FontWeight = FontWeight.ExtraBold, Foreground = Ui.Brush(brush), LetterSpacing = -2
    };

    /// <summary>
    /// Draws the path on a 24x24 canvas that matches the constants' viewBox. The Viewbox then
    /// scales it to size; at 26 the scale is 26/24.
    /// </summary>
    private static Avalonia.Controls.Viewbox Icon(string data, string stroke, double size)
    {
        var icon = new Avalonia.Controls.Viewbox { Width = size, Height = size, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        var canvas = new Avalonia.Controls.Canvas { Width = 24, Height = 24 };
        canvas.Children.Add(new Avalonia.Controls.Shapes.Path
        {
            Data = StreamGeometry.Parse(data), Stroke = Ui.Brush(stroke), StrokeThickness = 2.2,
            StrokeLineCap = PenLineCap.Round, StrokeJoin = PenLineJoin.Round
        });
        icon.Child = canvas;
        return icon;
    }

    /// <summary>
    /// Builds one connection card: icon tile, title and wrapping detail, and an action label on the
    /// right. The whole card is one button that runs click.
    /// </summary>
    private static Button Card(string icon, string iconBackground, string iconStroke, string title, string detail, string action, string actionBrush, System.Action click)
    {
        // Auto columns fit the tile and the action label. The star column takes the rest, so long
        // detail text wraps instead of pushing the label out.
        var body = new Grid { ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto"), ColumnSpacing = 14 };
        var badge = new Border
        {
            Width = 52, Height = 52, CornerRadius = new CornerRadius(12),
            Background = Ui.Brush(iconBackground),
            Child = Icon(icon, iconStroke, 26)
        };
        body.Children.Add(badge);
        var text = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        text.Children.Add(new TextBlock { Text = title, FontSize = 16, FontWeight = FontWeight.Bold, Foreground = Ui.Text });
        text.Children.Add(new TextBlock { Text = detail, FontSize = 12, Foreground = Ui.Dim, TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 2, 0, 0) });
        Grid.SetColumn(text, 1); body.Children.Add(text);
        var arrow = new TextBlock { Text = action, FontSize = 13, FontWeight = FontWeight.Bold, Foreground = Ui.Brush(actionBrush), VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(arrow, 2); body.Children.Add(arrow);

        var b = new Button
        {
            Content = body, HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(16), MinHeight = 84,
            Background = Ui.Bar, BorderBrush = Ui.Border, BorderThickness = new Thickness(2),
            CornerRadius = new CornerRadius(16)
        };
        b.Click += (_, _) => click();
        return b;
    }
}
