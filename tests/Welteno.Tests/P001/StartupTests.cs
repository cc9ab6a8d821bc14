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
    /// <summary>The headless builder of the real application: the program's own fonts, no windowing system.</summary>
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<SxcApp>()
        .UseSkia()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions { UseHeadlessDrawing = false })
        .With(new FontManagerOptions { DefaultFamilyName = "avares://SquirrelX/Assets/Fonts#DM Sans" });

    [Test]
    public void TheProgramOpensItsMainWindowOnTheHomePage()
    {
        // A data folder of its own: no saved layout, no other copy running, no saved login.
        var data = Directory.CreateTempSubdirectory("sxc-p001-").FullName;
        Environment.SetEnvironmentVariable("SXC_DATA_DIR", data);
        using var session = HeadlessUnitTestSession.StartNew(typeof(StartupTests));
        var found = session.Dispatch(() =>
        {
            var desktop = new ClassicDesktopStyleApplicationLifetime();
            var app = (SxcApp)Application.Current!;
            app.ApplicationLifetime = desktop;
            app.OnFrameworkInitializationCompleted();
            var main = desktop.MainWindow as MainWindow;
            var home = main?.GetVisualDescendants().OfType<HomeView>().SingleOrDefault();
            return (Main: main?.IsVisible, Home: home?.IsVisible);
        }, CancellationToken.None).GetAwaiter().GetResult();

        Assert.That(found.Main, Is.True, "la fenêtre principale est ouverte");
        Assert.That(found.Home, Is.True, "l'accueil est affiché par-dessus l'espace de travail");
    }
}
