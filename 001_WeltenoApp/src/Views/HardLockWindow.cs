/*
 * Dialog for a hard lock on one account. The user picks a day (today plus the next six) and a
 * local end time, and Until turns that choice into a DateTimeOffset. Describe runs on every edit
 * and enables the confirm button only when the end is more than a minute ahead. ConfirmAsync hands
 * the moment to the host's LockUntilAsync and closes the window on success. Every time read goes
 * through _now, so one injected clock drives the defaults, the validation and the remaining-time
 * text.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>
/// Verrou dur : choisit un jour et une heure, puis le compte est ferme
/// tout de suite et tout ordre reste
/// bloque jusqu'a l'heure choisie. Affichage des heures en heure locale.
/// </summary>
public sealed class HardLockWindow : Window
{
    readonly ComboBox _day = new()
    {
        HorizontalAlignment = HorizontalAlignment.Left, Name = "hardlock-day"
    };
    readonly TextBox _time = new() { Width = 80, Name = "hardlock-time", PlaceholderText = "HH:mm" };
    readonly TextBlock _summary = new()
    {
        TextWrapping = TextWrapping.Wrap, Foreground = Ui.Text,
        FontWeight = FontWeight.SemiBold, Name = "hardlock-summary"
    };
    readonly TextBlock _error = new()
    {
        FontSize = 11, Foreground = Ui.Brush("#ef5350"), IsVisible = false,
        TextWrapping = TextWrapping.Wrap, Name = "hardlock-error"
    };
    readonly Button _confirm;
    /// <summary>
    /// Clock source, by default DateTimeOffset.Now.
    /// </summary>
    readonly Func<DateTimeOffset> _now;

    /// <summary>
    /// Null whenever the time text does not parse, and Describe and ConfirmAsync both treat null as
    /// not confirmable.
    /// </summary>
    internal DateTimeOffset? Until
    {
        get
        {
            // Accepts 18:30, 8:05, 18h30 or 8h05 after trimming, and an empty box fails the parse.
            if (!TimeOnly.TryParseExact(_time.Text?.Trim() ?? "",
                ["H:mm", "HH:mm", "H\\hmm", "HH\\hmm"],
                CultureInfo.InvariantCulture, DateTimeStyles.None, out var hour)) return null;
            // The day index is added to today's date, with -1 (nothing selected) clamped to today.
            // The offset is the current one. Example: now is day D at 14:20 and index 1 is chosen
            // with "9h05", which gives D+1 at 09:05.
            return new DateTimeOffset(_now().Date.AddDays(
                Math.Max(0, _day.SelectedIndex)) + hour.ToTimeSpan(), _now().Offset);
        }
    }

    public HardLockWindow(HostController host, string account, string name,
        Func<DateTimeOffset>? now = null)
    {
        _now = now ?? (() => DateTimeOffset.Now);
        Title = T("Verrouiller jusqu'à une heure");
        Width = 440; SizeToContent = SizeToContent.Height; CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        var today = _now().Date;
        _day.ItemsSource = Enumerable.Range(0, 7).Select(i => i switch
        {
            0 => T("Aujourd'hui"), 1 => T("Demain"),
            _ => FrenchDates.Long(DateOnly.FromDateTime(today.AddDays(i)))
        }).ToList();
        _day.SelectedIndex = 0;
        // The default is one hour ahead on today. After 23:00 this wraps to an early hour of
        // today, so Describe reports it as already past.
        _time.Text = _now().AddHours(1).ToString("HH:mm", CultureInfo.InvariantCulture);
        _day.SelectionChanged += (_, _) => Describe();
        _time.TextChanged += (_, _) => Describe();

        var confirm = Ui.Btn(T("Verrouiller et fermer le compte"), null,
            () => _ = ConfirmAsync(host, account));
        _confirm = confirm;
        confirm.Name = "hardlock-confirm";
        confirm.Background = Ui.Brush("#ef5350");
        confirm.Foreground = Brushes.White;
        var actions = Ui.Row(Ui.Btn(T("Annuler"), null, Close), confirm);
        actions.HorizontalAlignment = HorizontalAlignment.Right;

        Content = new StackPanel
        {
            Margin = new Thickness(18), Spacing = 8,
            Children =
            {
                new TextBlock { Text = name, FontSize = 15, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text },
                new TextBlock
                {
                    Text = T("Le compte est fermé tout de suite (ordres annulés, positions fermées au marché), " +
                             "puis plus aucun ordre ne peut en partir depuis Squirrel X jusqu'à l'heure choisie. " +
                             "Rien ne permet de lever ce verrou avant : ni le module Comptes, ni une relance, ni " +
                             "l'horloge du PC. Seule une autre plateforme pourrait encore trader ce compte."),
                    TextWrapping = TextWrapping.Wrap, Foreground = Ui.Dim, FontSize = 12
                },
                Ui.Label(T("Jour"), Ui.Dim, 12),
                _day,
                Ui.Label(T("Heure de fin (heure de ton PC)"), Ui.Dim, 12),
                _time,
                _summary, _error, actions
            }
        };
        // Sets the summary and the button state for the initial values, because those were
        // assigned before the change handlers.
        Describe();
    }

    void Describe()
    {
        _error.IsVisible = false;
        if (Until is not { } at) { _summary.Text = T("Heure invalide : écris-la comme 18:30."); _confirm.IsEnabled = false; return; }
        // Requires more than one minute of margin, otherwise the button stays disabled.
        if (at <= _now().AddMinutes(1))
        {
            _summary.Text = T("Cette heure est déjà passée : choisis plus tard, ou un autre jour.");
            _confirm.IsEnabled = false; return;
        }
        var left = at - _now();
        // Whole hours come from TotalHours, so they run across days. Example: 2 days 3 h 7 min
        // shows as "51 h 07 min".
        _summary.Text = T($"Verrouillé jusqu'au {at:dd/MM à HH:mm}, soit {(int)left.TotalHours} h {left.Minutes:00} min.");
        _confirm.IsEnabled = true;
    }

    async Task ConfirmAsync(HostController host, string account)
    {
        // Re-reads the fields at click time rather than using the last Describe result.
        if (Until is not { } at) return;
        // Disabled during the await so that a second click cannot send another lock request.
        _confirm.IsEnabled = false;
        try
        {
            await host.LockUntilAsync(account, at);
            Close();
        }
        catch (Exception ex)
        {
            // On failure the window stays open, shows the host's message and re-enables the button
            // so the user can retry.
            _error.Text = ex.Message;
            _error.IsVisible = true;
            _confirm.IsEnabled = true;
        }
    }
}
