/*
 * Immutable records hold per-day totals and timestamped cumulative and drawdown values.
 */
using System;

namespace Welteno.Host;

/// <summary>
/// Losses is zero unless the caller passes it.
/// </summary>
public sealed record SessionPnl(DateOnly Day, double Net, double Gross, double Fees, int Trades, int Wins, int Losses = 0);
public sealed record EquityPoint(DateTimeOffset At, double Cumulative, double Drawdown);
