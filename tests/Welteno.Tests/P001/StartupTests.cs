using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Headless;
using Avalonia.Media;
using Avalonia.VisualTree;
using Welteno.App;
using Welteno.App.Views;

namespace Welteno.Tests.P001;

/// <summary>The program's own start, <see cref="SxcApp"/> into <see cref="MainWindow"/>, on the headless platform.</summary>
public sealed class StartupTests
{
    [Test]
    public void TheProgramOpensItsMainWindowOnTheHomePage()
    {
        // A data folder of its own: no saved layout, no other copy running, no saved login.
        Environment.SetEnvironmentVariable("SXC_DATA_DIR", Directory.CreateTempSubdirectory("sxc-p001-").FullName);
        var desktop = new ClassicDesktopStyleApplicationLifetime();

        // The real application with the program's fonts, on the headless platform instead of a
        // windowing system; the lifetime is not run, so nothing posted for later (the host's
        // start and its connections) runs either.
        AppBuilder.Configure<SxcApp>()
            .UseSkia()
            .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
            .With(new FontManagerOptions { DefaultFamilyName = Ui.BodyFont })
            .SetupWithLifetime(desktop);

        var main = desktop.MainWindow as MainWindow;
        Assert.That(main, Is.Not.Null, "la fenêtre principale est celle du programme");
        Assert.That(main!.IsVisible, Is.True);
        var home = main.GetVisualDescendants().OfType<HomeView>().SingleOrDefault();
        Assert.That(home, Is.Not.Null, "l'accueil est dans la fenêtre principale");
        Assert.That(home!.IsVisible, Is.True, "l'accueil est montré par-dessus l'espace de travail");
    }
}
