/*
 * Records describing a sound's setting and each sound event's display and default values.
 */
namespace Welteno.Host;

public sealed record SoundSetting(string Sound, int Volume, bool Enabled);

public sealed record SoundEventInfo(
    SoundEvent Event, string Group, string Label, string DefaultSound, bool DefaultEnabled = true);
