namespace Welteno.Host;

/// <summary>
/// The preset alert tones — pitched signatures rather than uploaded files,
/// synthesised on demand so nothing has to be shipped or maintained beside
/// them. An exact id the settings round-trip, a name shown first in the
/// picker, and the logic lives here where it can be checked.
/// </summary>
public static class AlertSounds
{
    public const string Chime = "chime", Beeps = "beeps", Bell = "bell", Rise = "rise", Off = "off";

    const int Rate = 44100;

    /// <summary>The one place a tone is described: (frequency of the note,
    /// start in seconds, length in seconds, partials as (ratio, gain),
    /// decay).</summary>
    static IEnumerable<(double F, double Start, double Len, (double R, double M)[] Parts, double Decay)> Notes(string id)
    {
        // Flattens a two-column table into (ratio, gain) pairs, reading the rows in order.
        var soft = (double[,] p) => p.Cast<double>().Chunk(2).Select(k => (k[0], k[1])).ToArray();
        var perfect = soft(new double[,] { { 1, 1 }, { 2, .35 }, { 3, .12 } });
        switch (id)
        {
            case Beeps:
                var body = soft(new double[,] { { 1, 1 } });
                foreach (var i in Enumerable.Range(0, 3)) yield return (1000, i * .16, .10, body, 6);
                yield break;
            case Bell:
                yield return (523.25, 0, 1.40, soft(new double[,] { { 1, 1 }, { 2.76, .5 }, { 5.4, .25 }, { 8.93, .12 } }), 3.2);
                yield break;
            case Rise:
                var steps = new double[] { 523.25, 659.25, 783.99, 1046.50 };
                foreach (var i in Enumerable.Range(0, steps.Length)) yield return (steps[i], i * .11, .35, perfect, 5);
                yield break;
            // Any id not matched above, Chime included, falls through to this tone.
            default:                                // Chime — two rising tones
                yield return (880, 0, .30, perfect, 5);
                yield return (1318.50, .16, .60, perfect, 4);
                yield break;
        }
    }

    /// <summary>Synthesises <paramref name="id"/> into a 16-bit PCM WAV of
    /// <paramref name="volume"/>%. Partials, an instant attack and an
    /// exponential decay give each tone its timbre; the normalisation
    /// leaves headroom so summed tones cannot clip, and the volume is
    /// applied after it so the slider is linear end to end — 0% is silence,
    /// by design: muting a tone is what the control is for.</summary>
    public static byte[] Wav(string id, int volume)
    {
        // Off and any unknown id both yield an empty array, never a header-only file, so callers
        // must treat zero bytes as "play nothing".
        if (id == Off || !IsKnown(id)) return [];
        var notes = Notes(id).ToList();
        // The buffer runs to the end of the latest-ending note plus 50 ms of silence; for Chime
        // that is (0.16 + 0.60 + 0.05) × 44100 = 35721 samples.
        var samples = new double[(int)((notes.Max(n => n.Start + n.Len) + .05) * Rate)];

        foreach (var (f, start, len, parts, decay) in notes)
        {
            int from = (int)(start * Rate), count = (int)(len * Rate);
            double weight = parts.Sum(p => p.M);
            // The bound on samples.Length keeps a note that would run past the buffer from writing
            // out of range.
            for (var k = 0; k < count && from + k < samples.Length; k++)
            {
                var t = k / (double)Rate;
                // A 5 ms linear ramp from 0 to 1 keeps the first sample from jumping straight to
                // full level, then the exponential decay takes over.
                var envelope = Math.Min(1, t / .005) * Math.Exp(-decay * t);
                var tone = 0.0;
                foreach (var (r, m) in parts) tone += m * Math.Sin(2 * Math.PI * f * r * t);
                // Dividing by the summed partial gains keeps each note's own peak at or below 1
                // before notes overlap; for the perfect set the weight is 1.47.
                samples[from + k] += tone / weight * envelope;
            }
        }

        // The 1e-9 floor keeps the division finite if every sample were zero.
        var peak = Math.Max(1e-9, samples.Max(Math.Abs));
        // With peak normalised to 1, the loudest sample lands at 0.85 × volume%; volume outside
        // 0–100 is clamped rather than rejected.
        var gain = .85 * Math.Clamp(volume, 0, 100) / 100.0 / peak;

        // 16-bit mono PCM — CD quality is plenty for an alert.
        using var mem = new MemoryStream();
        using var w = new BinaryWriter(mem);
        var data = samples.Length * 2;
        // RIFF size is the whole file minus the 8 bytes of "RIFF" and this field: 36 header bytes
        // plus the sample data.
        w.Write("RIFF"u8); w.Write(36 + data);
        w.Write("WAVEfmt "u8); w.Write(16); w.Write((short)1); w.Write((short)1);
        // Byte rate is Rate × 2 and block align 2 because each frame is one channel of 16 bits.
        w.Write(Rate); w.Write(Rate * 2); w.Write((short)2); w.Write((short)16);
        w.Write("data"u8); w.Write(data);
        // The clamp guards the short conversion, since a value past ±32767 would otherwise wrap
        // rather than saturate.
        foreach (var s in samples) w.Write((short)Math.Clamp(s * gain * 32767, short.MinValue, short.MaxValue));
        return mem.ToArray();
    }

    /// <summary>The known ids with their names, the first being the default.</summary>
    public static readonly (string Id, string Name)[] All =
    [
        (Chime, Welteno.Protocol.Lang.T("Carillon")), (Beeps, Welteno.Protocol.Lang.T("Triple bip")), (Bell, Welteno.Protocol.Lang.T("Cloche")),
        (Rise, Welteno.Protocol.Lang.T("Arpège montant")), (Off, Welteno.Protocol.Lang.T("Aucun son")),
    ];

    /// <summary>
    /// Ids are compared ordinally and case-sensitively, so a stored "Chime" is not recognised.
    /// </summary>
    public static bool IsKnown(string id) => All.Any(s => s.Id == id);
}
