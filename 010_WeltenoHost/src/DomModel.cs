using Welteno.Analytics.Engine;

namespace Welteno.Host;

public static class Format {
  /// <summary>Décimales naturelles du tick (0,25 → 2).</summary>
  public static int DecimalsFor(double tickSize) {
    // EUR/USD : un tick à 0.00001 donne 5 décimales ; un plafond à 4
    // transformerait 1.17984 en 1.1798.
    if (!double.IsFinite(tickSize) || tickSize <= 0 || tickSize >= 1e15) {
      return 0;
    }

    // The decimal scale sits in bits 16 to 23 of the fourth int of decimal.GetBits. For example,
    // (decimal)0.25 has scale 2 and 0.00001 has scale 5. The result is capped at 10 decimals.
    return Math.Min((decimal.GetBits((decimal)tickSize)[3] >> 16) & 0xFF, 10);
  }

  /// <summary>
  /// Non-finite prices show as a dash.
  /// </summary>
  public static string Price(double price, double tickSize = 0.25) => double.IsFinite(price) ? price.ToString("F" + DecimalsFor(tickSize).ToString(), System.Globalization.CultureInfo.InvariantCulture) : "—";

  /// <summary>
  /// An unknown symbol uses a 0.01 tick, which gives 2 decimals.
  /// </summary>
  public static string PriceOf(string symbolOrProduct, double price) => Price(price, Welteno.MarketData.Instruments.OfSymbol(symbolOrProduct)?.TickSize ?? 0.01);

  public static string Time(double ms, bool millis = true) {
    // Fractional milliseconds are dropped.
    var t = DateTimeOffset.FromUnixTimeMilliseconds((long)ms).ToLocalTime();
    return t.ToString(millis ? "HH:mm:ss.fff" : "HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
  }

  private static readonly string[] AnchorTimeFormats = ["dd/MM/yyyy HH:mm:ss", "dd/MM/yyyy HH:mm"];

  /// <summary>Présentation locale au même format que celui accepté en saisie.</summary>
  public static string AnchorTime(double seconds) => DateTimeOffset.FromUnixTimeSeconds((long)seconds).ToLocalTime().ToString(AnchorTimeFormats[0], System.Globalization.CultureInfo.InvariantCulture);

  public static bool TryParseAnchorTime(string? text, out double seconds) {
    seconds = 0;
    if (!DateTime.TryParseExact(text?.Trim(), AnchorTimeFormats, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var value))
      return false;

    // A local time skipped by a clock change is rejected instead of being shifted.
    if (TimeZoneInfo.Local.IsInvalidTime(value))
      return false;

    // The offset is the one in force at that local time, not the current one.
    var offset = TimeZoneInfo.Local.GetUtcOffset(value);
    seconds = new DateTimeOffset(value, offset).ToUnixTimeSeconds();
    return true;
  }

  /// <summary>
  /// Ticks / volume en compact : 13 200 → "13.2k", 308 793 419 → "308.8M".
  /// </summary>
  public static string Count(double n) =>
    Math.Abs(n) >= 1_000_000 ? (n / 1_000_000).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "M" :
    Math.Abs(n) >= 10_000 ? (n / 1000).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture) + "k" :
    ((long)n).ToString(System.Globalization.CultureInfo.InvariantCulture);

  /// <summary>
  /// Timeframes configurés (lecture seule côté client).
  /// <see cref="Timeframes"/> reste la liste de secours.
  /// </summary>
  public static Func<IReadOnlyList<int>?>? TimeframeProvider { get; set; }

  public static IReadOnlyList<(string Label, int Seconds)> Available {
    get {
      var provider = TimeframeProvider?.Invoke();
      var list = provider ?? Timeframes.Select(t => t.Seconds).ToList();
      // A null provider list falls back to the built-in timeframes.
      return list.Select(s => (TimeframeLabel(s), s)).ToList();
    }
  }

  /// <summary>Accepte le standard, Tick, Range et Volume.</summary>
  public static bool ValidTimeframe(int timeframe) =>
    timeframe is >= 1 and <= 86400 ||
    timeframe is <= -1 and >= -99999 ||
    timeframe is <= -100001 and >= -109999 ||
    timeframe is <= -1000001 and >= -1999999;

  /// <summary>Libellé sur les boutons — "1m", "500t", "90r", "1200v" : assez serré pour tenir dans la barre.</summary>
  public static string TimeframeLabel(int timeframe) =>
    timeframe <= -1000001 ? (-timeframe - 1_000_000).ToString(System.Globalization.CultureInfo.InvariantCulture) + "v" :
    timeframe <= -100001 ? (-timeframe - 100_000).ToString(System.Globalization.CultureInfo.InvariantCulture) + "r" :
    timeframe < 0 ? (-timeframe).ToString(System.Globalization.CultureInfo.InvariantCulture) + "t" :
    timeframe >= 86400 && timeframe % 86400 == 0 ? (timeframe / 86400).ToString(System.Globalization.CultureInfo.InvariantCulture) + "j" :
    timeframe >= 3600 && timeframe % 3600 == 0 ? (timeframe / 3600).ToString(System.Globalization.CultureInfo.InvariantCulture) + "h" :
    timeframe >= 60 && timeframe % 60 == 0 ? (timeframe / 60).ToString(System.Globalization.CultureInfo.InvariantCulture) + "m" :
    timeframe.ToString(System.Globalization.CultureInfo.InvariantCulture) + "s";

  /// <summary>"500t", "90r", "500v", "30s", "5m", "1h", "1j" → valeur de timeframe.</summary>
  public static bool TryParseTimeframe(string? text, out int timeframe) {
    timeframe = 0;
    var match = System.Text.RegularExpressions.Regex.Match((text ?? "").Trim().ToLowerInvariant(), @"^(\d{1,6})\s*(s|m|h|j|d|t|r|v)$");
    if (!match.Success || !int.TryParse(match.Groups[1].Value, out var amount) || amount <= 0) return false;

    var seconds = match.Groups[2].Value switch {
      "s" => amount,
      "m" => amount * 60,
      "h" => amount * 3600,
      "d" or "j" => amount * 86400,
      "t" => -amount,
      "r" => -100_000 - amount,
      _ => -1_000_000 - amount
    };
    timeframe = seconds;
    // Range rules still apply after parsing. "2j" gives 172800 and "100000t" gives -100000, and
    // both are refused.
    return ValidTimeframe(timeframe);
  }

  /// <summary>
  /// Placement du DOM en affichage : croissant, quel que soit l'ordre de création.
  /// Temporel puis tick puis range puis volume, chacun comparé à lui-même.
  /// </summary>
  public static List<int> Sorted(IEnumerable<int> timeframes) =>
    timeframes.Distinct().OrderBy(t => t <= -1000001 ? 3 : t <= -100001 ? 2 : t < 0 ? 1 : 0)
      .ThenBy(t => Math.Abs(t)).ToList();

  /// <summary>
  /// Les bougies se succèdent-elles à peu près au timeframe annoncé ? Pour les ticks, le
  /// range et le volume, c'est la médiane des écarts entre bougies qui en tient lieu.
  ///
  /// On mesure sur la partie RÉCENTE uniquement : une extrémité en session creuse
  /// fausserait la médiane.
  /// </summary>
  public static int EffectiveTimeframe(int timeframe, IReadOnlyList<UiCandle> candles) {
    // Temporel : le timeframe est connu. Ticks, range et volume sont mesurés.
    if (timeframe > 0) return timeframe;
    var gaps = new List<long>();
    // Only the last 60 candles are used, which gives at most 60 gaps.
    for (var i = Math.Max(1, candles.Count - 60); i < candles.Count; i++) {
      // Candles with equal or reversed times count as a 1-second gap.
      gaps.Add(Math.Max(1, candles[i].Time - candles[i - 1].Time));
    }
    // With fewer than two candles there is no gap, so it defaults to one minute.
    if (gaps.Count == 0) return 60;
    gaps.Sort();
    // The gaps are sorted, so this picks the upper middle value when the count is even. For gaps
    // 2, 3, 5, 9 it gives 5. The result is clamped to 1..86400 seconds.
    return (int)Math.Clamp(gaps[gaps.Count / 2], 1L, 86400);
  }

  /// <summary>
  /// Les timeframes proposés à l'ajout. Les valeurs négatives : nombre de ticks par bougie
  /// pour -1..-99999, range pour -100001..-109999, volume en contrats pour
  /// -1000001..-1999999.
  /// </summary>
  public static readonly (string Label, int Seconds)[] Timeframes = [
    ("15s", 15), ("1m", 60), ("3m", 180), ("5m", 300), ("15m", 900), ("30m", 1800), ("1h", 3600),
    ("100t", -100), ("500t", -500), ("1000t", -1000),
    ("500v", -1000500), ("2000v", -1002000)
  ];
}

/// <summary>
/// Les indicateurs de la page Graphique — calculés côté client sur les bougies.
/// </summary>
public static class Indicators {
  /// <summary>
  /// EMA standard (multiplicateur 2/(n+1)), amorcée par la SMA des <paramref name="period"/>
  /// premières valeurs. Renvoie une série alignée sur l'entrée : NaN avant que l'amorce
  /// existe (elle ne se trace pas avant → pas un faux point d'origine à 0).
  /// </summary>
  public static double[] Ema(IReadOnlyList<double> values, int period) {
    if (period < 1) {
      throw new ArgumentOutOfRangeException(nameof(period));
    }

    var output = new double[values.Count];
    Array.Fill(output, double.NaN);
    // With fewer values than the period there is no seed, so the whole series stays NaN.
    if (values.Count < period) {
      return output;
    }

    // For period 9, k = 0.2.
    var k = 2d / (period + 1);
    var seed = 0d;
    for (var i = 0; i < period; i++) {
      seed += values[i];
    }

    var ema = seed / period;
    // The first defined point is at index period-1, which is the seed SMA.
    output[period - 1] = ema;
    for (var i = period; i < values.Count; i++) {
      ema = values[i] * k + ema * (1 - k);
      output[i] = ema;
    }

    return output;
  }

  /// <summary>EMA sur les clôtures, alignée.</summary>
  public static double[] EmaOfCloses(IReadOnlyList<UiCandle> candles, int period) {
    var closes = new double[candles.Count];
    for (var i = 0; i < closes.Length; i++) {
      closes[i] = candles[i].Close;
    }

    return Ema(closes, period);
  }
}

/// <summary>Une colonne du DOM : sa position et sa largeur.</summary>
public readonly record struct DomCell(DomColumn Column, float X, float Width);

/// <summary>
/// Intention d'un clic dans le carnet, choisie par l'utilisateur dans les méthodes des clics. Le
/// résolveur reste indépendant de l'interface pour être testé sans fenêtre.
/// </summary>
public static class DomClicks {
  public const string Market = "market", Limit = "limit", Stop = "stop", Alert = "alert", Menu = "menu", Nothing = "none";
  public const string Normal = "normal", Cancel = "cancel", Reduce = "reduce", Quantity = "quantity", Close = "close", Add = "add", ReducePosition = "reducePosition";

  /// <summary>
  /// Résolution d'un clic : sur Bid et Ask, selon le côté du dernier prix ; ailleurs, la
  /// présence sur ce prix d'un ordre ou d'une position donne sa méthode, sinon la ligne.
  /// </summary>
  public static DomClickAction Resolve(DomLook look, bool right, DomColumn column, double price, double? last, bool onOrder, bool onPosition) {
    if (column == DomColumn.Bid) {
      // If there is no last price, Bid uses the "below" methods and Ask uses the "above" methods.
      return Of(last is { } best && price > best ? right ? look.RightBidAbove : look.LeftBidAbove : right ? look.RightBidBelow : look.LeftBidBelow);
    }

    if (column == DomColumn.Ask) {
      return Of(last is { } best && price < best ? right ? look.RightAskBelow : look.LeftAskBelow : right ? look.RightAskAbove : look.LeftAskAbove);
    }

    // The order check comes before the position check, so on the Price column an order wins over a
    // position.
    if (onOrder && column is DomColumn.BuyPending or DomColumn.Price or DomColumn.SellPending) {
      var action = right ? look.RightOnPendingOrder : look.LeftOnOrder;
      // "normal" falls through to the next rule, and in the end to the line method.
      if (action != DomClicks.Normal) {
        return Of(action);
      }
    }

    if (onPosition && column is DomColumn.Pnl or DomColumn.Price) {
      var action = right ? look.RightOnPosition : look.LeftPosition;
      if (action != DomClicks.Normal) {
        return Of(action);
      }
    }

    return Of(right ? look.RightLine : look.LeftLine);
  }

  /// <summary>
  /// Unknown or "none" strings map to None.
  /// </summary>
  private static DomClickAction Of(string action) => action switch {
    Market => DomClickAction.Market, Limit => DomClickAction.Limit, Stop => DomClickAction.Stop,
    Alert => DomClickAction.Alert, Menu => DomClickAction.Menu, Cancel => DomClickAction.Cancel,
    Reduce => DomClickAction.Reduce, Quantity => DomClickAction.Quantity, Close => DomClickAction.Close,
    Add => DomClickAction.Add, ReducePosition => DomClickAction.ReducePosition, _ => DomClickAction.None
  };

  public static readonly (string Action, string Label)[] Side = [
    (Market, Protocol.Lang.T("Ordre au marché")), (Limit, Protocol.Lang.T("Ordre limite")), (Stop, Protocol.Lang.T("Ordre stop")),
    (Alert, Protocol.Lang.T("Alerte")), (Menu, Protocol.Lang.T("Menu")), (Nothing, Protocol.Lang.T("Rien"))
  ];

  /// <summary>Ligne libre : pas d'action de trading sur une ligne qui n'est pas un ordre.</summary>
  public static readonly (string Action, string Label)[] Line = [
    (Alert, Protocol.Lang.T("Alerte")), (Menu, Protocol.Lang.T("Menu")), (Nothing, Protocol.Lang.T("Rien"))
  ];

  public static readonly (string Action, string Label)[] OnOrder = [
    (Cancel, Protocol.Lang.T("Annuler en entier")), (Quantity, Protocol.Lang.T("Changer la quantité")), (Reduce, Protocol.Lang.T("Réduire")),
    (Normal, Protocol.Lang.T("Comme la ligne")), (Menu, Protocol.Lang.T("Menu")), (Nothing, Protocol.Lang.T("Rien"))
  ];

  public static readonly (string Action, string Label)[] OnPosition = [
    (Close, Protocol.Lang.T("Fermer en entier")), (Add, Protocol.Lang.T("Augmenter (marché)")),
    (ReducePosition, Protocol.Lang.T("Réduire (marché)")), (Normal, Protocol.Lang.T("Comme la ligne")), (Menu, Protocol.Lang.T("Menu")), (Nothing, Protocol.Lang.T("Rien"))
  ];
}

/// <summary>
/// Les alertes de prix voulues sur cet instrument : chacune se déclenche une seule fois,
/// quand le prix la franchit, puis disparaît.
/// </summary>
public sealed class PriceAlerts {
  private readonly List<double> _prices = [];
  private double? _last;

  public PriceAlerts(IEnumerable<double>? saved = null) {
    if (saved != null) {
      // Saved prices are deduplicated and sorted, which keeps the list ordered as Toggle and Move
      // expect.
      _prices.AddRange(saved.Distinct().Order());
    }
  }

  public IReadOnlyList<double> Prices => _prices;

  public bool Toggle(double price) {
    // Toggling an existing price removes it and returns false.
    if (_prices.Remove(price)) {
      return false;
    }

    _prices.Add(price);
    _prices.Sort();
    return true;
  }

  public bool Move(double from, double to) {
    // Moving a price that is not present changes nothing.
    if (!_prices.Remove(from)) {
      return false;
    }

    // Deux alertes au même prix restent une seule
    if (!_prices.Contains(to)) {
      _prices.Add(to);
    }

    _prices.Sort();
    return true;
  }

  /// <summary>
  /// Le prix vient de passer par <paramref name="price"/> : les alertes franchies, chacune
  /// déclenchée une fois. <c>[]</c> au premier prix reçu : on ne sait pas d'où il arrive.
  /// </summary>
  public IReadOnlyList<double> OnPrice(double price) {
    var previous = _last;
    _last = price;
    // The first price received sets the reference only. An unchanged price crosses nothing.
    if (previous == null || previous == price) {
      return [];
    }

    var (low, high) = previous < price ? (previous.Value, price) : (price, previous.Value);
    // Bounds are inclusive, so a price landing exactly on an alert fires it. An alert equal to the
    // previous price is left out, so only reaching it fires it, never leaving it.
    var hit = _prices.Where(a => a >= low && a <= high && a != previous).ToList();
    // Fired alerts are removed, which makes each one fire once. The matching uses exact double
    // equality.
    _prices.RemoveAll(hit.Contains);
    return hit;
  }
}
