/*
 * Declares the sound, shortcut and theme choices, the IUiThread contract for posting work and
 * running timers, and the internal IEconHost and IArchiveHost contracts that hand out shared
 * workspace, engine, store, cache and feed objects.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Welteno.Analytics.Engine;
using Welteno.MarketData;

namespace Welteno.Host;

public enum SoundEvent
{
	OrderPlaced,
	OrderModified,
	OrderFilled,
	StopFilled,
	OrderCanceled,
	OrderRejected,
	Connected,
	ConnectionLost,
	FeedRestored,
	FeedLost,
	Error,
	PriceAlert,
	StrategySignal,
	StudyAlert,
	StackedTouch,
	Navigation,
	DeepTradeBuy,
	DeepTradeSell,
}

public enum ShortcutAction
{
	BuyMarket,
	SellMarket,
	BuyAtBid,
	SellAtAsk,
	CancelOrders,
	Flat,
	FlatAll,
	QuantityUp,
	QuantityDown,
	TimeframeUp,
	TimeframeDown,
}

public static class ThemeChoices
{
	public const string Dark = "dark";
	public const string Light = "light";
	public const string System = "system";
}

public interface IUiThread
{
	void Post(Action action);
	/// <summary>
	/// Disposing the returned object is the only means this contract gives to stop the timer, so a
	/// caller must keep it.
	/// </summary>
	IDisposable StartTimer(TimeSpan interval, Action tick);
}

internal interface IEconHost
{
	Workspace Workspace { get; }
	bool ShuttingDown { get; }
	string BookActLogFolder { get; }
	void Ui(Action action);
}

internal interface IArchiveHost
{
	string Mode { get; }
	MarketEngine Engine { get; }
	MarketStore Store { get; }
	string CacheFolder { get; }
	WeltenoSessionStore WeltenoSessions { get; }
	TickSourceSettings TickSources { get; }
	HistoryService HistoryService { get; }
	HistoryCache HistoryCache { get; }
	IMarketFeed MarketData { get; }
	/// <summary>
	/// Takes a CancellationToken, so the caller can cancel the asynchronous lookup of a tick source
	/// for the product.
	/// </summary>
	Task<ITickSource> OwnTickSourceAsync(string product, CancellationToken ct);
	void SetHistoryStatus(string product, string text);
	void RaiseNotice(string text);
	void Notify(string text);
	void PlaySound(SoundEvent e);
	void Ui(Action action);
}
