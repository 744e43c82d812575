/*
 * Holds one set of TLS negotiation settings (Rebex cipher suites, protocol and version, plus two
 * flags), fixed once by the constructor.
 */
using System;

namespace TlsNegotiation
{
    internal class TlsNegotiationParameters
    {        
        /// <summary>
        /// Stores each argument unchanged in the matching property, with no checks, so any
        /// combination the caller passes is kept as given.
        /// </summary>
        public TlsNegotiationParameters(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        /// <summary>
        /// Setters are private and only the constructor assigns them, so each instance keeps its
        /// constructed values.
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

        /// <summary>
        /// This flag is taken as passed in; nothing here derives it from Version or Protocol.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get;
            private set;
        }
    }
}
