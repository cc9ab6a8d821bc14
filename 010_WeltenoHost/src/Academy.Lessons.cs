using System.Reflection;
using System.Text;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>
/// Les leçons de <c>Academie/</c> — fichiers embarqués lus au démarrage.
///
/// Pourquoi des fichiers texte et pas du XAML ou du Markdown :
///  - rien à traduire quand l'interface passe en anglais ;
///  - une leçon s'écrit ou se corrige sans toucher au code ;
///  - aucune dépendance nouvelle, tout est livré avec l'exe.
/// </summary>
public static class Academy
{
    /// <summary>Suite « Aide » : réponses aux questions.</summary>
    public const string HelpSuite = "aide";

    /// <summary>
    /// Filled on the first read of All and reused afterwards, so lessons are parsed once per
    /// process.
    /// </summary>
    private static IReadOnlyList<AcademyLesson>? _all;

    /// <summary>
    /// Leçons affichées dans l'édition courante : une leçon déclarée
    /// <c>demo: non</c> est retirée de l'édition démo.
    /// </summary>
    public static IReadOnlyList<AcademyLesson> All => _all ??= Visible(Load(), AppInfo.IsDemo);

    /// <summary>
    /// In the demo edition only lessons with InDemo are kept. Otherwise every lesson passes.
    /// </summary>
    public static IReadOnlyList<AcademyLesson> Visible(IEnumerable<AcademyLesson> lessons, bool demo)
        => lessons.Where(l => l.InDemo || !demo).ToList();

    /// <summary>
    /// <paramref name="demo"/> == null = édition courante.
    /// </summary>
    public static IReadOnlyList<AcademyLesson> Load(bool? demo = null)
    {
        // Only manifest resources whose name starts with "Academie/" are read. The full resource
        // name becomes the source shown in error messages.
        var asm = typeof(Academy).Assembly;
        var lessons = new List<AcademyLesson>();
        foreach (var name in asm.GetManifestResourceNames()
                                .Where(n => n.StartsWith("Academie/", StringComparison.Ordinal)))
        {
            using var stream = asm.GetManifestResourceStream(name)!;
            using var reader = new StreamReader(stream, Encoding.UTF8);
            // The edition flag is passed to Parse so that conditional passages are dropped before
            // the blocks are built. A null demo falls back to the current edition.
            lessons.Add(Parse(reader.ReadToEnd(), name, demo ?? AppInfo.IsDemo));
        }
        return Sort(lessons);
    }

    /// <summary>
    /// Passages conditionnels par édition :
    /// <code>
    /// ::: hors-demo     ligne(s) ::: — retirées de l'édition démo
    /// ::: demo-seule    ligne(s) ::: — retirées de l'édition privée
    /// </code>
    /// Une ligne <c>:::</c> seule referme ; un passage ouvert dans un autre
    /// est une erreur d'auteur, pas une préférence silencieuse.
    /// </summary>
    public static string[] ForEdition(string[] lines, bool demo, string source = "leçon")
    {
        // Marker lines are never copied to the output. Lines outside any passage are always kept,
        // with their original indentation.
        var kept = new List<string>(lines.Length);
        bool skip = false, open = false;
        foreach (var raw in lines)
        {
            var line = raw.Trim();
            if (line.StartsWith(":::", StringComparison.Ordinal))
            {
                // A bare ":::" closes the current passage even when none is open. An unclosed
                // passage hides or keeps everything up to the end of the file.
                var mark = line[3..].Trim();
                if (mark.Length == 0) { skip = false; open = false; continue; }
                // Nesting is rejected, so a closing ":::" always ends exactly one passage.
                if (open) throw new FormatException($"{source} : passage « ::: {mark} » ouvert dans un autre passage.");
                open = true;
                skip = mark switch
                {
                    "hors-demo" => demo,
                    "demo-seule" => !demo,
                    _ => throw new FormatException($"{source} : passage « ::: {mark} » inconnu (hors-demo ou demo-seule).")
                };
            }
            else if (!skip) kept.Add(raw);
        }
        return kept.ToArray();
    }

    public static IReadOnlyList<AcademyLesson> Sort(IEnumerable<AcademyLesson> lessons)
    {
        // Lessons follow the position of their suite in Suites. An unknown suite gets 99 and sorts
        // last. Parse rejects unknown suites, so only lessons built by other means can land there.
        var order = Suites.Select((s, i) => (s.Id, i)).ToDictionary(x => x.Id, x => x.i);
        // Ties within a suite go by the "ordre" value, then by ordinal title, so the order is
        // stable across runs.
        return lessons.OrderBy(l => order.GetValueOrDefault(l.Suite, 99))
                      .ThenBy(l => l.Order)
                      .ThenBy(l => l.Title, StringComparer.Ordinal)
                      .ToList();
    }

    /// <summary>Leçons d'une suite, dans leur ordre.</summary>
    public static IEnumerable<AcademyLesson> InSuite(string suite) => All.Where(l => l.Suite == suite);

    /// <summary>
    /// When two lessons share an id, the first one in sorted order wins.
    /// </summary>
    public static AcademyLesson? Find(string id) => All.FirstOrDefault(l => l.Id == id);

    /// <summary>
    /// Leçon qui suit celle-ci dans sa suite.
    /// </summary>
    public static AcademyLesson? Next(AcademyLesson lesson)
    {
        // The search runs over All, so a lesson hidden from the current edition is never returned.
        // If the given lesson is not found, or is the last one in its suite, the result is null.
        var inSuite = InSuite(lesson.Suite).ToList();
        var i = inSuite.FindIndex(l => l.Id == lesson.Id);
        return i >= 0 && i + 1 < inSuite.Count ? inSuite[i + 1] : null;
    }

    public static readonly IReadOnlyList<AcademySuite> Suites = new[]
    {
        new AcademySuite("plateforme", Lang.T("Prise en main de la plateforme"),
            Lang.T("Connexion, comptes, espace de travail, panneaux liés, ordres et réglages : tout pour démarrer.")),
        new AcademySuite("graphique",  Lang.T("Graphique et indicateurs"),
            Lang.T("Le graphique, ses outils, et les indicateurs d'order flow, de volume et d'options (niveaux GEX).")),
        new AcademySuite("heatmap",    "Heatmap",
            Lang.T("Lire la liquidité du carnet dans le temps : la carte, les bulles, les colonnes de droite et le CVD.")),
        new AcademySuite("dom",        Lang.T("DOM, Flux et footprint"),
            Lang.T("Le carnet d'ordres : colonnes Bid × Ask, delta, footprint, clics d'ordres et colonne Flux.")),
        new AcademySuite("tape",       "Time & Sales",
            Lang.T("Le ruban des transactions : agresseur, gros trades, filtres et lecture du rythme.")),
        new AcademySuite(HelpSuite,    Lang.T("Centre d'aide"),
            Lang.T("Réponses courtes aux questions et problèmes fréquents.")),
    };

    // --- format des leçons ------------------------------------------------
    //
    // Format minimal, choisi pour qu'une leçon se relise en texte brut :
    //
    // ---                 en-tête : lignes « clé: valeur », ordre libre
    // id: …               id, suite et titre obligatoires
    // suite: …
    // titre: …
    // ordre: 1
    // resume: …
    // motscles: a, b, c
    // duree: 3            minutes, approximatif
    // demo: non           leçon absente de l'édition démo
    // ---
    // ## Sous-titre       ## grand, ### petit
    // Paragraphe ; coupé à la ligne, les lignes s'enchaînent en un seul texte.
    // - du texte          liste à puces ; une ligne en continuation est indentée de deux espaces
    // 1. du texte         liste numérotée
    // | a | b |           tableau ; la ligne « | --- | --- | » est ignorée
    // > Un encadré        > [!astuce] · [!attention] · [!info] (info par défaut)
    // ? La question ?     puis des réponses ; "- [ ]" une réponse, "- [x]" la bonne ;
    //                     "= " après les réponses explique pourquoi (opt.)
    // => add-chart | …    bouton d'action ; l'action est l'une des Actions

    /// <summary>Actions reconnues, avec leur libellé de bouton par défaut.</summary>
    public static readonly IReadOnlyDictionary<string, string> Actions = new Dictionary<string, string>
    {
        ["add-chart"]    = "Ajouter un graphique",
        ["add-dom"]      = "Ajouter un DOM",
        ["add-tape"]     = "Ajouter un Time & Sales",
        ["add-heatmap"]  = "Ajouter une Heatmap",
        ["add-gauges"]   = "Ajouter les Jauges",
        ["add-accounts"] = "Ajouter le module Comptes",
        ["add-options"]  = "Ajouter le module Options",
        ["open-journal"] = "Ouvrir le journal de trading",
        ["demo"]         = "Lancer le compte démo",
        ["settings"]     = "Ouvrir les réglages",
    };

    public static AcademyLesson Parse(string text, string source = "leçon", bool demo = false)
    {
        // CRLF is normalised so that Trim comparisons and line splitting behave the same for files
        // saved on any platform. The first line must be exactly "---" once trimmed.
        var lines = text.Replace("\r\n", "\n").Split('\n');
        if (lines.Length == 0 || lines[0].Trim() != "---")
            throw new FormatException($"{source} : l'en-tête « --- » manque.");

        var meta = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        int i = 1;
        // Header lines without a colon, or starting with one, are ignored. Keys are
        // case-insensitive, and a repeated key keeps its last value. Only the first ':' splits, so
        // a value may contain colons.
        for (; i < lines.Length && lines[i].Trim() != "---"; i++)
        {
            var colon = lines[i].IndexOf(':');
            if (colon <= 0) continue;
            meta[lines[i][..colon].Trim()] = lines[i][(colon + 1)..].Trim();
        }
        // Reaching the end without a second "---" means the whole file was read as header.
        if (i >= lines.Length) throw new FormatException($"{source} : l'en-tête n'est pas fermé.");

        // A key that is present but has an empty value counts as missing.
        string need(string key) => meta.TryGetValue(key, out var v) && v.Length > 0
            ? v
            : throw new FormatException($"{source} : « {key} » manque dans l'en-tête.");

        var suite = need("suite");
        if (Suites.All(s => s.Id != suite))
            throw new FormatException($"{source} : suite « {suite} » inconnue.");

        // The body starts after the closing "---". Edition filtering runs first, so ParseBlocks
        // never sees ":::" lines.
        var blocks = ParseBlocks(ForEdition(lines[(i + 1)..], demo, source), source);

        // A missing or non-numeric "ordre" or "duree" becomes 0. Only "demo: non", in any case,
        // removes the lesson from the demo edition.
        return new AcademyLesson(
            need("id"),
            suite,
            int.TryParse(meta.GetValueOrDefault("ordre"), out var order) ? order : 0,
            need("titre"),
            int.TryParse(meta.GetValueOrDefault("duree"), out var duree) ? duree : 0,
            meta.GetValueOrDefault("resume") ?? "",
            (meta.GetValueOrDefault("motscles") ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries),
            blocks,
            !string.Equals(meta.GetValueOrDefault("demo"), "non", StringComparison.OrdinalIgnoreCase));
    }

    private static List<AcademyBlock> ParseBlocks(string[] lines, string source)
    {
        var blocks = new List<AcademyBlock>();
        var paragraph = new List<string>();
        // Consecutive text lines are joined with a single space into one paragraph. A blank line
        // or any block start ends the paragraph.
        void Flush() { if (paragraph.Count > 0) blocks.Add(new AcademyParagraph(string.Join(" ", paragraph))); paragraph.Clear(); }

        for (int i = 0; i < lines.Length; i++)
        {
            var line = lines[i].TrimEnd().TrimStart();
            if (line.Length == 0) { Flush(); continue; }

            // Only "## " and "### " count as headings. A deeper "#### " line stays paragraph text.
            if (line.StartsWith("### ", StringComparison.Ordinal) || line.StartsWith("## ", StringComparison.Ordinal))
            {
                Flush();
                var depth = line.StartsWith("### ", StringComparison.Ordinal) ? 3 : 2;
                // depth + 1 skips the hashes and the following space. For example, "### Titre"
                // gives "Titre" at depth 3.
                blocks.Add(new AcademyHeading(depth, line[(depth + 1)..].Trim()));
                continue;
            }

            if (line.StartsWith("=> ", StringComparison.Ordinal))
            {
                Flush();
                // The line is split at most once, so a button label may itself contain '|'. A
                // missing or empty label falls back to the default from Actions.
                var parts = line[3..].Split('|', 2, StringSplitOptions.TrimEntries);
                if (!Actions.TryGetValue(parts[0], out var defaultLabel))
                    throw new FormatException($"{source} : action « {parts[0]} » inconnue.");
                blocks.Add(new AcademyAction(parts[0], parts.Length > 1 && parts[1].Length > 0 ? parts[1] : defaultLabel));
                continue;
            }

            if (line.StartsWith('>'))
            {
                Flush();
                var body = new List<string>();
                var tone = "info";
                // This consumes every consecutive '>' line. The i-- after the loop gives the
                // stopping line back, because the outer for loop increments i again.
                for (; i < lines.Length && lines[i].TrimStart().StartsWith('>'); i++)
                {
                    var text = lines[i].TrimStart()[1..].Trim();
                    // A tone is read only from the first line of the callout. "[!]" has nothing
                    // between the brackets, so it stays as text. The tone is lower-cased but not
                    // checked against a list.
                    if (body.Count == 0 && text.StartsWith("[!", StringComparison.Ordinal))
                    {
                        var close = text.IndexOf(']');
                        if (close > 2) { tone = text[2..close].Trim().ToLowerInvariant(); text = text[(close + 1)..].Trim(); }
                    }
                    if (text.Length > 0) body.Add(text);
                }
                i--;
                blocks.Add(new AcademyCallout(tone, string.Join(" ", body)));
                continue;
            }

            if (line.StartsWith("? ", StringComparison.Ordinal))
            {
                Flush();
                var question = line[2..].Trim();
                var answers = new List<string>();
                int correct = -1;
                var because = "";
                // Answers start on the line after the question. Any line that is not "- [ ]", "-
                // [x]" or "= " ends the quiz, including a blank line.
                i++;
                for (; i < lines.Length; i++)
                {
                    var text = lines[i].Trim();
                    // "[x]" is matched case-insensitively, so "[X]" also marks the right answer.
                    // If several answers are marked, the last one wins.
                    if (text.StartsWith("- [ ] ", StringComparison.Ordinal)) answers.Add(text[6..].Trim());
                    else if (text.StartsWith("- [x] ", StringComparison.OrdinalIgnoreCase)) { correct = answers.Count; answers.Add(text[6..].Trim()); }
                    else if (text.StartsWith("= ", StringComparison.Ordinal)) because = (because + " " + text[2..].Trim()).Trim();
                    else break;
                }
                i--;
                // A quiz needs at least two answers, one of them marked. An error here names the
                // question so the author can find it.
                if (answers.Count < 2 || correct < 0)
                    throw new FormatException($"{source} : la question « {question} » demande au moins deux réponses, dont une cochée [x].");
                blocks.Add(new AcademyQuiz(question, answers, correct, because));
                continue;
            }

            if (line.StartsWith('|'))
            {
                Flush();
                var rows = new List<IReadOnlyList<string>>();
                for (; i < lines.Length && lines[i].TrimStart().StartsWith('|'); i++)
                {
                    // Outer pipes are stripped before splitting. For example, "| a | b |" gives
                    // ["a", "b"]. Rows are not padded, so they may have different cell counts.
                    var cells = lines[i].Trim().Trim('|').Split('|').Select(c => c.Trim()).ToList();
                    // Any row made only of '-' and ':' cells is skipped, wherever it appears, not
                    // just after the header.
                    if (cells.All(c => c.Length > 0 && c.All(ch => ch is '-' or ':')))
                        continue; // ligne de séparation de l'en-tête
                    rows.Add(cells);
                }
                i--;
                // The first kept row becomes the header and the remaining rows become the body.
                if (rows.Count > 0)
                    blocks.Add(new AcademyTable(rows[0], rows.Skip(1).ToList()));
                continue;
            }

            // The kind of list is fixed by its first line. A numbered line ends a bulleted list,
            // and the reverse is also true.
            var bulleted = line.StartsWith("- ", StringComparison.Ordinal);
            var numbered = NumberedItem(line) is not null;
            if (bulleted || numbered)
            {
                Flush();
                var items = new List<string>();
                for (; i < lines.Length; i++)
                {
                    var text = lines[i].Trim();
                    if (bulleted && text.StartsWith("- ", StringComparison.Ordinal)) { items.Add(text[2..].Trim()); continue; }
                    if (!bulleted && NumberedItem(text) is { } item) { items.Add(item); continue; }
                    // A continuation must start with two spaces in the raw line. A non-indented
                    // text line ends the list and begins a paragraph.
                    if (text.Length > 0 && items.Count > 0 && lines[i].StartsWith("  ", StringComparison.Ordinal))
                        items[^1] = items[^1] + " " + text; // continuation d'un élément
                    else break;
                }
                i--;
                blocks.Add(new AcademyList(numbered, items));
                continue;
            }

            paragraph.Add(line);
        }
        Flush();
        return blocks;
    }

    private static string? NumberedItem(string line)
    {
        var dot = line.IndexOf(". ", StringComparison.Ordinal);
        // Only one or two ASCII digits before ". " make a numbered item. For example, "12. x"
        // gives "x", while "123. x" and "a. x" give null.
        return dot is > 0 and < 3 && line[..dot].All(char.IsAsciiDigit) ? line[(dot + 2)..].Trim() : null;
    }

    // --- recherche -------------------------------------------------------

    /// <summary>
    /// Texte d'un bloc pour la recherche.
    /// </summary>
    private static string BlockText(AcademyBlock block) => block switch
    {
        AcademyParagraph p => p.Text,
        AcademyList l      => string.Join(" ", l.Items),
        AcademyCallout c   => c.Text,
        AcademyQuiz q      => q.Question + " " + q.Explanation,
        AcademyTable t     => string.Join(" ", t.Header.Concat(t.Rows.SelectMany(r => r))),
        AcademyAction a    => a.Label,
        _                  => "",
    };

    /// <summary>
    /// <para>
    /// Résultats de la recherche, meilleurs d'abord. Tous les mots doivent
    /// apparaître dans une même section de la leçon (recherche ET). Un mot
    /// vaut 6 points dans le titre ou le résumé, 5 dans les mots-clés, 4
    /// dans le sous-titre de la section et 1 dans son corps ; la meilleure
    /// section représente la leçon.
    /// </para>
    /// </summary>
    public static IReadOnlyList<AcademyHit> Search(string query, IEnumerable<AcademyLesson>? lessons = null, int max = 30)
    {
        // Words shorter than two characters are dropped, so a query made only of single letters
        // returns nothing. Duplicate words are scored once.
        var words = Fold(query).Split([' ', '\'', '’', '-', ',', '.', '?', '!'], StringSplitOptions.RemoveEmptyEntries)
                               .Where(w => w.Length >= 2).Distinct().ToList();
        if (words.Count == 0) return [];

        var hits = new List<AcademyHit>();
        foreach (var lesson in lessons ?? All)
        {
            var head = Fold(lesson.Title + " " + lesson.Summary);
            var tags = Fold(string.Join(" ", lesson.Keywords));

            AcademyHit? best = null;
            foreach (var (title, body) in Sections(lesson))
            {
                var t = Fold(title ?? "");
                var b = Fold(body);
                int score = 0; bool all = true;
                foreach (var w in words)
                {
                    // Matching is by substring on folded text. A word found in the title and in
                    // the body scores 6 + 1 = 7, and a word found nowhere rejects the section.
                    var p = (head.Contains(w) ? 6 : 0) + (tags.Contains(w) ? 5 : 0) + (t.Contains(w) ? 4 : 0) + (b.Contains(w) ? 1 : 0);
                    if (p == 0) { all = false; break; }
                    score += p;
                }
                // A strictly higher score is required, so on a tie the earliest section represents
                // the lesson.
                if (all && (best is null || best.Score < score)) best = new AcademyHit(lesson, title, Snippet(body, words), score);
            }
            if (best is not null) hits.Add(best);
        }
        // Equal scores are ordered by ordinal title, then the list is cut to max results.
        return hits.OrderByDescending(h => h.Score).ThenBy(h => h.Lesson.Title, StringComparer.Ordinal).Take(max).ToList();
    }

    public static IEnumerable<(string? Title, string Body)> Sections(AcademyLesson lesson)
    {
        string? current = null;
        var body = new System.Text.StringBuilder();
        foreach (var block in lesson.Blocks)
        {
            if (block is AcademyHeading h)
            {
                // Text before the first heading forms a section only if it is non-empty. A heading
                // with no body still yields a section, so its title can match.
                if (body.Length > 0 || current is not null) yield return (current, body.ToString());
                current = h.Text;
                body.Clear();
            }
            else body.Append(' ').Append(Plain(BlockText(block)));
        }
        // The last section is always yielded, even if it is empty.
        yield return (current, body.ToString());
    }

    private static string Snippet(string body, IReadOnlyList<string> words)
    {
        var text = body.Trim();
        var folded = Fold(text);
        // The snippet is centred on the earliest occurrence of any query word, or on position 0 if
        // none is found.
        var at = words.Select(w => folded.IndexOf(w, StringComparison.Ordinal)).Where(x => x >= 0).DefaultIfEmpty(0).Min();
        var start = Math.Max(0, at - 60);
        // The start is moved forward to the beginning of a word so the snippet does not open
        // mid-word. For example, with the match at 100, the cut starts at 40, then just after the
        // last space before it.
        if (start > 0) { var sp = text.LastIndexOf(' ', start); if (sp > 0) start = sp + 1; }
        // At most 180 characters are kept. An ellipsis marks each side where text was cut.
        var len = Math.Min(180, text.Length - start);
        var slice = text.Substring(start, len);
        return (start > 0 ? "…" : "") + slice + (start + len < text.Length ? "…" : "");
    }

    /// <summary>Minuscule, sans accent, pour chercher sans se soucier de la forme d'un mot.</summary>
    public static string Fold(string text)
    {
        var sb = new StringBuilder(text.Length);
        // Text is lower-cased first, so capital accented letters fold to the same plain letter.
        // "œ" and "æ" become two letters each.
        foreach (var c in text.ToLowerInvariant())
            sb.Append(c switch
            {
                'à' or 'á' or 'â' or 'ã' or 'ä' => "a",
                'è' or 'é' or 'ê' or 'ë' => "e",
                'í' or 'î' or 'ï' => "i",
                'ó' or 'ô' or 'õ' or 'ö' => "o",
                'ù' or 'ú' or 'û' or 'ü' => "u",
                'ç' => "c",
                'ÿ' => "y",
                'œ' => "oe",
                'æ' => "ae",
                '’' => "'",
                _ => c.ToString(),
            });
        return sb.ToString();
    }

    /// <summary>
    /// Découpe un texte en segments : <c>**gras**</c> et <c>`code`</c>. Le gras
    /// n'est pas reconnu dans le code ; une marque non fermée vaut jusqu'à la fin.
    /// </summary>
    public static IReadOnlyList<AcademySpan> Spans(string text)
    {
        var spans = new List<AcademySpan>();
        var current = new StringBuilder();
        bool bold = false, code = false;
        void Push() { if (current.Length > 0) spans.Add(new AcademySpan(current.ToString(), bold, code)); current.Clear(); }
        for (int i = 0; i < text.Length; i++)
        {
            // Inside code, "**" is kept as literal text. A single '*' is always literal.
            if (!code && text[i] == '*' && i + 1 < text.Length && text[i + 1] == '*')
            { Push(); bold = !bold; i++; }
            else if (text[i] == '`') { Push(); code = !code; }
            else current.Append(text[i]);
        }
        // Pushes text left after the last mark. An unclosed mark applies its style up to the end
        // of the text.
        Push();
        return spans;
    }

    /// <summary>Texte brut pour la recherche : les marques ne sont pas du texte.</summary>
    public static string Plain(string text) => text.Replace("**", "").Replace("`", "");
}
