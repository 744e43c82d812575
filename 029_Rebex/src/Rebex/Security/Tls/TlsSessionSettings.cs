/*
 * Holds five TLS session parameters: the allowed cipher suites, protocol, version, the secure
 * renegotiation flag and the Tls12ClientHelloExists flag. The constructor sets them once and
 * public getters read them.
 */
using System;

namespace Rebex.Security.Tls
{
    internal class TlsSessionSettings
    {
        /// <summary>
        /// These are backing fields. Only the constructor writes them, through the private setters,
        /// so they keep their constructed values for the object's lifetime.
        /// </summary>
        Rebex.Net.TlsCipherSuite allowedSuites;
        Rebex.Net.TlsProtocol protocol;
        Rebex.Net.TlsVersion version;
        bool secureRenegotiationEnabled;
        bool tls12ClientHelloExists;
        /// <summary>
        /// Copies each argument through its property's private setter without checks, so values are
        /// stored exactly as passed.
        /// </summary>
        public TlsSessionSettings(Rebex.Net.TlsCipherSuite allowedSuites, Rebex.Net.TlsProtocol protocol, Rebex.Net.TlsVersion version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }
        /// <summary>
        /// This property and the other four have private setters, so writes stay inside the class,
        /// where only the constructor uses them.
        /// </summary>
        public Rebex.Net.TlsCipherSuite AllowedSuites
        {
            get
            {
                return this.allowedSuites;
            }
            private set
            {
                this.allowedSuites = value;
            }
        }
        public Rebex.Net.TlsProtocol Protocol
        {
            get
            {
                return this.protocol;
            }
            private set
            {
                this.protocol = value;
            }
        }
        public Rebex.Net.TlsVersion Version
        {
            get
            {
                return this.version;
            }
            private set
            {
                this.version = value;
            }
        }
        public bool SecureRenegotiationEnabled
        {
            get
            {
                return this.secureRenegotiationEnabled;
            }
            private set
            {
                this.secureRenegotiationEnabled = value;
            }
        }
        /// <summary>
        /// Returns the flag as passed at construction; the class never derives or recomputes it.
        /// </summary>
        public bool Tls12ClientHelloExists
        {
            get
            {
                return this.tls12ClientHelloExists;
            }
            private set
            {
                this.tls12ClientHelloExists = value;
            }
        }
    };
}
