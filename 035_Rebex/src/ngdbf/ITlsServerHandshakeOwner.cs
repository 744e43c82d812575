/*
 * Lets the server handshake handler check whether to raise ClientHelloReceived, raise it, and log.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace ngdbf
{
	internal interface ITlsServerHandshakeOwner
	{
		/// <summary>
		/// When false, the handler skips the event and keeps its own choices.
		/// </summary>
		bool RaisesClientHelloReceived { get; }
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs p0);
		llmrl Logger { get; }
	}
}
