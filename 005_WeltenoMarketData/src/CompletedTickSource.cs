namespace Welteno.MarketData;

/// <summary>Sert un produit à partir de DEUX magasins : le sien, et un secours (un autre produit) pour
/// les jours qui lui manquent.
/// <para>Le magasin secouru n'est pas recopié : il reste la SOURCE de ces jours. Pas de seconde copie
/// écrite pour une information reproductible.</para>
/// <para>Le choix est PAR DATE, défini par le magasin propre : un jour qu'il contient vient de lui, tout
/// autre jour vient du secours. Les jours propres sont ceux du dernier <see cref="DaysAsync"/>.</para></summary>
public sealed class CompletedTickSource : ITickSource, IDisposable
{
    private readonly ITickSource? _own, _backup;
    private readonly string _backupProduct;
    /// <summary>
    /// Replaced by every DaysAsync call. Until the first call it is empty, so every day is read
    /// from the backup.
    /// </summary>
    private HashSet<DateOnly> _ownDays;
    public CompletedTickSource(ITickSource? own, ITickSource? backup, string backupProduct)
    {
        _own = own; _backup = backup; _backupProduct = backupProduct; _ownDays = new HashSet<DateOnly>();
    }

    public async Task<IReadOnlyList<DateOnly>> DaysAsync(string product, CancellationToken ct = default)
    {
        // A missing store counts as having no days, so either side may be null.
        var mine = _own is null ? Array.Empty<DateOnly>() : await _own.DaysAsync(product, ct);
        var b = _backup is null ? Array.Empty<DateOnly>() : await _backup.DaysAsync(_backupProduct, ct);
        // Only days the own store lists take priority. A day listed by both stores is served by
        // the own store.
        _ownDays = mine.ToHashSet();
        // Union drops days present in both stores, so each date appears once, in ascending order.
        return mine.Union(b).Order().ToList();
    }

    /// <summary>
    /// Falls back to an empty list when the day is not the own store's and there is no backup.
    /// </summary>
    public Task<List<LocalTick>> ReadDayAsync(string product, DateOnly day, CancellationToken ct = default)
        => (_own is not null && _ownDays.Contains(day) ? _own.ReadDayAsync(product, day, ct)
            : _backup?.ReadDayAsync(_backupProduct, day, ct)) ?? Task.FromResult(new List<LocalTick>());

    /// <summary>Magasin et produit effectivement servis pour un jour. Une page ne porte pas sa source :
    /// l'appelant doit la chercher avec le jour.</summary>
    public (ITickSource Store, string Product)? Serving(string product, DateOnly day)
        => _own is not null && _ownDays.Contains(day) ? (_own, product) : _backup is not null ? (_backup, _backupProduct) : null;

    /// <summary>Les jours propres, puis les jours du secours. La source d'une page présentée est la sienne.</summary>
    public Task<TickPage> ReadDayFromAsync(string product, DateOnly day, long offset, CancellationToken ct = default)
        => _own is not null && _ownDays.Contains(day)
            ? _own.ReadDayFromAsync(product, day, offset, ct)
            : _backup?.ReadDayFromAsync(_backupProduct, day, offset, ct)
              ?? Task.FromResult(new TickPage(new List<LocalTick>(), null));

    /// <summary>
    /// Disposes both stores, so this source owns them once it is built.
    /// </summary>
    public void Dispose() { (_own as IDisposable)?.Dispose(); (_backup as IDisposable)?.Dispose(); }
}
