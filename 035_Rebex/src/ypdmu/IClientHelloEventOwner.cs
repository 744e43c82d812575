/*
 * Gives ClientHelloEventHandler what it needs from its owner: a subscriber check, a way to raise
 * ClientHelloReceived, and a logger.
 */
namespace ypdmu
{
    using Rebex.Net;

    internal interface IClientHelloEventOwner
    {
        bool HasClientHelloReceivedHandlers { get; }

        void OnClientHelloReceived(TlsClientHelloReceivedEventArgs e);

        xsmuz Logger { get; }
    }
}
