/*
 * Shows a fixed-size dialog that asks the user to type a given phrase. The check itself is left to
 * the confirm callback, which returns null to accept or a reason to display. AskAsync opens the
 * dialog modally over the caller's window and yields true only when the callback accepted.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Welteno.Protocol;

namespace Welteno.App.Views;

public sealed class PhraseWindow : Window
{
    public PhraseWindow(string title, string text, string phrase,
        Func<string, string?> confirm)
    {
        Title = title; Width = 460; SizeToContent = SizeToContent.Height; CanResize = false;
        ShowInTaskbar = false; WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        var box = new TextBox { PlaceholderText = phrase, Name = "phrase-box" };
        var message = new TextBlock
        { FontSize = 11, Foreground = Ui.Brush("#ef5350"), IsVisible = false, TextWrapping = TextWrapping.Wrap };
        Button yes = Ui.Btn(Lang.T("Confirmer"), null, () =>
        {
            // Null box text is passed as empty. A non-null result keeps the dialog open and shows
            // the reason in red below the box.
            string? reason = confirm(box.Text ?? "");
            if (reason is null) { Close(true); return; }
            message.Text = reason; message.IsVisible = true;
        });
        // IsDefault lets Enter run the same check as the button, while Escape closes the dialog
        // with false.
        yes.IsDefault = true;
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(false); };
        Opened += (_, _) => box.Focus();
        Content = new StackPanel
        {
            Margin = new(18), Spacing = 8,
            Children =
            {
                new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Foreground = Ui.Text },
                new TextBlock { Text = Lang.T("Pour confirmer, tape :") + " " + phrase,
                    TextWrapping = TextWrapping.Wrap, Foreground = Ui.Brush("#f0b429"),
                    FontWeight = FontWeight.SemiBold },
                box, message,
                Ui.Row(Ui.Btn(Lang.T("Annuler"), null, () => Close(false)), yes)
            }
        };
    }

    public static async Task<bool> AskAsync(Visual from, string title, string text,
        string phrase, Func<string, string?> confirm)
    {
        var window = new PhraseWindow(title, text, phrase, confirm);
        // Without an owning Window the dialog is shown modeless, and the method returns false at
        // once without waiting for the user.
        if (TopLevel.GetTopLevel(from) is Window owner)
            return await window.ShowDialog<bool>(owner);
        window.Show();
        return false;
    }
}
