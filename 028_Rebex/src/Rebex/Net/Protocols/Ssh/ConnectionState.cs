/*
 * Stages of an SSH connection's life, with implicit values 0 to 5.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal enum ConnectionState
    {
        Created,
        Connecting,
        KeyExchange,
        Authenticating,
        Connected,
        Closed,
    }
}
