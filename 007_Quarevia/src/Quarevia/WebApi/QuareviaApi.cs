/*
 * Holds client connection settings with defaults, a credentials record whose text form hides both
 * values, and an exception type that carries only a message.
 */
namespace Quarevia.WebApi;

public sealed class QuareviaClientOptions
{
    /// <summary>
    /// Static DemoUri is initialized before any instance, so this default is never null.
    /// </summary>
    public Uri Uri { get; set; } = DemoUri;
    public string ClientAppId { get; set; } = "WebAPITest";
    public string PrivateLabel { get; set; } = "QUAREVIA";
    public string ClientVersion { get; set; } = "0.1";
    public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(15);
    public TimeSpan ReconnectInitialDelay { get; set; } = TimeSpan.FromSeconds(1);
    public TimeSpan ReconnectMaxDelay { get; set; } = TimeSpan.FromSeconds(30);

    public static readonly Uri DemoUri = new("wss://demoapi.quarevia.com:443");
}

public sealed record QuareviaCredentials(string User, string Password)
{
    /// <summary>
    /// Replaces the record's generated ToString, which would print User and Password.
    /// </summary>
    public override string ToString() => "QuareviaCredentials(***)";
}

public sealed class QuareviaException : Exception
{
    public QuareviaException(string message) : base(message) { }
}
