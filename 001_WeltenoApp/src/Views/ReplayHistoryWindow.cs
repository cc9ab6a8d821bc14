using System.Linq;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// The saved replay training sessions. This window lists them with their
/// averages and a bar per session, and lets the trader reopen a session's
/// report or remove it from the history.
/// </summary>
public sealed class ReplayHistoryWindow : Window
{
    private static readonly IBrush Good = Ui.Brush("#26a69a");
    private static readonly IBrush Bad = Ui.Brush("#ef5350");

    private readonly HostController _host;
    /// <summary>
    /// Fill clears this one panel and rebuilds all of it each time, so every title, tile, chart,
    /// list and note below is a child of it and nothing is updated in place.
    /// </summary>
    private readonly StackPanel _body = new() { Spacing = 14, Margin = new Avalonia.Thickness(22, 18) };

    /// <summary>
    /// A second click reveals the window already open rather than stacking one.
    /// </summary>
    public static ReplayHistoryWindow Open(HostController host, Window owner)
    {
        // The search only looks at windows owned by this owner, so a history window under another
        // owner is not reused.
        var existing = owner.OwnedWindows.OfType<ReplayHistoryWindow>().FirstOrDefault();
        if (existing != null)
        {
            existing.Activate();
            return existing;
        }
        var window = new ReplayHistoryWindow(host);
        window.Show(owner);
        return window;
    }

    public ReplayHistoryWindow(HostController host)
    {
        _host = host;
        Name = "replay-history";
        Title = Lang.T("Mes replays");
        Width = 980;
        Height = 640;
        MinWidth = 720;
        MinHeight = 360;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        Icon = Ui.AppIcon;

        var footer = Ui.Btn(Lang.T("Fermer"), onClick: Close);
        footer.HorizontalAlignment = HorizontalAlignment.Right;
        footer.MinWidth = 90;
        // The scrolling body takes the star row and the footer takes the auto row, so the Close
        // button stays in view however long the list grows.
        var stack = new Grid { RowDefinitions = new RowDefinitions("*,Auto") };
        stack.Children.Add(new ScrollViewer { Content = _body, VerticalScrollBarVisibility = Avalonia.Controls.Primitives.ScrollBarVisibility.Auto });
        var ruled = new Border
        {
            Padding = new Avalonia.Thickness(22, 10),
            BorderBrush = Ui.Border,
            BorderThickness = new Avalonia.Thickness(0, 1, 0, 0),
            Child = footer
        };
        Grid.SetRow(ruled, 1);
        stack.Children.Add(ruled);
        Content = stack;

        // The Changed subscription is tied to the window's lifetime: it is added on Opened and
        // removed on Closed, so a closed window stops rebuilding. Fill also runs on Opened to pick
        // up changes made between construction and showing.
        Opened += (_, _) =>
        {
            host.ReplaySessions.Changed += Fill;
            Fill();
        };
        Closed += (_, _) => host.ReplaySessions.Changed -= Fill;
        // Filling here gives the window content before it is first shown.
        Fill();
    }

    /// <summary>
    /// The fraction is scaled to a whole percentage with Math.Round's default midpoint-to-even
    /// rule, so 0.666 gives "67 %" and 0.125 gives "12 %".
    /// </summary>
    private static string Percent(double v) => (System.Math.Round(v * 100)).ToString("0", System.Globalization.CultureInfo.InvariantCulture) + " %";

    private void Fill()
    {
        _body.Children.Clear();
        var records = _host.ReplaySessions.Records;
        _body.Children.Add(new TextBlock
        {
            Text = Lang.T("Mes replays"), FontFamily = Ui.Display, FontSize = 24, FontWeight = FontWeight.Bold
        });
        // With no records the window shows only the title and this message; the tiles, chart and
        // list are skipped.
        if (records.Count == 0)
        {
            _body.Children.Add(new TextBlock
            {
                Name = "replay-history-empty",
                TextWrapping = TextWrapping.Wrap,
                FontSize = 14,
                Foreground = Ui.Text,
                Text = Lang.T("Aucun replay gardé pour l'instant. Chaque séance rejouée que tu trades garde son bilan ici, à la fin de l'enregistrement ou quand tu quittes le replay : tu pourras le rouvrir et comparer tes séances d'entraînement.")
            });
            return;
        }

        var trend = ReplayTrend.Of(records);
        var summary = new WrapPanel { Name = "replay-history-trend" };
        summary.Children.Add(Tile("sessions", Lang.T("Séances d'entraînement"), trend.Sessions.ToString(System.Globalization.CultureInfo.InvariantCulture), Ui.Text, Lang.T($"{trend.Positive} positives")));
        // Tones depend on fixed thresholds: the average result is positive-toned from zero up, the
        // win rate from one half, and drawdown is negative-toned only when above zero.
        summary.Children.Add(Tile("average", Lang.T("Résultat moyen par séance"), Ui.Money(trend.AverageTotal), trend.AverageTotal >= 0 ? Good : Bad));
        summary.Children.Add(Tile("winrate", Lang.T("Gagnants, en moyenne"), Percent(trend.AverageWinRate), trend.AverageWinRate >= 0.5 ? Good : Ui.Text));
        summary.Children.Add(Tile("drawdown", Lang.T("Recul observé moyen"), Ui.Amount(trend.AverageDrawdown), trend.AverageDrawdown > 0 ? Bad : Ui.Dim));
        // When the trend has no capture average, the tile shows a dash. It is positive-toned only
        // when that average exists and is at least one half.
        summary.Children.Add(Tile("kept", Lang.T("Part du mouvement gardée"), trend.AverageCapture is { } c ? Percent(c) : "—", trend.AverageCapture is { } keep && keep >= 0.5 ? Good : Ui.Text));
        _body.Children.Add(summary);

        var chart = new ReplayHistoryBars { Name = "replay-history-bars", Height = 90 };
        // The totals are passed in the reverse of the Records order, so the last record becomes
        // the leftmost bar. The grid below keeps the Records order as it stands.
        chart.Show(records.Reverse().Select(r => r.Total).ToList());
        ToolTip.SetTip(chart, Lang.T("Le résultat de chaque séance d'entraînement, de la plus ancienne (à gauche) à la plus récente (à droite)"));
        _body.Children.Add(new Border
        {
            Background = Ui.Head,
            BorderBrush = Ui.Border,
            BorderThickness = new Avalonia.Thickness(1),
            CornerRadius = new Avalonia.CornerRadius(10),
            Padding = new Avalonia.Thickness(10, 8),
            Child = chart
        });

        var grid = new Grid
        {
            Name = "replay-history-list",
            ColumnDefinitions = new ColumnDefinitions("Auto,*,Auto,Auto,Auto,Auto,Auto,Auto,Auto"),
            ColumnSpacing = 16,
            RowSpacing = 6
        };
        // The nine headers match the nine column definitions one for one. The last two are empty
        // because those columns hold the open and delete buttons.
        var headers = new[]
        {
            Lang.T("Fait le"), Lang.T("Séance rejouée"), Lang.T("Trades"), Lang.T("Gagnants##taux"),
            Lang.T("Résultat"), Lang.T("Recul observé"), Lang.T("Gardé"), "", ""
        };
        grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
        for (int i = 0; i < headers.Length; i++)
        {
            var header = new TextBlock { Text = headers[i], Foreground = Ui.Dim, FontSize = 11, FontWeight = FontWeight.SemiBold };
            Grid.SetColumn(header, i);
            grid.Children.Add(header);
        }
        // Row 0 holds the headers, so records start at row 1. The local Add below reads row when
        // called, so it places each cell in the record's current row.
        int row = 1;
        foreach (var record in records)
        {
            grid.RowDefinitions.Add(new RowDefinition(GridLength.Auto));
            void Add(int column, Control cell) { Grid.SetRow(cell, row); Grid.SetColumn(cell, column); grid.Children.Add(cell); }
            // SavedAt is shown in local time with a fixed day/month/year pattern under invariant
            // culture, so the output does not follow the machine's regional format.
            Add(0, Cell(record.SavedAt.ToLocalTime().ToString("dd/MM/yyyy HH:mm", System.Globalization.CultureInfo.InvariantCulture), Ui.Dim));
            var label = Cell(record.Label);
            ToolTip.SetTip(label, record.Label);
            Add(1, label);
            // Open trades are appended after the closed count, so 3 closed and 2 open reads "3
            // +2". With no open trades only "3" is shown.
            Add(2, Cell(record.Closed.ToString(System.Globalization.CultureInfo.InvariantCulture) + (record.Open > 0 ? " +" + record.Open.ToString(System.Globalization.CultureInfo.InvariantCulture) : "")));
            // The win rate is shown only when at least one trade closed; otherwise a dash is
            // shown.
            Add(3, Cell(record.Closed > 0 ? Percent(record.WinRate) : "—"));
            Add(4, Cell(Ui.Money(record.Total), record.Total >= 0 ? Good : Bad, FontWeight.SemiBold));
            Add(5, Cell(record.ObservedDrawdown > 0 ? Ui.Amount(record.ObservedDrawdown) : "—", record.ObservedDrawdown > 0 ? Bad : Ui.Dim));
            // A negative capture rate is clamped to zero, so -0.2 shows as "0 %".
            Add(6, Cell(record.CaptureRate is { } k ? Percent(System.Math.Max(0, k)) : "—", Ui.Dim));
            // Each button's action captures this record's id, and the id also makes the button
            // names unique per row.
            var id = record.Id;
            var open = Ui.Btn(Lang.T("Ouvrir"), Lang.T("Rouvre le bilan complet de cette séance"), () => OpenReport(id));
            open.Name = "replay-history-open-" + id;
            Add(7, open);
            var remove = Ui.Btn("✕", Lang.T("Efface cette séance de l'historique"), () => _host.ReplaySessions.Delete(id));
            remove.Name = "replay-history-delete-" + id;
            Add(8, remove);
            row++;
        }
        _body.Children.Add(grid);
        _body.Children.Add(new TextBlock
        {
            Text = Lang.T($"Les {60} replays les plus récents sont gardés, sur ce poste seulement. Rien d'un replay n'entre dans ton journal de trading."),
            Foreground = Ui.Dim,
            FontSize = 11,
            TextWrapping = TextWrapping.Wrap
        });
    }

    /// <summary>
    /// Cells default to the normal text brush and trim with an ellipsis, so a long session label is
    /// cut off and its full text stays reachable through the tooltip set on it.
    /// </summary>
    internal static TextBlock Cell(string text, IBrush? brush = null, FontWeight weight = FontWeight.Normal) =>
        new()
        {
            Text = text,
            Foreground = brush ?? Ui.Text,
            FontSize = 12,
            FontWeight = weight,
            TextTrimming = Avalonia.Media.TextTrimming.CharacterEllipsis
        };

    private void OpenReport(string id)
    {
        // A null report puts an error line at index 1, just under the title. It stays until the
        // next Fill rebuilds the panel, and repeated clicks add more lines.
        var report = _host.ReplaySessions.Report(id);
        if (report == null)
        {
            _body.Children.Insert(1, new TextBlock { Text = Lang.T("Le bilan de cette séance n'est plus lisible sur ce poste."), Foreground = Bad, FontSize = 12 });
            return;
        }
        // Any report windows this window owns are closed first, so only one report is shown at a
        // time. ToList copies the list because closing changes OwnedWindows while it is being
        // walked.
        foreach (var open in OwnedWindows.OfType<ReplayReportWindow>().ToList())
            open.Close();
        new ReplayReportWindow(report).Show(this);
    }

    /// <summary>
    /// The name becomes part of the value block's control name, for example
    /// "replay-history-tile-average". The optional sub text adds a third, dimmer line under the
    /// value.
    /// </summary>
    private static Border Tile(string name, string label, string value, IBrush tone, string? sub = null)
    {
        var inner = new StackPanel { Spacing = 2 };
        inner.Children.Add(new TextBlock { Text = label, Foreground = Ui.Dim, FontSize = 11 });
        inner.Children.Add(new TextBlock { Name = "replay-history-tile-" + name, Text = value, Foreground = tone, FontSize = 18, FontWeight = FontWeight.Bold });
        if (sub != null)
            inner.Children.Add(new TextBlock { Text = sub, Foreground = Ui.Dim, FontSize = 11 });
        return new Border
        {
            Background = Ui.Head,
            BorderBrush = Ui.Border,
            BorderThickness = new Avalonia.Thickness(1),
            CornerRadius = new Avalonia.CornerRadius(10),
            Padding = new Avalonia.Thickness(14, 10),
            Margin = new Avalonia.Thickness(0, 0, 10, 10),
            MinWidth = 168,
            Child = inner
        };
    }
}

/// <summary>
/// One bar per saved replay, oldest on the left, sized against the same axis
/// for all. No tooltip framework needed: the host window sets its own tip.
/// </summary>
public sealed class ReplayHistoryBars : Control
{
    private static readonly IBrush Good = Ui.Brush("#26a69a");
    private static readonly IBrush Bad = Ui.Brush("#ef5350");

    /// <summary>
    /// The list starts empty, so Render draws nothing until Show is called.
    /// </summary>
    private System.Collections.Generic.IReadOnlyList<double> _values = System.Array.Empty<double>();

    public System.Collections.Generic.IReadOnlyList<double> Values => _values;

    /// <summary>
    /// Show stores the given list and asks for a redraw, so the bars follow the list passed here.
    /// </summary>
    public void Show(System.Collections.Generic.IReadOnlyList<double> values)
    {
        _values = values;
        InvalidateVisual();
    }

    public override void Render(DrawingContext context)
    {
        // Nothing is drawn when there are no values or the control is smaller than 20 in either
        // direction.
        if (_values.Count == 0 || Bounds.Width < 20 || Bounds.Height < 20) return;
        // The axis always includes zero: top is at least 0 and bottom at most 0, so bars grow up
        // or down from a shared baseline.
        double top = System.Math.Max(0, _values.Max());
        double bottom = System.Math.Min(0, _values.Min());
        // Y maps a value to a vertical position with a 4-unit margin at top and bottom. With
        // values 30 and -10 on a height of 90, the range is 40: Y(30) is 4, Y(0) is 65.5, and
        // Y(-10) is 86.
        double Y(double value) => 4 + (top - value) / (top - bottom) * (Bounds.Height - 8);
        // Y reads top when it is called, so this guard takes effect before its first use. For
        // all-zero values top becomes 1, which avoids dividing by a zero range.
        if (top - bottom < 1e-9) top = bottom + 1;
        // Each slot is at most 48 wide. The leftover width goes to the left, so the bars end flush
        // at the right edge: a 600-wide control with 5 values gets 48-wide slots starting at 360.
        double slot = System.Math.Min(48, Bounds.Width / _values.Count);
        // Each bar fills 70% of its slot, never less than 2 wide, and is centred within it.
        double width = System.Math.Max(2, slot * 0.7);
        double left = (Bounds.Width - slot * _values.Count);
        context.DrawLine(new Avalonia.Media.Pen(Ui.Dim, 1, new Avalonia.Media.DashStyle(new[] { 3.0, 3 }, 0)),
            new Avalonia.Point(0, Y(0)), new Avalonia.Point(Bounds.Width, Y(0)));
        for (int i = 0; i < _values.Count; i++)
        {
            double value = _values[i];
            // Each bar spans from the baseline to the value in whichever direction. Its height is
            // at least 1.5, so a zero result still shows as a thin mark.
            double a = System.Math.Min(Y(0), Y(value));
            double b = System.Math.Max(Y(0), Y(value));
            context.DrawRectangle(value >= 0 ? Good : Bad, null,
                new Avalonia.Rect(left + slot * i + (slot - width) / 2, a, width, System.Math.Max(1.5, b - a)),
                2, 2);
        }
    }
}
