using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Welteno.Host;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.App.Views;

/// <summary>
/// Le menu du clic droit : actions rapides sur une zone du DOM. Buy/Sell AU PRIX indiqué,
/// annulation des ordres de cette zone, alerte au prix cliqué, et les actions de protection sur le produit.
/// </summary>
public static class TradeMenu
{
	const int QuantityChoices = 50;

	/// <summary>
	/// Affiche le menu sous <paramref name="target"/>. <paramref name="scope"/> accompagne chaque action en trace.
	/// </summary>
	public static void Show(Control target, HostController host, string product, double price, IReadOnlyList<OrderLine> lines, double tick,
		string? onAccount = null, string? scope = null) => Build(host, product, price, lines, tick, onAccount, scope).Open(target);

	/// <summary>
	/// Le sous-menu des quantités : de 1 à <see cref="QuantityChoices"/> plus le reste de l'ordre,
	/// la quantité courante cochée. Avec plusieurs ordres, un sous-menu par ordre.
	/// </summary>
	public static ContextMenu Quantities(HostController host, IReadOnlyList<WorkingOrder> orders, string? onAccount = null)
	{
		// The order's own remaining quantity is appended so it can always be picked and checked
		// even above 50; Distinct drops it when it already falls in 1..50, and Order puts it back
		// in sequence.
		List<MenuItem> Steps(WorkingOrder order) => Enumerable.Range(1, QuantityChoices)
			.Select(q => (long)q)
			.Append(order.Remaining)
			.Distinct()
			.Order()
			.Select(q =>
			{
				var mi = new MenuItem
				{
					Header = (q == order.Remaining ? "✓  " : "     ") + q.ToString(CultureInfo.InvariantCulture),
					Padding = new Thickness(8, 1),
					Tag = q,
				};
				// q is the absolute new quantity for the order, not a change relative to
				// Remaining.
				mi.Click += (_, _) => host.SetOrderQuantity(order.BasketId, q, onAccount);
				return mi;
			})
			.ToList();

		// A single order lists its quantities directly; several orders each get a parent item
		// labelled by side and remaining size, so one click never targets the wrong order.
		var items = orders.Count == 1
			? Steps(orders[0])
			: orders.Select(o => new MenuItem
			{
				Header = (o.Side == OrderSide.Buy ? Lang.T("Achat") : Lang.T("Vente")) + " " + o.Remaining,
				Tag = o.BasketId,
				ItemsSource = Steps(o),
			});
		return new ContextMenu { ItemsSource = items.ToList(), MaxHeight = 320 };
	}

	/// <summary>
	/// Le menu d'un <paramref name="product"/> cliqué au <paramref name="price"/> (arrondi au tic),
	/// <paramref name="lines"/> étant les ordres posés là : chacun se retire à part.
	/// </summary>
	public static ContextMenu Build(HostController host, string product, double price, IReadOnlyList<OrderLine> lines, double tick,
		string? onAccount = null, string? scope = null)
	{
		int qty = host.TicketOf(scope).Quantity;
		// Rounding happens once so the label, the order price, the alert key and the line match
		// below all use the same value.
		double rounded = TickMath.RoundToTick(price, tick);
		var text = Format.Price(rounded, tick);
		var items = new List<Control>();

		// With no kind known at this price, GetValueOrDefault gives the default kind, so the label
		// shows stop only when the host says so.
		string Kind(OrderSide side) =>
			host.KindAt(product, side, rounded).GetValueOrDefault() == OrderKind.StopMarket ? Lang.T("stop") : Lang.T("limite");

		var buyText = Lang.T($"Acheter {qty} à {text} ({Kind(OrderSide.Buy)})");
		var sellText = Lang.T($"Vendre {qty} à {text} ({Kind(OrderSide.Sell)})");
		items.Add(Item(buyText, () => host.PlaceOrder(product, OrderSide.Buy, rounded, onAccount: onAccount, scope: scope, origin: $"menu du clic droit {scope}, Acheter")));
		items.Add(Item(sellText, () => host.PlaceOrder(product, OrderSide.Sell, rounded, onAccount: onAccount, scope: scope, origin: $"menu du clic droit {scope}, Vendre")));
		items.Add(new Separator());
		// A line counts as at this level when it lies within half a tick; with tick 0.25, lines at
		// 100.10 and 100.24 both match a click rounded to 100.25. Lines without a basket cannot be
		// cancelled and are skipped.
		foreach (var line in lines.Where(l => l.Basket != null && Math.Abs(l.Price - rounded) < tick / 2))
		{
			// Each cancel item captures its own line.
			var l = line;
			items.Add(Item(Lang.T($"Annuler {l.Label}"), () => host.CancelOrder(l.Basket!, onAccount)));
		}
		// The alert check compares doubles exactly, so it relies on alerts being stored at
		// tick-rounded prices.
		items.Add(Item(host.AlertsFor(product).Contains(rounded) ? Lang.T($"Retirer l'alerte à {text}") : Lang.T($"Mettre une alerte à {text}"), () => host.ToggleAlert(product, rounded)));
		items.Add(Item(Lang.T($"Annuler les ordres {product}"), () => host.CancelProductOrders(product, onAccount), enabled: true));
		items.Add(Item(Lang.T($"Fermer la position {product}"), () => host.FlattenProduct(product, onAccount)));
		items.Add(Item(Lang.T($"Reverse de la position {product}"), () => host.ReverseProduct(product, onAccount, scope)));

		return new ContextMenu { ItemsSource = items };
	}

	internal static MenuItem Item(string header, Action action, bool enabled = true)
	{
		var mi = new MenuItem { Header = header, IsEnabled = enabled };
		mi.Click += (_, _) => action();
		return mi;
	}
}
