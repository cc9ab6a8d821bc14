using System.Collections.Concurrent;
using Google.Protobuf;
using Welteno.Protocol;
using WebAPI2;

namespace Quarevia.WebApi;

/// <summary>
/// Client du QUAREVIA Web API.
///
/// Tout passe par un WebSocket où chaque trame est un <c>ClientMsg</c> / <c>ServerMsg</c>
/// encodé en protocol buffers. L'authentification se fait par un message <c>Logon</c>, le
/// serveur répond par un <c>LogonResult</c>, puis il faut lui renvoyer un <c>Pong</c> à
/// chaque <c>Ping</c> sous peine d'être déconnecté.
///
/// Les horodatages sont en millisecondes depuis une heure de base fournie au login, et non
/// en secondes depuis 1970.
/// </summary>
public sealed class QuareviaClient : IAsyncDisposable
{
    private readonly QuareviaClientOptions _options;
    private readonly FrameTransportFactory _transportFactory;
    private readonly ILogSink _log;

    private CancellationTokenSource? _cts;
    private Task? _loop;
    private volatile IFrameTransport? _transport;
    private volatile bool _loggedIn;
    private int _nextId;                       // identifiant des requêtes (uint32 côté serveur)

    private sealed class PendingRequest
    {
        public readonly List<InformationReport> Reports = new();
        public readonly TaskCompletionSource<IReadOnlyList<InformationReport>> Done =
            new(TaskCreationOptions.RunContinuationsAsynchronously);
    }

    private readonly ConcurrentDictionary<uint, PendingRequest> _pending = new();
    // Préfixe des motifs de chute définitive renvoyés par ReceiveAsync.
    private const string FatalPrefix = "\x01";
    // UserMessage.messageType d'un message d'erreur
    private const uint ErrorMessageType = 1;
    // LoggedOff.logoffReason d'une déconnexion forcée
    private const uint LogoffReasonForced = 3;
    private volatile ConnectionStatus _status = new ConnectionStatus(ConnectionState.Disconnected, "", null);

    /// <summary>
    /// Heure de base du protocole. Tous les <c>timestampUTC</c> de cotations, depth ou
    /// trades sont des <b>millisecondes écoulées depuis cette heure</b>. Récupérée depuis le
    /// <c>baseTime</c> du <c>LogonResult</c> ; vaut l'époque Unix tant que le login n'a pas
    /// eu lieu.
    /// </summary>
    private long _baseTimeTicks = DateTimeOffset.UnixEpoch.UtcTicks;

    public QuareviaClient(QuareviaClientOptions options, FrameTransportFactory transportFactory, ILogSink? log = null)
    {
        _options = options;
        _transportFactory = transportFactory;
        // A null log is replaced by the shared null sink, so logging calls never need a null
        // check.
        _log = log ?? NullLogSink.Instance;
    }

    public ProtocolMetrics Metrics { get; } = new();

    /// <summary>État courant de la session. <see cref="ConnectionState.Disconnected"/> tant que la
    /// session n'a pas démarré.</summary>
    public ConnectionStatus Status => _status;

    /// <summary>Vrai une fois le <c>LogonResult</c> accepté, faux avant et pendant une
    /// reconnexion.</summary>
    public bool IsLoggedIn => _loggedIn;

    /// <summary>
    /// Heure de base du protocole (<c>baseTime</c> du login), l'époque Unix avant le login.
    /// </summary>
    public DateTimeOffset BaseTime => new(Interlocked.Read(ref _baseTimeTicks), TimeSpan.Zero);

    /// <summary>
    /// Heure absolue d'un horodatage QUAREVIA : le protocole compte des millisecondes écoulées
    /// depuis la base, pas depuis 1970 (voir <see cref="_baseTimeTicks"/>).
    /// </summary>
    public DateTimeOffset TimeOf(long millisecondsFromBase)
        => BaseTime.AddMilliseconds(millisecondsFromBase);

    /// <summary>Inverse de <see cref="TimeOf"/> : le numéro de milliseconde d'une heure murale.</summary>
    public long FromBase(DateTimeOffset time)
        => (long)Math.Floor((time - BaseTime).TotalMilliseconds);

    public event Action<ConnectionStatus>? StatusChanged;

    /// <summary>
    /// Relais brut de tout ce que le serveur envoie : les pushes d'abonnements (cotations,
    /// profondeur, trades) n'ont pas de réponse propre et transitent par ici. Levé après le
    /// dépilage des requêtes en attente ; une exception d'un abonné est journalisée.
    /// </summary>
    public event Action<ServerMsg>? MessageReceived;

    /// <summary>
    /// Appelé après chaque (re)connexion réussie, en parallèle de la boucle de réception.
    /// L'appelant remet là ses abonnements : le login part d'un état vierge, ce client ne
    /// rejoue rien de lui-même. Les exceptions des abonnés sont journalisées et avalées.
    /// </summary>
    public event Func<CancellationToken, Task>? SessionReady;

    /// <summary>
    /// Appelé quand la connexion tombe, avec le motif, juste après l'échec des requêtes en
    /// attente.
    /// </summary>
    public event Action<string>? ConnectionLost;

    // heure murale d'un instant, exprimée en millisecondes depuis l'heure de base. Ne sert
    // qu'à timestamper un <c>PongUtcTime</c>.
    private long NowFromBase()
        => (long)(DateTimeOffset.UtcNow - BaseTime).TotalMilliseconds;

    /// <summary>
    /// Le séquenceur d'identifiants de requête de la session. QUAREVIA a un seul canal et un seul
    /// routage pour toutes les requêtes ; le compteur est donc partagé avec
    /// <see cref="RequestAsync"/>, sans quoi deux envois en parallèle pourraient emprunter
    /// le même <c>id</c>.
    /// </summary>
    public uint NextRequestId() => (uint)Interlocked.Increment(ref _nextId);

    /// <summary>Démarre la boucle de connexion/réception en arrière-plan et retourne tout de
    /// suite ; l'état passe par <see cref="StatusChanged"/> au fil de l'eau (Connecting →
    /// LoggingIn → LoggedIn).</summary>
    public Task StartAsync(QuareviaCredentials credentials)
    {
        // Only one loop may run at a time. A second call before StopAsync throws.
        if (_loop != null) throw new InvalidOperationException("session QUAREVIA déjà démarrée");
        _cts = new CancellationTokenSource();
        // The loop runs on the thread pool, so StartAsync returns before any connect attempt.
        _loop = Task.Run(() => RunAsync(credentials, _cts.Token));
        return Task.CompletedTask;
    }

    /// <summary>Signale qu'une donnée a fraîchement circulé : une session tout juste
    /// loggée passe à <see cref="ConnectionState.Streaming"/>. Un no-op dans tout autre
    /// état.</summary>
    public void ReportStreamHealthy()
    {
        // Only LoggedIn moves to Active. Every other state, including Active itself, is left as it
        // is.
        if (_status.State == ConnectionState.LoggedIn)
            SetStatus(ConnectionState.Streaming);
    }

    /// <summary>Envoie un message déjà construit tel quel.
    /// Requiert d'avoir été loggé : sinon on jetterait un message valide dans le vide.</summary>
    public async Task SendAsync(ClientMsg message, CancellationToken ct = default)
    {
        var transport = _transport;
        // The transport is published only after a successful login, so sends during connect or
        // logon are refused here.
        if (transport == null || !_loggedIn) throw new QuareviaException("session QUAREVIA non connectée");
        await SendRawAsync(transport, message, ct).ConfigureAwait(false);
    }

    private async Task SendRawAsync(IFrameTransport transport, ClientMsg message, CancellationToken ct)
    {
        // Sérialisé : RequestAsync et la boucle principale peuvent viser le même WebSocket.
        await _sendLock.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            await transport.SendAsync(message.ToByteArray(), ct).ConfigureAwait(false);
        }
        finally { _sendLock.Release(); }
    }
    /// <summary>
    /// A single permit allows one frame on the socket at a time.
    /// </summary>
    private readonly SemaphoreSlim _sendLock = new(1, 1);

    /// <summary>
    /// Envoie une <c>InformationRequest</c> et attend ses réponses.
    ///
    /// <para>Une <c>InformationRequest</c> produit un ou plusieurs <c>InformationReport</c> ;
    /// ils sont accumulés dans l'ordre de réception jusqu'à un report qui porte
    /// <c>isReportComplete = true</c> ou ne porte pas ce drapeau. Sans lui, on échoue au
    /// bout du délai imparti.</para>
    ///
    /// <para>Le Web API multiplexe tout sur un seul WebSocket : les reports sont donc rangés
    /// par l'<c>id</c> qu'on a soi-même choisi.</para>
    /// </summary>
    public async Task<IReadOnlyList<InformationReport>> RequestAsync(
        Action<InformationRequest> fill, CancellationToken ct = default)
    {
        // The counter is shared with NextRequestId. After int.MaxValue the increment wraps to a
        // negative number, and the cast to uint keeps the ids climbing, for example to 2147483648.
        var request = new InformationRequest { Id = NextRequestId() };
        fill(request);

        var pending = new PendingRequest();
        // The entry is registered before the send, so a reply that arrives very quickly still
        // finds it.
        _pending[request.Id] = pending;
        try
        {
            // une seule requête par ClientMsg
            await SendAsync(new ClientMsg { InformationRequests = { request } }, ct).ConfigureAwait(false);
            // WaitAsync throws TimeoutException once RequestTimeout has passed. The finally
            // removes the entry in every case, so reports that arrive later for this id are
            // dropped.
            return await pending.Done.Task.WaitAsync(_options.RequestTimeout, ct).ConfigureAwait(false);
        }
        finally { _pending.TryRemove(request.Id, out _); }
    }

    private void SetStatus(ConnectionState state, string detail = "")
    {
        // The detail defaults to empty, and the backend is always "QUAREVIA".
        _status = new ConnectionStatus(state, detail, SystemName: "QUAREVIA");
        // TrimEnd drops the trailing space when the detail is empty.
        _log.Log(state == ConnectionState.Failed ? "error" : "info", $"[QUAREVIA] état {state} {detail}".TrimEnd());
        StatusChanged?.Invoke(_status);
    }

    /// <summary>
    /// Boucle maîtresse : se connecte, se logue, lance la restauration des abonnements,
    /// reçoit, et se reconnecte avec un délai qui double à chaque essai, borné. Les requêtes
    /// en attente sont échouées à chaque chute puisqu'elles sont perdues avec la connexion.
    /// Un login refusé ou une déconnexion forcée arrêtent la boucle sans nouvel essai.
    /// </summary>
    private async Task RunAsync(QuareviaCredentials credentials, CancellationToken ct)
    {
        TimeSpan delay = _options.ReconnectInitialDelay;
        bool firstAttempt = true;
        while (!ct.IsCancellationRequested)
        {
            // The first pass reports Connecting and every later pass reports Reconnecting, and
            // only later passes count as reconnects.
            SetStatus(firstAttempt ? ConnectionState.Connecting : ConnectionState.Reconnecting);
            if (!firstAttempt) Metrics.OnReconnect();
            firstAttempt = false;

            var transport = _transportFactory();
            string? error = null;
            try
            {
                try
                {
                    using (var connectCts = CancellationTokenSource.CreateLinkedTokenSource(ct))
                    {
                        // The connect gets its own deadline on a linked source. The filter below
                        // can then tell a timeout apart from a shutdown through ct.
                        connectCts.CancelAfter(_options.RequestTimeout);
                        try { await transport.ConnectAsync(_options.Uri, connectCts.Token).ConfigureAwait(false); }
                        catch (OperationCanceledException) when (!ct.IsCancellationRequested)
                        {
                            throw new TimeoutException(Lang.T(
                                $"pas de connexion à {_options.Uri.Host} en {_options.RequestTimeout.TotalSeconds:0} s"));
                        }
                    }
                    SetStatus(ConnectionState.LoggingIn);

                    error = await LogonAsync(transport, credentials, ct).ConfigureAwait(false);
                    if (error != null)
                    {
                        // login refusé : définitif, un nouvel essai serait refusé de même
                        SetStatus(ConnectionState.Failed, error);
                        return;
                    }
                    else
                    {
                        _transport = transport;
                        _loggedIn = true;
                        delay = _options.ReconnectInitialDelay;
                        SetStatus(ConnectionState.LoggedIn);
                        // la restauration est lancée aussitôt, sans attendre la fin de la
                        // réception (où aucune réponse ne peut arriver, elle serait bloquée)
                        _ = Task.Run(() => RaiseSessionReadyAsync(ct), ct);
                        error = await ReceiveAsync(transport, ct).ConfigureAwait(false);
                        // Only a reason carrying FatalPrefix stops the loop. An unprefixed reason
                        // falls through to the reconnect path below.
                        if (error != null && error.StartsWith(FatalPrefix, StringComparison.Ordinal))
                        {
                            // déconnexion forcée par le serveur : pas de reconnexion, sinon
                            // le compte serait de nouveau déconnecté à l'infini
                            Drop(error.Substring(FatalPrefix.Length));
                            SetStatus(ConnectionState.Failed, error.Substring(FatalPrefix.Length));
                            return;
                        }
                    }
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    break;                                             // arrêt volontaire : ne masque rien
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                }
            }
            finally
            {
                // Login is cleared before disposal, so SendAsync refuses to send during the gap
                // until the next login.
                _loggedIn = false;
                _transport = null;
                try { await transport.DisposeAsync().ConfigureAwait(false); } catch { }
            }

            if (ct.IsCancellationRequested) break;

            // The error is never null here. It comes either from the exception handler or from the
            // reason ReceiveAsync returned, because ReceiveAsync only returns a string.
            Drop(error!);
            _log.Log("warn", $"QUAREVIA : connexion perdue ({error}), nouvel essai dans {delay.TotalSeconds:0} s");

            try { await Task.Delay(delay, ct).ConfigureAwait(false); }
            catch (OperationCanceledException) { break; }

            // The delay doubles on each failed attempt up to ReconnectMaxDelay, for example 1, 2,
            // 4 and 8 s and then the cap. A successful login resets it to the initial delay.
            delay = TimeSpan.FromTicks(Math.Min(delay.Ticks * 2, _options.ReconnectMaxDelay.Ticks));
        }

        SetStatus(ConnectionState.Disconnected);
    }

    /// <summary>
    /// Motif du rejet du login — message d'erreur pour l'utilisateur, ou <c>null</c> si
    /// accepté. Le serveur répond par un <c>LogonResult</c> avec un <c>resultCode</c> non
    /// nul et un <c>textMessage</c> explicite. Une absence de réponse ou une fermeture
    /// pendant le login remontent en exception.
    /// </summary>
    private async Task<string?> LogonAsync(IFrameTransport transport, QuareviaCredentials credentials, CancellationToken ct)
    {
        var logon = new UserSession2.Logon
        {
            UserName = credentials.User,
            Password = credentials.Password,
            ClientAppId = _options.ClientAppId,
            PrivateLabel = _options.PrivateLabel,
            ClientVersion = _options.ClientVersion,
            ProtocolVersionMajor = 2,
            ProtocolVersionMinor = 298,
        };
        await SendRawAsync(transport, new ClientMsg { Logon = logon }, ct).ConfigureAwait(false);

        using var replyCts = CancellationTokenSource.CreateLinkedTokenSource(ct);
        replyCts.CancelAfter(_options.RequestTimeout);

        while (true)
        {
            byte[]? frame;
            // One deadline covers the whole login exchange, not each frame, so a stream of
            // intermediate messages cannot stretch it.
            try { frame = await transport.ReceiveAsync(replyCts.Token).ConfigureAwait(false); }
            catch (OperationCanceledException) when (!ct.IsCancellationRequested)
            {
                throw new TimeoutException(Lang.T("pas de réponse de QUAREVIA au login"));
            }
            if (frame == null)
                throw new System.IO.IOException(Lang.T("connexion fermée par QUAREVIA pendant le login"));

            Metrics.OnReceived();
            var reply = ServerMsg.Parser.ParseFrom(frame);
            foreach (var loginMessage in reply.UserMessages)
                _log.Log("info", $"QUAREVIA, message du serveur : {loginMessage.Subject} {loginMessage.Text}".Trim());
            var result = reply.LogonResult;
            // Frames that come before the LogonResult have their user messages logged and are
            // otherwise ignored.
            if (result == null) continue;            // message intermédiaire, attendre le résultat

            if (result.ResultCode != 0)
            {
                return Lang.T(
                    $"login QUAREVIA refusé (code {result.ResultCode}) : {(result.HasTextMessage ? result.TextMessage : Lang.T("sans précision"))}");
            }

            // A base time written without an offset is read as UTC.
            if (DateTimeOffset.TryParse(
                    result.BaseTime,
                    System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal,
                    out var baseTime))
            {
                // Interlocked keeps the 64-bit write whole for threads that read BaseTime at the
                // same time.
                Interlocked.Exchange(ref _baseTimeTicks, baseTime.UtcTicks);
            }
            else
            {
                // The previous base time stays in place, which is the Unix epoch or the value from
                // an earlier login.
                _log.Log("warn", $"QUAREVIA : heure de base illisible « {result.BaseTime} », heures des cotations faussées");
            }
            _log.Log("info", $"QUAREVIA : login accepté sur {_options.Uri.Host}, protocole {result.ProtocolVersionMajor}.{result.ProtocolVersionMinor}");
            return null;
        }
    }

    /// <summary>Lit les messages jusqu'à la fermeture. Retourne une raison non préfixée quand
    /// la session doit se reconnecter (fermeture de la connexion, fin de session normale) ou
    /// une raison préfixée <see cref="FatalPrefix"/> quand l'arrêt est définitif. Les erreurs
    /// de transport et l'annulation remontent en exception.
    ///
    /// Tout est multiplexé sur un seul WebSocket : les reports sont rangés par l'<c>id</c>
    /// de leur requête, et <see cref="MessageReceived"/> relaie aussi les pushes
    /// d'abonnements (cotations, depth, trades).</summary>
    private async Task<string?> ReceiveAsync(IFrameTransport transport, CancellationToken ct)
    {
        while (true)
        {
            byte[]? frame = await transport.ReceiveAsync(ct).ConfigureAwait(false);

            // A null frame means the server closed the link. This reason carries no prefix, so the
            // session reconnects.
            if (frame == null) return Lang.T("connexion fermée par QUAREVIA");   // fermeture normale : reconnexion

            Metrics.OnReceived();
            long processStart = System.Diagnostics.Stopwatch.GetTimestamp();

            ServerMsg reply;
            try { reply = ServerMsg.Parser.ParseFrom(frame); }
            catch (InvalidProtocolBufferException ex)
            {
                // on ne devine pas un message tronqué — et on ne reconnecte pas : les
                // cotations repartiraient d'un état vierge au moment même où l'on perd du
                // flux. On saute la trame.
                Metrics.OnRejected();
                _log.Log("warn", $"QUAREVIA : trame illisible, {ex.Message}");
                // A skipped frame gets no Pong, completes no request and is not relayed.
                continue;
            }

            // Ping → Pong immédiat : sans ça le serveur juge la session morte et coupe.
            // Le jeton du Ping est renvoyé s'il est présent.
            if (reply.Ping != null)
            {
                // NowFromBase truncates toward zero. The ping time is echoed back unchanged.
                var pong = new UserSession2.Pong { PingUtcTime = reply.Ping.PingUtcTime, PongUtcTime = NowFromBase() };
                if (reply.Ping.HasToken) pong.Token = reply.Ping.Token;
                // The Pong goes out before any subscriber runs, so a slow handler cannot hold it
                // back.
                await SendRawAsync(transport, new ClientMsg { Pong = pong }, ct).ConfigureAwait(false);
            }

            // Les messages textuels du serveur (avis, ou raison de fermeture) arrivent dans
            // le même ServerMsg que tout le reste.
            foreach (var userMessage in reply.UserMessages)
            {
                var level = userMessage.MessageType == ErrorMessageType ? "error" : "info";
                _log.Log(level, $"QUAREVIA, message du serveur : {userMessage.Subject} {userMessage.Text}".Trim());
            }

            // dépilage des requêtes par leur id (voir PendingRequest)
            foreach (var report in reply.InformationReports)
            {
                // Reports whose id is no longer pending are skipped here, whether their request
                // timed out, already finished or was never ours. They still reach MessageReceived
                // below.
                if (!_pending.TryGetValue(report.Id, out var pending)) continue;
                lock (pending.Reports) pending.Reports.Add(report);
                // A report without the completion flag ends the request just as one with the flag
                // set to true does. Only an explicit false keeps the request open for more
                // reports.
                if (!report.HasIsReportComplete || report.IsReportComplete)
                {
                    // The caller gets a copy taken under the lock, so the list it receives is
                    // never changed afterwards. TrySetResult ignores any later final report with
                    // the same id.
                    lock (pending.Reports)
                        pending.Done.TrySetResult(pending.Reports.ToList());
                }
            }

            try
            {
                // Waiting requests are completed before subscribers run. A subscriber that throws
                // does not stop the receive loop.
                MessageReceived?.Invoke(reply);
            }
            catch (Exception ex)
            {
                _log.Log("error", $"QUAREVIA, traitement d'un message : {ex.Message}");
            }

            Metrics.OnProcessed(System.Diagnostics.Stopwatch.GetTimestamp() - processStart);

            // LoggedOff is checked after the relay, so subscribers also see the message that ends
            // the session.
            if (reply.LoggedOff != null)
            {
                // déconnexion forcée : définitive ; toute autre fin de session : on reconnecte
                string reason = reply.LoggedOff.HasTextMessage ? reply.LoggedOff.TextMessage : "";
                // A forced logoff without a forced reason reports reason 0.
                return reply.LoggedOff.LogoffReason == LogoffReasonForced
                    ? FatalPrefix + Lang.T($"déconnecté par QUAREVIA (raison {(uint)(reply.LoggedOff.HasForcedLogoffReason ? (int)reply.LoggedOff.ForcedLogoffReason : 0)}) {reason}").Trim()
                    : Lang.T($"session fermée par QUAREVIA {reason}").Trim();
            }
        }
    }

    /// <summary>
    /// Échoue d'office tout ce qui attend une réponse : la connexion ne recevra plus rien,
    /// et sans ça await RequestAsync resterait bloqué jusqu'à son délai.
    /// </summary>
    private void Drop(string reason)
    {
        // The entries stay in the dictionary here. Each RequestAsync removes its own entry in its
        // finally.
        foreach (var pending in _pending.Values)
        {
            pending.Done.TrySetException(new QuareviaException("connexion QUAREVIA perdue : " + reason));
        }
        // Subscribers run on the receive loop's thread, and an exception they throw is not caught
        // here.
        ConnectionLost?.Invoke(reason);
    }

    /// <summary>Tous les abonnés de <see cref="SessionReady"/>, sans qu'un seul puisse
    /// faire avorter les autres.</summary>
    private async Task RaiseSessionReadyAsync(CancellationToken ct)
    {
        var session = SessionReady;
        if (session == null) return;
        // The restorers are awaited one after another in subscription order. A cancellation is not
        // caught, so it skips the remaining restorers.
        foreach (Func<CancellationToken, Task> restorer in session.GetInvocationList().Cast<Func<CancellationToken, Task>>())
        {
            try { await restorer(ct).ConfigureAwait(false); }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                _log.Log("warn", $"QUAREVIA, reprise de session : {ex.Message}");
            }
        }
    }

    /// <summary>
    /// Best-effort : envoie un <c>Logoff</c> puis arrête la boucle. Échoue silencieusement
    /// si la session n'est pas connectée — appelée depuis <see cref="DisposeAsync"/>, qui
    /// doit toujours libérer les ressources même en l'absence d'extinction gracieuse.
    /// </summary>
    public async Task StopAsync()
    {
        // A null value means the session never started or was already stopped, so repeated calls
        // do nothing.
        var cts = _cts; if (cts == null) return;
        var transport = _transport;
        if (transport != null && _loggedIn)
        {
            try
            {
                // The two-second bound keeps an unresponsive link from holding up shutdown.
                using var brief = new CancellationTokenSource(TimeSpan.FromSeconds(2));
                await SendRawAsync(transport,
                    new ClientMsg { Logoff = new UserSession2.Logoff() }, brief.Token).ConfigureAwait(false);
            }
            catch { }
        }
        // Cancellation comes after the Logoff attempt, so the frame has a chance to leave before
        // the loop disposes the transport.
        cts.Cancel();
        // Any fault from the loop is swallowed so disposal always reaches the lines below.
        if (_loop is { } loop) { try { await loop.ConfigureAwait(false); } catch { } }
        // Clearing both fields lets StartAsync start a new session.
        _cts = null; _loop = null;
        cts.Dispose();
    }

    public async ValueTask DisposeAsync() => await StopAsync().ConfigureAwait(false);
}
