using Rebex.Security.Certificates;

namespace pwpwv
{
	/// <summary>
	/// Owner of the server-side client hello handler.
	/// </summary>
	internal interface IServerClientHelloOwner
	{
		/// <summary>
		/// Gets a value indicating whether the ClientHelloReceived event is to be raised.
		/// </summary>
		bool IsClientHelloReceivedHandled { get; }

		/// <summary>
		/// Called when message is received.
		/// </summary>
		void OnClientHelloReceived( Rebex.Net.TlsClientHelloReceivedEventArgs info );

		/// <summary>
		/// Gets the logging backend.
		/// </summary>
		nykui Logger { get; }
	}
}
