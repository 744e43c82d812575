/*
 * Bundles six handshake settings into one object that the constructor fills once and that is only
 * read afterwards, because every property setter is private and no other member writes the backing
 * fields. Nothing here checks or combines the values.
 */
using System;
using Rebex.Net;

namespace TlsCore {
    internal class TlsHandshakeParameters {
        private TlsCipherSuite suites;
        private TlsProtocol tlsProtocol;
        private TlsVersion tlsVersion;
        private bool secureRenegotiation;
        private bool extendedMasterSecret;
        private bool tls12ClientHello;

        /// <summary>
        /// Each argument maps one to one onto the property of matching meaning, and is stored as
        /// given without validation or normalisation.
        /// </summary>
        public TlsHandshakeParameters(
          TlsCipherSuite allowedSuites,
          TlsProtocol protocol,
          TlsVersion version,
          bool secureRenegotiationEnabled,
          bool extendedMasterSecretEnabled,
          bool tls12ClientHelloExists
        ) {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Each property simply wraps one of the private fields declared above.
        /// </summary>
        public TlsCipherSuite AllowedSuites { get => suites; private set => suites = value; }
        public TlsProtocol Protocol { get => tlsProtocol; private set => tlsProtocol = value; }
        public TlsVersion Version { get => tlsVersion; private set => tlsVersion = value; }
        public bool SecureRenegotiationEnabled { get => secureRenegotiation; private set => secureRenegotiation = value; }
        public bool ExtendedMasterSecretEnabled { get => extendedMasterSecret; private set => extendedMasterSecret = value; }
        public bool Tls12ClientHelloExists { get => tls12ClientHello; private set => tls12ClientHello = value; }
    }
}
