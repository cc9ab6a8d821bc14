/*
 * Keeps a list of price alerts for each product, loaded on first use from the local store and
 * written back after every change. Edits from the UI and the Watch methods that run on the market
 * data share that cached list. WatchAlerts and WatchDrawings read the first tape entry of each
 * product given. They check that entry against the price alerts or the armed drawings, post one
 * notice per hit, and raise AlertTriggered once per product that had a hit. A drawing that fires
 * has its "alert" option set to 0 and the product's whole drawing list is handed to the save
 * callback.
 */
using System.Text.Json;
using Welteno.Analytics.Engine;
using Welteno.Protocol;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

public sealed class AlertBook
{
    private const string AlertsKey = "alerts.";

    private readonly LocalStore _store;
    private readonly MarketStore _market;
    private readonly Func<string, double, double> _roundToTick;
    private readonly Action _changed;
    private readonly Action<string> _notice;
    private readonly Dictionary<string, PriceAlerts> _alerts = new(StringComparer.OrdinalIgnoreCase);
    private readonly Dictionary<string, DrawingAlertWatch> _drawingWatch = new(StringComparer.OrdinalIgnoreCase);

    internal AlertBook(LocalStore store, MarketStore market, Func<string, double, double> roundToTick, Action changed, Action<string> notice)
    {
        _store = store;
        _market = market;
        _roundToTick = roundToTick;
        _changed = changed;
        _notice = notice;
    }

    public event Action? AlertTriggered;

    /// <summary>
    /// The store is read only on the first access for a product key, compared case-insensitively.
    /// Later calls reuse the cached PriceAlerts, so edits must go through it.
    /// </summary>
    private PriceAlerts AlertsOf(string product)
    {
        if (!_alerts.TryGetValue(product, out PriceAlerts? alerts))
        {
            _alerts[product] = alerts = new PriceAlerts(LocalStoreJson.ReadJson<double[]>(_store, AlertsKey + product));
        }
        return alerts;
    }

    public IReadOnlyList<double> AlertsFor(string product) => AlertsOf(product).Prices;

    public void ToggleAlert(string product, double price)
    {
        AlertsOf(product).Toggle(price);
        SaveAlerts(product);
        _changed();
    }

    public void MoveAlert(string product, double from, double to)
    {
        if (!HostController.IsProduct(product))
        {
            return;
        }
        // The new price is rounded to the product's tick before the move. If Move returns false,
        // nothing is saved and no change is signalled.
        if (!AlertsOf(product).Move(from, _roundToTick(product, to)))
        {
            return;
        }
        SaveAlerts(product);
        _changed();
    }

    public void RemoveAlert(string product, double price)
    {
        // The Contains check ensures Toggle runs only on a price that is already in the list.
        if (!HostController.IsProduct(product) || !AlertsOf(product).Prices.Contains(price))
        {
            return;
        }
        AlertsOf(product).Toggle(price);
        SaveAlerts(product);
        _changed();
    }

    internal void WatchDrawings(IEnumerable<string> products, Func<string, (IReadOnlyList<long>, int)> timesOf, Action<string, IReadOnlyList<Drawing>> save)
    {
        foreach (string product in products)
        {
            ProductState state = _market.Product(product);
            // A product with no armed drawing loses its watch, so re-arming later starts from a
            // fresh DrawingAlertWatch.
            if (!state.Drawings.Any(DrawingAlerts.IsArmed))
            {
                _drawingWatch.Remove(product);
                continue;
            }

            UiTrade[] tape = state.Tape;
            // With an empty tape the product is skipped, but its watch is kept.
            if (tape == null || tape.Length == 0)
            {
                continue;
            }

            if (!_drawingWatch.TryGetValue(product, out DrawingAlertWatch? watch))
            {
                _drawingWatch[product] = watch = new DrawingAlertWatch();
            }

            (IReadOnlyList<long> times, int count) = timesOf(product);
            // The check gets the first tape entry's price and its T value divided by 1000, along
            // with the times and count returned by timesOf.
            List<DrawingHit> hits = watch.Check(state.Drawings, tape[0].P, tape[0].T / 1000d, times, count, state.TickSize);
            if (hits.Count == 0)
            {
                continue;
            }

            // Drawings are matched to hits by Id, and only those get the "alert" option set to 0.
            // The full list is passed on, so other drawings are saved unchanged.
            save(product, state.Drawings
                .Select(d => hits.Exists(h => h.Drawing.Id == d.Id) ? d.WithOption("alert", 0d) : d)
                .ToList());
            _changed();
            foreach (DrawingHit hit in hits)
            {
                _notice(Lang.T($"Alerte {product} : le prix touche {DrawingAlerts.NameOf(hit.Drawing)} à {Format.PriceOf(product, _roundToTick(product, hit.Level))}."));
            }
            AlertTriggered?.Invoke();
        }
    }

    private void SaveAlerts(string product)
    {
        // Writes a JSON array of prices under the same key that AlertsOf reads from.
        _store.Set(AlertsKey + product, JsonSerializer.Serialize<IReadOnlyList<double>>(AlertsOf(product).Prices, (JsonSerializerOptions?)null));
    }

    internal void WatchAlerts(IEnumerable<string> products)
    {
        foreach (string product in products)
        {
            UiTrade[] tape = _market.Product(product).Tape;
            if (tape == null || tape.Length == 0)
            {
                continue;
            }

            // After any reached price the list is saved again, so the store matches the state
            // OnPrice left in memory.
            IReadOnlyList<double> reached = AlertsOf(product).OnPrice(tape[0].P);
            if (reached.Count == 0)
            {
                continue;
            }

            SaveAlerts(product);
            _changed();
            foreach (double price in reached)
            {
                _notice(Lang.T($"Alerte {product} : {Format.PriceOf(product, price)} atteint."));
            }
            AlertTriggered?.Invoke();
        }
    }
}
