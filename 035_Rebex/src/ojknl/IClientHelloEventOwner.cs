/*
 * Contract a ClientHello handler uses to check for subscribers, raise ClientHelloReceived and log.
 */
namespace ojknl
{
    using Rebex.Net;

    internal interface IClientHelloEventOwner
    {
        bool HasClientHelloReceivedHandlers
        {
            get;
        }

        void RaiseClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs info);

        gsbxr Logger
        {
            get;
        }
    }
}
