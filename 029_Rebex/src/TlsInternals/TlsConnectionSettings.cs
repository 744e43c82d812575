/*
 * Bundles five TLS connection settings (allowed cipher suites, protocol, version and two flags)
 * into one object whose values are fixed at construction, since every property setter is private
 * and only the constructor assigns them.
 */
using System;
using Rebex.Net;

namespace TlsInternals {
    internal class TlsConnectionSettings {
        private TlsCipherSuite _allowedSuites;
        private TlsProtocol _protocol;
        private TlsVersion _version;
        private bool _secureRenegotiationEnabled;
        private bool _tls12ClientHelloExists;

        /// <summary>
        /// Stores each argument as given, with no validation or defaulting, so the caller must pass
        /// a consistent combination.
        /// </summary>
        public TlsConnectionSettings(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists) {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public TlsCipherSuite AllowedSuites { get { return _allowedSuites; } private set { _allowedSuites = value; } }
        public TlsProtocol Protocol { get { return _protocol; } private set { _protocol = value; } }
        public TlsVersion Version { get { return _version; } private set { _version = value; } }
        public bool SecureRenegotiationEnabled { get { return _secureRenegotiationEnabled; } private set { _secureRenegotiationEnabled = value; } }
        /// <summary>
        /// Only reports the flag the caller passed; nothing here checks it against Version.
        /// </summary>
        public bool Tls12ClientHelloExists { get { return _tls12ClientHelloExists; } private set { _tls12ClientHelloExists = value; } }
    }
}
