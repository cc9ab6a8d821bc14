/*
 * Sends and receives binary frames over one ClientWebSocket, and only accepts wss URIs. Sends go
 * through a one-slot semaphore so that they never overlap. Receives reuse one 64 KiB buffer. A
 * message that fits in one read is copied out directly, and a fragmented one is stitched together
 * in a MemoryStream. A Close frame yields null. CloseAsync only attempts a normal closure from the
 * Open or CloseReceived states, and DisposeAsync releases both the socket and the semaphore.
 */
using System.IO;
using System.Net.WebSockets;

namespace Welteno.Protocol
{
    /// Transport WebSocket en mode binaire, un message protobuf par trame.
    public sealed class WebSocketTransport : IFrameTransport
    {
        private readonly ClientWebSocket _ws = new();
        private readonly SemaphoreSlim _sendLock = new(1, 1);
        /// <summary>
        /// Each read overwrites this buffer, so callers must not run two ReceiveAsync calls at
        /// once; returned arrays are always fresh copies.
        /// </summary>
        private readonly byte[] _receive = new byte[65536];

        public async Task ConnectAsync(Uri uri, CancellationToken ct)
        {
            // On n'accepte que les points d'accès sécurisés pour qu'un identifiant
            // ne passe jamais en clair.
            if (!string.Equals(uri.Scheme, "wss", StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("Seules les connexions WebSocket sécurisées (wss://) sont autorisées.", nameof(uri));
            }
            // WebSocket-level pings, separate from the protocol heartbeat sent by
            // WeltenoConnection.
            _ws.Options.KeepAliveInterval = TimeSpan.FromSeconds(15);
            await _ws.ConnectAsync(uri, ct).ConfigureAwait(false);
        }

        public async Task SendAsync(ReadOnlyMemory<byte> frame, CancellationToken ct)
        {
            // ClientWebSocket n'accepte qu'un envoi à la fois.
            await _sendLock.WaitAsync(ct).ConfigureAwait(false);
            try
            {
                await _ws.SendAsync(frame, WebSocketMessageType.Binary, endOfMessage: true, ct).ConfigureAwait(false);
            }
            finally
            {
                _sendLock.Release();
            }
        }

        public async Task<byte[]?> ReceiveAsync(CancellationToken ct)
        {
            var result = await _ws.ReceiveAsync(_receive.AsMemory(), ct).ConfigureAwait(false);
            if (result.MessageType == WebSocketMessageType.Close)
            {
                return null;
            }
            if (result.EndOfMessage)
            {
                // A copy is needed because the next call reuses the buffer; a 300-byte message
                // read whole yields a 300-byte array.
                return _receive.AsSpan(0, result.Count).ToArray();
            }
            // Example: a 100 000-byte message arrives as reads of at most 65 536 bytes each,
            // appended here until EndOfMessage.
            using var ms = new MemoryStream();
            ms.Write(_receive, 0, result.Count);
            do
            {
                result = await _ws.ReceiveAsync(_receive.AsMemory(), ct).ConfigureAwait(false);
                // A Close arriving mid-message returns null and drops the fragments already
                // gathered.
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    return null;
                }
                ms.Write(_receive, 0, result.Count);
            }
            while (!result.EndOfMessage);
            return ms.ToArray();
        }

        public async Task CloseAsync(CancellationToken ct)
        {
            // In any other state nothing is sent, so closing an unopened or already-closed socket
            // does nothing.
            if (_ws.State is WebSocketState.Open or WebSocketState.CloseReceived)
            {
                try
                {
                    await _ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "bye", ct).ConfigureAwait(false);
                }
                catch (WebSocketException)
                {
                    // Fermeture au mieux.
                }
            }
        }

        public ValueTask DisposeAsync()
        {
            _ws.Dispose();
            _sendLock.Dispose();
            return ValueTask.CompletedTask;
        }
    }
}
