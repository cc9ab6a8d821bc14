using System.Text.Json;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

/// <summary>
/// Every study definition, gathered from the per-family modules in a fixed order:
/// momentum, trend, volume, channels, levels.
/// </summary>
public static class TaCatalog
{
    /// <summary>
    /// Built once at type initialisation; the order here is the order entries appear in All.
    /// </summary>
    public static readonly StudyDef[] All = [
        .. TaMomentum.Defs(), .. TaTrend.Defs(), .. TaVolume.Defs(), .. TaChannels.Defs(), .. TaLevels.Defs(),
    ];
}
