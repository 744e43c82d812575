/*
 * Which end of an SSH connection this is: server or client.
 */
namespace Rebex.Net.Protocols.Ssh
{
    internal enum ConnectionSide
    {
        Server = 0,
        Client = 1,
    }
}
