using Welteno.MarketData.Trading;
using Welteno.Recorder.Storage;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>A trade's journal entry: what the figures cannot say — why. Stored
/// as one row per round trip, keyed by the trade's entry key.</summary>
public sealed record TradeNote(
    string EntryKey,
    string Account,
    string Text,
    IReadOnlyList<string> Tags,
    /// <summary>0 = not judged, 1–5 otherwise: the one verdict the themes
    /// cannot say ("I know what happened; was it any good?").</summary>
    int Rating)
{
    /// <summary>Bounded independently of the store, so a caller cannot write
    /// what the form cannot.</summary>
    public const int MaxText = 2_000, MaxTag = 24, MaxTags = 12;

    /// <summary>
    /// This assumes a normalised note. Untrimmed whitespace text counts as content.
    /// </summary>
    public bool IsEmpty => Text.Length == 0 && Tags.Count == 0 && Rating == 0;

    public TradeNote Normalized() => this with
    {
        Text = Text.Trim() is var t && t.Length > MaxText ? t[..MaxText] : Text.Trim(),
        Tags = TradeTags.Clean(Tags),
        Rating = Math.Clamp(Rating, 0, 5),
    };

    internal TradeNoteRow ToRow() => new(EntryKey, Account, Text,
        JsonSerializer.Serialize(Tags), Rating);

    /// <summary>
    /// The stored tags come back as they were written, without being re-normalised.
    /// </summary>
    internal static TradeNote FromRow(TradeNoteRow r) => new(r.TradeKey, r.Account, r.Note,
        TryTags(r.TagsJson), r.Rating);

    private static IReadOnlyList<string> TryTags(string json)
    {
        // Malformed or null JSON yields no tags rather than failing the load of the note.
        try { return JsonSerializer.Deserialize<List<string>>(json) ?? []; }
        catch (JsonException) { return []; }
    }
}

/// <summary>Vocabulary the app ships instead of asking every trader to invent
/// one: free lists fragment reviews the moment two entries spell a theme two
/// ways. Any other tag is still accepted.</summary>
public static class TradeTags
{
    /// <summary>Group → themes, in display order. Free entry stays possible.</summary>
    public static readonly (string Family, string[] Tags)[] Presets =
    [
        ("Setup", ["Breakout", "Pullback", "Reversal", "Range", "News"]),
        ("Erreur", ["FOMO", "Revenge", "Trop tôt", "Trop gros", "Hors plan"]),
        ("Émotion", ["Calme", "Stress", "Fatigue", "Euphorie"]),
    ];

    /// <summary>Every ready-made theme, in display order.</summary>
    public static IEnumerable<string> All => Presets.SelectMany(p => p.Tags);

    /// <summary>One tag, normalised: internal whitespace folded, length
    /// capped.</summary>
    public static string Clean(string tag)
    {
        // Splitting with a null separator splits on any whitespace, so tabs and newlines fold into
        // single spaces. For example, " Trop  tôt\n" becomes "Trop tôt".
        var folded = string.Join(' ', tag.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries));
        // The cap applies after folding, so the count is of visible characters rather than raw
        // input.
        return folded.Length > TradeNote.MaxTag ? folded[..TradeNote.MaxTag] : folded;
    }

    /// <summary>Dedupe case-insensitively (first spelling wins), trim, and
    /// bound — applied on normalisation, so a note cannot persist what the
    /// typed form would have rejected.</summary>
    public static IReadOnlyList<string> Clean(IEnumerable<string> tags)
        => tags.Select(Clean).Where(t => t.Length > 0)
            .DistinctBy(t => t, StringComparer.OrdinalIgnoreCase)
            .Take(TradeNote.MaxTags).ToList();
}
