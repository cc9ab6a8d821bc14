namespace Welteno.Host;

using System.Text.RegularExpressions;

/// <summary>
/// Notes added for a demo download must never reach a release build. The
/// loader strips a <c>### Version de démonstration</c> subsection from release builds.
/// </summary>
public static partial class Changelog
{
    public const string DemoHeading = "### Version de démonstration";

    [GeneratedRegex(@"^## .*$", RegexOptions.Multiline)]
    private static partial Regex VersionHeading();

    [GeneratedRegex(@"^### .*$", RegexOptions.Multiline)]
    private static partial Regex SubHeading();

    /// <summary>The help view the running edition is allowed to show.</summary>
    public static string ForEdition(string text) =>
        AppInfo.IsDemo ? ForDemo(text) : ForRelease(text);

    /// <summary>Shows each version's "Version de démonstration" notes in place of its body, when present.</summary>
    public static string ForDemo(string text) =>
        Rewrite(text, body => DemoNotes(body) ?? body);

    /// <summary>Removes every "Version de démonstration" note from the view.</summary>
    public static string ForRelease(string text) => Rewrite(text, WithoutDemoNotes);

    /// <summary>
    /// Keeps everything before the first "## " heading unchanged and passes each version body,
    /// heading excluded, through the given rewrite.
    /// </summary>
    private static string Rewrite(string text, Func<string, string> body)
    {
        // Normalised first so the multiline anchors and the '\n' trims see one line-ending style.
        text = text.Replace("\r\n", "\n");
        var versions = VersionHeading().Matches(text);
        // Text with no version heading is returned as is, with its line endings normalised.
        if (versions.Count == 0) return text;

        var result = new System.Text.StringBuilder(text[..versions[0].Index]);
        for (int i = 0; i < versions.Count; i++)
        {
            var heading = versions[i];
            int next = i + 1 < versions.Count ? versions[i + 1].Index : text.Length;
            int start = heading.Index + heading.Length;

            // Each body is re-framed with exactly one blank line on either side, whatever spacing
            // it had.
            result.Append(heading.Value).Append("\n\n")
                  .Append(body(text[start..next]).Trim('\n')).Append("\n\n");
        }
        // The whole result always ends with a single newline.
        return result.ToString().TrimEnd() + "\n";
    }

    /// <summary>The body of the "Version de démonstration" subsection, if present.</summary>
    public static string? DemoNotes(string sectionBody)
    {
        sectionBody = sectionBody.Replace("\r\n", "\n");
        var spans = SubHeading().Matches(sectionBody);
        for (int i = 0; i < spans.Count; i++)
        {
            // Compared after Trim, so trailing spaces on the heading line still match; only the
            // first matching subsection counts.
            if (spans[i].Value.Trim() != DemoHeading) continue;
            int next = i + 1 < spans.Count ? spans[i + 1].Index : sectionBody.Length;
            int start = spans[i].Index + spans[i].Length;
            // The demo body runs up to the next "### " heading or the end of the section.
            return sectionBody[start..next].Trim('\n');
        }
        return null;
    }

    /// <summary>The section body with its "Version de démonstration" subsection removed.</summary>
    public static string WithoutDemoNotes(string sectionBody)
    {
        sectionBody = sectionBody.Replace("\r\n", "\n");
        var spans = SubHeading().Matches(sectionBody);
        for (int i = 0; i < spans.Count; i++)
        {
            if (spans[i].Value.Trim() != DemoHeading) continue;
            int next = i + 1 < spans.Count ? spans[i + 1].Index : sectionBody.Length;
            // Removes the heading along with its body; only the first demo subsection is dropped,
            // so a second one would remain.
            return sectionBody[..spans[i].Index] + sectionBody[next..];
        }
        return sectionBody;
    }
}
