/*
 * Bundles the values a TLS negotiation is set up with: the allowed cipher suites, protocol,
 * version and three boolean flags. The constructor sets them once, and the private setters keep
 * them from changing afterwards.
 */
namespace Rebex.Net.Internal {
    using Rebex.Net;
    using System;

    internal class TlsNegotiationParameters {
        public TlsCipherSuite AllowedSuites { get; private set; }
        public TlsProtocol Protocol { get; private set; }
        public TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool ExtendedMasterSecretEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }

        /// <summary>
        /// Copies each argument into its property as given, with no checks, so any mix of suite,
        /// protocol, version and flags is accepted here.
        /// </summary>
        public TlsNegotiationParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol,
                     TlsVersion version, bool secureRenegotiationEnabled,
                     bool extendedMasterSecretEnabled, bool tls12ClientHelloExists) {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
    }
}
