using System.Text.Json;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>Intervalles du graphique : les intégrés (Format.Timeframes) plus ceux saisis par l'utilisateur, et les favoris de la barre, persistés dans le magasin local.</summary>
public sealed class TimeframeCatalog
{
    const string CustomKey = "chart.timeframes.custom";
    const string FavoritesKey = "chart.timeframes.favorites";

    readonly LocalStore _store;
    readonly Action<Action> _ui;   // hôte (Invoke/BeginInvoke)

    internal TimeframeCatalog(LocalStore store, Action<Action> ui)
    {
        _store = store;
        _ui = ui;
    }

    /// <summary>Liste d'entiers stockée sous la clé ; absente ou illisible = vide.</summary>
    List<int> Read(string key)
    {
        // A missing key becomes "null", which deserializes to null and then an empty list.
        try { return JsonSerializer.Deserialize<List<int>>(_store.Get(key) ?? "null") ?? []; }
        catch (JsonException) { return []; }
    }

    /// <summary>Levé sur le fil d'interface après chaque changement des intervalles ou des favoris.</summary>
    public event Action? Changed;

    /// <summary>Tous les intervalles, intégrés et ajoutés, triés ; les ajoutés invalides sont ignorés.</summary>
    public IReadOnlyList<int> All => Format.Sorted(Format.Timeframes.Select(t => t.Seconds).Concat(Read(CustomKey).Where(Format.ValidTimeframe)));

    /// <summary>Barre de favoris : la sélection enregistrée, limitée aux intervalles existants, ou à défaut les intégrés ; triée.</summary>
    public IReadOnlyList<int> Favorites
    {
        get
        {
            var all = All.ToHashSet();
            // A stored but empty favourites list stays empty; only a missing key falls back to the
            // built-in intervals. Favourites for removed intervals are dropped here.
            var chosen = _store.Get(FavoritesKey) is null ? null : Read(FavoritesKey).Where(all.Contains).ToList();
            return Format.Sorted(chosen ?? Format.Timeframes.Select(t => t.Seconds));
        }
    }

    /// <summary>Vrai si défini par l'utilisateur (supprimable), faux pour les intégrés.</summary>
    public bool IsCustom(int timeframe) => Format.Timeframes.All(t => t.Seconds != timeframe) && Read(CustomKey).Contains(timeframe);

    /// <summary>Ajoute un intervalle saisi par l'utilisateur et le met en favori : faux (refusé) s'il est déjà intégré, déjà défini ou invalide.</summary>
    public bool Add(int timeframe)
    {
        // Built-in intervals are already in All, so they are refused along with duplicates.
        if (!Format.ValidTimeframe(timeframe) || All.Contains(timeframe)) return false;
        var custom = Read(CustomKey);
        custom.Add(timeframe);
        _store.Set(CustomKey, JsonSerializer.Serialize(custom));
        // Favorites is read after the custom list is saved, so the new interval is already
        // allowed.
        var fav = Favorites.Concat([timeframe]).ToArray();
        SetFavorites(fav);
        return true;
    }

    /// <summary>Supprime un intervalle défini par l'utilisateur, et le retire des favoris.</summary>
    public void Remove(int timeframe)
    {
        var custom = Read(CustomKey);
        // Built-in intervals are never in the custom list, so they cannot be removed.
        if (!custom.Remove(timeframe)) return;
        _store.Set(CustomKey, JsonSerializer.Serialize(custom));
        SetFavorites(Favorites.Where(t => t != timeframe));
    }

    /// <summary>Ajoute ou enlève un intervalle de la barre de favoris.</summary>
    public void ToggleFavorite(int timeframe)
    {
        var favorites = Favorites.ToList();
        // Toggling an interval not in All adds it to the store, but Favorites filters it out on
        // the next read.
        if (!favorites.Remove(timeframe)) favorites.Add(timeframe);
        SetFavorites(favorites);
    }

    /// <summary>Persiste les favoris triés et prévient l'interface.</summary>
    void SetFavorites(IEnumerable<int> favorites)
    {
        _store.Set(FavoritesKey, JsonSerializer.Serialize(Format.Sorted(favorites)));
        // Changed fires even when the stored list is unchanged.
        _ui(() => Changed?.Invoke());
    }
}
