/*
 * Immutable journal entry record; Fee defaults to null and Corrects to false when omitted.
 */
namespace Welteno.MarketData.Trading;

public sealed record JournalEvent(
    string Key,
    DateTimeOffset At,
    string Account,
    string Symbol,
    string Kind,
    string? Side,
    long Quantity,
    double? Price,
    string Detail,
    string Raw,
    double? Fee = null,
    bool Corrects = false);
