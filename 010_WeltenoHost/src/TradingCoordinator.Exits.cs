/*
 * Reacts to the outcome of trading connection attempts, drops the connection behind one account,
 * and resizes exit orders to fit a position. A ConnectionAttempt holds the state of one login: the
 * first non-empty account list marks it accepted and can save the login on the UI thread. A
 * failure hands a ConnectionFailure to the UI thread under the host's guard, which may offer
 * agreements and restart the login, or else refuses or forgets it. AccountDisconnect removes the
 * connection behind an account and disposes it. AdjustLinkedExitsAsync resizes or cancels stops
 * and targets, and always releases the position's busy mark under _exitGate.
 */
namespace Welteno.Host;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Welteno.MarketData.Trading;
using Welteno.Protocol;
using Welteno.Recorder.Storage;
using static Welteno.Protocol.Lang;

public sealed partial class TradingCoordinator
{
	private sealed class ConnectionAttempt
	{
		/// <summary>
		/// Set once; after that, account changes and failures no longer count as a first
		/// acceptance.
		/// </summary>
		public bool accepted;
		public ITradingGateway service = null!;
		public bool remember;
		public TradingCoordinator owner = null!;
		public SavedLogin login = null!;
		public bool agreementsChecked;
		/// <summary>
		/// Decides on failure whether the login is refused as new or forgotten as a saved one.
		/// </summary>
		public bool fresh;

		internal void OnAccountsChanged()
		{
			// Only the first change that brings at least one account accepts the attempt.
			if (accepted || service.Accounts.Count == 0)
				return;

			accepted = true;

			if (remember)
				owner._host.Ui(SaveLogin);
		}

		/// <summary>
		/// Drops any stored entry with the same user, system and gateway, then appends this login,
		/// so a login is stored once and moved to the end.
		/// </summary>
		internal void SaveLogin() => owner._vault.SaveConnections(owner._vault.LoadConnections()
			.Where(IsOtherLogin).Append(login).ToList());

		internal bool IsOtherLogin(SavedLogin l) => l.User != login.User || l.System != login.System || l.Gateway != login.Gateway;

		internal void OnFailed(string reason)
		{
			// A login this app is closing itself has not failed.
			if (owner._connectionDropExpected.Remove(new WeltenoCredentials(login.User, login.Password, login.System).LoginKey()))
				return;
			// The failure is handled on the UI thread, not on the gateway's callback.
			var failure = new ConnectionFailure { attempt = this, reason = reason };
			owner._host.Ui(failure.Handle);
		}

		internal bool UsesService((SavedLogin Login, ITradingGateway Service) e) => e.Service == service;

		internal bool UsesSameService((SavedLogin Login, ITradingGateway Service) e) => e.Service == service;
	}

	private sealed class ConnectionFailure
	{
		public string reason = null!;
		public ConnectionAttempt attempt = null!;

		internal void Handle() => attempt.owner._host.Guard(HandleAsync);

		internal async Task HandleAsync()
		{
			var owner = attempt.owner;
			var login = attempt.login;

			// Agreements are offered only if they were not already checked, the login was never
			// accepted, and its service is still among the extra connections.
			if (!attempt.agreementsChecked && !attempt.accepted && owner._extras.Any(e => e.Service == attempt.service))
			{
				var granted = await owner._host.OfferAgreementsAsync(login);

				owner._log.Log("info", $"connexion refusée {login.System} : accords {granted switch
				{
					AgreementCheck.None => "aucun en attente",
					AgreementCheck.Shown => "montrés, nouvel essai",
					_ => "illisibles",
				}}");

				if (granted == AgreementCheck.Shown)
				{
					// The old service is removed and disposed before the restart so it is not left
					// next to the new one.
					owner._extras.RemoveAll(e => e.Service == attempt.service);
					await attempt.service.DisposeAsync();
					owner.StartConnection(login, attempt.fresh, attempt.remember, true);
					return;
				}
			}

			// A new login that never got accounts is refused; any other login is forgotten.
			if (attempt.fresh && !attempt.accepted)
				owner.RefuseNewLogin(login, attempt.service, reason);
			else
				owner.ForgetLogin(login, reason, false);
		}
	}

	private sealed class AccountDisconnect
	{
		public TradingCoordinator owner = null!;
		public string account = null!;

		internal async Task DisconnectAsync()
		{
			// Finds the first connection listing the account; if none does, nothing happens.
			int index = owner._extras.FindIndex(HoldsAccount);

			if (index < 0)
				return;

			var (login, service) = owner._extras[index];

			// off l'affichage d'abord (un événement tardif ne rallume pas le compte), la fermeture d'arrière-plan
			owner._extras.RemoveAt(index);
			// Removed from the list before disposal so a late event cannot bring the account back;
			// the dirty flag is set again after disposal to refresh the display once closed.
			owner._disconnected.Add(login);
			owner._tradingDirty = true;
			await service.DisposeAsync();
			owner._host.LogNotice(T($"Connexion {login.System} déconnectée de Welteno. « Reconnecter », dans le module Comptes, la rouvre."));
			owner._tradingDirty = true;
		}

		internal bool HoldsAccount((SavedLogin Login, ITradingGateway Service) e) => e.Service.Accounts.Any(IsAccount);

		internal bool IsAccount(TradingAccount a) => a.AccountId == account;
	}

	private async Task AdjustLinkedExitsAsync(ITradingGateway service, string account, PositionInfo position, List<WorkingOrder> mine, string signature)
	{
		// A lone exit follows the position when it is tracked by this app; a linked exit is one the
		// server cancels with its partner.
		bool follows(WorkingOrder o) => Follows(service, account, position.Symbol, o);
		bool linked(WorkingOrder o) => service.IsLinked(o.BasketId);
		var key = (account, position.Symbol);
		bool failed = false;

		try
		{
			// A net of -5 gives size 5 and side Buy; a net of +5 gives Sell.
			long size = Math.Abs(position.Net);
			var side = position.Net > 0 ? OrderSide.Sell : OrderSide.Buy;
			var beyond = ReversingLimits(service, account, position.Symbol);
			// Exit orders are on the closing side with quantity left, and not among the orders
			// that would reverse the position.
			bool onExitSide(WorkingOrder o) => o.Side == side && o.Remaining > 0 && !beyond.Contains(o.BasketId);

			List<WorkingOrder> working = service.Book.Orders(account).Where(o => o.Symbol == position.Symbol && onExitSide(o)).ToList();
			List<WorkingOrder> exits = mine.Where(onExitSide).ToList();
			List<WorkingOrder> stops = exits.Where(IsStop).ToList();
			List<WorkingOrder> targets = exits.Where(o => !IsStop(o)).ToList();

			bool linkedPair = stops.Count == 1 && targets.Count == 1 && follows(stops[0]) && follows(targets[0]);

			// Outside a tracked stop-and-target pair, a linked stop is replaced with its linked
			// targets and no resizing is done here.
			if (!linkedPair && stops.FirstOrDefault(linked) is { } stop)
			{
				await ReplaceLinkedStop(service, account, position, stop, targets.Where(linked).ToList());
				return;
			}

			foreach (bool isStop in new[] { true, false })
			{
				List<WorkingOrder> group = isStop ? stops : targets;

				if (group.Count == 0)
					continue;

				var ids = group.Select(o => o.BasketId).ToHashSet();
				// What the same leg already holds outside these exits.
				long elsewhere = working.Where(o => IsStop(o) == isStop && !ids.Contains(o.BasketId)).Sum(o => o.Remaining);

				foreach ((string basket, long wanted) in ExitSizes(size, group, elsewhere, follows, position.AvgPrice))
				{
					WorkingOrder order = group.First(o => o.BasketId == basket);
					string label = isStop ? "stop" : "objectif";

					if (wanted <= 0)
					{
						_log.Log("info", $"{label} {basket} annulé : il dépassait la position ({size}) sur {position.Symbol}");

						try
						{
							await service.CancelAsync(basket, account, default);
						}
						catch (TradingRefusedException) when (OrderGone(service, account, basket))
						{
						}

						continue;
					}

					_log.Log("info", $"{label} {basket} : taille {order.Remaining} → {wanted}, position de {size} sur {position.Symbol}");
					// The new quantity counts what was filled: filled 2 and wanted 3 sets 5.
					await service.ModifyQuantityAsync(basket, order.Filled + wanted, account, default);
				}
			}
		}
		catch (Exception ex) when (ex is TradingRefusedException or WeltenoException or TimeoutException or OperationCanceledException)
		{
			failed = true;
			_host.LogNotice(T($"Sorties de {position.Symbol} non ajustées à la position : {ex.Message}"));
		}
		finally
		{
			lock (_exitGate)
			{
				_exitBusy.Remove(key);
				// A failure keeps the signature and a true flag with the time; success clears the
				// signature.
				_exitWatch[key] = failed ? (signature, DateTime.UtcNow, true) : ("", DateTime.UtcNow, false);
			}

			_tradingDirty = true;
		}
	}
}
