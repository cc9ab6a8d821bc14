using System;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Media;
using Avalonia.Threading;
using Welteno.Host;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.App.Views;

// Champs de risque bruts du compte (auto_liq_*, balance...), tels que la plateforme officielle les
// reçoit. La liste est relue chaque seconde et montre la dernière valeur reçue de chaque champ ;
// un champ que Welteno n'a pas encore envoyé n'apparaît pas.
public sealed class AccountRiskWindow : Window
{
    // Champs affichés en premier : seuil et plancher sont ceux d'où part le calcul de la MLL.
    private static readonly string[] First = ["auto_liq_threshold_current_value", "auto_liq_peak_account_balance",
        "account_balance", "min_account_balance", "loss_limit", "account_auto_liquidate", "auto_liquidate"];

    public AccountRiskWindow(HostController host, string account, string name)
    {
        Title = Lang.T($"Risque Welteno : {name}");
        Width = 520;
        Height = 560;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        var list = new StackPanel { Spacing = 2, Margin = new Avalonia.Thickness(12), Name = "risk-fields" };
        void Rebuild()
        {
            // Rebuilt from scratch each tick, so a field that stops arriving stays at its last
            // value and only the current set is shown.
            var risk = host.AccountRiskFields(account);
            list.Children.Clear();
            var mll = AccountRisk.Mll(risk);
            list.Children.Add(new TextBlock
            {
                Text = mll is { } v ? Lang.T($"MLL : {v.ToString("#,##0.00", Ui.French)}") : Lang.T("MLL : Welteno n'envoie ni seuil de liquidation ni solde minimum pour ce compte."),
                FontSize = 14, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text, TextWrapping = TextWrapping.Wrap,
                Margin = new Avalonia.Thickness(0, 0, 0, 8),
            });
            // The MLL line is always shown first, even when no field has arrived yet.
            if (risk.Count == 0)
                list.Children.Add(Ui.Label(Lang.T("Aucun champ reçu pour l'instant."), Ui.Dim, 12));
            // Fields listed in First keep that order; any other field sorts after them by its
            // display label.
            foreach (var (key, value) in risk
                .OrderBy(kv => { var i = Array.IndexOf(First, kv.Key); return i < 0 ? First.Length : i; })
                .ThenBy(kv => AccountRisk.Label(kv.Key)))
            {
                var row = new DockPanel { MinHeight = 22 };
                // Docked to the right before the label is added, so the label fills the remaining
                // width.
                row.Children.Add(new TextBlock { Text = value, FontSize = 12, Foreground = Ui.Text, Name = "risk-" + key }
                    .Also(t => DockPanel.SetDock(t, Dock.Right)));
                row.Children.Add(new TextBlock { Text = AccountRisk.Label(key), FontSize = 12, Foreground = Ui.Dim }
                    .Also(t => ToolTip.SetTip(t, key)));
                list.Children.Add(row);
            }
        }
        Rebuild();

        // The timer runs on the UI thread, so Rebuild can touch the list directly.
        var timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        timer.Tick += (_, _) => Rebuild();
        timer.Start();
        // Stopping on close keeps the timer from rebuilding a window that is no longer shown.
        Closed += (_, _) => timer.Stop();

        Content = new ScrollViewer { Content = list };
    }
}
