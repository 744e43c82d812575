/*
 * Lets the handler check for subscribers, raise the event and log.
 */
namespace jqhbe
{
    using Rebex.Net;

    internal interface IClientHelloOwner
    {
        bool HasClientHelloReceivedHandler { get; }

        void RaiseClientHelloReceived(TlsClientHelloReceivedEventArgs e);

        xoktg Logger { get; }
    }
}
