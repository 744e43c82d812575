/*
 * Carries a fixed set of TLS handshake options, captured once by the constructor and exposed
 * through read-only properties.
 */
namespace Rebex.Net.Tls
{
	class TlsHandshakeSettings
	{
		/// <summary>
		/// Copies each argument straight into its property without checking it, so any combination
		/// of flags and enum values is accepted.
		/// </summary>
		public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version,
		             bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
		{
			AllowedSuites = allowedSuites;
			Protocol = protocol;
			Version = version;
			SecureRenegotiationEnabled = secureRenegotiationEnabled;
			ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		/// <summary>
		/// Private setters mean these values cannot change after construction.
		/// </summary>
		public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }

		public Rebex.Net.TlsProtocol Protocol { get; private set; }

		public Rebex.Net.TlsVersion    Version { get; private set; }

		public bool                    SecureRenegotiationEnabled { get; private set; }

		public bool                    ExtendedMasterSecretEnabled { get; private set; }

		public bool                    Tls12ClientHelloExists { get; private set; }
	}
}
