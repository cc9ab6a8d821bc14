using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.Json;
using System.Threading;

namespace Welteno.Protocol;

/// <summary>
/// Langue de l'interface. Les chaînes sources sont écrites en français et servent de clés au
/// catalogue : partout où aucune traduction n'est chargée, c'est leur texte qui s'affiche.
/// </summary>
public static class Lang
{
    public const string French = "fr", English = "en";

    /// <summary>La langue choisie, pour que l'hôte sache dans quelle culture formater ses montants.</summary>
    public static string Current { get; private set; } = French;

    /// <summary>
    /// Langues proposées à l'interface, le nom étant dans la langue elle-même — un sélecteur
    /// indexé sur la langue en cours obligerait l'utilisateur à parler déjà une langue qu'il
    /// cherche à changer.
    /// </summary>
    public static readonly (string Code, string Nom)[] All =
        [(French, "Français"), (English, "English")];

    /// <summary>Code retenu pour un choix venant d'un formulaire. Une valeur qui n'appartient pas à
    /// <see cref="All"/> retombe sur le français.</summary>
    public static string Known(string code) =>
        All.Any(l => l.Code == code) ? code : French;

    /// <summary>Catalogue de la langue en cours ; nul pour le français, langue des chaînes sources.</summary>
    private static Dictionary<string, string>? _map;

    /// <summary>
    /// Passe l'interface dans une langue connue, avec son catalogue complet ; le français n'en
    /// charge aucun.
    /// </summary>
    public static void Use(string code)
    {
        // An unknown code is mapped to French before loading, so no catalog lookup is made for a
        // language that is not offered.
        code = Known(code);
        Use(code, code == French ? null : Catalog(code));
    }

    /// <summary>Passe l'interface dans une langue donnée, avec le catalogue fourni (nul : aucune
    /// traduction).</summary>
    public static void Use(string code, IReadOnlyDictionary<string, string>? catalog)
    {
        // The catalog is copied with ordinal keys, so later changes to the caller's dictionary do
        // not reach lookups. It is published with a volatile write so that readers on other
        // threads see either the old map or the whole new one.
        Volatile.Write(ref _map,
            catalog is null
                ? null
                : new Dictionary<string, string>(catalog, StringComparer.Ordinal));
        // Current is set after the map, so for a moment a reader can see the new map while Current
        // still holds the previous code.
        Current = code;
    }

    /// <summary>Les parties du catalogue d'une langue : les ressources embarquées dont le nom commence
    /// par le préfixe de la langue, dans l'ordre ordinal de leur nom, chacune avec son nom relatif.</summary>
    public static IEnumerable<(string Name, Dictionary<string, string> Catalog)> CatalogParts(string code)
    {
        var asm = typeof(Lang).Assembly;
        var prefix = $"Welteno.Protocol.Langues.{code}.";
        // Parts are read in ordinal order of their resource name, which fixes which part wins when
        // two define the same key.
        foreach (var n in asm.GetManifestResourceNames().Where(n => n.StartsWith(prefix, StringComparison.Ordinal)).Order(StringComparer.Ordinal))
        {
            using var s = asm.GetManifestResourceStream(n)!;
            // The name is returned relative to the prefix. A part holding JSON null gives an empty
            // dictionary; comments and trailing commas are accepted in the files.
            yield return (n[prefix.Length..], JsonSerializer.Deserialize<Dictionary<string, string>>(s,
                new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }) ?? []);
        }
    }

    /// <summary>
    /// Catalogue complet d'une langue : ses parties réunies, la première à définir une clé l'emportant.
    /// </summary>
    public static IReadOnlyDictionary<string, string> Catalog(string code)
    {
        var aplats = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var (_, cat) in CatalogParts(code))
            foreach (var (key, val) in cat)
                aplats.TryAdd(key, val);
        return aplats;
    }

    /// <summary>
    /// Traduction d'une chaîne par le catalogue en cours. Sans traduction, le texte est rendu sans
    /// ce qui suit « ## ».
    /// </summary>
    public static string T(string text)
    {
        // The map is read once into a local, so a concurrent Use cannot swap it between the lookup
        // and its use.
        var map = Volatile.Read(ref _map);
        if (map is not null && map.TryGetValue(text, out var translated))
            return translated;
        // Sans traduction, on rend le texte sans sa part de code : c'est elle qui permet de le
        // reconnaître, mais l'utilisateur n'a aucune raison de la lire.
        var cut = text.IndexOf("##", StringComparison.Ordinal);
        // For example, "Quitter##menu" with no translation shows "Quitter"; a text starting with
        // "##" shows as empty.
        return cut >= 0 ? text[..cut] : text;
    }

    /// <summary>
    /// Traduction d'une chaîne interpolée : le catalogue est cherché sur l'ordre avec ses
    /// emplacements numérotés, identique quelles que soient les valeurs, puis les valeurs y sont
    /// replacées.
    /// </summary>
    public static string T(LangText text) => text.Render(Volatile.Read(ref _map));

    /// <summary>
    /// Remplace dans le gabarit les emplacements numérotés (<c>{0}</c>, <c>{1}</c>…) par leurs
    /// valeurs, dans l'ordre du gabarit ; les accolades doublées redeviennent simples.
    /// </summary>
    internal static string Fill(string template, string?[] values)
    {
        var sb = new StringBuilder(template.Length + 16);
        for (int i = 0; i < template.Length; i++)
        {
            char c = template[i];
            // A doubled brace is unescaped here, before the placeholder branch, so "{{0}}" renders
            // as the text "{0}" instead of a value.
            if (c == '{' && i + 1 < template.Length && template[i + 1] == '{') { sb.Append('{'); i++; }
            else if (c == '}' && i + 1 < template.Length && template[i + 1] == '}') { sb.Append('}'); i++; }
            else if (c == '{')
            {
                var fin = template.IndexOf('}', i);
                // Only a plain non-negative number below the value count is replaced. "{x}",
                // "{-1}", "{5}" with two values, or a "{" with no closing brace are copied as they
                // stand.
                if (fin > i && int.TryParse(template.AsSpan(i + 1, fin - i - 1), NumberStyles.None,
                        CultureInfo.InvariantCulture, out var k) && k < values.Length)
                {
                    // A null value appends nothing, so the placeholder disappears.
                    sb.Append(values[k]);
                    i = fin;
                }
                else sb.Append(c);
            }
            else sb.Append(c);
        }
        return sb.ToString();
    }
}

/// <summary>
/// Chaîne interpolée pour <see cref="Lang.T(LangText)"/> : les valeurs sont dissociées de l'ordre
/// avant d'être confiées au catalogue.
/// </summary>
[InterpolatedStringHandler]
public ref struct LangText
{
    private readonly StringBuilder _key;
    private readonly string?[] _values;
    private int _count;

    public LangText(int literalLength, int formattedCount)
    {
        // The capacity counts about three characters per placeholder, as in "{0}".
        _key = new StringBuilder(literalLength + formattedCount * 3);
        _values = new string?[formattedCount];
    }

    /// <summary>
    /// Literal braces are doubled so that Fill cannot take them for placeholders; the key therefore
    /// matches a catalog entry written with doubled braces.
    /// </summary>
    public void AppendLiteral(string text) => _key.Append(text.Replace("{", "{{").Replace("}", "}}"));

    public void AppendFormatted<T>(T value) => AppendFormatted(value, 0, null);
    public void AppendFormatted<T>(T value, string? format) => AppendFormatted(value, 0, format);
    public void AppendFormatted<T>(T value, int alignment) => AppendFormatted(value, alignment, null);

    public void AppendFormatted<T>(T value, int alignment, string? format)
    {
        // La valeur est formatée tout de suite, dans la culture en cours ; seul son emplacement
        // entre dans la clé.
        var s = value is IFormattable f
            ? f.ToString(format, CultureInfo.CurrentCulture)
            : value?.ToString();

        // A positive alignment pads on the left, a negative one on the right. For example, 7 with
        // alignment 3 gives "  7", and with -3 gives "7  ".
        if (alignment != 0 && s != null)
            s = alignment > 0 ? s.PadLeft(alignment) : s.PadRight(-alignment);

        // Placeholders are numbered in the order they appear in the source, so a translation may
        // reorder them, for example "{1} … {0}".
        _key.Append('{').Append(_count).Append('}');
        _values[_count++] = s;
    }

    /// <summary>
    /// Le catalogue est cherché sur l'<b>ordre</b> — la phrase avec ses emplacements, identique
    /// quelles que soient les valeurs passées. La traduction trouvée, ou à défaut l'ordre lui-même,
    /// est présentée avec les valeurs du moment : son ordre à elle peut être tout autre.
    /// </summary>
    internal readonly string Render(Dictionary<string, string>? map)
    {
        var key = _key.ToString();
        // Without a translation the key itself is filled, which undoes the brace doubling and
        // restores the original text.
        return Lang.Fill(map != null && map.TryGetValue(key, out var tt) ? tt : key, _values);
    }
}
