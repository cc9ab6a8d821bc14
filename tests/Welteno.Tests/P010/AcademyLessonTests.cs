using Welteno.App.Views;
using Welteno.Host;

namespace Welteno.Tests.P010;

/// <summary>The lessons embedded under Academie/ parse in both editions and cover every suite and panel help.</summary>
public sealed class AcademyLessonTests
{
    [TestCase(false)]
    [TestCase(true)]
    public void EveryEmbeddedLessonParses(bool demo)
    {
        var lessons = Academy.Visible(Academy.Load(demo), demo);
        Assert.That(Academy.Suites.Select(s => s.Id), Is.SubsetOf(lessons.Select(l => l.Suite)));
        Assert.That(Enum.GetValues<PanelKind>().Select(PanelSettingsWindow.HelpLesson), Is.SubsetOf(lessons.Select(l => l.Id)));
    }
}
