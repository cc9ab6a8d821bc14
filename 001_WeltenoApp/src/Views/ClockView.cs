using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>The local-time and Chicago-market-time readout in the toolbar: two plain text
/// faces, ticking once a second. The Chicago hand is the one that counts (sessions and cash
/// hours are labelled in it); the local hand is what the user is actually reading their
/// schedule in. Same size and weight on both, drawn with tabular figures.</summary>
public sealed class ClockView : Border
{
    /// <summary>
    /// Now and Zone can be swapped so Tick can run against a fixed instant and zone.
    /// </summary>
    internal Func<DateTimeOffset> Now { get; set; } = () => DateTimeOffset.Now;
    internal TimeZoneInfo Zone { get; set; } = TimeZoneInfo.Local;

    /// <summary>The two times on their own, local first. Static so it stays testable
    /// without standing the view up.</summary>
    public static (string Local, string Cme) Times(DateTimeOffset now, TimeZoneInfo local) => (
        TimeZoneInfo.ConvertTime(now, local).ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
        TimeZoneInfo.ConvertTime(now, Welteno.MarketData.MarketZones.Chicago)
            .ToString("HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));

    /// <summary>
    /// The two faces are built by the same factory, so they share the same size and weight and
    /// differ only in colour.
    /// </summary>
    private readonly TextBlock _local = Time(Ui.Text);
    private readonly TextBlock _cme = Time(Ui.Accent);
    private readonly DispatcherTimer _timer = new() { Interval = TimeSpan.FromSeconds(1) };

    public ClockView()
    {
        Name = "toolbar-clock";
        Background = Ui.Brush("#0e1116");
        BorderBrush = Ui.Border;
        BorderThickness = new Thickness(1);
        CornerRadius = new CornerRadius(8);
        Padding = new Thickness(12, 2);
        Margin = new Thickness(12, 0);
        VerticalAlignment = VerticalAlignment.Center;
        _local.Name = "clock-local";
        _cme.Name = "clock-cme";
        // One width for both faces, so the digits do not shift as they tick and the CME hand
        // cannot read as the narrower of the two.
        _local.Width = _cme.Width = TimeWidth();

        StackPanel row = new() { Orientation = Orientation.Horizontal, Spacing = 6 };
        row.Children.Add(Caption(Lang.T("Local")));
        row.Children.Add(_local);
        row.Children.Add(new Border { Width = 1, Height = 14, Background = Ui.Border,
            Margin = new Thickness(6, 0), VerticalAlignment = VerticalAlignment.Center });
        row.Children.Add(Caption("CME"));
        row.Children.Add(_cme);
        Child = row;
        ToolTip.SetTip(this, Lang.T("Heure de ton poste et heure du CME (Chicago) : les séances et les heures de cash se comptent à Chicago"));

        _timer.Tick += (_, _) => Tick();
        // Tick runs before the timer starts so the readout is current the moment the view is shown
        // again. Otherwise it would show the time from when it was detached until the first second
        // elapses.
        AttachedToVisualTree += (_, _) => { Tick(); _timer.Start(); };
        // Stopping while off screen keeps the timer from updating text nobody sees.
        DetachedFromVisualTree += (_, _) => _timer.Stop();
        // This first tick fills both faces at construction, so they are never blank before the
        // view is attached.
        Tick();
    }

    // Measured off the font at the design size and weight: every digit is tried in each
    // position, the widest wins, plus a couple of device pixels of slack. Change the size or
    // the weight and this follows, by construction.
    internal static double TimeWidth() => WidthOf("00:00:00", 16, FontWeight.SemiBold);

    internal static double WidthOf(string pattern, double size, FontWeight weight)
    {
        Typeface face = new("avares://SquirrelX/Assets/Fonts#DM Sans",
            FontStyle.Normal, weight, FontStretch.Normal);
        // The eight-character pattern is laid out once per digit, ten runs in all. The widest
        // result wins, so no time the clock can show will overflow the fixed width.
        double widest = "0123456789"
            .Max(digit => new FormattedText(pattern.Replace('0', digit),
                    System.Globalization.CultureInfo.InvariantCulture, FlowDirection.LeftToRight,
                    face, size, Brushes.White).Width);
        // Ceiling lifts a fractional measured width to a whole unit, and the +2 is slack on top.
        // For example, a widest measurement of 71.3 gives a fixed width of 74.
        return Math.Ceiling(widest) + 2;
    }

    internal void Tick()
    {
        (_local.Text, _cme.Text) = Times(Now(), Zone);
    }

    private static TextBlock Time(IBrush brush) => new()
    {
        Foreground = brush, FontSize = 16, FontWeight = FontWeight.SemiBold, VerticalAlignment = VerticalAlignment.Center,
        // The clock ticks once a second; without tabular figures every one of the eight
        // characters takes its own advance and the row breathes.
        FontFeatures = FontFeatureCollection.Parse("tnum"),
    };

    // The face's own label, lifted off the clock it describes: the value beside it is what
    // matters, the caption only has to say which clock it is.
    private static TextBlock Caption(string text) => new()
    {
        Text = text.ToUpperInvariant(), Foreground = Ui.Dim,
        FontSize = 10, FontWeight = FontWeight.SemiBold,
        VerticalAlignment = VerticalAlignment.Center,
    };
}
