/*
 * Lets the handler check for subscribers, raise ClientHelloReceived, and log through its owner.
 */
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace kpnfc
{
    internal interface IClientHelloEventSource
    {
        bool HasClientHelloReceivedHandlers { get; }
        void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs args);
        ukhch LogWriter { get; }
    }
}
