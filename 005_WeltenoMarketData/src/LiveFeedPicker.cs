namespace Welteno.MarketData;

/// <summary>
/// La décision du palpage, hors du réseau, plus la mémoire : une passerelle
/// qui livre des ticks se sélectionne toute seule à chaque connexion.
/// </summary>
public static class LiveFeedPicker
{
    /// <summary>
    /// Deux ping indiscernables. Sans marge, le plus rapide est pris au poil
    /// entre deux jours du même palpage et la tendance n'ordonne rien.
    /// </summary>
    public static TimeSpan Margin { get; } = TimeSpan.FromMilliseconds(5);

    /// <summary>
    /// Les identifiants de la mémoire. La valeur rapportée par la passerelle
    /// se retient quand elle est unique parmi les comptes ; sinon le compte
    /// lui-même. Les entrées connues sous le compte migrent vers cette clé.
    /// </summary>
    public static (IReadOnlyList<string> Keys, IReadOnlySet<string> Known) MemoryKeys(
        IReadOnlyList<(string Login, string? Rcm)> logins,
        IReadOnlySet<string> known)
    {
        // A reported value shared by two logins would merge their memory, so each of those logins
        // keys by its own login instead.
        var keys = logins.Select(l => l.Rcm is { Length: > 0 }
            && logins.Count(o => o.Rcm == l.Rcm) == 1 ? l.Rcm! : l.Login).ToList();
        var merged = new HashSet<string>(known);
        for (var i = 0; i < keys.Count; i++)
        {
            if (keys[i] == logins[i].Login) continue;
            // A login remembered under its own name moves to its new key, so earlier memory
            // survives the change of key.
            if (merged.Remove(logins[i].Login)) merged.Add(keys[i]);
        }
        return (keys, merged);
    }

    /// <summary>
    /// Les passerelles de la mémoire rejoignent le carnet si rien ne décroche ;
    /// sinon la mémoire est mise à jour d'après le palpage.
    /// </summary>
    public static (IReadOnlyList<LiveFeedProbeResult> Results,
        IReadOnlySet<string> Known) ApplyMemory(
        IReadOnlyList<LiveFeedProbeResult> results,
        IReadOnlyList<string> keys,
        IReadOnlySet<string> known)
    {
        // When no gateway delivers depth now, remembered gateways that logged in are treated as
        // delivering, and the memory is left unchanged.
        if (!results.Any(r => r.HasDepth))
            return ([.. results.Select((r, i) => r.LoggedIn && known.Contains(keys[i])
                ? r with { HasDepth = true } : r)], known);
        var updated = new HashSet<string>(known);
        for (var i = 0; i < results.Count; i++)
        {
            if (results[i].HasDepth) updated.Add(keys[i]);
            else if (results[i].LoggedIn) updated.Remove(keys[i]);
        }
        return (results, updated);
    }

    /// <summary>
    /// L'index du gagnant : une passerelle qui livre passe devant tout ce
    /// qui discute, et le plus rapide prend les indiscernables — à
    /// <see cref="Margin"/> près, l'ordre du palpage décide.
    /// </summary>
    public static int Pick(IReadOnlyList<LiveFeedProbeResult> results)
    {
        var logged = Enumerable.Range(0, results.Count)
            .Where(i => results[i].LoggedIn).ToList();
        // With no successful login, index 0 is returned anyway; callers must check LoggedIn.
        if (logged.Count == 0) return 0;
        var delivering = logged.Where(i => results[i].HasDepth).ToList();
        var pool = delivering.Count > 0 ? delivering : logged;
        // A missing round trip counts as MaxValue, so it only wins when nobody has one.
        var best = pool.Min(i => results[i].RoundTrip ?? TimeSpan.MaxValue);
        // The first entry within Margin of the best wins, for example 12 ms ahead of 9 ms with a 5
        // ms margin.
        return pool.First(i => results[i].RoundTrip is TimeSpan t
            ? t - best <= Margin : best == TimeSpan.MaxValue);
    }
}
