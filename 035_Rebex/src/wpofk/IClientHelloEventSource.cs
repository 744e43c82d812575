/*
 * Lets the client hello handler check for subscribers, raise ClientHelloReceived and log.
 */
using Rebex.Net;

namespace wpofk
{
    internal interface IClientHelloEventSource
    {
        bool HasClientHelloReceivedHandlers { get; }

        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs args);

        yrvdk Logger { get; }
    }
}
