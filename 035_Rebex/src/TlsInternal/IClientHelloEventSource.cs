/*
 * Gives the handler a subscriber check, event raising and logging through its owning object.
 */
namespace TlsInternal
{
    internal interface IClientHelloEventSource
    {
        bool HasClientHelloReceivedHandlers { get; }
        void RaiseClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);
        LogWriterProxy Logger { get; }
    }
}
