using System.Threading.Channels;
using Google.Protobuf;
using Renlarex;

namespace Welteno.Protocol;

public sealed class WeltenoClientOptions
{
    /// <summary>Point d'entrée de découverte (Système de test : rituz00100.welteno.com:443).</summary>
    public Uri GatewayUri { get; set; } = new("wss://rituz00100.welteno.com:443");

    public string AppName { get; set; } = "SquirrelX";
    public string AppVersion { get; set; } = "0.1.0";
    public string TemplateVersion { get; set; } = "3.9";

    /// <summary>
    /// Couche visée. Ticker Plant (templates 101-104) : cotations et profondeur temps réel.
    /// Order Plant (300-313) : ordres et modifications uniquement, aucune donnée de marché.
    /// PnL Plant (400-405) : comptes, positions et réalisé uniquement, aucune donnée de marché ni
    /// ordre. History Plant (202-251) : données historiques seules, jamais de trading en direct.
    /// Repository Plant (450-454) : symboles, nombres, dates : aucune donnée de marché ni ordre.
    /// </summary>
    public Renlarex.RequestLogin.Types.SysInfraType InfraType { get; set; } = Renlarex.RequestLogin.Types.SysInfraType.TickerPlant;

    /// <summary>
    /// Mode d'abonnement aux cotations : false = déclinaison « combinée » (pas de case cochée,
    /// mode actuel, rétrocompatible), true = « agrégée » (templates 118-120, case cochée dans le
    /// bon champ de la demande de login, compte agrégé requis côté Welteno). Ne s'applique qu'au
    /// Ticker Plant.
    /// </summary>
    public bool AggregatedQuotes { get; set; }

    public TimeSpan RequestTimeout { get; set; } = TimeSpan.FromSeconds(15);
    public TimeSpan ReconnectInitialDelay { get; set; } = TimeSpan.FromSeconds(1);
    public TimeSpan ReconnectMaxDelay { get; set; } = TimeSpan.FromSeconds(30);
    public TimeSpan ReconnectStableAfter { get; set; } = TimeSpan.FromSeconds(30);

    /// <summary>
    /// Temps d'attente obligatoire après un ForcedLogout (§13.3).
    /// </summary>
    public TimeSpan ForcedLogoutDelay { get; set; } = TimeSpan.FromSeconds(30);
}

public sealed class NullLogSink : ILogSink
{
    public static NullLogSink Instance { get; } = new();
    public void Log(string level, string message) { }
}

public sealed class WeltenoException : Exception
{
    public WeltenoException(string message, string? rpCode = null) : base(message)
    {
        RpCode = rpCode;
    }

    public string? RpCode { get; }
}

/// <summary>
/// Client de plus haut niveau. Une boucle de connexion gère : transport → login → reconnexion.
/// Les abonnements se font via la connexion exposée (<see cref="Current"/>).
/// </summary>
public sealed partial class WeltenoClient : IAsyncDisposable
{
    private readonly WeltenoClientOptions _options;
    private readonly FrameTransportFactory _transportFactory;
    private readonly TimeProvider _time;
    private readonly ILogSink _log;
    public ProtocolMetrics Metrics { get; } = new();

    private WeltenoCredentials? _credentials;
    private CancellationTokenSource? _runCts;
    private Task? _runLoop;
    private volatile WeltenoConnection? _current;
    private volatile bool _forcedOut;
    private CredentialRedactor _redactor = CredentialRedactor.None;

    private ConnectionStatus _status = new(ConnectionState.Disconnected, "", null);

    public WeltenoClient(WeltenoClientOptions options, FrameTransportFactory transportFactory,
        TimeProvider? time = null, ILogSink? log = null)
    {
        _options = options;
        _transportFactory = transportFactory;
        _time = time ?? TimeProvider.System;
        _log = log ?? NullLogSink.Instance;
    }

    public event Action<ConnectionStatus>? StatusChanged;
    public event Action<InboundMessage>? MessageReceived;
    public event Action<byte[], DateTimeOffset>? RawFrameReceived;

    /// <summary>
    /// Appelé après une (re)connexion réussie, une fois loggé : permet à la couche d'abonnements de
    /// semer ses abonnements sur la nouvelle connexion. Le jeton est annulé quand cette connexion se termine.
    /// </summary>
    public event Func<WeltenoConnection, CancellationToken, Task>? SessionReady;

    /// <summary>Le serveur a signalé la perte de la connexion.</summary>
    public event Action<string>? ConnectionLost;

    public ConnectionStatus Status => _status;
    public WeltenoConnection? Current => _current;
    public TimeSpan HeartbeatInterval { get; private set; }

    /// <summary>Découverte des noms de systèmes sur le point d'entrée (templates 16 → 17), sans se logger.</summary>
    public async Task<IReadOnlyList<string>> ListSystemsAsync(CancellationToken ct = default)
    {
        // A throwaway connection with its own metrics, so discovery traffic never counts in the
        // client's Metrics.
        await using var conn = new WeltenoConnection(_transportFactory(), _time, new ProtocolMetrics());
        await conn.ConnectAsync(_options.GatewayUri, ct).ConfigureAwait(false);
        var replies = await conn.RequestAsync(new RequestWeltenoSystemInfo { TemplateId = 16 },
            _options.RequestTimeout, ct).ConfigureAwait(false);
        var info = replies.OfType<ResponseWeltenoSystemInfo>().FirstOrDefault()
            ?? throw new WeltenoException("Réponse 17 absente.");
        var code = ResponseCode.From(info.RpCode);
        // A reply with no response code is accepted; only a present, non-OK code fails discovery.
        if (code.IsPresent && !code.IsOk)
        {
            throw new WeltenoException(Lang.T("Découverte des systèmes refusée :") + " " + code, code.Code);
        }
        // Close happens only on success; on a throw, the await using disposal still releases the
        // connection.
        await conn.CloseAsync().ConfigureAwait(false);
        // The aggregated-quotes flag list may be shorter than the name list; missing entries are
        // logged as not stated rather than as "no".
        _log.Log("info", "systèmes Welteno de ce serveur : " + (info.SystemName.Count == 0
            ? "aucun"
            : string.Join(", ", info.SystemName.Select((name, i) =>
                name + " (cotations agrégées : " + (i < info.HasAggregatedQuotes.Count
                    ? (info.HasAggregatedQuotes[i] ? "oui" : "non")
                    : "non dit") + ")"))));
        // Copies the names out of the protobuf repeated field, so the result outlives the closed
        // connection.
        return [.. info.SystemName];
    }

    /// <summary>
    /// Liste des passerelles (gateways) d'un système (templates 20 → 21), sur le point d'entrée,
    /// sans se logger : pour connaître les serveurs possibles d'un système (§6.2).
    /// </summary>
    public async Task<IReadOnlyList<(string Name, string Uri)>> ListGatewaysAsync(string systemName,
        CancellationToken ct = default)
    {
        await using var conn = new WeltenoConnection(_transportFactory(), _time, new ProtocolMetrics());
        await conn.ConnectAsync(_options.GatewayUri, ct).ConfigureAwait(false);
        var replies = await conn.RequestAsync(new RequestWeltenoSystemGatewayInfo
        {
            TemplateId = 20,
            SystemName = systemName,
        }, _options.RequestTimeout, ct).ConfigureAwait(false);
        var info = replies.OfType<ResponseWeltenoSystemGatewayInfo>().FirstOrDefault()
            ?? throw new WeltenoException("Réponse 21 absente.");
        var code = ResponseCode.From(info.RpCode);
        if (code.IsPresent && !code.IsOk)
        {
            throw new WeltenoException(Lang.T("Liste des serveurs refusée :") + " " + code, code.Code);
        }
        await conn.CloseAsync().ConfigureAwait(false);
        // Zip stops at the shorter list, so a name without a matching URI, or the reverse, is
        // dropped rather than failing.
        return info.GatewayName.Zip(info.GatewayUri, (name, uri) => (name, uri)).ToArray();
    }

    /// <summary>Démarre la boucle de connexion ; renvoie immédiatement. Les abonnements se font ensuite avec <see cref="Current"/> quand le statut passe à LoggedIn.</summary>
    public Task StartAsync(WeltenoCredentials credentials)
    {
        // Start is one-shot until StopAsync clears _runLoop; a second call while running throws.
        if (_runLoop != null)
        {
            throw new InvalidOperationException("Client déjà démarré.");
        }
        _credentials = credentials;
        // The redactor is built before the loop starts, so every status and log line from the
        // first attempt on is masked.
        _redactor = credentials.CreateRedactor();
        _runCts = new CancellationTokenSource();
        // Task.Run keeps the loop off the caller's context; StartAsync returns at once and
        // failures surface through status, not this Task.
        _runLoop = Task.Run(() => RunAsync(_runCts.Token));
        return Task.CompletedTask;
    }

    /// <summary>Signalé par la couche d'abonnements quand le flux de marché est cohérent :
    /// le statut passe alors de LoggedIn à Streaming.</summary>
    public void ReportStreamHealthy()
    {
        // Only LoggedIn moves to Streaming; any other state is left unchanged, so a late report
        // after a drop is ignored.
        if (_status.State == ConnectionState.LoggedIn)
        {
            SetStatus(ConnectionState.Streaming, Lang.T("flux de marché cohérent"));
        }
    }

    /// <summary>Arrêt propre : annule la boucle, attend la fin.</summary>
    public async Task StopAsync()
    {
        // Captured once: _current is volatile and the loop may swap it while stopping.
        var conn = _current;
        if (conn != null)
        {
            try
            {
                // §4.4 : demander proprement à Welteno de déconnecter les sessions de cette
                // connexion (template 12), avant de fermer le socket.
                await conn.RequestAsync(new RequestLogout { TemplateId = 12 },
                    TimeSpan.FromSeconds(3)).ConfigureAwait(false);
                _log.Log("info", $"[{PlantName}] déconnexion demandée à Welteno (logout), réponse reçue");
            }
            catch (Exception ex)
            {
                _log.Log("warn", "logout : " + Redact(ex.Message));
            }
        }
        // Cancel before closing, so the loop sees cancellation and does not treat the close as a
        // drop to reconnect from.
        _runCts?.Cancel();
        if (conn != null)
        {
            await conn.CloseAsync().ConfigureAwait(false);
        }
        if (_runLoop != null)
        {
            // Cancellation is the normal way the loop ends; other exceptions from the loop still
            // propagate.
            try { await _runLoop.ConfigureAwait(false); } catch (OperationCanceledException) { }
        }
        _runLoop = null;
        // Stopped is set last, after the loop has ended, so no later status from the loop
        // overwrites it.
        SetStatus(ConnectionState.Stopped, Lang.T("arrêt demandé"));
    }

    private async Task LoginAsync(WeltenoConnection conn, CancellationToken ct)
    {
        var response = await LoginOnAsync(conn, _options, _credentials!, _redactor, ct)
            .ConfigureAwait(false);
        // A missing or zero interval from the server falls back to 60 s, so the heartbeat never
        // starts with a zero period.
        HeartbeatInterval = TimeSpan.FromSeconds(
            response.HasHeartbeatInterval && response.HeartbeatInterval > 0 ? response.HeartbeatInterval : 60);
        conn.StartHeartbeat(HeartbeatInterval);
    }

    /// <summary>Demande de connexion (template 10) et lecture de sa réponse.</summary>
    internal static async Task<ResponseLogin> LoginOnAsync(WeltenoConnection conn, WeltenoClientOptions options,
        WeltenoCredentials creds, CredentialRedactor redactor, CancellationToken ct)
    {
        var request = new RequestLogin
        {
            TemplateId = 10,
            TemplateVersion = options.TemplateVersion,
            User = creds.User,
            Password = creds.Password,
            AppName = options.AppName,
            AppVersion = options.AppVersion,
            SystemName = creds.SystemName,
            InfraType = options.InfraType,
        };
        // The aggregated flag is only set for the Ticker Plant; for other layers the field is left
        // unset in the login request.
        if (options.InfraType == Renlarex.RequestLogin.Types.SysInfraType.TickerPlant)
        {
            request.AggregatedQuotes = options.AggregatedQuotes;
        }
        var replies = await conn.RequestAsync(request, options.RequestTimeout, ct).ConfigureAwait(false);
        // Seul le template 11 ResponseLogin conclut à la connexion ; à défaut, on cherche un Reject.
        var response = replies.OfType<ResponseLogin>().FirstOrDefault();
        // With no ResponseLogin, a Reject gives RpCode "reject"; anything else gives a null code
        // and "unexpected reply".
        if (response == null)
        {
            var reject = replies.OfType<Reject>().FirstOrDefault();
            throw new WeltenoException(Lang.T("Login rejeté :") + " " + (reject == null ? Lang.T("réponse inattendue") : ResponseCode.From(reject.RpCode).ToString()),
                reject == null ? null : "reject");
        }
        var code = ResponseCode.From(response.RpCode);
        // Unlike discovery, an absent code also fails here: login needs an explicit OK.
        if (!code.IsOk)
        {
            // Censuré, comme tout ce qui remonte : le détail du serveur peut contenir les identifiants.
            throw new WeltenoException("Login refusé : " + redactor.Redact(code.ToString()), code.Code);
        }
        return response;
    }

    private void OnMessage(InboundMessage msg)
    {
        // Template 77 sets _forcedOut before aborting, so the reconnect loop can see it and wait
        // ForcedLogoutDelay rather than the usual backoff.
        if (msg.TemplateId == 77)
        {
            // §13.3 : « Forced logout from server » — même identifiant ouvert ailleurs, ou maintenance.
            _log.Log("warn", $"ForcedLogout reçu du serveur : même identifiant ouvert ailleurs, ou maintenance. Nouvelle tentative dans {_options.ForcedLogoutDelay.TotalSeconds:0} s au plus tôt.");
            _forcedOut = true;
            _current?.Abort(Lang.T("déconnecté par le serveur (ForcedLogout) : même identifiant ouvert ailleurs, ou maintenance"));
            return;
        }
        // Account updates are logged and consumed here; MessageReceived never sees them.
        if (msg.Message is UserAccountUpdate uau)
        {
            var change = uau.UpdateType switch
            {
                "add_account" => "compte ajouté",
                "modify_account" => "compte modifié",
                "assign_account_to_user" => "compte attribué à cet identifiant",
                "remove_account_from_user" => "compte retiré de cet identifiant",
                _ => "changement de compte",
            };
            // Pas de déconnexion : la liste des comptes sera relue au login suivant.
            _log.Log("info", $"Welteno annonce : {change} ({uau.AccountId}"
                + (uau.AccountStatus.Length == 0 ? "" : ", état " + uau.AccountStatus) + "). La liste des comptes sera relue à la prochaine connexion.");
            return;
        }
        MessageReceived?.Invoke(msg);
    }

    private string PlantName => _options.InfraType switch
    {
        Renlarex.RequestLogin.Types.SysInfraType.HistoryPlant => "History Plant",
        Renlarex.RequestLogin.Types.SysInfraType.OrderPlant => "Order Plant",
        Renlarex.RequestLogin.Types.SysInfraType.PnlPlant => "PnL Plant",
        Renlarex.RequestLogin.Types.SysInfraType.RepositoryPlant => "Repository Plant",
        _ => "Ticker Plant",
    };

    private string Redact(string s) => _redactor.Redact(s);

    private void SetStatus(ConnectionState state, string detail)
    {
        var system = _credentials?.SystemName;
        // Detail is redacted here, so every listener and log line only ever gets the masked text.
        _status = new ConnectionStatus(state, Redact(detail), system);
        _log.Log("info", $"[{PlantName}] état {state} {_status.Detail}");
        StatusChanged?.Invoke(_status);
    }

    public async ValueTask DisposeAsync()
    {
        // Stop only when running; StopAsync already cleared _runLoop, so dispose after stop does
        // not log out twice.
        if (_runLoop != null)
        {
            await StopAsync().ConfigureAwait(false);
        }
        _runCts?.Dispose();
    }

    private void OnRawFrame(byte[] frame, DateTimeOffset time)
    {
        RawFrameReceived?.Invoke(frame, time);
    }

    private void LogConnectionLost(string reason)
    {
        // Reasons can carry server text, so they are redacted before logging.
        _log.Log("warn", Redact(reason));
    }
}
