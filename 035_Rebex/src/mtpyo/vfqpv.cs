namespace mtpyo
{
	/// <summary>
	/// Owner of the ClientHelloReceived event, also supplying the logger used while raising it.
	/// </summary>
	internal interface vfqpv
	{
		/// <summary>
		/// Gets value indicating whether the <c>ClientHelloReceived</c> event handler is defined.
		/// </summary>
		bool bsbvg { get; }

		/// <summary>
		/// Raises the <c>ClientHelloReceived</c> event.
		/// </summary>
		void mucgo(Rebex.Net.TlsClientHelloReceivedEventArgs e);

		iixpx pzkji { get; }
	}
}
