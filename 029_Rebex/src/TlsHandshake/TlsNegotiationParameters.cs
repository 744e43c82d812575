/*
 * Holds a TLS negotiation's allowed cipher suites, protocol, version and three flags, all set once
 * through the constructor.
 */
namespace TlsHandshake {
    internal class TlsNegotiationParameters {
        /// <summary>
        /// Each argument is copied straight to its matching property, with no checks.
        /// </summary>
        public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists) {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }
        /// <summary>
        /// The private setters keep these values fixed after construction, because nothing in this
        /// class assigns them again.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }
        public Rebex.Net.TlsProtocol Protocol { get; private set; }
        public Rebex.Net.TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool ExtendedMasterSecretEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }
    }
}
