namespace Welteno.Host;

using Welteno.Analytics.Engine;

using System.Collections.Generic;

/// <summary>
/// The chart's time-varying state in one container. An update replaces the whole
/// record, so views never see a half-updated state.
/// </summary>
/// <remarks>
/// <see cref="Archive"/> is a fixed-window snapshot kept apart from the live
/// <see cref="Candles"/>.
/// </remarks>
public sealed record SeriesState(UiCandle[] Candles, long Revision) {
	/// <summary>Empty waiting map, the default for <see cref="Waiting"/>.</summary>
	public static readonly IReadOnlyDictionary<long, UiCandle> NoWaiting = new Dictionary<long, UiCandle>();

	/// <summary>
	/// Starting state: no candles, revision zero, and through the init defaults an empty archive
	/// and the shared empty waiting map.
	/// </summary>
	public static readonly SeriesState Empty = new(System.Array.Empty<UiCandle>(), 0);

	public UiCandle[] Archive { get; init; } = System.Array.Empty<UiCandle>();
	/// <summary>
	/// Keyed by price level; shares one empty instance across states until replaced.
	/// </summary>
	public IReadOnlyDictionary<long, UiCandle> Waiting { get; init; } = NoWaiting;
}
