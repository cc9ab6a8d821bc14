namespace Welteno.Protocol;

/// <summary>
///     Connexion de trame RApi+ abstraite : une frame protobuf sans préfixe = un message entier (le cadrage est celui du
///     WebSocket). Tout le reste du protocole est au-dessus.
/// </summary>
public interface IFrameTransport : IAsyncDisposable
{
    /// <summary>
    /// Each call to the factory must return a fresh instance, because one transport serves a single
    /// connection.
    /// </summary>
    Task ConnectAsync(Uri uri, CancellationToken ct);

    Task SendAsync(ReadOnlyMemory<byte> frame, CancellationToken ct);

    /// <summary>Prochaine frame entière ; <c>null</c> = connexion fermée.</summary>
    Task<byte[]?> ReceiveAsync(CancellationToken ct);

    Task CloseAsync(CancellationToken ct);
}

/// <summary>Fabrique de frontaux : une instance par connexion.</summary>
public delegate IFrameTransport FrameTransportFactory();
