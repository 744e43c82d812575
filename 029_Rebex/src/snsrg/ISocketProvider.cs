/*
 * Exposes lists of Rebex ISocket objects and of System.Net Socket objects.
 */
namespace snsrg
{
using System.Net.Sockets;
using Rebex.Net;

internal interface ISocketProvider
{
dfvfy<ISocket> Sockets { get; }

dfvfy<Socket> SystemSockets { get; }
}
}
