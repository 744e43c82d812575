/*
 * Bundles six handshake options into one object whose properties are assigned once by the
 * constructor and can only be read from outside the class.
 */
using System;

namespace TlsInternals
{
    class TlsHandshakeSettings
    {
        /// <summary>
        /// Copies each argument into the property of the same name without checking or combining
        /// any of them, so callers must pass values that are already consistent with each other.
        /// </summary>
        public TlsHandshakeSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
        /// <summary>
        /// The private setters keep these values fixed after construction unless code inside this
        /// class changes them.
        /// </summary>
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

        public bool Tls12ClientHelloExists
        {
            get;
            private set;
        }
    }
}
