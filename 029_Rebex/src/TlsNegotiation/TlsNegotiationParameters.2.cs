/*
 * Holds one set of TLS negotiation settings: allowed cipher suites, protocol, version, and two
 * flags for secure renegotiation and a TLS 1.2 ClientHello. Each setter is private and only the
 * constructor calls them, so an instance stays unchanged after it is created.
 */
namespace TlsNegotiation
{
	class TlsNegotiationParameters
	{
		Rebex.Net.TlsCipherSuite allowedSuites;
		Rebex.Net.TlsProtocol protocol;
		Rebex.Net.TlsVersion version;
		bool secureRenegotiationEnabled;
		bool tls12ClientHelloExists;
		/// <summary>
		/// Stores each argument as given through the matching property, with no checks or defaults.
		/// </summary>
		public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}
		public Rebex.Net.TlsCipherSuite AllowedSuites { get => allowedSuites; private set => allowedSuites = value; }
		public Rebex.Net.TlsProtocol Protocol { get => protocol; private set => protocol = value; }
		public Rebex.Net.TlsVersion Version { get => version; private set => version = value; }
		public bool SecureRenegotiationEnabled { get => secureRenegotiationEnabled; private set => secureRenegotiationEnabled = value; }
		public bool Tls12ClientHelloExists { get => tls12ClientHelloExists; private set => tls12ClientHelloExists = value; }
	}
}
