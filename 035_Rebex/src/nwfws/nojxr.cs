namespace nwfws
{
	using Rebex.Net;

	/// <summary>
	/// Defines required methods of a <see cref="TlsServerSocket"/>.
	/// </summary>
	internal interface nojxr
	{
		/// <summary>
		/// Determines whether the ClientHelloReceived event is to be raised.
		/// </summary>
		bool ajfax { get; }

		/// <summary>
		/// Handles the TLS ClientHelloReceived event.
		/// </summary>
		void nmdfn(TlsClientHelloReceivedEventArgs args);

		/// <summary>
		/// Destination for diagnostics messages.
		/// </summary>
		yfolh wvbam { get; }
	}
}
