/*
 * Carries TLS negotiation settings (allowed cipher suites, protocol, version and two flags) as
 * values fixed at construction, since every property setter is private.
 */
using Rebex.Net;

namespace gjgit
{
    internal class TlsNegotiationParameters
    {
        /// <summary>
        /// Stores each argument unchanged, with no validation, defaulting or cross-checking between
        /// version and protocol.
        /// </summary>
        public TlsNegotiationParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public TlsCipherSuite AllowedSuites { get; private set; }

        public TlsProtocol Protocol { get; private set; }

        public TlsVersion Version { get; private set; }

        public bool SecureRenegotiationEnabled { get; private set; }

        public bool Tls12ClientHelloExists { get; private set; }
    }
}
