/*
 * Bundles the settings for one TLS handshake: the allowed cipher suites, protocol, version, secure
 * renegotiation flag and a TLS 1.2 client hello flag.
 */
using Rebex.Net;
namespace lahqk
{
	internal class TlsHandshakeSettings
	{
		public TlsCipherSuite AllowedSuites
		{
			get;
			private set;
		}

		public TlsProtocol Protocol
		{
			get;
			private set;
		}

		public TlsVersion Version
		{
			get;
			private set;
		}

		public bool SecureRenegotiationEnabled
		{
			get;
			private set;
		}

		public bool Tls12ClientHelloExists
		{
			get;
			private set;
		}

		/// <summary>
		/// Each argument goes unchecked into its matching property; these are the only writes, so
		/// the values stay fixed afterwards.
		/// </summary>
		public TlsHandshakeSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}
	}
}
