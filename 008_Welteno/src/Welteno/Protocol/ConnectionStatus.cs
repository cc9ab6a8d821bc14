/*
 * Immutable status snapshot; the client rebuilds it on each state change, passing redacted detail
 * and the credentials' system name.
 */
namespace Welteno.Protocol;

public sealed record ConnectionStatus(ConnectionState State, string Detail, string? SystemName);
