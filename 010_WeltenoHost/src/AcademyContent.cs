/*
 * Immutable records describe academy content: a suite's identity and text, and typed content
 * blocks that share the abstract AcademyBlock base, so a sequence of blocks can mix headings,
 * paragraphs, lists, callouts, quizzes, actions and tables.
 */
using System.Collections.Generic;

namespace Welteno.Host;

public sealed record AcademySuite(string Id, string Title, string Description);

/// <summary>
/// Being an abstract record, AcademyBlock is never created directly; every block value is one of
/// its derived records.
/// </summary>
public abstract record AcademyBlock;

public sealed record AcademyHeading(int Level, string Text) : AcademyBlock;

public sealed record AcademyParagraph(string Text) : AcademyBlock;

public sealed record AcademyList(bool Numbered, IReadOnlyList<string> Items) : AcademyBlock;

public sealed record AcademyCallout(string Kind, string Text) : AcademyBlock;

public sealed record AcademyQuiz(
    string Question,
    IReadOnlyList<string> Options,
    int Answer,
    string Explanation) : AcademyBlock;

public sealed record AcademyAction(string Id, string Label) : AcademyBlock;

/// <summary>
/// Each element of Rows is itself a list of cell strings.
/// </summary>
public sealed record AcademyTable(IReadOnlyList<string> Header, IReadOnlyList<IReadOnlyList<string>> Rows) : AcademyBlock;
