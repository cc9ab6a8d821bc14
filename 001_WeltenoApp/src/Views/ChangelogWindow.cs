using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Platform;
using Welteno.Host;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Le journal des versions (embarqué à la compilation) : ce qui change, de version en version.
/// </summary>
public sealed class ChangelogWindow : Window
{
    public ChangelogWindow()
    {
        Title = Lang.T("Journal des versions");
        Width = 560;
        Height = 560;
        ShowInTaskbar = false;
        WindowStartupLocation = WindowStartupLocation.CenterOwner;
        Background = Ui.Bar;

        // Seules les notes utiles à l'édition en cours.
        string text;
        try
        {
            // The notes are compiled into the assembly as an Avalonia resource, so they are read
            // through AssetLoader rather than from disk.
            using var stream = AssetLoader.Open(new Uri("avares://SquirrelX/Assets/CHANGELOG.md"));
            using var reader = new System.IO.StreamReader(stream);
            text = Changelog.ForEdition(reader.ReadToEnd());
        }
        catch (System.IO.IOException) { text = Lang.T("Journal indisponible."); }

        Content = new ScrollViewer
        {
            Content = new SelectableTextBlock
            {
                Text = text, TextWrapping = TextWrapping.Wrap, Margin = new Avalonia.Thickness(18),
                FontSize = 12, Foreground = Ui.Text
            }
        };
        // Escape closes the window, since it is not shown in the taskbar.
        KeyDown += (_, e) => { if (e.Key == Key.Escape) Close(); };
    }
}
