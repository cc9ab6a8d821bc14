/*
 * Walks the user through an account's pending agreements. Selecting an entry in the left list
 * loads that agreement's text through the request's session, and the accept button sends the
 * acceptance, with a usage capacity when the agreement needs one. A local set of accepted ids
 * drives the list markers, whether the capacity and read controls are shown, and, through
 * SyncAccept, whether the accept button is enabled. After each successful acceptance the next
 * unaccepted agreement is selected, and the window closes once as many ids are accepted as there
 * are pending agreements. Closing cancels the token shared by all session calls.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using System.Linq;

namespace Welteno.App.Views;

/// <summary>Fenêtre modale dédiée aux accords du compte :
/// liste des accords en attente à gauche, texte + boutons d’acceptation
/// à droite. Se ferme seule quand tous les accords sont acceptés.</summary>
public sealed class AgreementsWindow : Window
{
    private readonly AgreementsRequest _request;
    private readonly ListBox _list;
    private readonly TextBlock _title;
    private readonly TextBox _text;
    private readonly StackPanel _capacity;
    private readonly RadioButton _nonPro;
    private readonly RadioButton _pro;
    private readonly CheckBox _read;
    private readonly Button _accept;
    private readonly TextBlock _info;
    /// <summary>
    /// Ids accepted while this window is open; nothing removes them, so a reselected agreement
    /// keeps showing as accepted.
    /// </summary>
    private readonly HashSet<string> _accepted = new();
    /// <summary>
    /// Passed to every session call and cancelled on Closed, so loads and acceptances still in
    /// flight are abandoned.
    /// </summary>
    private readonly CancellationTokenSource _cts = new();
    /// <summary>
    /// Agreement currently on display; async results are compared against it to discard work for an
    /// agreement the user has already left.
    /// </summary>
    private PendingAgreement? _current;
    /// <summary>
    /// True while an acceptance is being sent, which keeps the button disabled so the same
    /// agreement is not sent twice.
    /// </summary>
    private bool _busy;

    public AgreementsWindow(AgreementsRequest request)
    {
        _request = request;
        Title = Lang.T($"Accords Welteno — {request.Account}");
        Width = 900;
        Height = 640;
        MinWidth = 640;
        MinHeight = 420;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        Icon = Ui.AppIcon;

        _list = new ListBox { Width = 230, Background = Ui.Brush("#0e1116") };
        _title = Ui.Label("", Ui.Text, 14, FontWeight.SemiBold);
        _text = new TextBox
        {
            IsReadOnly = true, TextWrapping = TextWrapping.Wrap,
            AcceptsReturn = true, FontSize = 12,
            Background = Ui.Brush("#0e1116"), Foreground = Ui.Text,
        };
        _nonPro = new RadioButton { Content = Lang.T("Non-Professional (particulier qui trade pour son compte)"), GroupName = "usage" };
        _pro = new RadioButton { Content = Lang.T("Professional (usage professionnel, frais de bourse plus élevés)"), GroupName = "usage" };
        _read = new CheckBox { Content = Lang.T("J'ai lu cet accord et je l'accepte") };
        _info = new TextBlock { Foreground = Ui.Dim, FontSize = 11, TextWrapping = TextWrapping.Wrap };
        _accept = Ui.Btn(Lang.T("Accepter"), Lang.T("Envoie l'acceptation de cet accord à Welteno"), () => AcceptAsync());
        _accept.Background = Ui.Brush("@accent");
        _accept.Foreground = Ui.Brush("@onAccent");

        // Each of these controls is part of the condition in SyncAccept, so every click recomputes
        // the button state.
        _read.Click += (_, _) => SyncAccept();
        _nonPro.Click += (_, _) => SyncAccept();
        _pro.Click += (_, _) => SyncAccept();

        _capacity = new StackPanel
        {
            Spacing = 2,
            Children =
            {
                Ui.Label(Lang.T("Usage des données de marché (auto-certification)"), Ui.Dim),
                _nonPro,
                _pro,
            },
        };

        _list.SelectionChanged += (_, _) =>
        {
            // The index is -1 when nothing is selected; otherwise it maps straight into Pending
            // because the list items are built from Pending in the same order.
            if (_list.SelectedIndex >= 0)
                _ = ShowAsync(_request.Pending[_list.SelectedIndex]);
        };
        KeyDown += (_, e) => { if (e.Key == Avalonia.Input.Key.Escape) Close(); };
        Closed += (_, _) => _cts.Cancel();

        var info = new TextBlock
        {
            Text = Lang.T($"Welteno n'envoie aucune donnée de marché sur {request.Account} tant que ces accords ne sont pas acceptés.") + " " + Lang.T("Lisez chaque accord, puis acceptez-le. Fermer cette fenêtre poursuit la connexion sans rien accepter."),
            Foreground = Ui.Text, FontSize = 12, TextWrapping = TextWrapping.Wrap,
        };
        var bottom = new Grid { ColumnDefinitions = new ColumnDefinitions("*,Auto") };
        bottom.Children.Add(_info);
        var buttons = Ui.Row(Ui.Btn(Lang.T("Fermer"), onClick: Close), _accept);
        Grid.SetColumn(buttons, 1);
        bottom.Children.Add(buttons);
        var right = new DockPanel { LastChildFill = true };
        var top = new StackPanel { Spacing = 6, Margin = new Thickness(0, 8, 0, 0), Children = { _capacity, _read, bottom } };
        DockPanel.SetDock(_title, Dock.Top);
        DockPanel.SetDock(top, Dock.Bottom);
        _title.Margin = new Thickness(0, 0, 0, 6);
        _title.TextWrapping = TextWrapping.Wrap;
        right.Children.Add(_title);
        right.Children.Add(top);
        right.Children.Add(new ScrollViewer { Content = _text });
        var body = new DockPanel { LastChildFill = true };
        DockPanel.SetDock(_list, Dock.Left);
        _list.Margin = new Thickness(0, 0, 12, 0);
        body.Children.Add(_list);
        body.Children.Add(right);
        DockPanel.SetDock(info, Dock.Top);
        info.Margin = new Thickness(0, 0, 0, 10);
        var root = new DockPanel { Margin = new Thickness(16) };
        root.LastChildFill = true;
        root.Children.Add(info);
        root.Children.Add(body);
        Content = root;

        RefreshList();

        // On charge le premier accord une fois la fenêtre ouverte.
        Opened += (_, _) => _list.SelectedIndex = 0;
    }

    private void RefreshList()
    {
        // Replacing ItemsSource can drop the selection, so the index is saved and restored; the
        // order is unchanged, so it still names the same agreement.
        var sel = _list.SelectedIndex;
        _list.ItemsSource = _request.Pending
            .Select(a => (_accepted.Contains(a.Id) ? "✓ " : "• ") + a.Title)
            .ToList();
        _list.SelectedIndex = sel;
    }

    private async Task ShowAsync(PendingAgreement agreement)
    {
        _current = agreement;
        _title.Text = agreement.Title;
        _text.Text = Lang.T("Chargement du texte…");
        _read.IsChecked = false;
        _nonPro.IsChecked = _pro.IsChecked = false;
        // The read box and both radio buttons are reset on every display so choices never carry
        // over from another agreement; once accepted, these inputs are hidden.
        _capacity.IsVisible = agreement.NeedsUsageCapacity && !_accepted.Contains(agreement.Id);
        _read.IsVisible = !_accepted.Contains(agreement.Id);
        _info.Text = _accepted.Contains(agreement.Id) ? Lang.T("Accord accepté.") : "";
        SyncAccept();
        try
        {
            var text = await _request.Session.ShowAsync(agreement.Id, _cts.Token);
            // If the user picked another agreement while this text was loading, the stale result
            // is dropped instead of overwriting the newer one.
            if (_current != agreement) return;
            _text.Text = string.IsNullOrWhiteSpace(text.Text) ? Lang.T("Welteno n'a fourni aucun texte pour cet accord.") : text.Text;
            if (!_accepted.Contains(agreement.Id) && text.Mandatory)
                _info.Text = Lang.T("Accord obligatoire pour recevoir les données.");
        }
        catch (Exception ex) when (_current == agreement)
        {
            // Reached only when the failed load is still the current agreement, because of the
            // when filter; failures for superseded loads fall into the empty catch below.
            _text.Text = "";
            _info.Text = Lang.T($"Texte illisible : {ex.Message} Il reste lisible dans R Trader Pro.");
        }
        catch (Exception) { }
    }

    private void SyncAccept()
    {
        var a = _current;
        // For example, an agreement that needs a usage capacity, with the read box checked but
        // neither radio selected, leaves the button disabled.
        _accept.IsEnabled = a is not null
            && !_busy
            && !_accepted.Contains(a.Id)
            && _read.IsChecked == true
            && (!a.NeedsUsageCapacity || _nonPro.IsChecked == true || _pro.IsChecked == true);
    }

    private async Task AcceptAsync()
    {
        var a = _current;
        // Repeats the SyncAccept conditions, so a call made while they do not hold, including
        // during a send, does nothing.
        if (a is null || !_accept.IsEnabled) return;
        // Since the button requires a radio when a capacity is needed, anything other than
        // Professional here means Non-Professional was chosen.
        var usage = a.NeedsUsageCapacity ? (_pro.IsChecked == true ? "Professional" : "Non-Professional") : null;
        _busy = true;
        SyncAccept();
        _info.Text = Lang.T("Envoi de l'acceptation…");
        try
        {
            await _request.Session.AcceptAsync(a.Id, usage, _cts.Token);
            // Recorded only after the session call returns; a failure leaves the agreement pending
            // and acceptable again.
            _accepted.Add(a.Id);
            RefreshList();
            // With three pending agreements, the third successful acceptance brings the count to 3
            // and the window closes.
            if (_accepted.Count == _request.Pending.Count)
            {
                _info.Text = Lang.T("Tous les accords sont acceptés : la connexion continue.");
                Close();
                return;
            }
            // Passe au suivant non accepté.
            var next = _request.Pending.Select((p, i) => (p, i)).FirstOrDefault(x => !_accepted.Contains(x.p.Id));
            // Setting the index raises SelectionChanged, which loads that agreement's text.
            _list.SelectedIndex = next.i;
        }
        catch (Exception ex)
        {
            // The agreement stays unaccepted; once the finally block clears the busy flag, the
            // button is re-evaluated and the user can try again.
            _info.Text = Lang.T($"Acceptation refusée : {ex.Message}");
        }
        finally
        {
            _busy = false;
            SyncAccept();
        }
    }
}
