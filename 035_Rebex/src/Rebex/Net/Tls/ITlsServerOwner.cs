/*
 * Lets the callback check for, raise and log a server's ClientHelloReceived event.
 */
namespace Rebex.Net.Tls
{
    internal interface ITlsServerOwner
    {
        bool HasClientHelloReceivedHandler { get; }
        void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);
        LogWriterProxy Logger { get; }
    }
}
