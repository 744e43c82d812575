/*
 * Bundles a cipher suite set, protocol, version and two flags into one object whose values stay
 * fixed after construction, since every setter is private.
 */
using System;
using Rebex.Net;

namespace Rebex.Net.Tls
{
    internal class TlsNegotiationInfo
    {
        /// <summary>
        /// Stores each argument as given, with no checks or defaults, so callers must pass values
        /// that agree with each other.
        /// </summary>
        public TlsNegotiationInfo(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            AllowedSuites = allowedSuites;
            Protocol = protocol;
            Version = version;
            SecureRenegotiationEnabled = secureRenegotiationEnabled;
            Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public TlsCipherSuite AllowedSuites { get; private set; }
        public TlsProtocol Protocol { get; private set; }
        public TlsVersion Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }
    }
}
