/*
 * Declares a contract that reports whether a connection is open and exposes an ISocket.
 */
using Rebex.Net;

namespace piiqy;

internal interface ISocketProvider
{
    bool IsConnected();
    ISocket Socket { get; }
}
