/*
 * Supplies the ClientHelloReceived event, a subscriber check, and logging to the handler.
 */
namespace gnyis
{
	internal interface IClientHelloEventSource
	{
		bool HasClientHelloReceivedHandlers { get; }

		void OnClientHelloReceived(Rebex.Net.TlsClientHelloReceivedEventArgs e);

		okkrh Logger { get; }
	}
}
