/*
 * Carries one set of TLS handshake settings (allowed cipher suites, protocol, version and three
 * flags) as a single value. Every property has a private setter, so outside code only reads what
 * the constructor assigned.
 */
using Rebex.Net;
using System;

namespace vepfh
{
    class TlsHandshakeParameters
    {
        public TlsCipherSuite AllowedSuites { get; private set; }
        public TlsProtocol Protocol { get; private set; }
        public TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool ExtendedMasterSecretEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }
        /// <summary>
        /// Copies each argument into its property as given, with no checks or defaults.
        /// </summary>
        public TlsHandshakeParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
    }
}
