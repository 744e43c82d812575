/*
 * Carries one fixed set of TLS negotiation inputs: the allowed cipher suites, protocol and
 * version, plus flags for secure renegotiation and for whether a TLS 1.2 client hello exists. The
 * constructor fills every value once, and after that the properties only read them.
 */
namespace Rebex.Net
{
    /// <summary>
    /// state of TLS parameter negotiation session.
    /// </summary>
    internal class TlsNegotiationParameters
    {
        /// <summary>
        /// backing fields, written only through the properties' private setters when the
        /// constructor runs.
        /// </summary>
        Rebex.Net.TlsCipherSuite _allowedSuites;
        Rebex.Net.TlsProtocol _protocol;
        Rebex.Net.TlsVersion _version;
        bool _secureRenegotiationEnabled;
        bool _tls12ClientHelloExists;

        /// <summary>
        /// arguments are stored exactly as passed, with no range checks, defaults or validation.
        /// </summary>
        public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites, 
                        Rebex.Net.TlsProtocol protocol, 
                        Rebex.Net.TlsVersion version, 
                        bool secureRenegotiationEnabled, 
                        bool tls12ClientHelloExists){

            this.allowedSuites = allowedSuites;
            this.protocol = protocol;
            this.version = version;
            this.secureRenegotiationEnabled = secureRenegotiationEnabled;
            this.tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// each getter returns its backing field directly, with no copying or computation.
        /// </summary>
        public Rebex.Net.TlsCipherSuite allowedSuites {
            get { return _allowedSuites; }
            private set { _allowedSuites = value; }
        }

        public Rebex.Net.TlsProtocol protocol {
            get { return _protocol; }
            private set { _protocol = value; }
        }

        public Rebex.Net.TlsVersion version {
            get { return _version; }
            private set { _version = value; }
        }

        public bool secureRenegotiationEnabled {
            get { return _secureRenegotiationEnabled; }
            private set { _secureRenegotiationEnabled = value; }
        }
        
        public bool tls12ClientHelloExists {
            get { return _tls12ClientHelloExists; }
            private set { _tls12ClientHelloExists = value; }
        }
    }
}
