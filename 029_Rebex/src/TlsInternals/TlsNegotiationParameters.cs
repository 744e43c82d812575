/*
 * Bundles the settings that a TLS negotiation runs with into one object. The constructor sets
 * every value once and the rest of the code only reads them, since every setter is private and
 * nothing else in the class writes to them.
 */
namespace TlsInternals
{
    class TlsNegotiationParameters
    {
        /// <summary>
        /// Stores each argument unchanged with no validation, so any mix of suites, protocol,
        /// version and flags is accepted exactly as given.
        /// </summary>
        public TlsNegotiationParameters(
            Rebex.Net.TlsCipherSuite allowedSuites,
            Rebex.Net.TlsProtocol protocol,
            Rebex.Net.TlsVersion version,
            bool secureRenegotiationEnabled,
            bool extendedMasterSecretEnabled,
            bool tls12ClientHelloExists
            )
        {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public Rebex.Net.TlsCipherSuite AllowedSuites
        {
            get;
            private set;
        }

        public Rebex.Net.TlsProtocol Protocol
        {
            get;
            private set;
        }

        public Rebex.Net.TlsVersion Version
        {
            get;
            private set;
        }

        public bool SecureRenegotiationEnabled
        {
            get;
            private set;
        }

        public bool ExtendedMasterSecretEnabled
        {
            get;
            private set;
        }

        /// <summary>
        /// Stored independently; nothing in this class checks it against Version or Protocol.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get;
            private set;
        }
    }
}
