using System.Collections.Generic;
using Welteno.MarketData.Trading;

namespace Welteno.Host;

/// <summary>
/// Immutable snapshot of everything needed to decide which protection
/// orders to update for one account and instrument.
/// </summary>
public sealed record ProtectionContext(
    string Account,            // owning account
    string Symbol,             // symbol of the active instrument (e.g. "MNQ")
    double Tick,               // tick size of the active instrument
    long Net,                  // signed net position (positive=long, negative=short, 0=flat)
    double AvgPrice,           // average price of the net position
    IReadOnlyList<WorkingOrder> Orders, // working orders for this account
    bool Ready);               // is positions-tracking ready
