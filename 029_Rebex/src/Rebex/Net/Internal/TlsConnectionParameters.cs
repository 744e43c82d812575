/*
 * Holds six TLS connection settings as one object; the constructor stores all of them and only
 * reads follow, because every setter is private and only the constructor calls them.
 */
namespace Rebex.Net.Internal
{
    class TlsConnectionParameters
    {
        private Rebex.Net.TlsCipherSuite allowedSuites;
        private Rebex.Net.TlsProtocol protocol;
        private Rebex.Net.TlsVersion version;
        private bool secureRenegotiationEnabled;
        private bool extendedMasterSecretEnabled;
        private bool tls12ClientHelloExists;

        /// <summary>
        /// Stores each argument unchanged, with no validation, defaults or checks between values,
        /// so callers must pass a consistent combination.
        /// </summary>
        public TlsConnectionParameters(
            Rebex.Net.TlsCipherSuite allowedSuites,
            Rebex.Net.TlsProtocol protocol,
            Rebex.Net.TlsVersion version,
            bool secureRenegotiationEnabled,
            bool extendedMasterSecretEnabled,
            bool tls12ClientHelloExists)
        {
            // Each assignment goes through a private setter that only writes its backing field, so
            // the order of these lines has no effect.
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Callers outside the class can only read this; the private setter serves the constructor.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites
        {
            get => allowedSuites;
            private set => allowedSuites = value;
        }

        public Rebex.Net.TlsProtocol Protocol
        {
            get => protocol;
            private set => protocol = value;
        }

        public Rebex.Net.TlsVersion Version
        {
            get => version;
            private set => version = value;
        }

        public bool SecureRenegotiationEnabled
        {
            get => secureRenegotiationEnabled;
            private set => secureRenegotiationEnabled = value;
        }

        public bool ExtendedMasterSecretEnabled
        {
            get => extendedMasterSecretEnabled;
            private set => extendedMasterSecretEnabled = value;
        }

        /// <summary>
        /// Like the other flags, this bool is copied from the constructor and never recomputed
        /// here.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get => tls12ClientHelloExists;
            private set => tls12ClientHelloExists = value;
        }
    }
}
