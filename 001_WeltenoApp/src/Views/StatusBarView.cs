using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using Welteno.Protocol;
using Welteno.Host;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.MarketData;
using Avalonia.Interactivity;
using Avalonia.Controls.Shapes;

namespace Welteno.App.Views;

public sealed class StatusBarView : Border
{
    public static string ClockText(DateTimeOffset now, TimeZoneInfo local) =>
        Lang.T($"Local {TimeZoneInfo.ConvertTime(now, local):HH:mm:ss}"
            + $" · CME {TimeZoneInfo.ConvertTime(now, MarketZones.Chicago):HH:mm:ss}");

    private readonly bool _compact;

    private readonly Ellipse _dot;
    private readonly TextBlock _state;
    private readonly TextBlock _detail;
    private readonly TextBlock _metrics;
    private readonly Border _market;
    private readonly TextBlock _marketText;
    private readonly TextBlock _clock;
    private readonly DispatcherTimer _clockTimer;
    private readonly WeltenoAttribution _welteno;
    private readonly Button _error;

    private static readonly Dictionary<string, string> StateLabels = new()
    {
        ["Disconnected"] = Lang.T("déconnecté"),
        ["Connecting"] = Lang.T("connexion"),
        ["LoggingIn"] = Lang.T("login"),
        ["LoggedIn"] = Lang.T("connecté (en attente du flux)"),
        ["Streaming"] = Lang.T("flux actif"),
        ["Reconnecting"] = Lang.T("reconnexion"),
        ["Failed"] = Lang.T("échec"),
        ["Stopped"] = Lang.T("arrêté"),
        ["Replaying"] = Lang.T("lecture"),
        ["Finished"] = Lang.T("replay terminé"),
        ["Loading"] = Lang.T("chargement de la séance"),
    };

    public StatusBarView(HostController host, bool compact = false)
    {
        _compact = compact;
        Background = Ui.Bar;
        BorderBrush = Ui.Border;
        BorderThickness = new Thickness(1);
        // Arrondi uniforme, petit décollage des bords.
        CornerRadius = new CornerRadius(12);
        Margin = new Thickness(8, 0, 8, 8);
        Padding = new Thickness(12, 3);
        MinHeight = 26;

        _dot = new Ellipse { Width = 8, Height = 8, VerticalAlignment = VerticalAlignment.Center };
        _state = Ui.Label(Lang.T("en attente"), null, 11, FontWeight.Normal);
        _detail = Ui.Label("", Ui.Dim, 11, FontWeight.Normal);
        _metrics = Ui.Label("", Ui.Dim, 11, FontWeight.Normal);
        _market = new Border { CornerRadius = new CornerRadius(3), Padding = new Thickness(6, 0) };
        _marketText = Ui.Label("", null, 10, FontWeight.Normal);
        _market.Child = _marketText;
        _clock = Ui.Label("", Ui.Dim, 11, FontWeight.Normal);
        _clockTimer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        ToolTip.SetTip(_metrics, Lang.T("Messages reçus / traités / rejetés, temps de traitement moyen et max"));

        // Erreur récente, discrète et cliquable pour la masquer.
        _error = new Button
        {
            IsVisible = false,
            Background = Ui.Brush("#3a1717"),
            Foreground = Ui.Brush("#ffb4b4"),
            MaxWidth = 500
        };
        _error.Click += (_, _) => _error.IsVisible = false;
        ToolTip.SetTip(_error, Lang.T("Cliquer pour masquer"));

        var left = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 10,
            Children =
            {
                _dot, _state, _detail, _market, _clock,
                _metrics
            }
        };

        _clock.Name = "status-clock";
        ToolTip.SetTip(_clock, Lang.T(
            "Heure de ton poste et heure du CME (Chicago) : les séances et les heures de cash se comptent à Chicago"));
        _clockTimer.Tick += (_, _) => _clock.Text = ClockText(DateTimeOffset.Now, TimeZoneInfo.Local);
        _clock.Text = ClockText(DateTimeOffset.Now, TimeZoneInfo.Local);
        _clock.IsVisible = _compact;

        _welteno = new WeltenoAttribution(18)
        {
            IsVisible = false,
            Margin = new Thickness(10, 0, 0, 0)
        };
        var right = _compact
            ? Ui.Row(_error, _welteno)
            : Ui.Row(_error, new EconJournalButton(host), _welteno);

        // Grille plutôt que DockPanel : sinon les barres engloutissent l'espace.
        var rowHost = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions("*,Auto"),
            ClipToBounds = true
        };
        rowHost.Children.Add(left);
        Grid.SetColumn(right, 1);
        rowHost.Children.Add(right);
        Child = rowHost;

        AttachedToVisualTree += (_, _) =>
        {
            host.StatusChanged -= Show;
            host.ErrorRaised -= ShowError;
            host.StatusChanged += Show;
            host.ErrorRaised += ShowError;
            if (host.Status != null) Show(host.Status);
            if (_compact) _clockTimer.Start();
        };
        DetachedFromVisualTree += (_, _) =>
        {
            host.StatusChanged -= Show;
            host.ErrorRaised -= ShowError;
            _clockTimer.Stop();
        };
        if (host.Status != null) Show(host.Status);
    }

    /// <summary>
    /// Les sessions de rejeu ne doivent pas compter comme des connexions Welteno.
    /// </summary>
    internal static bool ShowsWelteno(AppStatus s) => s.Mode == "live";

    private void ShowError(string message)
    {
        _error.Content = message;
        _error.IsVisible = true;
    }

    internal void Show(AppStatus s)
    {
        _dot.Fill = Ui.Brush(s.State switch
        {
            "Streaming" or "Replaying" => "#26a69a",
            "LoggingIn" or "LoggedIn" or "Connecting" or "Reconnecting" => "#f0b429",
            "Failed" => "#ef5350",
            _ => "#7d8899"
        });
        _state.Text = $"{s.Mode.ToUpperInvariant()} · {(s is { State: "Replaying", Replay.Paused: true } ? Lang.T("en pause") : StateLabels.GetValueOrDefault(s.State, s.State))}";
        _detail.IsVisible = !_compact && !string.IsNullOrEmpty(s.Detail + s.System);
        _detail.Text = string.Join(" · ", new[] { s.Detail, s.System }.Where(x => !string.IsNullOrEmpty(x)));
        _market.Background = Ui.Brush(s.MarketOpen ? "#16322f" : "#33291a");
        _marketText.Text = s.MarketOpen ? Lang.T("CME ouvert") : Lang.T("CME fermé");
        _marketText.Foreground = Ui.Brush(s.MarketOpen ? "#26a69a" : "#f0b429");
        _metrics.IsVisible = !_compact;
        _welteno.IsVisible = ShowsWelteno(s);
        _welteno.Paint();

        MetricsSnapshot m = s.Metrics;
        _metrics.Text = Lang.T($"reçus {Format.Count(m.Received)} · traités {Format.Count(m.Processed)}"
            + $" · rejetés {Format.Count(m.Rejected)} · {m.AvgProcessingMicros.ToString("0.0", CultureInfo.InvariantCulture)} µs"
            + $" (max {m.MaxProcessingMicros.ToString("0", CultureInfo.InvariantCulture)})"
            + $" · reconnexions {m.Reconnects.ToString(CultureInfo.InvariantCulture)}");
    }
}
