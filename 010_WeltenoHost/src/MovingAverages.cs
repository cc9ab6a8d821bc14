using System.Globalization;
using Welteno.Analytics.Engine;
using Welteno.Protocol;
using System.Text.Json.Nodes;

namespace Welteno.Host;

/// <summary>Huit moyennes réglables (Ta.*).</summary>
public static class MovingAverages
{
   /// <summary>
   /// Type name written into saved studies; UpgradeType and Upgrade rewrite the older type names to
   /// it.
   /// </summary>
   public const string StudyType = "ma";
   public const int Lines = 8;

   /// <summary>
   /// The numeric "type" input is an index into this array, from 0 (EMA) to 10 (ALMA); Average
   /// switches on the same indices and HasKama looks one up here.
   /// </summary>
   public static readonly string[] Types = ["EMA", "SMA", "WMA", "Hull", "VWMA", "SMMA (RMA)", "DEMA", "TEMA", "ZLEMA", "KAMA", "ALMA"];
   /// <summary>
   /// Default length for each of the eight lines, indexed by line number minus one.
   /// </summary>
   private static readonly double[] DefaultLengths = [21, 50, 100, 200, 8, 13, 34, 55];
   private static readonly string[] DefaultColors = ["#4aa3ff", "#c678dd", "#f0b429", "#ef5350", "#26a69a", "#ff9800", "#e91e63", "#9e9e9e"];

   public static string Key(string name, int line) => line == 1 ? name : name + line.ToString(CultureInfo.InvariantCulture);
   public static string PlotKey(int line) => Key("line", line);
   public static bool IsOn(Study s, int line) => s.Input(Key("on", line)) != 0;

   public static InputDef[] Inputs()
   {
      var l = new List<InputDef>();
      for (int k = 1; k <= Lines; k++)
      {
         l.Add(new InputDef(Key("on", k), Lang.T($"Ligne {k} : affichée"), 0, 1, k == 1 ? 1 : 0, 1, [Lang.T("Non"), Lang.T("Oui")]));
         l.Add(new InputDef(Key("type", k), Lang.T($"Ligne {k} : type"), 0, Types.Length - 1, 0, 1, Types));
         // The declared length range is 1 to 2000; Compute also raises the value to at least 1.
         l.Add(new InputDef(Key("length", k), Lang.T($"Ligne {k} : longueur"), 1, 2000, DefaultLengths[k - 1]));
         l.Add(new InputDef(Key("source", k), Lang.T($"Ligne {k} : source"), 0, Studies.Sources.Length - 1, 0, 1, Studies.Sources));
         l.Add(new InputDef(Key("slope", k), Lang.T($"Ligne {k} : couleur selon la pente"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]));
      }
      l.Add(new InputDef("cloud", Lang.T("Nuage entre deux lignes"), 0, 1, 0, 1, [Lang.T("Non"), Lang.T("Oui")]));
      l.Add(new InputDef("cloudFast", Lang.T("Nuage : ligne rapide"), 1, Lines, 1));
      l.Add(new InputDef("cloudSlow", Lang.T("Nuage : ligne lente"), 1, Lines, 2));
      return l.ToArray();
   }

   public static PlotDef[] Plots()
   {
      var l = new List<PlotDef>();
      // The eight line plots come first, in the same order as Compute's first eight columns; the
      // four swatches after them match columns 8 to 11.
      for (int k = 1; k <= Lines; k++) l.Add(new(PlotKey(k), "MA " + k, DefaultColors[k - 1], 1, PlotKind.Line, "solid"));
      l.Add(new("up", Lang.T("Pente montante"), "#26a69a", 1, PlotKind.Swatch));
      l.Add(new("down", Lang.T("Pente descendante"), "#ef5350", 1, PlotKind.Swatch));
      l.Add(new("cloudUp", Lang.T("Nuage : rapide au-dessus"), "#26a69a", 1, PlotKind.Swatch));
      l.Add(new("cloudDown", Lang.T("Nuage : rapide en dessous"), "#ef5350", 1, PlotKind.Swatch));
      return l.ToArray();
   }

   /// <summary>Les lignes actives, une colonne par ligne de la liste Plots(). Les inactives sont des NaN.</summary>
   public static double[][] Compute(UiCandle[] c, Func<string, double> I)
   {
      // Builds one column per plot, Lines + 4 = 12 in all. An inactive line gets NaN; an active
      // one reads its source, length (raised to at least 1) and type through I, then goes to
      // Average.
      var r = new double[Lines + 4][];
      for (int k = 1; k <= Lines; k++)
         r[k - 1] = I(Key("on", k)) == 0
            ? Ta.Nan(c.Length)
            : Average(c, Source(c, (int)I(Key("source", k))), Math.Max(1, (int)I(Key("length", k))), (int)I(Key("type", k)));
      // The swatch columns have no series of their own and stay NaN.
      for (int k = Lines; k < r.Length; k++) r[k] = Ta.Nan(c.Length);
      return r;
   }

   public static bool HasKama(Func<string, double> I)
   {
      // KAMA is at index 9; the loop returns true as soon as one shown line uses that type.
      int kama = Array.IndexOf(Types, "KAMA");
      for (int k = 1; k <= Lines; k++)
         if (I(Key("on", k)) != 0 && (int)I(Key("type", k)) == kama) return true;
      return false;
   }

   /// <summary>La plus longue ligne active.</summary>
   public static int LongestLength(Func<string, double> I)
   {
      // Starts at 1, so having no active line still yields 1; lines shown with lengths 21 and 200
      // give 200, and hidden lines are ignored whatever their length.
      int n = 1;
      for (int k = 1; k <= Lines; k++)
         if (I(Key("on", k)) != 0) n = Math.Max(n, (int)I(Key("length", k)));
      return n;
   }

   /// <summary>Une ligne en clair : "EMA 21".</summary>
   public static string LineTitle(Study s, int k)
      => Types[Math.Clamp((int)s.Input(Key("type", k)), 0, Types.Length - 1)] + " " + s.Input(Key("length", k)).ToString("0.##", CultureInfo.InvariantCulture);

   /// <summary>Titre neutre du graphique : les types actifs, pas un seul. Sans ligne active, "MA".</summary>
   public static string Title(Study s)
   {
      // Each active line is written as type plus length: two active lines, EMA 21 and SMA 50, give
      // "MA EMA 21 · SMA 50".
      var a = Enumerable.Range(1, Lines).Where(k => IsOn(s, k)).Select(k => LineTitle(s, k)).ToList();
      return a.Count == 0 ? "MA" : "MA " + string.Join(" · ", a);
   }

   private static double[] Source(UiCandle[] c, int source)
   {
      var r = new double[c.Length];
      // Source 1 is open, 2 high, 3 low, 4 (H+L)/2, 5 (H+L+C)/3 and 6 (O+H+L+C)/4; 0 and any other
      // value use close.
      for (int i = 0; i < r.Length; i++)
         r[i] = source switch
         {
            1 => c[i].Open,
            2 => c[i].High,
            3 => c[i].Low,
            4 => (c[i].High + c[i].Low) / 2,
            5 => (c[i].High + c[i].Low + c[i].Close) / 3,
            6 => (c[i].Open + c[i].High + c[i].Low + c[i].Close) / 4,
            _ => c[i].Close,
         };
      return r;
   }

   /// <summary>types : 0 EMA, 1 SMA, 2 WMA, 3 Hull, 4 VWMA, 5 SMMA (RMA).</summary>
   public static double[] Average(UiCandle[] c, IReadOnlyList<double> v, int n, int type) => type switch
   {
      < 0 => Studies.MovingAverage(c, v, n, type),
      0 => Studies.MovingAverage(c, v, n, 0),
      1 => Studies.MovingAverage(c, v, n, 1),
      2 => Studies.MovingAverage(c, v, n, 2),
      3 => Studies.MovingAverage(c, v, n, 3),
      4 => Studies.MovingAverage(c, v, n, 4),
      5 => Ta.Rma(v, n),
      6 => Dema(v, n),
      7 => Tema(v, n),
      8 => Zlema(v, n),
      9 => Kama(v, n),
      _ => Alma(v, n),
   };

   private static double[] Dema(IReadOnlyList<double> v, int n)
   {
      var a = Ta.Ema(v, n);
      var b = Ta.Ema(a, n);
      var r = Ta.Nan(v.Count);
      // DEMA is 2·EMA minus the EMA of that EMA; bars where the second EMA is not finite stay NaN.
      for (int i = 0; i < r.Length; i++) if (double.IsFinite(b[i])) r[i] = 2 * a[i] - b[i];
      return r;
   }

   private static double[] Tema(IReadOnlyList<double> v, int n)
   {
      var a = Ta.Ema(v, n);
      var b = Ta.Ema(a, n);
      var d = Ta.Ema(b, n);
      var r = Ta.Nan(v.Count);
      // TEMA is 3·EMA1 − 3·EMA2 + EMA3, set only where the third EMA is finite.
      for (int i = 0; i < r.Length; i++) if (double.IsFinite(d[i])) r[i] = 3 * a[i] - 3 * b[i] + d[i];
      return r;
   }

   private static double[] Zlema(IReadOnlyList<double> v, int n)
   {
      // The lag is half the length rounded down, so n = 21 gives lag 10 and e[i] = 2·v[i] −
      // v[i−10]; the first lag entries stay NaN before the EMA runs over e.
      int lag = (n - 1) / 2;
      var e = Ta.Nan(v.Count);
      for (int i = lag; i < e.Length; i++) e[i] = 2 * v[i] - v[i - lag];
      return Ta.Ema(e, n);
   }

   /// <summary>KAMA : Kaufman avec ses constantes propres (2/(2+1), 2/(30+1)).</summary>
   private static double[] Kama(IReadOnlyList<double> v, int n)
   {
      var r = Ta.Nan(v.Count);
      // KAMA needs more than n values and starts from the raw value at index n−1.
      if (v.Count <= n) return r;
      double f = v[n - 1];
      r[n - 1] = f;
      double fastest = 2.0 / 3, slowest = 2.0 / 31;
      for (int i = n; i < v.Count; i++)
      {
         double change = Math.Abs(v[i] - v[i - n]), vol = 0;
         for (int j = i - n + 1; j <= i; j++) vol += Math.Abs(v[j] - v[j - 1]);
         // The efficiency ratio is the net move over n bars divided by the sum of bar-to-bar
         // moves, so it runs from 0 to 1; a flat window (vol 0) counts as 0.
         double er = vol > 0 ? change / vol : 0;
         double s = er * (fastest - slowest) + slowest;
         // The squared constant sets how far f moves toward v[i]: er 1 closes 4/9 of the gap,
         // while er 0 closes only (2/31)² ≈ 0.0042 of it.
         f += s * s * (v[i] - f);
         r[i] = f;
      }
      return r;
   }

   /// <summary>ALMA : gaussienne sur les <paramref name="n"/> dernières valeurs, offset 0,85 et sigma 6.</summary>
   private static double[] Alma(IReadOnlyList<double> v, int n)
   {
      var r = Ta.Nan(v.Count);
      // The offset puts the peak of the curve 85% of the way toward the newest value in the
      // window; n = 9 gives offset 6.8 and sigma 1.5.
      double offset = 0.85 * (n - 1), sigma = n / 6.0;
      var w = new double[n];
      double total = 0;
      for (int k = 0; k < n; k++)
      {
         // Weight k applies to v[i−n+1+k], so a larger k means a more recent value; dividing by
         // total makes the weights sum to 1.
         w[k] = Math.Exp(-(k - offset) * (k - offset) / (2 * sigma * sigma));
         total += w[k];
      }
      // The first n−1 bars lack a full window and stay NaN.
      for (int i = n - 1; i < v.Count; i++)
      {
         double s = 0;
         for (int k = 0; k < n; k++) s += w[k] * v[i - n + 1 + k];
         r[i] = s / total;
      }
      return r;
   }

   /// <summary>Type d'une étude enregistrée : les anciennes "ema", "sma", "ribbon" et "cloud" deviennent <c>ma</c>, les autres restent.</summary>
   public static string UpgradeType(string type) => type is "ema" or "sma" or "ribbon" or "cloud" ? StudyType : type;

   /// <summary>
   /// The value is deep-cloned because a node already attached to one JsonObject cannot be added to
   /// another; the result is null when the key is absent.
   /// </summary>
   private static JsonNode? Old(ref JsonObject inputs, string key) => inputs[key]?.DeepClone();

   private static void CopyLine(int line, string lengthKey, double maType, string plotKey, ref JsonObject inputs, ref JsonObject plots, ref JsonObject oldInputs, ref JsonObject oldPlots)
   {
      // The line is always switched on. Its type comes from the old "type" input or, failing that,
      // maType. Length, source and plot style are copied only if present, otherwise those keys
      // stay unset.
      inputs[Key("on", line)] = (double) 1;
      inputs[Key("type", line)] = Old(ref oldInputs, "type") ?? maType;
      if (lengthKey is not null && Old(ref oldInputs, lengthKey) is JsonNode l) inputs[Key("length", line)] = l;
      if (Old(ref oldInputs, "source") is JsonNode s) inputs[Key("source", line)] = s;
      if (oldPlots[plotKey] is JsonNode p) plots[PlotKey(line)] = p.DeepClone();
   }

   /// <summary>Transpose une ancienne étude "ema", "sma", "ribbon" ou "cloud" enregistrée en lignes du <c>ma</c> réglable ; null pour les autres.</summary>
   public static JsonObject? Upgrade(JsonObject raw)
   {
      // Anything other than the four older types returns null, so the caller keeps that study
      // unchanged.
      if (raw["type"] is not JsonValue v || !v.TryGetValue<string>(out var type) || type is not ("ema" or "sma" or "ribbon" or "cloud")) return null;
      // Works on a clone, so raw is left unchanged; top-level fields other than type, inputs and
      // plots carry over as they are.
      var o = (JsonObject) raw.DeepClone();
      var oldInputs = o["inputs"] as JsonObject ?? [];
      var oldPlots = o["plots"] as JsonObject ?? [];
      var inputs = new JsonObject();
      // Only inputs whose keys begin with "ui." are carried over unchanged; every other input is
      // rebuilt below.
      foreach (var (key, n) in oldInputs) if (key.StartsWith("ui.", StringComparison.Ordinal)) inputs[key] = n?.DeepClone();
      var plots = new JsonObject();
      switch (type)
      {
         case "ema":
            CopyLine(1, "length", 0, "line", ref inputs, ref plots, ref oldInputs, ref oldPlots);
            break;
         case "sma":
            CopyLine(1, "length", 1, "line", ref inputs, ref plots, ref oldInputs, ref oldPlots);
            inputs[Key("type", 1)] = (double) 1;
            if (Old(ref oldInputs, "length") is null) inputs[Key("length", 1)] = (double) 50;
            break;
         case "ribbon":
            for (int k = 1; k <= 5; k++) CopyLine(k, $"l{k}", 0, $"m{k}", ref inputs, ref plots, ref oldInputs, ref oldPlots);
            var defaults = new[] { "#ffeb3b", "#ffc107", "#ff9800", "#ff5722", "#f44336" };
            for (int k = 1; k <= 5; k++)
            {
               var key = PlotKey(k);
               // Only lines with no copied style get the default color.
               if (plots[key] is null) plots[key] = new JsonObject { ["color"] = defaults[k - 1], ["width"] = 1, ["line"] = "solid", ["visible"] = true };
            }
            break;
         case "cloud":
            CopyLine(1, "fast", 0, "fast", ref inputs, ref plots, ref oldInputs, ref oldPlots);
            CopyLine(2, "slow", 0, "slow", ref inputs, ref plots, ref oldInputs, ref oldPlots);
            // Without old fast and slow lengths, the two lines default to 9 and 21.
            if (Old(ref oldInputs, "fast") is null) inputs[Key("length", 1)] = (double) 9;
            if (Old(ref oldInputs, "slow") is null) inputs[Key("length", 2)] = (double) 21;
            var ckey = PlotKey(1);
            if (plots[ckey] is null) plots[ckey] = new JsonObject { ["color"] = "#26a69a", ["width"] = 1, ["line"] = "solid", ["visible"] = true };
            var skey = PlotKey(2);
            if (plots[skey] is null) plots[skey] = new JsonObject { ["color"] = "#ef5350", ["width"] = 1, ["line"] = "solid", ["visible"] = true };
            inputs["cloud"] = (double) 1;
            inputs["cloudFast"] = (double) 1;
            inputs["cloudSlow"] = (double) 2;
            plots["cloudUp"] = new JsonObject { ["color"] = plots[PlotKey(1)]?["color"]?.DeepClone(), ["width"] = 1, ["line"] = "solid", ["visible"] = true };
            plots["cloudDown"] = new JsonObject { ["color"] = plots[PlotKey(2)]?["color"]?.DeepClone(), ["width"] = 1, ["line"] = "solid", ["visible"] = true };
            break;
      }
      o["type"] = StudyType;
      o["inputs"] = inputs;
      o["plots"] = plots;
      return o;
   }
}
