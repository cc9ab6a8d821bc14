using Welteno.MarketData;
using Welteno.MarketData.Trading;
using Welteno.Protocol;

namespace Welteno.Host;

/// Orchestre le trading au-dessus du carnet d'ordres (Welteno Order Plant).
/// Le coordinateur agrège — il ne modélise rien lui-même : la position, le P&amp;L
/// journalier et les fills sont ceux que Welteno annonce, sources de vérité du
/// compte.
public sealed partial class TradingCoordinator : IProtectionExecution
{
    /// Le nom donné à un compte, ou <c>null</c> pour le démo ou un compte inconnu.
    public string AccountName(string account)
    {
        if (account == DemoAccount || !KnownAccounts().TryGetValue(account, out var known)) return null;
        return known.Name;
    }

    /// Renomme un compte, puis publie et enregistre la liste des comptes.
    public void RenameAccount(string account, string name)
    {
        lock (_knownGate)
        {
            var known = NumberKnownAccounts();
            if (account == DemoAccount || !known.TryGetValue(account, out var row)) return;
            var typed = (name ?? "").Trim();
            // Names are capped at 40 characters after trimming.
            if (typed.Length > 40) typed = typed[..40];
            var system = ServiceOf(account)?.System;
            // An empty name falls back to the deduced name when the account's service is
            // connected. Otherwise the current name is kept.
            var chosen = typed.Length > 0 ? typed
                       : system is null ? row.Name
                       : AccountNames.Deduce(system, account, row.Number);
            known[account] = row with { Name = chosen };
            PublishKnownAccounts(known, true);
        }
        // The dirty flag is set even when the account was unknown and nothing changed.
        _tradingDirty = true;
    }

    /// Le libellé d'un compte pour les interfaces : son repère seul tant qu'il porte
    /// le nom par défaut, sinon le repère suivi du nom donné.
    public string AccountLabel(string account)
    {
        if (account == DemoAccount) return AccountNames.Demo;
        if (!KnownAccounts().TryGetValue(account, out var known) || !AccountTags().TryGetValue(account, out var tag)) return account;
        // The default name matches the pattern "Compte 03", with the Number padded to two digits.
        // Only an account carrying that exact name shows its tag alone.
        return known.Name == $"Compte {known.Number:00}" ? Lang.T($"Compte {tag.Tag}") : Lang.T($"Compte {tag.Tag} : {known.Name}");
    }

    /// Le rang d'un compte pour les listes (le démo et les inconnus en dernier).
    public int AccountOrder(string account)
        => account != DemoAccount && AccountTags().TryGetValue(account, out var t) ? t.Order : int.MaxValue;

    private Dictionary<string, (string Tag, int Order)> AccountTags()
    {
        var known = KnownAccounts();
        var cache = _tagCache;
        // The tag cache is reused only while KnownAccounts returns the very same dictionary
        // instance and the set of connected accounts is unchanged. Any connected account missing
        // from the cached set clears the flag here, and the count check below catches accounts
        // that went away.
        var fresh = cache is not null && ReferenceEquals(cache.View, known);
        var present = new HashSet<string>();
        foreach (var service in Services)
        {
            if (ReferenceEquals(service, _demo)) continue;
            foreach (var row in service.Accounts)
            {
                if (present.Add(row.AccountId) && fresh && !cache!.Connected.Contains(row.AccountId)) fresh = false;
            }
        }
        // Both sets hold the same accounts, so the tags computed last time still hold.
        if (fresh && present.Count == cache!.Connected.Count) return cache.Tags;

        var tags = new Dictionary<string, (string Tag, int Order)>();
        var liveRank = 0;
        var absentRank = 0;
        foreach (var (account, _) in known.OrderBy(k => k.Value.Number))
        {
            // Connected accounts are numbered 1, 2, … in Number order, and absent ones A1, A2, …
            // with an order of 100000 and up, so they sort after every connected account. For
            // example, with Numbers 3, 5 and 7 where 5 is absent, the tags are 3→"1", 7→"2" and
            // 5→"A1" (order 100001).
            tags[account] = present.Contains(account) ? (Tag: $"{++liveRank}", Order: liveRank) : (Tag: $"A{++absentRank}", Order: 100000 + absentRank);
        }
        _tagCache = new TagCache(known, present, tags);
        return tags;
    }

    /// Les comptes que l'interface propose : le démo, puis les comptes connus dans
    /// leur ordre, s'ils sont connectés ou liés, puis les comptes liés encore inconnus.
    public IReadOnlyList<AccountChoice> AccountChoices()
    {
        var choices = new List<AccountChoice> { new(DemoAccount, AccountNames.Demo) };
        foreach (var account in KnownAccounts().Keys.OrderBy(AccountOrder))
        {
            var live = ServiceOf(account) is not null;
            // A known account that is neither connected nor linked is left out of the choices.
            if (!live && !LinkAccounts.ContainsValue(account)) continue;
            // The lock marker applies only to connected accounts. Absent ones are tagged
            // "(absent)" instead.
            choices.Add(new AccountChoice(account, AccountLabel(account) + (live ? IsLocked(account) ? " 🔒" : "" : " " + Lang.T("(absent)"))));
        }
        foreach (var account in LinkAccounts.Values.Distinct().Where(a => choices.All(c => c.Id != a)))
        {
            choices.Add(new AccountChoice(account, account + " " + Lang.T("(absent)")));
        }
        return choices;
    }

    /// Le dernier prix de transaction du produit.
    internal double? LastPrice(string product)
    {
        var tape = _host.Store.Product(product).Tape;
        return tape is { Length: > 0 } ? tape[0].P : null;
    }

    /// Commission retenue pour un instrument donné — le micro est facturé au barème
    /// dédié ; tout le reste, au barème standard.
    internal double FeeFor(string symbol, TradingSettings settings)
    {
        var product = Engine.SpecFor(symbol)?.Product;
        return product is not null && InstrumentSpec.IsMicro(product)
            ? settings.FeePerSideMnq : settings.FeePerSideNq;
    }

    private double? OpenPnl(PositionInfo p)
    {
        // A flat position has no open P&L, even when no price is available.
        if (p.Net == 0) return 0;
        var spec = Engine.SpecFor(p.Symbol);
        var last = spec is null ? null : LastPrice(spec.Product);
        // Open P&L is (last − average) × net × point value. For example, long 2 at 100 with a last
        // price of 101 and a point value of 20 gives 40. Without a spec or a last price, the
        // result is null.
        return last is { } x ? (x - p.AvgPrice) * p.Net * spec!.PointValue : null;
    }

    /// Situation de trading d'un produit — pure agrégation de ce que Welteno annonce
    /// (Order Plant), plus les refus que l'interface doit savoir expliquer.
    public ProductTrading TradingFor(string product, string onAccount = null)
    {
        var account = onAccount ?? DemoAccount;
        var dry = account == DemoAccount;
        var symbol = Engine.ContractFor(product);
        var service = ServiceOf(account);
        if (service is null)
            return ProductTrading.None with { Account = account, Problem = Lang.T($"Compte {account} non connecté.") };
        var position = symbol is null ? null : service.Book.Position(account, symbol);
        // The checks run in order, and only the first refusal is reported. When none applies, the
        // service's limit message is used.
        var problem = false switch
        {
            _ when !service.OrdersReady => Lang.T("Ordres indisponibles : connexion en cours."),
            _ when symbol is null || symbol == Welteno.Analytics.Engine.MarketEngine.FallbackSymbol(product) => Lang.T("Contrat non résolu : Welteno doit répondre pour passer un ordre."),
            _ when !dry && IsLocked(account) => Lang.T("Compte verrouillé."),
            _ => service.LimitReachedOn(account),
        };
        return new ProductTrading(
            account,
            dry,
            symbol,
            position?.Net ?? 0,
            position?.AvgPrice ?? 0,
            position is null ? null : OpenPnl(position),
            service.Book.DayPnl(account),
            symbol is null ? [] : service.Book.Orders(account).Where(o => o.Symbol == symbol).ToList(),
            problem,
            Engine.SpecFor(product)?.PointValue ?? 0)
        {
            // le prix auquel la position sortirait à plat, pour que l'interface le dise
            // sans refaire le calcul
            FlatPrice = position is { Net: not 0 } && symbol is not null
                ? service.Book.FlatPrice(account, symbol,
                    Engine.SpecFor(product)?.PointValue ?? 0, FeeFor(symbol, TradingLimits))
                : null,
            // les limites qui retourneraient la position — ensemble vide sans contrat
            Beyond = symbol is null ? [] : ReversingLimits(service, account, symbol),
            // les paniers qui forment un OCO entre eux
            Oco = OcoBaskets(account)
        };
    }

    /// Les allers-retours réalisés du produit sur un compte, bâtis sur les exécutions
    /// que Welteno annonce. Mis en cache tant que ni le nombre d'exécutions ni la
    /// position ne changent.
    public IReadOnlyList<RoundTrip> TradesFor(string product, bool lifo = false, string onAccount = null)
    {
        var account = onAccount ?? DemoAccount;
        var service = ServiceOf(account);
        var symbol = service is null ? null : Engine.ContractFor(product);
        // Without a service, the symbol stays null, so every missing-service case returns empty
        // here.
        if (symbol is null) return Array.Empty<RoundTrip>();
        // Sans le flux des exécutions (le démo, ou une session pas encore prête), la
        // liste reste vide.
        if (!service.FillsReady) return Array.Empty<RoundTrip>();
        var key = (account, symbol, lifo);
        var number = service.Book.FillCount;
        // La position n'est lue que si la session l'a déjà annoncée.
        long? net = service.PositionsReady ? service.Book.Position(account, symbol)?.Net ?? 0 : null;
        if (_trades.TryGetValue(key, out var cached) && cached.Item1 == number && cached.Item2 == net)
            return cached.Item3;
        var all = service.Book.Fills(account).Where(f => f.Symbol == symbol).ToList();
        // Buys count as positive and sells as negative, so the fills must add up to the announced
        // net position. While they don't, the fill stream is assumed to be lagging behind the
        // position.
        if (net is { } wanted && all.Sum(f => f.Side == OrderSide.Buy ? f.Quantity : -f.Quantity) != wanted)
        {
            // Les exécutions ne recomposent pas la position : pendant un délai de grâce,
            // on garde la liste précédente.
            var observed = Clock();
            // The first mismatch for this key stamps the time, and later calls measure the grace
            // period from that stamp.
            if (!_tradeMismatch.TryGetValue(key, out var since)) _tradeMismatch[key] = since = observed;
            if (observed - since < TradeMismatchGrace)
                return cached.Item3 ?? TradeHistory.Build(all, lifo, null, null);
        }
        else
        {
            _tradeMismatch.Remove(key);
        }
        var trips = new List<string>();
        var result = TradeHistory.Build(all, lifo, net, trips.Add);
        _trades[key] = (number, net, result);
        // At most 8 notes are logged per call and 400 distinct ones overall. The HashSet keeps a
        // repeated note from being logged twice.
        foreach (var trip in trips.Take(8)) if (_tradeNotes.Count < 400 && _tradeNotes.Add($"{account}|{symbol}|{trip}")) _log.Log("warn", $"traits des trades {account} {symbol} : {trip}");
        return result;
    }

    /// Les commissions du jour du compte — ce que Welteno annonce, ou la somme des
    /// commissions des exécutions du jour si elle est plus grande ; à défaut, le
    /// barème appliqué aux positions. Rien si le compte n'a ni exécution ni P&amp;L du jour.
    private double FeesOf(ITradingGateway service, string account, IReadOnlyList<PositionInfo> positions, TradingSettings settings)
    {
        // La journée commence à la session du CME, pas au minuit local.
        var dayStart = service.Book.DayStart(account, ContractChain.CurrentSessionStart(DateTimeOffset.UtcNow));
        var todays = service.Book.Fills(account).Where(f => f.At >= dayStart).ToList();
        // The larger of the declared commission and the sum of fill commissions is used, so a
        // partial source never lowers the figure.
        var declared = Math.Max(service.Book.DayCommission(account, ContractChain.CurrentSessionStart(DateTimeOffset.UtcNow)),
                                todays.Sum(f => f.Commission));
        if (declared > 0) return declared;
        // With no fill today and no day P&L, the session has most likely just rolled over, so no
        // fees are charged. The schedule estimate is used only when one of the two is present.
        bool sessionSplit = todays.Count == 0;
        if (sessionSplit && service.Book.DayPnl(account) is not (null or 0)) sessionSplit = false;
        if (sessionSplit) return 0;
        // This is the per-side fee multiplied by each position's fill count.
        return positions.Sum(p => p.Fills * FeeFor(p.Symbol, settings));
    }

    /// Le P&amp;L du jour contient-il déjà la commission ? Vrai s'il vaut le brut clôturé
    /// moins les frais, faux s'il vaut le brut, <c>null</c> si rien ne tranche (à un
    /// demi-centime près).
    public static bool? PnlIncludesFees(double dayPnl, double closedGross, double fees)
    {
        // Below half a cent of fees, "gross" and "gross minus fees" cannot be told apart.
        if (fees < 0.005) return null;
        // For example, with gross 100 and fees 5, a dayPnl of 95 gives true, 100 gives false, and
        // 97 gives null.
        if (Math.Abs(dayPnl - (closedGross - fees)) < 0.005) return true;
        return Math.Abs(dayPnl - closedGross) < 0.005 ? false : null;
    }

    private bool PnlAlreadyNet(ITradingGateway service, string account, IReadOnlyList<PositionInfo> positions, double? day, double fees)
    {
        lock (_pnlNet)
        {
            _pnlNet.TryGetValue(account, out var cached);
            var fillCount = service.Book.FillCount;
            // Sans P&L du jour, avec une position ouverte, ou tant que ni le P&L ni les
            // exécutions n'ont changé, la décision précédente tient.
            if (day is not { } dayValue || positions.Any(p => p.Net != 0)
                || (cached.Item2 == fillCount && cached.Item3 == dayValue)) return cached.Item1;
            var dayStart = service.Book.DayStart(account, ContractChain.CurrentSessionStart(DateTimeOffset.UtcNow));
            double closedGross = 0;
            bool provable = true;
            foreach (var byProduct in service.Book.Fills(account).GroupBy(f => f.Symbol))
            {
                var round = TradeHistory
                    .Build(byProduct, false, null, null).Where(t => t.ExitAt >= dayStart).ToList();
                if (round.Count == 0) continue;
                // un symbole sans spécification ne se valorise pas : rien ne se prouve
                var spec = Engine.SpecFor(byProduct.Key);
                // A single unvalued symbol makes the whole sum unusable, not just that symbol's
                // share.
                if (spec is null) { provable = false; break; }
                closedGross += round.Sum(t => (t.ExitPrice is { } exit ? (exit - t.EntryPrice) * (t.Long ? 1 : -1) * t.Quantity : 0) * spec.PointValue);
            }
            var net = provable ? PnlIncludesFees(dayValue, closedGross, fees) : null;
            // Sur une lecture incertaine, on garde la décision précédente.
            _pnlNet[account] = (net ?? cached.Item1, fillCount, dayValue);
            return net ?? cached.Item1;
        }
    }

    /// Le P&amp;L du jour en cours : celui de Welteno, dont la part ouverte annoncée est
    /// remplacée par la part ouverte au dernier prix quand une position est tenue.
    public static double? LiveDayPnl(double? day, double? providerOpen, double? liveOpen, bool holding)
        => day is { } d && holding && providerOpen is { } po && liveOpen is { } lo ? d - po + lo : day;

    /// <summary>Tous les comptes que l'app connecte — le démo en premier — avec P&amp;L
    /// et position, pour l'onglet qui les montre tous sans changer celui affiché.</summary>
    public AccountsSummary Accounts()
    {
        var rows = new List<AccountRow>();
        RefreshAccounts(TradingLimits, Copy, published => rows = published);
        // Le démo reste en tête ; les comptes réels suivent dans leur ordre, et seuls
        // eux entrent dans les totaux.
        var real = rows.Where(r => !r.IsDemo).ToList();
        // The demo rows come first, then the real rows ordered by their rank. Only the real rows
        // feed the totals below.
        rows = [.. rows.Where(r => r.IsDemo), .. real];
        // The last flag tells whether any real account exists, so zero totals can be told apart
        // from no accounts at all.
        return new AccountsSummary(rows, real.Sum(r => r.DayPnl ?? 0),
            real.Sum(r => r.Fees), real.Sum(r => r.NetPnl ?? 0), real.Count > 0);
    }

    /// Les champs de risque bruts que Welteno a publiés pour le compte.
    public IReadOnlyDictionary<string, string> AccountRiskFields(string account)
        => ServiceOf(account)?.Book.Risk(account) ?? new Dictionary<string, string>();

    /// La perte max du compte, ou <c>null</c> quand Welteno ne publie pas de limite valable.
    public double? MllOf(string account) => AccountRisk.Mll(AccountRiskFields(account));

    /// Le type d'ordre qu'un prix choisi donnerait par rapport au dernier prix — ou
    /// <c>null</c> sans dernier prix.
    public OrderKind? KindAt(string product, OrderSide side, double price)
    {
        var last = LastPrice(product);
        // A buy above the last price or a sell below it can only trigger as a stop. Every other
        // price rests as a limit.
        return last is not { } p ? null :
               side == OrderSide.Buy ? (price > p ? OrderKind.StopMarket : OrderKind.Limit)
                                     : (price < p ? OrderKind.StopMarket : OrderKind.Limit);
    }


    /// Le contrat résolu pour un produit ; refuse l'ordre si seul le symbole de repli
    /// est connu.
    private string TradableSymbol(string product)
    {
        var symbol = Engine.ContractFor(product);
        if (symbol is null || symbol == Welteno.Analytics.Engine.MarketEngine.FallbackSymbol(product))
            throw new TradingRefusedException(Lang.T("Contrat non résolu : Welteno doit répondre pour passer un ordre."));
        return symbol;
    }

    /// L'échange d'un symbole : celui du catalogue de contrats, à défaut l'annuaire des
    /// instruments, puis celui d'un ordre sur ce symbole, et enfin le CME.
    private string ExchangeOf(string symbol)
        => _host.MarketData?.Contracts.FirstOrDefault(c => c.Symbol == symbol)?.Exchange
           ?? Instruments.ExchangeOfSymbol(symbol)
           ?? Services.SelectMany(s => s.Accounts.SelectMany(a => s.Book.Orders(a.AccountId)).Where(o => o.Symbol == symbol).Select(o => o.Exchange)).FirstOrDefault(e => e is not null)
           ?? "CME";
    internal double RoundToTick(string symbol, double price)
    {
        // When the symbol has no spec, a tick of 0.25 is assumed.
        var tick = Engine.SpecFor(symbol)?.TickSize ?? 0.25;
        return TickMath.RoundToTick(price, tick);
    }
    /// La spécification d'un instrument pour un ordre — celle du moteur quand le
    /// contrat y est résolu, sinon le catalogue statique ; l'ordre est refusé si
    /// aucun des deux ne le connaît.
    internal InstrumentSpec OrderSpec(string symbolOrProduct)
    {
        var serve = Engine.SpecFor(symbolOrProduct);
        if (serve is not null) return serve;
        var fallback = Instruments.OfSymbol(symbolOrProduct);
        return fallback ?? throw new TradingRefusedException(Lang.T($"Pas de cotation de {symbolOrProduct} inconnu : ordre non envoyé. Ouvre un panneau sur ce contrat pour que Welteno le décrive, puis recommence."));
    }

    /// Un prix arrondi au pas de l'instrument de l'ordre.
    private double OrderPrice(string symbolOrProduct, double price) => TickMath.RoundToTick(price, OrderSpec(symbolOrProduct).TickSize);

    /// <summary>A trailing stop's distance: from the last price to its level in whole ticks, never below 1.</summary>
    private static int TrailDistance(double last, double level, double tickSize) => Math.Max(1, (int)Math.Round(Math.Abs(last - level) / tickSize));

    private void SizedByHand(string basket, IEnumerable<string> copies)
    {
        lock (_exitGate)
        {
            _sizedByHand.Add(basket);
            foreach (var id in copies) _sizedByHand.Add(id);
        }
    }

    /// Un ordre suit-il le découpage du compte principal ? Non pour un panier
    /// redécoupé à la main ou rattaché à un parent ; oui s'il figure parmi les sorties
    /// en cours du symbole.
    private bool Follows(ITradingGateway service, string account, string symbol, WorkingOrder order)
    {
        lock (_exitGate)
        {
            // A basket resized by hand, or any of its copies, no longer follows the main account's
            // split.
            if (_sizedByHand.Contains(order.BasketId)) return false;
        }
        return order.ParentBasket is null && service.WorkingExits(account, symbol).Any(o => o.BasketId == order.BasketId);
    }
}
