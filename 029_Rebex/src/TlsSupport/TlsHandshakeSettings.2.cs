/*
 * Holds one set of TLS handshake choices from the Rebex library, fixed when the object is built:
 * allowed cipher suites, protocol, version and two flags.
 */
using System;

namespace TlsSupport
{
    class TlsHandshakeSettings
    {
        public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }
        public Rebex.Net.TlsProtocol Protocol { get; private set; }
        public Rebex.Net.TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }

        /// <summary>
        /// Stores each argument unchanged and checks none of them, so any combination is accepted;
        /// the private setters then keep the values as given.
        /// </summary>
        public TlsHandshakeSettings(
    Rebex.Net.TlsCipherSuite allowedSuites,
    Rebex.Net.TlsProtocol protocol,
    Rebex.Net.TlsVersion version,
    bool secureRenegotiationEnabled,
    bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
    }
}
