/*
 * Exposes an ISocket and a method that reports whether it is connected.
 */
namespace pndmn {
    using Rebex.Net;
    using System.Net.Sockets;
    internal interface ISocketOwner {
        bool IsConnected();
        Rebex.Net.ISocket Socket { get; }
    }
}
