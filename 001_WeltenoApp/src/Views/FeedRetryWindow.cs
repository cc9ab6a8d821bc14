/*
 * Shows a small fixed-width dialog that follows the automatic retry of a refused market. Callers
 * push each new status through Update, which stores it, turns its relative delay into a UTC
 * deadline, and sets the title and hint texts from its state. Update starts the one-second ticker
 * only while an attempt is waiting. Both Update and each tick redraw the state line through
 * ShowState, which recomputes the seconds left from that stored deadline. Closing the window stops
 * the ticker.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Feedback for the automatic retry on a refused market: attempt n of the maximum,
/// counting down to the next one, with the explanation behind it.
/// </summary>
public sealed class FeedRetryWindow : Window
{
    private readonly TextBlock _title = new() { FontWeight = FontWeight.SemiBold, FontSize = 14, TextWrapping = TextWrapping.Wrap, Foreground = Ui.Text };
    private readonly TextBlock _why = new() { TextWrapping = TextWrapping.Wrap, Foreground = Ui.Text };
    private readonly TextBlock _state = new() { Name = "feed-retry-state", TextWrapping = TextWrapping.Wrap, Foreground = Ui.Text };
    private readonly TextBlock _hint = new() { TextWrapping = TextWrapping.Wrap, Foreground = Ui.Dim };
    private readonly DispatcherTimer _tick = new() { Interval = TimeSpan.FromSeconds(1) };
    private FeedRetryStatus? _status;
    /// <summary>
    /// An absolute deadline rather than a counter, so late or skipped ticks cannot make the
    /// displayed countdown drift.
    /// </summary>
    private DateTime _nextAt;

    public FeedRetryWindow()
    {
        Title = "Squirrel X";
        Name = "feed-retry-window";
        Width = 460;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        ShowInTaskbar = false;

        var ok = Ui.Btn(Lang.T("Compris"), null, Close);
        ok.Name = "feed-retry-ok";
        ok.HorizontalAlignment = HorizontalAlignment.Right;

        Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(16),
            Spacing = 10,
            Children = { _title, _why, _state, _hint, ok }
        };

        _tick.Tick += (_, _) => ShowState();
        // Without this, the ticker would keep firing into a window that is already closed.
        Closed += (_, _) => _tick.Stop();
    }

    /// <summary>Show the latest state of the attempt.</summary>
    public void Update(FeedRetryStatus status)
    {
        _status = status;
        // The delay counts from the moment this status arrives, so each new status resets the
        // countdown.
        _nextAt = DateTime.UtcNow + status.Delay;
        _title.Text = status.State switch
        {
            FeedRetryState.Accepted => Lang.T($"Marché de nouveau accepté sur {status.Account}"),
            FeedRetryState.GaveUp => Lang.T($"Welteno refuse toujours le marché sur {status.Account}"),
            _ => Lang.T($"Welteno a refusé le marché en direct sur {status.Account}")
        };
        _why.Text = Lang.T("Ce compte garde ses ordres et ses positions : seul le flux du marché (cours, carnet) lui est refusé. Le marché passe par un autre de tes comptes, rien n'est coupé.");
        _hint.Text = status.State == FeedRetryState.Accepted
            ? Lang.T("Il peut de nouveau porter le marché si le compte actuel tombe. Le marché ne change pas de compte tout seul.")
            : Lang.T("Cause la plus fréquente : une autre plateforme est ouverte avec le même identifiant (Welteno n'accepte qu'une session de marché par identifiant). Sinon, la prop firm n'inclut pas le marché en direct pour ce compte.");

        // Only Waiting has a countdown; Accepted and GaveUp print fixed text, so a running ticker
        // would only redraw the same line.
        if (status.State == FeedRetryState.Waiting)
            _tick.Start();
        else
            _tick.Stop();
        ShowState();
    }

    private void ShowState()
    {
        if (_status is not { } status) return;
        // Rounded up so that 2.3 s left reads "3 s", and clamped at zero so a passed deadline
        // gives 0, which switches to the in-progress line instead of a negative count.
        var left = (int)Math.Max(0, Math.Ceiling((_nextAt - DateTime.UtcNow).TotalSeconds));
        _state.Text = status.State switch
        {
            FeedRetryState.Accepted => Lang.T($"Essai {status.Attempt} sur {status.Max} : accepté."),
            FeedRetryState.GaveUp => Lang.T($"{status.Max} essais refusés : plus de nouvel essai jusqu'à la prochaine connexion."),
            _ => left > 0
                ? Lang.T($"Nouvel essai {status.Attempt} sur {status.Max} dans {left} s…")
                : Lang.T($"Essai {status.Attempt} sur {status.Max} en cours…")
        };
    }
}
