namespace Welteno.Recorder;

/// <summary>
/// Decides which frames are worth persisting. The six MarketData messages are
/// the live data stream; everything else is session control plumbing that's
/// only useful during connection establishment.
/// </summary>
public static class RecordingFilter
{
    /// <summary>True if the frame is one of the six live market data types.</summary>
    public static bool ShouldRecord(byte[] frame)
    {
        // Any exception while peeking skips the frame instead of reaching the caller.
        try
        {
            int t = Welteno.Protocol.MessageRouter.PeekTemplateId(frame);
            // A market data type missing from this list is silently dropped.
            return t is 101 or 114 or 150 or 151 or 152 or 156;
        }
        catch
        {
            return false; // malformed frame — don't bother
        }
    }
}
