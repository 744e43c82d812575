/*
 * Groups five values (allowed cipher suites, protocol, version and two flags) into one object.
 * Each value is set by the constructor and can only be read afterwards, because every setter is
 * private.
 */
namespace Rebex.Net.Internal
{
    internal class TlsNegotiationParameters
    {
        private Rebex.Net.TlsCipherSuite allowedSuites;
        private Rebex.Net.TlsProtocol protocol;
        private Rebex.Net.TlsVersion version;
        private bool secureRenegotiationEnabled;
        private bool tls12ClientHelloExists;

        /// <summary>
        /// Assigns through the properties without checks, so any combination of enum values and
        /// flags is stored exactly as given.
        /// </summary>
        public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites,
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

        /// <summary>
        /// The private setter confines writes to this class, and the shown code writes it only from
        /// the constructor.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites
        {
            get { return this.allowedSuites; }
            private set { this.allowedSuites = value; }
        }
        public Rebex.Net.TlsProtocol Protocol
        {
            get { return this.protocol; }
            private set { this.protocol = value; }
        }
        public Rebex.Net.TlsVersion Version
        {
            get { return this.version; }
            private set { this.version = value; }
        }
        public bool SecureRenegotiationEnabled
        {
            get { return this.secureRenegotiationEnabled; }
            private set { this.secureRenegotiationEnabled = value; }
        }
        /// <summary>
        /// Kept as passed in; nothing here derives it from Version or Protocol.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get { return this.tls12ClientHelloExists; }
            private set { this.tls12ClientHelloExists = value; }
        }
    }
}
