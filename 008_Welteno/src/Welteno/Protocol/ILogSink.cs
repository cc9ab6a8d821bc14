/*
 * Receives log lines as a level string and a message text.
 */
namespace Welteno.Protocol;

public interface ILogSink
{
    void Log(string level, string message);
}
