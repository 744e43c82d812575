/*
 * Holds the options for one TLS handshake in a single object whose values cannot change after
 * construction, because every setter is private and only the constructor calls them.
 */
namespace TlsInternal {

	internal class TlsHandshakeSettings {
		private Rebex.Net.TlsCipherSuite allowedSuitesValue;
		private Rebex.Net.TlsProtocol protocolValue;
		private Rebex.Net.TlsVersion versionValue;
		private bool secureRenegotiationEnabledValue;
		private bool tls12ClientHelloExistsValue;

    /// <summary>
    /// Stores each argument exactly as passed, with no checks, so it accepts any mix of suites,
    /// protocol and version.
    /// </summary>
    public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists) {
      AllowedSuites = allowedSuites;
      Protocol = protocol;
      Version = version;
      SecureRenegotiationEnabled = secureRenegotiationEnabled;
      Tls12ClientHelloExists = tls12ClientHelloExists;
    }

    public Rebex.Net.TlsCipherSuite AllowedSuites {
      get {
        return allowedSuitesValue;
      }
      private set {
        allowedSuitesValue = value;
      }
    }

    public Rebex.Net.TlsProtocol Protocol {
      get {
        return protocolValue;
      }
      private set {
        protocolValue = value;
      }
    }

    public Rebex.Net.TlsVersion Version {
      get {
        return versionValue;
      }
      private set {
        versionValue = value;
      }
    }

    public bool SecureRenegotiationEnabled {
			get {
				return secureRenegotiationEnabledValue;
			}
			private set {
				secureRenegotiationEnabledValue = value;
			}
		}

    /// <summary>
    /// This flag is taken only from the caller; the class never derives it from Version or
    /// Protocol.
    /// </summary>
    public bool Tls12ClientHelloExists {
			get {
				return tls12ClientHelloExistsValue;
			}
			private set {
				tls12ClientHelloExistsValue = value;
			}
		}
	}
}
