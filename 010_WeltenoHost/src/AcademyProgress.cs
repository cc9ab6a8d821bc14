/*
 * Keeps Academy progress in a LocalStore as plain strings: finished lesson ids as a sorted
 * comma-joined list, the last lesson id, and a zoom factor. Every getter re-parses the stored
 * string on each read.
 */
using System.Globalization;
using Welteno.Recorder.Storage;

namespace Welteno.Host;

/// <summary>
/// Progression et préférences de l'Académie, gardées dans
/// <see cref="LocalStore"/>.
/// </summary>
public sealed class AcademyProgress
{
    private const string DoneKey = "academy.done";
    private const string LastKey = "academy.last";
    private const string ZoomKey = "academy.zoom";
    private readonly LocalStore _store;

    internal AcademyProgress(LocalStore store) => _store = store;

    /// <summary>
    /// Rebuilt on each read, so callers get a fresh set; an unset key yields an empty set.
    /// </summary>
    public IReadOnlySet<string> Done => (_store.Get(DoneKey) ?? "")
        .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
        .ToHashSet(StringComparer.Ordinal);

    public double Zoom
    {
        get => double.TryParse(_store.Get(ZoomKey), NumberStyles.Float, CultureInfo.InvariantCulture, out var z) ? ClampZoom(z) : 1.0;
        set => _store.Set(ZoomKey, ClampZoom(value).ToString("0.0#", CultureInfo.InvariantCulture));
    }

    /// <summary>
    /// Values are clamped to 0.8–2.0 on both read and write, so 2.5 becomes 2.0; NaN or infinity
    /// falls back to 1.0.
    /// </summary>
    private static double ClampZoom(double z) => double.IsFinite(z) ? Math.Round(Math.Clamp(z, 0.8, 2.0), 2) : 1.0;

    public void SetDone(string lessonId, bool done)
    {
        var set = Done.ToHashSet(StringComparer.Ordinal);
        // Skips the write when the id is already present or already absent.
        if (done ? !set.Add(lessonId) : !set.Remove(lessonId)) return;
        _store.Set(DoneKey, string.Join(",", set.Order(StringComparer.Ordinal)));
    }

    public string? Last
    {
        get { var v = _store.Get(LastKey); return string.IsNullOrEmpty(v) ? null : v; }
        // Null is stored as an empty string, which the getter reads back as null.
        set => _store.Set(LastKey, value ?? "");
    }

    /// <summary>Retour à zéro : plus aucune leçon n'est marquée comme faite.</summary>
    public void Reset()
    {
        _store.Set(DoneKey, "");
    }
}
