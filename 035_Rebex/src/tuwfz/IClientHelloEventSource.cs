/*
 * Lets ClientHelloHandler check for ClientHelloReceived subscribers, raise the event and log
 * through Logger.
 */
using Rebex;
using Rebex.Net;

namespace tuwfz
{
    internal interface IClientHelloEventSource
    {
        bool HasClientHelloReceivedHandlers { get; }

        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs eventArgs);

        ysygl Logger { get; }
    }
}
