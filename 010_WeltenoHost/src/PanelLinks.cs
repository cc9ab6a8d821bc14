using System.Linq;
using Welteno.Protocol;

namespace Welteno.Host;

/// <summary>The hues offered for tying panels together, with the name shown next
/// to each and its hex value. Not configurable: add a line here to add a
/// colour.</summary>
public static class PanelLinks
{
    /// <summary>
    /// The keys are what gets stored and compared, so they must stay unique and unchanged. Only the
    /// labels are translated.
    /// </summary>
    public static readonly (string Key, string Label, string Hex)[] All =
    {
        ("red", Lang.T("Rouge"), "#ef5350"),
        ("orange", Lang.T("Orange"), "#f59e0b"),
        ("yellow", Lang.T("Jaune"), "#facc15"),
        ("lime", Lang.T("Vert clair"), "#9ccc65"),
        ("green", Lang.T("Vert"), "#2ebd85"),
        ("blue", Lang.T("Bleu"), "#4aa3ff"),
        ("indigo", Lang.T("Indigo"), "#3f51b5"),
        ("violet", Lang.T("Violet"), "#a78bfa"),
        ("pink", Lang.T("Rose"), "#ec407a"),
        ("brown", Lang.T("Brun"), "#8d6e63"),
        ("gray", Lang.T("Gris"), "#bdbdbd"),
        ("white", Lang.T("Blanc"), "#ffffff"),
    };

    public static bool IsValid(string key) => All.Any(l => l.Key == key);

    /// <summary>
    /// A key that is not listed gives null rather than throwing.
    /// </summary>
    public static (string Key, string Label, string Hex)? Find(string key)
        => IsValid(key) ? All.First(l => l.Key == key) : null;
}
