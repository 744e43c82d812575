namespace Rebex.Net.Tls
{
	/// <summary>
	/// Immutable bundle of handshake settings: every value is fixed by the constructor and the
	/// setters are private, so a change of settings needs a new instance.
	/// </summary>
	internal class TlsNegotiationParameters
	{
		/// <summary>
		/// Gets TLS cipher-suites allowed.
		/// </summary>
		public Rebex.Net.TlsCipherSuite allowedSuites
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets TLS protocol to establish.
		/// </summary>
		public Rebex.Net.TlsProtocol protocol
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets TLS version.
		/// </summary>
		public Rebex.Net.TlsVersion version
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets whether secure renegotiation (extension) is enabled.
		/// </summary>
		public bool secureRenegotiationEnabled
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets whether there is TLS 1.2 ClientHello.
		/// </summary>
		public bool tls12ClientHelloExists
		{
			get;
			private set;
		}

		/// <summary>
		/// Arguments are stored as given, without validation; the flags do not check each other or
		/// the version.
		/// </summary>
		public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.allowedSuites = allowedSuites;
			this.protocol = protocol;
			this.version = version;
			this.secureRenegotiationEnabled = secureRenegotiationEnabled;
			this.tls12ClientHelloExists = tls12ClientHelloExists;
		}

	}
}
