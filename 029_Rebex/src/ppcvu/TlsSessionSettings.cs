/*
 * Bundles TLS session options (allowed cipher suites, protocol, version, renegotiation and
 * ClientHello flags) into one object; the constructor sets every value, and with private setters
 * nothing in the class changes them afterwards.
 */
using System;
using Rebex;
using Rebex.Net;

namespace ppcvu
{
    internal class TlsSessionSettings
    {
        /// <summary>
        /// Arguments are stored exactly as given, with no validation or defaults applied.
        /// </summary>
        public TlsSessionSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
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
