/*
 * Lets the client-hello handler check for subscribers, raise the event and log.
 */
using Rebex.Net;

namespace tkxsy
{
    internal interface IClientHelloEventSource
    {
        bool HasClientHelloHandlers { get; }

        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

        jwwzd Logger { get; }
    }
}
