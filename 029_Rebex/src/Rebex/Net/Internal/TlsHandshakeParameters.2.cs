/*
 * Holds one set of TLS handshake settings: the allowed cipher suites, the protocol, the version,
 * and three flags for secure renegotiation, extended master secret and whether a TLS 1.2 client
 * hello exists. The constructor fixes all six, and each is read back through a public getter
 * backed by a private setter, so code outside the class can read them but not change them.
 */
using System;

namespace Rebex.Net.Internal
{
    internal class TlsHandshakeParameters
    {
        private Rebex.Net.TlsCipherSuite allowedSuites;
        private Rebex.Net.TlsProtocol protocol;
        private Rebex.Net.TlsVersion version;
        private bool secureRenegotiationEnabled;
        private bool extendedMasterSecretEnabled;
        private bool tls12ClientHelloExists;

        public TlsHandshakeParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            // Each argument goes through its private setter unchecked, so any enum value,
            // including one outside its named members, and any combination of flags is stored
            // exactly as given.
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public Rebex.Net.TlsCipherSuite AllowedSuites
        {
            get
            {
                return allowedSuites;
            }
            // The setter is private and only the constructor calls it, so the value stays fixed
            // once the object is built.
            private set
            {
                allowedSuites = value;
            }
        }

        public Rebex.Net.TlsProtocol Protocol
        {
            get
            {
                return protocol;
            }
            private set
            {
                protocol = value;
            }
        }

        public Rebex.Net.TlsVersion Version
        {
            get
            {
                return version;
            }
            private set
            {
                version = value;
            }
        }

        public bool SecureRenegotiationEnabled
        {
            get
            {
                return secureRenegotiationEnabled;
            }
            private set
            {
                secureRenegotiationEnabled = value;
            }
        }

        public bool ExtendedMasterSecretEnabled
        {
            get
            {
                return extendedMasterSecretEnabled;
            }
            private set
            {
                extendedMasterSecretEnabled = value;
            }
        }

        /// <summary>
        /// Returns the flag passed to the constructor; this class does not examine any client hello
        /// itself.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get
            {
                return tls12ClientHelloExists;
            }
            private set
            {
                tls12ClientHelloExists = value;
            }
        }
    }
}
