/*
 * Groups five TLS handshake settings from the Rebex library into one object whose values are fixed
 * when it is built, because only the constructor assigns them and every setter is private.
 */
namespace ImplicitFtp
{
	internal class HandshakeState
	{
		/// <summary>
		/// Copies each argument into its property unchanged and validates none, so any combination
		/// of values is accepted.
		/// </summary>
		public HandshakeState(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get
			{
				return this.allowedSuites;
			}
			// The setter is private, so the suites passed to the constructor cannot be replaced
			// afterwards.
			private set
			{
				this.allowedSuites = value;
			}
		} private Rebex.Net.TlsCipherSuite allowedSuites;

		public Rebex.Net.TlsProtocol Protocol
		{
			get
			{
				return this.protocol;
			}
			private set
			{
				this.protocol = value;
			}
		} private Rebex.Net.TlsProtocol protocol;

		public Rebex.Net.TlsVersion Version
		{
			get
			{
				return this.version;
			}
			private set
			{
				this.version = value;
			}
		} private Rebex.Net.TlsVersion version;

		public bool SecureRenegotiationEnabled
		{
			get
			{
				return this.secureRenegotiationEnabled;
			}
			private set
			{
				this.secureRenegotiationEnabled = value;
			}
		} private bool secureRenegotiationEnabled;

		/// <summary>
		/// Holds only the flag given to the constructor; this class never derives or checks it.
		/// </summary>
		public bool Tls12ClientHelloExists
		{
			get
			{
				return this.tls12ClientHelloExists;
			}
			private set
			{
				this.tls12ClientHelloExists = value;
			}
		} private bool tls12ClientHelloExists;
	}
}
