using Welteno.MarketData.Trading;

namespace Welteno.Host;

/// <summary>One order staged for deferred placement at <paramref name="Level"/>.</summary>
public sealed record PendingEntry(string Account, string AccountLabel, string Symbol, string Basket, OrderSide Side,
    OrderKind Kind, long Quantity, double Level);

/// <summary>A follower account copying the leader's fills — scaled by <paramref name="Ratio"/>, or a fixed
/// size when <see cref="Lots"/> is positive.</summary>
public sealed record CopyFollower(string Account, double Ratio)
{
    /// <summary>
    /// Positive values override Ratio; zero or negative falls back to scaling. Scaling never yields
    /// below one contract: leader 3 at ratio 0.1 gives 1. Midpoints round to even: leader 5 at
    /// ratio 0.5 gives 2.
    /// </summary>
    public int Lots { get; init; }

    /// <summary>Contracts this follower trades when the leader fills <paramref name="leader"/>.</summary>
    public long QuantityFor(long leader) =>
        Lots > 0 ? Lots : Math.Max(1, (long)Math.Round(leader * Ratio));
}
