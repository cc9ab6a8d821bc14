/*
 * Asks the user to retype an account identifier before HostController.UnlockAccount unlocks that
 * account for sending orders.
 */
using System;
using Avalonia.Controls;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.Protocol;
using static Welteno.App.Views.Ui;

namespace Welteno.App.Views;

/// <summary>Confirms unlocking an account by retyping its identifier.</summary>
public sealed class UnlockWindow : Window
{
    public UnlockWindow(HostController host, string account)
    {
        Title = Lang.T("Déverrouiller un compte");
        Width = 420;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Bar;

        // The placeholder shows the identifier to copy, and an empty box is passed on as an empty
        // string.
        var box = new TextBox { PlaceholderText = account };
        // Hidden until an unlock attempt fails.
        var message = new TextBlock { FontSize = 11, Foreground = Brush("#ef5350"), IsVisible = false, TextWrapping = Avalonia.Media.TextWrapping.Wrap };

        Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(18),
            Spacing = 8,
            Children =
            {
                new TextBlock
                {
                    Text = Lang.T($"Les ordres envoyés depuis ce compte partiront au serveur Welteno, avec de vrais effets si le compte est réel. Pour confirmer, retape l'identifiant du compte : {account}"),
                    TextWrapping = Avalonia.Media.TextWrapping.Wrap,
                    Foreground = Text,
                },
                box,
                message,
                Row(Btn(Lang.T("Annuler"), null, Close), Btn(Lang.T("Déverrouiller"), null, () =>
                {
                    // UnlockAccount receives the typed text. The window closes only if that call
                    // returns normally, and an ArgumentException keeps it open with the
                    // exception's message shown in red below the box.
                    try { host.UnlockAccount(account, box.Text ?? ""); Close(); }
                    catch (ArgumentException e) { message.Text = e.Message; message.IsVisible = true; }
                })),
            },
        };
    }
}
