/*
 * Bundles cipher suites, protocol, version and three boolean options into one object whose values
 * are fixed once constructed.
 */
namespace Rebex.Net.Tls {
    internal class TlsHandshakeParameters {
        /// <summary>
        /// Copies each argument into its matching property unchanged and without checks, so callers
        /// must pass valid values.
        /// </summary>
        public TlsHandshakeParameters(Rebex.Net.TlsCipherSuite allowedSuites,
        Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version,
        bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled,
        bool tls12ClientHelloExists) {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Only the constructor calls these private setters, so every property stays read-only
        /// afterwards.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites {
            get;
            private set;
        }

        public Rebex.Net.TlsProtocol Protocol {
            get;
            private set;
        }

        public Rebex.Net.TlsVersion Version {
            get;
            private set;
        }

        public bool SecureRenegotiationEnabled {
            get;
            private set;
        }

        public bool ExtendedMasterSecretEnabled {
            get;
            private set;
        }

        /// <summary>
        /// Reports only the value given to the constructor; nothing here computes it.
        /// </summary>
        public bool Tls12ClientHelloExists {
            get;
            private set;
        }
    }
}
