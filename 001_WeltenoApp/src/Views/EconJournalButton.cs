using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// The alert journal: a little exclamation button that appears once something exists to
/// look back at, and opens the list. Every alert raised this session stays there, so one
/// that slipped past while you were elsewhere is not lost.
/// </summary>
public sealed class EconJournalButton : Button
{
    private readonly HostController _host;
    private readonly StackPanel _list;

    /// <summary>Styled as a plain Button.</summary>
    protected override Type StyleKeyOverride => typeof(Button);

    public EconJournalButton(HostController host)
    {
        _host = host;
        _list = new StackPanel { Spacing = 6, Name = "econ-journal-list" };
        Name = "econ-journal";
        Padding = new Avalonia.Thickness(6, 1);

        var flyout = new Flyout
        {
            Placement = PlacementMode.TopEdgeAlignedRight,
            Content = new ScrollViewer
            {
                MaxHeight = 420,
                Width = 420,
                Content = _list
            }
        };
        FlyoutBase.SetAttachedFlyout(this, flyout);
        Click += (_, _) =>
        {
            // The list is rebuilt on every click rather than on each journal change, so the flyout
            // shows the journal as it stands when opened.
            RefreshList();
            flyout.ShowAt(this);
            // Opening it is looking at it.
            host.MarkEconRead();
        };

        // Both events re-run Refresh, which covers visibility, label and tooltip, so a workspace
        // switch and a new alert end in the same state.
        host.EconJournalChanged += Refresh;
        host.WorkspaceChanged += Refresh;
        Refresh();
    }

    /// <summary>The list panel, exposed for headless verification.</summary>
    public StackPanel List => _list;

    private void Refresh()
    {
        // Shown while the calendar is active, or afterwards as long as the journal holds an entry;
        // an empty journal on an inactive calendar hides the button.
        IsVisible = _host.EconActive || _host.EconJournal.Count > 0;
        var unread = _host.EconUnread;
        // The count appears only when something is unread; at zero the button shows the bare sign
        // and switches to the dim colour.
        Content = unread > 0 ? $"⚠ {unread}" : "⚠";
        Foreground = Ui.Brush(unread > 0 ? "#f59e0b" : "#94a3b8");
        ToolTip.SetTip(this, unread > 0
            ? Lang.T($"Calendrier économique : {unread} alerte(s) non lue(s)")
            : Lang.T("Calendrier économique : journal des alertes"));
    }

    public void RefreshList()
    {
        // Rebuilt from scratch each time, so entries never appear twice across openings.
        _list.Children.Clear();
        if (_host.EconJournal.Count == 0)
        {
            _list.Children.Add(Ui.Label(Lang.T("Aucune alerte pour l'instant."), Ui.Dim, 12, Avalonia.Media.FontWeight.Normal));
            return;
        }
        foreach (var entry in _host.EconJournal)
        {
            // At is Unix seconds, shown in local time with an invariant pattern, e.g. 1700000000
            // in UTC reads 14/11 22:13:20. Rank 2 is red, 1 amber, anything else grey, matching
            // the popup title.
            var head = Ui.Label(
                DateTimeOffset.FromUnixTimeSeconds(entry.At).ToLocalTime()
                    .ToString("dd/MM HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "  " + entry.Name,
                Ui.Brush(entry.Rank == 2 ? "#ef5350" : entry.Rank == 1 ? "#f59e0b" : "#94a3b8"), 12, Avalonia.Media.FontWeight.SemiBold);
            head.TextWrapping = Avalonia.Media.TextWrapping.Wrap;
            _list.Children.Add(new StackPanel
            {
                Children =
                {
                    head,
                    new TextBlock { Text = entry.Text, Foreground = Ui.Text, FontSize = 11, TextWrapping = Avalonia.Media.TextWrapping.Wrap }
                }
            });
        }
    }
}
