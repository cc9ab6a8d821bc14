/*
 * Copies a set of login options onto a new instance aimed at another plant, so one configuration
 * can also open sessions such as the Repository Plant login.
 */
using Welteno.Protocol;
using SysInfraType = Renlarex.RequestLogin.Types.SysInfraType;

namespace Welteno.Host;

/// <summary>The same login options aimed at another plant of the gateway (orders, P&amp;L, repository).</summary>
internal static class WeltenoPlants
{
    /// <summary>
    /// Returns a new object and leaves the caller's options unchanged. Any option not copied here
    /// keeps its default on the other plant, so new settings must be added here.
    /// </summary>
    public static WeltenoClientOptions OnPlant(this WeltenoClientOptions options, SysInfraType plant) => new()
    {
        GatewayUri = options.GatewayUri,
        AppName = options.AppName,
        AppVersion = options.AppVersion,
        TemplateVersion = options.TemplateVersion,
        InfraType = plant,
        AggregatedQuotes = options.AggregatedQuotes,
        RequestTimeout = options.RequestTimeout,
        ReconnectInitialDelay = options.ReconnectInitialDelay,
        ReconnectMaxDelay = options.ReconnectMaxDelay,
        ReconnectStableAfter = options.ReconnectStableAfter,
        ForcedLogoutDelay = options.ForcedLogoutDelay,
    };
}
