using System.Net.WebSockets;
using System.Text;
using System.Text.Json;

namespace Welteno.Host;

/// <summary>
/// The calendar's push connection: asks where the socket is, opens it, and hands on what it carries
/// — figure updates ({"type":"updates","items":[{"id","forecast","previous","actual","event"}]}) and
/// news dispatches ({"type":"news","items":[{"id","title","level","breaking","labels","source","published"}]}).
/// A dropped connection is opened again after a pause that doubles up to a minute.
/// </summary>
public sealed class EconPushFeed(
    Func<CancellationToken, Task<Uri>> access,
    Func<Uri, CancellationToken, Task<IEconSocket>> connect,
    Action<IReadOnlyList<EconUpdate>> updates,
    Action<string> warn,
    Func<TimeSpan, CancellationToken, Task>? delay = null,
    TimeSpan? retry = null,
    Action<IReadOnlyList<EconNews>>? news = null)
{
    private static readonly TimeSpan MaxRetry = TimeSpan.FromMinutes(1);
    private readonly Func<TimeSpan, CancellationToken, Task> _delay = delay ?? Task.Delay;

    /// <summary>Runs until <paramref name="ct"/> is cancelled.</summary>
    public async Task RunAsync(CancellationToken ct)
    {
        // The first pause is the given retry, or 5 s when none is given.
        var wait = retry ?? TimeSpan.FromSeconds(5);
        while (!ct.IsCancellationRequested)
        {
            // Only cancellation of ct ends the run. Any other failure, including a cancellation
            // from elsewhere, is reported and followed by a retry.
            try
            {
                var uri = await access(ct).ConfigureAwait(false);
                await using var socket = await connect(uri, ct).ConfigureAwait(false);
                // The pause is reset only once a connection opens, so repeated failures to look up
                // or connect keep doubling it.
                wait = retry ?? TimeSpan.FromSeconds(5);
                // A null message means the server closed the socket; that ends the read loop.
                while (await socket.ReceiveAsync(ct).ConfigureAwait(false) is { } text)
                    Dispatch(text);
                warn("calendrier poussé : connexion fermée par le serveur");
            }
            catch (OperationCanceledException) when (ct.IsCancellationRequested) { return; }
            catch (Exception e) when (e is not OutOfMemoryException)
            {
                warn("calendrier poussé : " + e.GetType().Name + " : " + e.Message);
            }
            // The pause also follows a close by the server, so a server that keeps closing at once
            // does not cause a tight reconnect loop.
            try { await _delay(wait, ct).ConfigureAwait(false); }
            catch (OperationCanceledException) { return; }
            // The pause doubles up to MaxRetry: 5 s, 10 s, 20 s, 40 s, then 60 s from then on.
            wait = TimeSpan.FromTicks(Math.Min(wait.Ticks * 2, MaxRetry.Ticks));
        }
    }

    /// <summary>One message; what is not understood is told and dropped.</summary>
    private void Dispatch(string text)
    {
        JsonElement root;
        try { root = JsonDocument.Parse(text).RootElement; }
        catch (JsonException) { warn("calendrier poussé : message illisible"); return; }
        // A message without an "items" array is ignored without a warning.
        if (!root.TryGetProperty("items", out var items) || items.ValueKind != JsonValueKind.Array) return;
        switch (EconCalendarSource.Text(root, "type"))
        {
            case "updates":
                // Items without an id are dropped, since an update cannot be matched to anything
                // without one.
                var changes = items.EnumerateArray()
                    .Where(i => EconCalendarSource.Text(i, "id") is not null)
                    .Select(i => new EconUpdate(EconCalendarSource.Text(i, "id")!, EconCalendarSource.Text(i, "forecast"),
                        EconCalendarSource.Text(i, "previous"), EconCalendarSource.Text(i, "actual"),
                        i.TryGetProperty("event", out var whole) ? EconCalendarSource.Parse(whole) : null))
                    .ToList();
                if (changes.Count > 0) updates(changes);
                break;
            case "news":
                var dispatches = items.EnumerateArray()
                    .Where(i => EconCalendarSource.Text(i, "id") is not null && EconCalendarSource.Text(i, "title") is not null)
                    .Select(i => new EconNews(EconCalendarSource.Text(i, "id")!, EconCalendarSource.Text(i, "title")!,
                        EconCalendarSource.Text(i, "level") ?? "", i.TryGetProperty("breaking", out var b) && b.ValueKind == JsonValueKind.True,
                        EconCalendarSource.Text(i, "labels") ?? "", EconCalendarSource.Text(i, "source") ?? "",
                        EconCalendarSource.Text(i, "published") ?? ""))
                    .ToList();
                // News is optional; without a handler, dispatches are parsed and then discarded.
                if (dispatches.Count > 0) news?.Invoke(dispatches);
                break;
        }
    }
}

/// <summary>The real push connection, over a WebSocket.</summary>
public sealed class EconWebSocket : IEconSocket
{
    private readonly ClientWebSocket _socket;
    private EconWebSocket(ClientWebSocket socket) => _socket = socket;

    public static async Task<IEconSocket> ConnectAsync(Uri uri, CancellationToken ct)
    {
        var socket = new ClientWebSocket();
        // The socket is disposed if the connect fails, so a failed attempt leaves nothing open.
        try { await socket.ConnectAsync(uri, ct).ConfigureAwait(false); }
        catch { socket.Dispose(); throw; }
        return new EconWebSocket(socket);
    }

    /// <summary>The next whole text message; null once the server has closed.</summary>
    public async Task<string?> ReceiveAsync(CancellationToken ct)
    {
        // A message may arrive in several frames; each 16 KiB read is appended until EndOfMessage.
        var buffer = new byte[16 * 1024];
        using var message = new MemoryStream();
        while (true)
        {
            var got = await _socket.ReceiveAsync(buffer, ct).ConfigureAwait(false);
            // On a close frame any partly received message is discarded.
            if (got.MessageType == WebSocketMessageType.Close) return null;
            message.Write(buffer, 0, got.Count);
            if (got.EndOfMessage)
            {
                if (got.MessageType == WebSocketMessageType.Text) return Encoding.UTF8.GetString(message.ToArray());
                // Binary messages are thrown away and the loop waits for the next text message.
                message.SetLength(0);
            }
        }
    }

    public async ValueTask DisposeAsync()
    {
        try
        {
            if (_socket.State == WebSocketState.Open)
            {
                // The close handshake is capped at 2 s so disposal cannot hang on a server that
                // stays silent.
                using var cts = new CancellationTokenSource(TimeSpan.FromSeconds(2));
                await _socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, cts.Token).ConfigureAwait(false);
            }
        }
        catch (Exception e) when (e is WebSocketException or OperationCanceledException) { }
        _socket.Dispose();
    }
}
