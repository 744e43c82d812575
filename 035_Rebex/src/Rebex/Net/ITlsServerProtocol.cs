using Rebex.Diagnostics;

namespace Rebex.Net
{
	/// <summary>
	/// Represents the interface of a TLS server protocol implementation.
	/// </summary>
	internal interface ITlsServerProtocol
	{
		/// <summary>
		/// Gets value indicating whether the <see cref="TlsServerSocket.ClientHelloReceived"/> is enabled.
		/// </summary>
		bool ClientHelloReceivedEventEnabled
		{
			// When false, the event is never raised and any chained handler's choices stand as
			// they are.
			get;
		}

		/// <summary>
		/// Raises the <see cref="TlsServerSocket.ClientHelloReceived"/> event.
		/// </summary>
		/// <param name="args">Event arguments.</param>
		void OnClientHelloReceived(TlsClientHelloReceivedEventArgs args);

		/// <summary>
		/// Gets logging context.
		/// </summary>
		LogContext LogContext
		{
			// Used to log when the event is raised, when it finishes, and any exception it throws.
			get;
		}
	}
}
