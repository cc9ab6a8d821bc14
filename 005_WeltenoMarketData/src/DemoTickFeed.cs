using System.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Google.Protobuf;
using Welteno;
using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// Rejoue les ticks que <c>search-ticks</c> a enregistrés, comme s'ils arrivaient en direct. Pour un produit rendu par <c>--demo</c>.
/// </summary>
public sealed class DemoTickFeed(string symbol, string exchange, double tick, Action<IMessage> push,
	Func<IReadOnlyList<TradeEvent>, Task> mergeHistory, ILogSink? log = null)
{
	public TimeSpan PollInterval { get; init; } = TimeSpan.FromSeconds(60);
	public TimeSpan SourceRetry { get; init; } = TimeSpan.FromMinutes(5);
	public Func<DateTimeOffset> Clock { get; init; } = () => DateTimeOffset.UtcNow;

	/// Au-delà de ce temps à lire une source plus lente, la lecture suivante n'attend plus la source pour partir.
	public TimeSpan SlowRead { get; init; } = TimeSpan.FromSeconds(15);

	/// <summary>Retard commun à tous les produits en démo : fixé par le premier produit qui le constate, gardé pour les autres.</summary>
	public DemoDelay? Sync { get; init; }

	/// <summary>Nombre de ticks lus jusqu'ici.</summary>
	public long Received { get; private set; }

	private string _symbol = symbol;
	private readonly string _exchange = exchange;
	// Le retard a deux causes qui peuvent ne pas être les mêmes pour tous les produits, alors on le garde commun :
	// on le dit quand le bilan d'un produit s'en sort, pas à chaque nouvelle lecture d'une source plus lente, qui répète la même chose.
	private double _saidDelay = -1;
	private readonly double _tick = tick;
	private readonly Action<IMessage> _push = push;
	private readonly Func<IReadOnlyList<TradeEvent>, Task> _mergeHistory = mergeHistory;
	private readonly ILogSink? _log = log;

	// Volume cumulé, pris dans le sens du trade : ticks.csv
	// ne le porte pas, le volume des bougies de la fenêtre en est le double en volume buy/sell.
	private ulong _volume;
	// Cote courante, prise du tick ou reconstituée depuis le trade, pour joindre taille et carnet aux trades.
	private double _bid, _ask;
	private long _bidSize, _askSize;
	// Niveau 1 du carnet déjà envoyé, vide jusqu'au premier snapshot : cf. PushBook.
	private double _bookBid, _bookAsk;
	private long _bookBidSize, _bookAskSize;
	private bool _bookOpen;
	// Heure du dernier tick envoyé : une reprise repart de là.
	private double? _sent;

	public async Task RunAsync(string product, Func<CancellationToken, Task<ITickSource>> sourceOf, DateTimeOffset since,
		Action<long>? progress = null, CancellationToken ct = default)
	{
		// `after` is in Unix seconds with millisecond precision, the same unit as the tick
		// timestamps.
		var after = since.ToUnixTimeMilliseconds() / 1000.0;
		// Un second appel sur le même flux (réabonnement de la même connexion) le reprend là où il en est, comme un vrai
		// serveur : la cote en place (l'image du carnet s'il était ouvert), puis les ticks d'après le dernier envoyé, sans
		// refondre le passé dans l'historique.
		var first = _sent is null;
		if (_sent is { } sent)
		{
			(after, since) = (sent, DateTimeOffset.FromUnixTimeMilliseconds((long)(sent * 1000)));
			var book = _bookOpen;
			_bookOpen = false;
			PushQuote(sent, book);
		}
		var firstDay = DateOnly.FromDateTime(since.UtcDateTime);
		var slow = false;
		// Jusqu'où lire dans chaque jour, pour ne pas relire toute la journée à chaque passage.
		var seen = new Dictionary<DateOnly, long>();
		var opened = false;
		ITickSource? source = null;
		// Rejeu en cours sur la tâche de fond : le suivant ne démarre pas avant.
		Task inFlight = Task.CompletedTask;

		try
		{
			while (true)
			{
				var started = Clock();
				// The source is asked for again only while none has been obtained. Once found, it
				// is reused until the loop ends.
				if (source is null) source = await sourceOf(ct);
				if (source is null)
				{
					// Pas encore de source : on réessaie plus tard.
					await Task.Delay(SourceRetry, ct);
					continue;
				}

				var batch = new List<LocalTick>();
				try
				{
					var days = (await source.DaysAsync(product, ct)).Where(d => d >= firstDay).ToList();
					// Quelle source peut tomber (un démon sans accès au commun) : un
					// jour qui y a disparu cherche son origine dans la journée voisine.
					seen.Keys.Where(d => !days.Contains(d)).ToList().ForEach(d => seen.Remove(d));

					foreach (var day in days)
					{
						var offset = seen.GetValueOrDefault(day);
						// <c>TickOffsetLostException</c> : la source ne sait plus reprendre ici — une journée que «ticks stale» a éliminée, ou dont le `.idx` a disparu.
						TickPage page;
						try { page = await source.ReadDayFromAsync(product, day, offset, ct); }
						catch (TickOffsetLostException)
						{
							// Repris au début du jour.
							offset = 0;
							page = await source.ReadDayFromAsync(product, day, 0, ct);
						}
						// « Ticks stale » ne montrait que ce que le commun voit, et qui vieillit bien avant le démon.
						var ticks = LocalTickFiles.DropStale(page.Ticks);
						// Une lecture reprise au début du jour fait apparaître les ticks déjà rejoués :
						// ils sont repérés au temps, pas seulement au compteur.
						batch.AddRange(page.Total is null || offset <= 0 ? ticks.Where(t => t.Ts > after) : ticks);
						// Without a total the day has no resume point. It is re-read from zero
						// next time and filtered by time.
						if (page.Total is { } total) seen[day] = total;
						else seen.Remove(day);
					}
					slow = false;
				}
				// Une erreur remontée sans fin remplissait le journal à la cadence du sondage, sur chaque produit en démo.
				catch (Exception x) when (x is not OperationCanceledException)
				{
					// A failure is logged once per run of failures. A successful read resets this
					// at `slow = false`.
					if (!slow) _log?.Log("warn", $"démo {product} : {x.Message}");
					slow = true;
					batch.Clear();
				}

				var now = Clock();
				if (batch.Count > 0)
				{
					after = batch.Max(t => t.Ts);
					// Le dernier jour lu avance même si le bilan qui suit se passe mal (une erreur n'arrête plus le rejeu).
					firstDay = DateOnly.FromDateTime(DateTimeOffset.FromUnixTimeMilliseconds((long)(after * 1000)).UtcDateTime);
					Received += batch.Count;
					if (first)
					{
						// Le passé se lit avant le premier trade envoyé (tick dédoublé).
						await _mergeHistory(batch.Take(batch.Count - 1).Select(t => LocalTickHistory.ToTrade(_symbol, t)).ToList());
						Send(batch[^1]);
						first = false;
					}
					else
					{
						// Un démon lent (réseau, commun distant) dépasse le sondage à chaque tour : sans cette marque sur journalctl, c'est indécidable.
						if (now - started > SlowRead && !opened)
						{
							opened = true;
							// This is logged once per run, the first time a read after the first
							// pass exceeds SlowRead.
							_log?.Log("info", $"démo {product} : la lecture de la source prend {(now - started).TotalSeconds:0} s ; les prix gardent leur rythme, avec ce retard en plus");
						}
						// Sur le même fil que les ticks, pour ne jamais passer devant l'un d'eux. Son retard se calcule au moment de les
						// lire : sinon le temps qu'une lecture précédente a pris décalerait tous les suivants, à chaque passage.
						double? shared = null;
						if (Sync is { } sync)
						{
							// On mesure le dernier trade à la date de cette lecture, pas à celle du rejeu.
							var behind = Math.Max(0, now.ToUnixTimeMilliseconds() / 1000.0 - after);
							// The reported delay is the age of the last trade plus one poll. For
							// example, a trade 40 s old with a 60 s poll reports 100 s.
							shared = sync.Report(product, behind + PollInterval.TotalSeconds);
							// This logs only when the shared delay moves by 5 s or more. The
							// initial -1 makes the first report always log, since the delay is
							// never below the poll interval.
							if (Math.Abs(shared.Value - _saidDelay) >= 5)
							{
								_saidDelay = shared.Value;
								_log?.Log("info", $"démo {product} : prix rejoués avec {shared.Value:0} s de retard, le même pour tous les produits (son dernier trade avait {behind:0} s à la lecture)");
							}
						}
						var at = now;
						var shared_ = shared;
						// Each replay is chained after the previous one, so two batches never
						// interleave. Unwrap makes the chain wait for the whole ReplayAsync, not
						// just its start. `at` and `shared_` are copied per pass so that later
						// passes cannot change them.
						inFlight = inFlight.ContinueWith(_ => ReplayAsync(batch, at, ct, shared_), ct, TaskContinuationOptions.None, TaskScheduler.Default).Unwrap();
					}
					progress?.Invoke(Received);
				}

				// The sleep counts from the start of the pass, so read time is part of the poll
				// interval. A read longer than the interval starts the next pass at once.
				var sleep = started + PollInterval - Clock();
				if (sleep > TimeSpan.Zero) await Task.Delay(sleep, ct);
			}
		}
		finally
		{
			// Le dernier rejeu s'achève même si la boucle s'arrête sur une erreur.
			try { await inFlight; } catch (OperationCanceledException) { }
			(source as IDisposable)?.Dispose();
		}
	}

	private async Task ReplayAsync(List<LocalTick> ticks, DateTimeOffset started, CancellationToken ct, double? delay = null)
	{
		// Un retard de source : tous les ticks du lot repartent au même rythme, sans recalage.
		if (delay is { } shared)
		{
			foreach (var t in ticks)
			{
				// With a shared delay, a tick stamped Ts plays at wall-clock time Ts + delay,
				// regardless of when the batch was read.
				var pause = DateTimeOffset.FromUnixTimeMilliseconds((long)((t.Ts + shared) * 1000)) - Clock();
				// Pauses under 15 ms are not awaited. The tick is sent at once.
				if (pause >= TimeSpan.FromMilliseconds(15)) await Task.Delay(pause, ct);
				ct.ThrowIfCancellationRequested();
				Send(t);
			}
			return;
		}
		var first = ticks[0].Ts;
		var span = ticks[^1].Ts - first;
		// Un lot plus long que le sondage est resserré pour tenir dans l'intervalle.
		var scale = span > PollInterval.TotalSeconds && span > 0 ? PollInterval.TotalSeconds / span : 1.0;
		foreach (var t in ticks)
		{
			// Pacing is measured from the read time, not from the previous tick, so a late tick
			// does not push back the ones after it.
			var pause = started + TimeSpan.FromSeconds((t.Ts - first) * scale) - Clock();
			if (pause >= TimeSpan.FromMilliseconds(15)) await Task.Delay(pause, ct);
			ct.ThrowIfCancellationRequested();
			Send(t);
		}
	}
	/// <summary>Un tick poussé depuis l'extérieur du fil : l'enregistreur mixte qui rejoue en même temps qu'il écrit.</summary>
	public void Push(LocalTick t) => Send(t);

	private void Send(LocalTick t)
	{
		_sent = t.Ts;
		// Serveur (temps réel, templateId 150) et moteur (BestBidOffer + TradeEvent) pour un même produit, comme le feed direct.
		// Le carnet ne suit que les ticks qui portent leur cote (colonnes <c>bid</c>/<c>ask</c> de <c>ticks.csv</c>).
		var (s, u) = PushQuote(t.Ts, Quote(t));
		// Negative sizes count as zero in the running volume.
		_volume += (ulong)Math.Max(0, t.Size);
		var trade = new Renlarex.LastTrade
		{
			TemplateId = 150, Symbol = _symbol, Exchange = _exchange, PresenceBits = 9,
			TradePrice = t.Price, TradeSize64 = (ulong)Math.Max(0, t.Size), Volume = _volume,
			SourceSsboe = s, SourceUsecs = u, Ssboe = s, Usecs = u,
		};
		// En démo le moteur lit ce drapeau pour le côté bid/offer du trade ; sans lui, tout le flux de démo tombe dans le pick-off.
		if (t.Aggressor != Aggressor.Unknown) trade.Aggressor = t.Aggressor == Aggressor.Buy ? Renlarex.LastTrade.Types.TransactionType.Buy : Renlarex.LastTrade.Types.TransactionType.Sell;
		_push(trade);
	}
	/// <summary>La cote en place, datée de <paramref name="ts"/> : le carnet quand <paramref name="book"/>, puis le meilleur Bid / Ask.</summary>
	private (int Seconds, int Usecs) PushQuote(double ts, bool book)
	{
		// Seconds and microseconds are split from one rounded value. For example, Ts 12.3456789
		// gives us = 12345679, s = 12 and u = 345679.
		var us = (long)Math.Round(ts * 1_000_000);
		var s = (int)(us / 1_000_000);
		var u = (int)(us % 1_000_000);
		if (book) PushBook(s, u);
		_push(new Renlarex.BestBidOffer { TemplateId = 151, Symbol = _symbol, Exchange = _exchange, PresenceBits = 3, BidPrice = _bid, AskPrice = _ask, BidSize64 = (ulong)Math.Max(0, _bidSize), AskSize64 = (ulong)Math.Max(0, _askSize), Ssboe = s, Usecs = u });
		return (s, u);
	}
	/// Tire la cote couramment du tick, plus fiable que le miroir qu'on en reconstituait : un marché voisin posé à un tick du prix comptait pour le meilleur côté, et chaque trade du côté d'en face se lisait en pick-off.
	bool Quote(LocalTick t)
	{
		if (t.Bid > 0 && t.Ask > t.Bid)
		{
			(_bid, _ask, _bidSize, _askSize) = (t.Bid, t.Ask, t.BidSize, t.AskSize);
			return true;
		}
		// L'annonce du serveur doit suivre le prix du trade, plus vite que le carnet ne se renouvelle.
		(_bidSize, _askSize) = (0, 0);
		// A buy lifts the offer, so the ask is the trade price and the bid sits one tick below. A
		// sell mirrors this.
		if (t.Aggressor == Aggressor.Buy) (_bid, _ask) = (t.Price - _tick, t.Price);
		else if (t.Aggressor == Aggressor.Sell) (_bid, _ask) = (t.Price, t.Price + _tick);
		else if (t.Price <= _bid || t.Price >= _ask || _ask == 0) (_bid, _ask) = (t.Price, t.Price + _tick);
		return false;
	}

	// Profondeur en temps réel (templateId 156) : snapshot à l'ouverture, level 1 ensuite uniquement quand il a changé.
	void PushBook(int seconds, int usecs)
	{
		Renlarex.OrderBook Book(Renlarex.OrderBook.Types.UpdateType type) =>
			new() { TemplateId = 156, Symbol = _symbol, Exchange = _exchange, UpdateType = type, Ssboe = seconds, Usecs = usecs };
		// Presence bits : 1 bid, 2 ask. Le niveau nul efface celui d'avant.
		void Level(Renlarex.OrderBook book, bool isBid, double price, long size)
		{
			if (isBid)
			{
				book.BidPrice.Add(price); book.BidSize64.Add((ulong)Math.Max(0, size)); book.BidOrders.Add(0); book.PresenceBits |= 1;
			}
			else
			{
				book.AskPrice.Add(price); book.AskSize64.Add((ulong)Math.Max(0, size)); book.AskOrders.Add(0); book.PresenceBits |= 2;
			}
		}
		// The first book message clears the book and then sends a full snapshot. Later ones are
		// deltas against what was last sent.
		if (!_bookOpen)
		{
			_bookOpen = true;
			_push(Book(Renlarex.OrderBook.Types.UpdateType.ClearOrderBook));
			var snapshot = Book(Renlarex.OrderBook.Types.UpdateType.SnapshotImage);
			Level(snapshot, true, _bid, _bidSize); Level(snapshot, false, _ask, _askSize);
			_push(snapshot);
		}
		else
		{
			// If nothing changed since the last book message, nothing is sent.
			if (_bid == _bookBid && _ask == _bookAsk && _bidSize == _bookBidSize && _askSize == _bookAskSize) return;
			var delta = Book(Renlarex.OrderBook.Types.UpdateType.Solo);
			// A level that moved is first removed by sending its old price with size zero, and
			// then the new level is added.
			if (_bid != _bookBid) Level(delta, true, _bookBid, 0);
			if (_ask != _bookAsk) Level(delta, false, _bookAsk, 0);
			Level(delta, true, _bid, _bidSize); Level(delta, false, _ask, _askSize);
			_push(delta);
		}
		(_bookBid, _bookAsk, _bookBidSize, _bookAskSize) = (_bid, _ask, _bidSize, _askSize);
	}
}
