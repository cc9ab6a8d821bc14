/*
 * Declares state enums and session-source strings, plus the contracts through which history,
 * trading and protection code reach their host. The two host interfaces are internal and hand out
 * the shared engine, store and market feed, alongside a Ui method taking an Action;
 * IProtectionExecution is public and carries only account-level order calls.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// None is member 0, so it is the value of an AgreementCheck that was never set.
/// </summary>
public enum AgreementCheck
{
	None,
	Shown,
	Unreadable,
}

public enum DisconnectChoice
{
	Cancel,
	Everything,
	SwitchFeed,
}

public enum FeedRetryState
{
	Waiting,
	Accepted,
	GaveUp,
}

public enum LoginState
{
	Connected,
	Connecting,
	Disconnected,
}

/// <summary>
/// These are plain string constants rather than an enum, so a field meant for them can also hold
/// any other string.
/// </summary>
public static class SessionSource
{
	public const string Welteno = "welteno";
	public const string DxFeed = "dxfeed";
}

internal interface IHistoryHost
{
	Workspace Workspace { get; }
	MarketStore Store { get; }
	MarketEngine Engine { get; }
	IMarketConnection Ticker { get; }
	IMarketFeed MarketData { get; }
	IReadOnlyList<SavedLogin> ExtraLogins { get; }
	string HistoryDatabase { get; }
	string CacheMoveFrom { get; }
	string PrepareCache(string from, string to, CancellationToken ct);
	IReadOnlyCollection<string> WantedProducts();
	void ContractChanged(string product);
	void RaiseNotice(string text);
	void BroadcastError(string message);
	void SendStatus();
	void Ui(Action action);
}

internal interface ITradingHost
{
	MarketEngine Engine { get; }
	MarketStore Store { get; }
	AlertBook Alerts { get; }
	IMarketFeed MarketData { get; }
	IMarketConnection Client { get; }
	bool Replaying { get; }
	Task Guard(Func<Task> action);
	void Ui(Action action);
	void RaiseNotice(string text);
	void LogNotice(string text);
	/// <summary>
	/// Stops watching the market feed for loss when it rides on this login, which is being closed.
	/// </summary>
	void StopFeedFor(string loginKey);
	/// <summary>Cuts the main market connection, as the user's own disconnect does.</summary>
	Task DisconnectAsync();
	void StartJournaling(ITradingGateway service, bool demo);
	void ClearJournal(string account);
	void PlaySound(SoundEvent e);
	Task<AgreementCheck> OfferAgreementsAsync(SavedLogin login);
}

/// <summary>
/// Read, PlaceExitAsync and CloseAsync take an account and a symbol, while ModifyQuantityAsync and
/// CancelAsync take an account and a basket string instead; all quantities are long.
/// </summary>
public interface IProtectionExecution
{
	ProtectionContext Read(string account, string symbol);
	Task<string> PlaceExitAsync(string account, string symbol, OrderSide side, OrderKind kind, long quantity, double price);
	Task ModifyQuantityAsync(string account, string basket, long remaining);
	Task CancelAsync(string account, string basket);
	Task CloseAsync(string account, string symbol, OrderSide side, long quantity);
}
