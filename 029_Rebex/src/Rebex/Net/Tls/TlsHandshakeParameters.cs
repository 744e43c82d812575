/*
 * Carries the settings for one TLS handshake (allowed cipher suites, protocol, version and two
 * flags) in an object filled once by its constructor.
 */
namespace Rebex.Net.Tls
{
	internal class TlsHandshakeParameters
	{
		/// <summary>
		/// Values are stored as given, without checks. Only this constructor calls the private
		/// setters, so an instance keeps these values.
		/// </summary>
		public TlsHandshakeParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		public Rebex.Net.TlsCipherSuite AllowedSuites
		{
			get;
			private set;
		}

		public Rebex.Net.TlsProtocol Protocol
		{
			get;
			private set;
		}

		public Rebex.Net.TlsVersion Version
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
	}
}
