/*
 * Holds a fixed set of negotiation values (allowed cipher suites, protocol, version and two flags)
 * that callers supply once through the constructor and afterwards can only read.
 */
using Rebex.Net;

namespace Rebex.Net.Internal
{
    internal class TlsNegotiationSettings
    {
        TlsCipherSuite allowedSuites;
        TlsProtocol protocol;
        TlsVersion version;
        bool secureRenegotiationEnabled;
        bool tls12ClientHelloExists;

        /// <summary>
        /// Stores each argument through its private setter without any checks, so null-like or
        /// conflicting combinations are kept exactly as passed.
        /// </summary>
        public TlsNegotiationSettings
            (
            TlsCipherSuite allowedSuites,
            TlsProtocol protocol,
            TlsVersion version,
            bool secureRenegotiationEnabled,
            bool tls12ClientHelloExists
            )
        {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Every property has a private setter that only the constructor uses here, so the values
        /// stay unchanged after construction.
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
        public bool Tls12ClientHelloExists
        {
            get { return tls12ClientHelloExists; }
            private set { tls12ClientHelloExists = value; }
        }
    }
}
