/*
 * Holds a fixed set of TLS handshake options from the Rebex library: allowed cipher suites,
 * protocol, version and two flags. The constructor stores each value through a property's private
 * setter into its backing field, so the values can't change after construction. No value is
 * checked, so whatever the caller passes is kept as given.
 */
using Rtb = Rebex;
namespace TlsHandshake
{
    class TlsHandshakeSettings
    {
        /// <summary>
        /// These backing fields are written only through the properties below, never directly.
        /// </summary>
        private Rtb::Net.TlsCipherSuite _allowedSuites;
        private Rtb::Net.TlsProtocol _protocol;
        private Rtb::Net.TlsVersion _version;
        private bool _secureRenegotiationEnabled;
        private bool _tls12ClientHelloExists;
        /// <summary>
        /// Parameter types use the full Rebex namespace while the properties use the Rtb alias;
        /// both name the same types.
        /// </summary>
        public TlsHandshakeSettings(
            Rebex.Net.TlsCipherSuite allowedSuites,
            Rebex.Net.TlsProtocol protocol,
            Rebex.Net.TlsVersion version,
            bool secureRenegotiationEnabled,
            bool tls12ClientHelloExists)
        {
            this.allowedSuites = allowedSuites;
            this.protocol = protocol;
            this.version = version;
            this.secureRenegotiationEnabled = secureRenegotiationEnabled;
            this.tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Each property has a private setter, so only the constructor assigns it.
        /// </summary>
        public
            Rtb::Net.TlsCipherSuite allowedSuites
        {
            get { return _allowedSuites; }
            private set { _allowedSuites = value; }
        }

        public
            Rtb::Net.TlsProtocol protocol
        {
            get { return _protocol; }
            private set { _protocol = value; }
        }

        public
            Rtb::Net.TlsVersion version
        {
            get { return _version; }
            private set { _version = value; }
        }

        public
            bool secureRenegotiationEnabled
        {
            get { return _secureRenegotiationEnabled; }
            private set { _secureRenegotiationEnabled = value; }
        }

        public
            bool tls12ClientHelloExists
        {
            get { return _tls12ClientHelloExists; }
            private set { _tls12ClientHelloExists = value; }
        }
    }
}
