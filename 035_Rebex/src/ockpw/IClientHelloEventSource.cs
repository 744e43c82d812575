/*
 * Owner contract letting ClientHelloHandler check for subscribers, raise the event and log.
 */
namespace ockpw
{
    internal interface IClientHelloEventSource
    {
        void RaiseClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

        bool HasClientHelloReceivedHandlers { get; }

        jnexf Logger { get; }
    }
}
