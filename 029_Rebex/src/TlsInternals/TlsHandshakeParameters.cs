/*
 * Holds the settings of a TLS handshake: the allowed cipher suites, protocol, version and three
 * on/off options. All six values are passed to the constructor together and can only be read
 * afterwards.
 */
using System;

namespace TlsInternals
{
    internal class TlsHandshakeParameters
    {
        /// <summary>
        /// Each field backs the matching property below, and only that property's private setter
        /// writes it.
        /// </summary>
        private Rebex.Net.TlsCipherSuite allowedSuites;
        private Rebex.Net.TlsProtocol protocol;
        private Rebex.Net.TlsVersion version;
        private bool secureRenegotiationEnabled;
        private bool extendedMasterSecretEnabled;
        private bool tls12ClientHelloExists;

        /// <summary>
        /// Each argument is assigned once, through its property's private setter, so the object
        /// does not change after construction.
        /// </summary>
        public TlsHandshakeParameters(
            Rebex.Net.TlsCipherSuite allowedSuites,
            Rebex.Net.TlsProtocol protocol,
            Rebex.Net.TlsVersion version,
            bool secureRenegotiationEnabled,
            bool extendedMasterSecretEnabled,
            bool tls12ClientHelloExists)
        {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Every property is public to read and private to write, so other classes cannot change
        /// these values.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites { get { return allowedSuites; } private set { allowedSuites = value; } }
        public Rebex.Net.TlsProtocol Protocol { get { return protocol; } private set { protocol = value; } }
        public Rebex.Net.TlsVersion Version { get { return version; } private set { version = value; } }
        public bool SecureRenegotiationEnabled { get { return secureRenegotiationEnabled; } private set { secureRenegotiationEnabled = value; } }
        public bool ExtendedMasterSecretEnabled { get { return extendedMasterSecretEnabled; } private set { extendedMasterSecretEnabled = value; } }
        public bool Tls12ClientHelloExists { get { return tls12ClientHelloExists; } private set { tls12ClientHelloExists = value; } }
    }
}
