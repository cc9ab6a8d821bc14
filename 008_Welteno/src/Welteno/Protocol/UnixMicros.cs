namespace Welteno.Protocol;

/// Conversions entre microsecondes Unix et DateTimeOffset, sans rien d'UI.
public static class UnixMicros
{
    public static long From(DateTimeOffset time)
        => (time.UtcTicks - DateTimeOffset.UnixEpoch.UtcTicks) / 10;
    public static DateTimeOffset ToTime(long micros)
        => DateTimeOffset.UnixEpoch.AddTicks(micros * 10);
}
