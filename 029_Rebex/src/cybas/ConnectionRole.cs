/*
 * Marks which side of a connection the local end plays: client or server.
 */
namespace cybas;

internal enum ConnectionRole
{
    Client, Server,
}
