/*
 * Bundles the TLS handshake options (allowed cipher suites, protocol, version and three feature
 * flags) into one object fixed at construction.
 */
namespace Rebex.Net.Internal {

	internal class TlsHandshakeSettings {

		/// <summary>
		/// Copies each argument into its property unchecked, so any combination of flags or enum
		/// values is accepted.
		/// </summary>
		public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists ) {
			this.AllowedSuites = allowedSuites;
			this.Protocol = protocol;
			this.Version = version;
			this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
			this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
			this.Tls12ClientHelloExists = tls12ClientHelloExists;
		}

		/// <summary>
		/// Private setters limit changes to this class, and the shown code only assigns them in the
		/// constructor.
		/// </summary>
		public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }
		public Rebex.Net.TlsProtocol Protocol { get; private set; }
		public Rebex.Net.TlsVersion Version { get; private set; }
		public bool SecureRenegotiationEnabled { get; private set; }
		public bool ExtendedMasterSecretEnabled { get; private set; }
		public bool Tls12ClientHelloExists { get; private set; }

	}

}
