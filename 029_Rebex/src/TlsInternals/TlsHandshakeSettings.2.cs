/*
 * Holds the fixed options for one TLS handshake: the allowed cipher suites, the protocol and
 * version, and flags for secure renegotiation, extended master secret and Tls12ClientHelloExists.
 */
namespace TlsInternals
{
    using Rebex.Net;

    internal class TlsHandshakeSettings
    {

        /// <summary>
        /// All six values are set only here, because the setters are private, so an instance cannot
        /// change after it is built.
        /// </summary>
        public TlsHandshakeSettings(
            TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version,
            bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public TlsCipherSuite AllowedSuites { get; private set; }
        public TlsProtocol Protocol { get; private set; }
        public TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool ExtendedMasterSecretEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }
    }
}
