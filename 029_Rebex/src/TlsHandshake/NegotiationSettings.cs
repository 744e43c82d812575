/*
 * Holds one set of TLS negotiation parameters: the allowed cipher suites, protocol, version and
 * three flags, all fixed by the constructor and only read afterwards.
 */
using System;
using Rebex.Net;

namespace TlsHandshake
{
    class NegotiationSettings
    {
        /// <summary>
        /// Backing fields for the properties below; nothing in this class writes them after
        /// construction.
        /// </summary>
        TlsCipherSuite allowedSuites;
        TlsProtocol protocol;
        TlsVersion version;
        bool secureRenegotiationEnabled;
        bool extendedMasterSecretEnabled;
        bool tls12ClientHelloExists;

        /// <summary>
        /// Arguments are stored as given with no validation, so any combination of values is
        /// accepted.
        /// </summary>
        public NegotiationSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Each private setter is called only from the constructor, so every property reads back
        /// exactly what was passed in.
        /// </summary>
        public TlsCipherSuite AllowedSuites
        {
            get { return allowedSuites; }
            private set { allowedSuites = value; }
        }
        public TlsProtocol Protocol
        {
            get { return protocol; }
            private set { protocol = value; }
        }
        public TlsVersion Version
        {
            get { return version; }
            private set { version = value; }
        }
        public bool SecureRenegotiationEnabled
        {
            get { return secureRenegotiationEnabled; }
            private set { secureRenegotiationEnabled = value; }
        }
        public bool ExtendedMasterSecretEnabled
        {
            get { return extendedMasterSecretEnabled; }
            private set { extendedMasterSecretEnabled = value; }
        }
        public bool Tls12ClientHelloExists
        {
            get { return tls12ClientHelloExists; }
            private set { tls12ClientHelloExists = value; }
        }
    }
}
