/*
 * Bundles the allowed cipher suites, protocol, versions and three client feature flags into one
 * object whose values are fixed at construction, because every setter is private and only the
 * constructor calls them.
 */
namespace oklax
{
    using Rebex.Net;
    internal class TlsCertificateSelectionInfo
    {
        /// <summary>
        /// Backing fields for the properties below; each is written once, by the constructor
        /// through the matching private setter.
        /// </summary>
        TlsCipherSuite m_allowedSuites;
        TlsProtocol m_protocol;
        TlsVersion m_version;
        bool m_secureRenegotiationEnabled;
        bool m_extendedMasterSecretEnabled;
        bool m_tls12ClientHelloExists;

        /// <summary>
        /// Takes every value in one call and performs no checks, so any combination, even flags
        /// that disagree with the version, is stored exactly as given; enums and bools cannot be
        /// null.
        /// </summary>
        public TlsCertificateSelectionInfo(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Cipher suites that can be used with ServerCert.
        /// </summary>
        public TlsCipherSuite AllowedSuites 
        { 
            get { return m_allowedSuites; }
            // The private setter stops outside code from changing the value after construction.
            private set { m_allowedSuites = value; }
        }

        /// <summary>
        /// SSL protocol to be used.
        /// </summary>
        public TlsProtocol Protocol
        {
            get { return m_protocol; }
            private set { m_protocol = value; }
        }

        /// <summary>
        /// Supported SSL protocol versions.
        /// </summary>
        public TlsVersion Version
        {
            get { return m_version; }
            private set { m_version = value; }
        }

        /// <summary>
        /// Is secure renegotiation enabled on the client.
        /// </summary>
        public bool SecureRenegotiationEnabled 
        {
            get { return m_secureRenegotiationEnabled; }
            private set { m_secureRenegotiationEnabled = value; }
        }

        /// <summary>
        /// Is extended master secret enabled on the client.
        /// </summary>
        public bool ExtendedMasterSecretEnabled
        {
            get { return m_extendedMasterSecretEnabled; }
            private set { m_extendedMasterSecretEnabled = value; }
        }

        /// <summary>
        /// Holds the tls12ClientHelloExists constructor argument, unchanged for the object's
        /// lifetime.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get { return m_tls12ClientHelloExists; }
            private set { m_tls12ClientHelloExists = value; }
        }
    }
}
