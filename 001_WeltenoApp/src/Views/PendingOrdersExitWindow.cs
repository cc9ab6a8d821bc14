using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Controls.Templates;
using System.Collections.Generic;
using System.Linq;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Fenêtre de fermeture quand des ordres limite ou stop sont encore posés chez le courtier.
/// La fermeture de l'interface ne touche pas ces ordres : ils survivent déconnexion comprise et peuvent exécuter
/// appli fermée, ce que « quitter l'appli » ne dit pas de soi. On pose donc la question juste avant, avec le seul
/// vrai choix : annuler d'abord, ou fermer en les gardant.
/// </summary>
public sealed class PendingOrdersExitWindow : Window
{
    readonly CheckBox _dontAsk;

    /// <summary>L'avertissement ne sera plus montré ; il se remet dans les réglages.</summary>
    public bool DontAskAgain => _dontAsk.IsChecked == true;

    /// <summary>
    /// The list shows at most MaxLines orders, while the heading count always uses the full number
    /// of entries.
    /// </summary>
    public PendingOrdersExitWindow(IReadOnlyList<PendingEntry> entries)
    {
        Title = Lang.T("Ordres en attente");
        Name = "pending-exit";
        Width = 480;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        _dontAsk = new CheckBox { Content = Lang.T("Ne plus avertir"), Name = "pending-exit-dont-ask", Foreground = Ui.Text };
        ToolTip.SetTip(_dontAsk, Lang.T("L'avertissement se remet dans Réglages, onglet Trading."));

        var list = new StackPanel { Spacing = 2 };
        foreach (var entry in entries.Take(MaxLines))
            list.Children.Add(new TextBlock { Text = Line(entry), Foreground = Ui.Text, FontSize = 12 });
        // With 15 entries, 12 lines are shown followed by "and 3 other(s)".
        if (entries.Count > MaxLines)
            list.Children.Add(new TextBlock { Text = Lang.T($"et {entries.Count - MaxLines} autre(s)"), Foreground = Ui.Dim, FontSize = 12 });

        var cancel = Ui.Btn(Lang.T("Annuler les ordres et fermer"), Lang.T("Annule ces ordres chez le courtier, puis ferme l'appli"), () => Close(PendingExitChoice.Cancel));
        cancel.Name = "pending-exit-cancel";
        cancel.IsDefault = true;   // Entrée : ne laisse rien derrière, c'est le choix sûr
        var keep = Ui.Btn(Lang.T("Les laisser et fermer"), Lang.T("Les ordres restent posés chez le courtier et peuvent être exécutés appli fermée"), () => Close(PendingExitChoice.Keep));
        keep.Name = "pending-exit-keep";
        var stay = Ui.Btn(Lang.T("Ne pas fermer"), null, () => Close(PendingExitChoice.Stay));
        stay.Name = "pending-exit-stay";

        // Échap : ne pas fermer.
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(PendingExitChoice.Stay); };

        Content = new StackPanel
        {
            Margin = new Avalonia.Thickness(18),
            Spacing = 10,
            Children =
            {
                new TextBlock { Text = entries.Count == 1
                        ? Lang.T("Un ordre est encore en attente chez le courtier. Il restera posé une fois l'appli fermée et peut être exécuté sans que tu le voies.")
                        : Lang.T($"{entries.Count} ordres sont encore en attente chez le courtier. Ils resteront posés une fois l'appli fermée et peuvent être exécutés sans que tu le voies."),
                    TextWrapping = Avalonia.Media.TextWrapping.Wrap, Foreground = Ui.Text },
                list,
                new TextBlock { Text = Lang.T("Les stops et objectifs qui protègent une position ouverte ne sont pas concernés : ils restent en place."),
                    TextWrapping = Avalonia.Media.TextWrapping.Wrap, Foreground = Ui.Dim, FontSize = 11 },
                _dontAsk,
                // Boutons alignés à droite, l'action sûre (annuler les ordres) en dernier.
                new WrapPanel
                {
                    Orientation = Orientation.Horizontal, ItemSpacing = 6, LineSpacing = 6,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    Children = { stay, keep, cancel },
                },
            },
        };
    }

    const int MaxLines = 12;

    /// <summary>Ligne descriptive d'un ordre : compte, contrat, sens et prix, dans la langue de l'utilisateur.</summary>
    public static string Line(PendingEntry e)
    {
        var side = e.Side == Welteno.MarketData.Trading.OrderSide.Buy ? Lang.T("Achat") : Lang.T("Vente");
        var kind = e.Kind is Welteno.MarketData.Trading.OrderKind.StopMarket or Welteno.MarketData.Trading.OrderKind.StopLimit
            ? Lang.T("stop") : Lang.T("limite");
        // The price uses the invariant culture with at most five decimals and no trailing zeros,
        // so 4500.25 shows as "4500.25" and 4500 as "4500" whatever the user's locale.
        return $"{e.AccountLabel} · {e.Symbol} · {side} {e.Quantity} {kind} {Lang.T("à")} {e.Level.ToString("0.#####", System.Globalization.CultureInfo.InvariantCulture)}";
    }
}
