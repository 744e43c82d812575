/*
 * Bundles the settings for one TLS handshake: the allowed cipher suites, protocol, version and
 * three on/off flags. The values are fixed once the constructor runs, because every setter is
 * private and only the constructor calls them. Code that reads a built instance always sees the
 * values it was given.
 */
using System;
using Rebex.Net;

namespace TlsNegotiation
{
    internal class TlsHandshakeSettings
    {
        /// <summary>
        /// Backing fields for the properties below; only the private setters write them.
        /// </summary>
        private TlsCipherSuite allowedSuites;
        private TlsProtocol protocol;
        private TlsVersion version;
        private bool secureRenegotiationEnabled;
        private bool extendedMasterSecretEnabled;
        private bool tls12ClientHelloExists;


        /// <summary>
        /// Stores each argument through its setter in order, with no validation or defaults, so
        /// callers must supply consistent values.
        /// </summary>
        public TlsHandshakeSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public TlsCipherSuite AllowedSuites
        {
            get => this.allowedSuites;
            private set => this.allowedSuites = value;
        }

        public TlsProtocol Protocol
        {
            get => this.protocol;
            private set => this.protocol = value;
        }

        public TlsVersion Version
        {
            get => this.version;
            private set => this.version = value;
        }

        public bool SecureRenegotiationEnabled
        {
            get => this.secureRenegotiationEnabled;
            private set => this.secureRenegotiationEnabled = value;
        }

        public bool ExtendedMasterSecretEnabled
        {
            get => this.extendedMasterSecretEnabled;
            private set => this.extendedMasterSecretEnabled = value;
        }

        /// <summary>
        /// Like the other flags, this is only stored and reported here; this class never acts on
        /// it.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get => this.tls12ClientHelloExists;
            private set => this.tls12ClientHelloExists = value;
        }
    }
}
