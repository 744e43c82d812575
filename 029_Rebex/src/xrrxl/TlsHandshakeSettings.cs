/*
 * Holds five TLS handshake parameters that are set once through the constructor and are read-only
 * afterward, since every setter is private.
 */
using System;

using Rebex.Net;

namespace xrrxl
{
    internal class TlsHandshakeSettings
    {
        public Rebex.Net.TlsCipherSuite AllowedSuites { get; private set; }
        public Rebex.Net.TlsProtocol Protocol { get; private set; }
        public Rebex.Net.TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }

        /// <summary>
        /// Copies each argument into its matching property without checks, so any combination of
        /// suite flags, protocol, version and booleans is stored unchanged.
        /// </summary>
        public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
    }
}
