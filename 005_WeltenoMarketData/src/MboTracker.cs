using Welteno.Protocol;

namespace Welteno.MarketData;

/// <summary>
/// One update from the market-by-order feed: what it asked the book to do to a
/// single order.
/// </summary>
/// <param name="Kind">What kind of update this is.</param>
/// <param name="Bid">Whether the order is on the bid side of the book.</param>
/// <param name="Price">The order's limit price.</param>
/// <param name="Size">The order's size after the update.</param>
/// <param name="Priority">The order's queue priority, or zero when none was given.</param>
/// <param name="OrderId">The order's identifier.</param>
public readonly record struct MboUpdate(MboUpdateKind Kind, bool Bid, double Price, long Size, ulong Priority, string OrderId);

/// <summary>
/// The book's counters at the time of the ask, a value rather than a live view so a
/// caller can report on them or compare one snapshot to the next without the book
/// changing under it.
/// </summary>
/// <param name="Synced">Whether the book is currently synchronised.</param>
/// <param name="Refused">Nothing for a healthy book; otherwise why one was refused.</param>
/// <param name="Orders">Orders currently tracked, across both sides.</param>
/// <param name="ByReduction">Changes that fell to the reduction counter, both sides together.</param>
/// <param name="ByQueue">Changes that fell to the queue counter, both sides together.</param>
/// <param name="Unmatched">Changes that could not be matched to anything.</param>
/// <param name="UnknownOrders">Order ids the book did not know.</param>
/// <param name="Snapshots">Snapshots taken since the book was built or reset.</param>
/// <param name="Partial">Whether the book is only partially filled.</param>
public sealed record MboStats(
    bool Synced,
    string? Refused,
    int Orders,
    long ByReduction,
    long ByQueue,
    long Unmatched,
    long UnknownOrders,
    int Snapshots,
    bool Partial = false);
