using System.Text.Json;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>Reads a JSON value from the local store; null when it is missing or malformed.</summary>
internal static class LocalStoreJson
{
    public static T? ReadJson<T>(this LocalStore store, string key) where T : class
    {
        var raw = store.Get(key);
        // An empty value is treated as absent rather than handed to the parser, which would reject
        // it.
        if (raw == null || raw.Length == 0) return null;
        // Only malformed JSON is caught; other failures still propagate to the caller.
        try { return JsonSerializer.Deserialize<T>(raw); }
        catch (JsonException) { return null; }
    }
}
