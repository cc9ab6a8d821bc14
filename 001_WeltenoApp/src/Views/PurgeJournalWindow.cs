/*
 * Lets the user choose which trade journal accounts to erase. It lists the accounts the host
 * reports as purgeable, with every box checked, and passes the checked account ids to the host's
 * purge before closing.
 */
using Avalonia.Controls;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>Nettoyer le journal de trades des comptes qu'on ne connecte plus.
/// Coché = purgé.</summary>
public sealed class PurgeJournalWindow : Window
{
    public PurgeJournalWindow(HostController host)
    {
        Title = Lang.T("Purger le journal");
        Width = 460; SizeToContent = SizeToContent.Height; CanResize = false;
        ShowInTaskbar = false; WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Ui.Bar;
        var accounts = host.PurgeableJournalAccounts();
        var boxes = accounts.Select(a => new CheckBox
        {
            Content = a == "SIM-ACCOUNT" ? Lang.T("Compte démo (remis à zéro : position, ordres et P&L)")
                : Lang.T($"{host.AccountLabel(a)} (plus connecté)"),
            IsChecked = true, Tag = a
        }).ToList();
        var list = new StackPanel { Spacing = 4 };
        foreach (var box in boxes) list.Children.Add(box);
        var purge = Ui.Btn(Lang.T("Purger"), Lang.T("Efface définitivement le journal des comptes cochés"),
            () =>
            {
                // Only boxes whose IsChecked is exactly true are purged, so unchecked or
                // indeterminate boxes are kept.
                host.PurgeJournal(boxes.Where(b => b.IsChecked == true).Select(b => (string)b.Tag!));
                Close();
            });
        purge.Name = "purge-confirm";
        purge.Background = Ui.Brush("#ef5350");
        purge.Foreground = Brushes.White;
        // With no accounts the button is disabled, and the hint explains that nothing needs
        // purging.
        purge.IsEnabled = accounts.Count > 0;
        string hint = accounts.Count > 0
            ? Lang.T("Les trades et les ordres de ces comptes seront effacés définitivement de l'application. Exporter en CSV avant si tu veux les garder. Rien ne change chez Welteno.")
            : Lang.T("Rien à purger : les comptes du journal sont tous connectés.");
        // The star column takes the free width, which pushes the Cancel and Purge row to the right
        // edge.
        var bar = new Grid { ColumnDefinitions = new("*,Auto") };
        var row = Ui.Row(Ui.Btn(Lang.T("Annuler"), null, Close), purge);
        Grid.SetColumn(row, 1);
        bar.Children.Add(row);
        Content = new StackPanel
        {
            Margin = new(16), Spacing = 10,
            Children =
            {
                new TextBlock { Text = hint, FontSize = 12, Foreground = Ui.Text,
                    TextWrapping = TextWrapping.Wrap },
                list, bar
            }
        };
    }
}
