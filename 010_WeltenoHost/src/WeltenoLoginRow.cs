namespace Welteno.Host;

/// <summary>
/// One configured Welteno login, for the Trading console's connection dialog — plain data, no live
/// socket reference, so the view can render its rows.
/// </summary>
/// <param name="Key">Session key — <see cref="MainKey"/> for the recorder's own session.</param>
/// <param name="System">The Welteno system name.</param>
/// <param name="Hint">The profile's host:port.</param>
/// <param name="Main">This is the recorder's own session.</param>
/// <param name="State">The login's connection state.</param>
/// <param name="CarriesMarket">The session serves market data too.</param>
/// <param name="Accounts">The entitled account ids.</param>
public sealed record WeltenoLoginRow(
    string Key,
    string System,
    string Hint,
    bool Main,
    LoginState State,
    bool CarriesMarket,
    IReadOnlyList<string> Accounts)
{
    /// <summary>
    /// Row key reserved for the recorder's own session; other logins must not use it.
    /// </summary>
    public const string MainKey = "main";
}
