/*
 * Lets ClientHelloHandler check for subscribers, raise the event and log.
 */
namespace kweew
{
    internal interface IClientHelloEventOwner
    {
        bool HasClientHelloReceivedHandlers { get; }

        void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

        raime Logger { get; }
    }
}
