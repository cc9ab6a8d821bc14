/*
 * Presents one update offer as a modal choice between restarting now and later. A non-null
 * downloaded path picks the title, the explanation and which HostController method the restart
 * button calls. Up to eight non-empty lines of the offer's notes appear in a card between the text
 * and the buttons.
 */
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Welteno.Host;
using Welteno.Protocol;
using System.Linq;

namespace Welteno.App.Views;

/// <summary>
/// Fenêtre modale de mise à jour. Elle ne télécharge rien par elle-même : « Redémarrer
/// maintenant » confie l'installation à <see cref="HostController"/>.
/// </summary>
public sealed class UpdateDialog : Window
{
    /// <param name="offer">Offre à présenter.</param>
    /// <param name="downloaded">Chemin d'un paquet déjà présent et contrôlé ; null sinon.</param>
    public UpdateDialog(HostController host, UpdateOffer offer, string downloaded)
    {
        Title = Lang.T("Squirrel X — mise à jour");
        Width = 420;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;
        ShowInTaskbar = false;
        Name = "update-dialog";

        // A non-null path means the package is already on disk, so restarting only needs to
        // install it.
        bool ready = downloaded is not null;

        var title = new TextBlock
        {
            Text = ready ? Lang.T($"Mise à jour {offer.Version} prête") : Lang.T($"Mise à jour {offer.Version} disponible"),
            FontSize = 15, FontWeight = FontWeight.SemiBold, Foreground = Ui.Text,
        };

        var desc = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Foreground = Ui.Dim, FontSize = 12,
            Text = ready
                ? Lang.T("Le paquet est téléchargé et contrôlé (SHA-256). Redémarrer maintenant l'installe tout de suite ; sinon elle s'installera au prochain démarrage de l'application.")
                : Lang.T("Redémarrer maintenant télécharge le paquet, le contrôle (SHA-256), ferme l'application et lance l'installation ; sinon elle reste proposée dans Réglages › Mises à jour."),
        };

        var notes = Notes(offer.Notes);

        var now = Ui.Btn(Lang.T("Redémarrer maintenant"), null, () =>
        {
            // The dialog closes before handing over to the host, so it is not left open during the
            // restart. With a ready package the stored path goes to RestartForUpdate; otherwise
            // InstallUpdate is called with no path.
            Close();
            if (ready) host.RestartForUpdate(downloaded);
            else host.InstallUpdate();
        });
        now.Name = "update-now";
        var later = Ui.Btn(Lang.T("Plus tard"), null, Close);
        later.Name = "update-later";
        var actions = Ui.Row(later, now);
        actions.HorizontalAlignment = HorizontalAlignment.Right;

        var body = new StackPanel
        {
            Margin = new Avalonia.Thickness(18, 16),
            Spacing = 12,
            Children = { title, desc },
        };
        // Notes returns null when there is nothing to show, and the card is then left out.
        if (notes is not null) body.Children.Add(notes);
        body.Children.Add(actions);
        Content = body;
    }

    private static Control Notes(string notes)
    {
        // Splits on line feeds and trims trailing whitespace, which also removes a carriage return
        // from CRLF text. Blank lines are dropped and at most eight are kept, so ten non-empty
        // lines show the first eight and null notes show none.
        var lines = (notes ?? "").Split('\n').Select(l => l.TrimEnd()).Where(l => l.Length > 0).Take(8).ToList();
        if (lines.Count == 0) return null;
        var card = new Border { Background = Ui.Head, CornerRadius = new Avalonia.CornerRadius(8), Padding = new Avalonia.Thickness(10, 8) };
        card.Child = new TextBlock { Text = string.Join("\n", lines), TextWrapping = TextWrapping.Wrap, Foreground = Ui.Text, FontSize = 11 };
        return card;
    }
}
