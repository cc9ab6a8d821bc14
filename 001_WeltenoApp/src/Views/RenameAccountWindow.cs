/*
 * Builds a small dialog that starts with the account's current label and, on Enter or the rename
 * button, passes the typed text to the host's RenameAccount and closes; Escape or cancel closes
 * without renaming.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Input;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

// Small dialog to give an account a friendlier label.
public sealed class RenameAccountWindow : Window
{
    public RenameAccountWindow(HostController host, string account)
    {
        Title = Lang.T("Renommer le compte");
        Width = 380; SizeToContent = SizeToContent.Height;
        CanResize = false; ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        // When the host returns no label, the box starts empty; typed input is capped at 40
        // characters.
        var box = new TextBox { Text = host.AccountName(account) ?? "", MaxLength = 40, Name = "account-name" };
        box.KeyDown += (_, e) => { if (e.Key == Key.Enter) Go(); else if (e.Key == Key.Escape) Close(); };
        var go = Ui.Btn(Lang.T("Renommer"), null, Go); go.Name = "account-rename"; go.IsDefault = true;
        Content = new StackPanel { Margin = new Avalonia.Thickness(16), Spacing = 8, Children =
        {
            Ui.Label(Lang.T($"Nom du compte {account} (le numéro ne change pas ; vide = nom d'origine)"), Ui.Dim, 12),
            box,
            new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right, Spacing = 6,
                Children = { Ui.Btn(Lang.T("Annuler"), null, Close), go } },
        } };
        // Focusing and selecting on Opened means typing replaces the whole current label.
        Opened += (_, _) => { box.Focus(); box.SelectAll(); };

        // The text goes to the host as typed, even when empty, which the prompt says restores the
        // original name.
        void Go() { host.RenameAccount(account, box.Text); Close(); }
    }
}
