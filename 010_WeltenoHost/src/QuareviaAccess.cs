namespace Welteno.Host;

/// <summary>
/// Accès à la passerelle de démonstration QUAREVIA.
/// </summary>
public static class QuareviaAccess
{
    /// <summary>
    /// Display name for the QUAREVIA demo system; the gateway URI is held apart in DemoGateway.
    /// </summary>
    public const string SystemName = "QUAREVIA démo";

    public static bool Enabled { get; set; }

    public static GatewayOption DemoGateway { get; } = new(
        Uri: new Uri("wss://demoapi.quarevia.com:443/"), Name: "test de lecture, démo, sans authentification");

    /// <summary>
    /// Options du client QUAREVIA pour une passerelle. L'identifiant d'application et le label privé
    /// peuvent être surchargés par variable d'environnement.
    /// </summary>
    public static Quarevia.WebApi.QuareviaClientOptions Options(Uri gateway, string appVersion)
    {
        var options = new Quarevia.WebApi.QuareviaClientOptions { Uri = gateway, ClientVersion = appVersion };
        var clientId = Environment.GetEnvironmentVariable("SXC_QUAREVIA_CLIENT_ID");
        // An unset or empty variable leaves the client's own application id untouched, so an empty
        // value never overrides it.
        if (!string.IsNullOrEmpty(clientId)) options.ClientAppId = clientId;
        var label = Environment.GetEnvironmentVariable("SXC_QUAREVIA_PRIVATE_LABEL");
        if (!string.IsNullOrEmpty(label)) options.PrivateLabel = label;
        return options;
    }

    /// <summary>Vrai si la passerelle est une passerelle QUAREVIA.</summary>
    public static bool IsQuareviaHost(Uri gateway)
        => gateway.Host.EndsWith(".quarevia.com", StringComparison.OrdinalIgnoreCase);
}
