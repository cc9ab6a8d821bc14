using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using static Welteno.Protocol.Lang;

namespace Welteno.App.Views;

/// <summary>
/// A start-up window that only offers ways out, so a crash loop caused by
/// the saved window layout can be broken without steering the offending
/// window open. Asks instead of guessing: a wrong guess just puts the same
/// layout back.
/// </summary>
public sealed class RescueDialog : Window
{
    private bool _decided;

    public RescueDialog(Action<bool> decided)
    {
        Title = T("Squirrel X — démarrage de secours");
        Width = 500;
        SizeToContent = SizeToContent.Height;
        CanResize = false;
        WindowStartupLocation = WindowStartupLocation.CenterScreen;
        Background = Ui.Bar;
        Name = "rescue-dialog";

        // Sets the flag before Close, so the Closed handler does not report a second answer; the
        // callback runs once, after the window is closed.
        void Decide(bool rescue)
        {
            _decided = true;
            Close();
            decided(rescue);
        }

        var heading = new TextBlock
        {
            Text = T("Squirrel X ne s'est pas fermé correctement"),
            FontSize = 15,
            FontWeight = FontWeight.SemiBold,
            Foreground = Ui.Text,
            TextWrapping = TextWrapping.Wrap,
        };
        var why = Note(T("La dernière fois, l'application a planté, gelé ou a été fermée de force. Si elle replante dès l'ouverture, c'est peut-être la disposition des panneaux qui est en cause."), Ui.Text);
        var what = Note(T("« Disposition par défaut » rouvre avec les panneaux d'origine. Ta disposition actuelle n'est pas perdue : elle est gardée dans la liste des layouts, sous un nom qui commence par « Avant secours ». Tes réglages, tes comptes et ton journal ne changent pas."), Ui.Dim, 11.5);
        // True means rescue with the default layout; false keeps the saved layout.
        var fresh = Ui.Btn(T("Disposition par défaut"), onClick: () => Decide(true));
        fresh.Name = "rescue-default";
        var same = Ui.Btn(T("Rouvrir comme avant"), onClick: () => Decide(false));
        same.Name = "rescue-same";
        var actions = Ui.Row(fresh, same);
        actions.HorizontalAlignment = HorizontalAlignment.Right;

        var body = new StackPanel { Margin = new Avalonia.Thickness(18, 16), Spacing = 12 };
        body.Children.Add(heading);
        body.Children.Add(why);
        body.Children.Add(what);
        body.Children.Add(actions);
        Content = body;

        // Closing the window by any other means keeps the last known layout.
        Closed += (_, _) => { if (!_decided) decided(false); };
    }

    /// <summary>Wrapping explanation paragraph.</summary>
    internal static TextBlock Note(string text, IBrush color, double size = 12) => new()
    {
        Text = text,
        TextWrapping = TextWrapping.Wrap,
        Foreground = color,
        FontSize = size,
    };
}
