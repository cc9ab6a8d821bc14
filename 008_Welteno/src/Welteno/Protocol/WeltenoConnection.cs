using System.Collections;
using System.Collections.Concurrent;
using Google.Protobuf;
using Google.Protobuf.Reflection;
using Renlarex;

namespace Welteno.Protocol
{
    /// Session Welteno : expédie des requêtes protobuf et route les réponses.
    /// Chaque émission porte un identifiant sxc:N dans user_msg ; les réponses
    /// qui le recopient sont rendues à la requête correspondante.
    public sealed class WeltenoConnection : System.IAsyncDisposable
    {
        // number: 132760
        // name: user_msg
        // label: LABEL_REPEATED
        // type: TYPE_STRING
        internal const int UserMsgField = 132760;
        // number: 132764
        // name: rq_handler_rp_code
        // label: LABEL_REPEATED
        // type: TYPE_STRING
        internal const int RqHandlerRpCodeField = 132764;
        // number: 132766
        // name: rp_code
        // label: LABEL_REPEATED
        // type: TYPE_STRING
        public const int RpCodeField = 132766;
        // Identifiant de corrélation recopié par user_msg dans les réponses :
        // il sert à rattacher chaque trame à la requête qui l'a provoquée.
        private const string CorrelationPrefix = "sxc:";

        // number: 132758
        // name: request_key
        // label: LABEL_OPTIONAL
        // type: TYPE_STRING
        internal const int RequestKeyField = 132758;
        private readonly IFrameTransport _transport;
        private readonly TimeProvider _time;
        private readonly ProtocolMetrics _metrics;
        private readonly CancellationTokenSource _cts = new();
        private readonly ConcurrentDictionary<string, PendingRequest> _pending = new();
        private readonly TaskCompletionSource<string> _closed =
            new(TaskCreationOptions.RunContinuationsAsynchronously);

        private long _nextCorrelation;
        private long _lastReceivedTimestamp;
        private Task? _receiveLoop;
        private Task? _heartbeatLoop;

        public WeltenoConnection(IFrameTransport transport, TimeProvider time, ProtocolMetrics metrics)
        {
            _transport = transport;
            _time = time;
            _metrics = metrics;
            _lastReceivedTimestamp = time.GetTimestamp();
        }

        /// Chaque message décodé sur le fil, y compris les réponses aux requêtes-réponses.
        public event Action<InboundMessage>? MessageReceived;
        /// Chaque trame reçue, brute, avec l'horodatage du passage : pour la comparer à la capture.
        public event Action<byte[], DateTimeOffset>? RawFrameReceived;
        public event Action<string>? Error;
        public Task<string> Closed => _closed.Task;
        /// Temps écoulé depuis la dernière trame reçue (battement ou message).
        public TimeSpan SinceLastMessage => _time.GetElapsedTime(Interlocked.Read(ref _lastReceivedTimestamp));

        public async Task ConnectAsync(Uri uri, CancellationToken ct)
        {
            await _transport.ConnectAsync(uri, ct).ConfigureAwait(false);
            Interlocked.Exchange(ref _lastReceivedTimestamp, _time.GetTimestamp());
            _receiveLoop = Task.Run(ReceiveLoopAsync);
        }

        public Task SendAsync(IMessage message, CancellationToken ct = default) =>
            _transport.SendAsync(message.ToByteArray(), ct);

        /// Envoie une requête et attend le lot de réponses qu'elle déclenche.
        ///
        /// Termine quand la première trame parvient (requêtes-réponses, détectées à
        /// leur rp_code), quand `until` juge le lot complet, ou
        /// quand `idle` s'écoule sans nouvelle réponse : le lot est alors rendu,
        /// ce qui évite d'attendre jusqu'au délai complet quand le serveur, lui,
        /// n'émet aucun signal de fin.
        public async Task<IReadOnlyList<IMessage>> RequestAsync(
            IMessage request, TimeSpan timeout, CancellationToken ct = default,
            Func<IMessage, bool>? until = null, TimeSpan? idle = null)
        {
            // The id is added to user_msg and echoed back by replies; the counter starts at 1,
            // giving "sxc:1", "sxc:2", and so on.
            var id = CorrelationPrefix + Interlocked.Increment(ref _nextCorrelation);
            GetRepeated(request, UserMsgField).Add(id);
            var pending = new PendingRequest { Done = until };
            // Registered before sending so a reply that arrives quickly still finds its entry.
            _pending[id] = pending;
            try
            {
                await SendAsync(request, ct).ConfigureAwait(false);
                // Linked to `_cts` so Abort also cancels the wait, not only the caller's token.
                using var linked = CancellationTokenSource.CreateLinkedTokenSource(ct, _cts.Token);
                if (idle == null)
                {
                    return await pending.Completion.Task.WaitAsync(timeout, _time, linked.Token).ConfigureAwait(false);
                }
                // Attente par tranches d'au plus `idle` : entre deux, on regarde
                // depuis quand la dernière réponse est arrivée.
                var started = _time.GetTimestamp();
                // Each slice lasts at most `idle`; with timeout 30 s and idle 2 s, the loop wakes
                // at least every 2 s to check the silence.
                while (true)
                {
                    var remaining = timeout - _time.GetElapsedTime(started);
                    // Timeout applies to the whole batch: once the budget is spent, partial
                    // responses are not returned.
                    if (remaining <= TimeSpan.Zero)
                    {
                        throw new TimeoutException();
                    }
                    try
                    {
                        return await pending.Completion.Task.WaitAsync(
                            remaining < idle.Value ? remaining : idle.Value, _time, linked.Token)
                            .ConfigureAwait(false);
                    }
                    catch (TimeoutException)
                    {
                        lock (pending.Responses)
                        {
                            // Only a non-empty batch that has been quiet for a full `idle` is
                            // returned; with no response yet, the wait continues until the overall
                            // timeout.
                            if (pending.Responses.Count > 0 &&
                                _time.GetElapsedTime(Interlocked.Read(ref pending.LastAt)) >= idle.Value)
                            {
                                // A copy is returned because TryCompletePending may still append
                                // to the list under the same lock.
                                return pending.Responses.ToArray();
                            }
                        }
                    }
                }
            }
            catch (TimeoutException)
            {
                // The request is re-parsed as MessageType only to read its template id for the
                // message.
                throw new TimeoutException(
                    $"Pas de réponse au modèle {Renlarex.MessageType.Parser.ParseFrom(request.ToByteArray()).TemplateId} " +
                    $"après {timeout.TotalSeconds:0}s.");
            }
            finally
            {
                // Always removed, on success, error or cancel, so late replies find no entry and
                // are ignored.
                _pending.TryRemove(id, out _);
            }
        }

        /// Envoie régulièrement un RequestHeartbeat pour conserver la liaison.
        public void StartHeartbeat(TimeSpan interval)
        {
            // A zero or negative interval falls back to 60 s.
            if (interval <= TimeSpan.Zero)
            {
                interval = TimeSpan.FromSeconds(60);
            }
            // On coupe après 2 × l'intervalle + 5 s de silence, avec un tick d'un
            // quart de l'intervalle borné à [250 ms, 5 s].
            var silenceLimit = interval * 2 + TimeSpan.FromSeconds(5);
            // Example: interval 60 s gives tick 5 s (15 s capped) and a silence limit of 125 s;
            // interval 0.5 s gives tick 250 ms (125 ms raised).
            var tick = TimeSpan.FromTicks(Math.Max(
                TimeSpan.FromMilliseconds(250).Ticks,
                Math.Min(interval.Ticks / 4, TimeSpan.FromSeconds(5).Ticks)));
            _heartbeatLoop = Task.Run(async () =>
            {
              using var timer = new PeriodicTimer(tick, _time);
              var lastBeat = _time.GetTimestamp();
              try
              {
                while (await timer.WaitForNextTickAsync(_cts.Token).ConfigureAwait(false))
                {
                    // Any received frame resets the silence, not only heartbeat replies.
                    if (SinceLastMessage > silenceLimit)
                    {
                        Abort(Lang.T($"silence serveur > {silenceLimit.TotalSeconds:0}s"));
                        break;
                    }
                    // The beat is measured by elapsed time rather than by tick count, so a short
                    // tick still sends roughly once per interval.
                    if (_time.GetElapsedTime(lastBeat) >= interval)
                    {
                        lastBeat = _time.GetTimestamp();
                        await SendAsync(new RequestHeartbeat { TemplateId = 18 }, _cts.Token).ConfigureAwait(false);
                    }
                }
              }
              catch (OperationCanceledException) { }
              catch (Exception ex) { Abort(Lang.T("échec heartbeat :") + " " + ex.Message); }
            });
        }

        /// <summary>
        /// Runs until the transport signals a close or an exception occurs, then always ends the
        /// session through Abort.
        /// </summary>
        private async Task ReceiveLoopAsync()
        {
            var reason = Lang.T("fermée par le serveur");
            try
            {
                while (!_cts.IsCancellationRequested)
                {
                    var frame = await _transport.ReceiveAsync(_cts.Token).ConfigureAwait(false);
                    // A null frame means the server closed the link.
                    if (frame == null)
                    {
                        break;
                    }
                    // Updated before decoding, so even a frame that fails to decode counts as
                    // activity for the silence check.
                    Interlocked.Exchange(ref _lastReceivedTimestamp, _time.GetTimestamp());
                    _metrics.OnReceived();
                    var receivedAt = _time.GetUtcNow();
                    RawFrameReceived?.Invoke(frame, receivedAt);
                    Dispatch(frame, receivedAt);
                }
            }
            catch (OperationCanceledException) { reason = "annulée"; }
            catch (Exception ex) { reason = Lang.T("erreur de transport :") + " " + ex.Message; }
            Abort(reason);
        }

        internal void Dispatch(byte[] frame, DateTimeOffset receivedAt)
        {
            var sw = System.Diagnostics.Stopwatch.GetTimestamp();
            // A frame that cannot be decoded is reported through Error and counted as rejected; it
            // never reaches pending requests or subscribers.
            if (!MessageRouter.TryDecode(frame, receivedAt, out var inbound, out var problem))
            {
                _metrics.OnRejected();
                Error?.Invoke(problem!);
                return;
            }
            try
            {
                // Pending requests are completed before subscribers see the message; an exception
                // in a handler is caught below and does not stop the receive loop.
                TryCompletePending(inbound);
                MessageReceived?.Invoke(inbound);
                _metrics.OnProcessed(System.Diagnostics.Stopwatch.GetTimestamp() - sw);
            }
            catch (Exception ex)
            {
                // Une erreur de traitement ne doit jamais tuer la session.
                _metrics.OnRejected();
                Error?.Invoke($"erreur de traitement du modèle {inbound.TemplateId} : {ex.Message}");
            }
        }

        private void TryCompletePending(InboundMessage msg)
        {
            // A message type without a user_msg field yields null and is routed only through
            // MessageReceived.
            var tags = GetRepeated(msg.Message, UserMsgField);
            if (tags == null)
            {
                return;
            }
            foreach (var tag in tags)
            {
                // Only ids with the prefix and a live entry are taken; other user_msg values are
                // ignored.
                if (tag is string id && id.StartsWith(CorrelationPrefix, StringComparison.Ordinal)
                    && _pending.TryGetValue(id, out var pending))
                {
                    lock (pending.Responses)
                    {
                        pending.Responses.Add(msg.Message);
                        // Recorded under the same lock as the append so the idle check sees a
                        // consistent count and time.
                        Interlocked.Exchange(ref pending.LastAt, _time.GetTimestamp());
                    }
                    // Une réponse-stream (rq_handler_rp_code sans rp_code) ne clôt
                    // pas le lot à sa première trame : seul `done` en décide, sauf
                    // pour le modèle 75.
                    var handler = GetRepeated(msg.Message, RqHandlerRpCodeField);
                    var isStreamReply = handler is { Count: > 0 };
                    var hasRp = GetRepeated(msg.Message, RpCodeField) is { Count: > 0 };
                    // Sans rp_code ni rq_handler_rp_code, un request_key renseigné
                    // laisse aussi la clôture à `done`.
                    var hasKey = !isStreamReply && !hasRp && HasRequestKey(msg.Message);
                    // Precedence is (no rp_code and stream reply and not 75) or hasKey; in those
                    // cases `done` decides, and a null `done` keeps the batch open.
                    if (!hasRp && isStreamReply && msg.TemplateId != 75 || hasKey)
                    {
                        var donePredicate = pending.Done;
                        if (!(donePredicate?.Invoke(msg.Message) ?? false))
                        {
                            continue;
                        }
                    }
                    lock (pending.Responses)
                    {
                        // TrySetResult ignores later frames once the batch has completed.
                        pending.Completion.TrySetResult(pending.Responses.ToArray());
                    }
                }
            }
        }

        // Vrai si le message porte un champ request_key renseigné.
        private static bool HasRequestKey(IMessage message)
        {
            var field = message.Descriptor.FindFieldByNumber(RequestKeyField);
            // Fields without presence, such as repeated ones, are treated as absent.
            return field is { HasPresence: true } && field.Accessor.HasValue(message);
        }

        // Pas d'accès générique sans connaître le type compilé : on passe par la
        // réflexion protobuf.
        public static IList? GetRepeated(IMessage message, int fieldNumber) =>
            message.Descriptor.FindFieldByNumber(fieldNumber)?.Accessor.GetValue(message) as IList;

        /// Interrompt toutes les attentes en cours et fait échouer les requêtes.
        public void Abort(string reason)
        {
            // Only the first call takes effect; the Closed task keeps the first reason given.
            if (!_closed.TrySetResult(reason))
            {
                return;
            }
            _cts.Cancel();
            foreach (var pending in _pending.Values)
            {
                // Fails every request still waiting; RequestAsync then removes each one in its
                // finally block.
                pending.Completion.TrySetException(new System.IO.IOException("connexion fermée : " + reason));
            }
        }

        public async Task CloseAsync()
        {
            try
            {
                // Limits the close handshake to 3 s so an unresponsive server cannot block
                // shutdown.
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(3));
                await _transport.CloseAsync(cts.Token).ConfigureAwait(false);
            }
            catch
            {
                // Fermeture au mieux.
            }
            Abort("fermée par le client");
        }

        public async ValueTask DisposeAsync()
        {
            // Aborts first so both loops see cancellation and finish before the transport is
            // disposed.
            Abort("libérée");
            try
            {
                if (_receiveLoop != null)
                {
                    await _receiveLoop.ConfigureAwait(false);
                }
            }
            catch
            {
                // Attente de fermeture : l'arrêt de la réception ne peut plus servir ici.
            }
            try
            {
                if (_heartbeatLoop != null)
                {
                    await _heartbeatLoop.ConfigureAwait(false);
                }
            }
            catch
            {
                // Attente de fermeture : l'arrêt du battement de cœur ne peut plus servir ici.
            }
            // Disposed last, after both loops have exited, so neither loop uses a disposed socket.
            await _transport.DisposeAsync().ConfigureAwait(false);
            _cts.Dispose();
        }

        // État d'une requête en vol : complétion + messages reçus.
        private sealed class PendingRequest
        {
            public TaskCompletionSource<IReadOnlyList<IMessage>> Completion { get; } =
                new(TaskCreationOptions.RunContinuationsAsynchronously);
            public List<IMessage> Responses { get; } = new();
            public long LastAt;
            public Func<IMessage, bool>? Done { get; init; }
        }
    }
}
