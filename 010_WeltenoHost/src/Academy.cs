namespace Welteno.Host;

/// <summary>
/// One tutorial lesson of the Academy. Lessons are grouped into learning PATHS (<see cref="Suite"/>)
/// and ordered within them. Each lesson is a sequence of rich blocks: prose, code samples,
/// callouts, diagrams and quizzes. <see cref="Keywords"/> feed the search.
/// </summary>
public sealed record AcademyLesson(string Id, string Suite, int Order, string Title, int Minutes,
    string Summary, IReadOnlyList<string> Keywords, IReadOnlyList<AcademyBlock> Blocks, bool InDemo = true)
{
    /// <summary>
    /// Recomputed on every enumeration by filtering Blocks, so quizzes keep their order in the
    /// lesson, null blocks are skipped, and a lesson without quizzes yields an empty sequence
    /// rather than null.
    /// </summary>
    public IEnumerable<AcademyQuiz> Quizzes => Blocks.OfType<AcademyQuiz>();
}

/// <summary>Search hit within a lesson section.</summary>
public sealed record AcademyHit(AcademyLesson Lesson, string Section, string Snippet, int Score);

/// <summary>
/// One run of text for the renderer, with its styling: <see cref="Bold"/> for emphasis and
/// <see cref="Code"/> for inline code.
/// </summary>
public sealed record AcademySpan(string Text, bool Bold, bool Code);
