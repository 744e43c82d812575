/*
 * Lets a handler check for ClientHelloReceived subscribers, raise that event, and log.
 */
namespace rpolm
{
    internal interface ITlsServerEventSource
    {
        bool HasClientHelloReceivedHandlers { get; }
        void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);
        pbmyb Logger { get; }
    }
}
