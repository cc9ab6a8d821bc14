using System.Collections.Concurrent;
using System.Text.Json;
using Welteno.Analytics.Engine;
using Welteno.MarketData;
using Welteno.Protocol;
using Welteno.Protocol.Simulation;
using Welteno.Recorder;
using Welteno.Recorder.Storage;
using Welteno.MarketData.Trading;

namespace Welteno.Host;

/// <summary>
/// The trading core of the application, independent of any UI. It reaches the interface through the
/// <see cref="IShell"/> contract.
/// </summary>
public sealed partial class HostController : IArchiveHost, ICashGexHost, IAsyncDisposable, IEconHost, IFlowHost, IHistoryHost, ITradingHost
{
    public void MergeWindows(IReadOnlyList<string> sources, string into)
    {
        // Distinct measures the target once even when it is also listed among the sources; live
        // bounds come first, the saved ones only when the shell has none.
        var measured = sources.Append(into).Distinct()
                              .Select(w => (id: w, b: _shell.CurrentBounds(w) ?? LoadWindowBounds(w))).ToList();
        var heights = measured.Where(t => t.b is not null).ToDictionary(t => t.id, t => t.b!.Width);
        var merged = _workspace.MergeWindows(sources, into, heights);
        // The same workspace instance coming back means nothing was merged, so no bounds are saved
        // or moved.
        if (ReferenceEquals(merged, _workspace)) return;

        // The merged window covers all the windows it absorbs; its new bounds are saved and applied before
        // the workspace changes.
        if (measured.Any(t => t.id == into && t.b is not null))
        {
            // Windows whose bounds are unknown are left out, so the result covers only the
            // measured ones.
            var boxes = measured.Select(t => t.b).OfType<WindowBounds>().ToList();
            // The boxes are laid side by side: leftmost and topmost corner, summed widths, tallest
            // height. For (0,0,400,300) and (400,0,600,500) the result is (0,0,1000,500).
            var grown = new WindowBounds(boxes.Min(b => b.Left), boxes.Min(b => b.Top),
                boxes.Sum(b => b.Width), boxes.Max(b => b.Height));
            SaveWindowBounds(into, grown);
            _shell.MoveWindow(into, grown);
        }
        // This runs after the move, so the workspace change sees the target already at its new
        // size.
        ChangeWorkspace(merged, saveNow: true);
    }

    /// <summary>The saved position and size of a window, when one was kept.</summary>
    private WindowBounds? LoadWindowBounds(string windowId)
    {
        // Any read or parse failure counts as no saved bounds, so a bad entry never blocks a
        // merge.
        try
        {
            var raw = _store.Get("window." + windowId);
            if (raw is null) return null;
            var d = JsonSerializer.Deserialize<double[]>(raw);
            // Only an array of exactly four numbers is accepted, in the order SaveWindowBounds
            // writes them: left, top, width, height.
            return d is { Length: 4 } ? new WindowBounds(d[0], d[1], d[2], d[3]) : null;
        }
        catch (Exception) { return null; }
    }

    /// <summary>Remembers a window's position and size, for the next launch of the program.</summary>
    public void SaveWindowBounds(string windowId, WindowBounds bounds) =>
        _store.Set("window." + windowId, JsonSerializer.Serialize(
            new[] { bounds.Left, bounds.Top, bounds.Width, bounds.Height }));
    // How long the agreement connection checks may take in total.
    private static readonly TimeSpan AgreementCheckBudget = TimeSpan.FromSeconds(12);
    // The book act settings used by the gauge, from the default DOM look.
    private static readonly BookActSettings GaugeActs = BookActRules.Settings(new DomLook());

    /// <summary>The speeds offered for replay, from real time up to sixty times faster. The last one turns
    /// the clock off.</summary>
    public static readonly IReadOnlyList<double> ReplaySpeeds = new[] { 1.0, 2, 5, 10, 30, 60, 0 };

    // How long a product's feed is watched before its tally is reported: 15 seconds, more than the longest
    // gap between two quotes of a calm market.
    internal static TimeSpan FeedTallyDelay { get; set; } = TimeSpan.FromSeconds(15);
    private static readonly TimeSpan StaleRetry = TimeSpan.FromSeconds(15);
    /// <summary>How often the SIGMA profile is replayed.</summary>
    public static TimeSpan SigmaReplayInterval { get; set; } = TimeSpan.FromSeconds(10);
    private bool WantsMbo(ContractInfo c) => FlowRules.WantsMbo(_workspace, c.Product);
    private bool WantsDepth(ContractInfo c) => FlowRules.WantsDepth(_workspace, c.Product);

    /// <summary>A saved product line loaded back from disk, before it is matched against the server's catalog.</summary>
    private sealed record SavedInstrument(string Product, string Exchange, string Name);

    /// <summary>One product's tick history: trades already loaded, and those the last replay left, to store.</summary>
    private sealed record ReplayedProduct(ContractInfo Contract, List<List<TradeEvent>> Before, List<LocalTick> Ticks);
}
