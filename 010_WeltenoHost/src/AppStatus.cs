/*
 * Immutable host status snapshot with mode, state, metrics, contracts, recording and market flags;
 * Replay is null unless a caller supplies it.
 */
using Welteno.Protocol;

namespace Welteno.Host;

public sealed record AppStatus(
    string Mode,
    string State,
    string Detail,
    string System,
    MetricsSnapshot Metrics,
    string[] Contracts,
    bool Recording,
    string History,
    bool MarketOpen,
    ReplayStatus? Replay = null);
