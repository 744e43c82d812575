/*
 * Bundles six handshake settings (a cipher suite value, protocol, version and three flags) into
 * one object whose values are fixed when it is built. Each value sits in a private field behind a
 * property with a public getter and a private setter. Only the constructor calls those setters, so
 * callers can read the values but cannot change them afterwards.
 */
namespace TlsHandshake
{
    using Rebex;
    using Rebex.Net;
    using System;

    internal class TlsSessionParameters
    {
        /// <summary>
        /// Backing fields for the properties below; nothing else in the class reads or writes them
        /// directly.
        /// </summary>
        private TlsCipherSuite allowedSuites;
        private TlsProtocol protocol;
        private TlsVersion version;
        private bool secureRenegotiationEnabled;
        private bool extendedMasterSecretEnabled;
        private bool tls12ClientHelloExists;

        /// <summary>
        /// Copies each argument into its property without any checks, so the object holds exactly
        /// what the caller passed.
        /// </summary>
        public TlsSessionParameters(TlsCipherSuite allowedSuites, TlsProtocol protocol, TlsVersion version, bool secureRenegotiationEnabled, bool extendedMasterSecretEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.ExtendedMasterSecretEnabled = extendedMasterSecretEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        public TlsCipherSuite AllowedSuites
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

        public TlsProtocol Protocol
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

        public TlsVersion Version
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

        public bool ExtendedMasterSecretEnabled
        {
            get
            {
                return this.extendedMasterSecretEnabled;
            }
            private set
            {
                this.extendedMasterSecretEnabled = value;
            }
        }

        /// <summary>
        /// Stored as given; the class does not compare this flag with Version or Protocol.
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
    }
}
