using System.Dynamic;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Data.Sqlite;
using Welteno.Analytics;
using Welteno.Analytics.Engine;

namespace Welteno.Host;

public static partial class Studies
{
    // The optional "look" object on a plot or marker def: a chosen colour and weight. Every part is opt-in, so an absent or all-null
    // look is behaviourally identical to no look at all; a value outside the accepted shape is ignored rather than trusted into SVG.
    static string? Hex(string key, ref JsonNode? look) => (look?[key] as JsonValue) is { } v && v.TryGetValue<string>(out var h) && HexColor.IsMatch(h) ? h : null;
    /// <summary>
    /// A width outside 1 to 4 is pinned to the nearest end rather than dropped, so 0.2 draws as 1
    /// and 9 as 4.
    /// </summary>
    static int? Width(string key, ref JsonNode? look) => (look?[key] as JsonValue) is { } v && v.TryGetValue<double>(out var w) ? (int?)Math.Clamp(w, 1, 4) : null;
}
