using System.Threading.Channels;
using Google.Protobuf;

namespace Welteno.Protocol.Simulation;

/// <summary>
///     IFrameTransport "en mémoire" : le serveur simulé lui écrit ses frames, le client les lit, et
///     inversement — toute la pile protobuf/WebSocket passe sans réseau.
/// </summary>
public sealed class SimulatedTransport : IFrameTransport
{
    private readonly SimulatedWeltenoServer _server;
    /// <summary>
    /// A single reader is assumed: only the client's receive loop drains this channel, and it is
    /// unbounded so server pushes never block or drop while the transport is open.
    /// </summary>
    private readonly Channel<byte[]> _inbound = Channel.CreateUnbounded<byte[]>(new UnboundedChannelOptions { SingleReader = true });
    private readonly CancellationTokenSource _lifetime = new();

    internal SimulatedTransport(SimulatedWeltenoServer server)
    {
        _server = server;
    }

    public int ConnectionNumber { get; private set; }
    public string? User { get; internal set; }   // posé par le serveur au login

    public CancellationToken Lifetime => _lifetime.Token;
    public bool IsClosed => _lifetime.IsCancellationRequested;
    public bool Muted { get; set; }

    public Task ConnectAsync(Uri uri, CancellationToken ct)
    {
        // The connection number comes from the server's registry, so it stays zero until
        // ConnectAsync runs; the URI is ignored.
        ConnectionNumber = _server.RegisterConnection(this);
        return Task.CompletedTask;
    }

    public Task SendAsync(ReadOnlyMemory<byte> frame, CancellationToken ct)
    {
        if (IsClosed) throw new IOException("connexion simulée fermée");
        // The frame is copied before it goes to the server, because the caller may reuse its
        // buffer once SendAsync returns.
        _server.Handle(this, frame.ToArray());
        return Task.CompletedTask;
    }

    public async Task<byte[]?> ReceiveAsync(CancellationToken ct)
    {
        try
        {
            return await _inbound.Reader.ReadAsync(ct).ConfigureAwait(false);
        }
        catch (ChannelClosedException)
        {
            // Completing the writer in Drop turns a pending or later read into null, which is the
            // closed-connection signal of IFrameTransport.
            return null;
        }
    }

    /// <summary>Pousse une frame vers le client (rejeu schéma, tests).</summary>
    public void Push(IMessage message) => PushRaw(message.ToByteArray());

    public void PushRaw(byte[] frame)
    {
        // Frames pushed after a drop, or while muted, are discarded silently; TryWrite on a
        // completed channel simply returns false.
        if (!IsClosed && !Muted) _inbound.Writer.TryWrite(frame);
    }

    /// <summary>
    ///     Coupe la connexion « de l'extérieur » (réseau tombé) : la lecture rend null, la boucle d'envoi meurt —
    ///     exactement ce que voit la pile réelle quand Welteno raccroche.
    /// </summary>
    public void Drop()
    {
        try
        {
            // Cancel may race with disposal elsewhere; ObjectDisposedException is swallowed so
            // Drop can be called any number of times.
            _lifetime.Cancel();
        }
        catch (ObjectDisposedException)
        {
        }
        // TryComplete is idempotent, so CloseAsync, DisposeAsync and an external Drop can all run
        // without throwing.
        _inbound.Writer.TryComplete();
    }

    public Task CloseAsync(CancellationToken ct)
    {
        Drop();
        return Task.CompletedTask;
    }

    public ValueTask DisposeAsync()
    {
        Drop();
        return ValueTask.CompletedTask;
    }
}
