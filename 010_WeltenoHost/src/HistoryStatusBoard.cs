using System;
using System.Collections.Generic;
using System.Linq;
using Welteno.MarketData;
using Welteno.Protocol;
namespace Welteno.Host;

/// <summary>Etat du telechargement d'historique, relaye par un produit pour l'afficher dans la topbar.</summary>
public sealed class HistoryStatusBoard
{
    /// <summary>
    /// Readers snapshot with ToArray because Set can run from other threads.
    /// </summary>
    readonly System.Collections.Concurrent.ConcurrentDictionary<string, string> _historyByProduct = new();
    readonly List<string> _historyLog = [];          // journal, plus recent en tete, 500 max
    public string Summary { get; set; } = "";

    public void Clear() { Summary = ""; _historyByProduct.Clear(); }   // vide l'affichage
    // Statut d'un produit precis : sa cle seule ou les cles qui commencent par le produit suivi d'un espace.
    public string StatusOf(string product) => string.Join(" · ",
        _historyByProduct.ToArray().Where(kv => kv.Key == product
            || kv.Key.StartsWith(product + " ", StringComparison.Ordinal))
        .OrderBy(kv => kv.Key).Select(kv => kv.Key + " " + kv.Value));
    public IReadOnlyList<string> Now => _historyByProduct.ToArray().OrderBy(kv => kv.Key)
        .Select(kv => $"{kv.Key} : {kv.Value}").ToList();
    public IReadOnlyList<string> Log { get { lock (_historyLog) return _historyLog.ToList(); } }

    const int HistoryLogMax = 500;
    /// <summary>
    /// Set logs before storing, so the TryGetValue comparison sees the previous status; a first
    /// status for a product always makes an entry.
    /// </summary>
    public void Set(string product, string text)
    {
        // On n'ecrit dans le journal que si le statut change.
        if (!_historyByProduct.TryGetValue(product, out var old) || old != text)
            lock (_historyLog)
            {
                _historyLog.Insert(0, $"{DateTime.Now:HH:mm:ss}  {product} : {text}");
                // Each Set adds at most one line, so dropping the last one keeps the log at 500,
                // oldest lost first.
                if (_historyLog.Count > HistoryLogMax) _historyLog.RemoveAt(_historyLog.Count - 1);
            }
        _historyByProduct[product] = text;
        Summary = string.Join(" · ", _historyByProduct.ToArray().OrderBy(kv => kv.Key).Select(kv => kv.Key + " " + kv.Value));
    }

    public static string Describe(HistorySyncStatus st)
    {
        // N shortens counts for display: 999 stays 999, 12345 gives 12 k, 2500000 gives 2.5 M.
        static string N(long n) => n < 1_000_000 ? (n < 1000 ? n.ToString() : $"{n / 1000.0:0} k") : $"{n / 1_000_000.0:0.0} M";
        var depth = st.Oldest is { } o ? " " + Lang.T($"depuis le {o:dd/MM}") : "";
        // A finished phase reads "à jour" only when Complete is set; unknown phases pass through
        // as they are.
        var phase = st.Phase switch { "terminé" => Lang.T(st.Complete ? "à jour" : "terminé"), "téléchargement à rebours" => Lang.T("téléchargement"), var p => p };
        return Lang.T($"{N(st.InMemory)} en mémoire · cache {N(st.Cached)}{depth} · {phase}");
    }
}
