/*
 * Contract ClientHelloHandler uses to check for, raise and log ClientHelloReceived.
 */
namespace tuyxp
{
    internal interface IClientHelloEventOwner
    {
        bool HasClientHelloReceivedHandlers { get; }

        void RaiseClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

        ytawj Logger { get; }
    }
}
