using System.Text.Json.Nodes;
using Welteno.Recorder.Storage;
namespace Welteno.Host;
/// <summary>Studies, as a user keeps them.</summary>
/// <remarks>
/// Three kinds of study live here:
/// <list type="bullet">
/// <item><b>favourites</b> — a star list over the built-in catalog;</item>
/// <item><b>templates</b> — a named whole <i>set</i> ("EMA/SMA/VWAP/Supertrend"), saved and
/// recalled in one click;</item>
/// <item><b>mine</b> — "My Studies", a study whose inputs and look a person has tuned, kept
/// once per study type.</item>
/// </list>
/// <para>Everything is stored as JSON in the local store under fixed keys; a value that does
/// not parse reads as empty.</para>
/// </remarks>
public sealed class StudyLibrary(Welteno.Recorder.Storage.LocalStore store)
{
    private const string FavoritesKey = "studies.favorites";
    private const string TemplatesKey = "studies.templates";
    private const string MineKey = "studies.mine";

    // ---- Favourites --------------------------------------------------------------------

    /// <summary>Types, not ids: favourite a type and every instance of it shows the star.</summary>
    public IReadOnlySet<string> Favorites()
    {
        try
        {
            // Missing key reads as an empty list; each entry passes through
            // MovingAverages.UpgradeType, and blanks, including nulls that map to "", are dropped.
            return (JsonNode.Parse(store.Get(FavoritesKey) ?? "[]") as JsonArray)
                ?.Select(x => MovingAverages.UpgradeType(x?.GetValue<string>() ?? "")).Where(x => x.Length > 0).ToHashSet()
                ?? new HashSet<string>();
        }
        catch (Exception e) when (e is System.Text.Json.JsonException or InvalidOperationException or FormatException)
        {
            // A malformed store value or a non-string element reads as no favourites rather than
            // failing the caller.
            return new HashSet<string>();
        }
    }

    public void ToggleFavorite(string type)
    {
        var all = Favorites().ToHashSet();
        // Add returns false when the type is already starred, so the same call both stars and
        // unstars.
        if (!all.Add(type)) all.Remove(type);
        // Written sorted, so the stored text is the same whatever order the types were toggled in.
        store.Set(FavoritesKey, new JsonArray([.. all.Order().Select(x => (JsonNode)x)]).ToJsonString());
    }

    // ---- Templates ---------------------------------------------------------------------

    private JsonObject ReadTemplates()
    {
        // A non-object value (an array, say) reads as empty too, and the next save replaces it.
        try { return JsonNode.Parse(store.Get(TemplatesKey) ?? "{}") as JsonObject ?? []; }
        catch (System.Text.Json.JsonException) { return []; }
    }

    public IReadOnlyList<string> TemplateNames() => [.. ReadTemplates().Select(kv => kv.Key).Order()];

    /// <summary>Stores the set's shape — ids are rewritten on the way back out.</summary>
    public void SaveTemplate(string name, IEnumerable<Study> studies)
    {
        var all = ReadTemplates();
        // Saving under an existing name replaces that set whole.
        all[name] = new JsonArray([.. studies.Select(Studies.ToNode)]);
        store.Set(TemplatesKey, all.ToJsonString());
    }

    public void DeleteTemplate(string name)
    {
        var all = ReadTemplates();
        // Removing an unknown name is a no-op, but the store is still rewritten.
        _ = all.Remove(name);
        store.Set(TemplatesKey, all.ToJsonString());
    }

    /// <returns>The set as holdable JSON, or null when there is no such template.</returns>
    public JsonArray? ExportTemplate(string name)
        => ReadTemplates()[name] is JsonArray a ? (JsonArray)JsonNode.Parse(a.ToJsonString())! : null;

    /// <summary>False on anything that is not a set of studies — so a wrong file never becomes
    /// something that silently does nothing on every symbol.</summary>
    public bool ImportTemplate(string name, JsonArray studies)
    {
        // Entries that Studies.Parse rejects are dropped; the rest are kept even when some fail.
        var parsed = studies.Select(Studies.Parse).OfType<Study>().ToList();
        // Nothing recognisable means no write at all, so an existing template of that name
        // survives.
        if (parsed.Count == 0) return false;
        SaveTemplate(name, parsed);
        return true;
    }

    // ---- My Studies (one per type) -----------------------------------------------------

    private JsonObject ReadMine()
    {
        try { return JsonNode.Parse(store.Get(MineKey) ?? "{}") as JsonObject ?? []; }
        catch (System.Text.Json.JsonException) { return []; }
    }

    public bool HasMine(string type) => ReadMine()[type] is JsonObject;
    /// <summary>
    /// Stored as visible regardless of how the study was shown when saved, and keyed by its own
    /// type, replacing any earlier one.
    /// </summary>
    public void SaveMine(Study s) { var all = ReadMine(); all[s.Type] = Studies.ToNode(s with { Visible = true }); store.Set(MineKey, all.ToJsonString()); }
    public void ForgetMine(string type) { var all = ReadMine(); _ = all.Remove(type); store.Set(MineKey, all.ToJsonString()); }

    /// <summary>The saved study with a <b>fresh id</b>: the timeline's identity, never a preference.
    /// Null unless the stored study's `type` is the property name `SaveMine` filed it under.</summary>
    public Study? Mine(string type) =>
        (ReadMine()[type] is JsonObject o
            && Studies.Parse(JsonNode.Parse(o.ToJsonString())!) is Study s
            && s.Type == type)
        ? s with { Id = Studies.Create(type).Id, Visible = true }
        : null;

    /// <summary>A study a person has saved as their own stands in for the catalog entry when
    /// they ask for that study by its type.</summary>
    public Study NewStudy(string type) => Mine(type) ?? Studies.Create(type);

    /// <summary>A set with fresh ids, in stored order. Empty when the name is unknown or holds
    /// nothing recognisable.</summary>
    public IReadOnlyList<Study> LoadTemplate(string name)
        => ReadTemplates()[name] is JsonArray a
           ? a.Select(Studies.Parse).OfType<Study>().Select(s => s with { Id = Studies.Create(s.Type).Id }).ToList()
           : [];
}
