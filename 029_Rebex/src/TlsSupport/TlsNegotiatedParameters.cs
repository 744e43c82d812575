/*
 * Holds one connection's negotiated TLS settings: the cipher suites, protocol, version and three
 * feature flags. The constructor fixes them all, and after that they can only be read.
 */
using Rebex.Net;

namespace TlsSupport
{
	internal class TlsNegotiatedParameters
	{
		/// <summary>
		/// Stores each argument unchanged and checks none of them, so callers must pass the final
		/// negotiated values.
		/// </summary>
		public TlsNegotiatedParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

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

		public bool ExtendedMasterSecretEnabled
		{
			get;
			private set;
		}

		public bool Tls12ClientHelloExists
		{
			get;
			private set;
		}
	}
}
